/*
 * Holds a watch-list card's views, each looked up once by resource id when the holder is created,
 * so binding can set their contents without searching the layout again. The two callbacks passed
 * in are attached to the item view's click and long-click. Each one reports the holder's Position
 * as it stands when the event fires.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CyreNia.Droid.Views.Common
{
    public class WatchListViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The setters are private, so each reference is fixed at construction and outside code
        /// only changes the views' contents.
        /// </summary>
        public TextView TitleTextView { get; private set; }
        public TextView DateTextView { get; private set; }
        public TextView CompanyTextView { get; private set; }
        public TextView LocationTextView { get; private set; }
        public ProgressBar ProgressBar { get; private set; }
        public TextView ProgressTextView { get; private set; }
        public TextView ApplicationStatus { get; private set; }
        public TextView cardview_match_matchScoreTextView { get; private set; }
        public TextView cardview_matchedjob_StatusTitleView { get; private set; }

        public WatchListViewHolder(View itemView, Action<int> listener, Action<int> longClick) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_TitleTextView);
            DateTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_DateTextView);
            // This id uses the cardview_watchListjob prefix while its neighbours use
            // cardview_matchedjob. FindViewById returns null for any id that is not in the
            // inflated layout.
            CompanyTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_watchListjob_CompanyTextView);
            LocationTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_CityTextView);

            ProgressBar = itemView.FindViewById<ProgressBar>(Resource.Id.cardview_matchedjob_ProgressBar);
            ProgressTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_ProcessTextView);

            ApplicationStatus = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_ApplicationStatusTextView);

            cardview_match_matchScoreTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_match_matchScoreTextView);
            cardview_matchedjob_StatusTitleView = itemView.FindViewById<TextView>(Resource.Id.cardview_matchedjob_StatusTitleView);

            // Position is read when the click happens, not captured here, so a recycled holder
            // reports the item it currently shows.
            itemView.Click += (sender, e) => listener(Position);
            itemView.LongClick += (sender, e) => longClick(Position);
        }
    }
}
