/*
 * Shows a portrait-only screen whose three text views are filled from the app's translation
 * tables, and goes back when the back image is tapped. OnCreate inflates the layout, looks up the
 * views, then sets their text. The click handler is attached in OnResume and detached in OnPause,
 * so it is wired only while the screen is in the foreground.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Widget;

namespace CyreNia.Droid.Views.About
{
    [Activity(
        Label = "AboutActivity",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class AboutActivity : BaseActivity
    {
        private ImageView backImageView;
        private TextView terms_title;
        private TextView terms_description;
        private TextView about_header;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.About);
            // Must run after SetContentView and before SetTranslations, because the lookups need
            // the inflated layout and the text assignments need the found views.
            FindViews();
            SetTranslations();
        }

        protected override void OnResume()
        {
            SetEvents();
            base.OnResume();
        }

        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        protected override void Dispose(bool disposing)
        {
            backImageView = null;
            base.Dispose(disposing);
        }

        private void FindViews()
        {
            backImageView = FindViewById<ImageView>(Resource.Id.back_image_view);
            terms_title = FindViewById<TextView>(Resource.Id.terms_title);
            terms_description = FindViewById<TextView>(Resource.Id.terms_description);
            about_header = FindViewById<TextView>(Resource.Id.about_header);
        }

        private void SetTranslations()
        {
            terms_title.Text = App.Translation.terms.termsTitle;
            terms_description.Text = App.Translation.terms.termsDescription;
            about_header.Text = App.Translation.settings.about;
        }

        private void SetEvents()
        {
            // Paired with ReleaseEvents in OnPause, so repeated resumes never stack a second
            // handler on the same view.
            backImageView.Click += BackImageView_Click;
        }

        private void BackImageView_Click(object sender, EventArgs e)
        {
            base.OnBackPressed();
        }

        private void ReleaseEvents()
        {
            backImageView.Click -= BackImageView_Click;
        }
    }
}
