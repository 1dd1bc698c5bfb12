/*
 * Screen where the user types a one-time code, with a three-minute countdown on a
 * System.Timers.Timer. While the countdown runs, Resend only shows a wait message; once it reaches
 * zero, Resend asks the OTP presenter for a new code. Submit or the Done key sends the text to the
 * OTP presenter. Its answers come back through the ShowInformation overloads, Navigation and
 * NavigationOTP, which open the next screen or put an error on the code box. OnCreate attaches the
 * presenter and starts the first countdown, and click handlers are hooked in OnResume and unhooked
 * in OnPause.
 */
using System;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Web;
using Object = Java.Lang.Object;
using CyreNia.Views.Terms;

namespace CyreNia.Droid.Views.Otp
{
    [Activity(Label = "OtpActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class OtpActivity : BaseActivity, OTPView, TermsView
    {
        TextView phoneMessage;
        TextView otp_resendErrorTextView;
        TextView timeSubtitleTextView;
        TextView otp_time_CountDown;
        TextView otp_header;
        Button otp_cancelButton;
        Button otp_submitButton;
        Button resendButton;
        EditText otpEditText;
        TimeSpan timeSpanStartTime;
        System.Timers.Timer timer;
        bool IsTimerTicking;

        /// <summary>
        /// The second Initialize call finds the timer already set and changes nothing. The
        /// countdown starts after Present, and IsTimerTicking is set right away, so Resend is
        /// blocked from the first second.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Otp);

            Initialize();
            FindViews();
            SetTranslations();
            
            presenter.attachView(this);
            presenter.Present(App.Translation);

            Initialize();
            CountDown();
            IsTimerTicking = true;
        }



        /// <summary>
        /// The presenters are created with the activity, so these null checks only matter if a
        /// field was cleared. SetEvents attaches both presenters as views before hooking the
        /// buttons.
        /// </summary>
        protected override void OnResume()
        {
            if ((presenter == null))
                presenter = new OTPPresenter();

            if ((termsPresenter == null))
                termsPresenter = new TermsPresenter();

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
            otp_submitButton = null;
            otp_cancelButton = null;
            otp_resendErrorTextView = null;
            resendButton = null;
            phoneMessage = null;
            timeSubtitleTextView = null;
            otp_time_CountDown = null;
            otp_header = null;
            otpEditText = null;
           
            base.Dispose(disposing);
        }

        private void SetEvents()
        {
            presenter.attachView(this);
            termsPresenter.attachView(this);

            otp_submitButton.Click += Otp_submitButton_Click;
            otp_cancelButton.Click += Otp_cancelButton_Click;
            otpEditText.EditorAction += EditText_EditorAction;
            resendButton.Click += ResendButton_Click;
            
        }

        /// <summary>
        /// Unhooks only the four view handlers. The presenters stay attached, and the timer is not
        /// touched here.
        /// </summary>
        private void ReleaseEvents()
        {
            otp_submitButton.Click -= Otp_submitButton_Click;
            otp_cancelButton.Click-= Otp_cancelButton_Click;
            otpEditText.EditorAction -=EditText_EditorAction;
            resendButton.Click -= ResendButton_Click;
            
        }

        private void SetTranslations()
        {
            otp_cancelButton.Text = App.Translation.@default.cancel;
            otp_submitButton.Text = App.Translation.signinotp.submit;
            resendButton.Text = App.Translation.signinotp.resend;
            timeSubtitleTextView.Text = App.Translation.signinotp.timeRemaining;
            otp_resendErrorTextView.Text = App.Translation.@global.msgwaitfornextotp;
        }

        private void FindViews()
        {
            otp_submitButton = FindViewById<Button>(Resource.Id.otp_submitButton);
            otp_cancelButton = FindViewById<Button>(Resource.Id.otp_cancelButton);
            otp_resendErrorTextView = FindViewById<TextView>(Resource.Id.otp_resendErrorTextView);
            resendButton = FindViewById<Button>(Resource.Id.resendButton);
            phoneMessage = FindViewById<TextView>(Resource.Id.phoneMessage);
            timeSubtitleTextView = FindViewById<TextView>(Resource.Id.timeSubtitleTextView);
            otp_time_CountDown = FindViewById<TextView>(Resource.Id.otp_time_CountDown);
            otp_header = FindViewById<TextView>(Resource.Id.otp_header);
            otpEditText = FindViewById<EditText>(Resource.Id.otpEditText);


            //2.42.12.1
            if (DebugDataSingleton.Instance.LoginMode == EnumGlobal.LoginMode.Individual_Login)
            {
                // The header title follows the login mode. Individual login and mobile
                // verification each get their own title, and any other mode keeps the layout text.
                otp_header.Text = App.Translation.@global.titlePSO;
            }
            else if (DebugDataSingleton.Instance.LoginMode == EnumGlobal.LoginMode.Individual_Mobile)
            {
                otp_header.Text = App.Translation.@global.titleMobileVerification;
            }
        }


        /// <summary>
        /// Creates the timer and the 03:00 start only when there is no timer: on first use, or
        /// after Stop_Timer cleared it. While a timer exists, neither the timer nor the remaining
        /// time changes.
        /// </summary>
        private void Initialize()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timeSpanStartTime = new TimeSpan(0, 3, 0);
            }
        }

        /// <summary>
        /// IsTimerTicking stays true until Reset runs at 00:00, so a resend is possible only after
        /// the countdown has run out.
        /// </summary>
        private void ResendButton_Click(object sender, EventArgs e)
        {
            if (!IsTimerTicking)
            {
                otp_resendErrorTextView.Visibility = ViewStates.Gone;
                GenerateResendOTP();
            }
            else
                RunOnUiThread(() => otp_resendErrorTextView.Visibility = ViewStates.Visible);
        }

        private void Otp_submitButton_Click(object sender, EventArgs e)
        {
            ValidateOTP();

        }

        private void EditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Done action validates; all other editor actions are ignored.
            if (e.ActionId.Equals(ImeAction.Done)) ValidateOTP();
        }

        /// <summary>
        /// A code that is blank after trimming gets the required-field error. Otherwise the resend
        /// message is hidden and the untrimmed text goes to the presenter.
        /// </summary>
        private async void ValidateOTP()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    if (otpEditText.Text.Trim().Length > 0)
                    {
                        otp_resendErrorTextView.Visibility = ViewStates.Invisible;
                        await presenter.ValidateOTP(otpEditText.Text);
                    }
                    else
                        setError(otpEditText, App.Translation.@global.msgCommonRequiredWithoutField);
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        /// <summary>
        /// Colors the whole message red with a span from 0 to its length, then sets it as the error
        /// with no icon.
        /// </summary>
        private void setError(EditText editText, String msg)
        {
            var fgcspan = new ForegroundColorSpan(Android.Graphics.Color.Red);
            var ssbuilder = new SpannableStringBuilder(msg);
            ssbuilder.SetSpan(fgcspan, 0, msg.Length, 0);
            editText.SetError(ssbuilder, null);
        }

        /// <summary>
        /// Stops the countdown before finishing, so no tick runs after the screen has closed.
        /// </summary>
        private void Otp_cancelButton_Click(object sender, EventArgs e)
        {
            Stop_Timer();
            this.Finish();
        }

        public void SetPhoneMessage(string message)
        {
            phoneMessage.Text = message;
        }
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        private async void GenerateResendOTP()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await presenter.GenerateOTP();
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        /// <summary>
        /// Leaving stops the countdown, as cancel does, so its thread stops posting ticks to a
        /// closed screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Stop_Timer();
            DialogsHelper.HideLoading(this);
            base.OnBackPressed();
        }

        /// <summary>
        /// Ticks every 1000 ms. Each call adds one more Elapsed handler to the current timer.
        /// </summary>
        private void CountDown()
        {
            if (timer != null)
            {
                timer.Interval = 1000;
                timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a timer thread, so every view change goes through RunOnUiThread. Example: from
        /// 03:00 the first tick leaves 02:59, shown as "02:59". The 180th tick reaches 00:00, stops
        /// and disposes the timer, marks the countdown finished, and still posts "00:00".
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timeSpanStartTime = timeSpanStartTime.Subtract(new TimeSpan(0, 0, 1));
            string stringDifference = timeSpanStartTime.ToString("mm\\:ss");

            if (timeSpanStartTime.CompareTo(new TimeSpan(0, 0, 0)) == 0)
            {
                Stop_Timer();
                RunOnUiThread(() => Reset());
            }

            RunOnUiThread(() => otp_time_CountDown.Text = stringDifference);

        }

        /// <summary>
        /// Only clears the flag; the countdown text stays at 00:00 until a new countdown starts.
        /// </summary>
        private void Reset()
        {
            IsTimerTicking = false;
        }

        /// <summary>
        /// The null check makes repeated calls harmless. Clearing the field lets Initialize later
        /// build a fresh timer with a full three minutes.
        /// </summary>
        private void Stop_Timer()
        {
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Elapsed -= Timer_Elapsed;
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        /// <summary>
        /// true restarts the countdown. false runs the base back behavior directly rather than this
        /// class's override, so Stop_Timer and HideLoading are not called on that path.
        /// </summary>
        public void ShowInformation(bool show)
        {
            if (show)
            {
                Initialize();
                CountDown();
                IsTimerTicking = true;
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public void ShowInformation(ServiceResult<PSORoot> psoRoot)
        {
            // StatusCode holds the enum name as text, such as "OK". A server error restarts the
            // countdown on this screen, OK opens terms, and any other status opens sign-in.
            if (psoRoot.StatusCode == System.Net.HttpStatusCode.InternalServerError.ToString())
            {
                Initialize();
                CountDown();
                IsTimerTicking = true;
                return;
            }

            if (psoRoot.StatusCode == System.Net.HttpStatusCode.OK.ToString())
            {
                //Profile/terms and congitions Start
                Intent termsIntent = new Intent(this, typeof(Terms.TermsActivity));
                this.StartActivity(termsIntent);
                //Profile/terms and congitions end

                return;
            }

            //2.42.0.1
            Intent intent = new Intent(this, typeof(SignIn.SignInActivity));
            this.StartActivity(intent);

        }

        /// <summary>
        /// A missing result or a non-OK status shows the invalid-code error. On OK, the first entry
        /// in results decides: Code "0" stops the timer and fetches obligations, and anything else
        /// shows that entry's message on the code box.
        /// </summary>
        public void NavigationOTP(ServiceResult<IndividualMobileRoot> psoRoot)
        {
            if (psoRoot != null && psoRoot.Result != null)
            {
                if (psoRoot.StatusCode == System.Net.HttpStatusCode.OK.ToString())
                {
                    //2.44.0.1
                    if (psoRoot.Result.IndividualMobileList.results[0].Code == "0")
                    {
                        Stop_Timer();

                        LoadObligationContianer();
                    }
                    else
                    {
                        setError(otpEditText, Convert.ToString(psoRoot.Result.IndividualMobileList.results[0].Message));
                    }
                }
                else
                {
                    setError(otpEditText, App.Translation.@global.msginvalidotp);
                }
            }
            else
            {

                setError(otpEditText, App.Translation.@global.msginvalidotp);
            }
        }

        public void ShowInformation(ServiceResult<IndividualMobileRoot> individualMobileRoot)
        {
            // OK, the answer to a sent code, restarts the countdown. Other statuses, a server
            // error too, leave for sign-in.
            if (individualMobileRoot.StatusCode == System.Net.HttpStatusCode.OK.ToString())
            {
                Initialize();
                CountDown();
                IsTimerTicking = true;
                return;
            }

            //2.42.0.1
            Intent intent = new Intent(this, typeof(SignIn.SignInActivity));
            this.StartActivity(intent);
        }

        /// <summary>
        /// Makes the same checks as NavigationOTP, but on success it switches the login mode to
        /// individual login before picking a screen. With IsHafiz set, it asks for another OTP: a
        /// server error opens a new OTP screen, and anything else opens terms. Without IsHafiz, the
        /// main screen opens. With IsHafiz set and no network, no screen opens.
        /// </summary>
        public async void Navigation(ServiceResult<IndividualMobileRoot> individualMobileRoot)
        {
            try
            {
                if (individualMobileRoot != null && individualMobileRoot.Result != null)
                {
                    //2.44.0.1
                    if (individualMobileRoot.StatusCode == System.Net.HttpStatusCode.OK.ToString())
                    {
                        if (individualMobileRoot.Result.IndividualMobileList.results[0].Code == "0")
                        {
                            Stop_Timer();
                            DebugDataSingleton.Instance.LoginMode = EnumGlobal.LoginMode.Individual_Login;
                            
                            //2.43.0.1
                            if(DebugDataSingleton.Instance.IsHafiz)
                            {
                                if (IsNetworkAvailable(true))
                                {
                                    var otpresult = await AWWebClient.Instance.OTPRequest(1, EnumGlobal.OTPRequestType.OTPRequest, string.Empty);
                                    if(otpresult.StatusCode == System.Net.HttpStatusCode.InternalServerError.ToString())
                                    {
                                        Intent intent = new Intent(this, typeof(OtpActivity));
                                        this.StartActivity(intent);
                                    }
                                    else
                                    {
                                        //Profile/terms and congitions Start
                                        Intent intent = new Intent(this, typeof(Terms.TermsActivity));
                                        this.StartActivity(intent);
                                        //Profile/terms and congitions end
                                    }
                                }
                            }
                            else
                            {
                                Intent intent = new Intent(this, typeof(Main.MainActivity));
                                this.StartActivity(intent);
                            }
                        }
                        else
                        {
                            setError(otpEditText, Convert.ToString(individualMobileRoot.Result.IndividualMobileList.results[0].Message));
                        }
                    }
                    else
                    {
                        setError(otpEditText, App.Translation.@global.msginvalidotp);
                    }
                }
                else
                {

                    setError(otpEditText, App.Translation.@global.msginvalidotp);
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        /// <summary>
        /// Fetches obligations through the terms presenter with a null argument. With no network no
        /// request is made, and errors go to the exception helper.
        /// </summary>
        private async void LoadObligationContianer()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await termsPresenter.GetObligations(null);
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        public void ShowInformation(ObligationContainer obligationContainer)
        {
            try
            {
                // CommonHelper.ProcessPSO turns the obligations into the intent to open. The
                // loading indicator is hidden just before that intent starts.
                Intent terms = CommonHelper.ProcessPSO(this, obligationContainer);
                ShowLoading(false);
                this.StartActivity(terms);
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }


        /// <summary>
        /// Both presenters exist from construction, which OnCreate relies on when it attaches and
        /// presents before OnResume has run.
        /// </summary>
        OTPPresenter presenter = new OTPPresenter();
        TermsPresenter termsPresenter = new TermsPresenter();
    }
}
