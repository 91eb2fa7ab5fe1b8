/*
 * Schedules wake-up alarms and checks runtime permissions in a way that works on each Android
 * version, and reports caught exceptions to HockeyApp. The receivers and activities in the app
 * import these static helpers directly. RegisterExactAlarm picks the strongest alarm call the
 * running API level supports. The permission checks turn any exception into a report and a false
 * result.
 */
using Android;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Welbeza.Mobile.ORD.UI.MonoDroid.Services;
using HockeyApp;
using System;
using System.Linq;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers.GenericHelpers;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Services.LocationSyncBroadcastReceiver;


namespace Welbeza.Mobile.ORD.UI.MonoDroid
{
    public static class Helpers
    {
        public static class GenericHelpers
        {
            /// <summary>
            /// Schedules a single wake-up alarm delayMillis from now on the elapsed-realtime clock,
            /// which ignores wall-clock changes.
            /// </summary>
            public static void RegisterExactAlarm(Context context, Android.App.PendingIntent sender, long delayMillis)
            {
                var build = Build.VERSION.SdkInt;
                if (context == null)
                {
                    return;
                }
                var am = context.GetSystemService(Context.AlarmService) as Android.App.AlarmManager;

                if (am == null)
                {
                    return;
                }

                // Exact alarms are used so GPS data synchronization is not delayed.
                // This way there is a little higher power consumption, but undelayed synchronization.
                if (build < BuildVersionCodes.Kitkat)
                {
                    // Before KitKat, Set already fires at the requested time, so no exact variant
                    // is needed.
                    am.Set(Android.App.AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + delayMillis, sender);
                }
                else if (BuildVersionCodes.Kitkat <= build && build < BuildVersionCodes.M)
                {
                    // From KitKat, Set may be batched and delayed, so SetExact is used to keep the
                    // time exact.
                    am.SetExact(Android.App.AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + delayMillis, sender);
                }
                else if (build >= BuildVersionCodes.M)
                {
                    // From Marshmallow, SetExactAndAllowWhileIdle also fires while the device is
                    // in Doze.
                    am.SetExactAndAllowWhileIdle(Android.App.AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + delayMillis, sender);
                }
            }

            /// <summary>
            /// Below API 23, permissions are granted at install, so the check returns true.
            /// Otherwise every entry must be granted, and an empty array gives true. A null array
            /// makes All throw, which is reported and returns false.
            /// </summary>
            public static bool HasPermissions(Context context, string[] permissions)
            {
                try
                {
                    if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                    {
                        return true;
                    }

                    return permissions.All(permission => context.CheckSelfPermission(permission) == Permission.Granted);
                }
                catch (Exception e)
                {
                    HockeyAppReport(e);
                    return false;
                }
            }

            /// <summary>
            /// Same rule as HasPermissions, but for one permission.
            /// </summary>
            public static bool HasPermission(Context context, string permission)
            {
                try
                {
                    if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                    {
                        return true;
                    }

                    return context.CheckSelfPermission(permission) == Permission.Granted;
                } catch (Exception e)
                {
                    HockeyAppReport(e);
                    return false;
                }
            }

            /// <summary>
            /// Only the exception message is sent, as a tracked event name, so the stack trace is
            /// not reported.
            /// </summary>
            public static void HockeyAppReport(Exception e)
            {
                MetricsManager.TrackEvent(e.Message);
            }
        }
    }
}
