/*
 * Typed managed wrapper for the Java PermissionRequest class, holding only the peer setup for
 * com/dortetia/dexter/listener/PermissionRequest. It is sealed with an internal constructor, so
 * instances come from wrapping Java references. Examples are the list items and single arguments
 * passed to the rationale callbacks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener']/class[@name='PermissionRequest']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/PermissionRequest", DoNotGenerateAcw=true)]
	public sealed class PermissionRequest : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/PermissionRequest", typeof (PermissionRequest));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Declared Java class; correct for every instance because the type cannot be subclassed.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing reference; transfer decides ownership.
		/// </summary>
		internal PermissionRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
