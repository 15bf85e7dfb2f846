// Stand-in for the phone: loads an app, starts its MainLauncher activity on the stand-in device
// (Android.App.Device), prints each screen and takes typed commands from stdin.
//   dotnet run --project stubs/Android.Host -- <app.dll> [--data <folder>]
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

static class Program
{
	const string Help = "commands: type <id> <text> | tap <id> | select <id> <n> | row <id> <n> | menu [<id>] | popup <n> | back | quit";

	static int shown;

	static int Main (string[] args)
	{
		if (args.Length == 0) {
			Console.Error.WriteLine ("usage: Android.Host <app.dll> [--data <folder>]");
			return 2;
		}
		var appPath = Path.GetFullPath (args [0]);
		var appDir = Path.GetDirectoryName (appPath);
		int d = Array.IndexOf (args, "--data");
		var data = d > 0 && d + 1 < args.Length ? args [d + 1] : Environment.GetEnvironmentVariable ("ANDROID_DATA_DIR") ?? Path.Combine (appDir, "device");
		AssemblyLoadContext.Default.Resolving += (context, name) => {
			var file = Path.Combine (appDir, name.Name + ".dll");
			return File.Exists (file) ? context.LoadFromAssemblyPath (file) : null;
		};
		Device.Boot (data);
		Device.Ask = question => {
			Console.WriteLine ("? " + question);
			var answer = Console.ReadLine () ?? "";
			Console.WriteLine ("> " + answer);
			return answer;
		};
		var app = AssemblyLoadContext.Default.LoadFromAssemblyPath (appPath);
		Console.WriteLine ($"{app.GetName ().Name} on the stand-in device (files in {Path.GetFullPath (data)}); {Help}");
		Run (() => Device.Launch (app));
		string line;
		while (Device.Current != null && (line = Console.ReadLine ()) != null) {
			var words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine ("> " + line.Trim ());
			if (words [0] == "quit")
				break;
			Run (() => Command (words));
		}
		return 0;
	}

	static void Command (string[] w)
	{
		switch (w [0]) {
		case "type": Device.Type (w [1], w.Length > 2 ? w [2] : ""); break;
		case "tap": Device.Tap (w [1]); break;
		case "select": Device.Select (w [1], Number (w, 2)); break;
		case "row": Device.Row (w [1], Number (w, 2)); break;
		case "menu": if (w.Length > 1) Device.Menu (w [1]); break;
		case "popup": Device.PopupItem (Number (w, 1)); break;
		case "back": Device.Back (); break;
		default: Console.WriteLine (Help); break;
		}
	}

	static int Number (string[] w, int i) => i < w.Length && int.TryParse (w [i], out var n) ? n : throw new ArgumentException ("a number is missing");

	static void Run (Action action)
	{
		try {
			action ();
		} catch (ArgumentException e) when (e.TargetSite?.DeclaringType == typeof (Device) || e.TargetSite?.DeclaringType == typeof (Program)) {
			Console.WriteLine ("! " + e.Message);
		} catch (Exception e) {
			// The app crashed; the phone keeps showing what it showed.
			Console.WriteLine ($"FATAL EXCEPTION: {e.GetType ().FullName}: {e.Message}");
			Console.WriteLine (e.StackTrace?.Split ('\n').FirstOrDefault ()?.Trim ());
		}
		Print ();
	}

	static void Print ()
	{
		var activity = Device.Current;
		Console.WriteLine (activity == null ? "(the app has closed)" : $"== {activity.Title} ==");
		if (activity?.Content != null)
			foreach (var view in Device.Descendants (activity.Content))
				if (view.Id != 0 && Describe (view) is string s)
					Console.WriteLine ("  " + s);
		if (activity?.OptionsMenu is IMenu menu && menu.Size () > 0)
			Console.WriteLine ("  menu: " + string.Join (", ", Enumerable.Range (0, menu.Size ()).Select (i => menu.GetItem (i)).Select (i => $"{Device.ResourceName ("id", i.ItemId)} \"{i.Title}\"")));
		if (Device.Popup != null)
			Console.WriteLine ("  popup: " + string.Join (", ", Enumerable.Range (0, Device.Popup.Menu.Size ()).Select (i => $"[{i}] {Device.Popup.Menu.GetItem (i).Title}")));
		for (; shown < Device.Messages.Count; shown++)
			Console.WriteLine ("  " + Device.Messages [shown]);
	}

	static string Describe (View view)
	{
		var name = Device.ResourceName ("id", view.Id);
		var state = (view.Enabled ? "" : " disabled") + (view.Visibility == ViewStates.Visible ? "" : " " + view.Visibility.ToString ().ToLowerInvariant ());
		var head = $"{name} ({view.GetType ().Name}{state})";
		switch (view) {
		case CompoundButton b: return $"{head}: [{(b.Checked ? "x" : " ")}] {b.Text}";
		case TextView t: return $"{head}: \"{t.Text}\"";
		case Spinner s:
			var items = Enumerable.Range (0, s.Adapter?.Count ?? 0).Select (i => (i == s.SelectedItemPosition ? "*" : "") + $"[{i}] {s.Adapter.GetItem (i)}");
			return $"{head}: {string.Join (", ", items)}";
		case RecyclerView r:
			var rows = Device.RowsOf (r).Select ((row, i) => $"\n    [{i}] " + string.Join (" | ", Device.Descendants (row).OfType<TextView> ().Select (t => t.Text).Where (t => t.Length > 0)));
			return $"{head}: {rows.Count ()} rows" + string.Concat (rows);
		case ViewGroup _: return null;
		default: return head;
		}
	}
}
