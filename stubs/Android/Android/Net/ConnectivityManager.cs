// Stand-in for Android.Net: the phone stand-in's network follows its network switch.
namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        /// <summary>Null while the phone's network is off.</summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Android.Host.Phone.NetworkOn ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected
        {
            get { return Android.Host.Phone.NetworkOn; }
        }
    }
}
