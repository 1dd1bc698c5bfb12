/*
 * Builds the settings screen in OnCreate: it finds the views, hides the language row, shows or
 * hides account rows depending on DebugDataSingleton.Instance.NesIndividualID, and applies
 * translated texts. Reset password, About and Complaints open their own activities. Logging out,
 * after a yes/no confirmation, and the login button both call NavigationHelper.LogoutApp. Handlers
 * are attached once in OnCreate and never detached.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyreNia.Models;
using CyreNia.Droid.Views.ForgotPassword;
using CyreNia.Droid.Views.About;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Complaints;

namespace CyreNia.Droid.Views.Settings
{
    [Activity(Label = "SettingsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SettingsActivity : BaseActivity
    {
        private TextView settings_title_TitleTextView;
        private TextView titleTextView;
        private TextView languageValueTextView;
        private LinearLayout settings_linear_reset_pwd;
        private LinearLayout settings_linear_complaints;
        private LinearLayout settings_language_linearlayout;
        private Button logoutButton;
        private Button loginButton;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SettingsLayout);

            var btnBack = FindViewById<ImageView>(Resource.Id.apply_back_img);
            // The back icon behaves like the hardware Back key.
            btnBack.Click += (s, e) => { OnBackPressed(); };

            var settings_complaints_TitleTextView = FindViewById<TextView>(Resource.Id.settings_complaints_TitleTextView);
            var settings_about_TitleTextView = FindViewById<TextView>(Resource.Id.settings_about_TitleTextView);
            var settings_reset_password_TitleTextView = FindViewById<TextView>(Resource.Id.settings_reset_password_TitleTextView);
            settings_linear_reset_pwd = FindViewById<LinearLayout>(Resource.Id.settings_linear_reset_pwd);
            settings_linear_complaints = FindViewById<LinearLayout>(Resource.Id.settings_linear_complaints);
            settings_language_linearlayout = FindViewById<LinearLayout>(Resource.Id.settings_language_linearlayout);

            // The language row is hidden whenever the screen opens, so the language entry is never
            // shown.
            settings_language_linearlayout.Visibility = ViewStates.Gone;

            settings_complaints_TitleTextView.Click += Settings_complaints_TitleTextView_Click;

            settings_about_TitleTextView.Click += Settings_about_TitleTextView_Click;

            settings_reset_password_TitleTextView.Click += Settings_reset_password_TitleTextView_Click;

            logoutButton = FindViewById<Button>(Resource.Id.settings_log_out_button);
            loginButton = FindViewById<Button>(Resource.Id.settings_log_in_button);

            // An id of "0" hides reset password, complaints and both buttons. Any other id shows
            // only the logout button; the login button is set to Gone in both branches.
            if (DebugDataSingleton.Instance.NesIndividualID == "0")
            {
                settings_linear_reset_pwd.Visibility = ViewStates.Gone;
                settings_linear_complaints.Visibility = ViewStates.Gone;
                logoutButton.Visibility = ViewStates.Gone;
                loginButton.Visibility = ViewStates.Gone;
            }
            else
            {
                logoutButton.Visibility = ViewStates.Visible;
                loginButton.Visibility = ViewStates.Gone;
            }

            settings_title_TitleTextView = FindViewById<TextView>(Resource.Id.settings_title_TitleTextView);
            titleTextView = FindViewById<TextView>(Resource.Id.settings_title_TextView);
            languageValueTextView = FindViewById<TextView>(Resource.Id.settings_value_TextView);

            titleTextView.Text = App.Translation.settings.title;
            // The language value is always set to the translated "arabic" text rather than read
            // from a stored choice.
            languageValueTextView.Text = App.Translation.@default.arabic;
            logoutButton.Text = App.Translation.settings.logout;
            loginButton.Text = App.Translation.signin.signinButton;

            settings_title_TitleTextView.Text = App.Translation.settings.language; ;
            settings_complaints_TitleTextView.Text = App.Translation.settings.complaints;
            settings_about_TitleTextView.Text = App.Translation.settings.about;
            settings_reset_password_TitleTextView.Text = App.Translation.settings.resetPassword;

            logoutButton.Click += Settings_log_out_Button_Click;

            loginButton.Click += Settings_log_in_Button_Click;
        }

        /// <summary>
        /// Asks for confirmation before logging out: Yes runs LogoutEventHandler, No just closes,
        /// and the dialog cannot be dismissed without choosing one.
        /// </summary>
        private void Settings_log_out_Button_Click(object sender, EventArgs e)
        {
            var builder = new AlertDialog.Builder(this, Resource.Style.DialogStyle);
            builder.SetTitle(App.Translation.@global.logout);
            builder.SetMessage(App.Translation.@global.sure);
            builder.SetPositiveButton(App.Translation.@global.yes, LogoutEventHandler);
            builder.SetNegativeButton(App.Translation.@global.no, delegate
            {
                return;
            });
            builder.SetCancelable(false);
            builder.Show();
        }

        /// <summary>
        /// Goes through LogoutApp just as logout does; exceptions are handed to
        /// ApplicationExceptionHelper because an async void handler would otherwise surface them
        /// unobserved.
        /// </summary>
        private async void Settings_log_in_Button_Click(object sender, EventArgs e)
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

        private async void LogoutEventHandler(object sender, DialogClickEventArgs e)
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

        private void Settings_title_TitleTextView_Click(object sender, EventArgs e)
        {
            // Anchors a popup menu under the language title and fills it from the
            // popup_language_layout resource; no item-click handler is set on it.
            PopupMenu popup = new PopupMenu(this, settings_title_TitleTextView);
            popup.Inflate(Resource.Layout.popup_language_layout);
            popup.Show();
        }

        private void Settings_reset_password_TitleTextView_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(ForgotPasswordActivity));
            StartActivity(intent);
        }

        private void Settings_about_TitleTextView_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(AboutActivity));
            StartActivity(intent);
        }

        private void Settings_complaints_TitleTextView_Click(object sender, EventArgs e)
        {
            // The flag is set to true on every open, before ComplaintsActivity starts.
            DebugDataSingleton.Instance.ComplaintsSectionCollapsed = true;
            var intent = new Intent(this, typeof(ComplaintsActivity));
            StartActivity(intent);
        }
    }
}
