/*
 * Looks up a row's three text views once per inflated row, so binding can set text without
 * searching the view tree again. A tap on the row calls the given listener with the holder's
 * position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CyreNia.Droid.Views.Main
{
    public class AnnouncementViewHolder : RecyclerView.ViewHolder
    {
        public TextView AnnouncerTextView { get; private set; }
        public TextView TitleTextView { get; private set; }
        public TextView SubTitleTextView { get; private set; }

        public AnnouncementViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            AnnouncerTextView = itemView.FindViewById<TextView>(Resource.Id.announcerTextView);
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.titleTextView);
            SubTitleTextView = itemView.FindViewById<TextView>(Resource.Id.subTitleTextView);
            itemView.Click += (sender, e) => listener(Position);
        }
    }
}
