// Stand-in for Android.App's services, alarms and pending intents on the phone stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        RedeliverIntent = 3,
        Sticky = 1
    }

    [Flags]
    public enum StartCommandFlags
    {
        None = 0,
        Redelivery = 1,
        Retry = 2
    }

    public abstract class Service : ContextWrapper
    {
        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public abstract Android.OS.IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        public void StopSelf()
        {
            Phone.Components.StopService(GetType());
        }
    }

    public class ActivityManager : Java.Lang.Object
    {
        public class RunningServiceInfo : Java.Lang.Object
        {
            public ComponentName Service { get; internal set; }
        }

        public IList<RunningServiceInfo> GetRunningServices(int maxNum)
        {
            return Phone.Components.RunningServices.Take(maxNum).Select(t => new RunningServiceInfo { Service = new ComponentName(t) }).ToList();
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728
    }

    /// <summary>
    /// Two pending intents are the same when their request code and intent action match.
    /// </summary>
    public class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(int requestCode, Intent intent)
        {
            RequestCode = requestCode;
            Intent = intent;
        }

        internal int RequestCode { get; private set; }
        internal Intent Intent { get; private set; }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // The flags and context are ignored and a new object is always made, whereas Android
            // returns the existing matching pending intent, and UpdateCurrent replaces its extras.
            return new PendingIntent(requestCode, intent);
        }

        internal bool Matches(PendingIntent other)
        {
            // Only the request code and action are compared, whereas Android also compares the
            // intent's data, type, component and categories.
            return RequestCode == other.RequestCode && Intent.Action == other.Intent.Action;
        }

        internal void Send()
        {
            Phone.Components.SendBroadcast(Intent);
        }
    }

    /// <summary>
    /// Alarms fire on the device clock, which the phone's wait moves on.
    /// </summary>
    public class AlarmManager : Java.Lang.Object
    {
        internal static readonly AlarmManager Instance = new AlarmManager();

        private readonly List<Tuple<long, PendingIntent>> alarms = new List<Tuple<long, PendingIntent>>();

        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            // The alarm type is ignored, so every alarm uses the one device clock, whereas Android
            // counts the elapsed types from boot and the RTC types from wall-clock time, and may
            // deliver a non-exact Set late.
            lock (alarms)
            {
                alarms.RemoveAll(a => a.Item2.Matches(operation));
                alarms.Add(Tuple.Create(triggerAtMillis, operation));
            }
        }

        public void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Set(type, triggerAtMillis, operation);
        }

        public void SetExactAndAllowWhileIdle(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Set(type, triggerAtMillis, operation);
        }

        public void Cancel(PendingIntent operation)
        {
            lock (alarms)
                alarms.RemoveAll(a => a.Item2.Matches(operation));
        }

        /// <summary>Sends the alarms that are due by the given time of the device clock.</summary>
        internal void Fire(long now)
        {
            List<PendingIntent> due;
            lock (alarms)
            {
                due = alarms.Where(a => a.Item1 <= now).Select(a => a.Item2).ToList();
                alarms.RemoveAll(a => a.Item1 <= now);
            }
            foreach (var operation in due)
                operation.Send();
        }

        /// <summary>The time of the first alarm due by the given time, if any.</summary>
        internal long? NextAt(long end)
        {
            lock (alarms)
                return alarms.Where(a => a.Item1 <= end).Select(a => (long?)a.Item1).Min();
        }
    }
}
