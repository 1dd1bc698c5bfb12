/*
 * Holds one program card's title text view and logo image, both found by id once, and calls the
 * adapter's listener with the holder's position at the time the card is clicked.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace CyreNia.Droid.Views.Common
{
    public class ProgramViewHolder : RecyclerView.ViewHolder
    {
        public TextView ProgramTitleTextView { get; private set; }

        public ImageView ProgramLogo { get; private set; }
        
        public ProgramViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            ProgramTitleTextView = itemView.FindViewById<TextView>(Resource.Id.cardview_program_titleTextview);
            ProgramLogo = itemView.FindViewById<ImageView>(Resource.Id.cardview_program_imageview);
            
            itemView.Click += delegate
            {
                listener(base.Position);
            };
        }
    }
}
