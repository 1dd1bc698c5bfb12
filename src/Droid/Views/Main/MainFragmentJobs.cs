/*
 * Shows a list of AppliedJob records on the main screen, with a message instead when there are
 * none. Unlike the jobs tab fragment, OnCreateView sets only the layout manager, and no adapter
 * exists until ShowInformation delivers a non-empty list. Tapping an item opens the application
 * post screen, and a long press shows a popup menu anchored on the pressed row.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Views.ApplicationPost;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Models;
using CyreNia.Views.JobDetails;
using Plugin.CurrentActivity;

namespace CyreNia.Droid.Views.Main
{
    public class MainFragmentJobs : Android.Support.V4.App.Fragment, JobDetailsView
    {
        public JobDetailsPresenter jobsPresenter = new JobDetailsPresenter();
        private RecyclerView recyclerView;
        private RecyclerView.LayoutManager layoutManager;
        private JobsListAdapter jobsListAdapter;
        private System.Collections.Generic.List<AppliedJob> appliedJobListRoot = new System.Collections.Generic.List<AppliedJob>();
        private TextView empty_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.main_fragment_jobs, container, false);
            recyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);
            empty_view = view.FindViewById<TextView>(Resource.Id.empty_view);
            layoutManager = new LinearLayoutManager(view.Context);
            recyclerView.SetLayoutManager(layoutManager);
            // No adapter is set here, so the list stays blank until the first non-empty
            // ShowInformation.
            return view;
        }


        private void InitJobList()
        {
            if (appliedJobListRoot != null)
            {
                // Each call builds a new adapter and attaches new click handlers to it.
                jobsListAdapter = new JobsListAdapter(appliedJobListRoot);
                jobsListAdapter.ItemClick += OnItemClick;
                jobsListAdapter.ItemLongClick += OnItemLongClick;
                recyclerView.SetAdapter(jobsListAdapter);
            }
        }

        void OnItemClick(object sender, int position)
        {
            var jobpostId = appliedJobListRoot[position].jobPostId;
            var applicationId = appliedJobListRoot[position].ApplicationID;
            // Only the application and job post IDs are passed, without the source and watch list
            // extras that the jobs tab fragment adds.
            var intent = new Android.Content.Intent(Activity.ApplicationContext, typeof(ApplicationPostActivity));
            intent.PutExtra("ApplicationId", applicationId);
            intent.PutExtra("JobPostId", jobpostId);
            StartActivity(intent);
        }
        void OnItemLongClick(object sender, int position)
        {
            // Looks up the pressed row through the layout manager so the popup can be anchored to
            // it, aligned to its start edge.
            View view = layoutManager.FindViewByPosition(position);
            Android.Support.V7.Widget.PopupMenu popup = new Android.Support.V7.Widget.PopupMenu(Activity, view, (int)GravityFlags.Start, 0, Resource.Style.JobPostPopupMenuStyle);
            popup.Inflate(Resource.Menu.job_post_long_click_popup);
            popup.Show();
        }

        #region interface methods

        public void ShowInformation(System.Collections.Generic.List<AppliedJob> jobDetailsRoot)
        {
            try
            {
                // Null and empty results show the "no job data" message and hide the list. A
                // non-empty result replaces appliedJobListRoot, which the item clicks then index
                // into.
                if (jobDetailsRoot != null)
                {
                    if (jobDetailsRoot.Count > 0)
                    {
                        this.appliedJobListRoot = jobDetailsRoot;
                        InitJobList();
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
                // The loading indicator is cleared on both outcomes and again in the catch.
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

        public void ShowInformation(JobDetailBatchContainer jobDetailsRoot)
        {
        }

        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(CrossCurrentActivity.Current.Activity, isLoading, "LoadingText");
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
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, and then the references, including the presenter and the
            // list, are dropped.
            base.Dispose(disposing);

            recyclerView = null;
            layoutManager = null;
            jobsListAdapter = null;
            appliedJobListRoot = null;
            jobsPresenter = null;

        }
    }
}
