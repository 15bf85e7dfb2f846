/*
 * Binds the Java activity com/dortetia/dexter/DexterActivity, which also implements the
 * permission-result callback, so managed code can create or wrap it. Its only code of its own is
 * the construction of the Java object.
 */
using System;
using Android.Runtime;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Java.Interop;

namespace Dortetia.DexterLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='DexterActivity']"
		[global::Android.Runtime.Register ("com/dortetia/dexter/DexterActivity", DoNotGenerateAcw=true)]
		public sealed class DexterActivity : global::Android.App.Activity, global::AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/DexterActivity", typeof (DexterActivity));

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

			/// <summary>
			/// The runtime uses this to wrap an existing Java DexterActivity for which it has no
			/// managed peer yet.
			/// </summary>
			internal DexterActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter']/class[@name='DexterActivity']/constructor[@name='DexterActivity' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe DexterActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means the Java object already exists and is building this
				// peer, so creating a second Java instance is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Otherwise the Java object is allocated and its local reference is handed to
					// this peer. Only after that is the Java ()V constructor run, so the handle is
					// already set.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

		}
}
