/*
 * Builds and reads registration key strings. GenPrdKey splits a product ID with its separators
 * replaced into seven 4-digit decimal blocks and writes each block as 4 hex digits. ExtCutOffDate
 * collects seven characters at fixed positions of an entered key. Encode shifts text in the same
 * way as Company.Encode but by a larger amount. CheckConfigFile always returns true.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Views;
using Mono.Data.Sqlite;
using Android.Text;
using Android.Icu.Text;

namespace Privora
{
    class Regremtri
    {
        public static bool CheckConfigFile()
        {
            bool bCheckcfg = true;
            return bCheckcfg;
        }

        /// <summary>
        /// Stations must be 0 to 9, since Convert.ToChar needs a one-character string. Example:
        /// "46710-..." with 3 stations becomes "467103...", and the block "4671" becomes 0x123F,
        /// giving "123F".
        /// </summary>
        public static string GenPrdKey(string Prdid, int Stations, int Entry)
        {
            string chrMessy;

            string sPrdid = Prdid.Trim();

            string sStations = Stations.ToString().Trim();

            char cFind = '-', cRepl = Convert.ToChar(sStations);
            string sPrdid1 = sPrdid.Replace(cFind, cRepl);

            int nLen = sPrdid1.Length;

            // An ID from GenProductID is 29 characters long, so this loop does not run for it.
            while (nLen < 28)
            {
                sPrdid = sPrdid + Entry.ToString().Trim();

                nLen = sPrdid.Length;
            }


            // Each block is at most 9999 (0x270F), so X4 always yields exactly 4 hex digits; the
            // key is 34 characters.
            string sEPrdid1 = sPrdid1.Substring(0, 4).Trim();
            int ePrdid1 = Convert.ToInt32(sEPrdid1);
            string dPrdid1 = ePrdid1.ToString("X4");

            string sEPrdid2 = sPrdid1.Substring(4, 4).Trim();
            int ePrdid2 = Convert.ToInt32(sEPrdid2);
            string dPrdid2 = ePrdid2.ToString("X4");

            string sEPrdid3 = sPrdid1.Substring(8, 4).Trim();
            int ePrdid3 = Convert.ToInt32(sEPrdid3);
            string dPrdid3 = ePrdid3.ToString("X4");

            string sEPrdid4 = sPrdid1.Substring(12, 4).Trim();
            int ePrdid4 = Convert.ToInt32(sEPrdid4);
            string dPrdid4 = ePrdid4.ToString("X4");

            string sEPrdid5 = sPrdid1.Substring(16, 4).Trim();
            int ePrdid5 = Convert.ToInt32(sEPrdid5);
            string dPrdid5 = ePrdid5.ToString("X4");

            string sEPrdid6 = sPrdid1.Substring(20, 4).Trim();
            int ePrdid6 = Convert.ToInt32(sEPrdid6);
            string dPrdid6 = ePrdid6.ToString("X4");

            string sEPrdid7 = sPrdid1.Substring(24, 4).Trim();
            int ePrdid7 = Convert.ToInt32(sEPrdid7);
            string dPrdid7 = ePrdid7.ToString("X4");

            string sProdkey = dPrdid1 + '-' + dPrdid2 + '-' + dPrdid3 + '-' + dPrdid4 + '-' + dPrdid5 + '-' + dPrdid6 + '-' + dPrdid7;

            return sProdkey;
        }
        
        /// <summary>
        /// Joins the characters at indices 5, 7, 13, 19, 25, 31 and 37; the key needs at least 38
        /// characters, or Substring throws.
        /// </summary>
        public static string ExtCutOffDate(string EntPrdKey)
        {
            string d1 = EntPrdKey.Substring(5, 1);
            string d2 = EntPrdKey.Substring(7, 1);
            string d3 = EntPrdKey.Substring(13, 1);
            string d4 = EntPrdKey.Substring(19, 1);
            string d5 = EntPrdKey.Substring(25, 1);
            string d6 = EntPrdKey.Substring(31, 1);
            string d7 = EntPrdKey.Substring(37, 1);

            string rPrdCutOffDat = d1 + d2 + d3 + d4 + d5 + d6 + d7;

            return rPrdCutOffDat;

        }

        public static string Encode(string today)
        {
            string sToday = today.Trim();
            Random rand = new Random();
            int Bucket = rand.Next(9);
            string Pass = Convert.ToString(Bucket);

            int counter = 0;
            for (int n = 0; n < sToday.Length; n++)
            {
                string chrMessy = sToday.Substring(n, 1);
                char chrMessyChr = Convert.ToChar(chrMessy);
                int chrMessySp = (int)chrMessyChr;

                // The shift is 6 plus the index, so "abc" becomes, for example, "7gik";
                // Login.Decode subtracts 3 and does not reverse this.
                int chrChar = (int)chrMessySp + (6 + counter);
                Pass += Convert.ToChar(chrChar).ToString();
                counter = counter + 1;
            }
            string Encoded = Pass;
            return Encoded;
        }

    }
}
