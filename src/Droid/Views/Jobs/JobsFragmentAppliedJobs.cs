/*
 * Shows the user's applied jobs in a list, and shows a message in place of the list when there are
 * none. The hosting activity starts the load through jobsPresenter, and the list arrives through
 * ShowInformation, which swaps in the new list and rebuilds the adapter. Tapping an item opens the
 * application post screen for that job, passing its IDs and watch list state.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Models;
using CyreNia.Views.JobDetails;

namespace CyreNia.Droid.Views.Jobs
{
    public class JobsFragmentAppliedJobs : Android.Support.V4.App.Fragment, JobDetailsView
    {
        public JobDetailsPresenter jobsPresenter = new JobDetailsPresenter();
        private RecyclerView recyclerView;
        private RecyclerView.LayoutManager layoutManager;
        private JobsListAdapter jobsListAdapter;
        /// <summary>
        /// Starts as an empty list rather than null, so OnCreateView can build an adapter before
        /// any data arrives; ShowInformation later replaces it.
        /// </summary>
        private System.Collections.Generic.List<AppliedJob> appliedJobListRoot = new System.Collections.Generic.List<AppliedJob>();
        private TextView empty_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.jobsSearchResults, container, false);
            recyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);
            empty_view = view.FindViewById<TextView>(Resource.Id.empty_view);
            layoutManager = new LinearLayoutManager(view.Context);
            recyclerView.SetLayoutManager(layoutManager);
            InitAppliedJobList();
            return view;
        }

        private void InitAppliedJobList()
        {
            if (appliedJobListRoot != null)
            {
                // Each call makes a new adapter with new handlers, replacing the one previously
                // set on the RecyclerView.
                jobsListAdapter = new JobsListAdapter(appliedJobListRoot);
                jobsListAdapter.ItemClick += OnItemClick;
                jobsListAdapter.ItemLongClick += OnItemLongClick;
                recyclerView.SetAdapter(jobsListAdapter);
            }
        }

        void OnItemClick(object sender, int position)
        {
            // The position comes from the adapter, which was built from this same list, so it
            // indexes appliedJobListRoot directly.
            var jobpostId = appliedJobListRoot[position].jobPostId;
            var applicationId = appliedJobListRoot[position].ApplicationID;
            var intent = new Android.Content.Intent(Activity.ApplicationContext, typeof(CyreNia.Droid.Views.ApplicationPost.ApplicationPostActivity));
            intent.PutExtra("ApplicationId", applicationId);
            intent.PutExtra("JobPostId", jobpostId);
            // Labels the source of the request as "appliedJobs" for the opened activity.
            intent.PutExtra("fragment", "appliedJobs");
            // The watch list extras are added only when both values are non-null; if only one is
            // present, neither is sent.
            if (appliedJobListRoot[position].IndividualWatchlistStatus != null && appliedJobListRoot[position].WatchListID != null)
            {
                intent.PutExtra("IndividualWatchlistStatus", appliedJobListRoot[position].IndividualWatchlistStatus);
                intent.PutExtra("WatchListID", appliedJobListRoot[position].WatchListID);
            }
            StartActivity(intent);
        }
        void OnItemLongClick(object sender, int position)
        {
        }

        #region interface methods
        public void ShowInformation(JobDetailBatchContainer jobDetailsRoot)
        {
        }

        

        public void ShowInformation(System.Collections.Generic.List<AppliedJob> jobDetailsRoot)
        {
            try
            {
                // Null and empty results both show the "no job data" message and hide the list.
                // Only a non-empty result replaces the stored list, so after an empty result the
                // previous list stays in memory, though hidden.
                if (jobDetailsRoot != null)
                {
                    if (jobDetailsRoot.Count > 0)
                    {
                        this.appliedJobListRoot = jobDetailsRoot;
                        InitAppliedJobList();
                        recyclerView.Visibility = ViewStates.Visible;
                        empty_view.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        ShowValidation(App.Translation.@global.nojobdataavailable);
                    }
                }
                else
                {
                    ShowValidation(App.Translation.@global.nojobdataavailable);
                }
                // The loading indicator is turned off on every path, including the catch below.
                ShowLoading(false);
            }
            catch (Exception ex)
            {
                ShowLoading(false);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        void ShowValidation(string msg)
        {
            empty_view.Text = msg;
            recyclerView.Visibility = ViewStates.Gone;
            empty_view.Visibility = ViewStates.Visible;
        }
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, isLoading, "LoadingText");
        }

        public void ApplyJobAction(bool isApplied)
        {
        }

        public void FeedbackRequestAction(bool isRequested)
        {
        }

        public void AddToWatchAction(AddToWatchListRoot AddToWatchListRoot)
        {
            //empty
        }
        #endregion
    }
}
