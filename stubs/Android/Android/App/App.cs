// Stand-in for Android.App: Application with its activity lifecycle callbacks, Activity (its
// window, content view, lifecycle and results, driven by the device), the [Application] and
// [Activity] attributes, and the framework fragments (FragmentManager, MapFragment's base,
// DialogFragment).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using DeviceEngine = Android.Device.Device;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public ScreenOrientation ScreenOrientation { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }

        public SoftInput WindowSoftInputMode { get; set; }
    }

    public class Application : ContextWrapper
    {
        readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            callbacks.Remove(callback);
        }

        internal void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in callbacks.ToArray())
                call(callback);
        }

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityDestroyed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityStarted(Activity activity);

            void OnActivityStopped(Activity activity);
        }
    }

    /// <summary>
    /// An activity is created by its parameterless constructor and driven through its lifecycle
    /// by the device; the base methods dispatch the application's lifecycle callbacks, as the
    /// framework's do.
    /// </summary>
    public class Activity : ContextWrapper
    {
        Window window;
        FragmentManager fragmentManager;

        public Activity() : base((Context)null)
        {
        }

        public Intent Intent { get; set; }

        public Window Window
        {
            get { return window ?? (window = new Window(this)); }
        }

        internal Application Application
        {
            get { return (Record?.Device ?? DeviceEngine.Running).Application; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public View CurrentFocus
        {
            get { return Window.Decor.Focused; }
        }

        internal bool IsFinishing { get; set; }

        /// <summary>
        /// Where the device keeps this activity's place in the stack and its result.
        /// </summary>
        internal Android.Device.ActivityRecord Record { get; set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
            Application.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
        }

        /// <summary>
        /// Internal and not virtual in this stub, so an activity cannot override it, unlike
        /// Android, where OnStart is a protected overridable lifecycle method; OnStop below is the
        /// same.
        /// </summary>
        internal void OnStart()
        {
            Application.Dispatch(c => c.OnActivityStarted(this));
        }

        protected internal virtual void OnResume()
        {
            Application.Dispatch(c => c.OnActivityResumed(this));
        }

        protected internal virtual void OnPause()
        {
            Application.Dispatch(c => c.OnActivityPaused(this));
        }

        internal void OnStop()
        {
            Application.Dispatch(c => c.OnActivityStopped(this));
        }

        protected internal virtual void OnDestroy()
        {
            Application.Dispatch(c => c.OnActivityDestroyed(this));
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        protected internal virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void SetContentView(int layoutResID)
        {
            Window.Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.Decor, true);
        }

        public View FindViewById(int id)
        {
            return Window.DecorView.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.DecorView.FindViewById<T>(id);
        }

        public void StartActivity(Intent intent)
        {
            DeviceEngine.Running.StartActivity(intent, this, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            DeviceEngine.Running.StartActivity(intent, this, requestCode);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            Record.ResultCode = resultCode;
            Record.ResultData = data;
        }

        public void Finish()
        {
            DeviceEngine.Running.Finish(this);
        }

        public void RunOnUiThread(Action action)
        {
            (Record?.Device ?? DeviceEngine.Running).RunOnUiThread(action);
        }
    }

    /// <summary>
    /// A framework fragment (MapFragment and DialogFragment build on it).
    /// </summary>
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }

        public View View { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        internal string Tag { get; set; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<Fragment> fragments = new List<Fragment>();

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Nothing in this stub raises this event; Android raises it whenever the back stack
        /// changes.
        /// </summary>
        public event EventHandler BackStackChanged;

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return fragments.Find(f => f.Tag == tag);
        }

        /// <summary>
        /// Adds the fragment (once), then puts its OnCreateView into the container (if any).
        /// </summary>
        internal void Add(Fragment fragment, ViewGroup container, string tag)
        {
            fragment.Activity = activity;
            fragment.Tag = tag;
            // Adding a fragment that is already added is skipped here and its view is made again,
            // whereas Android throws an IllegalStateException.
            if (!fragments.Contains(fragment))
                fragments.Add(fragment);
            // Only OnCreateView runs, with no saved state; Android also takes the fragment through
            // its attach, create, start and resume steps.
            fragment.View = fragment.OnCreateView(LayoutInflater.From(activity), container, null);
            if (fragment.View != null && container != null)
                container.AddView(fragment.View);
        }

        internal Activity Activity
        {
            get { return activity; }
        }
    }

    /// <summary>
    /// Commit runs the additions on the UI thread after the current work, as Android does.
    /// </summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> steps = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            steps.Add(() => manager.Add(fragment, manager.Activity.FindViewById<ViewGroup>(containerViewId), tag));
            return this;
        }

        public int Commit()
        {
            var pending = steps.ToArray();
            DeviceEngine.Running.Post(() =>
            {
                foreach (var step in pending)
                    step();
            });
            // Always returns 0 here; Android returns a negative number when the transaction was
            // not added to the back stack, and this stub has no back stack.
            return 0;
        }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public void Show(FragmentManager manager, string tag)
        {
            DeviceEngine.Running.Post(() =>
            {
                // The view from OnCreateView is not placed in the dialog here, whereas Android's
                // DialogFragment sets it as the dialog's content.
                manager.Add(this, null, tag);
                OnCreateDialog(null).Show();
            });
        }
    }
}
