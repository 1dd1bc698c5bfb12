/*
 * Contact screen that shows a translated title and footer plus a fixed phone number and email
 * address, each of which opens another app when tapped. All setup happens in OnCreate: views are
 * found, texts are set, then click handlers are attached. This order matters because the handlers
 * read the text views' current text.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using CyreNia.Droid.Helpers;

namespace CyreNia.Droid.Views.Contact
{
    [Activity(Label = "ContactActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactActivity : BaseActivity
    {
        private TextView titleTextView;
        private TextView phonenumberTextView;
        private TextView emailTextView;
        private TextView footerTextView;
        private ImageView backImageView;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.cardactivity_contact);
            FindViews();
            SetTranslations();
            SetEvents();
        }

        private void FindViews()
        {
            backImageView = FindViewById<ImageView>(Resource.Id.contact_back);
            titleTextView = FindViewById<TextView>(Resource.Id.contact_title);
            phonenumberTextView = FindViewById<TextView>(Resource.Id.contact_phonetextView);
            emailTextView = FindViewById<TextView>(Resource.Id.contact_emailView);
            footerTextView = FindViewById<TextView>(Resource.Id.contact_footer);
        }


        private void SetTranslations()
        {
            titleTextView.Text = App.Translation.contact.title;
            // The phone and email texts are not translated. The click handlers build their URIs
            // from whatever these views hold, so changing the text changes where the intent
            // points.
            phonenumberTextView.Text = "920000000";
            emailTextView.Text = "care@support.example";
            footerTextView.Text = App.Translation.contact.footerText;
        }

        private void SetEvents()
        {
            // These handlers are added once in OnCreate and stay for the activity's lifetime,
            // unlike screens that subscribe in OnResume.
            backImageView.Click += (s, e) => OnBackPressed();
            phonenumberTextView.Click += PhonenumberTextView_Click;
            emailTextView.Click += EmailTextView_Click;
        }

        private void EmailTextView_Click(object sender, EventArgs e)
        {
            // In case you want to compose an email
            Android.Content.Intent emailIntent = new Android.Content.Intent(Android.Content.Intent.ActionView);
            // A mailto URI with an ActionView intent lets the system choose a mail app. If none
            // can handle it, StartActivity throws ActivityNotFoundException.
            Android.Net.Uri data = Android.Net.Uri.Parse($"mailto:{emailTextView.Text}");
            emailIntent.SetData(data);
            StartActivity(emailIntent);
        }

        /// <summary>
        /// For phone call redircetion 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhonenumberTextView_Click(object sender, EventArgs e)
        {
            Android.Net.Uri number = Android.Net.Uri.Parse($"tel:{phonenumberTextView.Text}");
            // ActionDial only opens the dialer with the number filled in, so the user still places
            // the call and no call permission is needed.
            Android.Content.Intent dialIntent = new Android.Content.Intent(Android.Content.Intent.ActionDial, number);
            StartActivity(dialIntent);

        }
    }
}
