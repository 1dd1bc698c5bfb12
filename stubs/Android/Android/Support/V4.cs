// Stand-in for the Android Support Library v4: FragmentActivity and support fragments
// (Android.Support.V4.App), ViewPager with pager and fragment-pager adapters
// (Android.Support.V4.View), DrawerLayout (Android.Support.V4.Widget) and ContextCompat
// (Android.Support.V4.Content).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using DeviceEngine = Android.Device.Device;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager supportFragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this)); }
        }

        /// <summary>
        /// A fragment's request goes out with the fragment's number in the bits above the low
        /// sixteen, as the support library sends it.
        /// </summary>
        internal void StartActivityFromFragment(Fragment fragment, Intent intent, int requestCode)
        {
            var index = SupportFragmentManager.IndexOf(fragment);
            // A request code with bits above the low sixteen is masked off here, while the support
            // library throws an IllegalArgumentException for it.
            StartActivityForResult(intent, ((index + 1) << 16) + (requestCode & 0xffff));
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }

        public View View { get; internal set; }

        public Resources Resources
        {
            get { return Activity.Resources; }
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnDestroy()
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Activity.StartActivityFromFragment(this, intent, requestCode);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        internal int IndexOf(Fragment fragment)
        {
            return fragments.IndexOf(fragment);
        }

        /// <summary>
        /// Adds the fragment (once: OnCreate, and OnDestroy with the activity), then puts its
        /// OnCreateView into the container (if any).
        /// </summary>
        internal void Add(Fragment fragment, ViewGroup container)
        {
            fragment.Activity = activity;
            if (!fragments.Contains(fragment))
            {
                fragments.Add(fragment);
                activity.Record.AddFragment(fragment.OnDestroy);
                fragment.OnCreate(null);
            }
            fragment.View = fragment.OnCreateView(LayoutInflater.From(activity), container, null);
            if (fragment.View != null && container != null)
                container.AddView(fragment.View);
        }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            manager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            manager.Add(fragment, container);
            return fragment;
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public static class GravityCompat
    {
        public const int Start = 8388611;
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            throw new NotSupportedException("the adapter must override InstantiateItem");
        }

        /// <summary>
        /// As on Android, an adapter whose pager drops a page must override this.
        /// </summary>
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method destroyItem was not overridden");
        }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }

    /// <summary>
    /// The pages are made after the next layout (a posted step), all of them at once; the
    /// screen shows the current page. SetCurrentItem raises PageSelected when the page changes.
    /// </summary>
    public class ViewPager : ViewGroup
    {
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        readonly List<View> pages = new List<View>();
        PagerAdapter adapter;
        int current;
        bool populatePosted;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                current = 0;
                pages.Clear();
                RemoveAllViews();
                if (populatePosted || value == null)
                    return;
                populatePosted = true;
                DeviceEngine.Running.Post(Populate);
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set { SetCurrentItem(value, true); }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0)
                return;
            item = Math.Max(0, Math.Min(adapter.Count - 1, item));
            if (item == current)
                return;
            current = item;
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
            // Listeners only get OnPageSelected, and smoothScroll is ignored. This stub never
            // calls OnPageScrolled or OnPageScrollStateChanged, whereas the support library's
            // pager reports scrolling too.
            foreach (var listener in listeners.ToList())
                listener.OnPageSelected(item);
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Add(listener);
        }

        void Populate()
        {
            populatePosted = false;
            pages.Clear();
            RemoveAllViews();
            if (adapter == null)
                return;
            // Every page is made at once, unlike the support library's ViewPager, which keeps only
            // the current page and its neighbours within the offscreen page limit (one on each
            // side by default).
            for (int i = 0; i < adapter.Count; i++)
            {
                var key = adapter.InstantiateItem(this, i);
                pages.Add(Children.FirstOrDefault(c => adapter.IsViewFromObject(c, key)));
            }
        }

        internal override string Describe()
        {
            return adapter == null ? null : "page " + current + " of " + adapter.Count;
        }

        internal override IEnumerable<View> ScreenChildren
        {
            get
            {
                var page = current < pages.Count ? pages[current] : null;
                return page == null ? Enumerable.Empty<View>() : new[] { page };
            }
        }

        public interface IOnPageChangeListener : Android.Runtime.IJavaObject
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    /// <summary>
    /// The first child is the content; the others are drawers, on screen while open.
    /// </summary>
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal bool IsOpen { get; private set; }

        public void OpenDrawer(int gravity)
        {
            // The gravity is ignored, so every drawer child goes on screen; the support library
            // opens only the drawer at that gravity.
            IsOpen = true;
        }

        public void CloseDrawers()
        {
            IsOpen = false;
        }

        internal override string Describe()
        {
            return IsOpen ? "drawer open" : null;
        }

        internal override IEnumerable<View> ScreenChildren
        {
            get { return IsOpen ? Children : Children.Take(1); }
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static int GetColor(Context context, int id)
        {
            return context.Resources.GetColor(id);
        }
    }
}
