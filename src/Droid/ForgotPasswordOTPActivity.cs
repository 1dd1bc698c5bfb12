/*
 * Screen where the user types a one-time code during password recovery. Back returns to the
 * previous screen and cancel opens sign-in. Reset sends the typed code to ForgotPasswordPresenter
 * and moves on to ForgotPasswordActivity only when validation succeeds.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.ForgotPassword;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.SignIn;
using static Android.App.AlertDialog;
using CyreNia.Signin.ForgotPassword;

namespace CyreNia.Droid
{
    [Activity(Label = "ForgotPasswordOTPActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ForgotPasswordOTPActivity : BaseActivity
    {
        EditText inputOtp;

        /// <summary>
        /// Created together with the activity, so each new instance of this screen gets its own
        /// presenter.
        /// </summary>
        ForgotPasswordPresenter Fpp = new ForgotPasswordPresenter();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ForgotPasswordOTP);

            // Get buttons
            FindViewById<ImageView>(Resource.Id.back_button).Click += (s, e) =>
            {
                OnBackPressed();
            };

            FindViewById<Button>(Resource.Id.resetButton).Click += resetButton_Click;
            FindViewById<Button>(Resource.Id.cancelButton).Click += cancelButton_Click;
             // Kept in a field so the reset handler can read the typed code when it is clicked.
             inputOtp = FindViewById<EditText>(Resource.Id.inputOtp);
        }

        /// <summary>
        /// Only a successful validation of the typed code opens ForgotPasswordActivity. On failure,
        /// a failed call too, the user stays here to retry.
        /// </summary>
        async void resetButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Awaiting keeps the UI thread free. Because the handler is async void, the catch
                // below is what stops a validation exception from crashing the app.
                var success =  await Fpp.ValidateOtp(inputOtp.Text);
                if (!success)
                {
                    return;
                }
                var intent = new Intent(this, typeof(ForgotPasswordActivity));
                StartActivity(intent);
            }
            catch (System.Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
          
        }

        void cancelButton_Click(object sender, System.EventArgs e)
        {
            // Starts a new sign-in screen on top; this activity is not finished, so it stays on
            // the back stack.
            var intent = new Intent(this, typeof(SignInActivity));
            StartActivity(intent);
        }
    }
}
