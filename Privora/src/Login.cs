/*
 * Reverses Company.Encode: it drops the leading prefix character and lowers each remaining
 * character by 3 plus its index.
 */
using System;

namespace Privora
{
	class Login
	{
		public static string Decode(string epassword)
		{
			string Decoded;
			string chrKey = epassword.Substring(0, 1);
			string chrEncr = epassword.Substring(1);
			int nCounter = 0;

			for (int n = 0; n < chrEncr.Length; n++)
			{
				string chrMessy = chrEncr.Substring(n, 1);
				char chrMessyChr = Convert.ToChar(chrMessy);
				var chrMessySp = (int)chrMessyChr;

				// Example: "5dfh" leaves "dfh", and d-3, f-4, h-5 give "abc".
				int chrCharpos = chrMessySp - (3 + nCounter);
				char chrcharpos = Convert.ToChar(chrCharpos);
				chrKey += Convert.ToString(chrcharpos);
				nCounter = nCounter + 1;
			}
			// chrKey starts out holding the prefix character, so Substring(1) removes it from the
			// result.
			Decoded = (chrKey.Substring(1));

			return Decoded;
		}
	}
}
