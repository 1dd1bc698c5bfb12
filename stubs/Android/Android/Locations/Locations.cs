// Stand-in for Android.Locations: the device's position (the `location` command sets it) and a
// geocoder that names a position after the nearest place the device knows (from `location ...
// NAME` and `place`); with no known place it finds nothing.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public sealed class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        internal LocationManager()
        {
        }

        public Location GetLastKnownLocation(string provider)
        {
            return Android.Device.Device.Running.Location;
        }
    }

    public sealed class Address : Java.Lang.Object
    {
        public Address(string locality, double latitude, double longitude)
        {
            Locality = locality;
            Latitude = latitude;
            Longitude = longitude;
        }

        public string Locality { get; }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public sealed class Geocoder : Java.Lang.Object
    {
        public Geocoder(Context context)
        {
        }

        public Task<IList<Address>> GetFromLocationAsync(double latitude, double longitude, int maxResults)
        {
            IList<Address> found = Android.Device.Device.Running.Places
                .OrderBy(p => (p.Latitude - latitude) * (p.Latitude - latitude) + (p.Longitude - longitude) * (p.Longitude - longitude))
                .Take(maxResults).ToList();
            return Task.FromResult(found);
        }
    }
}
