/*
 * Binds the Java callback used with IDexterBuilderPermission.WithPermissions. OnPermissionsChecked
 * delivers one MultiplePermissionsReport for the whole set, and OnPermissionRationaleShouldBeShown
 * hands over the requests plus a token for continuing or cancelling.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Database;
using Android.Graphics;
using Java.Interop;
using Java.Util;

namespace Dortetia.DexterLib.Listeners.Multi
{
	[Register ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", "", "Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker")]
	public interface IMultiplePermissionsListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler:Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker, Dortetia.Dexter")]
		void OnPermissionsChecked (MultiplePermissionsReport report);

		/// <summary>
		/// The java.util.List argument is marshalled to an IList&lt;PermissionRequest&gt;, and one
		/// IPermissionToken covers the whole list.
		/// </summary>
		[Register ("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler:Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker, Dortetia.Dexter")]
		void OnPermissionRationaleShouldBeShown (IList<PermissionRequest> permissions, IPermissionToken token);
	}
}
