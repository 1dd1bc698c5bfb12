/*
 * Launch activity that switches the app to an Arabic (Qatar) locale, loads translations and then
 * shows a two-page intro pager with a continue-as-guest button. On each resume with a network
 * available, it shows a loading panel and loads translations on a background task. It then checks
 * the maintenance flag, labels the button and builds the pager before revealing the content. A
 * five-second timer started on resume moves the pager once or twice and then stops itself, and
 * pause and dispose also stop it. Continuing as guest logs in through the presenter, and the
 * SkipIntro callback opens the guest search screen.
 */
using CyreNia.Common;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Maintenance;
using CyreNia.Droid.Views.SearchGuest;
using CyreNia.Droid.Views.SignIn;
using CyreNia.Intro;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Net;
using CyreNia.Droid.Extensions;
using System.Timers;
using Xamarin;
using AndroidResource = CyreNia.Droid.Resource;

namespace CyreNia.Droid.Views.Intro
{
    /// <summary>
    /// ConfigChanges.Locale keeps the activity from being recreated when the locale configuration
    /// changes, which SetRtl itself causes.
    /// </summary>
    [Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Locale)]
    public class IntroActivity : BaseActivity, IntroView
    {
        private IntroPresenter introPresenter = new IntroPresenter();

        private View fragment0circle;
        private View fragment1circle;

        private FrameLayout loadingLayout;
        private LinearLayout contentLayout;
        private Button skipTextView;
        private ViewPager viewPager;

        private System.Timers.Timer timer;

        private static string hockeyId = "YOUR_HOCKEYAPP_APP_ID";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Insights.Initialize("YOUR_INSIGHTS_API_KEY", this, false);

            // The locale is set before SetContentView so the layout inflates with the Arabic
            // configuration and its layout direction.
            SetRtl();

            SetContentView(AndroidResource.Layout.activity_intro);

            FindViews();
            // Every unhandled Android exception is also logged to Google Analytics, passing true
            // with it.
            AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
            {
                AnalyticsHelper.LogExceptionToGoogleAnalytics(args.Exception, true);
            };

            // The added callback accepts a server certificate only when no SslPolicyErrors are
            // reported.
            ServicePointManager.ServerCertificateValidationCallback += (se, cert, chain, sslerror) => sslerror == SslPolicyErrors.None;
        }

        protected override void OnResume()
        {
            SetEvents();
            // Without a network, the loading panel is not shown, translations are not loaded and
            // the pager gets no adapter. The presenter and timer are still set up below.
            if (CommonHelper.CheckNetworkConnectivity())
            {
                CheckForUpdates();
                ShowLoading();
                FetchTranslations();
            }

            introPresenter.attachView(this);

            // The timer is created only when the field is null. OnPause's Stop_Timer nulls it, so
            // each resume starts a single fresh timer.
            Initialize_Timer();
            base.OnResume();
        }

        protected override void OnPause()
        {
            Stop_Timer();
            ReleaseEvents();
            base.OnPause();
            // UnregisterManagers is currently empty and runs after base.OnPause.
            UnregisterManagers();
        }

        protected override void Dispose(bool disposing)
        {
            Stop_Timer();
            fragment0circle = null;
            fragment1circle = null;
            loadingLayout = null;
            contentLayout = null;
            skipTextView = null;
            viewPager = null;
            introPresenter = null;
            base.Dispose(disposing);
        }

        private void SetRtl()
        {
            var config = new Android.Content.Res.Configuration();
            // The Arabic/Qatar locale is applied on every launch, whatever the device language.
            var locale = new Java.Util.Locale("ar", "QA");
            config.Locale = locale;
            Resources.UpdateConfiguration(config, null);
            // IsRtl is read back from the resulting layout direction instead of being assumed from
            // the locale.
            Constants.IsRtl = Resources.Configuration.LayoutDirection == Android.Views.LayoutDirection.Rtl;
        }

        private void FindViews()
        {
            // Under RTL the two indicator views swap fields, so fragment0circle, which is shown
            // for position 0, refers to the fragment1circle view. For example, with RTL, selecting
            // position 0 (the Intro1Fragment page) shows the fragment1circle view.
            fragment1circle = FindViewById(Constants.IsRtl ? AndroidResource.Id.fragment1circle : AndroidResource.Id.fragment0circle);
            fragment0circle = FindViewById(Constants.IsRtl ? AndroidResource.Id.fragment0circle : AndroidResource.Id.fragment1circle);

            contentLayout = FindViewById<LinearLayout>(AndroidResource.Id.contentLayout);
            loadingLayout = FindViewById<FrameLayout>(AndroidResource.Id.loadingLayout);
            skipTextView = FindViewById<Button>(AndroidResource.Id.skipTextView);
            viewPager = FindViewById<ViewPager>(AndroidResource.Id.viewPager);
        }

        private void SetEvents()
        {
            skipTextView.Click += SkipTextView_Click;
        }

        /// <summary>
        /// The timer is stopped first so the pager does not scroll during login. Without a network
        /// the tap does nothing.
        /// </summary>
        private async void SkipTextView_Click(object sender, EventArgs e)
        {
            if (CommonHelper.CheckNetworkConnectivity())
            {
                Stop_Timer();
                try
                {
                    await introPresenter.Login("mobileuser", "mobileuser");
                } catch(Exception ex)
                {
                    ApplicationExceptionHelper.HandleException(ex);
                }
            }
        }

        private async void FetchTranslations()
        {
            try
            {
                // StartNStack runs on a pool thread, and the await resumes on the UI thread, so
                // the view updates that follow run there.
                await Task.Run(async () =>
                {
                    await App.StartNStack();
                });
                // An exception from any of these steps lands in the catch, and ShowContent is then
                // skipped, leaving the loading panel visible.
                CheckForMaintenance();
                SetTranslations();
                SetupAdapter();

                ShowContent();
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void ShowContent()
        {
            contentLayout.Visibility = ViewStates.Visible;
            loadingLayout.Visibility = ViewStates.Gone;
        }

        private void ShowLoading()
        {
            contentLayout.Visibility = ViewStates.Gone;
            loadingLayout.Visibility = ViewStates.Visible;
        }

        private void SetupAdapter()
        {
            var adapter = new IntroFragmentAdapter(SupportFragmentManager, Constants.IsRtl);
            // PageSelected is subscribed here rather than in SetEvents, and ReleaseEvents removes
            // it on pause.
            viewPager.PageSelected += ViewPager_PageSelected;
            viewPager.Adapter = adapter;

            if (Constants.IsRtl)
            {
                // Under RTL, Count - 1 = 1 is the welcome page (Intro0Fragment), so RTL users also
                // start on the welcome page.
                viewPager.SetCurrentItem(adapter.Count - 1, false);
            }
        }

        private void SetTranslations()
        {
            skipTextView.Text = App.Translation.intro.continueAsGuest;
        }

        private void CheckForMaintenance()
        {
            // A flag of "1" opens the maintenance screen. This method still returns, so the intro
            // setup continues behind it.
            if (App.Translation != null && App.Translation.appsettings.ismaintenance == "1")
            {
                var intent = new Intent(this, typeof(MaintenanceActivity));
                StartActivity(intent);
            }
        }

        private void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Both indicators are hidden first so exactly one is visible for position 0 or 1.
            ResetCircles();
            switch (e.Position)
            {
                case 0:
                    fragment0circle.Visibility = ViewStates.Visible;
                    break;
                case 1:
                    fragment1circle.Visibility = ViewStates.Visible;
                    break;
            }
        }

        private void ResetCircles()
        {
            fragment0circle.Visibility = ViewStates.Invisible;
            fragment1circle.Visibility = ViewStates.Invisible;
        }

        private void CheckForUpdates()
        {
        }

        private void UnregisterManagers()
        {
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            UnregisterManagers();
        }

        /// <summary>
        /// The loading dialog is hidden before navigating to the guest search screen.
        /// </summary>
        public void SkipIntro()
        {
            Helpers.DialogsHelper.HideLoading(this);
            var intent = new Intent(this, typeof(SearchGuestActivity));
            StartActivity(intent);
        }

        public void ShowError()
        {
        }

        public void ShowLoading(bool isLoading)
        {
            Helpers.DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }


        #region Timer_Events

        /// <summary>
        /// Creates the auto-scroll timer if it does not exist yet
        /// </summary>
        private void Initialize_Timer()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                CountDown();
            }
        }

        /// <summary>
        /// Starts the auto-scroll timer
        /// </summary>
        private void CountDown()
        {
            if (timer != null)
            {
                timer.Interval = 5000; //Specifies how often the timer will elapse (5 seconds)
                // Elapsed fires on a pool thread, which is why Timer_Elapsed passes the work to
                // the UI thread.
                timer.Elapsed += Timer_Elapsed;
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Here we are going to auto scroll the pages
        /// </summary>
        private void Autoscroll()
        {
            // Without RTL the pager starts at 0, so the first tick moves it to 1 and the second
            // tick returns it to 0 and stops the timer. Under RTL it starts at 1, so the first
            // tick moves it to 0 and stops.
            if (viewPager.CurrentItem == 0)
            {
                viewPager.SetCurrentItem(1, true);
            }
            else
            {
                viewPager.SetCurrentItem(0, true);
                Stop_Timer();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the Elapsed event by auto scrolling on the UI thread
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // ViewPager may only be changed on the UI thread.
            RunOnUiThread(() =>
            {
                Autoscroll();
            });
        }

        /// <summary>
        /// Here we are going to stop the timer
        /// </summary>
        private void Stop_Timer()
        {
            //Here we are going to check if our timer is not null
            if (timer != null)
            {
                //Here we are going to stop the timer
                timer.Enabled = false;
                // The handler is removed before disposal so a tick that is already queued cannot
                // reach Autoscroll through this subscription.
                timer.Elapsed -= Timer_Elapsed;
                timer.Stop();
                timer.Dispose();
                // Nulling the field lets Initialize_Timer build a new timer on the next resume.
                timer = null;
            }
        }

        /// <summary>
        /// PageSelected is removed even if SetupAdapter never added it, which is harmless for
        /// events.
        /// </summary>
        private void ReleaseEvents()
        {
            skipTextView.Click -= SkipTextView_Click;
            viewPager.PageSelected -= ViewPager_PageSelected;
        }
        #endregion
    }
}
