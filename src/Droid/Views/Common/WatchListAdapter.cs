/*
 * Supplies a RecyclerView with cards for a list of watched job posts. OnCreateViewHolder inflates
 * the card layout and gives each holder this adapter's OnClick and OnLongClick, so a tap on a card
 * raises ItemClick or ItemLongClick with that card's position. OnBindViewHolder fills a reused
 * holder from the list entry at a position, and ItemCount reports the list's size.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CyreNia.Helpers;

namespace CyreNia.Droid.Views.Common
{
	public class WatchListAdapter : RecyclerView.Adapter
	{
		public event EventHandler<int> ItemClick;
		public event EventHandler<int> ItemLongClick;

		/// <summary>
		/// This is the caller's list, not a copy. ItemCount and every bind read it directly.
		/// </summary>
		IList<JobDetailsDtoItem> watchedJobPost;

		public WatchListAdapter(IList<JobDetailsDtoItem> watchedJobList)
		{
			watchedJobPost = watchedJobList;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			// attachToRoot is false because the RecyclerView adds the view itself, while parent
			// still supplies the layout params.
			View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cardview_watchlist, parent, false);
					   
			// Passing method groups lets the holder report positions without knowing about this
			// adapter's events.
			return new WatchListViewHolder(itemView, OnClick, OnLongClick);
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			// Any exception during binding, such as an unparseable score, goes to
			// ApplicationExceptionHelper and does not escape. The card keeps whatever fields were
			// set before the failure.
			try
			{
				WatchListViewHolder vholder = holder as WatchListViewHolder;
                var date = CommonHelper.GetDateDifference(watchedJobPost[position].jobDetailsDto.insertedDate);
				vholder.TitleTextView.Text = watchedJobPost[position].jobDetailsDto.jobTitle;
                vholder.DateTextView.Text =  date; 
				// A recycled holder is cleared when company details or score are missing, so it
				// shows no other post's values.
				if (watchedJobPost[position].jobDetailsDto.CompanyDetails != null)
				{
					vholder.CompanyTextView.Text = CyreNia.Helpers.ParserHelper.ParseString(watchedJobPost[position].jobDetailsDto.CompanyDetails.EstablishmentName);
					vholder.LocationTextView.Text = CyreNia.Helpers.ParserHelper.ParseObjectToString(watchedJobPost[position].jobDetailsDto.CompanyDetails.Country);
				}
				else
				{
					vholder.CompanyTextView.Text = string.Empty;
					vholder.LocationTextView.Text = string.Empty;
				}
				if (watchedJobPost[position].jobDetailsDto.matchScore != null)
				{
					vholder.ProgressBar.Progress = Convert.ToInt32(Convert.ToDouble(watchedJobPost[position].jobDetailsDto.matchScore, System.Globalization.CultureInfo.InvariantCulture));
					// The "0.##" format keeps at most two decimals and drops trailing zeros, so
					// "87.456" shows as "87.46" and "87.50" shows as "87.5".
					vholder.ProgressTextView.Text = decimal.Parse(watchedJobPost[position].jobDetailsDto.matchScore, System.Globalization.CultureInfo.InvariantCulture).ToString("0.##"); 
				}
				else
				{
					vholder.ProgressBar.Progress = 0;
					vholder.ProgressTextView.Text = string.Empty;
				}

				vholder.ApplicationStatus.Text = watchedJobPost[position].jobDetailsDto.IndividualApplicationStatus;
				vholder.cardview_match_matchScoreTextView.Text = App.Translation.@global.matchmatchScoreText;
                vholder.cardview_matchedjob_StatusTitleView.Text = App.Translation.@global.matchedjobStatus;
			}
			catch (Exception ex)
			{
				ApplicationExceptionHelper.HandleException(ex);
			}
		}

		public override int ItemCount
		{
			get { return watchedJobPost.Count; }
		}

		void OnClick(int position)
		{
			// The event is null when nothing has subscribed, and the tap is then ignored.
			if (ItemClick != null)
			{
				ItemClick(this, position);
			}
		}

		void OnLongClick(int position)
		{
			if (ItemLongClick != null)
			{
				ItemLongClick(this, position);
			}
		}
	}
}
