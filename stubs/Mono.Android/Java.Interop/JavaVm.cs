// Stand-in for the Java VM behind Mono.Android's JNI bridge: Java-side objects live in a table of
// references (handles), Java classes are looked up by their JNI names, and calls are dispatched
// by "name" and JNI signature, either to a Java-implemented class (a JavaObject subclass in a
// *.Java.dll that sits beside the app, as classes.dex sits in an APK) or to the managed peer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>An object on the Java side. Java-implemented classes derive from it and name their Java class with [Register].</summary>
	public class JavaObject
	{
		internal string acwClass;

		/// <summary>The managed peer of this object, if one was made.</summary>
		public Java.Lang.Object Peer { get; internal set; }

		public string JavaClassName => acwClass ?? JavaVm.JavaNameOf (GetType ());

		[Register ("toString", "()Ljava/lang/String;", "")]
		public virtual string toString () => JavaClassName.Replace ('/', '.') + "@" + RuntimeHelpers.GetHashCode (this).ToString ("x");
	}

	/// <summary>A Java class, as jclass handles refer to it.</summary>
	public sealed class JavaClass
	{
		public string Name;
		public Type ImplType;
	}

	public static class JavaVm
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly List<(string Name, string Signature)> methodIds = new List<(string, string)> { default };
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static Dictionary<string, Type> javaImpls;
		static long next;

		// ---- references ----

		public static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				var h = new IntPtr (++next);
				refs [h] = value;
				return h;
			}
		}

		public static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (refs.TryGetValue (handle, out var value))
					return value;
			}
			throw new InvalidOperationException ("JNI ERROR: use of deleted or invalid reference 0x" + handle.ToString ("x"));
		}

		public static void DeleteRef (IntPtr handle)
		{
			lock (gate)
				refs.Remove (handle);
		}

		// ---- classes ----

		public static JavaClass FindClass (string name)
		{
			// Dots are taken as slashes, and a name with no implementing class still gives a
			// JavaClass with a null ImplType, where JNI FindClass throws NoClassDefFoundError.
			name = name.Replace ('.', '/');
			lock (gate) {
				if (!classes.TryGetValue (name, out var c)) {
					Impls ().TryGetValue (name, out var impl);
					classes [name] = c = new JavaClass { Name = name, ImplType = impl };
				}
				return c;
			}
		}

		static Dictionary<string, Type> Impls ()
		{
			if (javaImpls != null)
				return javaImpls;
			javaImpls = new Dictionary<string, Type> ();
			foreach (var dir in new[] { AppContext.BaseDirectory, Android.App.Device.AppDirectory }.Where (d => d != null).Distinct ())
				foreach (var file in Directory.GetFiles (dir, "*.Java.dll"))
					if (!AppDomain.CurrentDomain.GetAssemblies ().Any (a => a.GetName ().Name == Path.GetFileNameWithoutExtension (file)))
						Assembly.LoadFrom (file);
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ().Where (a => a.GetName ().Name.EndsWith (".Java") || a == typeof (JavaVm).Assembly))
				foreach (var t in asm.GetTypes ())
					if (typeof (JavaObject).IsAssignableFrom (t) || (t.IsInterface && asm != typeof (JavaVm).Assembly))
						if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
							javaImpls [r.Name] = t;
			return javaImpls;
		}

		/// <summary>The JNI name of a type: its [Register] name, or its lower-cased namespace and name as for a managed (ACW) class.</summary>
		public static string JavaNameOf (Type t)
		{
			if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
				return r.Name;
			if (t == typeof (object) || t == typeof (JavaObject))
				return "java/lang/Object";
			return (t.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + t.Name;
		}

		public static string ClassNameOf (object o)
		{
			switch (o) {
			case JavaObject jo: return jo.JavaClassName;
			case string _: return "java/lang/String";
			case JavaClass _: return "java/lang/Class";
			case List<object> _: return "java/util/ArrayList";
			case string[] _: return "[Ljava/lang/String;";
			case int[] _: return "[I";
			case Array _: return "[Ljava/lang/Object;";
			default: return "java/lang/Object";
			}
		}

		/// <summary>Every class and interface name the object is an instance of.</summary>
		static IEnumerable<string> ClassNamesOf (object o)
		{
			yield return "java/lang/Object";
			yield return ClassNameOf (o);
			if (o is List<object>) {
				yield return "java/util/List";
				yield return "java/util/Collection";
			}
			if (o is JavaObject jo) {
				foreach (var n in RegisteredNames (jo.GetType ()))
					yield return n;
				if (jo.Peer != null)
					foreach (var n in RegisteredNames (jo.Peer.GetType ()))
						yield return n;
			}
		}

		static IEnumerable<string> RegisteredNames (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
					yield return r.Name;
			foreach (var i in type.GetInterfaces ())
				if (i.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
					yield return r.Name;
		}

		/// <summary>
		/// A null object gives false here, where JNI IsInstanceOf returns true for null with any
		/// class.
		/// </summary>
		public static bool IsInstanceOf (object o, JavaClass c) => o != null && ClassNamesOf (o).Contains (c.Name);

		// ---- managed types for Java classes (TypeManager) ----

		internal static void RegisterPackages (string[] names, Converter<string, Type>[] lookups)
		{
			lock (gate)
				for (int i = 0; i < names.Length; i++)
					packages [names [i]] = lookups [i];
		}

		static bool registrationsLoaded;

		/// <summary>The managed type registered for a Java class, through the bindings' __TypeRegistrations.</summary>
		public static Type ManagedTypeFor (string javaName)
		{
			if (!registrationsLoaded) {
				registrationsLoaded = true;
				AppDomain.CurrentDomain.AssemblyLoad += (s, e) => CallRegistrations (e.LoadedAssembly);
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
					CallRegistrations (a);
			}
			int slash = javaName.LastIndexOf ('/');
			Converter<string, Type> lookup;
			lock (gate)
				packages.TryGetValue (slash < 0 ? "" : javaName.Substring (0, slash), out lookup);
			return lookup?.Invoke (javaName);
		}

		static void CallRegistrations (Assembly a)
		{
			a.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (null, null);
		}

		// ---- method ids and arguments ----

		public static IntPtr GetMethodId (string name, string signature)
		{
			// No class is consulted, so any name and signature get an id and nothing fails here,
			// where JNI GetMethodID looks in the class and throws NoSuchMethodError; a missing
			// method shows up only when the call is made.
			lock (gate) {
				int i = methodIds.IndexOf ((name, signature));
				if (i < 0) {
					methodIds.Add ((name, signature));
					i = methodIds.Count - 1;
				}
				return new IntPtr (i);
			}
		}

		public static (string Name, string Signature) MethodOf (IntPtr id)
		{
			lock (gate)
				return methodIds [(int) id];
		}

		/// <summary>The parameter descriptors of a JNI signature such as (ILjava/lang/String;)V.</summary>
		public static List<string> ParameterTypes (string signature)
		{
			var list = new List<string> ();
			int i = 1;
			while (signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				i++;
				list.Add (signature.Substring (start, i - start));
			}
			return list;
		}

		public static unsafe object[] ReadArguments (string signature, JniArgumentValue* args)
		{
			var types = ParameterTypes (signature);
			var values = new object [types.Count];
			for (int i = 0; i < values.Length; i++)
				values [i] = types [i] == "I" ? (object) (int) args [i].j : Deref (args [i].l);
			return values;
		}

		public static unsafe object[] ReadArguments (string signature, JValue* args)
		{
			return ReadArguments (signature, (JniArgumentValue*) args);
		}

		// ---- calls ----

		/// <summary>A virtual Java call: a managed override or implementation of a managed (ACW) peer wins, else the Java implementation runs.</summary>
		public static object CallVirtual (object target, string name, string signature, params object[] args)
		{
			if (target == null)
				throw new NullReferenceException ($"java.lang.NullPointerException: {name}{signature} on a null reference");
			if (target is JavaObject jo && jo.Peer != null && TryCallManaged (jo.Peer, name, signature, args, out var result))
				return result;
			return CallJava (target, name, signature, args);
		}

		/// <summary>A non-virtual Java call: the Java implementation runs even when a managed subclass overrides the method.</summary>
		public static object CallJava (object target, string name, string signature, params object[] args)
		{
			var m = FindJavaMethod (target.GetType (), name, signature, false);
			if (m == null && name == "toString" && signature == "()Ljava/lang/String;")
				return target is JavaObject ? null : target.ToString ();
			if (m == null)
				throw new MissingMethodException ($"java.lang.NoSuchMethodError: {ClassNameOf (target)}.{name}{signature}");
			return Invoke (m, target, args);
		}

		/// <summary>Calls the Java implementation of a managed peer's object when it has one; tells whether it did.</summary>
		public static bool TryCallJava (Java.Lang.Object peer, string name, string signature, params object[] args)
		{
			var target = peer.Handle == IntPtr.Zero ? null : Deref (peer.Handle);
			if (target == null || FindJavaMethod (target.GetType (), name, signature, false) == null)
				return false;
			CallJava (target, name, signature, args);
			return true;
		}

		public static object CallStatic (JavaClass c, string name, string signature, params object[] args)
		{
			var m = c.ImplType == null ? null : FindJavaMethod (c.ImplType, name, signature, true);
			if (m == null)
				throw new MissingMethodException ($"java.lang.NoSuchMethodError: static {c.Name}.{name}{signature}");
			return Invoke (m, null, args);
		}

		/// <summary>Allocates an object of a Java class without running a constructor (JNI AllocObject).</summary>
		public static object AllocObject (JavaClass c)
		{
			// An interface or unknown class gives a bare JavaObject named after it, where JNI
			// AllocObject throws InstantiationException for interfaces and abstract classes.
			if (c.ImplType == null || c.ImplType.IsInterface)
				return new JavaObject { acwClass = c.Name };
			return RuntimeHelpers.GetUninitializedObject (c.ImplType);
		}

		/// <summary>Runs the Java constructor with the given signature on an allocated object.</summary>
		public static void Construct (object target, string signature, object[] args)
		{
			var ctor = target.GetType ().GetConstructors (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (c => Registered (c)?.Signature == signature || (signature == "()V" && c.GetParameters ().Length == 0));
			if (ctor == null)
				throw new MissingMethodException ($"java.lang.NoSuchMethodError: {ClassNameOf (target)}.<init>{signature}");
			Invoke (ctor, target, args);
		}

		static object Invoke (MethodBase m, object target, object[] args)
		{
			var ps = m.GetParameters ();
			var values = new object [ps.Length];
			for (int i = 0; i < ps.Length; i++)
				values [i] = Coerce (i < args.Length ? args [i] : null, ps [i].ParameterType);
			try {
				return m.Invoke (target, values);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static object Coerce (object value, Type type)
		{
			if (value is Array a && type.IsArray && !type.IsInstanceOfType (a)) {
				var copy = Array.CreateInstance (type.GetElementType (), a.Length);
				Array.Copy (a, copy, a.Length);
				return copy;
			}
			return value;
		}

		static RegisterAttribute Registered (MemberInfo m) => m.GetCustomAttribute<RegisterAttribute> (false);

		static readonly Dictionary<(Type, string, bool), MethodInfo> javaMethods = new Dictionary<(Type, string, bool), MethodInfo> ();

		static MethodInfo FindJavaMethod (Type type, string name, string signature, bool isStatic)
		{
			var key = (type, name + signature, isStatic);
			lock (gate)
				if (javaMethods.TryGetValue (key, out var cached))
					return cached;
			MethodInfo found = null;
			if (typeof (JavaObject).IsAssignableFrom (type)) {
				var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
				found = type.GetMethods (flags).FirstOrDefault (m => Registered (m) is RegisterAttribute r && r.Name == name && r.Signature == signature);
				if (found == null && !isStatic)
					found = type.GetInterfaces ().SelectMany (i => i.GetMethods ())
						.FirstOrDefault (m => Registered (m) is RegisterAttribute r && r.Name == name && r.Signature == signature);
			}
			lock (gate)
				javaMethods [key] = found;
			return found;
		}

		// ---- Java calling managed code ----

		/// <summary>Calls the managed peer when its own code (not a binding of a Java class) implements the method, through the handler its [Register] connector names, as Java calls into an ACW.</summary>
		static bool TryCallManaged (Java.Lang.Object peer, string name, string signature, object[] args, out object result)
		{
			result = null;
			var target = FindManagedTarget (peer.GetType (), name, signature);
			if (target == null)
				return false;
			var handler = (Delegate) target.Value.HandlerType.GetMethod (target.Value.Handler, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
			var ps = handler.Method.GetParameters ();
			var values = new object [ps.Length];
			var locals = new List<IntPtr> ();
			// The JNIEnv argument is passed as zero, where a callback from Java gets the calling
			// thread's environment pointer.
			values [0] = IntPtr.Zero;
			values [1] = NewRef (Deref (peer.Handle));
			locals.Add ((IntPtr) values [1]);
			for (int i = 2; i < ps.Length; i++) {
				var v = args [i - 2];
				if (ps [i].ParameterType == typeof (IntPtr)) {
					var h = NewRef (v);
					locals.Add (h);
					values [i] = h;
				} else
					values [i] = v;
			}
			try {
				result = handler.DynamicInvoke (values);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			} finally {
				foreach (var h in locals)
					DeleteRef (h);
			}
			if (result is IntPtr r) {
				result = Deref (r);
				DeleteRef (r);
			}
			return true;
		}

		static readonly Dictionary<(Type, string), (Type HandlerType, string Handler)?> managedTargets = new Dictionary<(Type, string), (Type, string)?> ();

		static (Type HandlerType, string Handler)? FindManagedTarget (Type type, string name, string signature)
		{
			var key = (type, name + signature);
			lock (gate)
				if (managedTargets.TryGetValue (key, out var cached))
					return cached;
			(Type, string)? found = null;
			MethodInfo impl = null;
			RegisterAttribute reg = null;
			Type declaring = null;
			for (var t = type; t != null && found == null && impl == null; t = t.BaseType)
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Registered (m) is RegisterAttribute r && r.Name == name && r.Signature == signature) {
						impl = type.GetMethod (m.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, m.GetParameters ().Select (p => p.ParameterType).ToArray (), null);
						reg = r;
						declaring = t;
						break;
					}
			if (impl == null)
				foreach (var i in type.GetInterfaces ()) {
					var m = i.GetMethods ().FirstOrDefault (x => Registered (x) is RegisterAttribute r && r.Name == name && r.Signature == signature);
					if (m == null)
						continue;
					var map = type.GetInterfaceMap (i);
					impl = map.TargetMethods [Array.IndexOf (map.InterfaceMethods, m)];
					reg = Registered (m);
					declaring = i;
					break;
				}
			if (impl != null && !(Registered (impl.DeclaringType) is RegisterAttribute d && d.DoNotGenerateAcw) && !string.IsNullOrEmpty (reg.Connector)) {
				var parts = reg.Connector.Split (new[] { ':' }, 2);
				var handlerType = parts.Length == 1 ? declaring : Type.GetType (parts [1], true);
				found = (handlerType, parts [0]);
			}
			lock (gate)
				managedTargets [key] = found;
			return found;
		}
	}
}
