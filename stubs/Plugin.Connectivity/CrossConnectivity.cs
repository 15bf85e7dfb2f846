// Stand-in for Xam.Plugin.Connectivity (not served): connected means this machine has a
// network interface (other than loopback) that is up.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
	public class Connectivity
	{
		public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces ()
			.Any (n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
	}

	public static class CrossConnectivity
	{
		public static Connectivity Current { get; } = new Connectivity ();
	}
}
