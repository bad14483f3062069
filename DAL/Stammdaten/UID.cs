/*
 * Checks a VAT ID by its two-letter country prefix: AT and DE numbers must match a fixed layout
 * and pass a check digit, while any other prefix only needs 2 to 12 letters or digits after it.
 */
using System;

namespace DAL.Stammdaten
{
	/// <summary>
	/// Prüfung einer Umsatzsteuer-Identifikationsnummer (UID): Länderkennung und Aufbau,
	/// für Österreich und Deutschland auch die Prüfziffer.
	/// </summary>
	public static class UID
	{
		public static bool Check(string UID_NR)
		{
			// Null counts as empty and then fails the length test.
			string uid = (UID_NR == null) ? "" : UID_NR.Replace(" ", "").ToUpper();
			if (uid.Length < 4 || !Char.IsLetter(uid[0]) || !Char.IsLetter(uid[1])) return false;
			string nr = uid.Substring(2);
			switch (uid.Substring(0, 2))
			{
				case "AT":
					if (nr.Length != 9 || nr[0] != 'U' || !Ziffern(nr.Substring(1))) return false;
					int s = 0;
					for (int i = 1; i <= 7; i++)
					{
						int d = nr[i] - '0';
						// Odd positions add the digit itself, even positions add the digit sum of
						// its double: a 7 adds 1+4 = 5.
						s += (i % 2 == 1) ? d : (2 * d) / 10 + (2 * d) % 10;
					}
					return (10 - (s + 4) % 10) % 10 == nr[8] - '0';
				case "DE":
					if (nr.Length != 9 || !Ziffern(nr)) return false;
					int p = 10;
					for (int i = 0; i < 8; i++)
					{
						int sum = (nr[i] - '0' + p) % 10;
						// A running sum of zero counts as 10 before it is doubled modulo 11.
						p = (2 * (sum == 0 ? 10 : sum)) % 11;
					}
					return (11 - p) % 10 == nr[8] - '0';
				default:
					if (nr.Length < 2 || nr.Length > 12) return false;
					foreach (char c in nr)
						if (!Char.IsLetterOrDigit(c)) return false;
					return true;
			}
		}

		private static bool Ziffern(string s)
		{
			foreach (char c in s)
				if (c < '0' || c > '9') return false;
			return true;
		}
	}
}
