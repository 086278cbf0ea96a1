// Stand-in for Google Play Services Maps (Android.Gms.Maps): a map that keeps its camera and markers.
using System.Collections.Generic;
using Android.App;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class MapFragment : Fragment
    {
        internal readonly GoogleMap Map = new GoogleMap();

        public void GetMapAsync(IOnMapReadyCallback callback) => Host.Looper.Post(_ => callback.OnMapReady(Map), null);
    }

    public class GoogleMap : Java.Lang.Object
    {
        internal readonly List<MarkerOptions> Markers = new List<MarkerOptions>();
        internal CameraUpdate Camera;

        public void MoveCamera(CameraUpdate update) => Camera = update;

        /// <summary>
        /// Returns nothing, whereas Google's AddMarker returns the Marker it adds.
        /// </summary>
        public void AddMarker(MarkerOptions options) => Markers.Add(options);

        public void Clear() => Markers.Clear();
    }

    public class CameraUpdate : Java.Lang.Object
    {
        internal LatLng Target;
        internal float Zoom;
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        /// <summary>
        /// Values are stored as given, whereas Google's LatLng clamps latitude to -90..90 and wraps
        /// longitude into -180..180.
        /// </summary>
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override string ToString() => Latitude + "," + Longitude;
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position;
        internal BitmapDescriptor Icon;

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal int ResourceId;
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor { ResourceId = resourceId };
    }
}
