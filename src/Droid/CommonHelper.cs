using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using CyreNia.Droid.Views.Main;
using CyreNia.Droid.Views.Terms;
using CyreNia.Helpers;
using CyreNia.Models;
using Plugin.Connectivity;
using Plugin.CurrentActivity;

namespace CyreNia.Droid
{
    /// <summary>
    /// Connectivity, the screen that follows the obligations, posting ages and the device's place.
    /// </summary>
    public static class CommonHelper
    {
        public static bool CheckNetworkConnectivity()
        {
            return CrossConnectivity.Current.IsConnected;
        }

        /// <summary>
        /// Keeps the member's obligations for the terms screen, which shows them and leads on to
        /// the questionnaire or the home screen. With none loaded the home screen opens.
        /// </summary>
        public static Intent ProcessPSO(Activity activity, ObligationContainer obligationContainer)
        {
            TmpObject.ObligationContainer = obligationContainer;
            return new Intent(activity, obligationContainer == null ? typeof(MainActivity) : typeof(TermsActivity));
        }

        /// <summary>
        /// How long ago a date was, in days; empty when the date can't be read.
        /// </summary>
        public static string GetDateDifference(string date)
        {
            var value = ParserHelper.ToDateTime(date);
            if (value == null)
            {
                return string.Empty;
            }
            var days = (DateTime.Today - value.Value.Date).Days;
            return days <= 0 ? "اليوم" : "منذ " + days + " يوم";
        }

        /// <summary>
        /// The device's last known place: its name, latitude and longitude; null when the device
        /// has no position.
        /// </summary>
        public static async Task<List<string>> GetCurrentLocationWithCoordinates()
        {
            var locationManager = (LocationManager)CrossCurrentActivity.Current.Activity.GetSystemService(Context.LocationService);
            var location = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (location == null)
            {
                return null;
            }
            return await GetLocationWithCoordinates(location.Latitude, location.Longitude);
        }

        /// <summary>
        /// The name of the place at the coordinates, then the coordinates; empty when no place is
        /// found there.
        /// </summary>
        public static async Task<List<string>> GetLocationWithCoordinates(double latitude, double longitude)
        {
            var addresses = await new Geocoder(CrossCurrentActivity.Current.Activity).GetFromLocationAsync(latitude, longitude, 1);
            if (addresses == null || addresses.Count == 0)
            {
                return new List<string>();
            }
            return new List<string> { addresses[0].Locality, latitude.ToString(), longitude.ToString() };
        }
    }
}
