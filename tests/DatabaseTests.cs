/*
 * Checks the SQLite database a fresh phone gets from Connection.GetDbPath, and the password
 * encoding shared by Company.Encode and Login.Decode.
 */
using System;
using System.IO;
using Xunit;

namespace Privora.Tests
{
	public class DatabaseTests
	{
		[Fact]
		public void NewDeviceGetsTheDatabaseWithItsSeedRows ()
		{
			var dir = Phone.Boot ();
			var path = Connection.GetDbPath ();
			Assert.Equal (Path.Combine (dir, "Documents", "Privora.db3"), path);
			// The seeded database holds 68 tables and seed rows, among them one Administrator
			// whose stored password decodes to "admin".
			Assert.Equal (68L, Phone.Scalar ("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'"));
			Assert.Equal (31L, Phone.Scalar ("SELECT COUNT(*) FROM tips"));
			Assert.Equal (2L, Phone.Scalar ("SELECT COUNT(*) FROM currencies"));
			Assert.Equal (1L, Phone.Scalar ("SELECT COUNT(*) FROM company"));
			Assert.Equal ("Administrator", Phone.Scalar ("SELECT slevel FROM staff WHERE staffid = 1"));
			Assert.Equal ("admin", Login.Decode ((string) Phone.Scalar ("SELECT passwords FROM staff WHERE staffid = 1")));
			Assert.Equal ("Bluetooth", Phone.Scalar ("SELECT port1 FROM hardset"));

			// A second call keeps the file and its rows.
			Phone.Execute ("DELETE FROM tips");
			// If the file were rebuilt, the 31 seeded tips would come back, so a count of 0 shows
			// the existing file is reused.
			Assert.Equal (path, Connection.GetDbPath ());
			Assert.Equal (0L, Phone.Scalar ("SELECT COUNT(*) FROM tips"));
		}

		[Fact]
		public void DecodeReversesEncode ()
		{
			var password = "p@ss word 9";
			var encoded = Company.Encode (password);
			// Encoding adds exactly one character: the 11-character password here encodes to 12.
			Assert.Equal (password.Length + 1, encoded.Length);
			Assert.Equal (password, Login.Decode (encoded));
		}
	}
}
