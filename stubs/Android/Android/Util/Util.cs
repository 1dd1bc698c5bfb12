// Stand-in for Android.Util: the attribute set that views are inflated with, display metrics,
// text size units and the log (written nowhere).
using System.Collections.Generic;

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }

        string GetAttributeValue(string namespaceUri, string name);
    }

    /// <summary>
    /// The attributes of one layout element, as the inflater hands them to a view.
    /// </summary>
    internal sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly Dictionary<string, string> values;

        public AttributeSet(Dictionary<string, string> values)
        {
            this.values = values;
        }

        public int AttributeCount
        {
            get { return values.Count; }
        }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            return values.TryGetValue("{" + namespaceUri + "}" + name, out var value) ? value : null;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 2f;
    }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            return 0;
        }
    }
}
