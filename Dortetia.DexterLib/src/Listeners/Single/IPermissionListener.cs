/*
 * Binds the Java callback used for a single permission via
 * IDexterBuilderSinglePermissionListener.WithListener. It has one method for a granted result, one
 * for a denied result, and one for a rationale step that also carries an IPermissionToken.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
	[Register ("com/dortetia/dexter/listener/single/PermissionListener", "", "Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker")]
	public interface IPermissionListener : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Granted and denied outcomes arrive as separate response types, so an implementation
		/// handles each in its own method rather than testing a flag.
		/// </summary>
		[Register ("onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", "GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.Dexter")]
		void OnPermissionDenied (PermissionDeniedResponse response);

		[Register ("onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", "GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.Dexter")]
		void OnPermissionGranted (PermissionGrantedResponse response);

		/// <summary>
		/// Unlike the multi-permission version, this receives a single PermissionRequest rather
		/// than a list.
		/// </summary>
		[Register ("onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.Dexter")]
		void OnPermissionRationaleShouldBeShown (PermissionRequest permission, IPermissionToken token);
	}
}
