/*
 * Final password reset screen. Back returns to the previous screen, and the reset button opens the
 * sign-in screen without reading or sending any input.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.SignIn;
using static Android.App.AlertDialog;

namespace CyreNia.Droid
{
    [Activity(Label = "ResetPasswordActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ResetPasswordActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ResetPassword);

            // Get buttons
            FindViewById<ImageView>(Resource.Id.back_button).Click += (s, e) => {
                OnBackPressed();
            };

            FindViewById<Button>(Resource.Id.resetButton).Click += resetButton_Click;
        }

        /// <summary>
        /// Nothing is validated here; a fresh sign-in activity is started and this one remains on
        /// the back stack behind it.
        /// </summary>
        void resetButton_Click(object sender, System.EventArgs e)
        {
            var intent = new Intent(this, typeof(SignInActivity));
            StartActivity(intent);

          
        }

        
    }
}
