/*
 * Wraps a Java object that implements the PermissionListener interface so that managed code can
 * call its three methods through JNI. The static n_ methods work the other way: each turns the raw
 * JNI handles of a Java call into managed peers and forwards the call to a managed
 * IPermissionListener. Each Get…Handler method builds the delegate for its n_ method once and
 * caches it in a static field. The constructor first checks the handle against the interface, then
 * keeps a global reference to the object's concrete class. Method IDs are looked up lazily on that
 * class and cached per instance, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/interface[@name='PermissionListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/PermissionListener", DoNotGenerateAcw=true)]
	internal class IPermissionListenerInvoker : global::Java.Lang.Object, IPermissionListener {

		/// <summary>
		/// Handle of the interface class itself, taken from _members. Validate uses it for the
		/// instance check; method lookups use class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete runtime class of the wrapped object, captured in the constructor,
		/// rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance. It is created in the constructor and released
		/// only in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle. Whether this wrapper takes over the
		/// reference depends on transfer.
		/// </summary>
		public static IPermissionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPermissionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object that does not
			// implement the interface is rejected before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.listener.single.PermissionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after the delete, so a second Dispose call skips the delete
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so the handle is checked before base
		/// takes ownership of it according to transfer.
		/// </summary>
		public IPermissionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls can use it, and the local
			// one is then freed so it does not take up a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
#pragma warning disable 0169
		static Delegate GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler ()
		{
			// The delegate is built on first request and reused afterwards, so every
			// Java-to-managed call of this method goes through the same wrapper.
			if (cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == null)
				cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_);
			return cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		}

		static void n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// Java passes these references in for the length of the call only, so DoNotTransfer
			// leaves their ownership with the caller.
			global::Dortetia.DexterLib.Listeners.Single.IPermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PermissionDeniedResponse? response = global::Java.Lang.Object.GetObject<PermissionDeniedResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionDenied (response);
		}
#pragma warning restore 0169

		IntPtr id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		public unsafe void OnPermissionDenied (PermissionDeniedResponse? response)
		{
			// The ID is looked up on class_ref by name and JNI signature the first time and reused
			// afterwards. The signature must match the Java method exactly, or the lookup fails.
			if (id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == IntPtr.Zero)
				id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNIEnv.GetMethodID (class_ref, "onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V");
			JValue* __args = stackalloc JValue [1];
			// A null response is passed to Java as a null reference (IntPtr.Zero), so the Java
			// method receives null.
			__args [0] = new JValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_, __args);
		}

		static Delegate? cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
#pragma warning disable 0169
		static Delegate GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler ()
		{
			if (cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == null)
				cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_);
			return cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		}

		/// <summary>
		/// Same path as the denied callback: wrap the Java handles without taking ownership, then
		/// forward to the managed listener.
		/// </summary>
		static void n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Dortetia.DexterLib.Listeners.Single.IPermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PermissionGrantedResponse? response = global::Java.Lang.Object.GetObject<PermissionGrantedResponse> (native_response, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionGranted (response);
		}
#pragma warning restore 0169

		IntPtr id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		public unsafe void OnPermissionGranted (PermissionGrantedResponse? response)
		{
			// Cached per instance, like the denied-method ID, and resolved against the concrete
			// class held in class_ref.
			if (id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == IntPtr.Zero)
				id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNIEnv.GetMethodID (class_ref, "onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_, __args);
		}

		static Delegate? cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		static Delegate GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// Takes three handles: the listener, the request and the token. The token is wrapped as
		/// the IPermissionToken interface, not as a concrete class.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_token)
		{
			global::Dortetia.DexterLib.Listeners.Single.IPermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			PermissionRequest? permission = global::Java.Lang.Object.GetObject<PermissionRequest> (native_permission, JniHandleOwnership.DoNotTransfer)!;
			global::Dortetia.DexterLib.IPermissionToken? token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionRationaleShouldBeShown (permission, token);
		}
#pragma warning restore 0169

		IntPtr id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		public unsafe void OnPermissionRationaleShouldBeShown (PermissionRequest? permission, global::Dortetia.DexterLib.IPermissionToken? token)
		{
			if (id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == IntPtr.Zero)
				id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNIEnv.GetMethodID (class_ref, "onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V");
			// There are two slots, one per Java parameter, in the order the signature lists them.
			// Either argument may be null and is then sent as IntPtr.Zero.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
			__args [1] = new JValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_, __args);
		}

		/// <summary>
		/// The binding metadata for this wrapper, keyed by the JNI name of the interface.
		/// java_class_ref and JniPeerMembers read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/PermissionListener", typeof (IPermissionListenerInvoker));
	}
}
