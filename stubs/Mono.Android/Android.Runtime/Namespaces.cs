// Stand-in for the rest of Mono.Android that the apps name: the framework's resource ids and
// manifest permission names, and one type for each namespace that only a using line names.
namespace Android
{
	/// <summary>
	/// Only four permission names are defined here, while Android's Manifest.Permission lists many
	/// more.
	/// </summary>
	public static class Manifest
	{
		public static class Permission
		{
			public const string Camera = "android.permission.CAMERA";
			public const string ReadContacts = "android.permission.READ_CONTACTS";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
		}
	}

	public static class Resource
	{
		public static class Layout
		{
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
		}
	}
}

namespace Android.Database { public interface ICursor { } }
namespace Android.Database.Sqlite { public class SQLiteDatabase { } }
namespace Android.Content.Res { public class AssetManager { } }
namespace Android.Hardware { public class SensorManager { } }
namespace Android.Icu.Text { public class DecimalFormat { } }
namespace Android.Locations { public class LocationManager { } }
namespace Android.Media { public class MediaPlayer { } }
namespace Android.Net { public class ConnectivityManager { } }
namespace Android.Print { public class PrintManager { } }
namespace Android.Print.Pdf { public class PrintedPdfDocument { } }
namespace Android.Provider { public class Settings { } }
namespace Android.Telephony { public class TelephonyManager { } }
namespace Android.Util { public class Log { } }
namespace AndroidX.AppCompat.View.Menu { public class MenuBuilder { } }
namespace AndroidX.Fragment.App { public class Fragment { } }
namespace Java.Net { public class InetAddress { } }
namespace Java.Sql { public class Timestamp { } }
