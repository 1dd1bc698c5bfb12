using System;
using System.Linq;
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

using Android.Support.V4.View;

namespace CyreNia.Droid.Views.Main
{
    /// <summary>
    /// Pager for the featured announcements. With no items or no Featured list there are zero
    /// pages.
    /// </summary>
    public class AnnouncementCarouselAdapter : PagerAdapter
    {
        Context context;
        AnnouncementsRoot _items;
        LayoutInflater inflater;

        // Constructor
        public AnnouncementCarouselAdapter(Context c, AnnouncementsRoot items)
        {
            context = c;
            _items = items;
        }

        public override int Count
        {
            get
            {
                // The pattern match treats a null at any step as zero pages, without throwing.
                if (_items?.Featured?.Count is int count)
                    return count;

                return 0;
            }
        }

        // create the page for the given position.  The adapter is responsible
        // for adding the view to the container given here, although it only
        // must ensure this is done by the time it returns from finishUpdate().
        public override Java.Lang.Object InstantiateItem(ViewGroup collection, int position)
        {
            // The image is fetched off the UI thread, once for every page the pager creates, and
            // shows when it has come.
            inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            var view = inflater.Inflate(Resource.Layout.AnnouncementCarouselItem, collection, false);

            try
            {
                var imageView = view.FindViewById<ImageView>(Resource.Id.imageView);
                var textView = view.FindViewById<TextView>(Resource.Id.textView);
                var textView2 = view.FindViewById<TextView>(Resource.Id.textView2);
                
                ImageHelper.SetImageBitmapFromUrl(imageView, _items.Featured[position].Image);
                
                imageView.SetScaleType(ImageView.ScaleType.FitXy);
                textView.Text = _items.Featured[position].Title;
                textView2.Text = _items.Featured[position].Description;

                // A page is added to the pager only if the whole block succeeds. On an exception
                // the view is still returned but is not attached.
                collection.AddView(view);
            }
            catch (Exception exc)
            {
                ApplicationExceptionHelper.HandleException(exc);
            }
            return view;
        }

        // Removes a page that the pager no longer keeps, the view InstantiateItem added.
        public override void DestroyItem(ViewGroup collection, int position, Java.Lang.Object @object)
        {
            collection.RemoveView((View)@object);
        }

        // Determines whether a page View is associated with a specific key object
        // as returned by instantiateItem(ViewGroup, int). This method is required
        // for a PagerAdapter to function properly.
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // InstantiateItem returns the page view itself as its key, so identity comparison is
            // enough.
            return view == @object;
        }
    }
}
