/*
 * Base for the app's portrait activities. It wraps each activity's context with Calligraphy so the
 * default font applies, and it offers a loading dialog and a connectivity check that can alert the
 * user.
 */
using Android.App;
using Android.Content;
using Android.Support.V4.App;
using CyreNia.Droid.Views.Helpers;
using Plugin.CurrentActivity;
using UK.CO.Chrisjenx.Calligraphy;

namespace CyreNia.Droid
{
    [Activity(Label = "BaseActivity" ,ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class BaseActivity : FragmentActivity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading,"LoadingText");
        }


        protected override void AttachBaseContext(Context @base)
        {
            // Wrapping must happen here, before the activity inflates any views, for the font to
            // reach them.
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }

        public bool IsNetworkAvailable(bool showMessage = true)
        {
            var connected = Plugin.Connectivity.CrossConnectivity.Current.IsConnected;
            // The alert is shown on the tracked current activity, and only when offline and
            // showMessage is true; the result is returned either way.
            if (!connected & showMessage) DialogsHelper.Alert(CrossCurrentActivity.Current.Activity, "الاتصال بالإنترنت غير متاح. تأكد من الاتصال ثم حاول مرة أخرى", okText: "OK");
            return connected;
        }
    }
}
