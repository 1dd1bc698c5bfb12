/*
 * Tracks which page of a ViewPager is current by registering itself as that pager's page-change
 * listener and storing the page in CurrentPage. Every scroll and selection event is passed on to
 * at most one outside listener. SetViewPager must run before SetCurrentItem or
 * NotifyDataSetChanged, since both use the stored pager.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace CyreNia.Droid
{
    /// <summary>
    /// Follows its ViewPager's current page, the page whose circle is filled; with snap on, it
    /// moves when a page is selected rather than while the pager scrolls.
    /// </summary>
    public class CirclePageIndicator : View, PageIndicator
    {
        ViewPager viewPager;
        ViewPager.IOnPageChangeListener listener;
        bool snap;

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int CurrentPage { get; private set; }

        public void SetSnap(bool snap)
        {
            this.snap = snap;
        }

        public void SetViewPager(ViewPager view)
        {
            // Passing the same pager again returns early, so this indicator is not added as a
            // listener twice and does not get each event twice.
            if (viewPager == view)
            {
                return;
            }
            viewPager = view;
            viewPager.AddOnPageChangeListener(this);
        }

        public void SetViewPager(ViewPager view, int initialPosition)
        {
            SetViewPager(view);
            SetCurrentItem(initialPosition);
        }

        public void SetCurrentItem(int item)
        {
            // CurrentPage is set here directly rather than left to the pager's events.
            viewPager.CurrentItem = item;
            CurrentPage = item;
        }

        public void SetOnPageChangeListener(ViewPager.IOnPageChangeListener listener)
        {
            this.listener = listener;
        }

        public void NotifyDataSetChanged()
        {
            CurrentPage = viewPager.CurrentItem;
        }

        public void OnPageScrollStateChanged(int state)
        {
            listener?.OnPageScrollStateChanged(state);
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            // Without snap, CurrentPage follows the first visible page while the pager scrolls.
            // When scrolling from page 2 toward 3, position stays 2 until page 3 fills the view.
            if (!snap)
            {
                CurrentPage = position;
            }
            listener?.OnPageScrolled(position, positionOffset, positionOffsetPixels);
        }

        public void OnPageSelected(int position)
        {
            // With snap, only a finished selection moves the indicator.
            if (snap)
            {
                CurrentPage = position;
            }
            listener?.OnPageSelected(position);
        }
    }
}
