// Part of the device: the screen as text. First line "== <ActivityName>", then one line per
// visible view with an id name or a text, indented by depth ("<idName> [<Type>]: <text/state>"),
// list rows under their list ("#N"), then the open dialog or popup menu, the toasts of the last
// command, the loading overlay and the intents for other apps of the last command.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;

namespace Android.Device
{
    internal static class ScreenPrinter
    {
        public static string Print(Device device)
        {
            var text = new StringBuilder();
            var activity = device.CurrentActivity;
            text.Append("== ").AppendLine(activity == null ? "(no activity)" : activity.GetType().Name);
            if (activity != null)
                PrintView(device, activity.Window.DecorView, 0, text);
            var dialog = device.OpenDialog;
            if (dialog != null)
            {
                foreach (var line in dialog.ScreenLines())
                    text.AppendLine(line);
            }
            if (device.Popup != null && device.Popup.Value.owner == activity)
            {
                text.AppendLine("-- menu");
                foreach (var item in device.Popup.Value.menu.Items)
                    text.AppendLine("   " + (device.Table.Name("Id", item.ItemId) ?? "") + ": " + item.Title);
            }
            foreach (var toast in device.Toasts.Skip(device.FirstToast))
                text.AppendLine("-- toast: " + toast);
            if (device.Hud != null && device.Hud.Value.owner == activity)
                text.AppendLine("-- loading: " + device.Hud.Value.text);
            foreach (var note in device.Notes)
                text.AppendLine(note);
            return text.ToString();
        }

        static void PrintView(Device device, View view, int depth, StringBuilder text)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var name = device.Table.Name("Id", view.Id) ?? (view.Id > 0 ? view.Id.ToString() : null);
            var state = view.Describe();
            var shown = name != null || state != null;
            if (shown)
            {
                text.Append(' ', depth * 2);
                if (name != null)
                    text.Append(name).Append(' ');
                text.Append('[').Append(view.GetType().Name).Append(']');
                if (state != null)
                    text.Append(": ").Append(state);
                text.AppendLine();
                depth++;
            }
            if (view is NavigationView navigation)
            {
                foreach (var item in navigation.MenuItems)
                    text.Append(' ', depth * 2).AppendLine((device.Table.Name("Id", item.ItemId) ?? "") + " [MenuItem]: " + item.Title);
            }
            if (view is RecyclerView list)
            {
                var rows = list.Rows;
                for (int i = 0; i < rows.Count; i++)
                {
                    text.Append(' ', depth * 2).Append('#').Append(i).AppendLine();
                    PrintView(device, rows[i].ItemView, depth + 1, text);
                }
                return;
            }
            foreach (var child in view.ScreenChildren.ToList())
                PrintView(device, child, depth, text);
        }

        /// <summary>
        /// The visible views of an activity in screen order (list rows included).
        /// </summary>
        public static IEnumerable<View> Visible(Activity activity)
        {
            return activity == null ? Enumerable.Empty<View>() : Visible(activity.Window.DecorView);
        }

        public static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            foreach (var child in view.ScreenChildren.ToList())
            {
                foreach (var visible in Visible(child))
                    yield return visible;
            }
        }
    }
}
