// Stand-in for Android.Graphics and Android.Graphics.Drawables: colours, typefaces, bitmaps and
// drawables are values that the screens pass around; nothing is drawn here.
using Android.Content.Res;

namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0
    }

    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xffff0000)); }
        }

        public static Color White
        {
            get { return new Color(-1); }
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(unchecked((int)0xff000000) | (red << 16) | (green << 8) | blue);
        }

        public static implicit operator int(Color color)
        {
            return color.argb;
        }
    }

    /// <summary>
    /// A font file in the app's assets; it must exist, as on Android.
    /// </summary>
    public class Typeface : Java.Lang.Object
    {
        Typeface()
        {
        }

        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            Android.Device.Device.Running.Table.AssetPath(path);
            return new Typeface();
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int length)
        {
            ByteCount = length;
        }

        public int ByteCount { get; }
    }

    public static class BitmapFactory
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return data == null || length <= 0 ? null : new Bitmap(length);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal Drawable()
        {
        }
    }

    public class StateListDrawable : Drawable
    {
    }
}
