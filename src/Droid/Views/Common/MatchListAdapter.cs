/*
 * Shows matched jobs as cards in the match layout, reusing MatchListViewHolder. Each bind turns
 * PublicationStatus into display text through CommonHelper.GetDateDifference and passes the title,
 * company and country through ParserHelper. It also turns the match score string into a progress
 * bar value and a short number label. Any exception during a bind goes to
 * ApplicationExceptionHelper, so one bad record leaves only its own card partly filled.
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
    public class MatchListAdapter : RecyclerView.Adapter
    {
        private List<AppliedJob> matchedJobList;

        public event EventHandler<int> ItemClick;
        public event EventHandler<int> ItemLongClick;

        public MatchListAdapter(List<AppliedJob> matchedJobList)
        {
            this.matchedJobList = matchedJobList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cardview_match, parent, false);

            // The holder receives OnClick, which forwards the clicked position through ItemClick.
            return new MatchListViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                MatchListViewHolder viewHolder = holder as MatchListViewHolder;

                // The date text is computed before any view is written, so if this helper throws,
                // nothing on the card changes for this position.
                string dateTime = CommonHelper.GetDateDifference(matchedJobList[position].PublicationStatus);

                viewHolder.TitleTextView.Text = ParserHelper.ParseString(matchedJobList[position].jobPostTitle);

                viewHolder.DateTextView.Text = dateTime;

                if (matchedJobList[position].CompanyDetails != null)
                {
                    viewHolder.CompanyTextView.Text = ParserHelper.ParseString(matchedJobList[position].CompanyDetails.EstablishmentName);

                    viewHolder.LocationTextView.Text = ParserHelper.ParseObjectToString(matchedJobList[position].CompanyDetails.Country);
                }
                else
                {
                    // A recycled holder must not keep an earlier job's company and place.
                    viewHolder.CompanyTextView.Text = string.Empty;
                    viewHolder.LocationTextView.Text = string.Empty;
                }

                // With an empty score the bar and the score text are cleared, not left with the
                // values of a recycled holder.
                if (!String.IsNullOrEmpty(matchedJobList[position].matchScore))
                {
                    // The score is parsed with the invariant culture, so a dot is the decimal mark
                    // whatever the device locale. Convert.ToInt32 rounds to the nearest whole
                    // number, with halves going to the even neighbour: "72.5" gives 72 and "73.5"
                    // gives 74.
                    viewHolder.ProgressBar.Progress = Convert.ToInt32(Convert.ToDouble(matchedJobList[position].matchScore, System.Globalization.CultureInfo.InvariantCulture));

                    // The "0.##" format keeps at most two decimals and drops trailing zeros, so
                    // "72.456" shows as 72.46 and "80.0" as 80. A non-numeric score throws here or
                    // on the bar line above, and the catch then leaves the two caption labels
                    // below unset.
                    viewHolder.ProgressTextView.Text = decimal.Parse(matchedJobList[position].matchScore, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##");
                }
                else
                {
                    viewHolder.ProgressBar.Progress = 0;
                    viewHolder.ProgressTextView.Text = string.Empty;
                }

                viewHolder.cardview_match_matchScoreTextView.Text = App.Translation.global.matchmatchScoreText;
                viewHolder.cardview_matchedjob_StatusTitleView.Text = App.Translation.global.matchedjobStatus;
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public override int ItemCount => matchedJobList.Count;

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
