// Stand-in for Android.Util: the attribute set that views are inflated with, display metrics,
// text size units and the log (written nowhere).
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Dip = 1
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }

    /// <summary>
    /// The attributes of one layout element, as the inflater hands them to a view's constructor.
    /// </summary>
    internal sealed class AttributeSet : Java.Lang.Object, IAttributeSet
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; } = 2f;
    }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            return 0;
        }
    }
}
