// Stand-in for the AndroidX libraries the apps use: AppCompatActivity, RecyclerView,
// ContextCompat/ActivityCompat (runtime permissions, answered on the device) and FileProvider.
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : Activity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}

namespace AndroidX.RecyclerView.Widget
{
	[Register ("androidx/recyclerview/widget/RecyclerView", DoNotGenerateAcw = true)]
	public class RecyclerView : ViewGroup
	{
		Adapter adapter;

		public RecyclerView (Context context) : base (context) { }

		/// <summary>
		/// The layout manager is dropped, and nothing here makes or binds view holders, where
		/// Android's RecyclerView lays out its items through both.
		/// </summary>
		public void SetLayoutManager (LayoutManager layout) { }
		public void SetAdapter (Adapter adapter) => this.adapter = adapter;
		public Adapter GetAdapter () => adapter;

		public abstract class Adapter : Java.Lang.Object
		{
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView) { ItemView = itemView; }
			public View ItemView { get; }
			public int LayoutPosition { get; internal set; }
		}

		public abstract class LayoutManager : Java.Lang.Object { }
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public LinearLayoutManager (Context context) { }
	}
}

namespace AndroidX.Core.Content
{
	public class ContextCompat
	{
		public static Permission CheckSelfPermission (Context context, string permission) => Device.CheckPermission (permission);
	}

	public class FileProvider : Java.Lang.Object { }
}

namespace AndroidX.Core.App
{
	public class ActivityCompat : AndroidX.Core.Content.ContextCompat
	{
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) => Device.ShouldShowRationale (permission);

		/// <summary>The device asks the person; the activity's OnRequestPermissionsResult gets the answers.</summary>
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode)
			=> Device.RequestPermissions (activity, permissions, requestCode);

		[Register ("androidx/core/app/ActivityCompat$OnRequestPermissionsResultCallback", "", "")]
		public interface IOnRequestPermissionsResultCallback : IJavaObject, IDisposable
		{
			void OnRequestPermissionsResult (int requestCode, string[] permissions, Permission[] grantResults);
		}
	}
}

namespace Google.Android.Material.Snackbar
{
	/// <summary>A snackbar prints to the device's screen log.</summary>
	[Register ("com/google/android/material/snackbar/Snackbar", DoNotGenerateAcw = true)]
	public sealed class Snackbar : Java.Lang.Object
	{
		public const int LengthLong = 0;

		readonly string text;

		Snackbar (string text) { this.text = text; }

		/// <summary>
		/// The view and duration are ignored and Show only prints, where Material shows a bar at
		/// the bottom of the view's window.
		/// </summary>
		public static Snackbar Make (View view, string text, int duration) => new Snackbar (text);

		public void Show () => Device.Show ("Snackbar: " + text);

		[Register ("com/google/android/material/snackbar/Snackbar$Callback", DoNotGenerateAcw = true)]
		public class Callback : Java.Lang.Object { }
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object { }
}
