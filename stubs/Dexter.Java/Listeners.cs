// Stand-in for the Java side of com.dortetia.dexter's listeners: the base and composite listeners for
// one and for several permissions, and those that show a snackbar or a dialog on a denial, with their
// builders. A listener is called with JavaVm.CallVirtual, so a managed implementation runs where there is one.
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Google.Android.Material.Snackbar;
using Java.Interop;

namespace Com.Dortetia.Dexter
{
	/// <summary>The signatures of the listeners' methods.</summary>
	static class Listener
	{
		public const string Granted = "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V";
		public const string Denied = "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V";
		public const string Rationale = "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V";
		public const string Checked = "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V";
		public const string MultiRationale = "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V";

		public static void Each (JavaObject[] listeners, string name, string signature, params object[] args)
		{
			foreach (var l in listeners)
				JavaVm.CallVirtual (l, name, signature, args);
		}
	}

	[Register ("com/dortetia/dexter/listener/single/PermissionListener")]
	interface PermissionListener { }

	[Register ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener")]
	interface MultiplePermissionsListener { }

	[Register ("com/dortetia/dexter/listener/single/BasePermissionListener")]
	class BasePermissionListener : JavaObject, PermissionListener
	{
		[Register ("onPermissionGranted", Listener.Granted, "")]
		public virtual void onPermissionGranted (JavaObject response) { }

		[Register ("onPermissionDenied", Listener.Denied, "")]
		public virtual void onPermissionDenied (JavaObject response) { }

		[Register ("onPermissionRationaleShouldBeShown", Listener.Rationale, "")]
		public virtual void onPermissionRationaleShouldBeShown (JavaObject permission, JavaObject token) { }
	}

	[Register ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener")]
	class BaseMultiplePermissionsListener : JavaObject, MultiplePermissionsListener
	{
		[Register ("onPermissionsChecked", Listener.Checked, "")]
		public virtual void onPermissionsChecked (MultiplePermissionsReport report) { }

		[Register ("onPermissionRationaleShouldBeShown", Listener.MultiRationale, "")]
		public virtual void onPermissionRationaleShouldBeShown (object permissions, JavaObject token) { }
	}

	/// <summary>Calls every listener it holds, in order.</summary>
	[Register ("com/dortetia/dexter/listener/single/CompositePermissionListener")]
	sealed class CompositePermissionListener : JavaObject, PermissionListener
	{
		readonly JavaObject[] listeners;

		[Register (".ctor", "([Lcom/dortetia/dexter/listener/single/PermissionListener;)V", "")]
		public CompositePermissionListener (JavaObject[] listeners) { this.listeners = listeners; }

		[Register ("onPermissionGranted", Listener.Granted, "")]
		public void onPermissionGranted (JavaObject response) => Listener.Each (listeners, "onPermissionGranted", Listener.Granted, response);

		[Register ("onPermissionDenied", Listener.Denied, "")]
		public void onPermissionDenied (JavaObject response) => Listener.Each (listeners, "onPermissionDenied", Listener.Denied, response);

		[Register ("onPermissionRationaleShouldBeShown", Listener.Rationale, "")]
		public void onPermissionRationaleShouldBeShown (JavaObject permission, JavaObject token) => Listener.Each (listeners, "onPermissionRationaleShouldBeShown", Listener.Rationale, permission, token);
	}

	/// <summary>Calls every listener it holds, in order.</summary>
	[Register ("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener")]
	sealed class CompositeMultiplePermissionsListener : JavaObject, MultiplePermissionsListener
	{
		readonly JavaObject[] listeners;

		[Register (".ctor", "([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", "")]
		public CompositeMultiplePermissionsListener (JavaObject[] listeners) { this.listeners = listeners; }

		[Register ("onPermissionsChecked", Listener.Checked, "")]
		public void onPermissionsChecked (MultiplePermissionsReport report) => Listener.Each (listeners, "onPermissionsChecked", Listener.Checked, report);

		[Register ("onPermissionRationaleShouldBeShown", Listener.MultiRationale, "")]
		public void onPermissionRationaleShouldBeShown (object permissions, JavaObject token) => Listener.Each (listeners, "onPermissionRationaleShouldBeShown", Listener.MultiRationale, permissions, token);
	}

	/// <summary>What the builders of the snackbar listeners hold: the view and the text of the snackbar.</summary>
	abstract class SnackbarBuilder : JavaObject
	{
		internal JavaObject view;
		internal string text;

		internal void Show () => Snackbar.Make ((View) view.Peer, text, Snackbar.LengthLong).Show ();
	}

	[Register ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener")]
	sealed class SnackbarOnDeniedPermissionListener : BasePermissionListener
	{
		readonly Builder builder;

		SnackbarOnDeniedPermissionListener (Builder builder) { this.builder = builder; }

		[Register ("onPermissionDenied", Listener.Denied, "")]
		public override void onPermissionDenied (JavaObject response) => builder.Show ();

		[Register ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder")]
		internal sealed class Builder : SnackbarBuilder
		{
			[Register ("with", "(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "")]
			public static Builder with (JavaObject view, string text) => new Builder { view = view, text = text };

			[Register ("build", "()Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener;", "")]
			public SnackbarOnDeniedPermissionListener build () => new SnackbarOnDeniedPermissionListener (this);
		}
	}

	[Register ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener")]
	sealed class SnackbarOnAnyDeniedMultiplePermissionsListener : BaseMultiplePermissionsListener
	{
		readonly Builder builder;

		SnackbarOnAnyDeniedMultiplePermissionsListener (Builder builder) { this.builder = builder; }

		[Register ("onPermissionsChecked", Listener.Checked, "")]
		public override void onPermissionsChecked (MultiplePermissionsReport report)
		{
			if (report.AnyDenied)
				builder.Show ();
		}

		[Register ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder")]
		internal sealed class Builder : SnackbarBuilder
		{
			[Register ("with", "(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "")]
			public static Builder with (JavaObject view, string text) => new Builder { view = view, text = text };

			[Register ("build", "()Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener;", "")]
			public SnackbarOnAnyDeniedMultiplePermissionsListener build () => new SnackbarOnAnyDeniedMultiplePermissionsListener (this);
		}
	}

	[Register ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener")]
	sealed class DialogOnDeniedPermissionListener : BasePermissionListener
	{
		readonly Builder builder;

		DialogOnDeniedPermissionListener (Builder builder) { this.builder = builder; }

		[Register ("onPermissionDenied", Listener.Denied, "")]
		public override void onPermissionDenied (JavaObject response)
			=> new AlertDialog.Builder ((Context) builder.context.Peer).SetTitle (builder.title).SetMessage (builder.message).SetPositiveButton (builder.buttonText, null).Show ();

		[Register ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder")]
		internal sealed class Builder : JavaObject
		{
			internal JavaObject context;
			internal string title, message, buttonText;

			[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
			public static Builder withContext (JavaObject context) => new Builder { context = context };

			[Register ("withTitle", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
			public Builder withTitle (string title) { this.title = title; return this; }

			[Register ("withMessage", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
			public Builder withMessage (string message) { this.message = message; return this; }

			[Register ("withButtonText", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
			public Builder withButtonText (string buttonText) { this.buttonText = buttonText; return this; }

			[Register ("build", "()Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener;", "")]
			public DialogOnDeniedPermissionListener build () => new DialogOnDeniedPermissionListener (this);
		}
	}
}
