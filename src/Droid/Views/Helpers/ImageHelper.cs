using Android.Graphics;
using System;
using System.Net;
using System.Threading.Tasks;
using Android.Widget;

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

        /// <summary>
        /// Downloads off the UI thread and sets the image once it has come; a failed download goes
        /// to the exception helper and leaves the view as it was.
        /// </summary>
        public static async void SetImageBitmapFromUrl(ImageView imageView, string url)
        {
            try
            {
                imageView.SetImageBitmap(await Task.Run(() => GetImageBitmapFromUrl(url)));
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
    }
}
