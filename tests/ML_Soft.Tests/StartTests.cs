/*
 * Covers setting up a database and logging in. A database is created through ServerConnection, and
 * EinrichtenDialog fills it with a company and users. AnmeldeDialog then has to refuse a wrong
 * password and accept the right one. A second test captures the text of the printed access data,
 * and a third opens the setup window on a test database and checks each page's menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ApplicationBase;
using DAL.Firmendaten;
using DBAL;
using ML_DatabaseSetup;
using Xunit;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Setup und Anmeldung: Datenbank einrichten, Zugangsdaten, Masken des Setups, Anmeldung am Programm.
	/// </summary>
	public class StartTests
	{
		/// <summary>
		/// Each test instance gets its own folder under the temp path through a new GUID; the name
		/// also holds a semicolon and a space.
		/// </summary>
		private readonly string Ordner = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gallelin; " + Guid.NewGuid().ToString("N"));

		private EinrichtenDialog Einrichten()
		{
			// Repeating this on each call does no harm, since CreateDirectory does nothing for an
			// existing folder.
			System.IO.Directory.CreateDirectory(Ordner);
			EinrichtenDialog dlg = new EinrichtenDialog(new ServerConnection());
			dlg.TextBoxServer.Text = Ordner;
			dlg.TextBoxDatenbank.Text = "Neu";
			dlg.TextBoxFirma.Text = "Muster GmbH";
			dlg.TextBoxAdminPasswort.Text = "admin";
			dlg.TextBoxBenutzer.Text = "maier";
			dlg.TextBoxPasswort.Text = "geheim";
			return dlg;
		}

		private class Zugangsdaten : AccountReport
		{
			public readonly List<string> Texte = new List<string>();
			public Zugangsdaten() : base("Ordner", "windowsanmeldung", "", "Neu", "Muster GmbH", "admin", "maier", "geheim") { }
			/// <summary>
			/// Collects each text instead of drawing it, so the test can read what the report would
			/// print.
			/// </summary>
			protected override void DrawString(string Text, Font Font, Brush Farbe, RectangleF Rahmen) { Texte.Add(Text); }
		}

		[Fact]
		public void SetupLegtFirmaAnDieDasProgrammÖffnet()
		{
			ServerConnection server = new ServerConnection();
			// Einrichten is called here only to create the folder and take its server text; the
			// dialog that sets up the company is built afresh below.
			server.Info = new ServerConnectionInfo(Einrichten().TextBoxServer.Text, new LoginInfo("windowsanmeldung", ""));
			server.Open();
			server.ExecuteSQLQuery("CREATE DATABASE [Neu]");
			server.ChangeDatabase("Neu");
			EinrichtenDialog dlg = Einrichten();
			DAL.Masterdaten.MasterDaten md = new DAL.Masterdaten.MasterDaten(server.CurrentDatabase);
			dlg.Einrichten(md);

			AnmeldeDialog anmelden = new AnmeldeDialog(new ServerConnection());
			anmelden.TextBoxServer.Text = Ordner;
			anmelden.TextBoxDatenbank.Text = "Neu";
			anmelden.TextBoxBenutzer.Text = "maier";
			anmelden.TextBoxPasswort.Text = "falsch";
			anmelden.Show();
			anmelden.ButtonOK.PerformClick();
			// A wrong password does not give DialogResult.OK and sets the message checked next.
			Assert.NotEqual(DialogResult.OK, anmelden.DialogResult);
			Assert.Equal("Benutzername oder Passwort ist falsch.", anmelden.LabelMeldung.Text);
			anmelden.TextBoxPasswort.Text = "geheim";
			anmelden.ButtonOK.PerformClick();
			Assert.Equal(DialogResult.OK, anmelden.DialogResult);

			DAL.Masterdaten.FirmaItemView firma = (DAL.Masterdaten.FirmaItemView)anmelden.MasterDaten.Firmen[0];
			FirmenDaten fd = new FirmenDaten(anmelden.MasterDaten.Database, firma, new DAL.Common.Tabellennamen(firma.TabellenPräfix, firma.Adresstabelle, firma.Artikeltabelle, firma.Konstantentabelle, firma.Textbausteintabelle), anmelden.MasterDaten, anmelden.Benutzer.Benutzername);
			Assert.Equal("Muster GmbH", fd.Bezeichnung);
			// The user created by setup gets role A in the new company.
			Assert.Equal("A", fd.Benutzerrolle);
		}

		[Fact]
		public void ZugangsdatenEnthaltenDieEingaben()
		{
			Zugangsdaten z = new Zugangsdaten();
			Assert.Single(z.Vorschau());
			Assert.Contains("Muster GmbH", z.Texte);
			Assert.Contains("admin", z.Texte);
			Assert.Contains("maier", z.Texte);
			Assert.Contains("geheim", z.Texte);
			Assert.DoesNotContain("Nicht lizenziert", z.Texte);
		}

		[Fact]
		public void SetupZeigtDieErsteSeiteGefülltUndJeMaskeIhreMenüpunkte()
		{
			TestDatenbank db = new TestDatenbank();
			db.NeueFirma();
			SetupFenster f = new SetupFenster(db.Database, db.MasterDaten, (DAL.Masterdaten.BenutzerItemView)db.MasterDaten.Benutzer[0]);
			f.Show();
			Assert.Equal(db.MasterDaten.Version.Version, Masken.Feld<Label>(f, "LabelDatabaseVersion1").Text);
			Assert.Equal(db.MasterDaten.Benutzer.Count, Masken.Feld<ListView>(f, "ListViewBenutzer").Items.Count);
			foreach (TabPage p in f.Seiten.TabPages)
			{
				f.Seiten.SelectedTab = p;
				// Selecting a page rebuilds the second main menu entry, whose item count must
				// equal that of the page's control.
				Assert.Equal(((DAL.Common.Forms.ControlBase)p.Controls[0]).MenuItems.Count, f.Menu.MenuItems[1].MenuItems.Count);
			}
			f.Close();
		}
	}
}
