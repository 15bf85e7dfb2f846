// Stand-in for the Java side of com.dortetia.dexter's results: requests, responses, the report of a
// multiple request and DexterError. Their toString names the permissions.
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Dortetia.Dexter
{
	[Register ("com/dortetia/dexter/listener/PermissionRequest")]
	sealed class PermissionRequest : JavaObject
	{
		readonly string name;

		public PermissionRequest (string name) { this.name = name; }

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override string toString () => name;
	}

	[Register ("com/dortetia/dexter/listener/PermissionGrantedResponse")]
	sealed class PermissionGrantedResponse : JavaObject
	{
		readonly string name;

		public PermissionGrantedResponse (string name) { this.name = name; }

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override string toString () => name + " granted";
	}

	[Register ("com/dortetia/dexter/listener/PermissionDeniedResponse")]
	sealed class PermissionDeniedResponse : JavaObject
	{
		readonly string name;
		readonly bool permanentlyDenied;

		public PermissionDeniedResponse (string name, bool permanentlyDenied)
		{
			this.name = name;
			this.permanentlyDenied = permanentlyDenied;
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override string toString () => name + (permanentlyDenied ? " permanently denied" : " denied");
	}

	[Register ("com/dortetia/dexter/MultiplePermissionsReport")]
	sealed class MultiplePermissionsReport : JavaObject
	{
		readonly List<JavaObject> responses;

		public MultiplePermissionsReport (List<JavaObject> responses) { this.responses = responses; }

		internal bool AnyDenied => responses.Any (r => r is PermissionDeniedResponse);

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override string toString () => string.Join (", ", responses.Select (r => r.toString ()));
	}

	/// <summary>The Java enum DexterError.</summary>
	[Register ("com/dortetia/dexter/listener/DexterError")]
	sealed class DexterError : JavaObject
	{
		public static readonly DexterError REQUEST_ONGOING = new DexterError ("REQUEST_ONGOING");

		readonly string name;

		DexterError (string name) { this.name = name; }

		[Register ("toString", "()Ljava/lang/String;", "")]
		public override string toString () => name;
	}
}
