/*
 * C# bindings for a Java permission-request builder chain. IDexterBuilderPermission takes one
 * permission name and returns the single-permission listener step, or several names and returns
 * the multi-permission step. Either step's WithListener returns IDexterBuilder, whose OnSameThread
 * and WithErrorListener return the builder again so calls chain, and Check ends the chain. Each
 * Register attribute names the Java type or method, its JNI signature and the connector handler
 * the Android runtime uses to marshal calls across the bridge.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Dortetia.DexterLib.Listeners;
using Dortetia.DexterLib.Listeners.Single;
using Dortetia.DexterLib.Listeners.Multi;
using Object = Java.Lang.Object;

namespace Dortetia.DexterLib
{
	/// <summary>
	/// The third Register argument names the invoker class that wraps a Java object of this
	/// interface when it has no managed implementation.
	/// </summary>
	[Register ("com/dortetia/dexter/DexterBuilder", "", "Dortetia.DexterLib.IDexterBuilderInvoker")]
	public interface IDexterBuilder : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The JNI signature ()V means no arguments and a void return, so Check hands nothing back
		/// to the caller.
		/// </summary>
		[Register ("check", "()V", "GetCheckHandler:Dortetia.DexterLib.IDexterBuilderInvoker, Dortetia.Dexter")]
		void Check ();

		[Register ("onSameThread", "()Lcom/dortetia/dexter/DexterBuilder;", "GetOnSameThreadHandler:Dortetia.DexterLib.IDexterBuilderInvoker, Dortetia.Dexter")]
		IDexterBuilder OnSameThread ();

		/// <summary>
		/// Returns the builder, so it can sit anywhere between WithListener and Check in the chain.
		/// </summary>
		[Register ("withErrorListener", "(Lcom/dortetia/dexter/listener/PermissionRequestErrorListener;)Lcom/dortetia/dexter/DexterBuilder;", "GetWithErrorListener_Lcom_dortetia_dexter_listener_PermissionRequestErrorListener_Handler:Dortetia.DexterLib.IDexterBuilderInvoker, Dortetia.Dexter")]
		IDexterBuilder WithErrorListener (IPermissionRequestErrorListener errorListener);
	}

	/// <summary>
	/// Delegate shaped like IDexterBuilderSinglePermissionListener.WithListener: it takes a
	/// single-permission listener and yields the builder. DexterBuilderMultiPermissionHandler is
	/// its multi-permission counterpart.
	/// </summary>
	public delegate IDexterBuilder DexterBuilderSinglePermissionHandler (IPermissionListener listener);

	[Register ("com/dortetia/dexter/DexterBuilder$SinglePermissionListener", "", "Dortetia.DexterLib.IDexterBuilderSinglePermissionListenerInvoker")]
	public interface IDexterBuilderSinglePermissionListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("withListener", "(Lcom/dortetia/dexter/listener/single/PermissionListener;)Lcom/dortetia/dexter/DexterBuilder;", "GetWithListener_Lcom_dortetia_dexter_listener_single_PermissionListener_Handler:Dortetia.DexterLib.IDexterBuilderSinglePermissionListenerInvoker, Dortetia.Dexter")]
		IDexterBuilder WithListener (IPermissionListener listener);
	}

	public delegate IDexterBuilder DexterBuilderMultiPermissionHandler (IMultiplePermissionsListener listener);

	[Register ("com/dortetia/dexter/DexterBuilder$MultiPermissionListener", "", "Dortetia.DexterLib.IDexterBuilderMultiPermissionListenerInvoker")]
	public interface IDexterBuilderMultiPermissionListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("withListener", "(Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)Lcom/dortetia/dexter/DexterBuilder;", "GetWithListener_Lcom_dortetia_dexter_listener_multi_MultiplePermissionsListener_Handler:Dortetia.DexterLib.IDexterBuilderMultiPermissionListenerInvoker, Dortetia.Dexter")]
		IDexterBuilder WithListener (IMultiplePermissionsListener listener);
	}

	[Register ("com/dortetia/dexter/DexterBuilder$Permission", "", "Dortetia.DexterLib.IDexterBuilderPermissionInvoker")]
	public interface IDexterBuilderPermission : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("withPermission", "(Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$SinglePermissionListener;", "GetWithPermission_Ljava_lang_String_Handler:Dortetia.DexterLib.IDexterBuilderPermissionInvoker, Dortetia.Dexter")]
		IDexterBuilderSinglePermissionListener WithPermission (string permission);

		/// <summary>
		/// The params array marshals to a Java String array, per the [Ljava/lang/String; signature.
		/// It shares the Java name withPermissions with the collection overload below, and only the
		/// JNI signature tells the two apart.
		/// </summary>
		[Register ("withPermissions", "([Ljava/lang/String;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "GetWithPermissions_arrayLjava_lang_String_Handler:Dortetia.DexterLib.IDexterBuilderPermissionInvoker, Dortetia.Dexter")]
		IDexterBuilderMultiPermissionListener WithPermissions (params string [] permissions);

		[Register ("withPermissions", "(Ljava/util/Collection;)Lcom/dortetia/dexter/DexterBuilder$MultiPermissionListener;", "GetWithPermissions_Ljava_util_Collection_Handler:Dortetia.DexterLib.IDexterBuilderPermissionInvoker, Dortetia.Dexter")]
		IDexterBuilderMultiPermissionListener WithPermissions (ICollection<string> permissions);
	}
}
