/*
 * Runs as a started Android service that gets device positions through the Google Play services
 * fused location API and passes each one to a shared LocationViewModel for saving. OnStartCommand
 * holds a static lock while it checks fine-location permission on Android M and above, asking
 * through the Main activity when it is missing. It then builds and connects a GoogleApiClient,
 * whose OnConnected callback runs a location settings check before starting updates. Fixes from
 * both listener interfaces go through HandleReceivedLocation. OnDestroy, under the same lock,
 * disconnects and releases the client.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Gms.Location;
using Android.Runtime;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers;
using Welbeza.Mobile.ORD.ViewModels;
using System;
using Android.Gms.Common;
using Android.Gms.Common.Apis;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.UI
{
    [Service]
    [IntentFilter(actions: new[] { "com.obraro.allavex.LocationService" })]
    public class LocationService : Service, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener, Android.Gms.Location.ILocationListener, Android.Locations.ILocationListener
    {
        // Static and shared by all service instances; the constructor creates it only when it is
        // still null, using the application context, so later instances reuse it.
        public static LocationViewModel locationViewModel;
        private GoogleApiClient apiClient;

        // Held by both OnStartCommand and OnDestroy, so their work on apiClient runs one call at a
        // time.
        public static readonly object _lock = new object();
        protected LocationManager locationManager;

        public LocationService()
        {
            if (locationViewModel == null)
                locationViewModel = new LocationViewModel(Application.Context);
        }

        // Every path returns RedeliverIntent, so if the system kills the service it restarts it
        // with the same intent.
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            lock (_lock)
            {
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
                {
                    // Main.Context holds the Main activity last set in its OnCreate or OnResume;
                    // without one the permission request can't be shown, so this start ends here.
                    var activity = Main.Context as Activity;
                    if (activity == null)
                        return StartCommandResult.RedeliverIntent;

                    if (!GenericHelpers.HasPermission(activity, global::Android.Manifest.Permission.AccessFineLocation))
                    {
                        var requestPermissions = new[] { global::Android.Manifest.Permission.AccessCoarseLocation, global::Android.Manifest.Permission.AccessFineLocation, global::Android.Manifest.Permission.CallPhone, global::Android.Manifest.Permission.ReadPhoneState };
                        // Requests coarse and fine location plus the phone permissions in one
                        // request with request code 0; this start command then returns without
                        // connecting.
                        activity.RequestPermissions(requestPermissions, 0);
                        return StartCommandResult.RedeliverIntent;
                    }
                }

                if (IsGooglePlayServicesInstalled())
                {
                    // The client is built once and kept across start commands; this service serves
                    // as its connection callback and its failure listener.
                    if (apiClient == null)
                        apiClient = new GoogleApiClient.Builder(this, this, this).AddApi(LocationServices.API).Build();

                    // if the client is not connected, connect
                    if (apiClient?.IsConnected == false)
                        // connect with the api client.  This eventually calls OnConnected
                        apiClient.Connect();
                    else if (apiClient == null)
                        StopSelf();
                }
                else
                    StopSelf();
            }
           
            return StartCommandResult.RedeliverIntent;
        }

        private bool IsGooglePlayServicesInstalled()
        {
            var result = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            return result == ConnectionResult.Success;
        }

        public void OnConnected(Bundle bundle)
        {
            this.StartLocationUpdates();
        }

        private void StartLocationUpdates()
        {
            // A GPS interval of 0, a missing client or a lost connection stops the service instead
            // of requesting updates.
            if (ORDServiceLocator.AppState.GPSUpdatesInterval == 0 || apiClient == null || !apiClient.IsConnected)
            {
                StopSelf();
                return;
            }

            var locationRequest = new LocationRequest();
            // The fastest and the normal interval both take the same app-state value, which
            // LocationRequest reads as milliseconds.
            locationRequest.SetFastestInterval(ORDServiceLocator.AppState.GPSUpdatesInterval);
            locationRequest.SetInterval(ORDServiceLocator.AppState.GPSUpdatesInterval);
            locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);

            var locationSettingsBuilder = new LocationSettingsRequest.Builder().AddLocationRequest(locationRequest);
            // SetAlwaysShow gives the resolution dialog no "never" option; Bluetooth LE is not
            // required.
            locationSettingsBuilder.SetAlwaysShow(true);
            locationSettingsBuilder.SetNeedBle(false);

            LocationServices.SettingsApi.CheckLocationSettings(apiClient, locationSettingsBuilder.Build()).SetResultCallback(new Android.Gms.Common.Apis.ResultCallback<LocationSettingsResult>(result =>
            {
                try
                {
                    // When GPS is already usable the status code is not looked at and updates
                    // start at once.
                    if (result.LocationSettingsStates.IsGpsUsable)
                    {
                        LocationServices.FusedLocationApi.RequestLocationUpdates(this.apiClient, locationRequest, this);
                        return;
                    }

                    var status = result.Status;
                    switch (status.StatusCode)
                    {
                        case CommonStatusCodes.Success:
                            LocationServices.FusedLocationApi.RequestLocationUpdates(this.apiClient, locationRequest, this);
                            break;
                        case LocationSettingsStatusCodes.ResolutionRequired:
                            // Resolving needs an activity to show the system location-settings
                            // dialog; with no Main activity the service stops.
                            var activity = Main.Context as Activity;
                            if (activity == null)
                            {
                                StopSelf();
                                return;
                            }

                            if (!result.LocationSettingsStates.IsGpsUsable)
                            {
                                // Shows the settings dialog and returns without requesting
                                // updates.
                                status.StartResolutionForResult(activity, 1000);
                                return;
                            }
                            
                            LocationServices.FusedLocationApi.RequestLocationUpdates(this.apiClient, locationRequest, this);
                            break;
                        case LocationSettingsStatusCodes.SettingsChangeUnavailable:
                            // The issue cannot be resolved, so the service stops
                            StopSelf();
                            break;
                    }
                }
                catch
                {
                    // Any exception in the callback falls back to requesting updates directly
                    // while the client is still connected; otherwise the service stops.
                    if (apiClient != null && apiClient.IsConnected && locationRequest != null)
                        LocationServices.FusedLocationApi.RequestLocationUpdates(apiClient, locationRequest, this);
                    else
                        StopSelf();
                }

            }));
        }

        private void HandleReceivedLocation(Location location)
        {
            if (locationViewModel == null)
                return;

            // Id is always 1, and Time is the device's local time when the fix is handled, not the
            // fix's own timestamp; Comment carries the user name.
            var info = new LocationInfo()
            {
                Id = 1,
                Latitude = location.Latitude,
                Longitude = location.Longitude,
                Time = DateTime.Now,
                Comment = ORDServiceLocator.AppState.UserName
            };

            // A ResourceId of -1 drops the fix without saving.
            if (ORDServiceLocator.AppState.ResourceId != -1)
                locationViewModel.SaveGpsLocation(info);
        }

        public override IBinder OnBind(Intent intent)
        {
            // Returning null leaves the service unbindable, so it can only be started.
            return null;
        }

        public override void OnDestroy()
        {
            lock (_lock)
            {
                // The fused client is disconnected before it is disposed, and then cleared so that
                // a later start builds a new one.
                if (locationManager != null)
                {
                    locationManager.RemoveUpdates(this);
                    locationManager.Dispose();
                }

                if (apiClient != null)
                {
                    if (apiClient.IsConnected)
                        apiClient.Disconnect();

                    apiClient.Dispose();
                    apiClient = null;
                }
            }
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
        }

        public void OnConnectionSuspended(int i)
        {
        }

        // Both listener interfaces share one handler, so fused and platform fixes are treated the
        // same way.
        void Android.Gms.Location.ILocationListener.OnLocationChanged(Location location)
        {
            this.HandleReceivedLocation(location);
        }
        
        void Android.Locations.ILocationListener.OnLocationChanged(Location location)
        {
            this.HandleReceivedLocation(location);
        }

        // Disabling the provider watched by the platform listener stops the service.
        void Android.Locations.ILocationListener.OnProviderDisabled(string provider)
        {
            StopSelf();
        }

        void Android.Locations.ILocationListener.OnProviderEnabled(string provider)
        {
        }

        void Android.Locations.ILocationListener.OnStatusChanged(string provider, Availability status, Bundle extras)
        {
        }
    }
}
