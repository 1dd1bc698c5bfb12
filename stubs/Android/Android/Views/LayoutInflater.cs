// Stand-in for Android.Views.LayoutInflater: builds the views of Resources/layout/<name>.axml
// (next to the app assembly) by element name, each through its (Context, IAttributeSet)
// constructor. It honours android:id, android:text, android:hint, android:imeOptions,
// android:visibility, android:checked and app:menu (on a NavigationView); other attributes are
// ignored.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Views.InputMethods;
using Android.Widget;
using DeviceEngine = Android.Device.Device;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        internal static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var table = DeviceEngine.Running.Table;
            // The layout is read as an XML file at run time, while the real inflater reads
            // compiled binary XML from the app's resources.
            var path = table.LayoutPath(resource);
            View view;
            try
            {
                view = Create(XDocument.Load(path).Root);
            }
            catch (Exception ex) when (!(ex is InflateException))
            {
                throw new InflateException("layout " + table.Name("Layout", resource) + ": " + ex.Message, ex);
            }
            // When a root is given but attachToRoot is false, the real inflater still uses the
            // root to give the view its layout parameters, whereas here the root is then ignored.
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View Create(XElement element)
        {
            var table = DeviceEngine.Running.Table;
            var name = element.Name.LocalName;
            var id = (string)element.Attribute(AndroidNs + "id");
            var type = FindType(name);
            var constructor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) ?? throw new InflateException(type.FullName + " has no (Context, IAttributeSet) constructor");
            // Each view gets a fresh, empty attribute set, so a constructor that reads its
            // attributes sees none of the element's, whereas the real inflater passes the
            // element's own attributes.
            var view = (View)constructor.Invoke(new object[] { context, new AttributeSet() });
            Apply(view, element);
            if (view is ViewGroup group)
            {
                foreach (var child in element.Elements())
                    group.AddView(Create(child));
            }
            if (id != null)
                view.Id = table.Reference(id, "Id");
            var visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            return view;
        }

        static void Apply(View view, XElement element)
        {
            var table = DeviceEngine.Running.Table;
            string Attr(string name) => (string)element.Attribute(AndroidNs + name);
            if (view is TextView textView)
            {
                if (Attr("text") != null)
                    textView.Text = Attr("text");
                if (Attr("hint") != null)
                    textView.Hint = Attr("hint");
                if (Attr("imeOptions") != null)
                    textView.ImeOptions = Enum.Parse<ImeAction>(Attr("imeOptions").Replace("action", ""), true);
            }
            if (view is CompoundButton button && Attr("checked") != null)
                button.Checked = Attr("checked") == "true";
            var menu = (string)element.Attribute(AppNs + "menu");
            if (view is Android.Support.Design.Widget.NavigationView navigation && menu != null)
                navigation.InflateMenu(table.Reference(menu, "Menu"));
        }

        /// <summary>
        /// A C# full name, else a dotted Java name with each segment capitalised, else a bare
        /// name in Android.Widget, then Android.Views: each in the running app's assembly, then in
        /// this stand-in's.
        /// </summary>
        static Type FindType(string name)
        {
            var candidates = name.Contains('.')
                ? new[] { name, string.Join(".", name.Split('.').Select(s => s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s.Substring(1))) }
                : new[] { "Android.Widget." + name, "Android.Views." + name };
            foreach (var candidate in candidates)
            {
                var type = DeviceEngine.Running.App.GetType(candidate) ?? typeof(LayoutInflater).Assembly.GetType(candidate);
                if (type != null)
                    return type;
            }
            throw new InflateException("no view class for element <" + name + ">");
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }

        public InflateException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
