/*
 * Sets up the Android application. On create it installs a default font through Calligraphy and
 * registers itself for activity lifecycle callbacks. Those callbacks keep CrossCurrentActivity
 * pointing at the activity most recently created, started or resumed. StartNStack is called
 * separately: it initialises NStack, loads a bundled fallback, requests ar-SA translations and
 * stores the result in the static Translation field for the rest of the app.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using CyreNia.Droid.Views;
using CyreNia.Models;
using UK.CO.Chrisjenx.Calligraphy;
using Xamarin;
using IAppOpenProvider = NStackPortable.IAppOpenProvider;
using NStackPortable;
using Plugin.CurrentActivity;
using CyreNia.Common;
using System.Threading.Tasks;
using NStackPortable.Models.AppOpen;


namespace CyreNia.Droid
{
    [Application]
    public class App : Application
    , Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Shared app-wide and null until StartNStack stores a result.
        /// </summary>
        public static Translation Translation;
        public App(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {

        }

        

        public override async void OnCreate()
        {
            base.OnCreate();

            CalligraphyConfig.InitDefault(
                new CalligraphyConfig.Builder()
                    .SetDefaultFontPath("fonts/DroidKufi-Regular.ttf")
                    .SetFontAttrId(Resource.Attribute.fontPath)
                    .Build()
            );
           
			
			// Without this registration the OnActivity callbacks below never run, so
			// CrossCurrentActivity would not follow the visible screen; OnTerminate removes it
			// again.
			RegisterActivityLifecycleCallbacks ((IActivityLifecycleCallbacks)this);
			
        }
		
		
		 public override void OnTerminate ()
        {

            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks ((IActivityLifecycleCallbacks)this);
        }

        public static async Task StartNStack()

        {
            try {

                NStackPortable.NStack<Translation>.Init(Constants.NSTACK_APPID, Constants.NSTACK_RESTKEY);

                // The bundled fallback is loaded before the network call so it is at hand if the
                // update brings nothing.
                var cachedAppOpen = await NStackPortable.NStack<Translation>.Instance().Load("fallback.json");

                AppOpen<Translation> response = await NStackPortable.NStack<Translation>.Instance().AppOpenProvider.Update("ar-SA");

                // The network result wins whenever it carries a translation; otherwise the cached
                // fallback is used.
                if (response?.Data?.Translate != null)
                    Translation = response.Data.Translate;
                else
                    Translation = cachedAppOpen.Data.Translate;
            }
            catch (Exception ex)
            {
                // Any failure, including a fallback with no data, ends here, and Translation keeps
                // whatever value it had before.
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        public void OnActivityCreated (Activity activity, Bundle savedInstanceState)
        {
            // Tracking the newest activity lets code such as BaseActivity.IsNetworkAvailable find
            // a screen to show dialogs on.
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed (Activity activity)
        {
        }

        public void OnActivityPaused (Activity activity)
        {
        }

        public void OnActivityResumed (Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState (Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted (Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped (Activity activity)
        {
        }
		 
	
		
    }
}
