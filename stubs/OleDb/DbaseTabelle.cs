// Stand-in für den dBASE-Treiber des JET-OLE-DB-Providers: liest und ergänzt eine dBASE-IV-Datei (ohne Memo, ohne Index).
//
// Aufbau der Datei:
//   Kopf, 32 Byte: 0 Version 0x03; 1-3 letzte Änderung (Jahr - 1900, Monat, Tag); 4-7 Anzahl Sätze (UInt32);
//     8-9 Kopflänge = 32 + 32 * Felder + 1 (UInt16); 10-11 Satzlänge = 1 + Summe der Feldlängen (UInt16);
//     29 Sprachtreiber 0x02 (Codepage 850, die der DOS-Etikettenprogramme); alles übrige 0.
//   je Feld 32 Byte: 0-10 Name (ASCII, mit 0 aufgefüllt); 11 Typ 'C' (Text) oder 'N' (Zahl); 16 Länge; 17 Nachkommastellen; übrige 0.
//   0x0D schließt den Kopf ab. Dann die Sätze: Löschkennzeichen (' ' gültig, '*' gelöscht) und die Felder hintereinander,
//   C linksbündig mit Leerzeichen aufgefüllt, N rechtsbündig als Text mit '.' und den Nachkommastellen, nur Leerzeichen = NULL.
//   0x1A markiert das Dateiende.
//
// Das leere Etikettenformular (Ressource ML_Soft.Artikel.Listen.ETIKETT.DBF, DAL/Artikel/Forms/Listen/ETIKETT.DBF, 1314 Byte):
//   0 Sätze, 40 Felder in der Reihenfolge der insert-Anweisung von Etikettendrucken, Kopflänge 1313, Satzlänge 382;
//   VarChar-Parameter als C in ihrer Größe, Zahlen als N: LFDNR N5, ARTNR C15, BEZ1-BEZ4 C25, VKPR C8, WAEHRUNG C4,
//   VR_EINHEIT N7, VR_ME C4, CA_BREITE C4, BREITE N7.2, BREITENTXT C10, CA_GEWICHT C4, GEWICHT C3, GEW_TEXT C4,
//   GEW_EINH C4, CODE C1, PRLISTE N1, AB_MENGE1 C10, PREIS1 C8 … AB_MENGE10 C10, PREIS10 C8, ARTCODE C20.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
	internal class DbaseTabelle : IDisposable
	{
		#region Felder

		struct Feld
		{
			public string Name;
			public char Typ;
			public int Position, Länge, Dezimalen;
		}

		static readonly Encoding Zeichensatz = Encoding.GetEncoding(850);

		FileStream Datei;
		byte[] Kopf = new byte[32];
		List<Feld> Felder = new List<Feld>();

		int Anzahl { get { return BitConverter.ToInt32(Kopf, 4); } }
		int KopfLänge { get { return BitConverter.ToUInt16(Kopf, 8); } }
		int SatzLänge { get { return BitConverter.ToUInt16(Kopf, 10); } }

		#endregion

		/// <summary>Öffnet <Tabelle>.DBF im Ordner; wie unter Windows ohne Rücksicht auf Groß- und Kleinschreibung.</summary>
		public DbaseTabelle(string Ordner, string Tabelle)
		{
			string pfad = Path.Combine(Ordner, Tabelle + ".DBF");
			foreach (string datei in Directory.GetFiles(Ordner))
				if (string.Compare(Path.GetFileName(datei), Tabelle + ".DBF", true) == 0)
					pfad = datei;
			Datei = new FileStream(pfad, FileMode.Open, FileAccess.ReadWrite);
			Datei.Read(Kopf, 0, 32);
			byte[] f = new byte[32];
			for (int position = 1; Datei.Read(f, 0, 32) == 32 && f[0] != 0x0D; position += f[16])
				Felder.Add(new Feld { Name = Encoding.ASCII.GetString(f, 0, 11).TrimEnd('\0'), Typ = (char)f[11], Position = position, Länge = f[16], Dezimalen = f[17] });
		}

		#region Lesen und Anhängen

		/// <summary>SELECT top 1 Spalte … ORDER BY Spalte desc: der größte Wert (Double), leere Felder (DBNull) zuletzt; null ohne Satz.</summary>
		public object Höchstwert(string Spalte)
		{
			Feld feld = Felder.Find(f => string.Compare(f.Name, Spalte, true) == 0);
			object höchster = null;
			byte[] satz = new byte[SatzLänge];
			Datei.Position = KopfLänge;
			for (int i = 0; i < Anzahl; i++)
			{
				Datei.Read(satz, 0, satz.Length);
				if (satz[0] == '*')
					continue;
				string text = Zeichensatz.GetString(satz, feld.Position, feld.Länge).Trim();
				if (text == "")
					höchster = höchster ?? DBNull.Value;
				else if (!(höchster is double) || double.Parse(text, CultureInfo.InvariantCulture) > (double)höchster)
					höchster = double.Parse(text, CultureInfo.InvariantCulture);
			}
			return höchster;
		}

		/// <summary>Hängt einen Satz an: der n-ten Spalte gehört der n-te Parameter; Felder ohne Spalte oder Wert bleiben leer.</summary>
		public void Anhängen(List<string> Spalten, List<OleDbParameter> Werte)
		{
			byte[] satz = new byte[SatzLänge];
			for (int i = 0; i < satz.Length; i++)
				satz[i] = 0x20;
			foreach (Feld f in Felder)
			{
				int n = Spalten.FindIndex(s => string.Compare(s, f.Name, true) == 0);
				object wert = n < 0 ? null : Werte[n].Value;
				if (wert == null || wert == DBNull.Value)
					continue;
				string text;
				if (f.Typ == 'N')
				{
					text = Convert.ToDecimal(wert, CultureInfo.InvariantCulture).ToString("F" + f.Dezimalen, CultureInfo.InvariantCulture);
					text = text.Length > f.Länge ? new string('*', f.Länge) : text.PadLeft(f.Länge);
				}
				else
					text = wert.ToString().PadRight(f.Länge).Substring(0, f.Länge);
				Zeichensatz.GetBytes(text, 0, f.Länge, satz, f.Position);
			}
			Datei.Position = KopfLänge + (long)Anzahl * SatzLänge;
			Datei.Write(satz, 0, satz.Length);
			Datei.WriteByte(0x1A);
			Kopf[1] = (byte)(DateTime.Today.Year - 1900);
			Kopf[2] = (byte)DateTime.Today.Month;
			Kopf[3] = (byte)DateTime.Today.Day;
			BitConverter.GetBytes(Anzahl + 1).CopyTo(Kopf, 4);
			Datei.Position = 0;
			Datei.Write(Kopf, 0, 32);
		}

		#endregion

		public void Dispose()
		{
			Datei.Close();
		}
	}
}
