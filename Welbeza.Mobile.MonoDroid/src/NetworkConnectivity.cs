/*
 * Reports whether the device currently has a connected active network.
 */
using Welbeza.Mobile.Generic;
using Android.Net;
using Android.App;
using Android.Content;

namespace Welbeza.Mobile.MonoDroid
{
    public class NetworkConnectivity : INetworkConnectivity
    {
        #region Public Methods

        public bool IsNetworkReachable(object context)
        {
            ConnectivityManager cm = (ConnectivityManager)((Context)context).GetSystemService(Context.ConnectivityService);
            NetworkInfo ni = cm.ActiveNetworkInfo;
            // ActiveNetworkInfo is null when there is no default network.
            return (ni != null && ni.IsConnected);
        }

        #endregion Public Methods
    }
}
