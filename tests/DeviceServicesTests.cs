using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MySqlConnector;
using Xunit;

namespace Privora.Tests
{
	public class DeviceServicesTests
	{
		/// <summary>
		/// The printer's Bluetooth address; it is used both in the paired-device list and as the
		/// value hardset.model1 must end up holding.
		/// </summary>
		const string Printer = "66:77:88:99:AA:BB";

		/// <summary>
		/// The personal folder of the running process; the CSVs and printer output files are
		/// written here, and the export test expects stock.csv here.
		/// </summary>
		static string Docs => Environment.GetFolderPath (Environment.SpecialFolder.Personal);

		/// <summary>
		/// The setting is a ';'-separated list of name,address,output-file entries, as built below.
		/// Null clears it, and the phone then reports that it has no Bluetooth at all.
		/// </summary>
		static void Bluetooth (string setting) => Environment.SetEnvironmentVariable ("ANDROID_BLUETOOTH", setting);

		/// <summary>
		/// Opens the stock import screen from the main menu, by way of the Utilities screen and its
		/// import item.
		/// </summary>
		static void OpenImportStock ()
		{
			Device.Menu ("action_utils");
			Device.Menu ("action_import");
			Device.Tap ("button3");
		}

		/// <summary>
		/// The answer is queued before the tap, so the file picker's question finds it; an empty
		/// answer cancels the pick.
		/// </summary>
		static void PickInImportStock (string answer)
		{
			Phone.Answers.Enqueue (answer);
			Device.Tap ("button1");
		}

		/// <summary>Runs a step on a phone whose language writes numbers with a decimal comma.</summary>
		static void InGerman (Action step)
		{
			// The culture is saved so that finally restores it even if the step throws; otherwise
			// later tests would run with a decimal comma.
			var culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
			try {
				step ();
			} finally {
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ImportStockTakesAThreeItemCsvAndRefusesOtherPicks ()
		{
			Phone.LogIn ();
			var csv = Path.Combine (Docs, "items.csv");
			// The first data row quotes a description containing a comma, which must still give
			// nine fields and import as "Bread, white".
			File.WriteAllLines (csv, new [] { "codes,descript,quantity,cost,types,special,sprice,groupid,taxcode",
				"A100,\"Bread, white\",10,0.8,Stock,0,1.2,1,V", "A200,Milk,24,0.6,Stock,0,0.99,1,V", "A300,Sugar,5,1.5,Stock,0,2.25,2,E" });
			OpenImportStock ();
			PickInImportStock (csv);
			Assert.Equal ("Toast: 3 records were imported successfully.", Phone.LastMessage);

			// button3 reopens the import screen. A non-CSV path is refused, and an empty answer is
			// reported as no file.
			Device.Tap ("button3");
			PickInImportStock (Path.Combine (Docs, "notes.txt"));
			Assert.Equal ("Toast: Wrong type of file has been selected. Please try again.", Phone.LastMessage);
			PickInImportStock ("");
			Assert.Equal ("Toast: No file has been selected. Please try again.", Phone.LastMessage);

			// The three Backs return to the main screen, whose stock item opens the stock list.
			Device.Back ();
			Device.Back ();
			Device.Back ();
			Device.Menu ("action_stock");
			var rows = Device.RowsOf ((RecyclerView) Device.Find ("recyclerView"));
			// The first TextView of each row holds the item description.
			Assert.Equal (new [] { "Bread, white", "Milk", "Sugar" }, rows.Select (r => Device.Descendants (r).OfType<TextView> ().First ().Text));
		}

		[Fact]
		public void ImportStockReadsEachRowOnItsOwnWithADecimalPoint ()
		{
			Phone.LogIn ();
			var csv = Path.Combine (Docs, "items.csv");
			// The file has three kinds of odd rows: Milk has empty quantity, cost and tax code,
			// Salt has "ten" as its quantity, and Sugar has a tenth extra field.
			File.WriteAllLines (csv, new [] { "codes,descript,quantity,cost,types,special,sprice,groupid,taxcode",
				"A100,Bread,10,0.8,Stock,0,1.2,1,V", "A200,Milk,,,Stock,0,0.99,1,", "A300,Salt,ten,1,Stock,0,1,1,V", "A400,Sugar,5,1.5,Stock,0,2.25,2,E,extra" });
			OpenImportStock ();
			// The import runs under a decimal-comma culture, so "0.8" must still be read as 0.8,
			// not as 8 or as an error.
			InGerman (() => PickInImportStock (csv));
			Assert.Equal ("Toast: 3 records were imported successfully.", Phone.LastMessage);
			// Salt is skipped with a message naming the bad value. That message is second to last
			// because the success toast follows it.
			Assert.Contains ("'ten'", Device.Messages [Device.Messages.Count - 2]);
			// Expected rows: the empty Milk quantity and cost are stored as 0.0 and its tax code
			// is empty, and Sugar imports despite its extra field.
			Assert.Equal ("A100|10.0|0.8|1.2|V;A200|0.0|0.0|0.99|;A400|5.0|1.5|2.25|E",
				Phone.Scalar ("SELECT group_concat(codes || '|' || quantity || '|' || cost || '|' || sprice || '|' || ifnull(taxcode, ''), ';') FROM stock"));
		}

		[Fact]
		public void ExportedStockImportsBackAsTheSameRows ()
		{
			Phone.LogIn ();
			// Two rows: one with a comma in its description, and one with a fractional quantity
			// and special value.
			Phone.Execute ("INSERT INTO stock (codes, descript, quantity, cost, types, special, sprice, groupid, taxcode) VALUES "
				+ "('A100', 'Bread, white', 10, 0.8, 'Stock', 0, 1.2, 1, 'V'), ('A200', 'Milk', 24.5, 0.6, 'Service', 0.5, 0.99, 2, 'E')");
			Device.Menu ("action_utils");
			Device.Menu ("action_export");
			Device.Tap ("button3");
			Device.Tap ("button1");
			// The last export tap runs under a decimal-comma culture. The re-import below only
			// reproduces the rows if the numbers are written in a form that reads back the same.
			InGerman (() => Device.Tap ("button1"));
			var file = Path.Combine (Docs, "stock.csv");
			Assert.Equal ("Toast: 2 records were exported to " + file, Phone.LastMessage);
			// A header plus one line per exported row.
			Assert.Equal (3, File.ReadAllLines (file).Length);

			Device.Back ();
			Device.Back ();
			Device.Back ();
			OpenImportStock ();
			InGerman (() => PickInImportStock (file));
			Assert.Equal ("Toast: 2 records were imported successfully.", Phone.LastMessage);
			// After the re-import each original row exists twice. Grouping on every column and
			// keeping groups of exactly two gives 2 only if both rows came back unchanged.
			Assert.Equal (2L, Phone.Scalar ("SELECT COUNT(*) FROM (SELECT 1 FROM stock GROUP BY codes, descript, quantity, cost, types, special, sprice, groupid, taxcode HAVING COUNT(*) = 2)"));
		}

		[Fact]
		public void HardwareSettingsStoreThePrinterChosenFromThePairedDevices ()
		{
			// Cleared first, so the first tap sees a phone without Bluetooth.
			Bluetooth (null);
			Phone.LogIn ();
			Device.Menu ("action_setts");
			Device.Menu ("action_hardset");
			Device.Tap ("button1");
			Assert.Equal ("Toast: Device does not support bluetooth!", Phone.LastMessage);

			Bluetooth ($"Headset,00:11:22:33:44:55,{Docs}/headset.bin;MPT-II,{Printer},{Docs}/printer.bin");
			try {
				Device.Tap ("button1");
				// Listing the paired devices opens no connection, so the headset's output file is
				// never created.
				Assert.False (File.Exists ($"{Docs}/headset.bin"));
				var menu = Device.Popup.Menu;
				Assert.Equal (new [] { "Headset", "MPT-II" }, Enumerable.Range (0, menu.Size ()).Select (i => menu.GetItem (i).Title));
				// Item 1 is MPT-II. Its name shows on button1, and saving with button3 stores its
				// address in model1 and its name in pos_printer1.
				Device.PopupItem (1);
				Assert.Equal ("MPT-II", Phone.Text ("button1"));
				Device.Tap ("button3");
				Assert.Equal (Printer, Phone.Scalar ("SELECT model1 FROM hardset"));
				Assert.Equal ("MPT-II", Phone.Scalar ("SELECT pos_printer1 FROM hardset"));

				// Stored settings show on the screen and are saved again as they were.
				Phone.Execute ("UPDATE hardset SET port1 = 'USB', pos_printer1 = '80mm', port2 = 'Bluetooth', pos_printer2 = '58mm', model2 = '11:22', report_printer = '80mm', report_printer_port = 'USB'");
				// Reopening the screen loads the stored values into it. Only spinner6 is changed
				// (to index 0), so report_printer goes from 80mm to 58mm, while every other
				// column, including model1 from the earlier save, is saved back as stored.
				Device.Menu ("action_hardset");
				Device.Select ("spinner6", 0);
				Device.Tap ("button3");
				Assert.Equal ($"USB|80mm|Bluetooth|58mm|{Printer}|11:22|58mm|USB", Phone.Scalar ("SELECT port1 || '|' || pos_printer1 || '|' || port2 || '|' || pos_printer2 || '|' || model1 || '|' || model2 || '|' || report_printer || '|' || report_printer_port FROM hardset"));
			} finally {
				// Runs even when an assertion fails, so no later test inherits the paired devices.
				Bluetooth (null);
			}
		}

		[Fact]
		public void ReceiptOfAnInvoiceIsPrintedOnTheStoredPrinter ()
		{
			Phone.Boot ();
			var file = Path.Combine (Docs, "printer.bin");
			Bluetooth ($"MPT-II,{Printer},{file}");
			try {
				Phone.Execute ($"UPDATE hardset SET model1 = '{Printer}'");
				Phone.Execute ("UPDATE company SET name2 = 'Corner Shop', address = '12 High Street', country = 'Zimbabwe', phone = '555 0100', email = 'shop@example.test'");
				// Invoice 12 has two lines, 2.4 + 2.25 = 4.65. Invoice 13's Milk must not appear
				// on the receipt.
				Phone.Execute ("INSERT INTO invtrans (invno, descript, qty, sprice, amount) VALUES (12, 'Bread', 2, 1.2, 2.4), (12, 'Sugar', 1, 2.25, 2.25), (13, 'Milk', 9, 0.99, 8.91)");
				var service = new BluetoothPrinterService ();
				Assert.Equal (Printer, service.ObtainReceiptDataFromDb (12));
				service.ProceedWithPrinting ();

				var text = Encoding.ASCII.GetString (File.ReadAllBytes (file));
				// The receipt begins with fixed control bytes around the heading, followed by the
				// company lines in the order they were set.
				Assert.StartsWith ("\u001b\u0074\u0000\u001b\u0061\u0001--- RECEIPT ---\n\n\u001b\u0061\u0000Corner Shop\n12 High Street\nZimbabwe\n555 0100\nshop@example.test\n", text);
				Assert.Contains ("\nRECEIPT No.12 ", text);
				// Each line shows the description, then the quantity with one decimal and the
				// price and amount with two decimals and a dollar sign.
				Assert.Contains ("\nBread\n2.0  x  $1.20         $2.40\n\nSugar\n1.0  x  $2.25         $2.25\n\n---", text);
				Assert.DoesNotContain ("Milk", text);
				Assert.Contains ("\nTOTAL:                  $4.65\n", text);
				// After the closing text and three newlines, the output ends with a fixed control
				// sequence.
				Assert.EndsWith ("Thank you!\n\n\n\u001d\u0056\u0041", text);
			} finally {
				Bluetooth (null);
			}
		}

		[Fact]
		public void AboutComposesTheSupportMailAndOpensTheWebsite ()
		{
			Phone.LogIn ();
			Device.Menu ("action_setts");
			Device.Menu ("action_about");
			Device.Tap ("textView9");
			Assert.Equal ("E-mail to support@helpdesk.example: Privora POS Technical Support", Phone.LastMessage);
			Device.Tap ("textView10");
			Assert.IsType<WebsiteActivity> (Device.Current);
		}

		[Fact]
		public void UploadCopiesTheTestRowStockAndSuppliersToTheServer ()
		{
			// The using statement makes Dispose stop the server if this object started one.
			using var server = new RemoteServer ();
			// Guards that the app's connection string names this server; otherwise the upload
			// would go elsewhere.
			Assert.Equal (server.ConnectionString, Constants.connectionString);
			Phone.LogIn ();
			// Salt has NULL quantity, price and supplier; the assertion below expects these on the
			// server as 0.
			Phone.Execute ("INSERT INTO stock (codes, descript, quantity, sprice, supplierid) VALUES ('A100', 'Bread', 10, 1.2, 1), ('A200', 'Milk', 24, 0.99, 2), ('A300', 'Salt', NULL, NULL, NULL)");
			Phone.Execute ("INSERT INTO suppliers (supplierid, suppname) VALUES (1, 'Bakers'), (2, 'Dairy')");
			Device.Menu ("action_setts");
			Device.Menu ("action_cloud");
			Device.Tap ("button1");
			Device.Tap ("button2");
			Device.Tap ("button3");
			Assert.Equal (new [] { "1|Doe|Jane" }, server.Rows ("SELECT PersonID, LastName, FirstName FROM Persons"));
			// The last column is 1 when uploadedon falls within the last hour, that is, when it
			// was set by this upload.
			Assert.Equal (new [] { "A100|Bread|1.2|10|1|1", "A200|Milk|0.99|24|2|1", "A300|Salt|0|0|0|1" },
				server.Rows ("SELECT codes, descript, sprice, quantity, supplierid, uploadedon > NOW() - INTERVAL 1 HOUR FROM stock ORDER BY codes"));
			Assert.Equal (new [] { "1|Bakers", "2|Dairy" }, server.Rows ("SELECT supplierid, suppname FROM suppliers ORDER BY supplierid"));

			// FreePort returns a port with no listener once its own listener stops, so connecting
			// fails with "Unable to connect".
			Constants.connectionString = $"SERVER=127.0.0.1;PORT={RemoteServer.FreePort ()};DATABASE=privora;UID=root;";
			try {
				Device.Tap ("button1");
				Assert.StartsWith ("Toast: Error: MySqlConnector.MySqlException (0x80004005): Unable to connect", Phone.LastMessage);
				Assert.IsType<SettingsActivity> (Device.Current);

				// The first row that cannot go up ends the stock upload.
				int shown = Device.Messages.Count;
				// button2 is the stock upload. With three stock rows and an unreachable server,
				// exactly one new message appears, not three.
				Device.Menu ("action_cloud");
				Device.Tap ("button2");
				Assert.Single (Device.Messages.Skip (shown));
				Assert.IsType<SettingsActivity> (Device.Current);
			} finally {
				// Restores the string even if an assertion fails.
				Constants.connectionString = server.ConnectionString;
			}
		}
	}

	/// <summary>
	/// The remote server: PRIVORA_MYSQL if set, else a private MariaDB in a temporary folder that
	/// Dispose stops. The schema shipped with the app is loaded and its tables emptied.
	/// </summary>
	sealed class RemoteServer : IDisposable
	{
		/// <summary>
		/// Null when the variable is unset. The constructor then starts its own server and fills in
		/// both this field and the variable.
		/// </summary>
		public readonly string ConnectionString = Environment.GetEnvironmentVariable ("PRIVORA_MYSQL");
		readonly Process server;
		readonly string dir;

		public RemoteServer ()
		{
			if (ConnectionString == null) {
				// A fresh data folder, made unique by a GUID; Dispose deletes it.
				dir = Path.Combine (Path.GetTempPath (), "privora-mariadb-" + Guid.NewGuid ().ToString ("N"));
				var options = $"--no-defaults --datadir={dir} --user={Environment.UserName}";
				// The output is read to the end before WaitForExit, so a full output pipe cannot
				// stall the install.
				var install = Process.Start (new ProcessStartInfo ("mariadb-install-db", options + " --auth-root-authentication-method=normal --skip-test-db") { RedirectStandardOutput = true });
				install.StandardOutput.ReadToEnd ();
				install.WaitForExit ();
				int port = FreePort ();
				// The server listens only on loopback at a free port, and keeps its socket and
				// error log inside the data folder.
				server = Process.Start ("mariadbd", $"{options} --port={port} --bind-address=127.0.0.1 --socket={dir}/mysqld.sock --log-error={dir}/error.log");
				ConnectionString = $"SERVER=127.0.0.1;PORT={port};UID=root;";
				// The server takes a while to accept connections, so the loop retries every 200
				// ms. After 100 failed tries mayWait becomes false and the MySqlException
				// propagates, roughly 20 seconds in all.
				for (int tries = 0; !Run ("CREATE DATABASE privora", tries < 100); tries++)
					Thread.Sleep (200);
				// The database name is added only once the database exists, because connecting to
				// a missing database fails.
				ConnectionString += "DATABASE=privora;";
				// Anything that later reads PRIVORA_MYSQL in this process, including a later
				// RemoteServer, gets this server.
				Environment.SetEnvironmentVariable ("PRIVORA_MYSQL", ConnectionString);
			}
			// The schema runs on every construction, including against an external server.
			// Emptying the three tables the tests read gives each run empty tables.
			Run (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "privora-remote.sql")) + "DELETE FROM Persons; DELETE FROM stock; DELETE FROM suppliers;");
		}

		/// <summary>Runs SQL on the server; false if it cannot be reached yet and waiting is allowed.</summary>
		bool Run (string sql, bool mayWait = false)
		{
			try {
				using var con = new MySqlConnection (ConnectionString);
				con.Open ();
				new MySqlCommand (sql, con).ExecuteNonQuery ();
				return true;
			} catch (MySqlException) when (mayWait && !server.HasExited) {
				return false;
			}
		}

		public List<string> Rows (string sql)
		{
			using var con = new MySqlConnection (ConnectionString);
			con.Open ();
			using var reader = new MySqlCommand (sql, con).ExecuteReader ();
			var rows = new List<string> ();
			// Each row becomes its values joined by "|", for example "A100|Bread|1.2|10|1|1".
			while (reader.Read ())
				rows.Add (string.Join ("|", Enumerable.Range (0, reader.FieldCount).Select (reader.GetValue)));
			return rows;
		}

		public static int FreePort ()
		{
			// Port 0 lets the operating system pick a free port, and stopping the listener
			// releases it for the caller.
			var listener = new TcpListener (IPAddress.Loopback, 0);
			listener.Start ();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop ();
			return port;
		}

		public void Dispose ()
		{
			// Only a server this object started is stopped; an external one is left running.
			if (server == null)
				return;
			server.Kill ();
			server.WaitForExit ();
			Directory.Delete (dir, true);
		}
	}
}
