/*
 * Managed peer for the Java class MultiplePermissionsReport. It declares only the JNI bookkeeping,
 * so a managed instance comes from wrapping an existing Java object, not from managed
 * construction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='MultiplePermissionsReport']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/MultiplePermissionsReport", DoNotGenerateAcw=true)]
	public sealed class MultiplePermissionsReport : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/MultiplePermissionsReport", typeof (MultiplePermissionsReport));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the listener invoker, this returns the declared class from _members, because the
		/// type is sealed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only binding code can build a wrapper, and whether it owns the Java
		/// reference follows transfer.
		/// </summary>
		internal MultiplePermissionsReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
