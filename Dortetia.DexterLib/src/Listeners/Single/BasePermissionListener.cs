/*
 * Managed peer for the Java BasePermissionListener class, which managed code can both call and
 * subclass. Each of its three callbacks has two halves. A public virtual method calls the Java
 * method through _members. A static n_ method, reached through a lazily built delegate named in
 * the Register attribute, is what the runtime binds when Java calls the method on a managed
 * subclass. The n_ method finds the managed instance and argument wrappers for the raw references,
 * then calls the virtual method, so an override runs. The parameterless constructor creates the
 * Java object unless a handle is already bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='BasePermissionListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/BasePermissionListener", DoNotGenerateAcw=true)]
	public class BasePermissionListener : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Single.IPermissionListener {
		/// <summary>
		/// Shared peer members; every virtual call below resolves its method through this by name
		/// and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/BasePermissionListener", typeof (BasePermissionListener));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Declared BasePermissionListener class and type; these tell the peer machinery which type
		/// is the binding's own, as opposed to a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating one; transfer sets ownership of
		/// javaReference.
		/// </summary>
		protected BasePermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='BasePermissionListener']/constructor[@name='BasePermissionListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BasePermissionListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so none is
			// created here.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass create the Java class registered for that
			// subclass rather than the plain BasePermissionListener.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so the
			// instance is already linked to its Java object during that call.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate for the onPermissionDenied native entry, created on first request and then
		/// reused.
		/// </summary>
		static Delegate cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		static Delegate GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler ()
		{
			if (cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == null)
				cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_);
			return cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		}

		static void n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// Resolves the managed instance bound to this Java object, so the virtual call below
			// reaches a subclass override.
			var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapper for the response reference, without taking ownership of the caller's
			// reference.
			var response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionDeniedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionDenied (response);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='BasePermissionListener']/method[@name='onPermissionDenied' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.PermissionDeniedResponse']]"
		[Register ("onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", "GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler")]
		public virtual unsafe void OnPermissionDenied (global::Dortetia.DexterLib.Listeners.PermissionDeniedResponse response)
		{
			// One argument on the stack; a null response is sent as Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			// The key string gives name and JNI signature for the method lookup. For a managed
			// subclass the call goes to this Java class's implementation non-virtually, so an
			// override that calls base does not loop back into itself.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionDenied.(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", this, __args);
		}

		/// <summary>
		/// Delegate for the onPermissionGranted native entry, built once on first use.
		/// </summary>
		static Delegate cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		static Delegate GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler ()
		{
			if (cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == null)
				cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_);
			return cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		}

		static void n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// Finds the managed peer, possibly a subclass, for the Java object being called.
			var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionGrantedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionGranted (response);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='BasePermissionListener']/method[@name='onPermissionGranted' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.PermissionGrantedResponse']]"
		[Register ("onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", "GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler")]
		public virtual unsafe void OnPermissionGranted (global::Dortetia.DexterLib.Listeners.PermissionGrantedResponse response)
		{
			// A null response is passed to Java as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			// Same dispatch rule as OnPermissionDenied, for onPermissionGranted.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionGranted.(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", this, __args);
		}

		/// <summary>
		/// Delegate for the two-argument rationale callback, built once and cached.
		/// </summary>
		static Delegate cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		static Delegate GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		}

		static void n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_token)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped without ownership; they belong to the calling Java frame.
			var permission = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionRequest> (native_permission, JniHandleOwnership.DoNotTransfer);
			var token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method, so a subclass override receives the wrapped
			// permission and token.
			__this.OnPermissionRationaleShouldBeShown (permission, token);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='BasePermissionListener']/method[@name='onPermissionRationaleShouldBeShown' and count(parameter)=2 and parameter[1][@type='com.dortetia.dexter.listener.PermissionRequest'] and parameter[2][@type='com.dortetia.dexter.PermissionToken']]"
		[Register ("onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.Listeners.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
		{
			// Two stack arguments; each null wrapper becomes Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
			__args [1] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			// Calls the Java onPermissionRationaleShouldBeShown with the request and token
			// handles, under the same dispatch rule as the other two callbacks.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionRationaleShouldBeShown.(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", this, __args);
		}
	}
}
