// Stand-in for Android.Bluetooth and Java.Util.UUID. The phone's paired devices come from the
// setting ANDROID_BLUETOOTH ("name,address,file" entries separated by ';'); without it the
// phone has no Bluetooth. Bytes written to a device's RFCOMM socket are appended to its file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Bluetooth
{
	/// <summary>
	/// BluetoothAdapter.DefaultAdapter builds a new adapter from the setting on each read, so two
	/// reads give separate device lists, unlike Android, which hands back one shared adapter.
	/// </summary>
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		readonly List<BluetoothDevice> paired;

		BluetoothAdapter (List<BluetoothDevice> paired) { this.paired = paired; }

		public static BluetoothAdapter DefaultAdapter {
			get {
				var setting = Environment.GetEnvironmentVariable ("ANDROID_BLUETOOTH");
				if (string.IsNullOrWhiteSpace (setting))
					return null;
				return new BluetoothAdapter (setting.Split (';', StringSplitOptions.RemoveEmptyEntries)
					.Select (e => e.Split (',')).Select (p => new BluetoothDevice (p [0].Trim (), p [1].Trim (), p [2].Trim ())).ToList ());
			}
		}

		/// <summary>
		/// Bluetooth always reports as on here, whereas Android's IsEnabled is false while
		/// Bluetooth is switched off.
		/// </summary>
		public bool IsEnabled => true;

		public ICollection<BluetoothDevice> BondedDevices => paired;

		/// <summary>
		/// An address that is not among the paired devices throws here; Android gives a device for
		/// any well-formed address, paired or not.
		/// </summary>
		public BluetoothDevice GetRemoteDevice (string address)
			=> paired.FirstOrDefault (d => string.Equals (d.Address, address, StringComparison.OrdinalIgnoreCase))
				?? throw new ArgumentException (address + " is not a valid Bluetooth address");

		public bool CancelDiscovery () => true;
	}

	public enum MajorDeviceClass { Imaging = 0x0600, Uncategorized = 0x1F00 }

	/// <summary>The stand-in phone knows no device's class.</summary>
	public sealed class BluetoothClass : Java.Lang.Object
	{
		public MajorDeviceClass MajorDeviceClass => MajorDeviceClass.Uncategorized;
	}

	public sealed class BluetoothDevice : Java.Lang.Object
	{
		internal readonly string file;

		internal BluetoothDevice (string name, string address, string file)
		{
			Name = name;
			Address = address;
			this.file = file;
		}

		public string Name { get; }
		public string Address { get; }
		public BluetoothClass BluetoothClass { get; } = new BluetoothClass ();

		/// <summary>
		/// The UUID is ignored here, while Android uses it to look up the service to connect to.
		/// </summary>
		public BluetoothSocket CreateRfcommSocketToServiceRecord (Java.Util.UUID uuid) => new BluetoothSocket (this);
	}

	public sealed class BluetoothSocket : Java.Lang.Object
	{
		readonly BluetoothDevice device;
		Stream output;

		internal BluetoothSocket (BluetoothDevice device) { this.device = device; }

		public bool IsConnected => output != null;

		public Stream OutputStream => output ?? throw new IOException ("socket not connected");

		public void Connect () => output ??= new FileStream (device.file, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

		public void Close ()
		{
			output?.Dispose ();
			output = null;
		}
	}
}

namespace Java.Util
{
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;

		UUID (Guid value) { this.value = value; }

		public static UUID FromString (string uuid) => new UUID (Guid.Parse (uuid));

		public override string ToString () => value.ToString ();
	}
}
