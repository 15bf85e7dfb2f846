// Stand-in for Mono.Android's Android.Runtime JNI helpers, working on the stand-in Java VM
// (Java.Interop.JavaVm): strings, arrays, references, classes, method ids and calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public struct JValue
	{
		[System.Runtime.InteropServices.FieldOffset (0)] IntPtr l;

		/// <summary>
		/// Only the object-reference constructor exists here, while the Mono.Android JValue also
		/// takes bool, int, long, float, double and the other primitives.
		/// </summary>
		public JValue (IntPtr value) : this () { l = value; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate comes back unchanged here, whereas Mono.Android wraps it so that managed
		/// exceptions are passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		public static IntPtr NewString (string text) => JavaVm.NewRef (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = (string) JavaVm.Deref (value);
			Release (value, transfer);
			return s;
		}

		public static IntPtr NewGlobalRef (IntPtr handle) => JavaVm.NewRef (JavaVm.Deref (handle));
		public static void DeleteLocalRef (IntPtr handle) => JavaVm.DeleteRef (handle);
		public static void DeleteGlobalRef (IntPtr handle) => JavaVm.DeleteRef (handle);

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaVm.DeleteRef (handle);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
			=> value == null ? IntPtr.Zero : JavaVm.NewRef (JavaVm.Deref (value.Handle));

		public static IntPtr GetObjectClass (IntPtr jobject)
			=> JavaVm.NewRef (JavaVm.FindClass (JavaVm.ClassNameOf (JavaVm.Deref (jobject))));

		public static string GetClassNameFromInstance (IntPtr jobject)
			=> JavaVm.ClassNameOf (JavaVm.Deref (jobject)).Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
			=> JavaVm.IsInstanceOf (JavaVm.Deref (jobject), (JavaClass) JavaVm.Deref (jclass));

		/// <summary>
		/// The class handle is ignored and no lookup is made here, so an unknown method gets an id
		/// too, whereas real JNI looks the method up in that class and fails when it is missing.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr jclass, string name, string signature) => JavaVm.GetMethodId (name, signature);

		static unsafe object Call (IntPtr jobject, IntPtr jmethod, JValue* args)
		{
			var (name, signature) = JavaVm.MethodOf (jmethod);
			return JavaVm.CallVirtual (JavaVm.Deref (jobject), name, signature, JavaVm.ReadArguments (signature, args));
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => Call (jobject, jmethod, args);
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* args) => JavaVm.NewRef (Call (jobject, jmethod, args));

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] args)
			=> JavaVm.NewRef (JavaVm.AllocObject (JavaVm.FindClass (jniClassName)));

		public static unsafe void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args)
		{
			var target = JavaVm.Deref (instance);
			if (target.GetType () == typeof (JavaObject))
				return;
			fixed (JValue* p = args)
				JavaVm.Construct (target, signature, JavaVm.ReadArguments (signature, p));
		}

		// ---- arrays: Java arrays are copies; CopyArray moves elements between the two sides ----

		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : JavaVm.NewRef (ToJavaArray (array));

		static Array ToJavaArray (Array array)
		{
			var elementType = array.GetType ().GetElementType ();
			var type = elementType == typeof (string) || elementType.IsPrimitive ? elementType : typeof (object);
			var java = Array.CreateInstance (type, array.Length);
			for (int i = 0; i < array.Length; i++)
				java.SetValue (JavaValues.ToJava (array.GetValue (i)), i);
			return java;
		}

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType)
		{
			var java = (Array) JavaVm.Deref (array);
			if (java == null)
				return null;
			var managed = Array.CreateInstance (elementType, java.Length);
			for (int i = 0; i < java.Length; i++)
				managed.SetValue (JavaValues.ToManaged (java.GetValue (i), elementType), i);
			Release (array, transfer);
			return managed;
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			var java = (Array) JavaVm.Deref (src);
			for (int i = 0; i < dest.Length && i < java.Length; i++)
				dest [i] = (T) JavaValues.ToManaged (java.GetValue (i), typeof (T));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			var java = (Array) JavaVm.Deref (dest);
			for (int i = 0; i < src.Length && i < java.Length; i++)
				java.SetValue (JavaValues.ToJava (src [i]), i);
		}
	}

	/// <summary>Conversions between managed values and Java-side values.</summary>
	static class JavaValues
	{
		public static object ToJava (object value) => value is IJavaObject o ? JavaVm.Deref (o.Handle) : value;

		public static object ToManaged (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value))
				return value;
			return Java.Lang.Object.GetObject (JavaVm.NewRef (value), JniHandleOwnership.TransferLocalRef, type);
		}
	}

	/// <summary>A managed view of a java.util.Collection; changes go to the Java object.</summary>
	public class JavaCollection<T> : ICollection<T>
	{
		protected readonly List<object> items;

		protected JavaCollection (List<object> items) { this.items = items; }

		public static JavaCollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = (List<object>) JavaVm.Deref (handle);
			JNIEnv.Release (handle, transfer);
			return items == null ? null : new JavaCollection<T> (items);
		}

		public static IntPtr ToLocalJniHandle (ICollection<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			return JavaVm.NewRef (items is JavaCollection<T> c ? c.items : items.Select (i => JavaValues.ToJava (i)).ToList ());
		}

		public int Count => items.Count;
		public bool IsReadOnly => false;
		public void Add (T item) => items.Add (JavaValues.ToJava (item));
		public void Clear () => items.Clear ();
		public bool Contains (T item) => items.Contains (JavaValues.ToJava (item));
		public bool Remove (T item) => items.Remove (JavaValues.ToJava (item));
		public void CopyTo (T[] array, int index) { foreach (var i in this) array [index++] = i; }
		public IEnumerator<T> GetEnumerator () => items.Select (i => (T) JavaValues.ToManaged (i, typeof (T))).ToList ().GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	/// <summary>A managed view of a java.util.List; changes go to the Java object.</summary>
	public class JavaList<T> : JavaCollection<T>, IList<T>
	{
		JavaList (List<object> items) : base (items) { }

		public static new JavaList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = (List<object>) JavaVm.Deref (handle);
			JNIEnv.Release (handle, transfer);
			return items == null ? null : new JavaList<T> (items);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaCollection<T>.ToLocalJniHandle (items);

		public T this [int index] {
			get => (T) JavaValues.ToManaged (items [index], typeof (T));
			set => items [index] = JavaValues.ToJava (value);
		}
		public int IndexOf (T item) => items.IndexOf (JavaValues.ToJava (item));
		public void Insert (int index, T item) => items.Insert (index, JavaValues.ToJava (item));
		public void RemoveAt (int index) => items.RemoveAt (index);
	}
}
