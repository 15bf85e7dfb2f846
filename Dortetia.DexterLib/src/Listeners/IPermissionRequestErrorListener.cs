/*
 * Binds the Java callback that IDexterBuilder.WithErrorListener takes. The Java side calls OnError
 * with a DexterError, which reaches the managed implementation through the invoker named in the
 * Register attribute.
 */
using System;
using Android.Runtime;
using Android.Database;
using Android.Graphics;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Hardware;
using Android.Media;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners
{
	[Register ("com/dortetia/dexter/listener/PermissionRequestErrorListener", "", "Dortetia.DexterLib.Listeners.IPermissionRequestErrorListenerInvoker")]
	public interface IPermissionRequestErrorListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onError", "(Lcom/dortetia/dexter/listener/DexterError;)V", "GetOnError_Lcom_dortetia_dexter_listener_DexterError_Handler:Dortetia.DexterLib.Listeners.IPermissionRequestErrorListenerInvoker, Dortetia.Dexter")]
		void OnError (DexterError error);
	}
}
