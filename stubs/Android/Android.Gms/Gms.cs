// Stand-in for Google Play services location: the phone's position fixes go to the listeners that
// requested updates through a connected client.
using System;
using Android.Content;
using Android.Host;
using Android.OS;

namespace Android.Gms.Common
{
    public class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    /// <summary>Play services are installed on the stand-in.</summary>
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }
    }
}

namespace Android.Gms.Common.Apis
{
    public static class CommonStatusCodes
    {
        public const int Success = 0;
        public const int ResolutionRequired = 6;
    }

    public class Api : Java.Lang.Object
    {
    }

    public class Statuses : Java.Lang.Object, IResult
    {
        public int StatusCode { get; internal set; }

        public Statuses Status
        {
            get { return this; }
        }

        /// <summary>
        /// Empty in this stub; in Play services it starts the resolution activity, whose answer
        /// comes back with requestCode.
        /// </summary>
        public void StartResolutionForResult(Android.App.Activity activity, int requestCode)
        {
        }
    }

    public interface IResult
    {
        Statuses Status { get; }
    }

    public class ResultCallback<T> : Java.Lang.Object where T : IResult
    {
        internal readonly Action<T> Callback;

        public ResultCallback(Action<T> callback)
        {
            Callback = callback;
        }
    }

    public class PendingResult<T> : Java.Lang.Object where T : IResult
    {
        private readonly T result;

        internal PendingResult(T result)
        {
            this.result = result;
        }

        /// <summary>The result arrives after the current callbacks, on the main thread.</summary>
        public void SetResultCallback(ResultCallback<T> callback)
        {
            Phone.Post(() => callback.Callback(result));
        }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        private readonly IConnectionCallbacks callbacks;

        private GoogleApiClient(IConnectionCallbacks callbacks)
        {
            this.callbacks = callbacks;
        }

        public interface IConnectionCallbacks
        {
            void OnConnected(Bundle connectionHint);
            void OnConnectionSuspended(int cause);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(Android.Gms.Common.ConnectionResult result);
        }

        public bool IsConnected { get; private set; }

        /// <summary>Connects after the current callbacks and then calls OnConnected.</summary>
        public void Connect()
        {
            Phone.Post(() =>
            {
                IsConnected = true;
                callbacks.OnConnected(null);
            });
        }

        public void Disconnect()
        {
            IsConnected = false;
            Phone.Locations.RemoveAll(this);
        }

        public class Builder : Java.Lang.Object
        {
            private readonly IConnectionCallbacks callbacks;

            /// <summary>
            /// The failure listener is ignored here, so it is never called; Play services report
            /// failed connections to it.
            /// </summary>
            public Builder(Context context, IConnectionCallbacks connectedListener, IOnConnectionFailedListener connectionFailedListener)
            {
                callbacks = connectedListener;
            }

            public Builder AddApi(Api api)
            {
                return this;
            }

            public GoogleApiClient Build()
            {
                return new GoogleApiClient(callbacks);
            }
        }
    }
}

namespace Android.Gms.Location
{
    using Android.Gms.Common.Apis;

    public interface ILocationListener
    {
        void OnLocationChanged(Android.Locations.Location location);
    }

    public class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        public long Interval { get; private set; }
        public long FastestInterval { get; private set; }
        public int Priority { get; private set; }

        public LocationRequest SetInterval(long millis)
        {
            Interval = millis;
            return this;
        }

        public LocationRequest SetFastestInterval(long millis)
        {
            FastestInterval = millis;
            return this;
        }

        public LocationRequest SetPriority(int priority)
        {
            Priority = priority;
            return this;
        }
    }

    public class LocationSettingsRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddLocationRequest(LocationRequest request)
            {
                return this;
            }

            public Builder SetAlwaysShow(bool show)
            {
                return this;
            }

            public Builder SetNeedBle(bool needBle)
            {
                return this;
            }

            public LocationSettingsRequest Build()
            {
                return new LocationSettingsRequest();
            }
        }
    }

    public class LocationSettingsStates : Java.Lang.Object
    {
        public bool IsGpsUsable { get; internal set; }
    }

    public class LocationSettingsResult : Java.Lang.Object, IResult
    {
        public Statuses Status { get; internal set; }
        public LocationSettingsStates LocationSettingsStates { get; internal set; }
    }

    public static class LocationSettingsStatusCodes
    {
        public const int ResolutionRequired = 6;
        public const int SettingsChangeUnavailable = 8502;
    }

    public interface ISettingsApi
    {
        PendingResult<LocationSettingsResult> CheckLocationSettings(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest);
    }

    public interface IFusedLocationProviderApi
    {
        PendingResult<Statuses> RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener);
    }

    /// <summary>The stand-in's GPS is on, so the settings always allow updates.</summary>
    public static class LocationServices
    {
        public static readonly Api API = new Api();
        public static readonly ISettingsApi SettingsApi = new Settings();
        public static readonly IFusedLocationProviderApi FusedLocationApi = new Fused();

        private class Settings : ISettingsApi
        {
            public PendingResult<LocationSettingsResult> CheckLocationSettings(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest)
            {
                return new PendingResult<LocationSettingsResult>(new LocationSettingsResult
                {
                    Status = new Statuses { StatusCode = CommonStatusCodes.Success },
                    LocationSettingsStates = new LocationSettingsStates { IsGpsUsable = true }
                });
            }
        }

        private class Fused : IFusedLocationProviderApi
        {
            public PendingResult<Statuses> RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener)
            {
                Phone.Locations.Add(client, listener);
                // Null in this stub, where Play services return a PendingResult for the request.
                return null;
            }
        }
    }
}
