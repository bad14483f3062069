using System;
using System.Globalization;

namespace DAL.Masterdaten
{
	/// <summary>
	/// Lizenz einer Firma, gelesen aus dem Lizenztext (Zeilen "Name: Wert":
	/// Lizenznehmer, Firma, Ablaufdatum, Schlüssel).
	/// Der Schlüssel des Herstellers kann hier nicht geprüft werden:
	/// die Firma gilt als nicht lizenziert.
	/// </summary>
	public class Lizenz
	{
		public readonly string LizenzSchlüssel;
		public readonly string Lizenznehmer = "";
		public readonly string Bezeichnung = "";
		public readonly DateTime Ablaufdatum = DateTime.MinValue;

		public Lizenz(string Lizenztext)
		{
			// null becomes ""; the whole text is kept as LizenzSchlüssel.
			LizenzSchlüssel = (Lizenztext == null) ? "" : Lizenztext;
			foreach (string zeile in LizenzSchlüssel.Split('\n'))
			{
				// Split at the first colon only, so "Firma: A: B" yields "A: B"; Trim drops the
				// '\r' of CRLF lines.
				int i = zeile.IndexOf(':');
				if (i == -1) continue;
				string wert = zeile.Substring(i + 1).Trim();
				switch (zeile.Substring(0, i).Trim())
				{
					case "Lizenznehmer": Lizenznehmer = wert; break;
					case "Firma": Bezeichnung = wert; break;
					case "Ablaufdatum":
						// German format, e.g. "31.12.2030"; a failed parse sets MinValue.
						DateTime.TryParse(wert, new CultureInfo("de-DE"), DateTimeStyles.None, out Ablaufdatum);
						break;
				}
			}
		}

		public string Firmenbezeichnung
		{
			get { return Bezeichnung; }
		}

		/// <summary>
		/// Ob der Lizenzschlüssel gültig ist; ohne Prüfschlüssel des Herstellers nie.
		/// </summary>
		public bool Lizensiert
		{
			get { return false; }
		}

		/// <summary>
		/// Hinweis zur Lizenz; leer nur bei gültiger Lizenz.
		/// </summary>
		public string LizenzText
		{
			get { return Lizensiert ? "" : "(nicht lizenziert)"; }
		}
	}
}
