/*
 * Screen where a user enters a username and picks SMS or email before pressing the reset button.
 * Only the SMS choice does anything on click. It asks the presenter to send a one-time code for
 * the entered username, and when that reports success it opens the code-entry screen. Views are
 * looked up once in OnCreate, and their handlers are attached there for the life of the activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using AndroidResource = CyreNia.Droid.Resource;

using CyreNia.Signin.ForgotPassword;

namespace CyreNia.Droid.Views.ForgotPassword
{
    [Activity(Label = "ForgotPassword1Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ForgotPassword1Activity : Activity
    {
        /// <summary>
        /// The presenter is created with the activity and no view is ever attached to it here, so
        /// only its SendOtp result is used.
        /// </summary>
        ForgotPasswordPresenter Fpp = new ForgotPasswordPresenter();
        private ImageView backImageView;
        private RadioButton smsRadio;
        private RadioButton emailRadio;
        private Button resetButton;
        private TextView usernameInput;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(AndroidResource.Layout.activity_forgot_password_1);

            backImageView = FindViewById<ImageView>(AndroidResource.Id.backImageView);
            // The on-screen back arrow reuses the system back behaviour.
            backImageView.Click += (s, e) =>
            {
                OnBackPressed();
            };

            smsRadio = FindViewById<RadioButton>(AndroidResource.Id.radioSMS);
            emailRadio = FindViewById<RadioButton>(AndroidResource.Id.radioMail);
            usernameInput = FindViewById<TextView>(AndroidResource.Id.forgot_username_input);

            resetButton = FindViewById<Button>(AndroidResource.Id.resetButton);
            resetButton.Click += resetButton_Click;
            resetButton.Text = App.Translation.forgotpassword.sendButton;
        }


        /// <summary>
        /// The handler is async void, so every exception, including one from the awaited SendOtp,
        /// is caught and passed to ApplicationExceptionHelper instead of escaping the event.
        /// </summary>
        private async void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // An OTP is requested only for SMS; with email selected nothing is requested here.
                if (smsRadio.Checked)
                {
                    // The code screen opens only once the code has been sent.
                    var res = await Fpp.SendOtp(usernameInput.Text);
                    if (res)
                    {
                        var intent = new Intent(this, typeof(ForgotPasswordOTPActivity));
                        StartActivity(intent);
                    }
                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }
    }
}
