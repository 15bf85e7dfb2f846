/*
 * Wraps a Java PermissionToken so managed code can tell the Java side to go on with, or to drop, a
 * pending permission request. It is built the same way as the other invokers. The handle is
 * checked against the PermissionToken class, and the object's runtime class is held as a global
 * reference that Dispose releases. Each of the two methods looks up its method ID on the first
 * call, caches it, and makes a void call with no arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib
{
	[global::Android.Runtime.Register ("com/dortetia/dexter/PermissionToken", DoNotGenerateAcw=true)]
	internal class IPermissionTokenInvoker : global::Java.Lang.Object, IPermissionToken {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/PermissionToken", typeof (IPermissionTokenInvoker));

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
		/// Throws InvalidCastException, naming both types, when the Java object is not a
		/// PermissionToken; this happens before the base constructor sees the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.PermissionToken"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference only while it is nonzero, so calling Dispose twice is
		/// harmless.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPermissionTokenInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference promoted to global, then freed, so class_ref outlives this JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		IntPtr id_cancelPermissionRequest;
		/// <summary>
		/// Calls Java cancelPermissionRequest with no arguments; the method ID is cached after the
		/// first lookup.
		/// </summary>
		public unsafe void CancelPermissionRequest ()
		{
			if (id_cancelPermissionRequest == IntPtr.Zero)
				id_cancelPermissionRequest = JNIEnv.GetMethodID (class_ref, "cancelPermissionRequest", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cancelPermissionRequest, null);
		}

		IntPtr id_continuePermissionRequest;
		/// <summary>
		/// Same pattern as CancelPermissionRequest, but calls continuePermissionRequest.
		/// </summary>
		public unsafe void ContinuePermissionRequest ()
		{
			if (id_continuePermissionRequest == IntPtr.Zero)
				id_continuePermissionRequest = JNIEnv.GetMethodID (class_ref, "continuePermissionRequest", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_continuePermissionRequest, null);
		}

	}
}
