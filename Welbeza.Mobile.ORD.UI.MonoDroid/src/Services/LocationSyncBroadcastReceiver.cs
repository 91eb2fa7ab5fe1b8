/*
 * Runs a GPS upload loop driven by a single exact alarm. TriggerServiceRestartAlarmReceiver arms
 * an alarm that broadcasts GPS_SYNC_ALERT after GPSSyncInterval minutes. OnReceive then sends GPS
 * updates on a background task when the user is logged in and not in demo mode, clears the flag
 * and re-arms. Locker and the static hasRestartAlarm and sender are shared so only one alarm is
 * pending at a time. ChangeEnabledState starts the loop when the receiver is enabled and cancels
 * it when it is disabled.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Widget;
using Welbeza.Mobile.Generic;
using Welbeza.Mobile.ORD.ViewModels;
using static Welbeza.Mobile.ORD.UI.MonoDroid.Helpers.GenericHelpers;
using Java.Lang;

namespace Welbeza.Mobile.ORD.UI.MonoDroid.Services
{
    [BroadcastReceiver]
    [IntentFilter(new[] { GPS_SYNC_ALERT })]
    public class LocationSyncBroadcastReceiver : BroadcastReceiver
    {
        public const string GPS_SYNC_ALERT = "com.obraro.allavex.gpssyncalert";
        // The same intent is reused for every alarm, so each one delivers the same action back to
        // this receiver.
        private static readonly Intent SelfIntent = new Intent(GPS_SYNC_ALERT);
        // True while an alarm is pending. Trigger calls do nothing until it is cleared.
        private static bool hasRestartAlarm = false;
        private static readonly object Locker = new object();
        // The pending intent of the armed alarm, so that it can be cancelled.
        private static PendingIntent sender;

        // A static view model built when the class loads, with the application context. Every
        // broadcast reuses it.
        public static LocationViewModel LocationViewModel = new LocationViewModel(Application.Context);

        public override void OnReceive(Context context, Intent intent)
        {
            // OnReceive runs on the main thread, so the upload runs on the thread pool and the
            // receiver returns at once.
            Task.Run(() =>
            {
                lock (Locker)
                {
                    try
                    {
                        // The incoming context is replaced by the application context.
                        context = Application.Context;

                        if (context == null)
                        {
                            return;
                        }

                        if (ORDServiceLocator.AppState.LoggedIn && !ORDServiceLocator.AppState.ModeDemo)
                        {
                            LocationViewModel.SendGPSUpdates();
                        }
                    }
                    catch (System.Exception e)
                    {
                        // The alarm is cancelled here, but the steps after the lock still arm a
                        // new one, so the loop goes on after an error. Only the null-context
                        // return skips re-arming.
                        HockeyAppReport(e);
                        DisableRepeatingAlarm();
                    }
                }

                // The alarm that brought this broadcast has fired, so the flag is cleared to let
                // Trigger arm the next one.
                hasRestartAlarm = false;
                TriggerServiceRestartAlarmReceiver();
            });
        }

        public static void TriggerServiceRestartAlarmReceiver()
        {
            lock (Locker)
            {
                try
                {
                    if (!hasRestartAlarm)
                    {
                        Context context = Application.Context;

                        if (context == null)
                        {
                            return;
                        }

                        var mgr = context.GetSystemService(Context.AlarmService) as AlarmManager;

                        if (mgr == null)
                        {
                            return;
                        }

                        var rnd = new System.Random();
                        // A random request code from 1002 up to int.MaxValue gives each alarm its
                        // own PendingIntent. It is kept in sender so DisableRepeatingAlarm cancels
                        // that exact one.
                        sender = PendingIntent.GetBroadcast(context, rnd.Next(1002, int.MaxValue), SelfIntent, PendingIntentFlags.UpdateCurrent);

                        // The interval is in minutes and becomes milliseconds. For example, 5
                        // becomes 300000.
                        var interval = (long)TimeSpan.FromMinutes(ORDServiceLocator.AppState.GPSSyncInterval).TotalMilliseconds;

                        RegisterExactAlarm(context, sender, interval);

                        // Set only after arming succeeds. The early returns leave it false, so a
                        // later call can try again.
                        hasRestartAlarm = true;
                    }
                }
                catch (System.Exception e)
                {
                    HockeyAppReport(e);
                    DisableRepeatingAlarm();
                }
            }
        }

        public static void ChangeEnabledState(Context context, ComponentEnabledState state)
        {
            try
            {
                var pm = context.PackageManager;
                var cn = new ComponentName(context, Class.FromType(typeof(LocationSyncBroadcastReceiver)));
                pm.SetComponentEnabledSetting(cn, state, ComponentEnableOption.DontKillApp);
                // Enabling arms the loop, which does nothing if an alarm is already pending.
                // Disabling cancels it.
                if (state == ComponentEnabledState.Enabled)
                {
                    TriggerServiceRestartAlarmReceiver();
                }
                else if (state == ComponentEnabledState.Disabled)
                {
                    DisableRepeatingAlarm();
                }
            } catch (System.Exception e)
            {
                HockeyAppReport(e);
                DisableRepeatingAlarm();
            }
        }

        // Cancels the armed alarm's pending intent, or one with request code 0 when none was
        // armed; the flag is reset so a later trigger can arm a new alarm.
        public static void DisableRepeatingAlarm()
        {
            var i = sender ?? PendingIntent.GetBroadcast(Application.Context, 0, new Intent(GPS_SYNC_ALERT), 0);
            (Application.Context.GetSystemService(Context.AlarmService) as AlarmManager).Cancel(i);
            hasRestartAlarm = false;
        }
    }
}
