// Stand-in for Android.Widget: text views, buttons, check boxes, spinners with their adapters,
// layouts, toasts and popup menus, keeping the state the apps read and set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views;

namespace Android.Text
{
	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text) { Text = text; }

		public IEnumerable<char> Text { get; }
	}
}

namespace Android.Widget
{
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : View
	{
		string text = "";

		public TextView (Context context) : base (context) { }

		/// <summary>Setting the text, by code or by typing, tells the text watchers.</summary>
		public string Text {
			get => text;
			set {
				text = value ?? "";
				TextChanged?.Invoke (this, new TextChangedEventArgs (text));
			}
		}

		public event EventHandler<TextChangedEventArgs> TextChanged;
	}

	public class EditText : TextView { public EditText (Context context) : base (context) { } }

	public class Button : TextView { public Button (Context context) : base (context) { } }

	public abstract class CompoundButton : Button
	{
		protected CompoundButton (Context context) : base (context) { }
		/// <summary>
		/// Setting Checked here only stores the value and raises nothing, while on Android a
		/// CompoundButton's CheckedChange listeners hear of each change.
		/// </summary>
		public bool Checked { get; set; }
	}

	public class CheckBox : CompoundButton { public CheckBox (Context context) : base (context) { } }

	public class RadioButton : CompoundButton { public RadioButton (Context context) : base (context) { } }

	public class Switch : CompoundButton { public Switch (Context context) : base (context) { } }

	public class ProgressBar : View { public ProgressBar (Context context) : base (context) { } }

	public class LinearLayout : ViewGroup { public LinearLayout (Context context) : base (context) { } }

	public class ScrollView : ViewGroup { public ScrollView (Context context) : base (context) { } }

	public class Toolbar : ViewGroup { public Toolbar (Context context) : base (context) { } }

	public enum ToastLength { Short = 0, Long = 1 }

	public sealed class Toast
	{
		readonly string text;

		Toast (string text) { this.text = text; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		/// <summary>
		/// MakeText drops the context and duration, and Show only prints the text through
		/// Device.Show, where Android puts a toast on screen for a short or long time.
		/// </summary>
		public void Show () => Device.Show ("Toast: " + text);
	}

	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public virtual long GetItemId (int position) => position;
	}

	public class ArrayAdapter : BaseAdapter
	{
		readonly List<object> items;

		public ArrayAdapter (Context context, int textViewResourceId, IList objects) { items = objects.Cast<object> ().ToList (); }

		/// <summary>An adapter over a string-array of the app's Resources/values.</summary>
		public static ArrayAdapter CreateFromResource (Context context, int textArrayResId, int textViewResId)
			=> new ArrayAdapter (context, textViewResId, Device.ValueXml ("string-array", Device.ResourceName ("array", textArrayResId))
				.Elements ("item").Select (i => Device.Text (i.Value)).ToList ());

		/// <summary>
		/// Empty body: the id is dropped, where Android uses it for the drop-down rows.
		/// </summary>
		public void SetDropDownViewResource (int resource) { }

		public override int Count => items.Count;
		public override Java.Lang.Object GetItem (int position) => items [position] as Java.Lang.Object ?? new Java.Lang.String (items [position]?.ToString ());

		/// <summary>
		/// Items are matched by their ToString text, where Android's ArrayAdapter matches with
		/// equals.
		/// </summary>
		public int GetPosition (Java.Lang.Object item) => items.FindIndex (i => i?.ToString () == item?.ToString ());
	}

	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, (IList) objects.ToList ()) { }
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }

		public virtual BaseAdapter Adapter { get; set; }
		public int SelectedItemPosition { get; protected set; } = -1;

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		/// <summary>
		/// The event's view is null here, where Android passes the view of the selected row.
		/// </summary>
		protected void OnItemSelected (int position) => ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, null, position, GetItemIdAtPosition (position)));

		public Java.Lang.Object GetItemAtPosition (int position) => Adapter?.GetItem (position);
		public long GetItemIdAtPosition (int position) => Adapter?.GetItemId (position) ?? long.MinValue;

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	/// <summary>As on Android: a new adapter selects its first item, and ItemSelected fires at the next layout for a selection that changed since the last one reported.</summary>
	public class Spinner : AdapterView
	{
		int reported = -1;

		public Spinner (Context context) : base (context) { }

		public override BaseAdapter Adapter {
			get => base.Adapter;
			set {
				base.Adapter = value;
				SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
				reported = -1;
			}
		}

		public void SetSelection (int position)
		{
			if (Adapter != null && position >= 0 && position < Adapter.Count)
				SelectedItemPosition = position;
		}

		internal void LaidOut ()
		{
			if (SelectedItemPosition >= 0 && SelectedItemPosition != reported) {
				reported = SelectedItemPosition;
				OnItemSelected (reported);
			}
		}
	}

	public class PopupMenu : Java.Lang.Object
	{
		public PopupMenu (Context context, View anchor) { }

		public IMenu Menu { get; } = new Android.Views.Menu ();

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public void Show () => Device.Popup = this;

		internal void Click (IMenuItem item) => MenuItemClick?.Invoke (this, new MenuItemClickEventArgs (item));

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs (IMenuItem item) { Item = item; }
			public IMenuItem Item { get; }
		}
	}
}
