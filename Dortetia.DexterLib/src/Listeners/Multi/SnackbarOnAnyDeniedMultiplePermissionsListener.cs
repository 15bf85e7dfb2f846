/*
 * Wraps a Java permission listener class and its nested builder so that managed code can configure
 * and obtain the listener through JNI. Each type keeps one static JniPeerMembers bound to its Java
 * class, and every method call and property here resolves through it. Calls typically start at the
 * static Builder.With, which takes a View plus a message as a resource id or a string and returns
 * a Java-side builder wrapped in a managed peer. The instance With* methods each forward to the
 * same-named Java method and wrap whatever builder Java returns, and Build ends the chain by
 * returning the listener. The n_* methods and their Get*Handler factories run the other way: Java
 * calls into managed overrides of those builder methods.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using Google.Android.Material.Snackbar;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener", DoNotGenerateAcw=true)]
	public class SnackbarOnAnyDeniedMultiplePermissionsListener : global::Dortetia.DexterLib.Listeners.Multi.BaseMultiplePermissionsListener {
		/// <summary>
		/// Hands out the raw JNI class handle that _members resolved for this Java class, hiding
		/// the base class's member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				// The handle comes from the static _members, so every instance and subclass sees
				// the same class reference.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points instance member lookups at this Java class rather than the base listener's class,
		/// so method IDs resolve against the right type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this type's Java class to the peer machinery in Java.Lang.Object. The runtime
		/// compares it with an instance's actual class to decide how calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed counterpart of ThresholdClass. An instance whose runtime type
		/// differs from it is treated as a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one. The transfer value says whether
		/// this wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected SnackbarOnAnyDeniedMultiplePermissionsListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds the JNI class name to this managed type once per process, and every handle and
		/// method lookup in the outer class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener", typeof (SnackbarOnAnyDeniedMultiplePermissionsListener));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']"
		[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Same role as the outer class_ref, but it resolves the nested Builder's Java class
			/// through the Builder's own _members.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Method lookups for builder calls use the Builder's Java class, which is separate
			/// from the outer listener's members.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Builder's own Java class handle, used the same way as the outer ThresholdClass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a builder object that already exists in Java. Being protected, it is not a
			/// public way to make a builder, so callers obtain one through With.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Caches the delegate that lets Java reach a managed override of build. It stays null
			/// until GetBuildHandler first runs.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on Build names this method as its connector, so it is reached
			/// by that name and not by direct calls. That is why the unused-member warning is
			/// switched off around it.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				// Creates the wrapper delegate on first use only and returns the same instance on
				// every later call.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java enters here when its build call is dispatched to a managed override. The
			/// arguments are the JNI environment and the Java builder's handle.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// Looks up the managed peer without taking ownership, because the Java caller
				// still owns native__this.
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the virtual Build so that an override runs. The result goes back as a new
				// local reference that Java can use after this method returns.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener;", "GetBuildHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener Build ()
			{
			
				// Invokes Java build through virtual dispatch with no arguments. TransferLocalRef
				// lets the returned wrapper take over the local reference, so it is not leaked.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener>(_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='with' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
			[Register ("with", "(Landroid/view/View;I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder With (global::Android.Views.View view, int textResourceId)
			{
				// The id string pairs the Java method name with its JNI signature and is used to
				// look up the static method ID.
				const string __id = "with.(Landroid/view/View;I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;";
				try {
					// Room for the two JNI arguments is stack-allocated, so it needs no freeing
					// and disappears when the method returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null view is sent as a zero handle, and the Java side then receives null.
					// The cast to Java.Lang.Object reaches the handle of the bound View.
					__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// The resource id is passed through unchanged with no managed-side check, so
					// an unknown id is left for Java to handle.
					__args [1] = new JniArgumentValue (textResourceId);
					// This is a static call, which is why the Register attribute names no
					// connector: a static method cannot be overridden from Java.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// Wraps the builder Java returned and takes over its local reference. The
					// finally block below has nothing to release because this overload creates no
					// Java strings.
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='with' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.lang.String']]"
			[Register ("with", "(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder With (global::Android.Views.View view, string text)
			{
				// The id differs from the int overload only in the second parameter's JNI type,
				// which is how the two With overloads resolve to different Java methods.
				const string __id = "with.(Landroid/view/View;Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;";
				// Converts the managed string into a new Java string local reference before the
				// try, so the finally block can always release it.
				var native_text = JNIEnv.NewString (text);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// The Java string handle is passed where the int overload passes the resource
					// id.
					__args [1] = new JniArgumentValue (native_text);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string whether the call returns or throws. For
					// example, With(view, "Camera needed") creates one local reference, passes it,
					// and frees it here.
					JNIEnv.DeleteLocalRef (native_text);
				}
			}

			/// <summary>
			/// Cache for the delegate Java uses to reach a managed override of the int-and-listener
			/// withButton. The name encodes the JNI signature to keep it apart from the string
			/// overload's cache.
			/// </summary>
			static Delegate? cb_withButton_ILandroid_view_View_OnClickListener_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the cached delegate and builds it on first request. The delegate's shape is
			/// env, this, int, listener handle, returning a builder handle.
			/// </summary>
			static Delegate GetWithButton_ILandroid_view_View_OnClickListener_Handler ()
			{
				if (cb_withButton_ILandroid_view_View_OnClickListener_ == null)
					cb_withButton_ILandroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_WithButton_ILandroid_view_View_OnClickListener_);
				return cb_withButton_ILandroid_view_View_OnClickListener_;
			}

			/// <summary>
			/// Java's entry into a managed WithButton override, taking a resource id and a raw
			/// listener handle.
			/// </summary>
			static IntPtr n_WithButton_ILandroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, int buttonTextResourceId, IntPtr native_onClickListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Resolves the listener handle to a managed IOnClickListener without taking
				// ownership. A zero handle gives null, which WithButton accepts.
				var onClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_onClickListener, JniHandleOwnership.DoNotTransfer);
				// Forwards to the virtual method and returns its builder as a fresh local
				// reference for the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.WithButton (buttonTextResourceId, onClickListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withButton' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='android.view.View.OnClickListener']]"
			[Register ("withButton", "(ILandroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithButton_ILandroid_view_View_OnClickListener_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithButton (int buttonTextResourceId, global::Android.Views.View.IOnClickListener? onClickListener)
			{
			
				// Two argument slots hold the resource id and the listener handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (buttonTextResourceId);
				// A null listener is sent as a zero handle. A non-null listener must be a
				// Java.Lang.Object, or the explicit cast throws InvalidCastException before any
				// JNI call happens.
				__args [1] = new JniArgumentValue (onClickListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
				// Dispatches virtually to Java withButton and wraps the builder it returns, taking
				// ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(_members.InstanceMethods.InvokeVirtualObjectMethod ("withButton.(ILandroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the overload whose button text is a string rather than a resource
			/// id.
			/// </summary>
			static Delegate? cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_;
#pragma warning disable 0169
			static Delegate GetWithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler ()
			{
				if (cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ == null)
					cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_WithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_);
				return cb_withButton_Ljava_lang_String_Landroid_view_View_OnClickListener_;
			}

			/// <summary>
			/// Java's entry into the string overload of WithButton. Both the text and the listener
			/// arrive as raw handles.
			/// </summary>
			static IntPtr n_WithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText, IntPtr native_onClickListener)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the Java string into a managed string without deleting the caller's
				// reference.
				var buttonText = JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
				var onClickListener = global::Java.Lang.Object.GetObject<global::Android.Views.View.IOnClickListener> (native_onClickListener, JniHandleOwnership.DoNotTransfer);
				// Hands the converted text and listener to the virtual overload, so a managed
				// subclass can intercept calls that start in Java.
				return JNIEnv.ToLocalJniHandle (__this.WithButton (buttonText, onClickListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withButton' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.view.View.OnClickListener']]"
			[Register ("withButton", "(Ljava/lang/String;Landroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithButton_Ljava_lang_String_Landroid_view_View_OnClickListener_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithButton (string? buttonText, global::Android.Views.View.IOnClickListener? onClickListener)
			{
				// The signature here differs from the int overload only in its first parameter.
				const string __id = "withButton.(Ljava/lang/String;Landroid/view/View$OnClickListener;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;";
				// Allocates a Java string local reference for the button text, which is released
				// in the finally block below.
				var native_buttonText = JNIEnv.NewString (buttonText);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_buttonText);
					__args [1] = new JniArgumentValue (onClickListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onClickListener).Handle);
					// The Java method is invoked virtually on this builder with the text and
					// listener handles.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary button-text string even when the invocation throws.
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			/// <summary>
			/// Delegate cache for withCallback, whose single argument is a Material
			/// Snackbar.Callback.
			/// </summary>
			static Delegate? cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_;
#pragma warning disable 0169
			static Delegate GetWithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_Handler ()
			{
				if (cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ == null)
					cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_);
				return cb_withCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_;
			}

			/// <summary>
			/// Java's entry into a managed WithCallback override. native_p0 is the callback handle.
			/// </summary>
			static IntPtr n_WithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the callback handle as a managed Snackbar.Callback without taking
				// ownership.
				var p0 = global::Java.Lang.Object.GetObject<global::Google.Android.Material.Snackbar.Snackbar.Callback> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithCallback (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withCallback' and count(parameter)=1 and parameter[1][@type='com.google.android.material.snackbar.Snackbar.Callback']]"
			[Register ("withCallback", "(Lcom/google/android/material/snackbar/Snackbar$Callback;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithCallback_Lcom_google_android_material_snackbar_Snackbar_Callback_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithCallback (global::Google.Android.Material.Snackbar.Snackbar.Callback p0)
			{
			
				// One stack slot for the callback argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The parameter is not marked nullable, yet null is still handled and sent to Java
				// as a zero handle.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(_members.InstanceMethods.InvokeVirtualObjectMethod ("withCallback.(Lcom/google/android/material/snackbar/Snackbar$Callback;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for withDuration, whose only argument is a Java int.
			/// </summary>
			static Delegate? cb_withDuration_I;
#pragma warning disable 0169
			static Delegate GetWithDuration_IHandler ()
			{
				if (cb_withDuration_I == null)
					cb_withDuration_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithDuration_I);
				return cb_withDuration_I;
			}

			/// <summary>
			/// Java's entry into a managed WithDuration override. The int arrives unchanged and
			/// needs no conversion.
			/// </summary>
			static IntPtr n_WithDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns the override's builder to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.WithDuration (duration));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withDuration", "(I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithDuration_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithDuration (int duration)
			{
			
				// The duration is copied into the JNI argument with no range check, so its meaning
				// and any limits are left to the Java method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value goes through as a plain Java int.
				__args [0] = new JniArgumentValue (duration);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(_members.InstanceMethods.InvokeVirtualObjectMethod ("withDuration.(I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the resource-id overload of withOpenSettingsButton.
			/// </summary>
			static Delegate? cb_withOpenSettingsButton_I;
#pragma warning disable 0169
			static Delegate GetWithOpenSettingsButton_IHandler ()
			{
				if (cb_withOpenSettingsButton_I == null)
					cb_withOpenSettingsButton_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithOpenSettingsButton_I);
				return cb_withOpenSettingsButton_I;
			}

			/// <summary>
			/// Java's entry into a managed override of the resource-id overload.
			/// </summary>
			static IntPtr n_WithOpenSettingsButton_I (IntPtr jnienv, IntPtr native__this, int buttonTextResourceId)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithOpenSettingsButton (buttonTextResourceId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withOpenSettingsButton' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withOpenSettingsButton", "(I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithOpenSettingsButton_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithOpenSettingsButton (int buttonTextResourceId)
			{
			
				// A single argument slot holds the button text's resource id.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (buttonTextResourceId);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(_members.InstanceMethods.InvokeVirtualObjectMethod ("withOpenSettingsButton.(I)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the string overload of withOpenSettingsButton.
			/// </summary>
			static Delegate? cb_withOpenSettingsButton_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithOpenSettingsButton_Ljava_lang_String_Handler ()
			{
				if (cb_withOpenSettingsButton_Ljava_lang_String_ == null)
					cb_withOpenSettingsButton_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithOpenSettingsButton_Ljava_lang_String_);
				return cb_withOpenSettingsButton_Ljava_lang_String_;
			}

			/// <summary>
			/// Java's entry into the string overload. The text arrives as a raw Java string handle.
			/// </summary>
			static IntPtr n_WithOpenSettingsButton_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java text to a managed string without taking ownership of the
				// caller's reference.
				var buttonText = JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithOpenSettingsButton (buttonText));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='SnackbarOnAnyDeniedMultiplePermissionsListener']/class[@name='Builder']/method[@name='withOpenSettingsButton' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withOpenSettingsButton", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithOpenSettingsButton_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder WithOpenSettingsButton (string? buttonText)
			{
				// The JNI signature selects the string variant over the int variant of the same
				// Java method name.
				const string __id = "withOpenSettingsButton.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder;";
				// The button text becomes a Java local reference that lives only for the duration
				// of the call below.
				var native_buttonText = JNIEnv.NewString (buttonText);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_buttonText);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.SnackbarOnAnyDeniedMultiplePermissionsListener.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the button-text string after the call, whether it succeeded or
					// failed.
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			/// <summary>
			/// Binds the nested Java class name to Builder. Every builder call above, static and
			/// instance, looks up its method IDs through this field.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dortetia/dexter/listener/multi/SnackbarOnAnyDeniedMultiplePermissionsListener$Builder", typeof (Builder));
		}

	}
}
