/*
 * Runs the sign-in screen. It reads a username and password, lets the user reveal or mask the
 * password, and hands either those credentials or a fixed guest credential pair to a
 * LogInPresenter. Click handlers and presenter views are attached in OnResume and detached in
 * OnPause, so they are live only while the screen is in front. The public methods at the end
 * implement LoginView and TermsView for the presenters attached here: ShowError turns an error
 * code into an alert, ShowOnBoarding picks the next screen from the login outcome, and
 * ShowInformation starts the screen derived from an obligation container.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Main;
using CyreNia.Models;
using CyreNia.Signin.Login;
using CyreNia.Views.Terms;
using CyreNia.Web;
using System;
using System.Net.Http;

namespace CyreNia.Droid.Views.SignIn
{
    /// <summary>
    /// Sign-in screen that serves as the view for both a login presenter and a terms presenter;
    /// orientation is fixed to portrait.
    /// </summary>
    [Activity(Label = "SignInActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SignInActivity : BaseActivity, LoginView, TermsView
    {
        private Button signInButton;
        private TextView forgotPasswordTextView;
        /// <summary>
        /// Created with the activity; SetEvents recreates either presenter if it is null before
        /// attaching this view.
        /// </summary>
        private LogInPresenter loginPresenter = new LogInPresenter();
        private TermsPresenter termsPresenter = new TermsPresenter();
        private TextView usernameHeaderTextView, passwordHeaderTextView, titleTextView;
        private EditText txtUserName, txtPassword;
        private TextView signin_guestTextView, signin_signUpTextView;

        /// <summary>
        /// Holds what the next toggle will do, not the current state: true means the next
        /// ShowHidePassword call makes the password visible.
        /// </summary>
        private bool showPassword;
        private ImageView eye;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SignIn);
            // Keeps the soft keyboard hidden when the window is shown.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            // Views must be found before SetupTranslations writes text into them; otherwise the
            // assignments hit null fields.
            FindViews();
            SetupTranslations();
        }

        protected override void OnResume()
        {
            // Subscribing here and unsubscribing in OnPause keeps each handler attached once per
            // visible period; without the release, a second resume would make every click fire
            // twice.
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
            // Drops the view references before the base disposal and resets the password toggle
            // flag.
            signInButton = null;
            forgotPasswordTextView = null;
            usernameHeaderTextView = null;
            passwordHeaderTextView = null;
            titleTextView = null;
            txtUserName = null;
            txtPassword = null;
            signin_signUpTextView = null;
            showPassword = false;
            base.Dispose(disposing);
        }

        private void FindViews()
        {
            txtUserName = FindViewById<EditText>(Resource.Id.signin_userName);
            txtPassword = FindViewById<EditText>(Resource.Id.signin_Password);
            signInButton = FindViewById<Button>(Resource.Id.signin_signInButton);
            forgotPasswordTextView = FindViewById<TextView>(Resource.Id.signin_forgotPasswordTextView);
            usernameHeaderTextView = FindViewById<TextView>(Resource.Id.signin_usernameHeaderTextView);
            passwordHeaderTextView = FindViewById<TextView>(Resource.Id.signin_passwordHeaderTextView);
            titleTextView = FindViewById<TextView>(Resource.Id.signin_titleTextView);
            signin_guestTextView = FindViewById<TextView>(Resource.Id.signin_guestTextView);
            signin_signUpTextView = FindViewById<TextView>(Resource.Id.signin_signUpTextView);
            eye = FindViewById<ImageView>(Resource.Id.eye);
        }

        private void SetupTranslations()
        {
            forgotPasswordTextView.Text = App.Translation.signin.forgottenPassword;
            signInButton.Text = App.Translation.signin.signinButton;
            usernameHeaderTextView.Text = App.Translation.signin.username;
            passwordHeaderTextView.Text = App.Translation.signin.password;
            titleTextView.Text = App.Translation.signin.title;
            // Replaces the signin.forgottenPassword text set above, so this global text is what
            // the link finally shows.
            forgotPasswordTextView.Text = App.Translation.@global.forgotpassword;
            signin_guestTextView.Text = App.Translation.@global.signinguest;
            signin_signUpTextView.Text = App.Translation.@global.signup;
        }

        /// <summary>
        /// Returns true when the text has at least one non-blank character, and otherwise marks the
        /// field with the required-field message. For example, "  " trims to length 0, so the error
        /// shows and false is returned.
        /// </summary>
        private bool validateEditText(EditText editText)
        {
            bool returnValue = false;
            if (editText.Text.Trim().Length > 0)
                returnValue = true;
            else
                setError(editText, App.Translation.@global.msgCommonRequiredWithoutField);
            return returnValue;
        }

        private void setError(EditText editText, string msg)
        {
            // Colours the whole message red by spanning index 0 to msg.Length, then passes it as
            // the field's error text with no custom icon.
            var fgcspan = new ForegroundColorSpan(Color.Red);
            var ssbuilder = new SpannableStringBuilder(msg);
            ssbuilder.SetSpan(fgcspan, 0, msg.Length, 0);
            editText.SetError(ssbuilder, null);
        }

        private void SetEvents()
        {
            if (loginPresenter == null)
                loginPresenter = new LogInPresenter();
            if (termsPresenter == null)
                termsPresenter = new TermsPresenter();
            // Resetting the flag to false and toggling once leaves the password masked on every
            // resume, with the flag true so the next eye tap reveals it.
            showPassword = false;
            ShowHidePassword();
            loginPresenter.attachView(this);
            termsPresenter.attachView(this);
            signInButton.Click += SignInButton_Click;
            forgotPasswordTextView.Click += ForgotPasswordTextView_Click;
            signin_guestTextView.Click += Signin_GuestTextView_Click;
            signin_signUpTextView.Click += Signin_SignUpTextView_Click;
            txtPassword.EditorAction += EditText_EditorAction;
            eye.Click += show_password;
        }

        private void ShowHidePassword()
        {
            if (showPassword)
            {
                // The visible-password variation shows the characters; the flag flips so that the
                // next tap masks them again.
                txtPassword.InputType = (Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationVisiblePassword);
                eye.SetImageResource(Resource.Drawable.icon22);
                showPassword = false;
            }
            else
            {
                // The masked variation hides the characters; the icon and flag switch so that the
                // next tap reveals the text.
                txtPassword.InputType = (Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText);
                eye.SetImageResource(Resource.Drawable.icon);
                showPassword = true;
            }
        }

        private void show_password(object sender, EventArgs e)
        {
            ShowHidePassword();
        }

        private void ReleaseEvents()
        {
            // Mirrors SetEvents so that no handler stays subscribed while the screen is paused;
            // the presenters stay attached.
            signInButton.Click -= SignInButton_Click;
            forgotPasswordTextView.Click -= ForgotPasswordTextView_Click;
            signin_guestTextView.Click -= Signin_GuestTextView_Click;
            signin_signUpTextView.Click -= Signin_SignUpTextView_Click;
            txtPassword.EditorAction -= EditText_EditorAction;
            eye.Click -= show_password;
        }

        private async void ForgotPasswordTextView_Click(object sender, EventArgs e)
        {
            try
            {
                // Only with a network connection: logs in with the fixed guest pair and
                // Guest_ForgotPassword, the mode ShowOnBoarding routes to the forgot-password
                // screen for a guest.
                if (IsNetworkAvailable(true))
                    await loginPresenter.Login("mobileuser", "mobileuser", true, EnumGlobal.LoginMode.Guest_ForgotPassword);
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        private async void Signin_GuestTextView_Click(object sender, EventArgs e)
        {
            try
            {
                // Same guest login as the forgot-password link but with Guest_Search, which
                // ShowOnBoarding routes to the guest search screen.
                if (IsNetworkAvailable(true))
                    await loginPresenter.Login("mobileuser", "mobileuser", true, EnumGlobal.LoginMode.Guest_Search);
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        private void EditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the keyboard's Go action submits; other editor actions are ignored.
            if (e.ActionId.Equals(ImeAction.Go))
                SignIn();
        }

        private void SignInButton_Click(object sender, EventArgs e)
        {
            SignIn();
        }

        private async void SignIn()
        {
            try
            {
                // The && short-circuits, so an empty username is flagged on its own and the
                // password is not checked until the username passes. Only trailing whitespace is
                // trimmed from the username; the password is sent exactly as typed.
                if (validateEditText(txtUserName) && validateEditText(txtPassword))
                    if (IsNetworkAvailable(true))
                        await loginPresenter.Login(txtUserName.Text.TrimEnd(), txtPassword.Text, false, EnumGlobal.LoginMode.Individual_Login);
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        private void Signin_SignUpTextView_Click(object sender, EventArgs e)
        {
            try
            {
                StartActivity(LinksHelper.GoToSignUpUrl());
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        private async void LoadObligationContianer()
        {
            try
            {
                if (IsNetworkAvailable(true))
                    await termsPresenter.GetObligations(null);
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        public void ShowError(string errorMessage)
        {
            try
            {
                string emsg = errorMessage;

                string msg = "";
                // Alerts appear only while IsTrustFailure is false; when that flag is set, this
                // method shows nothing and leaves the flag unchanged.
                if (!DebugDataSingleton.Instance.IsTrustFailure)
                {
                    DebugDataSingleton.Instance.IsTrustFailure = false;
                    // "401" maps to the invalid-login message and "LOCKED" to the locked-user
                    // message; any other text, including null, gets the generic bad-request
                    // message.
                    if (emsg == "401")
                    {
                        msg = App.Translation.@global.invalidloginmessage;
                        DialogsHelper.Alert(this, msg, null, "OK", null);
                    }
                    else if (emsg == "LOCKED")
                    {
                        msg = App.Translation.signin.lockedusererrormessage;
                        DialogsHelper.Alert(this, msg, null, "OK", null);
                    }
                    else
                    {
                        msg = App.Translation.@global.badrequestloginmessage;
                        DialogsHelper.Alert(this, msg, null, "OK", null);
                    }
                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        public void FocusPasswordInput()
        {
        }

        public void HideKeyboard()
        {
        }

        public void ShowOnBoarding(bool isHafiz, bool isGuest, EnumGlobal.LoginMode loginMode)
        {
            try
            {
                // A guest goes to forgot-password or guest search depending on the mode. A
                // non-guest with Individual_Login goes to OTP when isHafiz and IsPSORequired are
                // both set, loads obligations when only isHafiz is set, and otherwise goes to the
                // main screen. A non-guest with any other mode goes to MobileNumberActivity.
                if (!isGuest)
                {
                    if (loginMode == EnumGlobal.LoginMode.Individual_Login)
                    {
                        var intent = new Intent(this, typeof(CyreNia.Droid.Views.Main.MainActivity));
                        if (isHafiz == true)
                        {
                            if (DebugDataSingleton.Instance.IsPSORequired)
                            {
                                intent = new Intent(this, typeof(CyreNia.Droid.Views.Otp.OtpActivity));
                                StartActivity(intent);
                            }
                            else
                            {
                                // No screen is started on this branch; LoadObligationContianer
                                // only requests obligations when the network is up, and
                                // ShowInformation below is the TermsView member that starts a
                                // screen from an obligation container.
                                LoadObligationContianer();
                            }
                        }
                        else
                        {
                            intent = new Intent(this, typeof(CyreNia.Droid.Views.Main.MainActivity));
                            StartActivity(intent);
                        }
                    }
                    else
                        StartActivity(new Intent(this, typeof(MobileNumberActivity)));
                }
                else
                {
                    if (loginMode == EnumGlobal.LoginMode.Guest_ForgotPassword)
                        StartActivity(new Intent(this, typeof(ForgotPassword.ForgotPasswordActivity)));
                    else
                        StartActivity(new Intent(this, typeof(SearchGuest.SearchGuestActivity)));
                }
            }
            catch (Exception ex) { ApplicationExceptionHelper.HandleException(ex); }
        }

        public void ShowInformation(ObligationContainer obligationContainer)
        {
            // CommonHelper.ProcessPSO chooses the Intent from the container, and the loading
            // indicator is hidden before that screen starts.
            var intent = CommonHelper.ProcessPSO(this, obligationContainer);
            ShowLoading(false);
            StartActivity(intent);

        }
    }
}
