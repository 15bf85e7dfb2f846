using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener", DoNotGenerateAcw=true)]
	public class DialogOnDeniedPermissionListener : global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		protected DialogOnDeniedPermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		///   <para>Use this to build a listener.</para>
		/// </summary>
		/// <remarks>
		///   <para>Use this to build a listener.</para>
		/// </remarks>
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']"
		[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener;", "GetBuildHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener Build ()
			{
				const string __id = "build.()Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener;";
				
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_build;
		#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withButtonText' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("withButtonText", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithButtonText_IHandler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithButtonText (int resId)
		{
			const string __id = "withButtonText.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (resId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withButtonText_I;
		#pragma warning disable 0169
		static Delegate GetWithButtonText_IHandler ()
		{
			if (cb_withButtonText_I == null)
				cb_withButtonText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithButtonText_I);
			return cb_withButtonText_I;
		}

		static IntPtr n_WithButtonText_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithButtonText (resId));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withButtonText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withButtonText", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithButtonText_Ljava_lang_String_Handler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithButtonText (string buttonText)
		{
			const string __id = "withButtonText.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			IntPtr native_buttonText = JNIEnv.NewString (buttonText);
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (native_buttonText);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_buttonText);
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withButtonText_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetWithButtonText_Ljava_lang_String_Handler ()
		{
			if (cb_withButtonText_Ljava_lang_String_ == null)
				cb_withButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithButtonText_Ljava_lang_String_);
			return cb_withButtonText_Ljava_lang_String_;
		}

		static IntPtr n_WithButtonText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? buttonText = JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithButtonText (buttonText));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
		public static unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithContext (global::Android.Content.Context? context)
		{
			const string __id = "withContext.(Landroid/content/Context;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withIcon' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
		[Register ("withIcon", "(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithIcon_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithIcon (global::Android.Graphics.Drawables.Drawable? icon)
		{
			const string __id = "withIcon.(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (icon);
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withIcon_Landroid_graphics_drawable_Drawable_;
		#pragma warning disable 0169
		static Delegate GetWithIcon_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_withIcon_Landroid_graphics_drawable_Drawable_ == null)
				cb_withIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithIcon_Landroid_graphics_drawable_Drawable_);
			return cb_withIcon_Landroid_graphics_drawable_Drawable_;
		}

		static IntPtr n_WithIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Drawables.Drawable? icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithIcon (icon));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withIcon' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("withIcon", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithIcon_IHandler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithIcon (int resId)
		{
			const string __id = "withIcon.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (resId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withIcon_I;
		#pragma warning disable 0169
		static Delegate GetWithIcon_IHandler ()
		{
			if (cb_withIcon_I == null)
				cb_withIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithIcon_I);
			return cb_withIcon_I;
		}

		static IntPtr n_WithIcon_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithIcon (resId));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withMessage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("withMessage", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithMessage_IHandler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithMessage (int resId)
		{
			const string __id = "withMessage.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (resId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withMessage_I;
		#pragma warning disable 0169
		static Delegate GetWithMessage_IHandler ()
		{
			if (cb_withMessage_I == null)
				cb_withMessage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithMessage_I);
			return cb_withMessage_I;
		}

		static IntPtr n_WithMessage_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithMessage (resId));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withMessage", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithMessage_Ljava_lang_String_Handler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithMessage (string message)
		{
			const string __id = "withMessage.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			IntPtr native_message = JNIEnv.NewString (message);
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (native_message);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withMessage_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetWithMessage_Ljava_lang_String_Handler ()
		{
			if (cb_withMessage_Ljava_lang_String_ == null)
				cb_withMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithMessage_Ljava_lang_String_);
			return cb_withMessage_Ljava_lang_String_;
		}

		static IntPtr n_WithMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithMessage (message));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withTitle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("withTitle", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithTitle_IHandler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithTitle (int resId)
		{
			const string __id = "withTitle.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (resId);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withTitle_I;
		#pragma warning disable 0169
		static Delegate GetWithTitle_IHandler ()
		{
			if (cb_withTitle_I == null)
				cb_withTitle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithTitle_I);
			return cb_withTitle_I;
		}

		static IntPtr n_WithTitle_I (IntPtr jnienv, IntPtr native__this, int resId)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WithTitle (resId));
		}
		#pragma warning restore 0169
		#endif

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/class[@name='DialogOnDeniedPermissionListener.Builder']/method[@name='withTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("withTitle", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithTitle_Ljava_lang_String_Handler")]
		public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder? WithTitle (string title)
		{
			const string __id = "withTitle.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
			IntPtr native_title = JNIEnv.NewString (title);
			var __a = stackalloc JniArgumentValue [1];
			__a [0] = new JniArgumentValue (native_title);
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __a);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		#if !XAMARIN_AOT
		static Delegate? cb_withTitle_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetWithTitle_Ljava_lang_String_Handler ()
		{
			if (cb_withTitle_Ljava_lang_String_ == null)
				cb_withTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithTitle_Ljava_lang_String_);
			return cb_withTitle_Ljava_lang_String_;
		}

		static IntPtr n_WithTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithTitle (title));
		}
		#pragma warning restore 0169
		#endif

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder", typeof (Builder));
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener", typeof (DialogOnDeniedPermissionListener));
	}
}
