// Stand-in for Android.Views (View, ViewGroup, Window, MotionEvent, menus, the enums the screens
// use) and Android.Views.InputMethods. Views keep their state in fields and raise their events
// when the device acts on them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        Top = 48,
        Center = 17,
        Start = 8388611
    }

    public enum LayoutDirection
    {
        Ltr = 0,
        Rtl = 1
    }

    public enum TextAlignment
    {
        TextStart = 2,
        Center = 4,
        ViewStart = 5
    }

    [Flags]
    public enum SoftInput
    {
        StateHidden = 2,
        StateAlwaysHidden = 3
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        internal MotionEvent(MotionEventActions action)
        {
            Action = action;
        }

        public MotionEventActions Action { get; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
            Id = -1;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public event EventHandler<TouchEventArgs> Touch;

        public Context Context { get; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Selected { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public IBinder WindowToken
        {
            // While the view is attached, each call returns a new Binder, so two calls give
            // different objects, whereas the real view returns its window's single token.
            get { return Root is Window.DecorFrame ? new Binder() : null; }
        }

        public bool HasFocus
        {
            get { return Root is Window.DecorFrame decor && decor.Focused != null && decor.Focused.IsInside(this); }
        }

        internal ViewGroup Parent { get; set; }

        internal int BackgroundResource { get; private set; }

        internal View Root
        {
            get
            {
                View view = this;
                while (view.Parent != null)
                    view = view.Parent;
                return view;
            }
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public void SetBackgroundColor(Color color)
        {
            // Only the recorded resource is cleared here and the colour itself is not kept.
            BackgroundResource = 0;
        }

        /// <summary>
        /// Padding is not stored here, unlike Android, which keeps it and returns it from the
        /// padding getters.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// Any view in an activity's tree takes focus here, whatever its focusable or visibility
        /// state, whereas the real method returns false for a view that cannot take focus.
        /// </summary>
        public bool RequestFocus()
        {
            if (Root is Window.DecorFrame decor)
            {
                decor.Focused = this;
                return true;
            }
            return false;
        }

        public void ClearFocus()
        {
            if (HasFocus)
                ((Window.DecorFrame)Root).Focused = null;
        }

        public View FindViewById(int id)
        {
            return FindById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindById(id);
        }

        internal virtual View FindById(int id)
        {
            return Id == id ? this : null;
        }

        internal bool IsInside(View ancestor)
        {
            for (var view = this; view != null; view = view.Parent)
            {
                if (view == ancestor)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A tap as Android delivers it: the touch listener first (a Xamarin Touch handler
        /// consumes the touch unless it clears Handled), then the click.
        /// </summary>
        internal void Tap()
        {
            if (!Enabled)
                return;
            if (this is Android.Widget.EditText)
                RequestFocus();
            if (Touch != null)
            {
                var down = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Down));
                Touch(this, down);
                var up = new TouchEventArgs(true, new MotionEvent(MotionEventActions.Up));
                Touch(this, up);
                if (down.Handled || up.Handled)
                    return;
            }
            PerformClick();
        }

        internal virtual void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void PerformLongClick()
        {
            if (Enabled)
                LongClick?.Invoke(this, new LongClickEventArgs());
        }

        /// <summary>
        /// What the screen prints after the id and type; null prints nothing.
        /// </summary>
        internal virtual string Describe()
        {
            return null;
        }

        internal virtual IEnumerable<View> ScreenChildren
        {
            get { return Enumerable.Empty<View>(); }
        }

        public class LongClickEventArgs : EventArgs
        {
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public void AddView(View child)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            children.Add(child);
        }

        public void RemoveView(View view)
        {
            if (children.Remove(view))
                view.Parent = null;
        }

        public void SetClipToPadding(bool clipToPadding)
        {
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        internal IList<View> Children
        {
            get { return children; }
        }

        internal override View FindById(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children)
            {
                var found = child.FindById(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal override IEnumerable<View> ScreenChildren
        {
            get { return children; }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int TopMargin { get; set; }

            public int BottomMargin { get; set; }

            public int LeftMargin { get; set; }

            public int RightMargin { get; set; }

            public int MarginStart { get; set; }

            public int MarginEnd { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    public class Window : Java.Lang.Object
    {
        internal Window(Android.App.Activity activity)
        {
            DecorView = new DecorFrame(activity);
        }

        public View DecorView { get; }

        internal DecorFrame Decor
        {
            get { return (DecorFrame)DecorView; }
        }

        /// <summary>
        /// The mode is ignored here, while the real window stores it and applies it when the
        /// keyboard opens.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode)
        {
        }

        /// <summary>
        /// The top of an activity's view tree; it remembers the focused view.
        /// </summary>
        internal sealed class DecorFrame : Android.Widget.FrameLayout
        {
            public DecorFrame(Android.App.Activity activity) : base(activity)
            {
            }

            public View Focused { get; set; }
        }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        int Size();

        IMenuItem GetItem(int index);
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }

        IMenuItem SetTitle(string title);

        IMenuItem SetCheckable(bool checkable);
    }

    /// <summary>
    /// A menu read from Resources/menu/&lt;name&gt;.xml (items, groups flattened).
    /// </summary>
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();

        public int Size()
        {
            return items.Count;
        }

        public IMenuItem GetItem(int index)
        {
            return items[index];
        }

        internal IList<MenuItem> Items
        {
            get { return items; }
        }

        internal void Inflate(int menuRes)
        {
            var table = Android.Device.Device.Running.Table;
            var doc = System.Xml.Linq.XDocument.Load(table.MenuPath(menuRes));
            // Only each item's id and title are read, while the real menu inflater also applies
            // attributes such as visibility, icon, checkable state and ordering.
            foreach (var element in doc.Descendants("item"))
            {
                var id = (string)element.Attribute(LayoutInflater.AndroidNs + "id");
                var title = (string)element.Attribute(LayoutInflater.AndroidNs + "title");
                items.Add(new MenuItem(id == null ? 0 : table.Reference(id, "Id"), title));
            }
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }

        public string Title { get; private set; }

        public IMenuItem SetTitle(string title)
        {
            Title = title;
            return this;
        }

        /// <summary>
        /// The argument is ignored, so unlike the real item this one never becomes checkable.
        /// </summary>
        public IMenuItem SetCheckable(bool checkable)
        {
            return this;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Unspecified = 0,
        Go = 2,
        Search = 3,
        Next = 5,
        Done = 6
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0
    }

    [Flags]
    public enum ShowFlags
    {
        Implicit = 1
    }

    /// <summary>
    /// There is no soft keyboard on the device: showing and hiding it do nothing.
    /// </summary>
    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return true;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            return true;
        }
    }
}
