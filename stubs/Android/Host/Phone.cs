// Stand-in for the phone: the device the app runs on, its main thread, data folder, network and screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.OS;

namespace Android.Host
{
    /// <summary>
    /// One phone per process. Boot starts its main thread and creates the app's Application class;
    /// the start program and the tests drive the phone through the members here.
    /// </summary>
    public static class Phone
    {
        public static string DataFolder { get; private set; }
        public static Assembly App { get; private set; }
        public static string AppFolder { get; private set; }
        public static Looper MainLooper { get; private set; }
        public static bool NetworkOn { get; private set; } = true;
        public static bool Is24HourFormat { get; set; } = true;

        /// <summary>The device clock, in milliseconds since boot.</summary>
        public static long Clock { get; private set; }

        public static readonly Activities Activities = new Activities();
        public static readonly Components Components = new Components();
        public static readonly Locations Locations = new Locations();

        /// <summary>What the device shows or was asked to do: log lines, toasts, started intents.</summary>
        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<Android.App.Dialog> Dialogs = new List<Android.App.Dialog>();

        /// <summary>
        /// Boots the phone on a data folder: HOME points there and HOME/Documents exists, so the
        /// app's files stay in it. The app assembly's [Application] class, or a plain Application,
        /// becomes Application.Context.
        /// </summary>
        public static void Boot(string dataFolder, Assembly app = null)
        {
            if (MainLooper != null)
                throw new InvalidOperationException("The phone is already on.");

            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(Path.Combine(DataFolder, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataFolder);
            App = app;
            AppFolder = app == null ? AppContext.BaseDirectory : Path.GetDirectoryName(app.Location);

            MainLooper = Looper.StartMain();
            NetworkRequests.Follow(MainLooper);
            RunOnMain(() =>
            {
                var type = app?.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<Android.App.ApplicationAttribute>() != null);
                var application = type == null ? new Android.App.Application() : (Android.App.Application)Activator.CreateInstance(type, true);
                Android.App.Application.SetCurrent(application);
                application.OnCreate();
                var launcher = app?.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
                if (launcher != null)
                    Activities.Launch(launcher, null, -1);
            });
        }

        public static bool IsMainThread
        {
            get { return MainLooper != null && MainLooper.IsCurrentThread; }
        }

        public static void Post(Action action)
        {
            MainLooper.Post(action);
        }

        /// <summary>
        /// Runs the action on the main thread and waits for it; an exception it throws is thrown here.
        /// </summary>
        public static void RunOnMain(Action action)
        {
            RunOnMain<object>(() => { action(); return null; });
        }

        public static T RunOnMain<T>(Func<T> func)
        {
            if (IsMainThread)
                return func();

            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                MainLooper.Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new TargetInvocationException(error.Message, error);
            return result;
        }

        /// <summary>
        /// Waits until the main thread has nothing left to run and nothing arrived for a short
        /// while, so work that background threads post back is included.
        /// </summary>
        public static void WaitIdle(int quietMilliseconds = 1000, int timeoutMilliseconds = 60000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            while (DateTime.UtcNow < end && MainLooper.IdleFor < TimeSpan.FromMilliseconds(quietMilliseconds))
                Thread.Sleep(50);
        }

        /// <summary>
        /// Waits until the condition, read on the main thread, holds.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMilliseconds = 30000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            while (DateTime.UtcNow < end)
            {
                if (RunOnMain(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Switching the network sends CONNECTIVITY_CHANGE.</summary>
        public static void SwitchNetwork(bool on)
        {
            NetworkOn = on;
            Components.SendBroadcast(new Android.Content.Intent(Android.Net.ConnectivityManager.ConnectivityAction));
        }

        /// <summary>
        /// Lets minutes pass on the device clock; each alarm falling due on the way fires at its
        /// time, and the app has its time to react before the clock moves on.
        /// </summary>
        public static void Wait(double minutes)
        {
            var end = Clock + (long)(minutes * 60000);
            long? next;
            while ((next = Android.App.AlarmManager.Instance.NextAt(end)) != null)
            {
                Clock = Math.Max(Clock, next.Value);
                Android.App.AlarmManager.Instance.Fire(Clock);
                WaitIdle();
            }
            Clock = end;
        }

        public static void WriteLog(string line)
        {
            lock (Log)
                Log.Add(line);
            Console.Error.WriteLine("[device] " + line);
        }
    }
}
