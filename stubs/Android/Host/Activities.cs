// Stand-in for the phone's activity manager: the activity stack and the lifecycle in Android's order.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public class Activities
    {
        private class Record
        {
            public Activity Activity;
            public Activity Caller;
            public int RequestCode;
        }

        private readonly List<Record> stack = new List<Record>();

        /// <summary>Outside intents the app started (a call, a map), newest last.</summary>
        public readonly List<Intent> Outside = new List<Intent>();

        public Activity Top
        {
            get { return stack.Count == 0 ? null : stack[stack.Count - 1].Activity; }
        }

        /// <summary>True once the last activity has finished.</summary>
        public bool Closed { get; private set; }

        /// <summary>
        /// An intent that names an app class starts it after the current callbacks; any other is
        /// recorded as started outside the app.
        /// </summary>
        internal void Start(Intent intent, Activity caller, int requestCode)
        {
            if (intent.Component == null)
            {
                lock (Outside)
                    Outside.Add(intent);
                Phone.WriteLog("Started outside the app: " + intent);
                return;
            }
            Phone.Post(() => Launch(intent.Component, caller, requestCode));
        }

        internal void Launch(Type type, Activity caller, int requestCode)
        {
            // The covered activity is only paused; this stub never calls its OnStop, while Android
            // stops an activity once a full-screen one covers it.
            Pause(Top);
            var activity = (Activity)Activator.CreateInstance(type);
            stack.Add(new Record { Activity = activity, Caller = caller, RequestCode = requestCode });
            activity.OnCreate(null);
            activity.OnStart();
            Resume(activity);
        }

        internal void Finish(Activity activity)
        {
            Phone.Post(() =>
            {
                var record = stack.FirstOrDefault(r => r.Activity == activity);
                if (record == null)
                    return;
                var wasTop = activity == Top;
                Pause(activity);
                stack.Remove(record);
                var top = Top;
                if (wasTop && top != null)
                {
                    if (record.RequestCode >= 0 && record.Caller == top)
                        top.OnActivityResult(record.RequestCode, activity.ResultCode, null);
                    Resume(top);
                }
                activity.OnStop();
                activity.OnDestroy();
                if (stack.Count == 0)
                {
                    Closed = true;
                    Phone.WriteLog("The app closed.");
                }
            });
        }

        private static void Resume(Activity activity)
        {
            activity.OnResume();
            activity.IsResumed = true;
            var fragments = activity as Android.Support.V4.App.FragmentActivity;
            if (fragments != null)
                foreach (var fragment in fragments.Fragments.ToList())
                    fragment.OnResume();
        }

        private static void Pause(Activity activity)
        {
            if (activity == null || !activity.IsResumed)
                return;
            var fragments = activity as Android.Support.V4.App.FragmentActivity;
            if (fragments != null)
                foreach (var fragment in fragments.Fragments.ToList())
                    fragment.OnPause();
            activity.OnPause();
            activity.IsResumed = false;
        }
    }
}
