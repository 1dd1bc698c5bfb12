/*
 * Binds the announcement data list to a RecyclerView. ItemCount reads
 * AnnouncementList.Announcements.Data. OnCreateViewHolder inflates a row and gives it OnClick, and
 * OnBindViewHolder fills the row's three text views from the entry at that position. A tap on a
 * row goes from the holder's click handler through OnClick to ItemClick subscribers, carrying the
 * row index.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CyreNia.Models;
using Android.Content.PM;
using System.Net.Http;
using CyreNia.Common;
using Plugin.CurrentActivity;
using CyreNia.Droid.Views.Helpers;
using AndroidURI = Android.Net.Uri;
using Android.Support.V4.Content;

namespace CyreNia.Droid.Views.Main
{
    public class AnnouncementListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> ItemClick;
        public AnnouncementsRoot AnnouncementList;

        public AnnouncementListAdapter(AnnouncementsRoot announcementList)
        {
            AnnouncementList = announcementList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.AnnouncementItem, parent, false);

            // The holder gets OnClick rather than the ItemClick event itself, so handlers added
            // after the holder is created still receive taps.
            return new AnnouncementViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            AnnouncementViewHolder vh = holder as AnnouncementViewHolder;
            
            vh.AnnouncerTextView.Text = AnnouncementList.Announcements.Data[position].CompanyName;
            vh.TitleTextView.Text = AnnouncementList.Announcements.Data[position].Title;
            vh.SubTitleTextView.Text = AnnouncementList.Announcements.Data[position].Description;
        }

        public override int ItemCount
        {
            get
            {
                // A null at any step of the chain gives zero rows, so no bind runs before data has
                // arrived.
                if (AnnouncementList?.Announcements?.Data?.Count is int count)
                    return count;

                return 0;
            }
        }

        void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
