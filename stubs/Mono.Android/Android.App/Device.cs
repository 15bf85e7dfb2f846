// Stand-in for the phone itself: the activity stack, the main loop, what the screen shows
// (toasts, dialogs, snackbars, popups), the person's answers to prompts, permissions, the app's
// resources and its files folder. The host (stubs/Android.Host) and the tests drive it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace Android.App
{
	public static class Device
	{
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		static readonly MainLoop loop = new MainLoop ();
		static int pendingAsync;
		static Assembly app;
		static Dictionary<string, Dictionary<string, int>> ids;
		static readonly Dictionary<string, PermissionState> permissions = new Dictionary<string, PermissionState> ();

		enum PermissionState { Denied = 1, DeniedForever = 2, Granted = 3 }

		/// <summary>The activities, the top one last.</summary>
		public static List<Activity> Stack { get; } = new List<Activity> ();
		public static Activity Current => Stack.LastOrDefault ();

		/// <summary>Everything the phone showed besides screens: toasts, dialogs, snackbars, e-mails, in order.</summary>
		public static List<string> Messages { get; } = new List<string> ();

		/// <summary>The popup menu on screen, if any.</summary>
		public static PopupMenu Popup { get; internal set; }

		/// <summary>Asks the person at the phone and returns the answer (the host reads a line; tests answer from a list).</summary>
		public static Func<string, string> Ask { get; set; } = q => throw new InvalidOperationException ("Nobody answers: " + q);

		public static Context AppContext { get; private set; }

		/// <summary>Sets up a phone whose files folder is dataDir: HOME is that folder, with Documents in it.</summary>
		public static void Boot (string dataDir)
		{
			Directory.CreateDirectory (Path.Combine (dataDir, "Documents"));
			Environment.SetEnvironmentVariable ("HOME", Path.GetFullPath (dataDir));
			SynchronizationContext.SetSynchronizationContext (loop);
			while (queue.TryTake (out _)) { }
			Stack.Clear ();
			Messages.Clear ();
			permissions.Clear ();
			Popup = null;
			AppContext = new Application ();
		}

		/// <summary>Starts the MainLauncher activity of the app and runs until the screen is shown.</summary>
		public static Activity Launch (Assembly appAssembly)
		{
			var launcher = appAssembly.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)
				?? throw new InvalidOperationException (appAssembly.GetName ().Name + " has no MainLauncher activity");
			return Launch (launcher);
		}

		public static Activity Launch (Type activity)
		{
			UseApp (activity.Assembly);
			StartActivity (new Intent (AppContext, activity));
			RunUntilIdle ();
			return Current;
		}

		// ---- main loop ----

		public static void Post (Action action) => queue.Add (action);

		/// <summary>Runs posted work, lays out the screen, and waits for async handlers still running.</summary>
		public static void RunUntilIdle ()
		{
			while (true) {
				while (queue.TryTake (out var action))
					action ();
				Layout ();
				if (queue.Count > 0)
					continue;
				if (Volatile.Read (ref pendingAsync) == 0)
					return;
				if (queue.TryTake (out var next, TimeSpan.FromMinutes (2)))
					next ();
				else
					throw new TimeoutException ("An async handler did not finish.");
			}
		}

		sealed class MainLoop : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => queue.Add (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => d (state);
			public override void OperationStarted () => Interlocked.Increment (ref pendingAsync);
			public override void OperationCompleted () => Interlocked.Decrement (ref pendingAsync);
		}

		/// <summary>The layout pass: spinners report a selection that changed since they were last laid out.</summary>
		static void Layout ()
		{
			if (Current?.Content is View root)
				foreach (var spinner in Descendants (root).OfType<Spinner> ())
					spinner.LaidOut ();
		}

		// ---- activities ----

		internal static void StartActivity (Intent intent)
		{
			var type = intent.Component ?? throw new InvalidOperationException ("No activity for the intent");
			Post (() => {
				var top = Current;
				if (top != null && top.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					Stack.Remove (top);
				var activity = (Activity) Activator.CreateInstance (type);
				activity.Intent = intent;
				Stack.Add (activity);
				activity.Create ();
			});
		}

		internal static void Finish (Activity activity) => Post (() => Stack.Remove (activity));

		// ---- what the person does ----

		public static View Find (string idName)
		{
			var id = ResourceId ("id", idName);
			var view = Current?.Content == null ? null : Descendants (Current.Content).FirstOrDefault (v => v.Id == id);
			return view ?? throw new ArgumentException ($"No view '{idName}' on this screen");
		}

		public static void Type (string idName, string text)
		{
			((TextView) Find (idName)).Text = text;
			RunUntilIdle ();
		}

		public static void Tap (string idName) => Tap (Find (idName));

		public static void Tap (View view)
		{
			if (view.Enabled) {
				if (view is CompoundButton b)
					b.Checked = !b.Checked || b is RadioButton;
				view.PerformClick ();
			}
			RunUntilIdle ();
		}

		public static void Select (string idName, int position)
		{
			((Spinner) Find (idName)).SetSelection (position);
			RunUntilIdle ();
		}

		public static void Row (string idName, int position)
		{
			var rows = RowsOf ((RecyclerView) Find (idName));
			Tap (position >= 0 && position < rows.Count ? rows [position] : throw new ArgumentException ($"No row {position}"));
		}

		public static void Menu (string itemIdName)
		{
			var id = ResourceId ("id", itemIdName);
			var item = ((Android.Views.Menu) Current.OptionsMenu).Items.FirstOrDefault (i => i.ItemId == id) ?? throw new ArgumentException ($"No menu item '{itemIdName}'");
			Current.OnOptionsItemSelected (item);
			RunUntilIdle ();
		}

		public static void PopupItem (int position)
		{
			var items = ((Android.Views.Menu) (Popup ?? throw new ArgumentException ("No popup menu is shown")).Menu).Items;
			if (position < 0 || position >= items.Count)
				throw new ArgumentException ($"No popup item {position}");
			var popup = Popup;
			Popup = null;
			popup.Click (items [position]);
			RunUntilIdle ();
		}

		public static void Back ()
		{
			if (Popup != null)
				Popup = null;
			else if (Current != null)
				Current.Finish ();
			RunUntilIdle ();
		}

		/// <summary>The rows a list shows now: its adapter's views for each item.</summary>
		public static List<View> RowsOf (RecyclerView list)
		{
			var adapter = list.GetAdapter ();
			var rows = new List<View> ();
			for (int i = 0; adapter != null && i < adapter.ItemCount; i++) {
				var holder = adapter.OnCreateViewHolder (list, 0);
				holder.LayoutPosition = i;
				adapter.OnBindViewHolder (holder, i);
				rows.Add (holder.ItemView);
			}
			return rows;
		}

		public static IEnumerable<View> Descendants (View view)
		{
			yield return view;
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++)
					foreach (var v in Descendants (group.GetChildAt (i)))
						yield return v;
		}

		internal static void Show (string message) => Messages.Add (message);

		// ---- runtime permissions ----

		internal static Permission CheckPermission (string permission)
			=> permissions.TryGetValue (permission, out var s) && s == PermissionState.Granted ? Permission.Granted : Permission.Denied;

		internal static bool ShouldShowRationale (string permission)
			=> permissions.TryGetValue (permission, out var s) && s == PermissionState.Denied;

		/// <summary>Asks for each permission not yet granted (one denied for good is not asked), then reports to the activity.</summary>
		internal static void RequestPermissions (Activity activity, string[] requested, int requestCode)
		{
			var results = requested.Select (p => {
				if (permissions.TryGetValue (p, out var s) && s != PermissionState.Denied)
					return s;
				var answer = Ask ($"Allow {p}? (allow / deny / never)")?.Trim ().ToLowerInvariant ();
				s = answer == "allow" ? PermissionState.Granted : answer == "never" ? PermissionState.DeniedForever : PermissionState.Denied;
				return permissions [p] = s;
			}).Select (s => s == PermissionState.Granted ? Permission.Granted : Permission.Denied).ToArray ();
			Post (() => activity.OnRequestPermissionsResult (requestCode, requested, results));
		}

		// ---- the app's resources (Resources/ beside the app, ids from its generated Resource class) ----

		/// <summary>The folder the app was installed from.</summary>
		public static string AppDirectory => app == null ? null : Path.GetDirectoryName (app.Location);

		static void UseApp (Assembly appAssembly)
		{
			if (app == appAssembly)
				return;
			app = appAssembly;
			ids = new Dictionary<string, Dictionary<string, int>> ();
			var resource = app.GetTypes ().FirstOrDefault (t => t.Name == "Resource" && !t.IsNested);
			foreach (var kind in resource?.GetNestedTypes () ?? System.Type.EmptyTypes)
				ids [kind.Name.ToLowerInvariant ()] = kind.GetFields ().Where (f => f.IsLiteral).ToDictionary (f => f.Name, f => (int) f.GetRawConstantValue ());
		}

		public static int ResourceId (string kind, string name)
			=> ids != null && ids.TryGetValue (kind, out var names) && names.TryGetValue (name, out var id) ? id
				: throw new ArgumentException ($"No resource {kind}/{name}");

		public static string ResourceName (string kind, int id)
			=> ids != null && ids.TryGetValue (kind, out var names) ? names.FirstOrDefault (n => n.Value == id).Key : null;

		internal static XElement ResourceXml (string kind, int id)
		{
			var name = ResourceName (kind, id) ?? throw new ArgumentException ($"No {kind} resource 0x{id:x}");
			return XElement.Load (Path.Combine (AppDirectory, "Resources", kind, name + ".xml"));
		}

		/// <summary>A value resource (string, string-array) from Resources/values.</summary>
		internal static XElement ValueXml (string element, string name)
		{
			var dir = Path.Combine (AppDirectory, "Resources", "values");
			return Directory.GetFiles (dir, "*.xml").SelectMany (f => XElement.Load (f).Elements (element))
				.FirstOrDefault (e => (string) e.Attribute ("name") == name) ?? throw new ArgumentException ($"No {element} '{name}'");
		}

		internal static string Text (string value)
			=> value != null && value.StartsWith ("@string/") ? ValueXml ("string", value.Substring (8)).Value : value;
	}
}
