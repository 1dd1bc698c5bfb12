/*
 * Shows the user's matched jobs in a vertical list and opens the job details screen when one is
 * tapped. OnCreateView builds the views and binds an adapter to an empty list. ShowInformation
 * later swaps in a received list: it rebuilds the adapter for a non-empty list, and shows a
 * message in place of the list for a null or empty one. The click handler reads from the same list
 * the adapter was built from, so a tapped position maps straight to its job.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.JobDetails;
using CyreNia.Models;
using Plugin.CurrentActivity;
namespace CyreNia.Droid.Views.Jobs
{
    public class JobsFragmentMatched : Fragment, MatchedJobsView
    {
        RecyclerView recyclerView;
        RecyclerView.LayoutManager layoutManager;
        MatchListAdapter matchListAdapter;
        /// <summary>
        /// Always the list the current adapter was built from, so adapter positions index it
        /// directly.
        /// </summary>
        List<AppliedJob> matchedJobList;
        TextView empty_view;
        public MatchedJobsPresenter matchedjobsPresenter = new MatchedJobsPresenter();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.JobsFragmentMatched, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.jobsMatchRecyclerView);
            empty_view = view.FindViewById<TextView>(Resource.Id.empty_viewMatched);
            // Starts empty so the first adapter has something to bind before ShowInformation
            // supplies real data.
            matchedJobList = new List<AppliedJob>();
            layoutManager = new LinearLayoutManager(view.Context);
            this.recyclerView.SetLayoutManager(layoutManager);
            // Binds an adapter at once, so the RecyclerView has one even before any data arrives.
            InitMatchedJobs();
            return view;
        }
        void OnItemClick(object sender, int position)
        {
            // The position comes from the adapter, which shares matchedJobList, so the same index
            // is valid here.
            var jobPostId = matchedJobList[position].jobPostId;
            var ApplicationId = matchedJobList[position].ApplicationID;
            var employerId = matchedJobList[position].employerId;

            var intent = new Intent(this.Activity.ApplicationContext, typeof(JobDetailsActivity));

            intent.PutExtra("ApplicationId", ApplicationId);
            intent.PutExtra("JobPostId", jobPostId);
            intent.PutExtra("employerId", employerId);
            // Tells the details screen which list opened it.
            intent.PutExtra("fragment", "macthedJobs");

            // Optional extras are added only when present, so the details screen must handle their
            // absence.
            if (matchedJobList[position].IndividualApplicationStatus != null)
            {
                intent.PutExtra("IndividualApplicationStatus", matchedJobList[position].IndividualApplicationStatus);
            }

            // Both watchlist values are sent together or not at all, so the details screen never
            // receives a status without its id.
            if (matchedJobList[position].IndividualWatchlistStatus != null && matchedJobList[position].WatchListID != null)
            {
                intent.PutExtra("IndividualWatchlistStatus", matchedJobList[position].IndividualWatchlistStatus);
                intent.PutExtra("WatchListID", matchedJobList[position].WatchListID);
            }



            // Request code 400 tells this fragment's result apart from those of other screens.
            StartActivityForResult(intent, 400);
        }

        /// <summary>
        /// Wired to the adapter but does nothing on a long press.
        /// </summary>
        void OnItemLongClick(object sender, int position)
        {
        }

        void InitMatchedJobs()
        {

            if (matchedJobList != null)
            {
                // A new adapter is built on every call, and the handlers are attached to it; the
                // old adapter is simply replaced.
                matchListAdapter = new MatchListAdapter(matchedJobList);
                matchListAdapter.ItemClick += OnItemClick;
                matchListAdapter.ItemLongClick += OnItemLongClick;

                recyclerView.SetAdapter(matchListAdapter);
            }
        }
        /// <summary>
        /// On a non-empty list, shows the list and rebinds it. On a null or empty one, shows the
        /// no-data message and leaves matchedJobList as it was. The loading dialog is closed on
        /// every path.
        /// </summary>
        public void ShowInformation(List<AppliedJob> appliedJobListRoot)
            {
                try
                {
                    if (appliedJobListRoot != null)
                    {
                        if (appliedJobListRoot.Count > 0)
                        {
                            recyclerView.Visibility = Android.Views.ViewStates.Visible;
                            empty_view.Visibility = Android.Views.ViewStates.Gone;

                            matchedJobList = appliedJobListRoot;
                            InitMatchedJobs();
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
                    // Closes the dialog before handling the error, so a failed update does not
                    // leave it open.
                    ShowLoading(false);
                    ApplicationExceptionHelper.HandleException(ex);
                }
            }

            private void ShowValidation(string msg)
            {
                empty_view.Text = msg;
                recyclerView.Visibility = Android.Views.ViewStates.Gone;
                empty_view.Visibility = Android.Views.ViewStates.Visible;
            }

            public void ShowLoading(bool isLoading)
            {
                // Uses the current foreground activity from the plugin rather than this fragment's
                // own Activity.
                DialogsHelper.ShowLoading(CrossCurrentActivity.Current.Activity, isLoading, "LoadingText");
            }
        }
}
