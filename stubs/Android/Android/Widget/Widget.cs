// Stand-in for Android.Widget: the widgets the screens find, build and bind (text, buttons,
// images, check and radio buttons, layouts, spinner, progress and seek bars), Toast and
// PopupMenu. Each keeps its state and raises its events as Android does when the device acts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using DeviceEngine = Android.Device.Device;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class TextView : View
    {
        string text = "";
        bool errorSet;
        IInputFilter[] filters = new IInputFilter[0];

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                // Only length filters are applied, each cutting the text to its maximum: with a
                // limit of 5, "abcdefg" becomes "abcde". Other filter types passed to SetFilters
                // are ignored here, whereas Android runs every filter.
                foreach (var filter in filters.OfType<InputFilterLengthFilter>())
                    text = filter.Filter(text);
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public string Hint { get; set; }

        public float TextSize { get; set; } = 14f;

        public Typeface Typeface { get; set; }

        public GravityFlags Gravity { get; set; }

        public int CompoundDrawablePadding { get; set; }

        public InputTypes InputType { get; set; }

        public ImeAction ImeOptions { get; set; }

        /// <summary>
        /// Lines of the text as it stands (no wrapping here).
        /// </summary>
        public int LineCount
        {
            get { return text.Length == 0 ? 0 : text.Split('\n').Length; }
        }

        internal string Error { get; private set; }

        public int Length()
        {
            return text.Length;
        }

        /// <summary>
        /// This stub stores no text colour, text appearance, maximum line count, height or compound
        /// drawables, while on Android each of these changes how the text is shown.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        /// <summary>
        /// The style argument is dropped here, whereas Android applies it to the typeface, for
        /// example as bold or italic.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
        }

        public void SetTextAppearance(Context context, int resId)
        {
        }

        /// <summary>
        /// The unit is ignored and the size is stored as given, so TextSize returns 18 after
        /// SetTextSize(Dip, 18). Android converts the size to pixels, so its getter then returns 36
        /// on a density-2 screen.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size)
        {
            TextSize = size;
        }

        public void SetMaxLines(int maxLines)
        {
        }

        public void SetHeight(int pixels)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
        }

        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(int start, int top, int end, int bottom)
        {
        }

        public void SetError(Java.Lang.ICharSequence error, Drawable icon)
        {
            Error = error?.ToString();
            errorSet = true;
        }

        /// <summary>
        /// Text typed on the keyboard: as on Android, the change clears an error that no
        /// text-changed handler set again.
        /// </summary>
        internal void Type(string typed)
        {
            errorSet = false;
            Text = typed;
            if (!errorSet)
                Error = null;
        }

        public IInputFilter[] GetFilters()
        {
            return filters;
        }

        public void SetFilters(IInputFilter[] filters)
        {
            this.filters = filters;
        }

        /// <summary>
        /// The keyboard's action key; the action is the given one, else the view's ImeOptions,
        /// else Done.
        /// </summary>
        internal void PerformEditorAction(ImeAction? action)
        {
            var id = action ?? (ImeOptions != ImeAction.Unspecified ? ImeOptions : ImeAction.Done);
            EditorAction?.Invoke(this, new EditorActionEventArgs(id));
        }

        internal override string Describe()
        {
            var password = (InputType & InputTypes.TextVariationVisiblePassword) == InputTypes.TextVariationPassword;
            var shown = text.Length > 0 ? (password ? new string('*', text.Length) : text.Replace("\n", " / ")) : Hint != null && Hint.Length > 0 ? "(hint: " + Hint + ")" : null;
            var state = new List<string>();
            if (Error != null)
                state.Add("error: " + Error);
            if (Selected)
                state.Add("selected");
            if (!Enabled)
                state.Add("disabled");
            if (BackgroundResource != 0)
                state.Add("bg=" + (DeviceEngine.Running.Table.Name("Drawable", BackgroundResource) ?? BackgroundResource.ToString()));
            if (state.Count > 0)
                shown = (shown == null ? "" : shown + " ") + "{" + string.Join(", ", state) + "}";
            return shown;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(ImeAction actionId)
            {
                ActionId = actionId;
            }

            public ImeAction ActionId { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public void SetButtonDrawable(Drawable d)
        {
        }

        internal override void PerformClick()
        {
            Toggle();
            base.PerformClick();
        }

        internal virtual void Toggle()
        {
            Checked = !Checked;
        }

        internal override string Describe()
        {
            return (Checked ? "[x] " : "[ ] ") + base.Describe();
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Checking a radio button unchecks the other radio buttons of its RadioGroup.
        /// </summary>
        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                if (value && Parent is RadioGroup group)
                {
                    foreach (var other in group.Children.OfType<RadioButton>().Where(r => r != this))
                        other.Checked = false;
                }
            }
        }

        internal override void Toggle()
        {
            if (!Checked)
                Checked = true;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal int ImageResource { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
        }

        internal Bitmap ImageBitmap { get; private set; }

        public void SetImageBitmap(Bitmap bm)
        {
            ImageResource = 0;
            ImageBitmap = bm;
        }

        /// <summary>
        /// The scale type is not kept, while Android uses it to fit the image into the view.
        /// </summary>
        public void SetScaleType(ScaleType scaleType)
        {
        }

        internal override string Describe()
        {
            var state = new List<string>();
            if (ImageResource != 0)
                state.Add("src=" + (DeviceEngine.Running.Table.Name("Drawable", ImageResource) ?? ImageResource.ToString()));
            else if (ImageBitmap != null)
                state.Add("bitmap " + ImageBitmap.ByteCount + " bytes");
            if (BackgroundResource != 0)
                state.Add("bg=" + (DeviceEngine.Running.Table.Name("Drawable", BackgroundResource) ?? BackgroundResource.ToString()));
            if (!Enabled)
                state.Add("disabled");
            return state.Count == 0 ? null : "{" + string.Join(", ", state) + "}";
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType()
            {
            }

            public static ScaleType FitXy { get; } = new ScaleType();
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
        {
        }

        /// <summary>
        /// Lowering Max does not pull Progress down here, whereas Android's setMax clamps the
        /// progress to the new maximum, so a progress of 80 becomes 50 after Max = 50.
        /// </summary>
        public int Max { get; set; } = 100;

        public virtual int Progress
        {
            get { return progress; }
            set { progress = Math.Max(0, Math.Min(Max, value)); }
        }

        public Drawable ProgressDrawable { get; set; }

        internal override string Describe()
        {
            return Progress + "/" + Max;
        }
    }

    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context) : base(context)
        {
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public override int Progress
        {
            get { return base.Progress; }
            set { SetProgress(value, false); }
        }

        internal void SetProgress(int value, bool fromUser)
        {
            var old = base.Progress;
            base.Progress = value;
            if (old != base.Progress)
                ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(base.Progress, fromUser));
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(int progress, bool fromUser)
            {
                Progress = progress;
                FromUser = fromUser;
            }

            public int Progress { get; }

            public bool FromUser { get; }
        }
    }

    public interface ISpinnerAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);
    }

    public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter
    {
        readonly IList<T> objects;

        /// <summary>
        /// The context and the resource id are ignored here, while the real adapter inflates that
        /// layout to show each item.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public Java.Lang.Object GetItem(int position)
        {
            return new Java.Lang.String(objects[position]?.ToString());
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    /// <summary>
    /// As on Android, ItemSelected is raised after the next layout (a posted step) when the
    /// selection differs from the one last reported, so setting the adapter reports item 0.
    /// </summary>
    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;
        int position;
        int reported = -1;
        bool layoutPosted;

        public Spinner(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                position = 0;
                reported = -1;
                PostLayout();
            }
        }

        public void SetSelection(int position)
        {
            this.position = position;
            PostLayout();
        }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return adapter.GetItem(position);
        }

        void PostLayout()
        {
            if (layoutPosted)
                return;
            layoutPosted = true;
            DeviceEngine.Running.Post(() =>
            {
                layoutPosted = false;
                if (adapter != null && adapter.Count > 0 && reported != position)
                {
                    reported = position;
                    ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
                }
            });
        }

        internal override string Describe()
        {
            return adapter == null || adapter.Count == 0 ? null : adapter.GetItem(position) + " (" + position + "/" + adapter.Count + ")";
        }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
        }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The duration is ignored, and Show adds the text to the running device's Toasts list
        /// instead of putting it on screen.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            DeviceEngine.Running.Toasts.Add(text);
        }
    }

    public class PopupMenu : Java.Lang.Object
    {
        readonly Context context;
        readonly Menu menu = new Menu();

        /// <summary>
        /// The anchor is ignored here, while Android shows the popup beside it.
        /// </summary>
        public PopupMenu(Context context, View anchor)
        {
            this.context = context;
        }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        public void Inflate(int menuRes)
        {
            menu.Inflate(menuRes);
        }

        public void Show()
        {
            // The chosen item is not passed on, because these event arguments carry no item,
            // whereas the real Xamarin event arguments hold the clicked IMenuItem.
            DeviceEngine.Running.ShowPopup(context, menu, item => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs()));
        }

        public class MenuItemClickEventArgs : EventArgs
        {
        }
    }
}
