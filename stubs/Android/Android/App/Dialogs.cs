// Stand-in for Android.App's dialogs: Dialog, AlertDialog with its Builder, and
// DatePickerDialog. The device shows the open dialog on the screen and answers it with its
// `dialog` and `date` commands.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using DeviceEngine = Android.Device.Device;

namespace Android.App
{
    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        internal bool Cancelable { get; set; } = true;

        public void Show()
        {
            DeviceEngine.Running.ShowDialog(this);
        }

        public void Dismiss()
        {
            DeviceEngine.Running.DismissDialog(this);
        }

        /// <summary>
        /// Hide dismisses the dialog here; on Android it only hides it, so it can be shown again
        /// without being dismissed.
        /// </summary>
        public void Hide()
        {
            Dismiss();
        }

        internal virtual IEnumerable<string> ScreenLines()
        {
            yield return "-- dialog";
        }

        /// <summary>
        /// The `dialog` command: a button name or an item number; false when it has no such.
        /// </summary>
        internal virtual bool Press(string button)
        {
            return false;
        }

        /// <summary>
        /// The `date` command (month 1 to 12); false when this is not a date dialog.
        /// </summary>
        internal virtual bool SetDate(int year, int month, int day)
        {
            return false;
        }
    }

    public class AlertDialog : Dialog
    {
        internal string Title;
        internal string Message;
        internal readonly Dictionary<string, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons = new Dictionary<string, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        internal override IEnumerable<string> ScreenLines()
        {
            yield return "-- dialog" + (string.IsNullOrEmpty(Title) ? "" : ": " + Title);
            if (!string.IsNullOrEmpty(Message))
                yield return "   " + Message.Replace("\n", " / ");
            var buttons = new List<string>();
            foreach (var name in new[] { "positive", "negative" })
            {
                if (Buttons.TryGetValue(name, out var button))
                    buttons.Add("[" + name + "] " + button.text);
            }
            if (buttons.Count > 0)
                yield return "   " + string.Join("  ", buttons);
        }

        internal override bool Press(string button)
        {
            if (!Buttons.TryGetValue(button, out var pressed))
                return false;
            pressed.handler?.Invoke(this, new DialogClickEventArgs());
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            /// <summary>
            /// The theme is ignored; Android styles the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons["positive"] = (text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons["negative"] = (text, handler);
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    /// <summary>
    /// Made by the filter's DatePickerFragment, which nothing in the app shows.
    /// </summary>
    public class DatePickerDialog : AlertDialog
    {
        /// <summary>
        /// The listener and the starting date are dropped and SetDate is not overridden, so the
        /// `date` command gives false; Android's dialog starts at that date and reports the chosen
        /// one to the listener.
        /// </summary>
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
        }

        public interface IOnDateSetListener : Android.Runtime.IJavaObject
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateTime Date { get; }
        }
    }
}
