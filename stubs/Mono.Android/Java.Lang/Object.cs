// Stand-in for Java.Lang.Object of Mono.Android: a managed peer of an object on the Java side of
// the stand-in Java VM (Java.Interop.JavaVm).
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		IntPtr handle;

		/// <summary>A managed object: the Java side gets an object of its (ACW) class whose calls come back to it.</summary>
		public Object ()
		{
			handle = JavaVm.NewRef (new JavaObject { acwClass = JavaVm.JavaNameOf (GetType ()), Peer = this });
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => null;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>Makes this the peer of the Java object the handle refers to, keeping a global reference of its own.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			var target = JavaVm.Deref (value);
			handle = JavaVm.NewRef (target);
			JNIEnv.Release (value, transfer);
			if (target is JavaObject jo && jo.Peer == null)
				jo.Peer = this;
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			if (JavaVm.Deref (handle) is JavaObject jo && jo.Peer == this)
				jo.Peer = null;
			JavaVm.DeleteRef (handle);
			handle = IntPtr.Zero;
		}

		/// <summary>Java's toString of a Java-implemented object; the managed type name otherwise.</summary>
		public override string ToString ()
		{
			if (handle != IntPtr.Zero && JavaVm.Deref (handle) is JavaObject jo && jo.GetType () != typeof (JavaObject))
				return (string) JavaVm.CallVirtual (jo, "toString", "()Ljava/lang/String;");
			return GetType ().FullName;
		}

		public static explicit operator string (Object value) => value?.ToString ();

		public static implicit operator Object (string value) => value == null ? null : new String (value);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		/// <summary>The existing peer of the Java object, or a new one of its registered type or of the requested type's invoker.</summary>
		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var target = JavaVm.Deref (handle);
			if (target is JavaObject jo && type.IsInstanceOfType (jo.Peer)) {
				JNIEnv.Release (handle, transfer);
				return jo.Peer;
			}
			var peerType = PeerTypeFor (target, type);
			var ctor = peerType.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new NotSupportedException ($"Unable to activate instance of type {peerType} from native handle 0x{handle:x}");
			try {
				return ctor.Invoke (new object[] { handle, transfer });
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static Type PeerTypeFor (object target, Type type)
		{
			if (target is JavaObject jo && jo.GetType () != typeof (JavaObject))
				for (var t = jo.GetType (); t != typeof (JavaObject); t = t.BaseType) {
					var registered = JavaVm.ManagedTypeFor (JavaVm.JavaNameOf (t));
					if (registered != null && type.IsAssignableFrom (registered))
						return registered;
				}
			if (type.IsInterface || type.IsAbstract) {
				var invoker = type.IsInterface
					? type.GetCustomAttribute<RegisterAttribute> ()?.Connector
					: type.FullName + "Invoker";
				var t = invoker == null ? null : type.Assembly.GetType (invoker);
				if (t != null)
					return t;
			}
			return type;
		}
	}
}
