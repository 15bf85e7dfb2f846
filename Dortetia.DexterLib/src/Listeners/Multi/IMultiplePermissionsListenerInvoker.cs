/*
 * Connects Java's MultiplePermissionsListener with managed code. The invoker wraps a Java listener
 * so that managed calls reach its two callbacks; for those calls the permission list becomes a
 * java.util.List local reference, freed after use. Its static n_ methods take the calls that come
 * from Java, wrap the raw references without owning them, and forward them to the managed
 * listener. The Implementor is a Java-visible listener that turns each callback into an
 * EventHandler call with a fixed sender and one of the two EventArgs types. __IsEmpty tells
 * whether it has any handler at all.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Dortetia.DexterLib.Listeners.Multi {
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", DoNotGenerateAcw=true)]
	internal class IMultiplePermissionsListenerInvoker : Java.Lang.Object, IMultiplePermissionsListener {

		/// <summary>
		/// Reads _members, which is declared at the end of the class; as a static field initializer
		/// it is already set before this getter can run.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The instance's own runtime class, from the global reference taken in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited static GetObject with one typed as IMultiplePermissionsListener.
		/// </summary>
		public static new IMultiplePermissionsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IMultiplePermissionsListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException for a Java object that is not a MultiplePermissionsListener.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.listener.multi.MultiplePermissionsListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference once and zeroes it, so a second Dispose call does
		/// nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IMultiplePermissionsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference turned global for later GetMethodID calls, then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed rationale callback, built once on first request.
		/// </summary>
		static Delegate? cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		}

		static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
		{
			// The ! only quiets nullable analysis; if no managed object is found, the call below
			// throws NullReferenceException.
			var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the incoming java.util.List as a managed IList without taking ownership of
			// the caller's reference.
			var permissions = global::Android.Runtime.JavaList<global::Dortetia.DexterLib.Listeners.PermissionRequest>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer)!;
			var token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			// token! does not check anything; a Java null token reaches the listener as null.
			__this.OnPermissionRationaleShouldBeShown (permissions, token!);
		}
#pragma warning restore 0169

		IntPtr id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		public unsafe void OnPermissionRationaleShouldBeShown (global::System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token)
		{
			if (id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == IntPtr.Zero)
				id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNIEnv.GetMethodID (class_ref, "onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V");
			// Converts the managed list to a new local java.util.List reference for this call.
			IntPtr native_permissions = global::Android.Runtime.JavaList<global::Dortetia.DexterLib.Listeners.PermissionRequest>.ToLocalJniHandle (permissions);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_permissions);
			// The token's handle is borrowed from its wrapper; Java null is sent when token is
			// null.
			__args [1] = new JValue (token == null ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_, __args);
			// Frees only the local list reference created above; the token and this object's
			// handles stay owned by their wrappers.
			JNIEnv.DeleteLocalRef (native_permissions);
		}

		/// <summary>
		/// Delegate for the Java-to-managed onPermissionsChecked callback, cached after first
		/// creation.
		/// </summary>
		static Delegate? cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
#pragma warning disable 0169
		static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler ()
		{
			if (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == null)
				cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_);
			return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		}

		static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the report reference without owning it, since it belongs to the calling Java
			// frame.
			var report = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.MultiplePermissionsReport> (native_report, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionsChecked (report);
		}
#pragma warning restore 0169

		IntPtr id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		public unsafe void OnPermissionsChecked (global::Dortetia.DexterLib.MultiplePermissionsReport report)
		{
			if (id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == IntPtr.Zero)
				id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNIEnv.GetMethodID (class_ref, "onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V");
			JValue* __args = stackalloc JValue [1];
			// A null report is passed on as Java null.
			__args [0] = new JValue (report == null ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_, __args);
		}

		/// <summary>
		/// Shared peer members for the MultiplePermissionsListener Java type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", typeof (IMultiplePermissionsListenerInvoker));
	}

	/// <summary>
	/// Carries the rationale callback's permission list and token as given, for the Implementor's
	/// event handler.
	/// </summary>
	public class PermissionRationaleShouldBeShownEventArgs : global::System.EventArgs {

		public PermissionRationaleShouldBeShownEventArgs (global::System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token)
		{
			this.permissions = permissions;
			this.token = token;
		}

		global::System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions;
		public global::System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> Permissions {
			get { return permissions; }
		}

		global::Dortetia.DexterLib.IPermissionToken token;
		public global::Dortetia.DexterLib.IPermissionToken Token {
			get { return token; }
		}
	}

	/// <summary>
	/// Carries the report from onPermissionsChecked to the Implementor's event handler.
	/// </summary>
	public class PermissionsCheckedEventArgs : global::System.EventArgs {

		public PermissionsCheckedEventArgs (global::Dortetia.DexterLib.MultiplePermissionsReport report)
		{
			this.report = report;
		}

		global::Dortetia.DexterLib.MultiplePermissionsReport report;
		public global::Dortetia.DexterLib.MultiplePermissionsReport Report {
			get { return report; }
		}
	}

	/// <summary>
	/// Registered under a Java class name of its own, so a Java object exists for it that the Java
	/// side can hold and call back.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/dortetia/dexter/listener/multi/MultiplePermissionsListenerImplementor")]
	internal sealed class IMultiplePermissionsListenerImplementor : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener {
		/// <summary>
		/// Passed as the sender argument to every handler call.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object, and the base binds it, taking ownership
		/// of the local reference. FinishCreateInstance then runs the Java no-argument constructor
		/// on it. This order binds the handle before the Java constructor runs.
		/// </summary>
		public IMultiplePermissionsListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dortetia/dexter/listener/multi/MultiplePermissionsListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Plain public delegate field rather than an event; callers combine or assign handlers
		/// directly.
		/// </summary>
		public global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Multi.PermissionRationaleShouldBeShownEventArgs>? OnPermissionRationaleShouldBeShownHandler;
		public void OnPermissionRationaleShouldBeShown (global::System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token)
		{
			// Reads the field once, so a handler removed between the null check and the call
			// cannot cause a null invocation.
			var __h = OnPermissionRationaleShouldBeShownHandler;
			if (__h != null)
				__h (sender, new global::Dortetia.DexterLib.Listeners.Multi.PermissionRationaleShouldBeShownEventArgs (permissions, token));
		}

		/// <summary>
		/// Handler for onPermissionsChecked; the callback does nothing while it is null.
		/// </summary>
		public global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Multi.PermissionsCheckedEventArgs>? OnPermissionsCheckedHandler;
		public void OnPermissionsChecked (global::Dortetia.DexterLib.MultiplePermissionsReport report)
		{
			var __h = OnPermissionsCheckedHandler;
			if (__h != null)
				__h (sender, new global::Dortetia.DexterLib.Listeners.Multi.PermissionsCheckedEventArgs (report));
		}

		internal static bool __IsEmpty (IMultiplePermissionsListenerImplementor value)
		{
			// True only when neither handler is set.
			return value.OnPermissionRationaleShouldBeShownHandler == null && value.OnPermissionsCheckedHandler == null;
		}
	}
}
