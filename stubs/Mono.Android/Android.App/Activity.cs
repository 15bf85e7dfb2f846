// Stand-in for Android.App: Activity and its attribute, Application, ActionBar.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public bool MainLauncher { get; set; }
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Context
	{
		/// <summary>The application context of the running app.</summary>
		public static Context Context => Device.AppContext;
	}

	[Register ("android/app/ActionBar", DoNotGenerateAcw = true)]
	public class ActionBar : Java.Lang.Object
	{
		public string Title { get; set; }
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Context
	{
		public Activity () { }
		protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Intent Intent { get; set; }

		/// <summary>The root of the view tree set by SetContentView.</summary>
		public View Content { get; private set; }

		/// <summary>The options menu, filled by OnCreateOptionsMenu.</summary>
		public IMenu OptionsMenu { get; private set; }

		public ActionBar ActionBar { get; } = new ActionBar ();

		public string Title => ActionBar.Title ?? GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label ?? GetType ().Name;

		public virtual MenuInflater MenuInflater => new MenuInflater (this);

		internal void Create ()
		{
			OnCreate (null);
			OptionsMenu = new Menu ();
			OnCreateOptionsMenu (OptionsMenu);
		}

		/// <summary>A Java-implemented activity runs its Java onCreate.</summary>
		protected virtual void OnCreate (Bundle savedInstanceState)
			=> JavaVm.TryCallJava (this, "onCreate", "(Landroid/os/Bundle;)V", (object) null);

		public virtual void SetContentView (int layoutResID) => Content = LayoutInflater.From (this).Inflate (layoutResID, null, false);

		public T FindViewById<T> (int id) where T : View => Content?.FindViewById<T> (id);

		public void SetActionBar (Android.Widget.Toolbar toolbar) { }

		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;

		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public virtual void Finish () => Device.Finish (this);

		/// <summary>Delivered by the device after a permission request; a Java-implemented activity gets it in Java.</summary>
		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Permission[] grantResults)
			=> JavaVm.TryCallJava (this, "onRequestPermissionsResult", "(I[Ljava/lang/String;[I)V", requestCode, permissions, Array.ConvertAll (grantResults, g => (int) g));
	}
}
