/*
 * Binds a plain list of AppliedJob records to the applied-jobs card layout, using the same
 * JobsViewHolder and click wiring as the other job adapters. Each bind first writes the captions
 * from App.Translation. It then writes the job title, the job-details status, the application
 * status, and the company's country and establishment name. Taps and long presses come back from
 * the holder as positions and leave through ItemClick and ItemLongClick.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Models;
using CyreNia.Helpers;

namespace CyreNia.Droid.Views.Common
{
    public class JobsListAdapter : RecyclerView.Adapter
    {
        public List<AppliedJob> AppliedJobListRoot;

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public JobsListAdapter(List<AppliedJob> appliedjobsList)
        {
            // The list is kept by reference, not copied, and ItemCount reads its Count directly.
            // The caller must pass a list and must notify the adapter after changing that list.
            AppliedJobListRoot = appliedjobsList ;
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

            // Captions are rewritten on every bind rather than once per holder, so each card shows
            // the strings App.Translation holds at that moment.
            viewHolder.JobLocationTextView_info.Text = App.Translation.global.jobLocationTitleTextView;
            viewHolder.JobCompanyDetailsTextView_info.Text = App.Translation.global.jobCompanyTitleTextView;
            viewHolder.JobApplicationStatusTextView_info.Text = App.Translation.global.jobapplicationStatusTitle;
            viewHolder.JobStatusTextView_info.Text = App.Translation.global.jobStatusTitleView;

            viewHolder.JobTitleTextView.Text = AppliedJobListRoot[position].jobPostTitle;
            // JobDetails and CompanyDetails are optional, and when one is missing its fields are
            // cleared, so a recycled holder keeps no text from an earlier bind.
            if (AppliedJobListRoot[position].JobDetails != null)
            {
                viewHolder.JobStatusTextView.Text = AppliedJobListRoot[position].JobDetails.Status;
            }
            else
            {
                viewHolder.JobStatusTextView.Text = string.Empty;
            }
            viewHolder.JobApplicationStatusTextView.Text = AppliedJobListRoot[position].applicationStatus;
            if (AppliedJobListRoot[position].CompanyDetails != null)
            {
                viewHolder.JobLocationTextView.Text = AppliedJobListRoot[position].CompanyDetails.Country;
                viewHolder.JobCompanyDetailsTextView.Text = AppliedJobListRoot[position].CompanyDetails.EstablishmentName;
            }
            else
            {
                viewHolder.JobLocationTextView.Text = string.Empty;
                viewHolder.JobCompanyDetailsTextView.Text = string.Empty;
            }
        }

        public override int ItemCount => AppliedJobListRoot.Count;

        /// <summary>
        /// OnClick and OnLongClick are given to every holder when it is created. They forward the
        /// holder's current position, and the ?. call skips an event with no subscribers.
        /// </summary>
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
