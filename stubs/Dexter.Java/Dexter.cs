// Stand-in for the Java side of com.dortetia.dexter: the Dexter builder and the request it runs through
// DexterActivity, written from the binding's Register names. One request runs at a time; the device
// answers the permission checks and prompts; listeners are called back on the main loop.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Java.Interop;

namespace Com.Dortetia.Dexter
{
	[Register ("com/dortetia/dexter/DexterBuilder")]
	interface DexterBuilder { }

	[Register ("com/dortetia/dexter/DexterBuilder$Permission")]
	interface DexterBuilderPermission { }

	[Register ("com/dortetia/dexter/DexterBuilder$SinglePermissionListener")]
	interface DexterBuilderSinglePermissionListener { }

	[Register ("com/dortetia/dexter/DexterBuilder$MultiPermissionListener")]
	interface DexterBuilderMultiPermissionListener { }

	[Register ("com/dortetia/dexter/PermissionToken")]
	interface PermissionToken { }

	[Register ("com/dortetia/dexter/Dexter")]
	sealed class Dexter : JavaObject, DexterBuilder, DexterBuilderPermission, DexterBuilderSinglePermissionListener, DexterBuilderMultiPermissionListener
	{
		const int RequestCode = 42;
		static Dexter running;

		readonly JavaObject context;
		string[] permissions;
		JavaObject listener, errorListener;
		bool multi, sameThread;
		DexterActivity activity;
		string[] notGranted;

		Dexter (JavaObject context) { this.context = context; }

		[Register ("withActivity", "(Landroid/app/Activity;)Lcom/dortetia/dexter/DexterBuilder$Permission;", "")]
		public static Dexter withActivity (JavaObject activity) => new Dexter (activity);

		[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/DexterBuilder$Permission;", "")]
		public static Dexter withContext (JavaObject context) => new Dexter (context);

		[Register ("withPermission", "(Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$SinglePermissionListener;", "")]
		public Dexter withPermission (string permission) { permissions = new[] { permission }; return this; }

		[Register ("withPermissions", "([Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "")]
		public Dexter withPermissions (string[] permissions) { this.permissions = permissions; return this; }

		[Register ("withPermissions", "(Ljava/util/Collection;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "")]
		public Dexter withPermissions (List<object> permissions) { this.permissions = permissions.Cast<string> ().ToArray (); return this; }

		[Register ("withListener", "(Lcom/dortetia/dexter/listener/single/PermissionListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
		public Dexter withListener (JavaObject listener) { this.listener = listener; multi = false; return this; }

		[Register ("withListener", "(Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
		public Dexter withMultiListener (JavaObject listener) { this.listener = listener; multi = true; return this; }

		[Register ("withErrorListener", "(Lcom/dortetia/dexter/listener/PermissionRequestErrorListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
		public Dexter withErrorListener (JavaObject errorListener) { this.errorListener = errorListener; return this; }

		/// <summary>Listeners are called on the thread that checks instead of the main loop.</summary>
		[Register ("onSameThread", "()Lcom/dortetia/dexter/DexterBuilder;", "")]
		public Dexter onSameThread () { sameThread = true; return this; }

		[Register ("check", "()V", "")]
		public void check ()
		{
			if (running != null) {
				if (errorListener != null)
					Call (errorListener, "onError", "(Lcom/dortetia/dexter/listener/DexterError;)V", DexterError.REQUEST_ONGOING);
				return;
			}
			running = this;
			var c = (Context) context.Peer;
			c.StartActivity (new Intent (c, Java.Lang.Class.ForName ("com.dortetia.dexter.DexterActivity")));
		}

		void Call (JavaObject target, string name, string signature, params object[] args)
		{
			if (sameThread)
				JavaVm.CallVirtual (target, name, signature, args);
			else
				Device.Post (() => JavaVm.CallVirtual (target, name, signature, args));
		}

		/// <summary>DexterActivity is up: a rationale for the permissions denied before, else the prompt for those not granted.</summary>
		internal static void Started (DexterActivity activity)
		{
			var r = running;
			var a = (Activity) activity.Peer;
			r.activity = activity;
			r.notGranted = r.permissions.Where (p => ContextCompat.CheckSelfPermission (a, p) != Permission.Granted).ToArray ();
			var rationale = r.notGranted.Where (p => ActivityCompat.ShouldShowRequestPermissionRationale (a, p)).Select (p => new PermissionRequest (p)).ToList<object> ();
			if (rationale.Count == 0)
				r.Continue ();
			else if (r.multi)
				r.Call (r.listener, "onPermissionRationaleShouldBeShown", Listener.MultiRationale, rationale, new RationaleToken (r));
			else
				r.Call (r.listener, "onPermissionRationaleShouldBeShown", Listener.Rationale, rationale [0], new RationaleToken (r));
		}

		internal void Continue ()
		{
			if (notGranted.Length == 0)
				Finish (notGranted, true);
			else
				ActivityCompat.RequestPermissions ((Activity) activity.Peer, notGranted, RequestCode);
		}

		internal void Cancel () => Finish (notGranted, false);

		internal static void Answered (string[] asked, int[] results)
			=> running.Finish (asked.Where ((p, i) => results [i] != (int) Permission.Granted).ToArray (), true);

		/// <summary>Ends the request: a denied permission is denied for good when it was asked and may not be asked again.</summary>
		void Finish (string[] denied, bool asked)
		{
			var a = (Activity) activity.Peer;
			var responses = permissions.Select (p => denied.Contains (p)
				? new PermissionDeniedResponse (p, asked && !ActivityCompat.ShouldShowRequestPermissionRationale (a, p))
				: (JavaObject) new PermissionGrantedResponse (p)).ToList ();
			a.Finish ();
			running = null;
			if (multi)
				Call (listener, "onPermissionsChecked", Listener.Checked, new MultiplePermissionsReport (responses));
			else if (responses [0] is PermissionGrantedResponse)
				Call (listener, "onPermissionGranted", Listener.Granted, responses [0]);
			else
				Call (listener, "onPermissionDenied", Listener.Denied, responses [0]);
		}
	}

	[Register ("com/dortetia/dexter/DexterActivity")]
	sealed class DexterActivity : JavaObject
	{
		[Register ("onCreate", "(Landroid/os/Bundle;)V", "")]
		void onCreate (JavaObject savedInstanceState) => Dexter.Started (this);

		[Register ("onRequestPermissionsResult", "(I[Ljava/lang/String;[I)V", "")]
		void onRequestPermissionsResult (int requestCode, string[] permissions, int[] grantResults) => Dexter.Answered (permissions, grantResults);
	}

	/// <summary>The token of a rationale: it continues or cancels its request once.</summary>
	[Register ("com/dortetia/dexter/PermissionRationaleToken")]
	sealed class RationaleToken : JavaObject, PermissionToken
	{
		Dexter request;

		public RationaleToken (Dexter request) { this.request = request; }

		[Register ("continuePermissionRequest", "()V", "")]
		public void continuePermissionRequest () => Take ()?.Continue ();

		[Register ("cancelPermissionRequest", "()V", "")]
		public void cancelPermissionRequest () => Take ()?.Cancel ();

		Dexter Take ()
		{
			var r = request;
			request = null;
			return r;
		}
	}
}
