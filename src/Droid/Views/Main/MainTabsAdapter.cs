/*
 * Serves a fixed array of fragments and a parallel array of titles to a pager, indexing both
 * arrays by page position.
 */
using Android.Support.V4.App;
using Java.Lang;

namespace CyreNia.Droid.Views.Main
{
    public class MainTabsAdapter : FragmentPagerAdapter
    {
        readonly Android.Support.V4.App.Fragment[] fragments;
        readonly ICharSequence[] titles;

        public MainTabsAdapter(FragmentManager fm, Android.Support.V4.App.Fragment[] fragments, ICharSequence[] titles) : base(fm)
        {
            this.fragments = fragments;
            this.titles = titles;
        }

        public override int Count
        {
            get
            {
                // Count comes from the fragments array only, so the titles array needs at least as
                // many entries.
                return fragments.Length;
            }
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            return fragments[position];
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return titles[position];
        }
    }
}
