/*
 * Wraps one applied-jobs card. The constructor looks up each value view, each caption view and the
 * logo image once by resource id, so the adapters can write to them on every bind without
 * searching the layout again. It also wires the card's click and long-click to the callbacks the
 * adapter passed in, reporting the holder's position at the moment of the event.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace CyreNia.Droid.Views.Common
{
    public class JobsViewHolder : RecyclerView.ViewHolder
    {
        public TextView JobTitleTextView { get; private set; }
        public TextView JobApplicationStatusTextView { get; private set; }
        public TextView JobStatusTextView { get; private set; }
        public TextView JobLocationTextView { get; private set; }
        public TextView JobCompanyDetailsTextView { get; private set; }
        public ImageView JobCompanyLogoImage { get; private set; }

        /// <summary>
        /// The _info views sit beside the value views. JobsListAdapter fills them from
        /// translations, while AppliedJobsListAdapter writes job data into two of them.
        /// </summary>
        public TextView JobLocationTextView_info { get; private set; }
        public TextView JobCompanyDetailsTextView_info { get; private set; }
        public TextView JobStatusTextView_info { get; private set; }
        public TextView JobApplicationStatusTextView_info { get; private set; }


        public JobsViewHolder(View itemView, Action<int> listener, Action<int> longClick) : base(itemView)
        {
           JobTitleTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_TitleTextView);
           JobApplicationStatusTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_ApplicationStatusTextView);
           JobStatusTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_StatusTextView);
           JobLocationTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_LocationTextView);
           JobCompanyDetailsTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_CompanyDetailsTextView);
           JobCompanyLogoImage = itemView.FindViewById<ImageView>(Resource.Id.cardview_appliedjob_LogoImage);

           JobLocationTextView_info = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_LocationTextView_info);
           JobCompanyDetailsTextView_info = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_CompanyDetailsTextView_info);
           JobStatusTextView_info = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_StatusTextView_info);
           JobApplicationStatusTextView_info = itemView.FindViewById<TextView>(Resource.Id.cardview_appliedjob_ApplicationStatusTextView_info);

            // Position is read when the click happens, not captured here, so a recycled holder
            // reports the row it currently shows.
            itemView.Click += delegate
            {
                listener(base.Position);
            };
            itemView.LongClick += delegate
            {
                longClick(base.Position);
            };
        }
    }
}
