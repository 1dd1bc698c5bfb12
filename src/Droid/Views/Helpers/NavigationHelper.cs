/*
 * Turns navigation item selections into activity intents and runs app-wide navigation actions.
 * Navigate handles the mainMenu and menu item ids, and NavigateGuest handles the side-menu ids.
 * Both only build the intent and return null for an unknown item, leaving the start to the caller.
 * LogoutApp and NavigateToGoogelMap start their activity themselves from the current activity
 * tracked by Plugin.CurrentActivity, which must be set when they run.
 */
using Android.Content;
using Android.Support.Design.Widget;
using Android.Widget;
using CyreNia.Droid.Views.Contact;
using CyreNia.Droid.Views.Jobs;
using CyreNia.Droid.Views.Main;
using CyreNia.Droid.Views.Profile;
using CyreNia.Droid.Views.Programs;
using CyreNia.Droid.Views.Settings;
using CyreNia.Enums;
using CyreNia.Models;
using CyreNia.Web;
using Plugin.CurrentActivity;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace CyreNia.Droid.Views.Helpers
{
    public static class NavigationHelper
    {
        public static Intent Navigate(Context context, NavigationView.NavigationItemSelectedEventArgs e)
        {
            // Stays null when the item id matches no case, so callers must check it before
            // StartActivity.
            Intent intent = null;
            switch (e.MenuItem.ItemId)
            {
                // Each destination is reached from two item ids, a mainMenu one and a menu one.
                case Resource.Id.mainMenuHome:
                case Resource.Id.menuHome:
                    intent = new Intent(context, typeof(MainActivity));
                    break;

                case Resource.Id.mainMenuProfile:
                case Resource.Id.menuProfile:
                    intent = new Intent(context, typeof(ProfileActivity));
                    break;

                case Resource.Id.mainMenuPrograms:
                case Resource.Id.menuPrograms:
                    intent = new Intent(context, typeof(ProgramsActivity));
                    break;

                case Resource.Id.mainMenuJobs:
                case Resource.Id.menuJobSearch:
                    intent = new Intent(context, typeof(JobsActivity));
                    break;
                case Resource.Id.mainMenuContactUs:
                case Resource.Id.menuContactUs:
                    intent = new Intent(context, typeof(ContactActivity));
                    break;
                case Resource.Id.mainMenuSettings:
                case Resource.Id.menuSetting:
                    intent = new Intent(context, typeof(SettingsActivity));
                    break;

            }

            return intent;
        }

        public static Intent NavigateGuest(Context context, NavigationView.NavigationItemSelectedEventArgs e)
        {
            Intent intent = null;
            switch (e.MenuItem.ItemId)
            {
                // Ids don't always match their activity by name: side_avenue_activity opens
                // ContactActivity and side_ouraccomplishments opens SettingsActivity.
                case Resource.Id.side_menu_sign_in:
                    intent = new Intent(context, typeof(SignIn.SignInActivity));
                    break;
                case Resource.Id.side_menu_home:
                    intent = new Intent(context, typeof(SearchGuest.SearchGuestActivity));
                    break;
                case Resource.Id.side_menu_new_activity:
                    intent = new Intent(context, typeof(ProgramsActivity));
                    break;
                case Resource.Id.side_menu_searchforjobs:
                    intent = new Intent(context, typeof(SearchMain.SearchMainActivity));
                    break;
                case Resource.Id.side_avenue_activity:
                    intent = new Intent(context, typeof(ContactActivity));
                    break;
                case Resource.Id.side_ouraccomplishments:
                    intent = new Intent(context, typeof(SettingsActivity));
                    break;


            }

            return intent;
        }


        public async static Task LogoutApp(Context conext)
        {
            try
            {
                #region Unregister User

                // The unregister result isn't inspected; only an exception stops the navigation
                // below, and it is rethrown to the caller.
                var unreg = await AWWebClient.Instance.UnRegisterUser();


                #endregion

                var intent = new Intent(conext, typeof(SignIn.SignInActivity));
                // ClearTop: if a SignInActivity is already in the task, the activities above it
                // are finished and it is brought forward.
                intent.SetFlags(ActivityFlags.ClearTop);
                // Started from the current activity, not the passed context, which only builds the
                // intent.
                Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.StartActivity(intent);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        internal static void NavigateToGoogelMap(double lat, double lon)
        {
            // Invariant culture keeps a dot as the decimal separator: lat 24.5, lon 54.3 gives
            // geo:24.5,54.3, where a comma-decimal culture would give geo:24,5,54,3 and break the
            // pair.
            Android.Net.Uri gmmIntentUri = Android.Net.Uri.Parse($"geo:{Convert.ToString(lat, CultureInfo.InvariantCulture)},{Convert.ToString(lon, CultureInfo.InvariantCulture)}");
            // ActionView with a geo URI opens whichever installed app handles geo links.
            Intent mapIntent = new Intent(Intent.ActionView, gmmIntentUri);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.StartActivity(mapIntent);
        }
    }
}
