/*
 * Main screen after sign-in, with a tab pager over three fragments (announcements, applied jobs,
 * my programs), a navigation drawer and a search box. OnCreate finds views, creates the fragments,
 * translates texts, wires the pager and attaches each fragment's presenter to its fragment, then
 * loads announcements once. Applied jobs and programs load only when their tab is selected.
 * Handlers are hooked in OnResume and unhooked in OnPause, so they fire only while the screen is
 * in front. Logout is reached from the drawer or the back key, both through a confirmation dialog.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Fragment = Android.Support.V4.App.Fragment;
using CyreNia.Web;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Droid.Views.Helpers;
using Android.Support.V4.Content;
using Plugin.CurrentActivity;
using Android.Content.Res;
using Android.Locations;
using CyreNia.Droid.Views.SearchMain;

namespace CyreNia.Droid.Views.Main
{
    [Activity(Label = "MainActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class MainActivity : BaseActivity, ProfileView
    {
        MainFragmentAnnouncements announcementsFragment;
        MainFragmentJobs jobsFragment;
        MainFragmentPrograms programsFragment;
        ViewPager viewPager;
        TabLayout tabLayout;
        DrawerLayout drawerLayout;
        NavigationView navigationView;
        ImageView hamburger;
        EditText searchView;

        /// <summary>
        /// FindViews must run first, because SetTranslations and SetEvents use the views and
        /// fragments it fills. LoadAnnouncements needs the presenter that SetEvents attached.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            FindViews();
            SetTranslations();
            SetEvents();

            LoadAnnouncements();
            this.Window.DecorView.ClearFocus(); //this fugly line should always be at the end
        }

        /// <summary>
        /// Handlers are hooked here rather than in OnCreate so that every resume after OnPause
        /// hooks them back, leaving one subscription per handler.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            InitEvents();
        }
        
        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        /// <summary>
        /// Expects the three fragments that FindViews created. Their presenters are detached before
        /// the fields are cleared, because the references are gone afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            announcementsFragment.announcementsPresenter.detachView();
            jobsFragment.jobsPresenter.detachView();
            programsFragment.programsPresenter.detachView();

            announcementsFragment = null;
            jobsFragment = null;
            programsFragment = null;
            viewPager = null;
            tabLayout = null;
            drawerLayout = null;
            navigationView = null;
            hamburger = null;
            searchView = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fragments are created here, not by the fragment manager, so the same instances serve
        /// the pager adapter, the Load methods and Dispose.
        /// </summary>
        private void FindViews()
        {
            viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);

            tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);

            navigationView = FindViewById<NavigationView>(Resource.Id.navigationView);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
            hamburger = FindViewById<ImageView>(Resource.Id.hamburger);
            searchView = FindViewById<EditText>(Resource.Id.mainSearchView);

            announcementsFragment = new MainFragmentAnnouncements(); 
            jobsFragment = new MainFragmentJobs();
            programsFragment = new MainFragmentPrograms();

        }

        /// <summary>
        /// Each menu item is matched by id and gets its translated title. An item whose id is not
        /// listed keeps the title from its layout.
        /// </summary>
        private void SetTranslations()
        {
            searchView.Hint = App.Translation.@global.seachkeywordhinttext;

            //left menu
            for (int i = 0; i < navigationView.Menu.Size(); i++)
            {
                var menuItem = navigationView.Menu.GetItem(i);
                switch(menuItem.ItemId)
                {
                    case Resource.Id.mainMenuHome:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuHome);
                            break;
                        }
                    case Resource.Id.mainMenuProfile:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuProfile);
                            break;
                        }
                    case Resource.Id.mainMenuPrograms:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuPrograms);
                            break;
                        }
                    case Resource.Id.mainMenuJobs:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuJobs);
                            break;
                        }
                    case Resource.Id.mainMenuContactUs:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuContactUs);
                            break;
                        }
                    case Resource.Id.mainMenuSettings:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuSettings);
                            break;
                        }
                    case Resource.Id.mainMenuLogout:
                        {
                            menuItem.SetTitle(App.Translation.menu.menuLogout);
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        private void SetEvents()
        {
            // The fragment array and the title array are in the same order, which fixes the tab
            // positions: 0 announcements, 1 applied jobs, 2 programs. TabLayout_TabSelected
            // switches on these indexes.
            var fragments = new Fragment[3] { announcementsFragment, jobsFragment, programsFragment };
            var textList = Android.Runtime.CharSequence.ArrayFromStringArray(new string[]
            {
                App.Translation.@global.mainannouncements,
                App.Translation.@global.mainappliedjobs,
                App.Translation.@global.mainmyprograms
            });

            viewPager.Adapter = new MainTabsAdapter(SupportFragmentManager, fragments, textList);
            // The tabs are built from the pager's adapter, so the adapter has to be set before
            // this call.
            tabLayout.SetupWithViewPager(viewPager);
            // The normal and selected colors are both the accent color, so tab text looks the same
            // whether or not its tab is selected.
            tabLayout.SetTabTextColors(ContextCompat.GetColor(this, Resource.Color.colorAccent), ContextCompat.GetColor(this, Resource.Color.colorAccent));

            // Each presenter gets its fragment as its view before any load, so results requested
            // by the Load methods have a view to go to.
            announcementsFragment.announcementsPresenter.attachView(announcementsFragment);
            jobsFragment.jobsPresenter.attachView(jobsFragment);
            programsFragment.programsPresenter.attachView(programsFragment);
        }

        /// <summary>
        /// Position 0 has no case because announcements load once in OnCreate. The jobs and
        /// programs lists reload on every selection of their tab.
        /// </summary>
        private void TabLayout_TabSelected(object sender, TabLayout.TabSelectedEventArgs e)
        {
            ClearFocus();
            switch (e.Tab.Position)
            {
                case 1:
                    {
                        LoadAppliedJobs();
                        break;
                    }
                case 2:
                    {
                        LoadPrograms();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The window's focus is cleared only when the search box holds no text.
        /// </summary>
        private void ClearFocus()
        {
            if (searchView.Text == "") //avoid losing focus when search View is used
                this.Window.DecorView.ClearFocus();
        }

        private void InitEvents()
        {
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;
            FragmentManager.BackStackChanged += FragmentManager_BackStackChanged;
            hamburger.Click += Hamburger_Click;
            searchView.EditorAction += SearchView_QueryTextSubmit;
            tabLayout.TabSelected += TabLayout_TabSelected;

            // The field is set at construction, so this only rebuilds a presenter that has been
            // cleared. Either way, this activity is attached as its view on every resume.
            if (profilePresenter == null)
                profilePresenter = new ProfilePresenter();

            profilePresenter.attachView(this);
        }

        /// <summary>
        /// Mirrors InitEvents handler by handler, but the profile presenter stays attached.
        /// </summary>
        private void ReleaseEvents()
        {
            navigationView.NavigationItemSelected -= NavigationView_NavigationItemSelected;
            FragmentManager.BackStackChanged -= FragmentManager_BackStackChanged;
            hamburger.Click -= Hamburger_Click;
            searchView.EditorAction -= SearchView_QueryTextSubmit;
            tabLayout.TabSelected -= TabLayout_TabSelected;
        }

        /// <summary>
        /// An async void has no caller to catch its errors, so each Load method catches its own and
        /// passes them to the exception helper. With no network, nothing is requested.
        /// </summary>
        public async void LoadAnnouncements()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await announcementsFragment.announcementsPresenter.GetAnnouncements();
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        public async void LoadPrograms()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    // Asks for the MyProgram kind of program list through the programs fragment's
                    // presenter.
                    await programsFragment.programsPresenter.GetPrograms(EnumGlobal.Program.MyProgram);
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        public async void LoadAppliedJobs()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await jobsFragment.jobsPresenter.GetJobList();
                }
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        /// <summary>
        /// Logout asks for confirmation first. Every other item goes through
        /// NavigationHelper.Navigate, and a null intent means there is nothing to open, so the
        /// drawer stays as it is.
        /// </summary>
        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            if (e.MenuItem.ItemId == Resource.Id.mainMenuLogout)
            {
                var builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
                builder.SetTitle(App.Translation.@global.logout);
                builder.SetMessage(App.Translation.@global.sure);
                builder.SetPositiveButton(App.Translation.@global.yes, LogoutEventHandler);
                builder.SetNegativeButton(App.Translation.@global.no, (object s, DialogClickEventArgs args) => { });
                // No only closes the dialog. Because it is not cancelable, a tap outside cannot
                // dismiss it, so one of the two buttons has to be chosen.
                builder.SetCancelable(false);
                builder.Show();
            }
            else
            {
                if (e.MenuItem.ItemId == Resource.Id.mainMenuProfile)
                {
                    // Before the profile screen opens, Profile gets a fresh shared detail
                    // container and starts loading the profile in the background.
                    CyreNia.Models.TmpObject.ProfileBatchDetailContainer = new ProfileBatchDetailContainer();
                    profilePresenter.LoadProfileInTheBackground();
                }

                var intent = NavigationHelper.Navigate(this, e);
                if (intent == null)
                    return;
                // Turning checkable off keeps the item from showing as selected when the user
                // comes back to this screen.
                e.MenuItem.SetCheckable(false);
                this.StartActivity(intent);
                drawerLayout.CloseDrawers();
            }
        }

        /// <summary>
        /// Runs on Yes in the drawer's logout dialog.
        /// </summary>
        private async void LogoutEventHandler(object sender, DialogClickEventArgs e) 
        {
            try
            {
                await NavigationHelper.LogoutApp(this);
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
        }

        private void FragmentManager_BackStackChanged(object sender, EventArgs e)
        {

        }

        private void Hamburger_Click(object sender, EventArgs e)
        {
            // Opens the drawer from the start edge, which is the left side in left-to-right
            // layouts.
            drawerLayout.OpenDrawer((int)GravityFlags.Start);
        }

        /// <summary>
        /// Fires on any editor action, not just search. It starts the search screen with the
        /// current text under the "keyword" extra, even when that text is empty.
        /// </summary>
        private void SearchView_QueryTextSubmit(object sender, TextView.EditorActionEventArgs e)
        {
            ClearFocus();
            
            Intent intent = new Intent(this, typeof(SearchMainActivity));
            intent.PutExtra("keyword", searchView.Text);
            this.StartActivity(intent);
        }
        
        /// <summary>
        /// Back does not leave at once; it asks about logging out. The default back behavior runs
        /// only after Yes and the logout attempt, even one that threw. No keeps the screen open.
        /// </summary>
        public override void OnBackPressed()
        {
            var builder = new AlertDialog.Builder(this, Resource.Style.MyAlertDialogTheme);
            builder.SetTitle(App.Translation.@global.logout);
            builder.SetMessage(App.Translation.@global.sure);
            builder.SetPositiveButton(App.Translation.@global.yes, async(object s, DialogClickEventArgs arg) => 
            {
                try
                {
                    await NavigationHelper.LogoutApp(this);
                }
                catch (Exception exc)
                {
                    ApplicationExceptionHelper.HandleException(exc);
                }

            base.OnBackPressed(); 

            });

            builder.SetNegativeButton(App.Translation.@global.no, (object s, DialogClickEventArgs args) => { });
            builder.SetCancelable(false);
            builder.Show();
        }

        /// <summary>
        /// Required by ProfileView; this screen does nothing with the profile result.
        /// </summary>
        public void ShowInformation(ProfileBatchDetail ProfileBatchDetail)
        {
        }

        /// <summary>
        /// Created together with the activity, so InitEvents normally only attaches it.
        /// </summary>
        ProfilePresenter profilePresenter = new ProfilePresenter();
    }
}
