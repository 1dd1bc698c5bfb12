/*
 * Collects a mobile number, checks its length locally and passes it to MobileNumberPresenter for
 * server validation, opening OtpActivity when the presenter reports success through
 * ShowInformation. Views are found and given translated texts once in OnCreate. On each resume the
 * activity attaches itself to the presenter and subscribes its button and keyboard handlers, and
 * OnPause removes those handlers again. The full number and the login mode are written to the
 * shared DebugDataSingleton instance before the presenter is called.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using CyreNia.MobileNumber;
using CyreNia.Models;
using CyreNia.Web;
using CyreNia.Droid.Views.Otp;
using System.Net;
using Android.Graphics;
using Android.Text.Style;
using Android.Text;
using Android.Graphics.Drawables;
using Newtonsoft.Json;
using System.Net.Http;

namespace CyreNia.Droid
{
    [Activity(Label = "MobileNumberActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class MobileNumberActivity : BaseActivity, CyreNia.MobileNumber.MobileNumberView
    {
        /// <summary>
        /// Created with the activity; SetEvents only replaces it when it is null, so one presenter
        /// normally lives as long as the activity.
        /// </summary>
        private MobileNumberPresenter mobileNumberPresenter = new MobileNumberPresenter();

        TextView mobile_phone_message;

        TextView otp_header;

        EditText mobile_number_new_edittext;

        Button mobile_number_submitButton;

        Button mobile_number_cancelButton;

       
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must be inflated before FindViews, because FindViewById searches only the
            // current content view; SetTranslations in turn needs the views FindViews has stored.
            SetContentView(Resource.Layout.Mobile_Number);
            FindViews();


            SetTranslations();

        }       

       

        protected override void OnResume()
        {
            // Paired with ReleaseEvents in OnPause, so each resume adds exactly one subscription
            // per event and a click never runs moveToOTP twice.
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
            // Drops the references to the views found in FindViews before the base class disposes.
            mobile_number_cancelButton = null;
            mobile_number_submitButton = null;
            mobile_phone_message = null;
            mobile_number_new_edittext = null;
            otp_header = null;

            base.Dispose(disposing);
        }

        private void FindViews()
        {
            mobile_phone_message = FindViewById<TextView>(Resource.Id.mobile_phone_message);
            otp_header = FindViewById<TextView>(Resource.Id.otp_header);
            mobile_number_new_edittext = FindViewById<EditText>(Resource.Id.mobile_number_new_edittext);
            mobile_number_submitButton = FindViewById<Button>(Resource.Id.mobile_number_submitButton);
            mobile_number_cancelButton = FindViewById<Button>(Resource.Id.mobile_number_cancelButton);
        }
        private void SetTranslations()
        {
            mobile_number_cancelButton.Text = App.Translation.@default.cancel;
            mobile_number_submitButton.Text = App.Translation.signinotp.submit;

            mobile_phone_message.Text = App.Translation.global.InfoMobileVerification;
            otp_header.Text= App.Translation.global.titleMobileChange;
        }
        private void SetEvents()
        {
            if (mobileNumberPresenter == null)
            {
                mobileNumberPresenter = new MobileNumberPresenter();
            }
            // Re-attached on every resume so presenter callbacks such as ShowInformation and
            // ShowLoading reach this instance.
            mobileNumberPresenter.attachView(this);
            mobile_number_submitButton.Click += mobile_number_submitButton_Click;
            mobile_number_cancelButton.Click += mobile_number_cancelButton_Click;
            mobile_number_new_edittext.EditorAction += EditText_EditorAction;
        }
        private void ReleaseEvents()
        {
            mobile_number_submitButton.Click -= mobile_number_submitButton_Click;
            mobile_number_cancelButton.Click -= mobile_number_cancelButton_Click;
            mobile_number_new_edittext.EditorAction -= EditText_EditorAction;

        }

        private void mobile_number_submitButton_Click(object sender, EventArgs e)
        {
            moveToOTP();
        }

        private void EditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Done key submits; other editor actions are ignored here.
            if (e.ActionId.Equals(Android.Views.InputMethods.ImeAction.Done))
            {
                moveToOTP();
            }
        }

        /// <summary>
        /// Both the submit button and the keyboard's Done action end here; because the method is
        /// async void, errors from the awaited presenter call are caught below rather than reaching
        /// the caller.
        /// </summary>
        private async void moveToOTP()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    // Only the trimmed length is checked: empty text gives the required message,
                    // and any length other than nine gives the length message.
                    if (mobile_number_new_edittext.Text.Trim().Length > 0)
                    {
                        if (mobile_number_new_edittext.Text.Trim().Length == 9)
                        {
                            // For example, an input of " 512345678 " trims to nine characters and
                            // is stored as "+966512345678".
                            CyreNia.Models.DebugDataSingleton.Instance.UserMobileNumber = "+966" + mobile_number_new_edittext.Text.Trim();

                            CyreNia.Models.DebugDataSingleton.Instance.LoginMode = EnumGlobal.LoginMode.Individual_Mobile;
                            await mobileNumberPresenter.ValidateMobilenumber(CyreNia.Models.DebugDataSingleton.Instance.UserMobileNumber);
                        }
                        else
                        {
                            setError(mobile_number_new_edittext, App.Translation.global.msgmobilelength);
                        }
                    }
                    else
                    {
                        setError(mobile_number_new_edittext, App.Translation.global.msgMobileRequired);
                    }
                }
            }
            catch (Exception ex)
            {
                CyreNia.Droid.ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Colours the whole message red with a span that runs from 0 to msg.Length, then shows it
        /// as the field's error with no custom icon drawable.
        /// </summary>
        private void setError(EditText editText, string msg)
        {
            ForegroundColorSpan colorSpan = new ForegroundColorSpan(Color.Red);
            SpannableStringBuilder ssbuilder = new SpannableStringBuilder(msg);
            ssbuilder.SetSpan(colorSpan, 0, msg.Length, 0);
            editText.SetError(ssbuilder, (Drawable)null);
        }


        private void mobile_number_cancelButton_Click(object sender, EventArgs e)
        {
            // Closes this screen without calling the presenter.
            Finish();
        }       

        /// <summary>
        /// Called back by the presenter with the server result; a number that is not verified shows
        /// the verification-failed message whatever the status code.
        /// </summary>
        public void ShowInformation(ServiceResult<IndividualMobileRoot> individualRoot, bool isMobileVerified)
        {
            try
            {
                if (isMobileVerified)
                {
                    // The OTP screen opens only when the server answers OK, once it has sent
                    // the code; any other status, even when verified, shows the invalid-code
                    // message.
                    if (individualRoot.StatusCode == HttpStatusCode.OK.ToString())
                    {
                        CyreNia.Models.DebugDataSingleton.Instance.LoginMode = EnumGlobal.LoginMode.Individual_Mobile;
                        Intent i = new Intent(this, typeof(OtpActivity));
                        this.StartActivity(i);
                    }
                    else
                    {
                        setError(mobile_number_new_edittext, App.Translation.global.msginvalidotp);
                    }
                }
                else
                {
                    setError(mobile_number_new_edittext, App.Translation.global.msgMobileVerificationFailed);
                }
            }
            catch (Exception ex)
            {
                CyreNia.Droid.ApplicationExceptionHelper.HandleException(ex);
            }

            
        }

        public void Navigation(bool move)
        {
        }

        public void ShowLoading(bool isLoading)
        {
            // Shows or hides the shared loading dialog for this activity, as the presenter
            // requests.
            CyreNia.Droid.Views.Helpers.DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }
    }
}
