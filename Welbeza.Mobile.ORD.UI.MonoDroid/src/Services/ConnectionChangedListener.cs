/*
 * Reacts to connectivity changes and to the app's sync-alert and timeout-error broadcasts. It
 * recomputes the shared OfflineUsage flag and swaps the online or offline indicator icons on Main
 * and StopsActivity through their static ImgRefresh views. Register stores the activity that
 * OnReceive checks, so it must run before the first broadcast is handled. Otherwise the type check
 * fails and the exception is only reported. ChangeEnabledState switches the whole receiver on or
 * off through the package manager.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Widget;
using Welbeza.Mobile.ORD.ViewModels;
using Welbeza.Mobile.ORD.UI.MonoDroid.UI;
using Java.Lang;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers.GenericHelpers;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.Services
{
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE", "com.obraro.allavex.syncalert", "com.obraro.allavex.timeouterror" })]
    public class ConnectionChangedListener : BroadcastReceiver
    {
        // Captured once at construction and used for drawable lookup in place of the context
        // passed to OnReceive.
        readonly Context usedContext = Application.Context;

        // The 48 icons go on the main screen indicator and the 24 icons go on the stops screen.
        const int offlineDrawableMain = Resource.Drawable.offline_yellow_48;
        const int onlineDrawableMain = Resource.Drawable.online_green_48;
        const int offlineDrawableStops = Resource.Drawable.offline_yellow_24;
        const int onlineDrawableStops = Resource.Drawable.online_green_24;

        // Static, so the value given to Register is shared by every receiver instance the system
        // creates.
        private static Activity activity;
        private int usedDrawable;

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // Check active Network info
                var networkInfo = ((ConnectivityManager)context.GetSystemService(Context.ConnectivityService)).ActiveNetworkInfo;

                // The device counts as offline if there is no active network, if the network is
                // not connected, or if the last sync hit a server error. After a failed sync, a
                // working network still shows offline.
                ORDServiceLocator.AppState.OfflineUsage = networkInfo == null || !networkInfo.IsConnected
                                                            || ORDServiceLocator.AppState.ServerConnectionErrorOnLastSync;

                // Change main indicator drawable
                if (intent.Action == "com.obraro.allavex.timeouterror")
                {
                    // A timeout forces the offline icon even when OfflineUsage is false. The flag
                    // itself is not changed here.
                    usedDrawable = offlineDrawableMain;
                }
                else
                {
                    usedDrawable = ORDServiceLocator.AppState.OfflineUsage ? offlineDrawableMain : onlineDrawableMain;
                }

                SetRefreshImageState(usedContext, usedDrawable, Main.ImgRefresh);

                // Change indicator drawable on stops activity if required
                if (intent.Action == "com.obraro.allavex.timeouterror")
                {
                    usedDrawable = offlineDrawableStops;
                }
                else
                {
                    usedDrawable = ORDServiceLocator.AppState.OfflineUsage ? offlineDrawableStops : onlineDrawableStops;
                }

                // The stops indicator is only updated when the registered activity is not Main.
                if (activity.GetType() != typeof(Main))
                {
                    SetRefreshImageState(usedContext, usedDrawable, StopsActivity.ImgRefresh);
                }
            }
            catch (System.Exception e)
            {
                Helpers.GenericHelpers.HockeyAppReport(e);
            }
        }

        public static void Register(Activity activity)
        {
            ConnectionChangedListener.activity = activity;
        }

        // Views that are not created yet, or were never created, are skipped quietly.
        private static void SetRefreshImageState(Context usedContext, int drawable, ImageView image)
        {
            if (image == null)
            {
                return;
            }

            image.SetImageDrawable(Android.Support.V4.Content.ContextCompat.GetDrawable(usedContext,  drawable));
        }

        // Enables or disables the manifest-declared receiver. DontKillApp keeps the process
        // running while the setting changes, and failures are reported, not thrown.
        public static void ChangeEnabledState(Context context, ComponentEnabledState state)
        {
            try
            {
                var pm = context.PackageManager;
                var cn = new ComponentName(context, Class.FromType(typeof(ConnectionChangedListener)));
                pm.SetComponentEnabledSetting(cn, state, ComponentEnableOption.DontKillApp);
            }
            catch (System.Exception x)
            {
                Helpers.GenericHelpers.HockeyAppReport(x);
            }
        }
    }
}
