/*
 * Wraps a Java permissions-listener class so that C# code can create it, call its two callbacks
 * and override them. Calls made from C# go through _members, which finds each Java method by its
 * name and JNI signature and invokes it on the Java object behind Handle. Calls made from Java
 * arrive at the static n_ methods, which the runtime finds through the handler named in each
 * Register attribute. Those methods rebuild managed objects from the raw handles and call the
 * virtual C# method, so a managed subclass's override is the code that runs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {

	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener", DoNotGenerateAcw=true)]
	public class BaseMultiplePermissionsListener : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener {
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The invocation helpers use these to compare the object's own type with this class. A
		/// plain instance gets a virtual Java call. For a managed subclass, the call is made
		/// non-virtually against this class, so calling base from an override reaches the Java code
		/// instead of looping back into the override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer tells the wrapper whether it
		/// takes over the reference it is given.
		/// </summary>
		protected BaseMultiplePermissionsListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe BaseMultiplePermissionsListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime builds this object for a Java instance
			// created on the Java side, and in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// These three steps must stay in this order. The Java object is created from
			// GetType(), so a managed subclass gets its own Java counterpart. SetHandle then takes
			// ownership of the returned local reference, and FinishCreateInstance completes
			// construction once the object is bound to that handle.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The delegate is built on the first request and reused after that; the runtime asks for
		/// it through the handler name in the Register attribute when it routes Java calls to a
		/// managed subclass.
		/// </summary>
		static Delegate cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_));
			return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// Entry point for Java calls to onPermissionRationaleShouldBeShown. All handles belong to
		/// the caller's JNI frame, hence DoNotTransfer throughout. It resolves the managed object,
		/// views the Java list as an IList of PermissionRequest, wraps the token, then calls the
		/// virtual method.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
		{
			global::Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions = Android.Runtime.JavaList<global::Dortetia.DexterLib.Listeners.PermissionRequest>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.IPermissionToken token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionRationaleShouldBeShown (permissions, token);
		}

		[Register ("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (System.Collections.Generic.IList<global::Dortetia.DexterLib.Listeners.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token)
		{
			const string __id = "onPermissionRationaleShouldBeShown.(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V";
			// The managed list becomes a local JNI reference that the finally block deletes
			// whether or not the Java call throws.
			var native_permissions = global::Android.Runtime.JavaList<global::Dortetia.DexterLib.Listeners.PermissionRequest>.ToLocalJniHandle (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_permissions);
				// A null token is passed as Java null; a non-null token that is not a
				// Java.Lang.Object makes this cast throw InvalidCastException.
				__args [1] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissions);
			}
		}

		static Delegate cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler ()
		{
			if (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == null)
				cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_));
			return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		}

		/// <summary>
		/// Same route as the rationale callback, but with a single report handle that is wrapped
		/// and passed to the virtual OnPermissionsChecked.
		/// </summary>
		static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			global::Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.MultiplePermissionsReport report = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.MultiplePermissionsReport> (native_report, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionsChecked (report);
		}

		[Register ("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler")]
		public virtual unsafe void OnPermissionsChecked (global::Dortetia.DexterLib.MultiplePermissionsReport report)
		{
			const string __id = "onPermissionsChecked.(Lcom/dortetia/dexter/MultiplePermissionsReport;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null report is passed to Java as null.
			__args [0] = new JniArgumentValue ((report == null) ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Ties the JNI class name to this managed type. Every id string above, written as
		/// name.signature, is looked up in this table and must match the Java method exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener", typeof (BaseMultiplePermissionsListener));

	}
}
