// Stand-in for AndroidHUD: the loading overlay. The device shows its text on the screen while
// it is up ("-- loading: ...") and it covers the screen until dismissed.
using Android.Content;

namespace AndroidHUD
{
    public enum MaskType
    {
        Black = 3
    }

    public sealed class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        public void Show(Context context, string status, int progress, MaskType maskType)
        {
            var device = Android.Device.Device.Running;
            device.RunOnUiThread(() => device.ShowHud(context, status));
        }

        public void Dismiss(Context context)
        {
            var device = Android.Device.Device.Running;
            device.RunOnUiThread(() => device.Hud = null);
        }
    }
}
