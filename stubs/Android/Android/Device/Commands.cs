// Part of the device: the commands of the README, "Run". Parse runs on the UI thread,
// checks the command and finds its view, and returns the action that touches the app.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.Device
{
    /// <summary>
    /// Turns one command line into a deferred action on the stub device. Parse splits the line on
    /// whitespace, keeping a double-quoted run as one word, and lowercases the command name. It
    /// checks arguments and finds target views right away, throwing CommandException, but leaves
    /// the change to the returned action, which Device.Run invokes in a separate UI-thread call.
    /// Every command except show, back, offline, online, location, place, start, dialog, date and
    /// menu first fails if a dialog, popup or overlay of the current activity is open. Views are
    /// matched among the visible ones by number, id name or quoted text.
    /// </summary>
    internal static class Commands
    {
        public const string Help = "commands: tap ID|\"text\", longtap ID|\"text\"|LIST N, type ID text, ime ID [done|go|search|next], check ID, select ID N, "
            + "item LIST N [ID], scroll LIST, tab N, page N [ID], menu ID, dialog positive|negative, date Y M D, slide ID left|right N, "
            + "place NAME LAT LON, location LAT LON [NAME], offline, online, start ActivityName [key=value...], back, show, quit";

        public static Action Parse(Device device, string line)
        {
            var words = Split(line);
            if (words.Count == 0)
                return () => { };
            var name = words[0].text.ToLowerInvariant();
            string Arg(int i) => i < words.Count ? words[i].text : throw new CommandException("`" + name + "` needs more arguments; " + Help);
            string Rest(int i) => i < words.Count ? Unquote(line.Substring(words[i].start).Trim()) : throw new CommandException("`" + name + "` needs more arguments; " + Help);
            switch (name)
            {
                case "show":
                    return () => { };
                case "back":
                    return device.Back;
                case "offline":
                    return () => device.Connected = false;
                case "online":
                    return () => device.Connected = true;
                case "location":
                    {
                        double lat = Number(Arg(1)), lon = Number(Arg(2));
                        var place = words.Count > 3 ? Rest(3) : null;
                        return () =>
                        {
                            device.Location = new Android.Locations.Location("gps") { Latitude = lat, Longitude = lon };
                            if (place != null)
                                device.Places.Add(new Android.Locations.Address(place, lat, lon));
                        };
                    }
                case "place":
                    {
                        var picker = device.CurrentActivity as Android.Gms.Location.Places.UI.PlacePicker.PlacePickerActivity
                            ?? throw new CommandException("no place picker is open");
                        var place = Unquote(Arg(1));
                        double lat = Number(Arg(2)), lon = Number(Arg(3));
                        return () =>
                        {
                            device.Places.Add(new Android.Locations.Address(place, lat, lon));
                            picker.Pick(lat, lon);
                        };
                    }
                case "start":
                    {
                        var type = device.App.GetTypes().FirstOrDefault(t => t.Name == Arg(1) && typeof(Activity).IsAssignableFrom(t))
                            ?? throw new CommandException("no activity " + Arg(1));
                        var intent = new Intent(device.Application, type);
                        foreach (var pair in words.Skip(2).Select(w => w.text.Split(new[] { '=' }, 2)))
                            intent.PutExtra(pair[0], pair.Length > 1 ? pair[1] : "");
                        return () => device.StartActivity(intent, null, -1);
                    }
                case "dialog":
                    {
                        var dialog = device.OpenDialog ?? throw new CommandException("no dialog is open");
                        var button = Arg(1).ToLowerInvariant();
                        return () =>
                        {
                            if (!dialog.Press(button))
                                throw new CommandException("the dialog has no " + button + " button");
                        };
                    }
                case "date":
                    {
                        var dialog = device.OpenDialog ?? throw new CommandException("no date dialog is open");
                        int year = Integer(Arg(1)), month = Integer(Arg(2)), day = Integer(Arg(3));
                        return () =>
                        {
                            if (!dialog.SetDate(year, month, day))
                                throw new CommandException("the open dialog is not a date dialog");
                        };
                    }
                case "menu":
                    {
                        var id = device.Table.KnownId(Arg(1));
                        if (device.Popup != null && device.Popup.Value.owner == device.CurrentActivity)
                        {
                            var popup = device.Popup.Value;
                            var item = popup.menu.Items.FirstOrDefault(i => i.ItemId == id) ?? throw new CommandException("the popup menu has no item " + Arg(1));
                            return () =>
                            {
                                device.Popup = null;
                                popup.click(item);
                            };
                        }
                        CheckUncovered(device);
                        var navigation = ScreenPrinter.Visible(device.CurrentActivity).OfType<NavigationView>().FirstOrDefault(n => n.MenuItems.Any(i => i.ItemId == id))
                            ?? throw new CommandException("no menu on screen has the item " + Arg(1));
                        return () => navigation.Select(id);
                    }
            }
            CheckUncovered(device);
            switch (name)
            {
                case "tap":
                    {
                        var view = FindView<View>(device, Arg(1));
                        if (view is ViewGroup box && box.ChildCount == 1 && box.GetChildAt(0) is Android.Gms.Maps.MapView map)
                            view = map;
                        return view.Tap;
                    }
                case "longtap":
                    {
                        var view = FindView<View>(device, Arg(1));
                        if (view is RecyclerView rows && words.Count > 2)
                            view = Row(rows, Arg(1), Integer(Arg(2)));
                        return view.PerformLongClick;
                    }
                case "type":
                    {
                        var view = FindView<TextView>(device, Arg(1), typeof(EditText));
                        var text = words.Count > 2 ? Rest(2) : "";
                        return () =>
                        {
                            view.RequestFocus();
                            view.Type(text);
                        };
                    }
                case "ime":
                    {
                        var view = FindView<TextView>(device, Arg(1), typeof(EditText));
                        ImeAction? action = null;
                        if (words.Count > 2)
                            action = Enum.TryParse<ImeAction>(Arg(2), true, out var parsed) ? parsed : throw new CommandException("unknown keyboard action " + Arg(2));
                        return () =>
                        {
                            view.RequestFocus();
                            view.PerformEditorAction(action);
                        };
                    }
                case "check":
                    {
                        var view = FindView<CompoundButton>(device, Arg(1));
                        return view.Tap;
                    }
                case "select":
                    {
                        var view = FindView<Spinner>(device, Arg(1));
                        var position = Integer(Arg(2));
                        return () => view.SetSelection(position);
                    }
                case "item":
                    {
                        var row = Row(FindView<RecyclerView>(device, Arg(1)), Arg(1), Integer(Arg(2)));
                        var target = words.Count > 3 ? FindIn(device, row, Arg(3)) : row;
                        return target.Tap;
                    }
                case "scroll":
                    {
                        var list = FindView<RecyclerView>(device, Arg(1));
                        return list.ScrollToEnd;
                    }
                case "tab":
                    {
                        var tabs = ScreenPrinter.Visible(device.CurrentActivity).OfType<TabLayout>().FirstOrDefault() ?? throw new CommandException("no tabs on screen");
                        var position = Integer(Arg(1));
                        if (position < 0 || position >= tabs.TabCount)
                            throw new CommandException("there is no tab " + position);
                        return () => tabs.SelectTab(position);
                    }
                case "page":
                    {
                        var pager = words.Count > 2 ? FindView<ViewPager>(device, Arg(2))
                            : ScreenPrinter.Visible(device.CurrentActivity).OfType<ViewPager>().FirstOrDefault() ?? throw new CommandException("no pager on screen");
                        var position = Integer(Arg(1));
                        return () => pager.SetCurrentItem(position, true);
                    }
                case "slide":
                    {
                        var view = FindView<View>(device, Arg(1));
                        if (view is RangeSlider.RangeSliderView slider)
                        {
                            var thumb = Arg(2).ToLowerInvariant();
                            var value = Integer(Arg(3));
                            if (thumb != "left" && thumb != "right")
                                throw new CommandException("slide ID left|right N");
                            return () => slider.Slide(thumb == "left", value);
                        }
                        if (view is SeekBar seekBar)
                        {
                            var value = Integer(Arg(words.Count > 3 ? 3 : 2));
                            return () => seekBar.SetProgress(value, true);
                        }
                        throw new CommandException(Arg(1) + " is not a slider");
                    }
            }
            throw new CommandException("unknown command `" + name + "`; " + Help);
        }

        static void CheckUncovered(Device device)
        {
            var activity = device.CurrentActivity ?? throw new CommandException("no activity is open");
            if (device.OpenDialog != null)
                throw new CommandException("a dialog covers the screen: answer it with `dialog ...` or `back`");
            if (device.Popup != null && device.Popup.Value.owner == activity)
                throw new CommandException("a popup menu is open: choose with `menu ID` or close it with `back`");
            if (device.Hud != null && device.Hud.Value.owner == activity)
                throw new CommandException("the loading overlay covers the screen");
        }

        /// <summary>
        /// The first visible view with this id name, or (for "text") with this text; where views
        /// share an id, the first of the wanted kind (a T, or an EditText to type in).
        /// </summary>
        static View Row(RecyclerView list, string name, int position)
        {
            if (position < 0 || position >= list.Rows.Count)
                throw new CommandException(name + " has no row " + position + " (it shows " + list.Rows.Count + ")");
            return list.Rows[position].ItemView;
        }

        static T FindView<T>(Device device, string target, Type wanted = null) where T : View
        {
            var found = FindIn(device, device.CurrentActivity.Window.DecorView, target, wanted ?? typeof(T));
            return found as T ?? throw new CommandException(target + " is a " + found.GetType().Name + ", not a " + typeof(T).Name);
        }

        static View FindIn(Device device, View root, string target, Type wanted = null)
        {
            var visible = ScreenPrinter.Visible(root);
            if (target.StartsWith("\""))
            {
                var text = Unquote(target);
                return visible.FirstOrDefault(v => v is TextView t && t.Text == text) ?? throw new CommandException("no visible view shows \"" + text + "\"");
            }
            var id = int.TryParse(target, out var number) ? number : device.Table.KnownId(target);
            return visible.FirstOrDefault(v => v.Id == id && wanted != null && wanted.IsInstanceOfType(v)) ?? visible.FirstOrDefault(v => v.Id == id)
                ?? throw new CommandException("no visible view " + target);
        }

        static List<(string text, int start)> Split(string line)
        {
            var words = new List<(string, int)>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i]))
                {
                    i++;
                    continue;
                }
                int start = i;
                if (line[i] == '"')
                {
                    i = line.IndexOf('"', i + 1);
                    i = i < 0 ? line.Length : i + 1;
                }
                else
                {
                    while (i < line.Length && !char.IsWhiteSpace(line[i]))
                        i++;
                }
                words.Add((line.Substring(start, i - start), start));
            }
            return words;
        }

        static string Unquote(string text)
        {
            return text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
        }

        static int Integer(string text)
        {
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : throw new CommandException("not a number: " + text);
        }

        static double Number(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : throw new CommandException("not a number: " + text);
        }
    }
}
