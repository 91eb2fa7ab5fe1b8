// Stand-in for Android.Locations: a position fix and the platform location listener.
using System;

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2
    }

    public class Location : Java.Lang.Object
    {
        public Location(string provider)
        {
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras);
    }

    public class LocationManager : Java.Lang.Object
    {
        /// <summary>
        /// This stub's body is empty, whereas Android stops sending updates to the listener.
        /// </summary>
        public void RemoveUpdates(ILocationListener listener)
        {
        }
    }
}
