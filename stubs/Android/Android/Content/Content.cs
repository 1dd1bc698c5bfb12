// Stand-in for Android.Content (Context, ContextWrapper, Intent, dialog click arguments),
// Android.Content.Res (Resources, Configuration, AssetManager) and Android.Content.PM (the enums
// of [Activity] and of permission results). A context reaches the running device for its
// resources, services and activity starts.
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.Views;
using DeviceEngine = Android.Device.Device;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 67108864
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Resources Resources
        {
            get { return DeviceEngine.Running.Resources; }
        }

        public Context ApplicationContext
        {
            get { return DeviceEngine.Running.Application; }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService:
                    return LayoutInflater.From(this);
                case InputMethodService:
                    return new Android.Views.InputMethods.InputMethodManager();
                case LocationService:
                    return new Android.Locations.LocationManager();
                default:
                    // Android returns null for a name it does not know; this stub throws.
                    throw new NotSupportedException("no system service " + name + " on this device");
            }
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base)
        {
            BaseContext = @base;
        }

        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context BaseContext { get; private set; }

        protected internal virtual void AttachBaseContext(Context @base)
        {
            BaseContext = @base;
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; private set; }

        public ActivityFlags Flags { get; private set; }

        /// <summary>
        /// The activity class an explicit intent opens; null for an intent for another app.
        /// </summary>
        internal Type Component { get; set; }

        internal IDictionary<string, object> Extras
        {
            get { return extras; }
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, double value)
        {
            extras[name] = value;
            return this;
        }

        /// <summary>
        /// Null when the extra is missing or is not a string, as on Android.
        /// </summary>
        public string GetStringExtra(string name)
        {
            return extras.TryGetValue(name, out var value) ? value as string : null;
        }

        public override string ToString()
        {
            return (Action ?? Component?.Name) + (Data == null ? "" : " " + Data);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Content.Res
{
    public sealed class AssetManager : Java.Lang.Object
    {
    }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }

        /// <summary>
        /// Right to left for the Arabic locale.
        /// </summary>
        public LayoutDirection LayoutDirection
        {
            // Only Arabic is right to left here; Android also gives Rtl for other right-to-left
            // locales such as Hebrew.
            get { return Locale?.Language == "ar" ? LayoutDirection.Rtl : LayoutDirection.Ltr; }
        }
    }

    /// <summary>
    /// The app's resources: colours from values/*.xml, drawables by id, the display
    /// metrics and the configuration (its locale).
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        internal Resources()
        {
        }

        public AssetManager Assets { get; } = new AssetManager();

        public Configuration Configuration { get; private set; } = new Configuration { Locale = new Java.Util.Locale("en", "US") };

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            // The display metrics are ignored; Android applies them along with the configuration.
            Configuration = config;
        }

        public Android.Graphics.Color GetColor(int id)
        {
            return DeviceEngine.Running.Table.Color(id);
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            // An unknown id throws InvalidOperationException here, where Android throws
            // Resources.NotFoundException; a known one gives a blank Drawable rather than its
            // image.
            if (DeviceEngine.Running.Table.Name("Drawable", id) == null)
                throw new InvalidOperationException("no drawable with value 0x" + id.ToString("x"));
            return new Android.Graphics.Drawables.Drawable();
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Locale = 4
    }

    public enum Permission
    {
        Granted = 0
    }
}
