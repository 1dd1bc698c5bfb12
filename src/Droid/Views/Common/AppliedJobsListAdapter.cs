/*
 * Feeds a RecyclerView with cards built from the Results list inside an AppliedJobListRoot. Each
 * card uses the applied-jobs layout in a JobsViewHolder and shows the job title, application
 * status and employer id. The holder reports taps and long presses as positions, and the adapter
 * re-raises them as ItemClick and ItemLongClick for the screen that owns it.
 */
using System;
using Android.Views;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Models;

namespace CyreNia.Droid.Views.Common
{
    public class AppliedJobsListAdapter : RecyclerView.Adapter
    {
        public AppliedJobList appliedJobListRoot;

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public AppliedJobsListAdapter(AppliedJobListRoot appliedjobsList)
        {
            // A null root, or a root whose item is null, is replaced by a new AppliedJobList, so
            // the constructor never leaves this field null.
            appliedJobListRoot = appliedjobsList?.AppliedJobListRootItem ?? new AppliedJobList();
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cardview_appliedjobs, parent, false);

            return new JobsViewHolder(itemView, OnClick, OnLongClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            JobsViewHolder viewHolder = holder as JobsViewHolder;
        
            viewHolder.JobTitleTextView.Text = appliedJobListRoot.Results[position].jobPostTitle;
            viewHolder.JobStatusTextView.Text = appliedJobListRoot.Results[position].applicationStatus;
            viewHolder.JobLocationTextView_info.Text = appliedJobListRoot.Results[position].jobPostTitle;

            viewHolder.JobLocationTextView.Text = appliedJobListRoot.Results[position].employerId;
            viewHolder.JobCompanyDetailsTextView_info.Text = appliedJobListRoot.Results[position].employerId;
            viewHolder.JobCompanyDetailsTextView.Text = appliedJobListRoot.Results[position].employerId;
        }

        /// <summary>
        /// Row count and binding both index the same Results list, so positions given to
        /// OnBindViewHolder run from 0 to Count minus 1.
        /// </summary>
        public override int ItemCount => appliedJobListRoot.Results.Count;

        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }

        private void OnLongClick(int position)
        {
            ItemLongClick?.Invoke(this, position);
        }
    }
}
