/*
 * Bridges the Java PermissionRequestErrorListener in both directions. OnError lets managed code
 * call onError on a Java listener, passing the error's handle or Java null. The static n_OnError
 * method takes calls coming from Java: it finds the managed listener and the error wrapper for the
 * raw references, then forwards the call. Its delegate is built lazily by the handler getter and
 * then reused. Construction checks the handle's type and holds the runtime class as a global
 * reference until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners
{
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/PermissionRequestErrorListener", DoNotGenerateAcw=true)]
	internal class IPermissionRequestErrorListenerInvoker : global::Java.Lang.Object, IPermissionRequestErrorListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/PermissionRequestErrorListener", typeof (IPermissionRequestErrorListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		/// <summary>
		/// Rejects handles whose Java object is not a PermissionRequestErrorListener, before the
		/// base constructor takes them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.listener.PermissionRequestErrorListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPermissionRequestErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps the instance's runtime class as a global reference for method lookups; the
			// local reference is released straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached native-callable delegate; null until
		/// GetOnError_Lcom_dortetia_dexter_listener_DexterError_Handler first runs.
		/// </summary>
		static Delegate cb_onError_Lcom_dortetia_dexter_listener_DexterError_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_dortetia_dexter_listener_DexterError_Handler ()
		{
			// Builds the delegate on first use and then returns the same one on every call.
			if (cb_onError_Lcom_dortetia_dexter_listener_DexterError_ == null)
				cb_onError_Lcom_dortetia_dexter_listener_DexterError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_dortetia_dexter_listener_DexterError_);
			return cb_onError_Lcom_dortetia_dexter_listener_DexterError_;
		}

		static void n_OnError_Lcom_dortetia_dexter_listener_DexterError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			// DoNotTransfer because both references belong to the calling Java frame; the wrappers
			// must not free them.
			global::Dortetia.DexterLib.Listeners.IPermissionRequestErrorListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.IPermissionRequestErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.DexterError error = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.DexterError> (native_error, JniHandleOwnership.DoNotTransfer);
			// Dispatches to whatever managed object implements the interface for this Java
			// instance.
			__this.OnError (error);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onError, looked up on the first call and reused afterwards.
		/// </summary>
		IntPtr id_onError_Lcom_dortetia_dexter_listener_DexterError_;
		public unsafe void OnError (global::Dortetia.DexterLib.Listeners.DexterError error)
		{
			if (id_onError_Lcom_dortetia_dexter_listener_DexterError_ == IntPtr.Zero)
				id_onError_Lcom_dortetia_dexter_listener_DexterError_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/dortetia/dexter/listener/DexterError;)V");
			JValue* __args = stackalloc JValue [1];
			// A null error is passed to Java as null rather than throwing.
			__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_dortetia_dexter_listener_DexterError_, __args);
		}

	}
}
