/*
 * Binds the Java PermissionToken interface, which the listeners' rationale callbacks receive with
 * the pending request, so the listener can call ContinuePermissionRequest or
 * CancelPermissionRequest on it.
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
using Java.Lang;

namespace Dortetia.DexterLib
{
	[Register ("com/dortetia/dexter/PermissionToken", "", "Dortetia.DexterLib.IPermissionTokenInvoker")]
	public interface IPermissionToken : IJavaObject, System.IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Both methods take no arguments and return nothing, per their ()V signatures.
		/// </summary>
		[Register ("cancelPermissionRequest", "()V", "GetCancelPermissionRequestHandler:Dortetia.DexterLib.IPermissionTokenInvoker, Dortetia.Dexter")]
		void CancelPermissionRequest ();

		[Register ("continuePermissionRequest", "()V", "GetContinuePermissionRequestHandler:Dortetia.DexterLib.IPermissionTokenInvoker, Dortetia.Dexter")]
		void ContinuePermissionRequest ();
	}
}
