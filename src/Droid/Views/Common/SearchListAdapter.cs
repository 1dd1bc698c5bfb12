/*
 * Feeds search results into match-style cards through MatchListViewHolder, reading rows from the
 * Results of the AppliedJobListRoot given to the second constructor. Each bind sets the title, a
 * date text from CommonHelper, and the company and country when present. It then either hides the
 * score block or fills it from the row's MatchScore, depending on a shared id in
 * DebugDataSingleton. Card taps come back as positions through ItemClick, and any bind exception
 * goes to ApplicationExceptionHelper.
 */
using System;
using Android.Views;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Models.Search;
using CyreNia.Models;
using CyreNia.Helpers;

namespace CyreNia.Droid.Views.Common
{
    /// <summary>
    /// Only the AppliedJobListRoot constructor sets jobResult, and binding and ItemCount read
    /// jobResult alone, so a list built from a SearchRoot shows no rows.
    /// </summary>
    public class SearchListAdapter : RecyclerView.Adapter
    {
        public SearchRoot ResultList;
        private AppliedJobListRoot jobResult;

        public event EventHandler<int> ItemClick;


        public SearchListAdapter(SearchRoot resultList)
        {
            ResultList = resultList;
        }

        public SearchListAdapter(AppliedJobListRoot resultList)
        {
            jobResult = resultList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cardview_match, parent, false);

            return new MatchListViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                MatchListViewHolder viewHolder = holder as MatchListViewHolder;

                viewHolder.TitleTextView.Text = ParserHelper.ParseString(jobResult.AppliedJobListRootItem.Results[position].jobPostTitle);

                string dateString = CommonHelper.GetDateDifference(jobResult.AppliedJobListRootItem.Results[position].PublicationStatus);

                viewHolder.DateTextView.Text = dateString;

                if (jobResult.AppliedJobListRootItem.Results[position].CompanyDetails != null)
                {
                    viewHolder.CompanyTextView.Text = ParserHelper.ParseString(jobResult.AppliedJobListRootItem.Results[position].CompanyDetails.EstablishmentName);

                    viewHolder.LocationTextView.Text = ParserHelper.ParseObjectToString(jobResult.AppliedJobListRootItem.Results[position].CompanyDetails.Country);
                }
                else
                {
                    // A recycled holder must not keep an earlier job's company and place.
                    viewHolder.CompanyTextView.Text = string.Empty;
                    viewHolder.LocationTextView.Text = string.Empty;
                }
                // When the shared NesIndividualID is the string "0", the score block is made
                // Invisible, which keeps its layout space. In that case the bar and its text still
                // hold whatever a recycled holder last showed, only hidden.
                if (DebugDataSingleton.Instance.NesIndividualID == "0")
                {
                    viewHolder.cardview_match_progressBar_Container.Visibility = ViewStates.Invisible;
                }
                else
                {
                    viewHolder.cardview_match_progressBar_Container.Visibility = ViewStates.Visible;

                    // The cast truncates toward zero, so "72.9" gives 72, unlike the rounding
                    // Convert.ToInt32 does in MatchListAdapter. A null MatchScore converts to 0
                    // here, but it makes decimal.Parse below throw, and the catch then ends the
                    // bind.
                    viewHolder.ProgressBar.Progress = (int)Convert.ToDouble(jobResult.AppliedJobListRootItem.Results[position].MatchScore, System.Globalization.CultureInfo.InvariantCulture);

                    viewHolder.ProgressTextView.Text = decimal.Parse(jobResult.AppliedJobListRootItem.Results[position].MatchScore, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##");
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public override int ItemCount => jobResult == null ? 0 : jobResult.AppliedJobListRootItem.Results.Count;

        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
