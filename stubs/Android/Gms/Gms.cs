// Stand-in for Google Play Services: maps (Android.Gms.Maps and .Model: a map fragment whose map
// keeps its markers and camera, and raises MapClick when the device taps it), the place picker
// (Android.Gms.Location.Places and .UI: a picker screen the device answers with `place NAME LAT
// LON`), and analytics (Android.Gms.Analytics, .HitBuilders: hits go nowhere).
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        /// <summary>
        /// Gives "lat,lng" in invariant culture, unlike Play Services' LatLng, whose text is
        /// "lat/lng: (lat,lng)".
        /// </summary>
        public override string ToString()
        {
            return Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);
        }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng)
        {
            Position = latlng;
            return this;
        }
    }

    public sealed class Marker : Java.Lang.Object
    {
        internal Marker(LatLng position)
        {
            Position = position;
        }

        public LatLng Position { get; }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public interface IOnMapReadyCallback : Android.Runtime.IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public sealed class GoogleMapOptions : Java.Lang.Object
    {
        /// <summary>
        /// Drops the map type, as the next two methods drop their settings, while the real
        /// GoogleMapOptions keeps each setting for the map it configures.
        /// </summary>
        public GoogleMapOptions InvokeMapType(int mapType)
        {
            return this;
        }

        public GoogleMapOptions InvokeZoomControlsEnabled(bool enabled)
        {
            return this;
        }

        public GoogleMapOptions InvokeCompassEnabled(bool enabled)
        {
            return this;
        }
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom)
        {
            Target = target;
            Zoom = zoom;
        }

        internal LatLng Target { get; }

        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom)
        {
            return new CameraUpdate(latLng, zoom);
        }
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;

        internal GoogleMap()
        {
        }

        public event EventHandler<MapClickEventArgs> MapClick;

        internal CameraUpdate Camera { get; private set; }

        internal List<Marker> Markers { get; } = new List<Marker>();

        public void MoveCamera(CameraUpdate update)
        {
            Camera = update;
        }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(options.Position);
            Markers.Add(marker);
            return marker;
        }

        internal void Click()
        {
            MapClick?.Invoke(this, new MapClickEventArgs());
        }

        /// <summary>
        /// Carries no point, unlike the Play Services binding, whose click arguments give the
        /// tapped LatLng.
        /// </summary>
        public class MapClickEventArgs : EventArgs
        {
        }
    }

    /// <summary>
    /// Its view is a MapView; the device's `tap` on the map (or on its container) clicks the map
    /// at its camera.
    /// </summary>
    public class MapFragment : Android.App.Fragment
    {
        readonly GoogleMap map = new GoogleMap();

        public static MapFragment NewInstance(GoogleMapOptions options)
        {
            // Ignores the options, which the real MapFragment applies to the map it creates.
            return new MapFragment();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new MapView(Activity, map);
        }

        /// <summary>
        /// The map is ready at once: on a phone it is ready long before a network reply, which
        /// here may come back within the same UI work.
        /// </summary>
        public void GetMapAsync(IOnMapReadyCallback callback)
        {
            callback.OnMapReady(map);
        }
    }

    public class MapView : View
    {
        readonly GoogleMap map;

        internal MapView(Context context, GoogleMap map) : base(context)
        {
            this.map = map;
            Click += (s, e) => map.Click();
        }

        internal override string Describe()
        {
            return "map" + (map.Camera == null ? "" : " at " + map.Camera.Target + " zoom " + map.Camera.Zoom.ToString(CultureInfo.InvariantCulture))
                + ", markers: " + string.Join(" ", map.Markers.ConvertAll(m => m.Position.ToString()));
        }
    }
}

namespace Android.Gms.Location.Places
{
    public interface IPlace : Android.Runtime.IJavaObject
    {
        Android.Gms.Maps.Model.LatLng LatLng { get; }
    }
}

namespace Android.Gms.Location.Places.UI
{
    using Android.Gms.Maps.Model;

    public static class PlacePicker
    {
        /// <summary>
        /// The place from the picker's result intent (null when it carries none).
        /// </summary>
        public static IPlace GetPlace(Context context, Intent intent)
        {
            if (intent == null || !intent.Extras.TryGetValue("place_latitude", out var latitude))
                return null;
            return new Place(new LatLng((double)latitude, (double)intent.Extras["place_longitude"]));
        }

        public class IntentBuilder : Java.Lang.Object
        {
            public Intent Build(Activity activity)
            {
                return new Intent(activity, typeof(PlacePickerActivity));
            }
        }

        sealed class Place : Java.Lang.Object, IPlace
        {
            public Place(LatLng latLng)
            {
                LatLng = latLng;
            }

            public LatLng LatLng { get; }
        }

        /// <summary>
        /// The picker's screen; `place NAME LAT LON` picks, `back` cancels.
        /// </summary>
        internal sealed class PlacePickerActivity : Activity
        {
            protected internal override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                Window.Decor.AddView(new TextView(this) { Text = "pick a place: place NAME LAT LON" });
            }

            /// <summary>
            /// Keeps no name; a place from the real picker also has a name and an address.
            /// </summary>
            internal void Pick(double latitude, double longitude)
            {
                var data = new Intent();
                data.PutExtra("place_latitude", latitude);
                data.PutExtra("place_longitude", longitude);
                SetResult(Result.Ok, data);
                Finish();
            }
        }
    }
}

namespace Android.Gms.Analytics
{
    public sealed class GoogleAnalytics : Java.Lang.Object
    {
        public static GoogleAnalytics GetInstance(Context context)
        {
            // Makes a new instance on each call, unlike Play Services, which gives one shared
            // instance for the app.
            return new GoogleAnalytics();
        }

        public Tracker NewTracker(string trackingId)
        {
            return new Tracker();
        }
    }

    public sealed class Tracker : Java.Lang.Object
    {
        public void Send(IDictionary<string, string> hit)
        {
        }
    }
}

namespace Android.Gms.Analytics.HitBuilders
{
    /// <summary>
    /// Builds an empty hit: the tracker sends nothing anyway.
    /// </summary>
    public sealed class ExceptionBuilder : Java.Lang.Object
    {
        public ExceptionBuilder SetDescription(string description)
        {
            return this;
        }

        public ExceptionBuilder SetFatal(bool fatal)
        {
            return this;
        }

        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string>();
        }
    }
}
