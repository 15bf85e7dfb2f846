/*
 * Binds the Java interface DexterBuilder$SinglePermissionListener, the stage after a single
 * permission is chosen. Its one method attaches a PermissionListener and returns the final
 * builder. Outgoing calls use a JNI method ID cached per invoker and resolved against the wrapped
 * object's class, while the static n_ callback lets Java call a managed implementation. The
 * constructor creates, and Dispose releases, the global class reference that those calls depend
 * on.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Dortetia.DexterLib.Listeners.Single;

namespace Dortetia.DexterLib
{
	[global::Android.Runtime.Register ("com/dortetia/dexter/DexterBuilder$SinglePermissionListener", DoNotGenerateAcw=true)]
	internal class IDexterBuilderSinglePermissionListenerInvoker : global::Java.Lang.Object, IDexterBuilderSinglePermissionListener {
		/// <summary>
		/// Member table for the interface. Validate tests handles against its class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/DexterBuilder$SinglePermissionListener", typeof (IDexterBuilderSinglePermissionListenerInvoker));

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

		/// <summary>
		/// Per-instance global class reference. Both ThresholdClass and the method-ID lookup read
		/// it, so the constructor sets it before either can be used.
		/// </summary>
		IntPtr class_ref;

		public static global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Only Java objects that implement SinglePermissionListener are accepted. Any other
			// handle throws InvalidCastException, naming its real class, before a wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.DexterBuilder.SinglePermissionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference once, and the zeroed field makes a repeated Dispose skip
			// it.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDexterBuilderSinglePermissionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_;
#pragma warning disable 0169
		static Delegate GetWithListener_Lcom_dortetia_dexter_listener_single_PermissionListener_Handler ()
		{
			// Lazily creates and caches the JNI delegate for withListener, so Java calls reuse a
			// single delegate.
			if (cb_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_ == null)
				cb_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithListener_Lcom_dortetia_dexter_listener_single_PermissionListener_);
			return cb_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_;
		}

		static IntPtr n_WithListener_Lcom_dortetia_dexter_listener_single_PermissionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// Both handles are borrowed from the Java caller, so the managed objects fetched for
			// them leave the references with Java.
			global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.Single.IPermissionListener listener = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.IPermissionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The IDexterBuilder returned by the managed implementation is turned into a fresh
			// local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithListener (listener));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilder WithListener (global::Dortetia.DexterLib.Listeners.Single.IPermissionListener listener)
		{
			// Looked up on first use and then reused. A value of zero marks an ID that has not
			// been resolved.
			if (id_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_ == IntPtr.Zero)
				id_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_ = JNIEnv.GetMethodID (class_ref, "withListener", "(Lcom/dortetia/dexter/listener/single/PermissionListener;)Lcom/dortetia/dexter/DexterBuilder;");
			JValue* __args = stackalloc JValue [1];
			// A null listener is passed as a Java null. Any other listener has its JNI handle
			// sent, which requires it to be a Java.Lang.Object.
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withListener_Lcom_dortetia_dexter_listener_single_PermissionListener_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

}
