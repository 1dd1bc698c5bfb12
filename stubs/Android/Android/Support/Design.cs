// Stand-in for the Android Design Support Library (Android.Support.Design.Widget): TabLayout,
// with its tabs made from a ViewPager's page titles, and NavigationView, holding the items of its
// menu resource.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using ViewPager = Android.Support.V4.View.ViewPager;

namespace Android.Support.Design.Widget
{
    /// <summary>
    /// Selecting a tab raises TabSelected and moves the pager; moving the pager selects the tab.
    /// </summary>
    public class TabLayout : FrameLayout
    {
        readonly List<Tab> tabs = new List<Tab>();
        ViewPager pager;
        int selected = -1;

        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public int TabCount
        {
            get { return tabs.Count; }
        }

        public void SetupWithViewPager(ViewPager viewPager)
        {
            pager = viewPager;
            tabs.Clear();
            selected = -1;
            var adapter = viewPager.Adapter;
            // The tabs are built from the adapter once, at this call. The support library also
            // rebuilds them when the adapter's data changes, and this stub does not.
            for (int i = 0; i < (adapter?.Count ?? 0); i++)
                tabs.Add(new Tab(i, adapter.GetPageTitleFormatted(i)?.ToString()));
            viewPager.PageSelected += (s, e) => SelectTab(e.Position);
            if (tabs.Count > 0)
                SelectTab(viewPager.CurrentItem);
        }

        /// <summary>
        /// Empty in this stub, so the colours are dropped; the support library's TabLayout applies
        /// them to the tab text.
        /// </summary>
        public void SetTabTextColors(int normalColor, int selectedColor)
        {
        }

        internal void SelectTab(int position)
        {
            if (position == selected || position < 0 || position >= tabs.Count)
                return;
            selected = position;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tabs[position]));
            pager?.SetCurrentItem(position, true);
        }

        internal override string Describe()
        {
            return string.Join(" | ", tabs.Select(t => t.Position == selected ? "[" + t.Text + "]" : t.Text));
        }

        public sealed class Tab : Java.Lang.Object
        {
            internal Tab(int position, string text)
            {
                Position = position;
                Text = text;
            }

            public int Position { get; }

            public string Text { get; }
        }

        public class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab)
            {
                Tab = tab;
            }

            public Tab Tab { get; }
        }
    }

    public class NavigationView : FrameLayout
    {
        readonly Menu menu = new Menu();

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        public IMenu Menu
        {
            get { return menu; }
        }

        internal IList<MenuItem> MenuItems
        {
            get { return menu.Items; }
        }

        internal void InflateMenu(int resId)
        {
            menu.Inflate(resId);
        }

        internal void Select(int itemId)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(menu.Items.First(i => i.ItemId == itemId)));
        }

        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem menuItem)
            {
                MenuItem = menuItem;
            }

            public IMenuItem MenuItem { get; }
        }
    }
}
