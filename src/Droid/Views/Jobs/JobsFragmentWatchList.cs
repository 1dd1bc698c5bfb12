/*
 * Shows the user's watched jobs in a vertical list. A tap opens the job details screen, and a long
 * press opens a popup menu that asks the presenter to delete that watchlist entry. ShowInformation
 * swaps in a received list and rebuilds the adapter, or shows a no-data message when the list is
 * null or empty. The long-press handler saves the chosen entry's watchlist id in a field, because
 * the menu-click handler runs later as a separate event and needs that id. RefreshWatchedList only
 * shows the presenter's message in an alert and does not reload the list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.JobDetails;
using Plugin.CurrentActivity;
namespace CyreNia.Droid.Views.Jobs
{
    public class JobsFragmentWatchList : Android.Support.V4.App.Fragment, WatchedJobsView
    {
        /// <summary>
        /// Set on each long press and read when a menu item is clicked; it holds the last entry
        /// pressed.
        /// </summary>
        private string selectedWatchListId;
        RecyclerView recyclerViewWatched;
        RecyclerView.LayoutManager layoutManager;
        WatchListAdapter watchListAdapter;
        IList<JobDetailsDtoItem> watchedJobList;
        TextView empty_view;
        public WatchedJobsPresenter watchedjobsPresenter = new WatchedJobsPresenter();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.JobsFragmentWatchList, container, false);
            recyclerViewWatched = view.FindViewById<RecyclerView>(Resource.Id.jobsListRecyclerView);
            empty_view = view.FindViewById<TextView>(Resource.Id.empty_viewWatched);
            watchedJobList = new List<JobDetailsDtoItem>();
            layoutManager = new LinearLayoutManager(view.Context);
            recyclerViewWatched.SetLayoutManager(layoutManager);
            InitWatchedJobs();
            return view;
        }

        void OnItemClick(object sender, int position)
        {
            // Each row wraps its data in jobDetailsDto, so every field is read through it.
            var jobPostId = watchedJobList[position].jobDetailsDto.jobPostId;
            var ApplicationId = watchedJobList[position].jobDetailsDto.ApplicationID;
            var employerId = watchedJobList[position].jobDetailsDto.employerId;

            var intent = new Intent(this.Activity.ApplicationContext, typeof(JobDetailsActivity));

            intent.PutExtra("ApplicationId", ApplicationId);
            intent.PutExtra("JobPostId", jobPostId);
            intent.PutExtra("employerId", employerId);
            intent.PutExtra("fragment", "watchedJobs");

            if (watchedJobList[position].jobDetailsDto.IndividualApplicationStatus != null)
            {
                intent.PutExtra("IndividualApplicationStatus", watchedJobList[position].jobDetailsDto.IndividualApplicationStatus);
            }

            // Unlike the matched list, the watchlist status is always sent as "true" and the
            // watchlist id is always sent.
            intent.PutExtra("IndividualWatchlistStatus", "true");
            intent.PutExtra("WatchListID", watchedJobList[position].jobDetailsDto.watchListId);

            // Request code 500 separates this result from the matched list's 400.
            StartActivityForResult(intent, 500);
        }

        void InitWatchedJobs()
        {

            if (watchedJobList != null)
            {
                // Rebuilt on each call with fresh click and long-press handlers, and bound to the
                // RecyclerView.
                watchListAdapter = new WatchListAdapter(watchedJobList);
                watchListAdapter.ItemClick += OnItemClick;
                watchListAdapter.ItemLongClick += OnItemLongClick;

                recyclerViewWatched.SetAdapter(watchListAdapter);
            }
        }
        void OnItemLongClick(object sender, int position)
        {
            selectedWatchListId = watchedJobList[position].jobDetailsDto.watchListId;
            // Gets the on-screen row view at that position to anchor the popup.
            View view = layoutManager.FindViewByPosition(position);

            Android.Support.V7.Widget.PopupMenu menu = new Android.Support.V7.Widget.PopupMenu(this.Activity, view, (int)(GravityFlags.Start), 0, Resource.Style.PopupMenuWithoutOverlayStyle);

            // Each long press creates a new menu and subscribes to it, so earlier menus keep no
            // shared handlers.
            menu.MenuItemClick += Menu_MenuItemClick;

            menu.Inflate(Resource.Menu.items_menu);

            menu.Show();
        }

        private async void Menu_MenuItemClick(object sender, Android.Support.V7.Widget.PopupMenu.MenuItemClickEventArgs e)
        {
            // Deletes whatever entry was last long-pressed, for any menu item clicked, since the
            // handler never checks which item it was.
            await watchedjobsPresenter.DeleteWatchedList(selectedWatchListId, true);
        }

            /// <summary>
            /// A non-empty list replaces watchedJobList and rebinds the adapter. Null or empty
            /// shows the no-data message and keeps the old list. The loading dialog is closed in
            /// every case, including when an exception is caught.
            /// </summary>
            public void ShowInformation(IList<JobDetailsDtoItem> jobDetailsRoot)
            {
                try
                {
                    if (jobDetailsRoot != null)
                    {
                        if (jobDetailsRoot.Count > 0)
                        {
                            recyclerViewWatched.Visibility = Android.Views.ViewStates.Visible;
                            empty_view.Visibility = Android.Views.ViewStates.Gone;

                            watchedJobList = jobDetailsRoot;
                            InitWatchedJobs();
                        }
                        else
                        {
                            ShowValidation(App.Translation.global.nojobdataavailable);
                        }
                    }
                    else
                    {
                        ShowValidation(App.Translation.global.nojobdataavailable);
                    }
                    ShowLoading(false);
                }
                catch (Exception ex)
                {
                    ShowLoading(false);
                    ApplicationExceptionHelper.HandleException(ex);
                }
            }

            private void ShowValidation(string msg)
            {
                empty_view.Text = msg;
                recyclerViewWatched.Visibility = Android.Views.ViewStates.Gone;
                empty_view.Visibility = Android.Views.ViewStates.Visible;
            }

            public void ShowLoading(bool isLoading)
            {
                // Uses the plugin's current activity as the dialog host.
                DialogsHelper.ShowLoading(CrossCurrentActivity.Current.Activity, isLoading, "LoadingText");
            }

        public void RefreshWatchedList(string messageResponse)
        {
            // Only shows the message with an OK button; the list on screen is not reloaded here.
            DialogsHelper.Alert(Activity, messageResponse, null, "OK", null);
        }
    }
}
