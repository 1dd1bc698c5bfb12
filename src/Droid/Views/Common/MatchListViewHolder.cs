/*
 * Holds the views of one match card, each found once by resource id when the holder is made. They
 * are the title, date, company and location, the score bar with its text and container, and two
 * caption labels. A click anywhere on the card calls the adapter's listener with the holder's
 * current position. Both MatchListAdapter and SearchListAdapter inflate the match layout into this
 * holder.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Gms.Maps.Model;

namespace CyreNia.Droid.Views.Common
{
    public class MatchListViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTextView { get; private set; }
        public TextView DateTextView { get; private set; }
        public TextView CompanyTextView { get; private set; }
        public TextView LocationTextView { get; private set; }
        public ProgressBar ProgressBar { get; private set; }
        public TextView ProgressTextView { get; private set; }
        /// <summary>
        /// The container wraps the score bar and its text, so SearchListAdapter can hide or show
        /// the whole score block in one step.
        /// </summary>
        public LinearLayout cardview_match_progressBar_Container { get; private set; }
        public TextView cardview_match_matchScoreTextView { get; private set; }
        public TextView cardview_matchedjob_StatusTitleView { get; private set; }

        public MatchListViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_TitleTextView);
            DateTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_DateTextView);
            CompanyTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_CompanyTextView);
            LocationTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_LocationTextView);
            ProgressBar = itemView.FindViewById<ProgressBar>(Resource.Id.cardview_match_ProgressBar);
            ProgressTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_ProgressbarTextView);
            cardview_match_progressBar_Container = itemView.FindViewById<LinearLayout>(Resource.Id.cardview_match_progressBar_Container);
            cardview_match_matchScoreTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_matchScoreTextView);
            cardview_matchedjob_StatusTitleView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_StatusTitleView);

            // Position is read at click time, so after recycling the callback gets the row now
            // shown, not the first row this holder was bound to.
            itemView.Click += delegate
            {
                listener(base.Position);
            };
        }
    }
}
