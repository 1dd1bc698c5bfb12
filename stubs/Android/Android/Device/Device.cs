// The device (no Android counterpart; the part of Android that starts an app and its
// activities and delivers touches). Device.Boot creates the [Application] class and opens the
// MainLauncher activity; Run takes one command line, runs it on the UI thread, waits until the
// app is idle and returns the screen. Its commands: the README, "Run".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace Android.Device
{
    public sealed class Device
    {
        static readonly object bootLock = new object();
        static Device running;

        readonly List<ActivityRecord> stack = new List<ActivityRecord>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly List<string> notes = new List<string>();
        readonly List<Exception> crashes = new List<Exception>();

        Device(Assembly app)
        {
            App = app;
            Table = new ResourceTable(app);
            Resources = new Resources();
            Ui = new UiThread(Crash);
        }

        /// <summary>
        /// The device the stand-in works for; booting makes a device the running one.
        /// </summary>
        internal static Device Running
        {
            get { return running ?? throw new InvalidOperationException("no device is running: boot the app first"); }
        }

        internal Assembly App { get; }

        internal ResourceTable Table { get; }

        internal Resources Resources { get; }

        internal UiThread Ui { get; }

        internal Application Application { get; private set; }

        public IList<Intent> ExternalIntents { get; } = new List<Intent>();

        public IList<string> Toasts { get; } = new List<string>();

        /// <summary>
        /// What Plugin.Connectivity reports (the `offline` and `online` commands set it).
        /// </summary>
        public bool Connected { get; set; } = true;

        /// <summary>
        /// The device's own position, null until set (the `location` command sets it).
        /// </summary>
        public Android.Locations.Location Location { get; set; }

        /// <summary>
        /// Named places the geocoder answers with (the `location` and `place` commands add them).
        /// </summary>
        public IList<Android.Locations.Address> Places { get; } = new List<Android.Locations.Address>();

        public Activity CurrentActivity
        {
            get { return Top?.Activity; }
        }

        internal ActivityRecord Top
        {
            get { return stack.LastOrDefault(r => !r.Activity.IsFinishing) ?? stack.LastOrDefault(); }
        }

        internal (Activity owner, Menu menu, Action<IMenuItem> click)? Popup { get; set; }

        internal (Activity owner, string text)? Hud { get; set; }

        internal IList<string> Notes
        {
            get { return notes; }
        }

        /// <summary>
        /// The first of Toasts that the last command showed.
        /// </summary>
        internal int FirstToast { get; private set; }

        /// <summary>
        /// Creates the app's [Application] class as Android does, calls OnCreate, starts the
        /// MainLauncher activity and waits until idle. A running device is shut down first.
        /// </summary>
        public static Device Boot(Assembly app)
        {
            lock (bootLock)
            {
                running?.Shutdown();
                AndroidEnvironment.Reset();
                var device = running = new Device(app);
                var applicationType = app.GetTypes().SingleOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null)
                    ?? throw new InvalidOperationException("the app has no [Application] class");
                var launcher = app.GetTypes().SingleOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("the app has no MainLauncher activity");
                device.Ui.Invoke(() =>
                {
                    device.Application = (Application)Activator.CreateInstance(applicationType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                        new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                    device.Application.OnCreate();
                    device.StartActivity(new Intent(device.Application, launcher), null, -1);
                });
                device.Settle();
                return device;
            }
        }

        /// <summary>
        /// Ends the app: its activities are paused, stopped and destroyed, then the UI thread
        /// stops.
        /// </summary>
        public void Shutdown()
        {
            Ui.Post(_ =>
            {
                foreach (var record in stack.AsEnumerable().Reverse().ToList())
                    Destroy(record);
                stack.Clear();
            }, null);
            Ui.WaitIdle(TimeSpan.FromSeconds(5));
            Ui.Stop();
            lock (bootLock)
            {
                if (running == this)
                    running = null;
            }
        }

        /// <summary>
        /// Runs one command line (see Commands) and returns the screen after the app is idle.
        /// A bad command, or an exception that escapes the app, throws InvalidOperationException.
        /// </summary>
        public string Run(string command)
        {
            Action action = null;
            Ui.Invoke(() =>
            {
                notes.Clear();
                FirstToast = Toasts.Count;
                action = Commands.Parse(this, command);
            });
            Ui.Invoke(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex) when (!(ex is CommandException))
                {
                    Crash(ex);
                }
            });
            Settle();
            return Screen();
        }

        public string Screen()
        {
            string text = null;
            Ui.Invoke(() => text = ScreenPrinter.Print(this));
            return text;
        }

        /// <summary>
        /// The view with this id name in the current activity (null when it has none).
        /// </summary>
        public T Find<T>(string idName) where T : View
        {
            T view = null;
            Ui.Invoke(() =>
            {
                var id = Table.KnownId(idName);
                view = (T)CurrentActivity?.FindViewById(id);
            });
            return view;
        }

        void Settle()
        {
            if (!Ui.WaitIdle(Ui.Limit))
                Ui.Post(_ => notes.Add("-- still busy after " + Ui.Limit.TotalSeconds + " s"), null);
            Exception crash;
            lock (crashes)
            {
                crash = crashes.FirstOrDefault();
                crashes.Clear();
            }
            if (crash != null)
                throw new InvalidOperationException("the app crashed: " + crash.GetType().Name + ": " + crash.Message, crash);
        }

        void Crash(Exception ex)
        {
            AndroidEnvironment.Raise(ex);
            lock (crashes)
                crashes.Add(ex);
        }

        internal void Post(Action action)
        {
            Ui.Post(_ => action(), null);
        }

        internal void RunOnUiThread(Action action)
        {
            if (Ui.IsCurrent)
                action();
            else
                Post(action);
        }

        internal void ShowDialog(Dialog dialog)
        {
            if (!dialogs.Contains(dialog))
                dialogs.Add(dialog);
        }

        internal void DismissDialog(Dialog dialog)
        {
            dialogs.Remove(dialog);
        }

        internal void ShowPopup(Context context, Menu menu, Action<IMenuItem> click)
        {
            Popup = (OwnerOf(context), menu, click);
        }

        internal void ShowHud(Context context, string text)
        {
            Hud = (OwnerOf(context), text);
        }

        /// <summary>
        /// The dialog on top of the current activity, if any.
        /// </summary>
        internal Dialog OpenDialog
        {
            get { return dialogs.LastOrDefault(d => OwnerOf(d.Context) == CurrentActivity); }
        }

        /// <summary>
        /// The activity a context belongs to (through wrappers); the current one otherwise.
        /// </summary>
        internal Activity OwnerOf(Context context)
        {
            while (context is ContextWrapper wrapper && !(context is Activity) && wrapper.BaseContext != null)
                context = wrapper.BaseContext;
            return context as Activity ?? CurrentActivity;
        }

        /// <summary>
        /// Starts an activity after the current work, as Android does. An intent for another
        /// app (no activity class) is recorded and shown instead.
        /// </summary>
        internal void StartActivity(Intent intent, Activity from, int requestCode)
        {
            if (intent.Component == null)
            {
                ExternalIntents.Add(intent);
                notes.Add("-- intent: " + intent);
                return;
            }
            Post(() => Launch(intent, from, requestCode));
        }

        void Launch(Intent intent, Activity from, int requestCode)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var index = stack.FindLastIndex(r => r.Activity.GetType() == intent.Component && !r.Activity.IsFinishing);
                if (index >= 0)
                {
                    foreach (var record in stack.Skip(index).Reverse().ToList())
                    {
                        record.Activity.IsFinishing = true;
                        stack.Remove(record);
                        Destroy(record);
                    }
                }
            }
            var below = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            var created = new ActivityRecord(this, activity)
            {
                ResultTo = requestCode >= 0 ? from?.Record : null,
                RequestCode = requestCode
            };
            activity.Record = created;
            activity.Intent = intent;
            if (below != null)
                Pause(below);
            stack.Add(created);
            activity.AttachBaseContext(Application);
            created.State = ActivityState.Created;
            activity.OnCreate(null);
            Resume(created);
            if (below != null && below.State == ActivityState.Paused && Top == created)
            {
                below.Activity.OnStop();
                below.State = ActivityState.Stopped;
            }
        }

        /// <summary>
        /// Finishing takes the activity off the stack after the current work; the one below comes
        /// back (with the result, if it asked for one).
        /// </summary>
        internal void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            Post(() => Remove(activity.Record));
        }

        void Remove(ActivityRecord record)
        {
            if (!stack.Contains(record))
                return;
            var wasTop = stack.Last() == record;
            Pause(record);
            stack.Remove(record);
            if (record.ResultTo != null)
                record.ResultTo.PendingResults.Add((record.RequestCode, record.ResultCode, record.ResultData));
            // The one below comes back after work already queued (an activity that finishes and
            // starts another in one handler leaves the new one on top).
            var below = Top;
            Post(() =>
            {
                if (wasTop && below != null && Top == below)
                    Resume(below);
                Destroy(record);
            });
        }

        void Pause(ActivityRecord record)
        {
            if (record.State != ActivityState.Resumed)
                return;
            record.State = ActivityState.Paused;
            record.Activity.OnPause();
        }

        void Resume(ActivityRecord record)
        {
            if (record.State == ActivityState.Resumed)
                return;
            if (record.State != ActivityState.Paused)
            {
                record.State = ActivityState.Started;
                record.Activity.OnStart();
            }
            foreach (var result in record.PendingResults.ToList())
            {
                record.PendingResults.Remove(result);
                record.Activity.OnActivityResult(result.requestCode, result.resultCode, result.data);
            }
            record.State = ActivityState.Resumed;
            record.Activity.OnResume();
        }

        void Destroy(ActivityRecord record)
        {
            Pause(record);
            if (record.State == ActivityState.Paused || record.State == ActivityState.Started)
            {
                record.State = ActivityState.Stopped;
                record.Activity.OnStop();
            }
            if (record.State == ActivityState.Destroyed)
                return;
            record.State = ActivityState.Destroyed;
            dialogs.RemoveAll(d => OwnerOf(d.Context) == record.Activity);
            if (Popup?.owner == record.Activity)
                Popup = null;
            if (Hud?.owner == record.Activity)
                Hud = null;
            record.Activity.OnDestroy();
            record.DestroyFragments();
        }

        /// <summary>
        /// The `back` key: it closes the popup, the open dialog (when cancelable) or an open
        /// drawer first, else the activity handles it.
        /// </summary>
        internal void Back()
        {
            if (Popup != null && Popup.Value.owner == CurrentActivity)
            {
                Popup = null;
                return;
            }
            var dialog = OpenDialog;
            if (dialog != null)
            {
                if (dialog.Cancelable)
                    dialog.Dismiss();
                return;
            }
            if (Hud != null && Hud.Value.owner == CurrentActivity)
                return;
            var drawer = ScreenPrinter.Visible(CurrentActivity).OfType<Android.Support.V4.Widget.DrawerLayout>().FirstOrDefault(d => d.IsOpen);
            if (drawer != null)
            {
                drawer.CloseDrawers();
                return;
            }
            CurrentActivity?.OnBackPressed();
        }
    }

    internal enum ActivityState
    {
        New,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed
    }

    /// <summary>
    /// An activity's place on the device: its state, who asked for its result, the result, and
    /// the fragments to destroy with it.
    /// </summary>
    internal sealed class ActivityRecord
    {
        readonly List<Action> fragmentDestroys = new List<Action>();

        public ActivityRecord(Device device, Activity activity)
        {
            Device = device;
            Activity = activity;
        }

        public Device Device { get; }

        public Activity Activity { get; }

        public ActivityState State { get; set; }

        public ActivityRecord ResultTo { get; set; }

        public int RequestCode { get; set; } = -1;

        public Result ResultCode { get; set; } = Result.Canceled;

        public Intent ResultData { get; set; }

        public List<(int requestCode, Result resultCode, Intent data)> PendingResults { get; } = new List<(int, Result, Intent)>();

        public void AddFragment(Action onDestroy)
        {
            fragmentDestroys.Add(onDestroy);
        }

        public void DestroyFragments()
        {
            foreach (var destroy in fragmentDestroys)
                destroy();
            fragmentDestroys.Clear();
        }
    }

    /// <summary>
    /// A command the device can't carry out (unknown command or id, no such view on screen).
    /// </summary>
    public sealed class CommandException : InvalidOperationException
    {
        public CommandException(string message) : base(message)
        {
        }
    }
}
