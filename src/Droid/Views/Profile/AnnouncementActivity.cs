using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using CyreNia.Models;
using Android.Content.PM;
using Android.Widget;
using Android.Graphics;
using CyreNia.Droid.Views.Helpers;

namespace CyreNia.Droid.Views.Profile
{
    /// <summary>
    /// Shows the announcement held in TmpObject.Announcement, which must be set before this screen
    /// starts.
    /// </summary>
    [Activity(Label = "AnnouncementActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AnnouncementActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Any failure in this method, such as a missing announcement, goes to the exception
            // helper. The screen then keeps whatever was set before the failure. The image comes
            // later, off the UI thread, and a failed download leaves only the image out.
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.Announcement);

                ImageView imageView = FindViewById<ImageView>(Resource.Id.Annoucement_image);
                TextView description = FindViewById<TextView>(Resource.Id.annoucement_description);
                TextView title = FindViewById<TextView>(Resource.Id.annoucement_title);
                ImageHelper.SetImageBitmapFromUrl(imageView, TmpObject.Announcement.Image);
                // FitXy stretches the image to the view bounds without keeping its aspect ratio.
                imageView.SetScaleType(ImageView.ScaleType.FitXy);

                title.Text = TmpObject.Announcement.Title;
                description.Text = TmpObject.Announcement.Description;
            
                ImageView btn_back = FindViewById<ImageView>(Resource.Id.btn_BackFromAnnoucement);
                // The back handler is attached once per creation and never removed. Its lifetime
                // ends with the activity.
                btn_back.Click += delegate
                {
                    OnBackPressed();
                }; 
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
    }
}
