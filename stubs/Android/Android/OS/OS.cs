// Stand-in for Android.OS: bundle, build version, clock and binder of the phone stand-in.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutInt(string key, int value)
        {
            values[key] = value;
        }

        public int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? (int)value : 0;
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24
    }

    /// <summary>The stand-in reports Android 7.0 (API 24).</summary>
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.N; }
            }
        }
    }

    /// <summary>The device clock: milliseconds since boot, moved on by the phone's wait.</summary>
    public static class SystemClock
    {
        public static long ElapsedRealtime()
        {
            return Android.Host.Phone.Clock;
        }
    }

    public interface IBinder
    {
    }
}
