// Stand-in for the HockeyApp analytics service: events go to the phone stand-in's log.
namespace HockeyApp
{
    public static class MetricsManager
    {
        public static void TrackEvent(string eventName)
        {
            Android.Host.Phone.WriteLog("TrackEvent: " + eventName);
        }
    }
}
