/*
 * Derives a product ID from the stored company and product rows, and encodes passwords with a
 * character shift. GenProductID reads ver from products and name1, name2 and location from
 * company. It turns each name1 character into a number scaled by the location and by name2's
 * length, then joins the first five digits of the first five numbers. Encode's output is undone by
 * Login.Decode.
 */
using System;
using System.Security;
using System.IO.Compression;

using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Xamarin.Essentials;
using Mono.Data.Sqlite;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Privora
{
	class Company
    {
		/// <summary>
		/// The result is five 5-character groups joined by '-', 29 characters in all. name1 must
		/// have 5 to 40 characters and each number at least 5 digits, or indexing or Substring
		/// throws.
		/// </summary>
		public static string GenProductID()
		{
			string ver, chrMessy, sDatetime, sCombinedstr;

			string dbPath = Connection.GetDbPath();
			var conn = new SqliteConnection("Data Source=" + dbPath);

			conn.Open();
			SqliteCommand cmd = conn.CreateCommand();
			cmd.CommandText = "SELECT * FROM [products]";
			SqliteDataReader reader = cmd.ExecuteReader();

			string sVer = reader["ver"].ToString();
			if (!String.IsNullOrEmpty(sVer))
				ver = sVer.Substring(0, 1);
			else
				ver = "2";
			// ver's first character must be a digit, since Convert.ToInt32 parses it as the
			// multiplier.
			int apppos = Convert.ToInt32(ver);
			conn.Close();
			conn.Open();
			SqliteCommand c2md = conn.CreateCommand();
			c2md.CommandText = "SELECT * FROM [company]";
			SqliteDataReader r2eader = c2md.ExecuteReader();

			string sName1 = r2eader["name1"].ToString().Trim();
			string sName2 = r2eader["name2"].ToString().Trim();
			string sName3 = r2eader["location"].ToString().Trim();


			conn.Close();

			string chrLo = sName3.Substring(0, 1);
			char chrLoc = Convert.ToChar(chrLo);
			int nLoc = (int)chrLoc;
			int nLoc1 = sName3.Length;
			string[] sDatetimes = new string[40];

			int n = 0;
			
			for (int i = 0; i < sName1.Length; i++)
			{
				chrMessy = sName1.Substring(n, 1);
				char chrMessyChr = Convert.ToChar(chrMessy);
				var chrMessySp = (int)chrMessyChr;

				chrMessySp = chrMessySp + (nLoc * nLoc1 * apppos);

				// Example: location Paris with ver 2 gives an offset of 80 * 5 * 2 = 800. Letter A
				// (65) becomes 865, is doubled to 1730, and a 3-letter name2 multiplies it by 27
				// to give 46710.
				sDatetime = ((chrMessySp + chrMessySp) * sName2.Length * sName2.Length * sName2.Length).ToString().Trim();
				sDatetimes[n] = sDatetime;
				n = n + 1;
			}

			string d1 = sDatetimes[0];
			string td1 = d1.Substring(0, 5).Trim();

			string d2 = sDatetimes[1];
			string td2 = d2.Substring(0, 5).Trim();

			string d3 = sDatetimes[2];
			string td3 = d3.Substring(0, 5).Trim();

			string d4 = sDatetimes[3];
			string td4 = d4.Substring(0, 5).Trim();

			string d5 = sDatetimes[4];
			string td5 = d5.Substring(0, 5).Trim();

			sCombinedstr = td1 + "-" + td2 + "-" + td3 + "-" + td4 + "-" + td5;

			return sCombinedstr;
		}
		
		public static string Encode(string spassword)
		{
			string saltedpassword = spassword.Trim();
			Random rand = new Random();
			// Next(9) gives a throwaway prefix digit from 0 to 8, so the same password encodes
			// differently on each call.
			int Bucket = rand.Next(9);
			string Pass = Convert.ToString(Bucket);

			int counter = 0;
			for (int n = 0; n < saltedpassword.Length; n++)
			{
				string chrMessy = saltedpassword.Substring(n, 1);
				char chrMessyChr = Convert.ToChar(chrMessy);
				var chrMessySp = (int)chrMessyChr;

				// Each character is raised by 3 plus its index, so "abc" becomes, for example,
				// "5dfh".
				int chrChar = (int)chrMessySp + (3 + counter);
				Pass += Convert.ToChar(chrChar).ToString();
				counter = counter + 1;
			}
			string Encoded = Pass;
			return Encoded;
		}
    }
}
