// Stand-in for the Android Support Library v7: RecyclerView with its adapter, holders, layout
// manager and scroll listeners, CardView and PopupMenu (Android.Support.V7.Widget).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Views;
using DeviceEngine = Android.Device.Device;

namespace Android.Support.V7.Widget
{
    /// <summary>
    /// After the next layout (a posted step) it creates and binds a
    /// holder for every item, so every row is on screen. Scroll listeners are called when the
    /// device scrolls the list.
    /// </summary>
    public class RecyclerView : ViewGroup
    {
        readonly List<ViewHolder> rows = new List<ViewHolder>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        Adapter adapter;
        LayoutManager layoutManager;
        bool layoutPosted;
        internal int firstVisible;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal IList<ViewHolder> Rows
        {
            get { return rows; }
        }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            RequestLayout();
        }

        public Adapter GetAdapter()
        {
            return adapter;
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            layoutManager = layout;
            layout.List = this;
            RequestLayout();
        }

        public void AddOnScrollListener(OnScrollListener listener)
        {
            scrollListeners.Add(listener);
        }

        public void RemoveOnScrollListener(OnScrollListener listener)
        {
            scrollListeners.Remove(listener);
        }

        public void ScrollToPosition(int position)
        {
            firstVisible = Math.Max(0, position);
        }

        internal void RequestLayout()
        {
            if (layoutPosted)
                return;
            layoutPosted = true;
            DeviceEngine.Running.Post(Layout);
        }

        void Layout()
        {
            layoutPosted = false;
            RemoveAllViews();
            rows.Clear();
            if (adapter == null || layoutManager == null)
                return;
            // Unlike the real RecyclerView, which creates and binds holders only for the rows in
            // view and recycles them as the list scrolls, this stub creates and binds one holder
            // for every item on each layout, so a list of 50 items builds 50 holders.
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                // The view type passed here is always 0, whereas the real RecyclerView passes the
                // adapter's item view type for the position.
                var holder = adapter.OnCreateViewHolder(this, 0);
                holder.Position = i;
                adapter.OnBindViewHolder(holder, i);
                rows.Add(holder);
                AddView(holder.ItemView);
            }
            firstVisible = Math.Min(firstVisible, Math.Max(0, rows.Count - 1));
        }

        /// <summary>
        /// The device's `scroll`: the list moves to its last row and the listeners hear it.
        /// </summary>
        internal void ScrollToEnd()
        {
            firstVisible = Math.Max(0, rows.Count - 1);
            foreach (var listener in scrollListeners.ToList())
                listener.OnScrolled(this, 0, 1);
        }

        internal override string Describe()
        {
            return adapter == null ? null : rows.Count + " rows";
        }

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int Position { get; internal set; } = -1;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            internal RecyclerView List { get; set; }

            public View FindViewByPosition(int position)
            {
                return List != null && position >= 0 && position < List.rows.Count ? List.rows[position].ItemView : null;
            }
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy)
            {
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context)
        {
        }

        public int FindFirstVisibleItemPosition()
        {
            return List == null || List.Rows.Count == 0 ? -1 : List.firstVisible;
        }
    }

    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class PopupMenu : Android.Widget.PopupMenu
    {
        /// <summary>
        /// The gravity and both style arguments are ignored here, while the real class uses them to
        /// place and style the popup.
        /// </summary>
        public PopupMenu(Context context, View anchor, int gravity, int popupStyleAttr, int popupStyleRes) : base(context, anchor)
        {
        }
    }
}
