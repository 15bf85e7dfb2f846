/*
 * Wraps the Java class CompositePermissionListener so managed code can construct it and call its
 * three permission callbacks, and so Java can call back into managed overrides. Each constructor
 * converts its listeners into a JNI local reference, creates the Java object with the matching
 * constructor signature, and then releases that reference. Managed calls to the callbacks go to
 * Java through the shared static _members table. Calls from Java enter through the static n_
 * methods, whose delegates are built lazily by the Get…Handler methods named in each Register
 * attribute and cached in static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/CompositePermissionListener", DoNotGenerateAcw=true)]
	public class CompositePermissionListener : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Single.IPermissionListener {

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table rather than looked
		/// up on each use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Every instance returns the same static table, so method IDs resolved by one instance are
		/// reused by all.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle the runtime compares against when deciding whether a call should
		/// be dispatched virtually or non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected CompositePermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the JNI class name to this managed type; every instance method call and
		/// constructor below resolves through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/dortetia/dexter/listener/single/CompositePermissionListener", typeof (CompositePermissionListener));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']/constructor[@name='CompositePermissionListener' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.single.PermissionListener[]']]"
		[Register (".ctor", "([Lcom/dortetia/dexter/listener/single/PermissionListener;)V", "")]
		public unsafe CompositePermissionListener (params global::Dortetia.DexterLib.Listeners.Single.IPermissionListener[] listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if this object already has a Java peer, so a second Java instance is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java array holding the peers of the managed listeners, passed below as the
			// single constructor argument.
			IntPtr native_listeners = JNIEnv.NewArray (listeners);
			try {
				// One slot, because the constructor signature takes one array parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				// Starts creation using the constructor signature, with the runtime type of this
				// object (which may be a subclass).
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/dortetia/dexter/listener/single/PermissionListener;)V", GetType (), __args);
				// Binds the new Java object to this wrapper before FinishCreateInstance runs the
				// constructor with __args.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/dortetia/dexter/listener/single/PermissionListener;)V", this, __args);
			} finally {
				// When listeners is null, the array copy-back and the local-reference release are
				// both skipped.
				if (listeners != null) {
					// Copies the Java array's elements back into the managed listeners array
					// before the local reference is dropped.
					JNIEnv.CopyArray (native_listeners, listeners);
					JNIEnv.DeleteLocalRef (native_listeners);
				}
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']/constructor[@name='CompositePermissionListener' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.dortetia.dexter.listener.single.PermissionListener&gt;']]"
		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe CompositePermissionListener (global::System.Collections.Generic.ICollection<Dortetia.DexterLib.Listeners.Single.IPermissionListener> listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the array constructor: an existing peer means nothing is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed collection into a local reference to a Java collection for the
			// Collection-typed constructor.
			IntPtr native_listeners = global::Android.Runtime.JavaCollection<Dortetia.DexterLib.Listeners.Single.IPermissionListener>.ToLocalJniHandle (listeners);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
			} finally {
				// The collection reference is released unconditionally, even if construction
				// throws.
				JNIEnv.DeleteLocalRef (native_listeners);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onPermissionDenied; null until its handler
		/// is first requested.
		/// </summary>
		static Delegate cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on OnPermissionDenied, so the runtime calls it to get
		/// the native callback when binding the Java method.
		/// </summary>
		static Delegate GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler ()
		{
			// Builds the wrapped delegate once and reuses it on later requests.
			if (cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == null)
				cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNINativeWrapper.CreateDelegate ((System.Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_);
			return cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		}

		/// <summary>
		/// Entry point from Java: jnienv is the calling thread's JNI environment, native__this the
		/// Java object, and native_response its argument.
		/// </summary>
		static void n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			// DoNotTransfer leaves ownership of the incoming references with the Java caller, and
			// the lookup returns the managed wrapper for that Java object.
			global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.PermissionDeniedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionDeniedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed subclass override runs; without one, the base method
			// sends the call back to Java.
			__this.OnPermissionDenied (response);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']/method[@name='onPermissionDenied' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.PermissionDeniedResponse']]"
		[Register ("onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", "GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler")]
		public virtual unsafe void OnPermissionDenied (global::Dortetia.DexterLib.Listeners.PermissionDeniedResponse response)
		{
			// Arguments are stack-allocated, so they live only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null response becomes IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			// Virtual invocation keyed by "name.signature", so the Java implementation chosen for
			// this object's actual class runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionDenied.(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the granted callback, built on first request like the denied one.
		/// </summary>
		static Delegate cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime through the name given in OnPermissionGranted's Register
		/// attribute.
		/// </summary>
		static Delegate GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler ()
		{
			if (cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == null)
				cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNINativeWrapper.CreateDelegate ((System.Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_);
			return cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		}

		/// <summary>
		/// Same path as the denied callback: resolve the wrappers without taking ownership, then
		/// call the virtual managed method.
		/// </summary>
		static void n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.PermissionGrantedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionGrantedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionGranted (response);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']/method[@name='onPermissionGranted' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.PermissionGrantedResponse']]"
		[Register ("onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", "GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler")]
		public virtual unsafe void OnPermissionGranted (global::Dortetia.DexterLib.Listeners.PermissionGrantedResponse response)
		{
			// One argument slot for the single PermissionGrantedResponse parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			// If response is null, Java receives null here, because IntPtr.Zero was passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionGranted.(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the two-argument rationale callback; its Action takes four IntPtrs:
		/// env, this, request, token.
		/// </summary>
		static Delegate cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate, then returns it to the runtime under the name in
		/// the Register attribute.
		/// </summary>
		static Delegate GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((System.Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// Java passes the request and the token as separate references, converted one at a time
		/// below.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_token)
		{
			global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.CompositePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.Listeners.PermissionRequest permission = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.PermissionRequest> (native_permission, JniHandleOwnership.DoNotTransfer);
			// The token is typed as the IPermissionToken interface, so the lookup yields a managed
			// object implementing that interface.
			global::Dortetia.DexterLib.IPermissionToken token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionRationaleShouldBeShown (permission, token);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='CompositePermissionListener']/method[@name='onPermissionRationaleShouldBeShown' and count(parameter)=2 and parameter[1][@type='com.dortetia.dexter.listener.PermissionRequest'] and parameter[2][@type='com.dortetia.dexter.PermissionToken']]"
		[Register ("onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.Listeners.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
		{
			// Two slots, filled in signature order: the PermissionRequest first, then the
			// PermissionToken.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((permission == null) ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
			// The cast to Java.Lang.Object reaches Handle through the interface-typed token; a
			// null token becomes IntPtr.Zero.
			__args [1] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			// The key's signature must match the Register attribute exactly, or the method lookup
			// through _members fails.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionRationaleShouldBeShown.(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", this, __args);
		}

	}
}
