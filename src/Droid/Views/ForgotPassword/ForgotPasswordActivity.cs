/*
 * Forgot-password screen that checks a username, asks the presenter to reset the password and
 * reports the outcome in a dialog. Views are found and labelled once in OnCreate. Click handlers
 * and the presenter's link to this view are added in OnResume, and the handlers are removed in
 * OnPause, so clicks are handled only while the screen is in the foreground. The presenter reports
 * back through the ForgotPasswordView methods, of which only ShowConfirmation and ShowLoading do
 * anything. Leaving the screen by the back arrow or system back logs the app out when the stored
 * individual ID is "0", and otherwise goes back as usual.
 */
using CyreNia.Signin.ForgotPassword;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using CyreNia.Models;
using CyreNia.Droid.Views.Helpers;
using System;
using System.Text.RegularExpressions;
using AndroidResource = CyreNia.Droid.Resource;
using Plugin.CurrentActivity;


namespace CyreNia.Droid.Views.ForgotPassword
{
    [Activity(Label = "ForgotPasswordActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ForgotPasswordActivity : BaseActivity, ForgotPasswordView
    {
        ForgotPasswordPresenter forgotPasswordPresenter = new ForgotPasswordPresenter();

        private ImageView backImageView;
        private Button resetButton;

        private TextView titleTextView;
        private TextView usernameTextView;
        EditText forgot_username_input;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(AndroidResource.Layout.activity_forgot_password);

            FindViews();

            SetTranslations();
        }

        /// <summary>
        /// Handlers are attached before base.OnResume so the buttons respond as soon as the screen
        /// is visible.
        /// </summary>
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

        /// <summary>
        /// Clears the view fields so this managed object no longer holds references to the Java
        /// views once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            backImageView = null;
            resetButton = null;

            titleTextView = null;
            usernameTextView = null;
            forgot_username_input = null;
            base.Dispose(disposing);
        }

        #region Helper Methods

        private void SetEvents()
        {
            // Makes sure a presenter exists before this view is attached to it below.
            if (forgotPasswordPresenter == null)
            {
                forgotPasswordPresenter = new ForgotPasswordPresenter();
            }

            // Attaching again on each resume keeps the presenter pointed at this activity instance
            // for its ShowConfirmation and ShowLoading callbacks.
            forgotPasswordPresenter.attachView(this);

            backImageView.Click += BackImageView_Click;
            resetButton.Click += resetButton_Click;
        }

        private void ReleaseEvents()
        {
            // The handlers are named methods rather than lambdas, so -= removes the exact
            // delegates that SetEvents added.
            backImageView.Click -= BackImageView_Click;
            resetButton.Click -= resetButton_Click;
        }

        private void FindViews()
        {
            backImageView = FindViewById<ImageView>(AndroidResource.Id.backImageView);
            forgot_username_input = FindViewById<EditText>(AndroidResource.Id.forgot_username_input);
            resetButton = FindViewById<Button>(AndroidResource.Id.resetButton);
            titleTextView = FindViewById<TextView>(AndroidResource.Id.titleTextView);
            usernameTextView = FindViewById<TextView>(AndroidResource.Id.usernametextview);

        }

        private void SetTranslations()
        {
            titleTextView.Text = App.Translation.@global.forgotpasswordtitle;
            usernameTextView.Text = App.Translation.@global.forgotpasswordinput;
            resetButton.Text = App.Translation.forgotpassword.sendButton;
        }

        private void BackImageView_Click(object sender, EventArgs e)
        {
            // An individual ID of "0" sends the user through logout to sign-in instead of popping
            // back; OnBackPressed applies the same rule.
            if (DebugDataSingleton.Instance.NesIndividualID == "0")
            {
                SignIn();
            }
            else
            {
                OnBackPressed();
            }

        }

        private async void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Allows only ASCII letters, digits and spaces; for example "john doe 42" passes
                // and "john.doe" fails.
                Regex rg = new Regex(@"^[a-zA-Z0-9 ]*$");
                // Trimming rejects input that is only whitespace. The regex and the reset call
                // still use the untrimmed text, so "  bob " passes and is sent with its spaces.
                if (forgot_username_input.Text.Trim().Length > 0)
                {
                    if (rg.IsMatch(forgot_username_input.Text))
                    {
                        // The reset is attempted only when BaseActivity reports a network.
                        if (IsNetworkAvailable(true))
                        {
                            await forgotPasswordPresenter.ResetPassword(forgot_username_input.Text);
                        }
                    }
                    else
                    {
                        setError(forgot_username_input, App.Translation.global.resetpasswordfailuremessage);
                    }
                }
                else
                {
                    setError(forgot_username_input, App.Translation.global.msgCommonRequiredWithoutField);
                }

            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Colours the whole message red by spanning it from 0 to its length, and passes a null
        /// icon to SetError so no error icon is drawn.
        /// </summary>
        private void setError(EditText editText, String msg)
        {
            var error = new ForegroundColorSpan(Color.Red);
            var spannable = new SpannableStringBuilder(msg);
            spannable.SetSpan(error, 0, msg.Length, 0);
            editText.SetError(spannable, null);
        }
        #endregion

        #region Forgot Password Methods

        /// <summary>
        /// These view callbacks are left empty, so the presenter's calls to them have no visible
        /// effect.
        /// </summary>
        public void ShowError(string errorMessage)
        {
        }

        public void FocusEmailInput()
        {
        }

        public void HideKeyboard()
        {
        }



        /// <summary>
        /// A status code of "0" counts as success and gets the success message; any other code gets
        /// the failure message.
        /// </summary>
        public void ShowConfirmation(ForgetPassword status)
        {
            try
            {
                var alert = new AlertDialog.Builder(this, Resource.Style.ThemeDialogSuccess);
                alert.SetTitle(App.Translation.global.forgotpasswordtitle);

                if (status.code == "0")
                {
                    alert.SetMessage(App.Translation.global.forgotpasswordmessage);
                }
                else
                {
                    alert.SetMessage(App.Translation.global.resetpasswordfailuremessage);
                }

                // Only a successful reset logs the app out when OK is pressed. After a failure OK
                // just closes the dialog, leaving the user on this screen.
                alert.SetPositiveButton(App.Translation.global.ok, async (sender, e) =>
                {
                    if (status.code == "0")
                    {
                        await NavigationHelper.LogoutApp(this);
                    }
                });

                // The dialog cannot be cancelled, so it can only be closed with OK.
                alert.SetCancelable(false);
                alert.Show();
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }

        }

        public void ShowLoading(bool isLoading)
        {
            Helpers.DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        /// <summary>
        /// An async void wrapper lets the synchronous back handlers start the logout while its
        /// exceptions still go to ApplicationExceptionHelper.
        /// </summary>
        private async void SignIn()
        {
            try
            {
                await NavigationHelper.LogoutApp(this);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public override void OnBackPressed()
        {
            if (DebugDataSingleton.Instance.NesIndividualID == "0")
            {
                SignIn();
            } else
            {
                base.OnBackPressed();
            }
        }
        #endregion
    }
}
