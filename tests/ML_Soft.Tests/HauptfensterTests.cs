/*
 * Opens the main window for a user of a test database and checks it through its menu items,
 * navigation tree and keyboard. Every menu item must open its mask, and the print item must follow
 * the mask shown. A saved setting must reappear when its mask is shown again, and user roles must
 * hide companies and items. Keys are fed to Form.ProcessCmdKey by reflection, and Maske finds the
 * mask on screen by walking the control tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL.Common.Forms;
using GalleLin;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Das Hauptfenster, wie GalleLin es nach der Anmeldung öffnet: Firmen, Menü, Navigationsleiste und Rollen.
	/// </summary>
	public class HauptfensterTests
	{
		/// <summary>
		/// Each test instance has its own database.
		/// </summary>
		private readonly TestDatenbank db = new TestDatenbank();

		/// <summary>
		/// Opens the main window for the given user name against this database's master data.
		/// </summary>
		private MainWindow Öffnen(string Benutzername)
		{
			return Hauptfenster(db.MasterDaten, Benutzername);
		}

		/// <summary>
		/// Drückt die Taste im Fenster, wie Mono sie dem Menü weitergibt (WM_KEYDOWN, mit Alt WM_SYSKEYDOWN).
		/// </summary>
		private static void Taste(Form f, Keys Taste)
		{
			// wParam carries only the key code, without modifier bits. An Alt combination goes out
			// as a system key message and any other key as a plain key-down.
			Message m = Message.Create(f.Handle, (Taste & Keys.Alt) != 0 ? 0x104 : 0x100, (IntPtr)(int)(Taste & Keys.KeyCode), IntPtr.Zero);
			// ProcessCmdKey is protected, so reflection calls it on the form. It receives both the
			// message and the full Keys value with its modifiers.
			typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { m, Taste });
		}

		/// <summary>
		/// Depth-first search for the first visible ControlBase, returning null if there is none.
		/// It never descends into a ControlBase, hidden or not, so a mask's inner masks and hidden
		/// masks' children are skipped.
		/// </summary>
		private static ControlBase Maske(Control c)
		{
			foreach (Control k in c.Controls)
			{
				if (k is ControlBase && k.Visible) return (ControlBase)k;
				ControlBase m = k is ControlBase ? null : Maske(k);
				if (m != null) return m;
			}
			return null;
		}

		[Fact]
		public void JederMenüpunktÖffnetSeineMaske()
		{
			db.NeueFirma("Muster", "maier");
			MainWindow mw = Öffnen("maier");
			// After login the address mask is shown, and the title carries the company name and
			// the licence state.
			Assert.Equal("Adressen", Maske(mw).HeaderText);
			Assert.Equal("GalleLin - Adressen - Muster (nicht lizenziert)", mw.Text);
			// Keys are the dotted menu paths passed to Punkt, and values are the type names of the
			// masks they open.
			var masken = new Dictionary<string, string>
			{
				{ "Stammdaten.Konfiguration.Berechtigungen", "BerechtigungenControl" }, { "Stammdaten.Konfiguration.Konstanten", "KonstanteControl" },
				{ "Stammdaten.Druck.Konstantenliste", "KonstanteDruckControl" }, { "Stammdaten.Druck.ArtikelEtiketten", "Etikettendrucken" },
				{ "Stammdaten.Konfiguration.Programmeinstellungen.Auftragsbearbeitung", "Auftragsbearbeitung" },
				{ "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck", "Belegdruck" },
				{ "Stammdaten.Konfiguration.Programmeinstellungen.Belegnummern", "Belegnummern" },
				{ "Stammdaten.Konfiguration.Programmeinstellungen.FremdSprachenFormulartexte", "FremdSprachenFormularTexteControl" },
				{ "Stammdaten.Adressen", "KontakteControl" }, { "Stammdaten.Artikel", "ArtikelControl" }, { "Stammdaten.Textbausteine", "TextbausteinControl" },
				{ "Stammdaten.Einkaufskonditionen", "EinkaufskonditionControl" }, { "Stammdaten.Verkaufskonditionen", "VerkaufskonditionControl" },
				{ "Stammdaten.Vertreterprovisionen", "VertreterprovisionControl" }, { "Stammdaten.Rechnungsanschriften", "RechnungsanschriftControl" },
				{ "Aktivitätenverwaltung", "AktivitätenControl" }, { "Bestellwesen.Bestellvorschlag", "BestellvorschlagControl" },
				{ "Bestellwesen.Listendruck", "BestellListenControl" }, { "Inventur.Artikelbestand", "ArtikelbestandControl" },
				{ "Inventur.Erfassung", "InventurControl" }, { "Inventur.NegativBestandNull", "NegativBestandNullControl" },
				{ "Inventur.Abwertung", "InventurAbwertungControl" }, { "Inventur.Löschen", "InventurLöschenControl" },
				{ "Daten.ExportSerienbriefdatei", "ExportSerienbriefControl" }, { "Daten.ExportScannerArtikeldatei", "ExportScannerArtikelstammControl" },
				{ "Daten.ExportCocaCola", "CocaColaStatistik" }, { "Daten.Sicherung", "SicherungControl" },
				{ "Datenservice.BarcodeCS1504Einlesen", "BarcodeCS1504Einlesen" },
			};
			foreach (var m in masken)
			{
				Punkt(mw, m.Key).PerformClick();
				// Each click must leave the new mask as the first visible ControlBase that Maske
				// finds.
				Assert.Equal(m.Value, Maske(mw).GetType().Name);
			}
			// Drucken nur bei Masken, die drucken können
			Punkt(mw, "Stammdaten.Druck.Konstantenliste").PerformClick();
			// The print item is enabled for the constant list but disabled once the text-module
			// mask is shown.
			Assert.True(Punkt(mw, "Datei.Drucken").Enabled);
			Punkt(mw, "Stammdaten.Textbausteine").PerformClick();
			Assert.False(Punkt(mw, "Datei.Drucken").Enabled);
			// dieselben Punkte im Baum der Navigationsleiste
			TreeView baum = (TreeView)mw.Controls.Find("TreeView", true)[0];
			List<string> knoten = new List<string>();
			// sammeln is first set to null so the lambda can call itself for child nodes. Each
			// node's Tag holds a menu path.
			Action<TreeNodeCollection> sammeln = null;
			sammeln = n => { foreach (TreeNode k in n) { knoten.Add(k.Tag as string); sammeln(k.Nodes); } };
			sammeln(baum.Nodes);
			// Every menu path must appear as some node's Tag, while the tree may hold more nodes.
			Assert.Empty(masken.Keys.Except(knoten));
			mw.Close();
		}

		[Fact]
		public void BelegdruckZeigtBeimWiederÖffnenDieWerteDerAuftragsartImFeld()
		{
			db.NeueFirma("Muster", "maier");
			MainWindow mw = Öffnen("maier");
			Punkt(mw, "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck").PerformClick();
			ControlBase b = Maske(mw);
			// Saves 3 for the order type shown, then sets the combo to number 0 without saving.
			Masken.Feld<Teslab.DoubleTextBox.DoubleTextBox>(b, "TextBoxLZAN").Text = "3";
			Masken.Klick(b, "Speichern");
			Masken.Feld<DAL.Konstante.Forms.ComboBoxKonstante>(b, "ComboBoxAuftragsart").SelectedKonstanteNummer = 0;	// Standard
			Punkt(mw, "Stammdaten.Adressen").PerformClick();
			Punkt(mw, "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck").PerformClick();
			// After leaving and reopening the mask, b itself shows order type 1 and the stored 3
			// again. The menu therefore shows the same mask instance again.
			Assert.Equal(1, Masken.Feld<DAL.Konstante.Forms.ComboBoxKonstante>(b, "ComboBoxAuftragsart").SelectedKonstanteNummer);
			Assert.Equal(3, Masken.Feld<Teslab.DoubleTextBox.DoubleTextBox>(b, "TextBoxLZAN").Value);
			mw.Close();
		}

		[Fact]
		public void BenutzerSiehtNurFirmenUndMenüpunkteSeinerRolle()
		{
			db.NeueFirma("Muster", "maier");
			// A second user who has no permission entry for the company.
			db.MasterDaten.AddBenutzer("huber", "x");
			MainWindow ohne = Öffnen("huber");
			// Without rights the user sees no company band in the outlook bar, and the address
			// item is hidden.
			Assert.Equal(0, ohne.Controls.OfType<Teslab.Outlookbar.OutlookBar>().First().Bands.Count);
			Assert.False(Punkt(ohne, "Stammdaten.Adressen").Visible);
			ohne.Close();

			// The UPDATE has no WHERE, so every permission row of the company gets role V. The
			// company is opened only to replace the table placeholder.
			db.Database.ExecuteSQLQuery(db.Öffnen("Muster", "maier").Tabellennamen.ReplaceTablenames("UPDATE $BERECHTIGUNGEN$ SET Benutzerrolle = 'V'"));
			MainWindow verkauf = Öffnen("maier");
			Assert.True(Punkt(verkauf, "Stammdaten.Adressen").Visible);
			// Role V shows addresses but hides the permissions item and the whole ordering menu.
			Assert.False(Punkt(verkauf, "Stammdaten.Konfiguration.Berechtigungen").Visible);
			Assert.False(Punkt(verkauf, "Bestellwesen").Visible);
			verkauf.Close();
		}

		[Fact]
		public void VerborgenerMenüpunktÖffnetSichNichtPerTaste()
		{
			db.NeueFirma("Muster", "maier");
			db.MasterDaten.AddBenutzer("huber", "x");
			db.Database.ExecuteSQLQuery(db.Öffnen("Muster", "maier").Tabellennamen.ReplaceTablenames("UPDATE $BERECHTIGUNGEN$ SET Benutzerrolle = 'V'"));
			MainWindow verkauf = Öffnen("maier");
			// Alt, Alt+I, E: Inventur › Erfassung, die der Rolle V verborgen ist
			foreach (Keys k in new[] { Keys.Menu | Keys.Alt, Keys.I | Keys.Alt, Keys.E }) Taste(verkauf, k);
			// The address mask still being shown proves the hidden item did not open.
			Assert.Equal("KontakteControl", Maske(verkauf).GetType().Name);
			verkauf.Close();
			// ohne Berechtigung: Alt+S, T (Stammdaten › Textbausteine) und Strg+P (Datei › Drucken) ohne Ausnahme
			MainWindow ohne = Öffnen("huber");
			// There is no assertion here: the test passes as long as none of these keys throws for
			// a user with no company.
			foreach (Keys k in new[] { Keys.Menu | Keys.Alt, Keys.S | Keys.Alt, Keys.T, Keys.Control | Keys.P }) Taste(ohne, k);
			ohne.Close();
		}
	}
}
