// Stand-in for Android.Views: views and view groups with the state the apps read and set,
// layout and menu inflation from the app's Resources, menus, the animator and the keyboard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public enum ScrollbarStyles { InsideOverlay = 0 }

	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public int Height { get; set; }
		public float TranslationY { get; set; }
		public ScrollbarStyles ScrollBarStyle { get; set; }

		public event EventHandler Click;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		/// <summary>
		/// This always returns true and moves no focus, whereas Android returns whether the view
		/// actually took focus.
		/// </summary>
		public bool RequestFocus () => true;

		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);

		public T FindViewById<T> (int id) where T : View => Device.Descendants (this).FirstOrDefault (v => v.Id == id) as T;

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View+IOnClickListenerInvoker")]
		public interface IOnClickListener : IJavaObject, IDisposable
		{
			[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler:Android.Views.View+IOnClickListenerInvoker, Mono.Android")]
			void OnClick (View v);
		}
	}

	[Register ("android/view/ViewGroup", DoNotGenerateAcw = true)]
	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => children [index];
		/// <summary>
		/// AddView here neither sets a parent nor checks for one, unlike Android, which throws when
		/// the child already has a parent.
		/// </summary>
		public void AddView (View child) => children.Add (child);
	}

	public sealed class ViewPropertyAnimator
	{
		readonly View view;
		float translationY;

		internal ViewPropertyAnimator (View view) { this.view = view; }

		public ViewPropertyAnimator TranslationYBy (float value) { translationY += value; return this; }
		/// <summary>
		/// The duration is ignored here, and Start moves the view at once by the summed amount,
		/// whereas Android animates over the duration.
		/// </summary>
		public ViewPropertyAnimator SetDuration (long duration) => this;
		public void Start () => view.TranslationY += translationY;
	}

	public class LayoutInflater
	{
		const string android = "{http://schemas.android.com/apk/res/android}";
		static Dictionary<string, Type> viewTypes;
		readonly Context context;

		LayoutInflater (Context context) { this.context = context; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		/// <summary>Builds the views of Resources/layout/&lt;name&gt;.xml.</summary>
		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create (Device.ResourceXml ("layout", resource));
			if (root != null && attachToRoot)
				root.AddView (view);
			return view;
		}

		View Create (XElement e)
		{
			viewTypes ??= typeof (View).Assembly.GetTypes ().Where (t => typeof (View).IsAssignableFrom (t) && !t.IsAbstract).ToDictionary (t => t.Name);
			var name = e.Name.LocalName.Split ('.').Last ();
			if (!viewTypes.TryGetValue (name, out var type))
				throw new InvalidOperationException ($"Binary XML file: Error inflating class {e.Name.LocalName}");
			var view = (View) Activator.CreateInstance (type, context);
			var id = (string) e.Attribute (android + "id");
			if (id != null)
				view.Id = Device.ResourceId ("id", id.Substring (id.IndexOf ('/') + 1));
			if (view is Android.Widget.TextView text && e.Attribute (android + "text") is XAttribute t)
				text.Text = Device.Text (t.Value);
			if (view is Android.Widget.CompoundButton b)
				b.Checked = (string) e.Attribute (android + "checked") == "true";
			view.Enabled = (string) e.Attribute (android + "enabled") != "false";
			var visibility = (string) e.Attribute (android + "visibility");
			view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			var height = new string (((string) e.Attribute (android + "layout_height") ?? "").TakeWhile (char.IsDigit).ToArray ());
			// Only the leading digits are read and the unit is dropped, so "48dp" gives 48 and
			// "match_parent" gives 0, whereas Android converts dp to pixels by screen density.
			view.Height = height.Length > 0 ? int.Parse (height, CultureInfo.InvariantCulture) : 0;
			foreach (var child in e.Elements ())
				((ViewGroup) view).AddView (Create (child));
			return view;
		}
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string Title { get; }
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
		int Size ();
		IMenuItem GetItem (int index);
	}

	sealed class MenuItem : IMenuItem
	{
		public int ItemId { get; set; }
		public string Title { get; set; }
	}

	sealed class Menu : IMenu
	{
		public List<IMenuItem> Items { get; } = new List<IMenuItem> ();

		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem { ItemId = itemId, Title = title };
			Items.Add (item);
			return item;
		}

		public int Size () => Items.Count;
		public IMenuItem GetItem (int index) => Items [index];
	}

	public class MenuInflater
	{
		const string android = "{http://schemas.android.com/apk/res/android}";

		internal MenuInflater (Context context) { }

		/// <summary>Adds the items of Resources/menu/&lt;name&gt;.xml.</summary>
		public void Inflate (int menuRes, IMenu menu)
		{
			foreach (var item in Device.ResourceXml ("menu", menuRes).Descendants ("item")) {
				var id = (string) item.Attribute (android + "id");
				menu.Add (0, Device.ResourceId ("id", id.Substring (id.IndexOf ('/') + 1)), 0, Device.Text ((string) item.Attribute (android + "title")));
			}
		}
	}
}

namespace Android.Views.InputMethods
{
	public enum ShowFlags { Implicit = 1, Forced = 2 }

	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed class InputMethodManager : Java.Lang.Object
	{
		public bool ShowSoftInput (View view, ShowFlags flags) => true;
	}
}
