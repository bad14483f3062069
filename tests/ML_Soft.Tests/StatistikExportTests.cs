/*
 * Exercises the statistics, form-letter export and CS1504 scanner-file forms end to end. Each test
 * seeds a fresh company's tables, either with raw SQL or through the static helpers, then sets
 * named controls on a form and clicks its button. It then compares the file or protocol text the
 * form produced. Because xUnit creates a new instance per test, the two fields give every test its
 * own company and its own temp file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.ImportExport.Forms;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Statistik.Forms;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Coca-Cola-Statistik, Serienbriefexport und CS1504-Scannerdatei über ihre Masken auf einer frischen Firma.
	/// </summary>
	public class StatistikExportTests
	{
		/// <summary>
		/// Initialized per test instance, so each test runs against its own newly created database
		/// and company.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();
		/// <summary>
		/// GetTempFileName creates an empty temp file; the export forms write into it and the tests
		/// read it back.
		/// </summary>
		private readonly string Datei = Path.GetTempFileName();

		#region Hilfsmethoden
		/// <summary>
		/// Eine Rechnungszeile des Kunden; Datum als "jjjj.mm.tt".
		/// </summary>
		private void Rechnungszeile(Kontakt Kunde, string Datum, string Artikelnummer, double Menge, string Auftragsart = "{00000000-0000-0000-0000-000000000000}")
		{
			// InvariantCulture keeps a fractional Menge written with a dot in the SQL literal, and
			// CONVERT style 102 parses the date as yyyy.mm.dd, which is why callers pass values
			// like "2024.06.15".
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames(string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"INSERT INTO $KUNDENINFO$ (ID, KundenID, Rechnungsdatum, Artikelnummer, Menge, Auftragsart) VALUES ('{0}', '{1}', CONVERT(datetime, '{2}', 102), '{3}', {4}, '{5}')",
				Guid.NewGuid(), Kunde.ID, Datum, ArtikelnummerConverter.ToDBValue(Artikelnummer), Menge, Auftragsart)));
		}
		#endregion

		[Fact]
		public void Statistik_gibt_Monat_Jahr_und_Vorjahr_je_Artikel_und_Kunde()
		{
			Kontakt huber = Adresse(fd, 10, "K", "Huber"), maier = Adresse(fd, 11, "K", "Maier");
			foreach (Kontakt k in new[] { huber, maier })
			{
				k.Kundenzusatzdaten.UID_NR = "ATU1";	// mit Kundendaten
				k.Update();
			}
			Artikel cola = NeuerArtikel(fd, "4711", "Cola", "9001234567890");
			NeuerArtikel(fd, "4712", "Fanta");
			string gutschrift = Guid.NewGuid().ToString();
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $KONSTANTEN$ (ID, Kennung, Nummer, Bezeichnung, Wert) VALUES ('" + gutschrift + "', 'AUFTRAGART', 11, 'Gutschrift', 'Gutschrift')"));
			Rechnungszeile(huber, "2023.03.10", "4711", 5);		// Vorjahr bis Juni
			Rechnungszeile(huber, "2023.09.01", "4711", 100);	// nach dem Vergleichszeitraum
			Rechnungszeile(huber, "2024.02.01", "4711", 3);
			Rechnungszeile(huber, "2024.06.15", "4711", 2);
			// Booked with the Gutschrift order type; the expected figures below show it subtracted
			// (Huber year total 3 + 2 - 1 = 4).
			Rechnungszeile(huber, "2024.06.20", "4711", 1, gutschrift);
			Rechnungszeile(huber, "2023.09.01", "4712", 7);		// nur außerhalb: keine Zeile
			Rechnungszeile(maier, "2024.06.01", "4711", 4);
			Rechnungszeile(maier, "2023.02.01", "4712", 6);
			Rechnungszeile(maier, "2024.07.01", "4712", 9);		// nach dem Bis-Datum
			// ein offener Auftrag von Maier mit 5 gelieferten Cola
			Guid auftrag = Guid.NewGuid();
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $KOPFZEILEN$ (ID, Kopfzeilenart, Datum, AdresseID) VALUES ('" + auftrag + "', 1, CONVERT(datetime, '2024.06.25', 102), '" + maier.ID + "')"));
			// Bestellmenge is 6 but Liefermenge is 5, and the second assertion expects 5 to be
			// added, so the delivered quantity is what counts.
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $POSITIONEN$ (ID, KopfzeileID, ArtikelID, Bestellmenge, Liefermenge) VALUES ('" + Guid.NewGuid() + "', '" + auftrag + "', '" + cola.ID + "', 6, 5)"));

			CocaColaStatistik m = new CocaColaStatistik(fd);
			m.CreateControl();
			Feld<DateTimePicker>(m, "DateTimePickerDatumVon").Value = new DateTime(2024, 1, 1);
			Feld<DateTimePicker>(m, "DateTimePickerDatumBis").Value = new DateTime(2024, 6, 30);
			Feld<TextBox>(m, "TextBoxDatei").Text = Datei;
			Klick(m, "Statistik exportieren");

			// Each call rereads the file and skips the header row, keeping name, article number,
			// EAN and the three quantities: index 16 month, 17 year, 18 prior year.
			Func<string[]> zeilen = () => File.ReadAllLines(Datei).Skip(1).Select(l => { string[] f = l.Split(';'); return f[1] + ";" + f[11] + ";" + f[13] + ";" + f[16] + ";" + f[17] + ";" + f[18]; }).ToArray();
			// For Von 1 Jan and Bis 30 Jun 2024, Huber/4711 gives month 1 (2 - 1), year 4 and
			// prior year 5, because the 100 from September 2023 lies outside Jan–Jun. Maier/4712
			// gives 0;0;6 because its July 2024 row is after Bis.
			Assert.Equal(new[] { "Huber;4711;9001234567890;1;4;5", "Maier;4711;9001234567890;4;4;0", "Maier;4712;;0;0;6" }, zeilen());

			Feld<CheckBox>(m, "CheckBoxAuftraege").Checked = true;
			Klick(m, "Statistik exportieren");
			// Row 1 is Maier/4711; with open orders included, its month and year rise from 4 to 9
			// through the 5 delivered.
			Assert.Equal("Maier;4711;9001234567890;9;9;0", zeilen()[1]);
		}

		[Fact]
		public void Statistik_zählt_Kunden_ohne_Kundendaten_mit_Vertreter_0()
		{
			// The address is created through the contact form and is given no UID_NR, unlike the
			// customers in the test above.
			KontakteControl a = Erzeugt(new KontakteControl(fd));
			Klick(a, "Neue Adresse");
			Feld<TextBox>(a, "TextBoxZuname").Text = "Huber";
			Klick(a, "Speichern");
			NeuerArtikel(fd, "4711", "Cola");
			Rechnungszeile(a._AktuellerKontakt, "2024.06.15", "4711", 20);

			CocaColaStatistik m = Erzeugt(new CocaColaStatistik(fd));
			Feld<DateTimePicker>(m, "DateTimePickerDatumVon").Value = new DateTime(2024, 1, 1);
			Feld<DateTimePicker>(m, "DateTimePickerDatumBis").Value = new DateTime(2024, 6, 30);
			Feld<TextBox>(m, "TextBoxDatei").Text = Datei;
			Klick(m, "Statistik exportieren");
			string[] f = File.ReadAllLines(Datei).Skip(1).Single().Split(';');
			// Field 5 must read 0 for this customer, and the 20 appears as both month and year
			// quantity.
			Assert.Equal("Huber;0;4711;20;20", f[1] + ";" + f[5] + ";" + f[11] + ";" + f[16] + ";" + f[17]);
		}

		[Fact]
		public void Serienbriefdatei_enthält_genau_die_gewählten_Adressen()
		{
			// Maier gets no advertising code, so only the two coded addresses below can qualify.
			Adresse(fd, 11, "K", "Maier");
			foreach (Kontakt k in new[] { Adresse(fd, 10, "K", "Huber"), Adresse(fd, 12, "L", "Holz AG") })
			{
				((KontaktItem)k).WerbeCodes = "1 ";
				k.Update();
			}

			ExportSerienbriefControl m = new ExportSerienbriefControl(fd);
			m.CreateControl();
			// Holz AG was created with type L, so limiting the range this way leaves Huber alone.
			Feld<ComboBoxKonstante>(m, "ComboBoxAdressartBis").SelectedIndex = 0;	// nur Kunden
			Feld<KonstantenSelectControl>(m, "ListViewWerbeCodes").Items[0].Checked = true;
			Feld<TextBox>(m, "TextBoxDatei").Text = Datei;
			Klick(m, "Serienbriefdatei exportieren");

			string[] z = File.ReadAllLines(Datei);
			Assert.Equal("Nummer;Anrede;Titel;Vorname;Zuname;Name2;Name3;Strasse;Land;PLZ;Ort;PersönlicheAnrede;Telefon;FAX;eMail", z[0]);
			// Column 4 is Zuname according to the header row checked above.
			Assert.Equal(new[] { "Huber" }, z.Skip(1).Select(l => l.Split(';')[4]));
		}

		[Fact]
		public void CS1504_Datei_mit_bekannter_und_unbekannter_EAN_gibt_ihr_Protokoll()
		{
			NeuerArtikel(fd, "4711", "Cola", "9001234567890");
			string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			string scanner = Path.Combine(ordner, "scan.txt");
			// Tab-separated count and code: a header line, then the EAN of the article created
			// above, then an EAN with no article.
			File.WriteAllLines(scanner, new[] { "1\tCS1504", "3\t9001234567890", "1\t4000000000000" });

			BarcodeCS1504Einlesen m = new BarcodeCS1504Einlesen(fd);
			m.CreateControl();
			Feld<TextBox>(m, "TextBoxDatei").Text = scanner;
			Klick(m, "Scannerdatei einlesen");

			// The first protocol line answers the header line; each data line is echoed with its
			// status appended.
			string[] protokoll = { "OK", "3\t9001234567890\tOK", "1\t4000000000000\tArtikel nicht gefunden" };
			Assert.Equal(protokoll, Feld<TextBox>(m, "TextBoxProtokoll").Lines.Take(3));
			// The same protocol is also written to exactly one CS1504_*.log file in the scanner
			// file's folder.
			Assert.Equal(protokoll, File.ReadAllLines(Directory.GetFiles(ordner, "CS1504_*.log").Single()));
			Assert.False(File.Exists(scanner));	// eingelesen: umbenannt
		}
	}
}
