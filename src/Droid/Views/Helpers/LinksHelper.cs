/*
 * Builds a view intent for the sign-up URL in Constants; the caller must start it.
 */
using Android.Content;
using Android.Net;

using CyreNia.Common;
using System;

namespace CyreNia.Droid.Views.Helpers
{
    public static class LinksHelper
    {
        public static Intent GoToSignUpUrl()
        {
            var uri = Android.Net.Uri.Parse(Constants.signUpUrl);

            return new Intent(Intent.ActionView, uri);
        }
    }
}
