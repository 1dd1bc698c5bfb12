// Part of the device, standing in for the resource table that Android builds from an app's
// res/ folder: names and values come from the app's Resource constants (by reflection), the
// files from Resources/ and Assets/ next to the app assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Device
{
    internal sealed class ResourceTable
    {
        readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, string>> byValue = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public ResourceTable(Assembly app)
        {
            Directory = Path.GetDirectoryName(app.Location);
            var type = app.GetType(app.GetCustomAttribute<ResourceDesignerAttribute>().FullName, true);
            foreach (var kind in type.GetNestedTypes())
            {
                var names = byName[kind.Name] = new Dictionary<string, int>();
                var reverse = byValue[kind.Name] = new Dictionary<int, string>();
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var value = (int)field.GetValue(null);
                    names[field.Name] = value;
                    reverse.TryAdd(value, field.Name);
                }
            }
            foreach (var file in System.IO.Directory.GetFiles(Path.Combine(Directory, "Resources", "values"), "*.xml"))
            {
                foreach (var element in XDocument.Load(file).Root.Elements())
                    values[element.Name.LocalName + "/" + (string)element.Attribute("name")] = element.Value;
            }
        }

        public string Directory { get; }

        /// <summary>
        /// The constant's name for a value of a Resource class ("Id", "Layout"...), or null.
        /// </summary>
        public string Name(string kind, int value)
        {
            return byValue.TryGetValue(kind, out var names) && names.TryGetValue(value, out var name) ? name : null;
        }

        public int Value(string kind, string name)
        {
            return byName.TryGetValue(kind, out var names) && names.TryGetValue(name, out var value) ? value : throw new InvalidOperationException("no resource " + kind + "." + name);
        }

        /// <summary>
        /// The value of an id name that the app or its layouts know; the device's commands name
        /// views by it.
        /// </summary>
        public int KnownId(string name)
        {
            return byName.TryGetValue("Id", out var names) && names.TryGetValue(name, out var value) ? value : throw new Android.Device.CommandException("unknown id " + name);
        }

        /// <summary>
        /// "@+id/x", "@id/x", "@menu/x"... to the value of the resource of that kind.
        /// </summary>
        public int Reference(string reference, string kind)
        {
            return Value(kind, reference.Substring(reference.IndexOf('/') + 1));
        }

        public string LayoutPath(int layout)
        {
            var name = Name("Layout", layout) ?? throw new InvalidOperationException("no layout with value 0x" + layout.ToString("x"));
            return ExistingFile(Path.Combine(Directory, "Resources", "layout", name + ".axml"));
        }

        public string MenuPath(int menu)
        {
            var name = Name("Menu", menu) ?? throw new InvalidOperationException("no menu with value 0x" + menu.ToString("x"));
            return ExistingFile(Path.Combine(Directory, "Resources", "menu", name + ".xml"));
        }

        public string AssetPath(string file)
        {
            return ExistingFile(Path.Combine(Directory, "Assets", file));
        }

        public Android.Graphics.Color Color(int id)
        {
            var name = Name("Color", id) ?? throw new InvalidOperationException("no colour with value 0x" + id.ToString("x"));
            if (!values.TryGetValue("color/" + name, out var text))
                throw new InvalidOperationException("no colour " + name + " in values/colors.xml");
            var hex = text.Trim().TrimStart('#');
            if (hex.Length == 6)
                hex = "ff" + hex;
            return new Android.Graphics.Color(unchecked((int)uint.Parse(hex, NumberStyles.HexNumber)));
        }

        static string ExistingFile(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("missing " + path, path);
            return path;
        }
    }
}
