/*
 * Reads the station count from the company table and turns it into a single character for station
 * registration.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Views;
using Mono.Data.Sqlite;


namespace Privora
{
	class Regremtri2
	{
		public static string PosAddStations()
		{
			var dbPath = Connection.GetDbPath();
			var conn = new SqliteConnection("Data Source=" + dbPath);

			conn.Open();
			SqliteCommand cmd = conn.CreateCommand();
			cmd.CommandText = "SELECT * FROM [company]";
			SqliteDataReader reader = cmd.ExecuteReader(); ;
			// Only the reader's current values are read; the connection closes right after.
			object xLoc = reader["stations"];
			conn.Close();

			int nStns = (Convert.ToInt16(xLoc));
			var xStns = Convert.ToString(nStns).Trim();

			string cAddstns = "";

            // The digit check lets values 0 to 99 reach the lookup, where only 1 to 32 have a
            // table entry.
            if (xStns.Length < 3)
            {
			// Each count from 1 to 32 maps to one fixed character; 0, counts above 32 and negative
			// counts return an empty string.
			switch (nStns)
			{
				case 1:
					cAddstns = "8";
					break;
				case 2:
					cAddstns = "7";
					break;
				case 3:
					cAddstns = "9";
					break;
				case 4:
					cAddstns = "6";
					break;
				case 5:
					cAddstns = "2";
					break;
				case 6:
					cAddstns = "5";
					break;
				case 7:
					cAddstns = "1";
					break;
				case 8:
					cAddstns = "3";
					break;
				case 9:
					cAddstns = "4";
					break;
				case 10:
					cAddstns = "A";
					break;
				case 11:
					cAddstns = "G";
					break;
				case 12:
					cAddstns = "D";
					break;
				case 13:
					cAddstns = "I";
					break;
				case 14:
					cAddstns = "C";
					break;
				case 15:
					cAddstns = "J";
					break;
				case 16:
					cAddstns = "K";
					break;
				case 17:
					cAddstns = "E";
					break;
				case 18:
					cAddstns = "L";
					break;
				case 19:
					cAddstns = "M";
					break;
				case 20:
					cAddstns = "H";
					break;
				case 21:
					cAddstns = "F";
					break;
				case 22:
					cAddstns = "N";
					break;
				case 23:
					cAddstns = "P";
					break;
				case 24:
					cAddstns = "R";
					break;
				case 25:
					cAddstns = "B";
					break;
				case 26:
					cAddstns = "Q";
					break;
				case 27:
					cAddstns = "Y";
					break;
				case 28:
					cAddstns = "U";
					break;
				case 29:
					cAddstns = "T";
					break;
				case 30:
					cAddstns = "V";
					break;
				case 31:
					cAddstns = "W";
					break;
				case 32:
					cAddstns = "X";
					break;

			}
            }
			return cAddstns;
		}

		

		
	}

}
