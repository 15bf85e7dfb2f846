// Stand-in for Java.Interop's peer member tables: the generated bindings call Java methods
// through them by "name.signature", and they forward to the stand-in Java VM (JavaVm).
using System;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniPeerMembers JniPeerMembers { get; }
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }
		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Only an object slot and a long slot share this struct, and an int is stored widened into the
	/// long; Java.Interop's JniArgumentValue has a field for each JNI type, with an int in its own
	/// field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue
	{
		[System.Runtime.InteropServices.FieldOffset (0)] internal IntPtr l;
		[System.Runtime.InteropServices.FieldOffset (0)] internal long j;

		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (int value) : this () { j = value; }
	}

	public sealed class JniType
	{
		readonly string name;
		IntPtr handle;

		internal JniType (string name) { this.name = name; }

		public string Name => name;

		/// <summary>A global reference to the Java class.</summary>
		public JniObjectReference PeerReference {
			get {
				if (handle == IntPtr.Zero)
					handle = JavaVm.NewRef (JavaVm.FindClass (name));
				return new JniObjectReference (handle);
			}
		}
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		internal static (string Name, string Signature) Split (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}
	}

	public sealed class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

		object Target (IJavaPeerable self) => JavaVm.Deref (((Java.Lang.Object) self).Handle);

		unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* args, bool isVirtual)
		{
			var (name, signature) = JniPeerMembers.Split (encodedMember);
			var values = JavaVm.ReadArguments (signature, args);
			// As Mono.Android does: a managed subclass calling its base gets the Java implementation
			// of this class, not a virtual call back into its own override.
			if (isVirtual && self.GetType () != members.ManagedPeerType)
				return JavaVm.CallJava (Target (self), name, signature, values);
			return JavaVm.CallVirtual (Target (self), name, signature, values);
		}

		public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> Invoke (encodedMember, self, parameters, false);

		public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.NewRef (Invoke (encodedMember, self, parameters, false)));

		public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> Invoke (encodedMember, self, parameters, true);

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.NewRef (Invoke (encodedMember, self, parameters, true)));

		/// <summary>Allocates the Java object; FinishCreateInstance then runs its constructor.</summary>
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.NewRef (JavaVm.AllocObject (JavaVm.FindClass (members.JniPeerTypeName))));

		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var target = Target (self);
			if (target.GetType () != typeof (JavaObject))
				JavaVm.Construct (target, constructorSignature, JavaVm.ReadArguments (constructorSignature, parameters));
		}
	}

	/// <summary>
	/// Only object-returning static calls exist here; Java.Interop's JniStaticMethods also has void
	/// and primitive-returning forms.
	/// </summary>
	public sealed class JniStaticMethods
	{
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

		public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
		{
			var (name, signature) = JniPeerMembers.Split (encodedMember);
			return new JniObjectReference (JavaVm.NewRef (JavaVm.CallStatic (JavaVm.FindClass (members.JniPeerTypeName), name, signature, JavaVm.ReadArguments (signature, parameters))));
		}
	}

	/// <summary>Maps Java packages to the lookups that bindings register (see each binding's __TypeRegistrations).</summary>
	public static class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
			=> JavaVm.RegisterPackages (packages, lookups);

		/// <summary>Finds "java/Name:Managed.Name" in a mapping table; a nested managed type's '/' becomes '+'.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.Length > javaType.Length && m [javaType.Length] == ':' && m.StartsWith (javaType, StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1).Replace ('/', '+');
			return null;
		}
	}
}
