/*
 * Returns the Connectivity plugin's current IsConnected value as a static check, false whenever
 * the plugin reports no connection.
 */
using Android.Content;
using Android.Net;

namespace Privora
{
    class CheckInternet
    {
        public static bool CheckInternetConnection()
        {
            bool isConnected = false;
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                isConnected = true;
            }
            return isConnected;
        }
    }
}
