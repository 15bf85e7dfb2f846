/*
 * Exposes the Java class com/dortetia/dexter/Dexter to managed code as a fluent builder for
 * Android permission requests. A chain starts with the static WithActivity or WithContext, which
 * return the permission stage. WithPermission or WithPermissions then return a listener stage, and
 * WithListener returns the builder on which OnSameThread, WithErrorListener and Check act. Every
 * method turns its arguments into JNI handles, calls the Java method through the shared _members
 * table, and wraps the returned local reference in a managed peer that takes ownership of it.
 * String and collection arguments get temporary JNI references, which a finally block deletes once
 * the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Interop;
using Java.Lang;
using AndroidX.Core.App;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Single;

namespace Dortetia.DexterLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']"
		[global::Android.Runtime.Register ("com/dortetia/dexter/Dexter", DoNotGenerateAcw=true)]
		public sealed class Dexter : global::Java.Lang.Object, global::Dortetia.DexterLib.IDexterBuilder, global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener, global::Dortetia.DexterLib.IDexterBuilderPermission, global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener {
			/// <summary>
			/// One table per type binds this managed type to the Java class and caches its JNI
			/// method lookups. Every member below goes through it, so the Java class name here must
			/// match the one in the Register attribute.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/Dexter", typeof (Dexter));

			/// <summary>
			/// Gives the JNI class handle for com/dortetia/dexter/Dexter, resolved from _members.
			/// The new modifier hides the base member, so code that reads this type's class_ref
			/// gets this class and not the base one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the runtime this type's member table, so calls made through the
			/// Java.Lang.Object base also resolve against the Dexter Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which class marks
			/// the edge of this binding when it chooses how to dispatch calls. Both point at Dexter
			/// itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime uses this to wrap an existing Java Dexter instance, and transfer says
			/// whether the wrapper takes over the given reference or only borrows it. This type has
			/// no public constructor.
			/// </summary>
			internal Dexter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='check' and count(parameter)=0]"
			[Register ("check", "()V", "")]
			public unsafe void Check ()
			{
				 // Runs the configured request by calling the Java method check()V with no
				 // arguments. The abstract invoke dispatches on the object's runtime Java class.
				 _members.InstanceMethods.InvokeAbstractVoidMethod ("check.()V", this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='onSameThread' and count(parameter)=0]"
			[Register ("onSameThread", "()Lcom/dortetia/dexter/DexterBuilder;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilder OnSameThread ()
			{
				// Calls onSameThread and wraps the DexterBuilder it returns. TransferLocalRef
				// makes the managed wrapper own the local reference, so nothing here deletes it.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (_members.InstanceMethods.InvokeAbstractObjectMethod ("onSameThread.()Lcom/dortetia/dexter/DexterBuilder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withActivity' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
			[Register ("withActivity", "(Landroid/app/Activity;)Lcom/dortetia/dexter/DexterBuilder$Permission;", "")]
			public static unsafe global::Dortetia.DexterLib.IDexterBuilderPermission WithActivity (global::Android.App.Activity activity)
			{
				// This is a static entry point. The activity's handle is the single JNI argument,
				// and a null activity is sent as a Java null (IntPtr.Zero).
				const string __id = "withActivity.(Landroid/app/Activity;)Lcom/dortetia/dexter/DexterBuilder$Permission;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// The call is made as a static method, so no Dexter instance is needed. The
				// Permission stage it returns is wrapped together with ownership of its local
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/DexterBuilder$Permission;", "")]
			public static unsafe global::Dortetia.DexterLib.IDexterBuilderPermission WithContext (global::Android.Content.Context context)
			{
				// Works like WithActivity but accepts any Context, sending its handle or a Java
				// null.
				const string __id = "withContext.(Landroid/content/Context;)Lcom/dortetia/dexter/DexterBuilder$Permission;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderPermission> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withErrorListener' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.PermissionRequestErrorListener']]"
			[Register ("withErrorListener", "(Lcom/dortetia/dexter/listener/PermissionRequestErrorListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilder WithErrorListener (global::Dortetia.DexterLib.Listeners.IPermissionRequestErrorListener errorListener)
			{
				const string __id = "withErrorListener.(Lcom/dortetia/dexter/listener/PermissionRequestErrorListener;)Lcom/dortetia/dexter/DexterBuilder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes IntPtr.Zero, which passes a Java null. Any other
				// listener must be a Java.Lang.Object so that it has a JNI handle, and the cast
				// throws InvalidCastException if it is not.
				__args [0] = new JniArgumentValue (errorListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withListener' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.multi.MultiplePermissionsListener']]"
			[Register ("withListener", "(Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilder WithListener (global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener listener)
			{
				const string __id = "withListener.(Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)Lcom/dortetia/dexter/DexterBuilder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This is the multi-permission listener overload. Both Java methods are named
				// withListener, so the signature string is what selects this one.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withListener' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.single.PermissionListener']]"
			[Register ("withListener", "(Lcom/dortetia/dexter/listener/single/PermissionListener;)Lcom/dortetia/dexter/DexterBuilder;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilder WithListener (global::Dortetia.DexterLib.Listeners.Single.IPermissionListener listener)
			{
				const string __id = "withListener.(Lcom/dortetia/dexter/listener/single/PermissionListener;)Lcom/dortetia/dexter/DexterBuilder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This is the single-permission listener overload, which the Java side selects by
				// its PermissionListener signature.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilder> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withPermission' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withPermission", "(Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$SinglePermissionListener;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener WithPermission (string permission)
			{
				const string __id = "withPermission.(Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$SinglePermissionListener;";
				// Creates a Java string as a local reference. The finally block deletes it whether
				// or not the call throws, so local references do not pile up across repeated
				// calls.
				IntPtr native_permission = JNIEnv.NewString (permission);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_permission);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderSinglePermissionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_permission);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withPermissions' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register ("withPermissions", "([Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener WithPermissions (params string[] permissions)
			{
				const string __id = "withPermissions.([Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;";
				// Copies the managed array into a new Java String[] held as a local reference for
				// the call.
				IntPtr native_permissions = JNIEnv.NewArray (permissions);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_permissions);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// After the call, the Java array is copied back into permissions, so any
					// change the Java method makes to its elements shows up in the caller's array.
					// The local reference is deleted only in this non-null branch. Example:
					// WithPermissions("a", "b") sends a two-element Java array, and afterwards
					// both managed elements are rewritten from it.
					if (permissions != null) {
						JNIEnv.CopyArray (native_permissions, permissions);
						JNIEnv.DeleteLocalRef (native_permissions);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='Dexter']/method[@name='withPermissions' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;java.lang.String&gt;']]"
			[Register ("withPermissions", "(Ljava/util/Collection;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "")]
			public unsafe global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener WithPermissions (global::System.Collections.Generic.ICollection<string> permissions)
			{
				const string __id = "withPermissions.(Ljava/util/Collection;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;";
				// Builds a Java collection holding the managed strings as a local reference.
				// Unlike the array overload, nothing is copied back, and the finally block deletes
				// the reference.
				IntPtr native_permissions = global::Android.Runtime.JavaCollection<string>.ToLocalJniHandle (permissions);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_permissions);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IDexterBuilderMultiPermissionListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_permissions);
				}
			}

		}
}
