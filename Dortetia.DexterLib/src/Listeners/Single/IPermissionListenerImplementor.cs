/*
 * Bridges Java permission-listener callbacks to .NET events: the constructor creates the matching
 * Java peer object, and each callback wraps its arguments in an event-args object and invokes the
 * matching handler with the stored sender. Handlers are public fields assigned after construction;
 * a callback with no handler set does nothing.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Android.App;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners;

namespace Dortetia.DexterLib.Listeners.Single
{
	[global::Android.Runtime.Register("mono/com/dortetia/dexter/listener/single/PermissionListenerImplementor")]
	internal sealed class IPermissionListenerImplementor : global::Java.Lang.Object, IPermissionListener
	{
		object sender;

		/// <summary>
		/// Creating the Java instance takes two steps: StartCreateInstance builds the peer through
		/// its no-argument constructor and hands the local reference to the base, then
		/// FinishCreateInstance runs once Handle exists.
		/// </summary>
		public IPermissionListenerImplementor (object sender)
			: base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dortetia/dexter/listener/single/PermissionListenerImplementor", "()V", Array.Empty<global::Android.Runtime.JValue> ()), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", Array.Empty<global::Android.Runtime.JValue> ());
			this.sender = sender;
		}

		public EventHandler<PermissionDeniedEventArgs> OnPermissionDeniedHandler;
		public EventHandler<PermissionGrantedEventArgs> OnPermissionGrantedHandler;
		public EventHandler<PermissionRationaleShouldBeShownEventArgs> OnPermissionRationaleShouldBeShownHandler;

		public void OnPermissionDenied (PermissionDeniedResponse response)
		{
			// Copying the field to a local makes the null check and the call use the same
			// delegate, even if the field is reassigned in between.
			var handler = OnPermissionDeniedHandler;
			if (handler != null)
				handler (sender, new PermissionDeniedEventArgs (response));
		}

		public void OnPermissionGranted (PermissionGrantedResponse response)
		{
			var handler = OnPermissionGrantedHandler;
			if (handler != null)
				handler (sender, new PermissionGrantedEventArgs (response));
		}

		public void OnPermissionRationaleShouldBeShown (PermissionRequest permission, IPermissionToken token)
		{
			var handler = OnPermissionRationaleShouldBeShownHandler;
			if (handler != null)
				handler (sender, new PermissionRationaleShouldBeShownEventArgs (permission, token));
		}

		/// <summary>
		/// True only when all three handler fields are null.
		/// </summary>
		internal static bool __IsEmpty (IPermissionListenerImplementor value)
		{
			return value.OnPermissionDeniedHandler == null && value.OnPermissionGrantedHandler == null && value.OnPermissionRationaleShouldBeShownHandler == null;
		}
	}
}
