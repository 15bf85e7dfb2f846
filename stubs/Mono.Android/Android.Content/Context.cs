// Stand-in for Android.Content (Context, Intent), Android.OS.Bundle and Java.Lang.String/Class.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";

		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual void StartActivity (Intent intent) => Device.StartActivity (intent);

		/// <summary>
		/// Only the input-method service exists here, and any other name gives null, whereas
		/// Android returns its system services for their names.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService (string name)
			=> name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager () : null;
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent (Context packageContext, Type type) { Component = type; }

		/// <summary>An intent for a Java class; the device starts the managed type registered for it.</summary>
		public Intent (Context packageContext, Java.Lang.Class cls) { Component = Java.Interop.JavaVm.ManagedTypeFor (cls.Name); }

		public Type Component { get; }

		public Intent PutExtra (string name, string value) { extras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { extras [name] = value; return this; }

		public string GetStringExtra (string name) => extras.TryGetValue (name, out var v) ? v as string : null;
		public int GetIntExtra (string name, int defaultValue) => extras.TryGetValue (name, out var v) && v is int i ? i : defaultValue;
	}
}

namespace Android.Content.PM
{
	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object { }
}

namespace Java.Lang
{
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public override string ToString () => value;
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		Class (string name) { Name = name; }

		/// <summary>The JNI name, such as com/example/MyActivity.</summary>
		public string Name { get; }

		public static Class ForName (string className) => new Class (className.Replace ('.', '/'));
	}
}
