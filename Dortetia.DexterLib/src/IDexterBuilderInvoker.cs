/*
 * Lets managed code drive a Java DexterBuilder object through the IDexterBuilder interface. The
 * constructor first checks that the handle really is a com/dortetia/dexter/DexterBuilder. It then
 * keeps a global reference to the object's runtime class. Each method uses that class to look up
 * its JNI method ID once and caches the ID in a field, then calls through JNIEnv.
 * Builder-returning calls wrap the returned Java object as a new managed IDexterBuilder, so calls
 * can be chained. Dispose frees the class reference before the base object is released.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Dortetia.DexterLib.Listeners;

namespace Dortetia.DexterLib
{
	/// <summary>
	/// Wraps a Java DexterBuilder so managed code can finish a builder chain on it.
	/// </summary>
	[global::Android.Runtime.Register ("com/dortetia/dexter/DexterBuilder", DoNotGenerateAcw=true)]
	internal class IDexterBuilderInvoker : global::Java.Lang.Object, IDexterBuilder {
		/// <summary>
		/// Shared by every instance: resolves the Java class from its JNI name and backs
		/// JniPeerMembers and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/DexterBuilder", typeof (IDexterBuilderInvoker));

		/// <summary>
		/// Class of the declared DexterBuilder type, used only by Validate; class_ref may instead
		/// be a subclass, since it comes from the instance itself.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Answers with the instance's own runtime class rather than the declared type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference set in the constructor and zeroed by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Runs as an argument to the base constructor, so an object of the wrong Java type throws
		/// InvalidCastException before the base takes ownership of the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.DexterBuilder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing the field means a repeated Dispose skips the delete
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDexterBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only in the current JNI frame. It is
			// promoted to a global reference so later calls can use it, and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Zero until the first Check call, which looks the ID up and keeps it for later calls.
		/// </summary>
		IntPtr id_check;
		public unsafe void Check ()
		{
			if (id_check == IntPtr.Zero)
				id_check = JNIEnv.GetMethodID (class_ref, "check", "()V");
			// null is passed as the argument array because the Java method takes no parameters.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_check, null);
		}

		IntPtr id_onSameThread;
		public unsafe global::Dortetia.DexterLib.IDexterBuilder OnSameThread ()
		{
			if (id_onSameThread == IntPtr.Zero)
				id_onSameThread = JNIEnv.GetMethodID (class_ref, "onSameThread", "()Lcom/dortetia/dexter/DexterBuilder;");
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// and releases it; a Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_onSameThread, null), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_withErrorListener_Lcom_dortetia_dexter_listener_PermissionRequestErrorListener_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilder WithErrorListener (global::Dortetia.DexterLib.Listeners.IPermissionRequestErrorListener errorListener)
		{
			if (id_withErrorListener_Lcom_dortetia_dexter_listener_PermissionRequestErrorListener_ == IntPtr.Zero)
				id_withErrorListener_Lcom_dortetia_dexter_listener_PermissionRequestErrorListener_ = JNIEnv.GetMethodID (class_ref, "withErrorListener", "(Lcom/dortetia/dexter/listener/PermissionRequestErrorListener;)Lcom/dortetia/dexter/DexterBuilder;");
			// One JNI argument, placed on the stack for the duration of the call.
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent as Java null; a non-null listener must be a
			// Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JValue (errorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withErrorListener_Lcom_dortetia_dexter_listener_PermissionRequestErrorListener_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
