/*
 * Hosts three job lists as tabs (matched, applied and watch list), along with a drawer menu and a
 * keyword search box. OnCreate finds the views, translates the texts, builds the pager and loads
 * the matched tab. Each later tab selection attaches that tab's fragment to its presenter and
 * reloads it, but only when the network check passes. Event handlers are wired in OnResume and
 * unwired in OnPause, so they are live only while the screen is in the foreground. Results
 * returning with codes 400 or 500 reload the matched or watch list tab, and Dispose detaches all
 * three presenters.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Main;
using CyreNia.Droid.Views.SearchMain;
using CyreNia.Models;

namespace CyreNia.Droid.Views.Jobs
{
    [Activity(Label = "JobsActivity", WindowSoftInputMode = SoftInput.StateAlwaysHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class JobsActivity : BaseActivity
    {
        #region interface methods
        /// <summary>
        /// The three tab fragments are created with the activity and reused for its whole life.
        /// Their order in SetTabLayout fixes the tab positions (0 matched, 1 applied, 2 watch
        /// list), and TabLayout_TabSelected relies on those positions.
        /// </summary>
        JobsFragmentWatchList jobsFragmentWatchList = new JobsFragmentWatchList();
        JobsFragmentAppliedJobs jobsFragmentAppliedJobs = new JobsFragmentAppliedJobs();
        JobsFragmentMatched jobsFragmentMatched = new JobsFragmentMatched();

        private ViewPager viewPager;
        private TabLayout tabLayout;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        private ImageView hamburger;
        private EditText searchView;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.jobsMain);

            FindViews();
            SetTranslations();
            SetTabLayout();

            // The matched tab is the first page, so it is attached and loaded up front. The watch
            // list waits for a tab selection, while applied jobs is also attached on every resume.
            jobsFragmentMatched.matchedjobsPresenter.attachView(jobsFragmentMatched);
            LoadMatchedJobs();

        }

        protected override void OnResume()
        {
            
            // Handlers are added here and removed in OnPause, so each += in SetEvents needs its
            // matching -= in ReleaseEvents. Without that pairing, every resume would add the
            // handler once more and it would fire several times per event.
            SetEvents();
            base.OnResume();
        }

        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // The presenters are detached before the fragment fields are nulled below, because
            // after that they could no longer be reached.
            jobsFragmentAppliedJobs.jobsPresenter.detachView();
            jobsFragmentMatched.matchedjobsPresenter.detachView();
            jobsFragmentWatchList.watchedjobsPresenter.detachView();
            jobsFragmentWatchList = null ;
            jobsFragmentAppliedJobs = null;
            jobsFragmentMatched = null;

            viewPager = null;
            tabLayout = null;
            drawerLayout = null;
            navigationView = null;
            hamburger = null;
            searchView = null;
            
            base.Dispose(disposing);
        }

        void FindViews()
        {
            viewPager = FindViewById<ViewPager>(Resource.Id.viewpager);
            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
            navigationView = FindViewById<Android.Support.Design.Widget.NavigationView>(Resource.Id.navigationView);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            hamburger = FindViewById<ImageView>(Resource.Id.hamburger);
            searchView = FindViewById<EditText>(Resource.Id.searchView);
        }

        void SetTranslations()
        {
            searchView.Hint = App.Translation.@global.seachkeywordhinttext;

            // Walks every item of the drawer menu and sets the titles for the seven known IDs;
            // items with other IDs keep the titles from the menu resource. The job search item
            // takes the menuJobs text.
            for (int i = 0; i < navigationView.Menu.Size(); i++)
            {
                var menuItem = navigationView.Menu.GetItem(i);
                switch (menuItem.ItemId)
                {
                    case (Resource.Id.menuHome):
                        menuItem.SetTitle(App.Translation.menu.menuHome);
                        break;
                    case (Resource.Id.menuProfile):
                        menuItem.SetTitle(App.Translation.menu.menuProfile);
                        break;
                    case (Resource.Id.menuPrograms):
                        menuItem.SetTitle(App.Translation.menu.menuPrograms);
                        break;
                    case (Resource.Id.menuJobSearch):
                        menuItem.SetTitle(App.Translation.menu.menuJobs);
                        break;
                    case (Resource.Id.menuContactUs):
                        menuItem.SetTitle(App.Translation.menu.menuContactUs);
                        break;
                    case (Resource.Id.menuSetting):
                        menuItem.SetTitle(App.Translation.menu.menuSettings);
                        break;
                    case (Resource.Id.menuLogout):
                        menuItem.SetTitle(App.Translation.menu.menuLogout);
                        break;
                    default:
                        break;
                }
            }
        }

        void SetTabLayout()
        {
            //fragments and titles for tab
            var fragments =  new Android.Support.V4.App.Fragment[] { jobsFragmentMatched, jobsFragmentAppliedJobs, jobsFragmentWatchList };
            // Titles are listed in the same order as the fragments array, because the adapter
            // indexes both arrays by the same page position.
            var titles = CharSequence.ArrayFromStringArray(new[] { App.Translation.@global.jobsmatchedjobs, App.Translation.@global.mainappliedjobs, App.Translation.@global.jobswatchlist });

            viewPager.Adapter = new Views.Main.MainTabsAdapter(this.SupportFragmentManager, fragments, titles);
            tabLayout.SetupWithViewPager(viewPager);
            // Selected and unselected text colors are both mainColor, so the tab text color does
            // not change on selection.
            tabLayout.SetTabTextColors(ContextCompat.GetColor(this, Resource.Color.mainColor), ContextCompat.GetColor(this, Resource.Color.mainColor));
        }

        void SetEvents()
        {
            // The applied jobs presenter is reattached on every resume, whichever tab is currently
            // selected.
            jobsFragmentAppliedJobs.jobsPresenter.attachView(jobsFragmentAppliedJobs);

            tabLayout.TabSelected += TabLayout_TabSelected;
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;
            //this method used to handle fragment back stack events.
            FragmentManager.BackStackChanged += FragmentManager_BackStackChanged;
            hamburger.Click += Hamburger_Click;
            searchView.EditorAction += SearchView_QueryTextSubmit;
        }

        void ReleaseEvents()
        {
            tabLayout.TabSelected -= TabLayout_TabSelected;
            navigationView.NavigationItemSelected -= NavigationView_NavigationItemSelected;
            FragmentManager.BackStackChanged -= FragmentManager_BackStackChanged;
            hamburger.Click -= Hamburger_Click;
            searchView.EditorAction -= SearchView_QueryTextSubmit;
        }

        private void NavigationView_NavigationItemSelected(object sender, Android.Support.Design.Widget.NavigationView.NavigationItemSelectedEventArgs e)
        {
            // Logout first asks for confirmation in a dialog that cannot be cancelled. "No" only
            // closes it, and "yes" logs out only when the network check passes; otherwise nothing
            // further happens.
            if (e.MenuItem.ItemId == Resource.Id.menuLogout)
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogStyle);
                builder.SetTitle(App.Translation.@global.logout);
                builder.SetMessage(App.Translation.@global.sure);
                builder.SetPositiveButton(App.Translation.@global.yes, async (s, args) =>
                {
                    // if network is available, log out and delete user settings
                    if (IsNetworkAvailable(true))
                    {
                        await NavigationHelper.LogoutApp(this);
                    }
                });
                builder.SetNegativeButton(App.Translation.@global.no, (s, args) => { });
                builder.SetCancelable(false);
                builder.Show();
            }
            else
            {
                // Any other item is mapped to an intent by NavigationHelper. When that gives null,
                // no activity starts and the drawer stays open.
                var intent = NavigationHelper.Navigate(this, e);
                if (intent != null)
                {
                    base.StartActivity(intent);
                    drawerLayout.CloseDrawers();
                }
            }
        }

        private void FragmentManager_BackStackChanged(object sender, System.EventArgs e)
        {
        }

        private void TabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            // Tab positions follow the fragments array in SetTabLayout. When the network check
            // fails, nothing is attached or loaded, and the tab keeps whatever it showed before.
            int tabPosition = e.Tab.Position;
            if (IsNetworkAvailable(true))
            {
                if (tabPosition == 2)  // Watch List
                {
                    jobsFragmentWatchList.watchedjobsPresenter.attachView(jobsFragmentWatchList);
                    LoadWatchedJobs();
                }
                else if (tabPosition == 1)  // Applied Jobs
                {
                    jobsFragmentAppliedJobs.jobsPresenter.attachView(jobsFragmentAppliedJobs);
                    LoadAppliedJobs();
                }
                else if(tabPosition == 0)   // Matched Jobs
                {
                    jobsFragmentMatched.matchedjobsPresenter.attachView(jobsFragmentMatched);
                    LoadMatchedJobs();
                     
                }
                
            }
        }

        void Hamburger_Click(object sender, System.EventArgs e)
        {
            drawerLayout.OpenDrawer(GravityCompat.Start);
        }

        void SearchView_QueryTextSubmit(object sender, TextView.EditorActionEventArgs e)
        {
            // Runs on any editor action from the search box, not only a particular IME action. It
            // sends the raw text, even when empty, as the "keyword" extra.
            var intent = new Intent(this, typeof(SearchMainActivity));
            intent.PutExtra("keyword", searchView.Text);
            StartActivity(intent);
        }

        /// <summary>
        /// Async void, so callers cannot await it or observe its errors; any exception from the
        /// network check or the presenter call is handled here instead. The matched and watched
        /// loaders below follow the same pattern for their tabs.
        /// </summary>
        public async void LoadAppliedJobs()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await jobsFragmentAppliedJobs.jobsPresenter.GetJobList();
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        public async void LoadMatchedJobs()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await jobsFragmentMatched.matchedjobsPresenter.GetMatchedJobDetails();
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public async void LoadWatchedJobs()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await jobsFragmentWatchList.watchedjobsPresenter.GetWatchedJobDetails();
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {

            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Keeps only the low 16 bits of the request code, because a request started from a
                // support fragment returns with extra bits above them. For example, 0x10190 &
                // 0xffff = 0x190 = 400.
                var code = requestCode & 0xffff;
                // Code 400 with an OK result reloads the matched tab, and 500 with an OK result
                // reloads the watch list. Any other code or a non-OK result changes nothing.
                if (code == 400 && resultCode == Result.Ok)
                {
                    jobsFragmentMatched.matchedjobsPresenter.attachView(jobsFragmentMatched);
                    LoadMatchedJobs();

                }
                else if (code == 500 && resultCode == Result.Ok)
                {
                    jobsFragmentWatchList.watchedjobsPresenter.attachView(jobsFragmentWatchList);
                    LoadWatchedJobs();
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
    }
}
