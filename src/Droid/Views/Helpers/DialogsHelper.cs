/*
 * Static helpers that show Android dialogs and a full-screen loading overlay. Logout builds a
 * non-cancelable confirmation whose buttons run the shared static yes and no handlers. Alert shows
 * a themed message with one button that closes it. ShowLoading and HideLoading show or dismiss the
 * AndHUD overlay for a context.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using CyreNia.Common;
using CyreNia.Droid.Views.Contact;
using CyreNia.Droid.Views.Jobs;
using CyreNia.Droid.Views.Main;
using CyreNia.Droid.Views.Profile;
using CyreNia.Droid.Views.Programs;
using CyreNia.Droid.Views.Settings;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Droid.Views.Helpers
{
    public static class DialogsHelper
    {
        /// <summary>
        /// Assign these before calling Logout; being static, the last assignment applies to every
        /// later logout dialog.
        /// </summary>
        public static EventHandler<DialogClickEventArgs> yes;
        public static EventHandler<DialogClickEventArgs> no;

        internal static void Logout(Activity activity)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(activity);
            builder.SetTitle("_Logout");
            builder.SetMessage("_Are you sure?");
            builder.SetPositiveButton("Yes", yes);
            builder.SetNegativeButton("No", no);
            // Back and outside taps can't dismiss it, so only Yes or No closes the dialog.
            builder.SetCancelable(false);
            builder.Show();
        }

        internal static void Alert(Context context, string message, string title = null, string okText = "OK",
            Action onOk = null)
        {
            var builder = new AlertDialog.Builder(context,Resource.Style.MyMaterialTheme);
            builder.SetTitle(title);
            builder.SetMessage(message);

          
                builder.SetPositiveButton(okText, (senderAlert, args) =>
                {
                });
            

            builder.Create().Show();
        }

        internal static void ShowLoading(Context context, bool isLoading, string text = "LoadingText")
        {


            // The overlay text is read from the loaded translations, so App.Translation.global
            // must be set before this runs.
            String initalTranslationText = App.Translation.global.loadingtext;
            if (isLoading)
            {
                AndroidHUD.AndHUD.Shared.Show(context, initalTranslationText, -1, AndroidHUD.MaskType.Black);

            }
            else
            {
                AndroidHUD.AndHUD.Shared.Dismiss(context);


            }
        }

        /// <summary>
        /// Same effect as ShowLoading with false.
        /// </summary>
        internal static void HideLoading(Context context)
        {
            AndroidHUD.AndHUD.Shared.Dismiss(context);
        }
    }
}
