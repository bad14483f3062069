/*
 * Sets up a fresh company whose label-form constant points to a dBASE file in the test folder,
 * then creates articles with list and tier prices. It drives the label-printing mask through its
 * fields and button, and reads the written file back with its own dBASE reader. The reader checks
 * the record count, the running numbers and the field texts. The constructor runs before each
 * test, so the mask and Sätze always work on the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Firmendaten;
using DAL.Konstante;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Etiketten ausgeben (F8 der Etikettenmaske): Sätze je Artikel und Ausdruck mit Staffelpreisen in der dBASE-Datei des Etikettenformulars.
	/// </summary>
	public class EtikettenTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own database and
		/// company.
		/// </summary>
		private readonly TestDatenbank db = new TestDatenbank();
		private readonly FirmenDaten fd;
		private readonly string Datei;

		public EtikettenTests()
		{
			fd = db.NeueFirma();
			// das Etikettenformular der Firma ('.\etikett.dbf') im Ordner des Tests
			Datei = Path.Combine(db.Ordner, @".\etikett.dbf");
			Konstante k = new Konstante(fd.Database.ServerConnection, fd.Tabellennamen);
			// Loads label-form constant number 1 and replaces its value with Datei. The Update
			// below saves it, so the file the reader opens is the one written.
			k.Refresh(KonstanteKennung.Etikettenformular, 1);
			((KonstanteItem)k).Wert = Datei;
			k.Update();
		}

		#region Hilfsmethoden
		/// <summary>
		/// Staffel must hold at least four values: quantity 1, price 1, quantity 2, price 2. Fewer
		/// values throw IndexOutOfRangeException, and any extra values are ignored.
		/// </summary>
		private void Artikel(string Nummer, string Bezeichnung, double Listenpreis, params double[] Staffel)
		{
			Artikel a = new Artikel(fd);
			a.New(Nummer, fd.Standardwerte);
			((ArtikelItem)a).Bezeichnung = Bezeichnung;
			// Takes the price list for the default price-list constant and sets its sales price.
			// It is added to Preislisten so that Update saves it with the article.
			PreislisteItem p = a.Preisliste(fd.Standardwerte[KonstanteKennung.Preisliste]);
			p.Verkaufspreis = Listenpreis;
			a.Preislisten.Add(p);
			a.Artikelstaffelpreise.Ab_Menge1 = Staffel[0];
			a.Artikelstaffelpreise.Preis1 = Staffel[1];
			a.Artikelstaffelpreise.Ab_Menge2 = Staffel[2];
			a.Artikelstaffelpreise.Preis2 = Staffel[3];
			a.Update();
		}

		/// <summary>Die Sätze einer dBASE-Datei als Feldname → Text (ohne Leerzeichen am Rand).</summary>
		private static List<Dictionary<string, string>> Sätze(string Pfad)
		{
			byte[] b = File.ReadAllBytes(Pfad);
			// The dBASE header holds the record count at offset 4, the header length at offset 8
			// and the record length at offset 10. For example, 4 records of 120 bytes after a
			// 300-byte header put the end mark at 300 + 480 = 780.
			int anzahl = BitConverter.ToInt32(b, 4), kopf = BitConverter.ToUInt16(b, 8), länge = BitConverter.ToUInt16(b, 10);
			// The byte right after the last record must be the 0x1A end-of-file mark, so the
			// header's count and lengths must match what was written.
			Assert.Equal(0x1A, b[kopf + anzahl * länge]);
			List<Dictionary<string, string>> sätze = new List<Dictionary<string, string>>();
			for (int i = 0; i < anzahl; i++)
			{
				Dictionary<string, string> satz = new Dictionary<string, string>();
				// Field descriptors are 32 bytes each, starting at offset 32 and ending at the
				// 0x0D terminator. Byte 16 of a descriptor is the field length. position starts at
				// 1 because the first byte of every record is the deletion flag.
				for (int f = 32, position = 1; b[f] != 0x0D; position += b[f + 16], f += 32)
					satz[Encoding.ASCII.GetString(b, f, 11).TrimEnd('\0')] = Encoding.GetEncoding(850).GetString(b, kopf + i * länge + position, b[f + 16]).Trim();
				sätze.Add(satz);
			}
			return sätze;
		}
		#endregion

		[Fact]
		public void ZweiArtikelInZweiAusdruckenMitStaffelpreisenUndEinZweiterLaufHängtAn()
		{
			// Schraube costs 2.5 by list, 2 from 10 pieces and 1.8 from 100. Mutter has only one
			// tier, and its zero quantity is expected as an empty field.
			Artikel("4711", "Schraube", 2.5, 10, 2, 100, 1.8);
			Artikel("4712", "Mutter M8", 4, 5, 3.5, 0, 0);
			Etikettendrucken maske = Erzeugt(new Etikettendrucken(fd));
			// Two labels for each of two articles give the four records asserted below, numbered 1
			// to 4.
			Feld<Teslab.DoubleTextBox.DoubleTextBox>(maske, "TextBoxAnzahlEtiketten").Value = 2;
			Feld<TextBox>(maske, "TextBoxArtikelnummerVon").Text = "1";	// ab 1: ohne den leeren Artikel (Nummer 0)
			Klick(maske, "Etiketten ausgeben");

			Assert.Equal("2", Feld<Label>(maske, "LabelArtikelTotal").Text);
			Assert.Equal("4", Feld<Label>(maske, "LabelSaetze").Text);
			List<Dictionary<string, string>> s = Sätze(Datei);
			Assert.Equal(4, s.Count);
			Assert.Equal(new[] { "1", "2", "3", "4" }, s.ConvertAll(x => x["LFDNR"]));
			Assert.Equal(new[] { "4711", "4711", "4712", "4712" }, s.ConvertAll(x => x["ARTNR"]));
			Assert.Equal("Schraube", s[1]["BEZ1"]);
			// Prices are written with a decimal comma, so 2.5 becomes "2,5".
			Assert.Equal("2,5", s[1]["VKPR"]);
			Assert.Equal("Euro", s[1]["WAEHRUNG"]);
			Assert.Equal(new[] { "10", "2", "100", "1,8", "" }, new[] { s[1]["AB_MENGE1"], s[1]["PREIS1"], s[1]["AB_MENGE2"], s[1]["PREIS2"], s[1]["AB_MENGE3"] });
			Assert.Equal(new[] { "Mutter M8", "4", "5", "3,5", "", "S", "1" }, new[] { s[3]["BEZ1"], s[3]["VKPR"], s[3]["AB_MENGE1"], s[3]["PREIS1"], s[3]["AB_MENGE2"], s[3]["CODE"], s[3]["PRLISTE"] });

			// zweiter Lauf in die bestehende Datei: ein Etikett der Mutter mit der nächsten laufenden Nummer
			Feld<Teslab.DoubleTextBox.DoubleTextBox>(maske, "TextBoxAnzahlEtiketten").Value = 1;
			// Starting at 4712 leaves out Schraube, so this run adds only one label.
			Feld<TextBox>(maske, "TextBoxArtikelnummerVon").Text = "4712";
			Klick(maske, "Etiketten ausgeben");
			s = Sätze(Datei);
			// The second run appends rather than rewrites: 4 earlier records plus 1 new make 5.
			// The new record continues the running number at 5, and the first record is still
			// there.
			Assert.Equal(5, s.Count);
			Assert.Equal("5", s[4]["LFDNR"]);
			Assert.Equal("4712", s[4]["ARTNR"]);
			Assert.Equal("Schraube", s[0]["BEZ1"]);
		}
	}
}
