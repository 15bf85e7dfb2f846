/*
 * Wraps Java objects that implement DexterBuilder$Permission, the stage that chooses which
 * permissions to request, and exposes them as IDexterBuilderPermission. Each of the three methods
 * has two paths. The outgoing path resolves a JNI method ID on first use against the object's
 * class and calls it. The incoming n_ callback is how Java reaches a managed implementation.
 * Arguments cross as a Java string, a String[] or a java.util.Collection, and each path converts
 * the result to or from the next builder stage.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib
{

	[global::Android.Runtime.Register ("com/dortetia/dexter/DexterBuilder$Permission", DoNotGenerateAcw=true)]
	internal class IDexterBuilderPermissionInvoker : global::Java.Lang.Object, IDexterBuilderPermission {
		/// <summary>
		/// Member table for the Permission interface. Its class handle is what Validate checks
		/// handles against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/DexterBuilder$Permission", typeof (IDexterBuilderPermissionInvoker));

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
		/// Global reference to the runtime class of the wrapped Java object. The constructor makes
		/// it, Dispose releases it, and the method IDs below are resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle, either an existing one or a new wrapper, with
		/// transfer deciding who owns the reference.
		/// </summary>
		public static global::Dortetia.DexterLib.IDexterBuilderPermission GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose Java object is not a Permission before the base constructor
			// stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.DexterBuilder.Permission"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deletion keeps repeated Dispose calls from freeing the class
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDexterBuilderPermissionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class arrives as a local reference. It is promoted to a global one so
			// it outlives this constructor, and then the local one is deleted.
			IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_withPermission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithPermission_Ljava_lang_String_Handler ()
		{
			// The JNI delegate is built lazily and cached in the static field, so every native
			// call of withPermission reuses one instance.
			if (cb_withPermission_Ljava_lang_String_ == null)
				cb_withPermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPermission_Ljava_lang_String_);
			return cb_withPermission_Ljava_lang_String_;
		}

		static IntPtr n_WithPermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission)
		{
			global::Dortetia.DexterLib.IDexterBuilderPermission __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string without taking over its reference,
			// which stays with the Java caller.
			string permission = JNIEnv.GetString (native_permission, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPermission (permission));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_withPermission_Ljava_lang_String_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener WithPermission (string permission)
		{
			// Resolved once per invoker and then cached. The lookup uses the object's own class,
			// so it finds that class's implementation.
			if (id_withPermission_Ljava_lang_String_ == IntPtr.Zero)
				id_withPermission_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withPermission", "(Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$SinglePermissionListener;");
			// Local reference for the argument, deleted after the call returns. The returned
			// SinglePermissionListener wraps its own local reference.
			IntPtr native_permission = JNIEnv.NewString (permission);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_permission);
			global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener __ret = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withPermission_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_permission);
			return __ret;
		}

		static Delegate cb_withPermissions_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithPermissions_arrayLjava_lang_String_Handler ()
		{
			if (cb_withPermissions_arrayLjava_lang_String_ == null)
				cb_withPermissions_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPermissions_arrayLjava_lang_String_);
			return cb_withPermissions_arrayLjava_lang_String_;
		}

		static IntPtr n_WithPermissions_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions)
		{
			global::Dortetia.DexterLib.IDexterBuilderPermission __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java String[] is copied into a new managed array, and the managed implementation
			// works on that copy.
			string[] permissions = (string[]) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPermissions (permissions));
			// Elements written by the managed implementation are copied back into the Java array,
			// so the Java caller sees them. For example, if the implementation replaces
			// permissions[0], the first element of the Java array changes too.
			if (permissions != null)
				JNIEnv.CopyArray (permissions, native_permissions);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_withPermissions_arrayLjava_lang_String_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener WithPermissions (params string[] permissions)
		{
			if (id_withPermissions_arrayLjava_lang_String_ == IntPtr.Zero)
				id_withPermissions_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withPermissions", "([Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;");
			// Builds a Java String[] from the managed array. After the call, it is copied back and
			// freed when permissions is not null.
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_permissions);
			global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener __ret = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withPermissions_arrayLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			if (permissions != null) {
				JNIEnv.CopyArray (native_permissions, permissions);
				JNIEnv.DeleteLocalRef (native_permissions);
			}
			return __ret;
		}

		static Delegate cb_withPermissions_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetWithPermissions_Ljava_util_Collection_Handler ()
		{
			if (cb_withPermissions_Ljava_util_Collection_ == null)
				cb_withPermissions_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithPermissions_Ljava_util_Collection_);
			return cb_withPermissions_Ljava_util_Collection_;
		}

		static IntPtr n_WithPermissions_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions)
		{
			global::Dortetia.DexterLib.IDexterBuilderPermission __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Exposes the Java collection as a managed ICollection without taking over its
			// reference.
			global::System.Collections.Generic.ICollection<string> permissions = global::Android.Runtime.JavaCollection<string>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPermissions (permissions));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_withPermissions_Ljava_util_Collection_;
		public unsafe global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener WithPermissions (global::System.Collections.Generic.ICollection<string> permissions)
		{
			if (id_withPermissions_Ljava_util_Collection_ == IntPtr.Zero)
				id_withPermissions_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "withPermissions", "(Ljava/util/Collection;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;");
			// Converts the managed collection into a Java collection held as a local reference,
			// which is freed after the call. Nothing is copied back.
			IntPtr native_permissions = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (permissions);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_permissions);
			global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener __ret = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_withPermissions_Ljava_util_Collection_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_permissions);
			return __ret;
		}

	}

}
