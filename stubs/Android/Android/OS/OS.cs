// Stand-in for Android.OS: the saved-state bundle (always null here, nothing is restored), the
// window token, and the platform version the screens test.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        N = 24
    }

    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.N; }
            }
        }
    }
}
