// Stand-in for the phone's broadcasts, services and location provider, taken from the app's
// attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public class Components
    {
        private readonly Dictionary<Type, Service> running = new Dictionary<Type, Service>();
        private int startId;

        public IEnumerable<Type> RunningServices
        {
            get { lock (running) return running.Keys.ToList(); }
        }

        /// <summary>
        /// Each enabled [BroadcastReceiver] whose [IntentFilter] names the action receives the
        /// intent on the main thread, with the application as its context.
        /// </summary>
        internal void SendBroadcast(Intent intent)
        {
            if (Phone.App == null)
                return;
            // Matches on the action alone; Android also checks a filter's categories and data, so
            // a filter that demands a data scheme would not match an intent without data there.
            var receivers = Phone.App.GetTypes().Where(t => t.GetCustomAttribute<BroadcastReceiverAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
            foreach (var type in receivers.ToList())
            {
                Phone.Post(() =>
                {
                    if (Android.Content.PM.PackageManager.Instance.IsEnabled(type))
                        ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Android.App.Application.Context, intent);
                });
            }
        }

        internal ComponentName StartService(Intent intent)
        {
            var type = intent.Component;
            Phone.Post(() =>
            {
                Service service;
                var created = false;
                lock (running)
                {
                    if (!running.TryGetValue(type, out service))
                    {
                        running[type] = service = (Service)Activator.CreateInstance(type);
                        created = true;
                    }
                }
                if (created)
                    service.OnCreate();
                service.OnStartCommand(intent, StartCommandFlags.None, ++startId);
            });
            return new ComponentName(type);
        }

        internal bool StopService(Type type)
        {
            Service service;
            lock (running)
            {
                if (!running.TryGetValue(type, out service))
                    return false;
                running.Remove(type);
            }
            Phone.Post(service.OnDestroy);
            return true;
        }
    }

    /// <summary>The listeners that asked Play services for position fixes.</summary>
    public class Locations
    {
        private readonly List<Tuple<object, Android.Gms.Location.ILocationListener>> listeners = new List<Tuple<object, Android.Gms.Location.ILocationListener>>();

        internal void Add(object client, Android.Gms.Location.ILocationListener listener)
        {
            lock (listeners)
                listeners.Add(Tuple.Create(client, listener));
        }

        internal void RemoveAll(object client)
        {
            lock (listeners)
                listeners.RemoveAll(l => l.Item1 == client);
        }

        public int Count
        {
            get { lock (listeners) return listeners.Count; }
        }

        /// <summary>Delivers a fix to every listener, on the main thread.</summary>
        public void Send(double latitude, double longitude)
        {
            List<Android.Gms.Location.ILocationListener> targets;
            lock (listeners)
                targets = listeners.Select(l => l.Item2).ToList();
            foreach (var listener in targets)
                Phone.Post(() => listener.OnLocationChanged(new Android.Locations.Location("fused") { Latitude = latitude, Longitude = longitude }));
        }
    }
}
