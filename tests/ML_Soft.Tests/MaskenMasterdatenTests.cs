/*
 * Tests the master database masks for companies, users, tables, licences and the overview, as well
 * as the backup. Each test builds a mask over a fresh test database with one company and drives it
 * by field names and menu texts. Results are checked both in MasterDaten and in the mask's own
 * lists. The backup test also uses the dialog-answering helper, because restoring asks for
 * confirmation.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Masterdaten;
using DAL.Masterdaten.Forms;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Masken der Stammdatenbank (Firmen, Benutzer, Tabellen, Lizenzen, Übersicht) und die Sicherung.
	/// </summary>
	public class MaskenMasterdatenTests
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so NeueFirma in the constructor
		/// works on this database; every test gets its own database.
		/// </summary>
		private readonly TestDatenbank db = new TestDatenbank();
		private readonly FirmenDaten fd;

		public MaskenMasterdatenTests()
		{
			fd = db.NeueFirma();
		}

		private static string[] Zeilen(ListView Liste)
		{
			// Joins the cells of each row with "|", so a row with company, licensee and date
			// columns compares as a single string.
			return Liste.Items.Cast<ListViewItem>().Select(z => string.Join("|", z.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
		}

		[Fact]
		public void Firma_neu_mit_den_gewählten_Tabellen_und_dem_Benutzer_als_Administrator()
		{
			FirmaControl m = Erzeugt(new FirmaControl(db.MasterDaten, (BenutzerItemView)db.MasterDaten.Benutzer[0]));
			Feld<TextBox>(m, "TextBoxFirmenname").Text = "Zweitfirma";
			Klick(m, "Neue Firma");
			FirmenDaten zweite = db.Öffnen("Zweitfirma", "test");
			// The new company reuses the first company's address, article and constant tables,
			// whose names carry the first company's prefix, while its permissions table is its
			// own.
			Assert.Equal(new[] { "TestfirmaAdressen", "TestfirmaArtikel", "TestfirmaKonstanten" }, new[] { zweite.Tabellennamen.Adressen, zweite.Tabellennamen.Artikel, zweite.Tabellennamen.Konstanten });
			Assert.NotEqual(fd.Tabellennamen.Berechtigungen, zweite.Tabellennamen.Berechtigungen);
			// The user who created the company becomes its administrator, role A.
			Assert.Equal("A", zweite.Benutzerrolle);
			// eine Firma, die vor der ersten sortiert, und danach noch eine: jede erhält ein freies Präfix
			foreach (string name in new[] { "Ahorn", "Birke" })
			{
				Feld<TextBox>(m, "TextBoxFirmenname").Text = name;
				Klick(m, "Neue Firma");
			}
			db.MasterDaten.Clear();
			// Four companies exist now, and their table prefixes F1_ to F4_ are distinct and have
			// no gaps.
			Assert.Equal(new[] { "F1_", "F2_", "F3_", "F4_" }, db.MasterDaten.Firmen.Cast<FirmaItemView>().Select(f => f.TabellenPräfix).OrderBy(p => p));
		}

		[Fact]
		public void Benutzer_neu_speichern_löschen()
		{
			BenutzerControl m = Erzeugt(new BenutzerControl(db.MasterDaten));
			Feld<TextBox>(m, "TextBoxBenutzername").Text = "meier";
			Feld<TextBox>(m, "TextBoxPassword").Text = "eins";
			Klick(m, "Neuer Benutzer");
			Feld<TextBox>(m, "TextBoxPassword").Text = "zwei";
			Klick(m, "Speichern");
			// The password saved second, zwei, has replaced the one given at creation; the seeded
			// user test keeps geheim.
			Assert.Equal(new[] { "meier zwei", "test geheim" }, db.MasterDaten.Benutzer.Cast<BenutzerItemView>().Select(b => b.Benutzername + " " + b.Passwort).OrderBy(t => t));
			Assert.Equal(new[] { "meier", "test" }, Zeilen(Feld<ListView>(m, "ListViewBenutzer")).OrderBy(t => t));
			ListView liste = Feld<ListView>(m, "ListViewBenutzer");
			liste.SelectedItems.Clear();	// ein Klick wählt nur die eine Zeile
			liste.Items.Cast<ListViewItem>().First(z => z.Text == "test").Selected = true;
			// Selecting a row loads that user into the fields, so the delete below acts on test.
			Assert.Equal("geheim", Feld<TextBox>(m, "TextBoxPassword").Text);
			Klick(m, "Benutzer löschen");
			Assert.Equal(new[] { "meier" }, db.MasterDaten.Benutzer.Cast<BenutzerItemView>().Select(b => b.Benutzername));
		}

		[Fact]
		public void Tabellen_neue_Konstanten_und_Adresstabelle()
		{
			TabellenControl m = Erzeugt(new TabellenControl(db.Database, db.MasterDaten));
			Feld<RadioButton>(m, "RadioButtonKonstantentabelle").Checked = true;
			Feld<TextBox>(m, "TextBoxTabellenname").Text = "ZweitKonstanten";
			Klick(m, "Neue Tabelle");
			Feld<RadioButton>(m, "RadioButtonAdresstabelle").Checked = true;
			ComboBox konstanten = Feld<ComboBox>(m, "ComboBoxKonstantentabelle");
			konstanten.SelectedItem = konstanten.Items.Cast<TabellenItemView>().First(t => t.Name == "ZweitKonstanten");
			Feld<TextBox>(m, "TextBoxTabellenname").Text = "ZweitAdressen";
			Klick(m, "Neue Tabelle");

			TabellenItemView adressen = db.MasterDaten.Tabellen.Cast<TabellenItemView>().Single(t => t.Name == "ZweitAdressen");
			// The address table records its type and the constant table chosen in the combo box.
			Assert.Equal(new object[] { TabellenTyp.Adresstabelle, "ZweitKonstanten" }, new object[] { adressen.Typ, adressen.Konstantentabelle });
			// The query only has to run without an exception, which shows that the new constant
			// table exists in the database.
			db.Database.ExecuteSQLQuery("SELECT COUNT(*) FROM ZweitKonstanten");
			ListView liste = Feld<ListView>(m, "ListViewTabellen");
			// The new address table's row uses image 2, and the list holds five rows, the two new
			// tables among them.
			Assert.Equal(2, liste.Items.Cast<ListViewItem>().Single(z => z.Text == "ZweitAdressen").ImageIndex);
			Assert.Equal(5, liste.Items.Count);
		}

		[Fact]
		public void Lizensierung_und_Übersicht_zeigen_Firmen_Lizenzen_und_Benutzer()
		{
			db.MasterDaten.UpdateLizenz((FirmaItemView)db.MasterDaten.Firmen[0], "Lizenznehmer: Muster GmbH\nFirma: Testfirma\nAblaufdatum: 31.12.2030");
			// The expected date goes through ToLongDateString, so it follows the culture the test
			// runs under, and the mask's text must match it.
			string zeile = "Testfirma|Muster GmbH|" + new DateTime(2030, 12, 31).ToLongDateString();
			LizensierungControl l = Erzeugt(new LizensierungControl(db.MasterDaten));
			Assert.Equal(new[] { zeile }, Zeilen(Feld<ListView>(l, "ListViewFirmen")));

			UebersichtControl ü = Erzeugt(new UebersichtControl(db.Database, db.MasterDaten));
			// The overview shows the database folder as the server, a fixed database name, and the
			// stored version.
			Assert.Equal(new[] { db.Ordner, "GalleLin", db.MasterDaten.Version.Version }, new[] { Feld<Label>(ü, "LabelDatabaseServer1").Text, Feld<Label>(ü, "LabelDatabase1").Text, Feld<Label>(ü, "LabelDatabaseVersion1").Text });
			Assert.Equal(new[] { zeile }, Zeilen(Feld<ListView>(ü, "ListViewFirmen")));
			Assert.Equal(new[] { "test" }, Zeilen(Feld<ListView>(ü, "ListViewBenutzer")));
		}

		[Fact]
		public void Sicherung_schreibt_die_Datei_in_den_Ordner_zeigt_sie_und_stellt_sie_wieder_her()
		{
			SicherungControl m = Erzeugt(new SicherungControl(fd.Database, fd.MasterDaten));
			// A new backup mask proposes a folder that already exists.
			Assert.True(Directory.Exists(Feld<TextBox>(m, "TextBoxSicherungspfad").Text));
			string ordner = Path.Combine(db.Ordner, "Sicherungen");
			Directory.CreateDirectory(ordner);
			Feld<TextBox>(m, "TextBoxSicherungspfad").Text = ordner;	// ohne Trennzeichen am Ende
			Feld<TextBox>(m, "TextBoxFilename").Text = "Montag.dat";
			Klick(m, "Sichern");
			// Exactly one file lands in the folder, so the path was joined with a separator even
			// though the entered folder has none at its end.
			Assert.Equal(new[] { Path.Combine(ordner, "Montag.dat") }, Directory.GetFiles(ordner));
			Assert.Equal("Montag.dat", Feld<ListView>(m, "ListViewSicherungen").Items[0].Text);

			db.MasterDaten.AddBenutzer("meier", "x");
			// A user is added after the backup; answering the restore prompt with Yes must bring
			// back the backed-up state, in which only test exists.
			Antworten(DialogResult.Yes, () => Klick(m, "Wiederherstellen"));
			Assert.Equal(new[] { "test" }, db.MasterDaten.Benutzer.Cast<BenutzerItemView>().Select(b => b.Benutzername));
		}
	}
}
