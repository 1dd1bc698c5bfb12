/*
 * Page indicator contract bound to a ViewPager, optionally at a starting item; being a page-change
 * listener itself, it receives the pager's callbacks.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;

using Android.Util;

namespace CyreNia.Droid
{
    public interface PageIndicator : ViewPager.IOnPageChangeListener
    {
        void SetViewPager (ViewPager view);

        void SetViewPager (ViewPager view, int initialPosition);

        void SetCurrentItem (int item);

        void SetOnPageChangeListener (ViewPager.IOnPageChangeListener listener);

        void NotifyDataSetChanged ();
    }
}
