/*
 * Exposes a Java listener class to managed code over JNI; by its name, it passes permission-check
 * callbacks on to several multiple-permissions listeners. Each constructor marshals its listeners
 * to Java, creates the Java instance, takes its handle and frees the temporary local references.
 * The public callback methods call the matching Java virtual methods, while the static n_ methods
 * are the entry points Java calls: they resolve the managed peer and arguments and dispatch to
 * those virtual methods, so managed overrides see Java-side calls. The handler getters named in
 * the Register attributes lazily build and cache a delegate for each entry point. All class and
 * method lookups share the static _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Dortetia.DexterLib.Listeners.Multi
{
    [Register("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener", DoNotGenerateAcw = true)]
    public class CompositeMultiplePermissionsListener : Object, IMultiplePermissionsListener
    {
        [Register(".ctor", "([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", "")]
        public unsafe CompositeMultiplePermissionsListener(params IMultiplePermissionsListener[] listeners)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java object already exists, so creating a second
            // one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Copies the managed listeners into a new Java array held as a local reference, which
            // the finally block releases.
            var nativeArray = JNIEnv.NewArray(listeners);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(nativeArray);
                // StartCreateInstance allocates the Java object; SetHandle must run before
                // FinishCreateInstance, which is given this and runs the Java constructor on its
                // handle.
                var __r = _members.InstanceMethods.StartCreateInstance("([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", this, __args);
            }
            finally
            {
                // Copies the Java array back into the managed one, so element changes made on the
                // Java side show up there, then frees the array; skipped when listeners is null.
                if (listeners != null)
                {
                    JNIEnv.CopyArray(nativeArray, listeners);
                    JNIEnv.DeleteLocalRef(nativeArray);
                }
            }
        }

        [Register(".ctor", "(Ljava/util/Collection;)V", "")]
        public unsafe CompositeMultiplePermissionsListener(ICollection<IMultiplePermissionsListener> listeners)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Converts the collection to a Java collection local reference, which the finally
            // block deletes even if construction throws.
            IntPtr arg0 = JavaCollection<IMultiplePermissionsListener>.ToLocalJniHandle(listeners);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(arg0);
                var __r = _members.InstanceMethods.StartCreateInstance("(Ljava/util/Collection;)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/util/Collection;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(arg0);
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether this wrapper takes over that
        /// handle's reference.
        /// </summary>
        protected CompositeMultiplePermissionsListener(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Caches the Java class and the method IDs looked up by signature string, shared by every
        /// instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener",
            typeof(CompositeMultiplePermissionsListener));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the base class's JNI call machinery.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        [Register("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V",
            "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler")]
        public virtual unsafe void OnPermissionRationaleShouldBeShown(IList<PermissionRequest> permissions, IPermissionToken token)
        {
            // Builds a Java list local reference from the managed list; it is deleted in the
            // finally block.
            IntPtr arg0 = JavaList<PermissionRequest>.ToLocalJniHandle(permissions);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(arg0);

                // A null token is passed as a zero handle, which Java receives as null.
                __args[1] = new JniArgumentValue(token is null ? IntPtr.Zero : ((Object) token).Handle);

                // The key string is method name, a dot, then the JNI signature, matching the
                // Register attribute above.
                _members.InstanceMethods.InvokeVirtualVoidMethod(
                    "onPermissionRationaleShouldBeShown.(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(arg0);
            }
        }

        /// <summary>
        /// Starts null and is filled on the first request, so the delegate is built only once.
        /// </summary>
        static Delegate cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;

        static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler()
        {
            return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ ?? (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_));
        }

        /// <summary>
        /// DoNotTransfer is used because the incoming handles belong to the Java caller, so the
        /// wrappers must not release them.
        /// </summary>
        static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_(IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
        {
            var __this = GetObject<CompositeMultiplePermissionsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var permissions = JavaList<PermissionRequest>.FromJniHandle(native_permissions, JniHandleOwnership.DoNotTransfer);
            var token = GetObject<IPermissionToken>(native_token, JniHandleOwnership.DoNotTransfer);
            __this.OnPermissionRationaleShouldBeShown(permissions, token);
        }

        [Register("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V",
            "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler")]
        public virtual unsafe void OnPermissionsChecked(MultiplePermissionsReport report)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // No local reference is created here, since the handle belongs to the report wrapper,
            // so no cleanup block is needed; null becomes a Java null.
            __args[0] = new JniArgumentValue(report == null ? IntPtr.Zero : report.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onPermissionsChecked.(Lcom/dortetia/dexter/MultiplePermissionsReport;)V",
                this, __args);
        }

        static Delegate cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;

        static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler()
        {
            // Creates the delegate on first call and reuses the cached one afterwards.
            return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ ?? (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_));
        }

        static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_(IntPtr jnienv, IntPtr native__this, IntPtr native_report)
        {
            var __this = GetObject<CompositeMultiplePermissionsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java report handle without taking ownership, then dispatches to the
            // virtual method so an override receives it.
            var report = GetObject<MultiplePermissionsReport>(native_report, JniHandleOwnership.DoNotTransfer);
            __this.OnPermissionsChecked(report);
        }
    }
}
