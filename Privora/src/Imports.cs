/*
 * Imports a comma-separated stock file into the SQLite stock table and returns how many lines were
 * inserted. Each line is cut field by field with IndexOf and Substring, so commas are never
 * treated as quoted. Blank text fields are stored as a single space and blank numbers as 0.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AndroidX.AppCompat.App;
using Android.App;
using Android.Content;
using Android.Database.Sqlite;
using Android.OS;
using Android.Print;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Encoding = System.Text.Encoding;

namespace Privora
{
    class Imports
    {
        /// <summary>
        /// Reads the whole file at once. An exception from reading, parsing or inserting leaves the
        /// method, and lines already inserted stay in the table.
        /// </summary>
        public static int CSV(string fullPath)
        {
			string dbPath = Connection.GetDbPath();
			int nCount2 = 0;
			string[] lines = System.IO.File.ReadAllLines(fullPath);
			lines = lines.Skip(1).ToArray();
			// Every data line after the header is imported.
			int nCount3 = lines.Length;
			// A file with only its header imports nothing and returns 0.
			if (nCount3 > 0)
			{
				for (int i = 0; i < nCount3; i++)
				{
					string codes, description, types, taxcode;
					float quantity, cost, special, sprice;
					int groupid;

					// Example: A1,Nuts,5,1.20,P,0,2.50,3,V gives codes A1, description Nuts,
					// quantity 5, cost 1.2, types P, special 0, sprice 2.5, groupid 3 and taxcode
					// V.
					string currentline = lines[i];
					// A line with fewer than eight commas, including a blank line, gets -1 from
					// IndexOf at some field, and Substring then throws.
					int index = currentline.IndexOf(",");
					codes = currentline.Substring(0, index).Trim();
					if (codes == "")
					{
						codes = " ";
					}
					currentline = currentline.Substring(index + 1);

					int nindex = currentline.IndexOf(",");
					description = currentline.Substring(0, nindex).Trim();
					if (description == "")
					{
						description = " ";
					}
					currentline = currentline.Substring(nindex + 1);

					int qindex = currentline.IndexOf(",");
					string quantityStr = currentline.Substring(0, qindex).Trim();
					if (quantityStr == "")
					{
						quantityStr = "0";
					}
					// Numbers are read with a decimal point whatever the device's language.
					quantity = float.Parse(quantityStr, CultureInfo.InvariantCulture);
					currentline = currentline.Substring(qindex + 1);

					int cindex = currentline.IndexOf(",");
					// Only codes, description and quantity are trimmed. float.Parse still accepts
					// spaces around numbers, but types keeps surrounding spaces.
					string costStr = currentline.Substring(0, cindex);
					if (costStr == "")
					{
						costStr = "0";
					}
					cost = float.Parse(costStr, CultureInfo.InvariantCulture);
					currentline = currentline.Substring(cindex + 1);

					int tindex = currentline.IndexOf(",");
					types = currentline.Substring(0, tindex);
					if (types == "")
					{
						types = " ";
					}
					currentline = currentline.Substring(tindex + 1);

					int sindex = currentline.IndexOf(",");
					string specialStr = currentline.Substring(0, sindex);
					if (specialStr == "")
					{
						specialStr = "0";
					}
					special = float.Parse(specialStr, CultureInfo.InvariantCulture);
					currentline = currentline.Substring(sindex + 1);

					int spindex = currentline.IndexOf(",");
					string spriceStr = currentline.Substring(0, spindex);
					if (spriceStr == "")
					{
						spriceStr = "0";
					}
					sprice = float.Parse(spriceStr, CultureInfo.InvariantCulture);
					currentline = currentline.Substring(spindex + 1);

					int gindex = currentline.IndexOf(",");
					string groupidStr = currentline.Substring(0, gindex);
					if (groupidStr == "")
					{
						groupidStr = "0";
					}
					// int.Parse needs a whole number: "3" gives 3, while "3.0" throws.
					groupid = int.Parse(groupidStr);
					currentline = currentline.Substring(gindex + 1);

					// The taxcode is everything after the eighth comma, including any further
					// commas.
					taxcode = currentline.Substring(0);
					if (taxcode == "")
					{
						taxcode = " ";
					}

					// The id comes from the line's position, so the first data line always gets 1,
					// whatever the table already holds.
					int stksid = i + 1;

					// A new connection is opened for every line and closed after its insert.
					SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
					conn.Open();

					using (SqliteCommand command = conn.CreateCommand())
					{
						command.CommandText
							= "INSERT INTO [stock] ([stksid], [codes]," +
							" [descript], [quantity], [cost], [types], [special], [sprice], [groupid], [taxcode])" +
							" VALUES ($stksid, $codes, $description, $quantity, $cost, $types, $special, $sprice, $groupid, $taxcode)";

						command.Parameters.AddWithValue("$stksid", stksid);
						command.Parameters.AddWithValue("$codes", codes);
						command.Parameters.AddWithValue("$description", description);
						command.Parameters.AddWithValue("$quantity", quantity);
						command.Parameters.AddWithValue("$cost", cost);
						command.Parameters.AddWithValue("$types", types);
						command.Parameters.AddWithValue("$special", special);
						command.Parameters.AddWithValue("$sprice", sprice);
						command.Parameters.AddWithValue("$groupid", groupid);
						command.Parameters.AddWithValue("$taxcode", taxcode);

						int result = command.ExecuteNonQuery();

						// Only an insert that reports exactly one changed row is counted.
						if (result == 1)
						{
							nCount2++;
						}
					}
					conn.Close();
				}
			}
			return nCount2;
		}
	}
}
