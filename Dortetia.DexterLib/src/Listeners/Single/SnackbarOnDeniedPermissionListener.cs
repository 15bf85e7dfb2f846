/*
 * Wraps a Java listener for a single permission together with its nested Builder, which is the
 * only way shown here to obtain a listener, because the outer class exposes just the
 * handle-wrapping constructor. A caller starts with one of the static With overloads, passing a
 * view and either a string resource id or literal text. The caller then chains the With
 * configuration methods and finishes with Build. Each managed call goes to the Java method of the
 * same name through the class's _members table and wraps the Java object returned. Each
 * overridable method also has a static n_ entry so that Java calls reach a managed subclass's
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single {
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener", DoNotGenerateAcw=true)]
	public class SnackbarOnDeniedPermissionListener : global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener {
		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the invocation helpers tell a plain instance from a managed subclass, so that calls
		/// from a subclass to base methods are made non-virtually against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, so instances are always wrappers around existing Java
		/// objects, such as the one Build returns.
		/// </summary>
		protected SnackbarOnDeniedPermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lookup table for this class. The outer class declares no methods of its own here, so the
		/// table serves the inherited call machinery and class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener", typeof (SnackbarOnDeniedPermissionListener));

		/// <summary>
		/// Wraps the Java nested class registered under the $Builder name. Every configuration
		/// method returns a Builder, so calls can be chained from With through to Build.
		/// </summary>
		[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used whenever Java hands back a builder object; With and each chained call get their
			/// Builder through GetObject, which relies on this constructor.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Created on first request and then reused; the runtime fetches it through
			/// GetBuildHandler, the name given in Build's Register attribute.
			/// </summary>
			static Delegate cb_build;
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Build));
				return cb_build;
			}

			/// <summary>
			/// Java-side entry for build. It resolves the managed builder from the caller-owned
			/// handle and calls the virtual Build, so a managed override runs. The result is
			/// returned as a new local reference for the Java caller.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}

			[global::Android.Runtime.Register ("build", "()Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener;", "GetBuildHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener Build ()
			{
				const string __id = "build.()Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener;";
					// Calls Java build with no arguments. TransferLocalRef lets the wrapper take
					// over the returned local reference, so no extra reference stays open after
					// the call.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The empty handler name means this static method has no Java-to-managed entry and
			/// cannot be overridden.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Landroid/view/View;I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder With (global::Android.Views.View view, int textResourceId)
			{
				const string __id = "with.(Landroid/view/View;I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The resource id is handed to Java as a plain int, with no check on this side.
				__args [1] = new JniArgumentValue (textResourceId);
				// A static call on the Java class needs no instance, which is why With starts a
				// chain.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same as the resource-id overload, but the message is given as literal text.
			/// </summary>
			[global::Android.Runtime.Register ("with", "(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder With (global::Android.Views.View view, string text)
			{
				// NewString creates a Java string as a local reference. The finally block deletes
				// it after the Java call, even if that call throws, and only after the returned
				// builder has been wrapped.
				IntPtr native_text = JNIEnv.NewString (text);
				const string __id = "with.(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [1] = new JniArgumentValue (native_text);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_text);
				}
			}

			/// <summary>
			/// Each withButton overload has its own delegate field because the two Java signatures
			/// differ.
			/// </summary>
			static Delegate cb_withButton_ILandroid_view_View_OnClickListener_;
			static Delegate GetWithButton_ILandroid_view_View_OnClickListener_Handler ()
			{
				if (cb_withButton_ILandroid_view_View_OnClickListener_ == null)
					cb_withButton_ILandroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr, IntPtr> (n_WithButton_ILandroid_view_View_OnClickListener_));
				return cb_withButton_ILandroid_view_View_OnClickListener_;
			}

			/// <summary>
			/// Rebuilds the builder and the click listener from caller-owned handles, calls the int
			/// overload of WithButton, and returns its result as a local reference.
			/// </summary>
			static IntPtr n_WithButton_ILandroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, int buttonTextResourceId, IntPtr native_onClickListener)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View.IOnClickListener onClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_onClickListener, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithButton (buttonTextResourceId, onClickListener));
			}

			[global::Android.Runtime.Register ("withButton", "(ILandroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithButton_ILandroid_view_View_OnClickListener_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithButton (int buttonTextResourceId, global::Android.Views.View.IOnClickListener onClickListener)
			{
				const string __id = "withButton.(ILandroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (buttonTextResourceId);
				// A null listener is passed as Java null. A non-null listener that is not a
				// Java.Lang.Object makes the cast throw InvalidCastException.
				__args [1] = new JniArgumentValue ((onClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_;
			static Delegate GetWithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler ()
			{
				if (cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ == null)
					cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_WithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_));
				return cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_;
			}

			/// <summary>
			/// Converts the Java string into a managed string before calling the string overload,
			/// so an override sees ordinary .NET text.
			/// </summary>
			static IntPtr n_WithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText, IntPtr native_onClickListener)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string buttonText = global::Android.Runtime.JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View.IOnClickListener onClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_onClickListener, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithButton (buttonText, onClickListener));
			}

			[global::Android.Runtime.Register ("withButton", "(Ljava/lang/String;Landroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithButton (string buttonText, global::Android.Views.View.IOnClickListener onClickListener)
			{
				// As in With(View, string), the Java copy of the label is a local reference
				// released in finally.
				IntPtr native_buttonText = JNIEnv.NewString (buttonText);
				const string __id = "withButton.(Ljava/lang/String;Landroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_buttonText);
					__args [1] = new JniArgumentValue ((onClickListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			/// <summary>
			/// Delegate for withCallback, kept apart from the others because its signature takes a
			/// single Snackbar.Callback.
			/// </summary>
			static Delegate cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_;
			static Delegate GetWithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_Handler ()
			{
				if (cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ == null)
					cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_));
				return cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_;
			}

			/// <summary>
			/// Same route as the other entries: the builder and the Material Snackbar.Callback are
			/// resolved from caller-owned handles before the virtual WithCallback is called.
			/// </summary>
			static IntPtr n_WithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Google.Android.Material.Snackbar.Snackbar.Callback p0 = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Snackbar.Snackbar.Callback> (native_p0, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithCallback (p0));
			}

			/// <summary>
			/// Registers a Snackbar.Callback on the builder. A null p0 is passed to Java as null,
			/// and the Java result is wrapped as the next Builder in the chain.
			/// </summary>
			[global::Android.Runtime.Register ("withCallback", "(Lcom/google/android/material/snackbar/Snackbar$Callback;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithCallback (global::Google.Android.Material.Snackbar.Snackbar.Callback p0)
			{
				const string __id = "withCallback.(Lcom/google/android/material/snackbar/Snackbar$Callback;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for withDuration, created on first request.
			/// </summary>
			static Delegate cb_withDuration_I;
			static Delegate GetWithDuration_IHandler ()
			{
				if (cb_withDuration_I == null)
					cb_withDuration_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_WithDuration_I));
				return cb_withDuration_I;
			}

			/// <summary>
			/// The duration arrives as a JNI int and needs no conversion before it is dispatched.
			/// </summary>
			static IntPtr n_WithDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithDuration (duration));
			}

			/// <summary>
			/// The duration int is passed to Java unchanged; which values it accepts is decided on
			/// the Java side.
			/// </summary>
			[global::Android.Runtime.Register ("withDuration", "(I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithDuration_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithDuration (int duration)
			{
				const string __id = "withDuration.(I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (duration);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for the resource-id overload of withOpenSettingsButton, cached like the
			/// others.
			/// </summary>
			static Delegate cb_withOpenSettingsButton_I;
			static Delegate GetWithOpenSettingsButton_IHandler ()
			{
				if (cb_withOpenSettingsButton_I == null)
					cb_withOpenSettingsButton_I = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int, IntPtr> (n_WithOpenSettingsButton_I));
				return cb_withOpenSettingsButton_I;
			}

			/// <summary>
			/// Forwards the resource id from the Java caller to the int overload and returns a
			/// local reference to the resulting builder.
			/// </summary>
			static IntPtr n_WithOpenSettingsButton_I (IntPtr jnienv, IntPtr native__this, int buttonTextResourceId)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithOpenSettingsButton (buttonTextResourceId));
			}

			/// <summary>
			/// Sets the open-settings button label by resource id; the int goes to Java unchecked.
			/// </summary>
			[global::Android.Runtime.Register ("withOpenSettingsButton", "(I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithOpenSettingsButton_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithOpenSettingsButton (int buttonTextResourceId)
			{
				const string __id = "withOpenSettingsButton.(I)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (buttonTextResourceId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for the text overload of withOpenSettingsButton.
			/// </summary>
			static Delegate cb_withOpenSettingsButton_Ljava_lang_String_;
			static Delegate GetWithOpenSettingsButton_Ljava_lang_String_Handler ()
			{
				if (cb_withOpenSettingsButton_Ljava_lang_String_ == null)
					cb_withOpenSettingsButton_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithOpenSettingsButton_Ljava_lang_String_));
				return cb_withOpenSettingsButton_Ljava_lang_String_;
			}

			/// <summary>
			/// Turns the Java label into a managed string before calling the string overload.
			/// </summary>
			static IntPtr n_WithOpenSettingsButton_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
			{
				global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string buttonText = global::Android.Runtime.JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithOpenSettingsButton (buttonText));
			}

			/// <summary>
			/// Text overload of the open-settings button; its Java string is a local reference
			/// released in finally.
			/// </summary>
			[global::Android.Runtime.Register ("withOpenSettingsButton", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;", "GetWithOpenSettingsButton_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder WithOpenSettingsButton (string buttonText)
			{
				IntPtr native_buttonText = JNIEnv.NewString (buttonText);
				const string __id = "withOpenSettingsButton.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_buttonText);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.SnackbarOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			/// <summary>
			/// Builder's own lookup table, keyed by the $Builder class name. It is separate from
			/// the outer class's table, so each id above must match a method declared on the Java
			/// builder.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dortetia/dexter/listener/single/SnackbarOnDeniedPermissionListener$Builder", typeof (Builder));
		}
	}
}
