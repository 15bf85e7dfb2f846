/*
 * Connects the Java interface DexterBuilder$MultiPermissionListener to managed code in both
 * directions. The invoker wraps a Java object that implements the interface and forwards
 * WithListener over JNI, looking the method up against that object's own class. The static n_
 * callback lets Java call a managed implementation: it turns the handles into managed objects and
 * turns the result back into a local reference. The implementor is a Java object whose
 * WithListener runs a managed Handler delegate instead.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Dortetia.DexterLib.Listeners.Multi;

namespace Dortetia.DexterLib
{
	[global::Android.Runtime.Register ("com/dortetia/dexter/DexterBuilder$MultiPermissionListener", DoNotGenerateAcw=true)]
	internal class IDexterBuilderMultiPermissionListenerInvoker : global::Java.Lang.Object, IDexterBuilderMultiPermissionListener {
		/// <summary>
		/// Member table for the interface type. The java_class_ref taken from it is what Validate
		/// checks instances against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/DexterBuilder$MultiPermissionListener", typeof (IDexterBuilderMultiPermissionListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold here is the wrapped object's runtime class held in class_ref, not the
		/// interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this invoker. The constructor
		/// sets it and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. A Java object that does not
			// implement the interface therefore fails with an InvalidCastException naming its
			// actual class, and no wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.DexterBuilder.MultiPermissionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once and the field is then zeroed, so a second
			// Dispose does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDexterBuilderMultiPermissionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for this call. Promoting it
			// to a global reference keeps the class usable for later method lookups, and the local
			// copy is then freed.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_;
#pragma warning disable 0169
		static Delegate GetWithListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_Handler ()
		{
			// Creates the JNI-callable delegate on the first request and reuses it after that, so
			// one delegate serves every call.
			if (cb_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_ == null)
				cb_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_);
			return cb_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_;
		}

		static IntPtr n_WithListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			// native__this is borrowed from the Java caller (DoNotTransfer), so the managed object
			// found or made for it must not free that reference. The same rule holds for the
			// listener.
			global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener listener = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which is what a JNI method hands
			// back to its Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithListener (listener));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilder WithListener (global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener listener)
		{
			// The method ID is looked up once per invoker against class_ref and cached in this
			// field. A value of zero means it has not been resolved yet.
			if (id_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_ == IntPtr.Zero)
				id_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_ = JNIEnv.GetMethodID (class_ref, "withListener", "(Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)Lcom/dortetia/dexter/DexterBuilder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	[global::Android.Runtime.Register ("mono/com/dortetia/dexter/DexterBuilder_MultiPermissionListenerImplementor")]
	internal sealed class IDexterBuilderMultiPermissionListenerImplementor : global::Java.Lang.Object, IDexterBuilderMultiPermissionListener {

		public IDexterBuilderMultiPermissionListenerImplementor () : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dortetia/dexter/DexterBuilder_MultiPermissionListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		}

		public DexterBuilderMultiPermissionHandler Handler;

		public global::Dortetia.DexterLib.IDexterBuilder WithListener (global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener listener)
		{
			// The delegate is read into a local first, so the null check and the call use the same
			// value even if Handler is replaced in between. With no handler set, the method
			// returns null to Java.
			DexterBuilderMultiPermissionHandler handler = Handler;
			return handler == null ? null : handler (listener);
		}

		internal static bool __IsEmpty (IDexterBuilderMultiPermissionListenerImplementor value)
		{
			// Reports whether no Handler has been attached.
			return value.Handler == null;
		}
	}
}
