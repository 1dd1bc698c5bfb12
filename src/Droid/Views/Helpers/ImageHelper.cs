using Android.Graphics;
using System;
using System.Net;

namespace CyreNia.Droid.Views.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// Downloads synchronously and blocks the calling thread. Returns null for an empty
        /// response or for bytes that do not decode; download errors propagate to the caller.
        /// </summary>
        public static Bitmap GetImageBitmapFromUrl(string url)
        {
            Bitmap imageBitmap = null;

            try
            {
                using (var webClient = new WebClient())
                {
                    var imageBytes = webClient.DownloadData(url);
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return imageBitmap;
        }
    }
}
