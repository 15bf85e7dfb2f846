using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Privora.Tests
{
	/// <summary>A new stand-in phone for each test, with Privora started on it.</summary>
	static class Phone
	{
		/// <summary>
		/// Answers given, in order, to whatever the phone asks through Device.Ask.
		/// </summary>
		public static readonly Queue<string> Answers = new Queue<string> ();

		public static string Boot ()
		{
			// A new GUID folder on each boot keeps every test's database and files apart.
			var dir = Path.Combine (Path.GetTempPath (), "privora-tests", Guid.NewGuid ().ToString ("N"));
			Device.Boot (dir);
			Answers.Clear ();
			// A question with no queued answer throws, so an unexpected prompt fails the test
			// instead of going unnoticed.
			Device.Ask = q => Answers.Count > 0 ? Answers.Dequeue () : throw new InvalidOperationException ("Unexpected question: " + q);
			return dir;
		}

		public static Activity Start ()
		{
			Boot ();
			// Launches the app from the assembly containing LoginActivity.
			return Device.Launch (typeof (LoginActivity).Assembly);
		}

		/// <summary>Logs in, starting Privora first unless its login screen is showing; returns the main screen.</summary>
		public static Activity LogIn (string password = "admin")
		{
			// If the login screen is already showing, for example after Start, it is reused, so
			// rows a test inserted before logging in stay in place.
			if (!(Device.Current is LoginActivity))
				Start ();
			Device.Type ("editPassword", password);
			Device.Tap ("buttonLogin");
			return Device.Current;
		}

		public static string Text (string id) => ((TextView) Device.Find (id)).Text;

		public static string[] MenuIds ()
		{
			var menu = Device.Current.OptionsMenu;
			var ids = new string [menu.Size ()];
			for (int i = 0; i < ids.Length; i++)
				ids [i] = Device.ResourceName ("id", menu.GetItem (i).ItemId);
			return ids;
		}

		/// <summary>The texts of each row of a list, joined by "|".</summary>
		public static List<string> Rows (string id)
			=> Device.RowsOf ((AndroidX.RecyclerView.Widget.RecyclerView) Device.Find (id))
				.ConvertAll (row => string.Join ("|", System.Linq.Enumerable.Select (System.Linq.Enumerable.OfType<TextView> (Device.Descendants (row)), t => t.Text)));

		/// <summary>
		/// Null when the device has shown no message yet.
		/// </summary>
		public static string LastMessage => Device.Messages.Count > 0 ? Device.Messages [Device.Messages.Count - 1] : null;

		public static object Scalar (string sql)
		{
			// Each call opens its own connection to the current phone's database file and closes
			// it again.
			using var conn = new SqliteConnection ("Data Source=" + Connection.GetDbPath ());
			conn.Open ();
			using var cmd = conn.CreateCommand ();
			cmd.CommandText = sql;
			return cmd.ExecuteScalar ();
		}

		public static void Execute (string sql)
		{
			using var conn = new SqliteConnection ("Data Source=" + Connection.GetDbPath ());
			conn.Open ();
			using var cmd = conn.CreateCommand ();
			cmd.CommandText = sql;
			cmd.ExecuteNonQuery ();
		}
	}
}
