/*
 * Sets up a database and then opens the master-data screens for the administrator. Main sets
 * German culture and shows EinrichtenDialog, which connects to the chosen server and database,
 * creates the database if switching to it fails and, when no Firmen table exists, creates master
 * tables, users and company and previews the access data. Only when that dialog returns OK does
 * Main call StartUpLogin and return its result as the exit code. MainFunction turns away every
 * user except Administrator and opens SetupFenster, whose tabs each hold one master-data control
 * whose menu items are copied into the shared Bearbeiten menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ApplicationBase;
using DAL.Common.Forms;
using DAL.Masterdaten;
using DAL.Masterdaten.Forms;
using DBAL;

namespace ML_DatabaseSetup
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Einrichten einer Datenbank, dann Anmeldung als Administrator und die Masken der Stammdaten.
	/// </summary>
	public class Setup : ApplicationBase.ApplicationBase
	{
		[STAThread]
		static Int32 Main()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			Setup setup = new Setup();
			// Cancelling the dialog ends the program with 0 without any login.
			if (new EinrichtenDialog(setup._Server).ShowDialog() != DialogResult.OK) return 0;
			Int32 r = setup.StartUpLogin();
			setup.Dispose();
			return r;
		}

		public override Int32 MainFunction(MasterDaten md, BenutzerItemView Benutzer)
		{
			// The check is an exact, case-sensitive match on the user name.
			if (Benutzer.Benutzername != "Administrator")
			{
				MessageBox.Show("Das Setup darf nur der Administrator benutzen.", "Anmeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}
			// Retry comes only from the "Neu anmelden" menu item and maps to 1; closing the window
			// any other way gives 0.
			return new SetupFenster(_Server.CurrentDatabase, md, Benutzer).ShowDialog() == DialogResult.Retry ? 1 : 0;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Server und Datenbank wählen; hat die Datenbank noch keine Stammdaten, werden Firma, Administrator
	/// und GalleLin-Benutzer erfragt, angelegt und die Zugangsdaten gedruckt.
	/// </summary>
	public class EinrichtenDialog : EinstellungenDialog
	{
		public readonly TextBox TextBoxServer = new TextBox(), TextBoxDatenbank = new TextBox(), TextBoxFirma = new TextBox(),
			TextBoxAdminPasswort = new TextBox(), TextBoxBenutzer = new TextBox(), TextBoxPasswort = new TextBox();
		public readonly Button ButtonWeiter = new Button();
		public readonly Label LabelMeldung = new Label();
		public AccountReport Zugangsdaten;

		public EinrichtenDialog(ServerConnection Server) : base("Datenbank einrichten", Server)
		{
			Verbindungsfelder(TextBoxServer, TextBoxDatenbank);
			TextBoxAdminPasswort.PasswordChar = TextBoxPasswort.PasswordChar = '*';
			Feld("Firma:", TextBoxFirma);
			Feld("Passwort Administrator:", TextBoxAdminPasswort);
			Feld("GalleLin-Benutzer:", TextBoxBenutzer);
			Feld("GalleLin-Passwort:", TextBoxPasswort);
			ButtonWeiter.Text = "Weiter";
			Knöpfe(ButtonWeiter, LabelMeldung, new EventHandler(Weiter_Click));
		}

		private void Weiter_Click(object sender, EventArgs e)
		{
			try
			{
				// An existing directory is left unchanged by CreateDirectory.
				System.IO.Directory.CreateDirectory(TextBoxServer.Text);
				Verbinden(TextBoxServer.Text);
				try
				{
					_Server.ChangeDatabase(TextBoxDatenbank.Text);
				}
				catch (Exception)
				{
					// If switching fails, the database is created under the entered name and
					// switched to again; a second failure reaches the outer catch.
					_Server.ExecuteSQLQuery("CREATE DATABASE [" + TextBoxDatenbank.Text + "]");
					_Server.ChangeDatabase(TextBoxDatenbank.Text);
				}
				// A missing Firmen user table marks the database as new; the scalar is 1 or 0 and
				// compared as text.
				if (_Server.ExecuteScalar("if exists (select * from dbo.sysobjects where id = object_id(N'[Firmen]') and OBJECTPROPERTY(id, N'IsUserTable') = 1) SELECT 1 ELSE SELECT 0").ToString() == "0")
				{
					// The four fields are required only for a new database; for an existing one
					// they are ignored.
					if (TextBoxFirma.Text == "" || TextBoxAdminPasswort.Text == "" || TextBoxBenutzer.Text == "" || TextBoxPasswort.Text == "")
					{
						LabelMeldung.Text = "Die Datenbank ist neu: bitte Firma, Passwort des Administrators, GalleLin-Benutzer und Passwort angeben.";
						return;
					}
					Einrichten(new MasterDaten(_Server.CurrentDatabase));
					MLReportPreview.Show(Zugangsdaten);
				}
				// The settings are written only after every step above succeeded.
				LokaleEinstellungen.Schreiben("Server", TextBoxServer.Text);
				LokaleEinstellungen.Schreiben("Datenbank", TextBoxDatenbank.Text);
				// Setting DialogResult closes the modal dialog with OK.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// The dialog stays open with the error text so the user can correct the input and
				// retry.
				LabelMeldung.Text = ex.Message;
			}
		}

		/// <summary>
		/// Legt Stammdaten, die Tabellen der Firma, Administrator und GalleLin-Benutzer an.
		/// </summary>
		public void Einrichten(MasterDaten md)
		{
			string firma = TextBoxFirma.Text;
			// Konstanten must exist before Adressen and Artikel, because both are created with
			// that table looked up by name.
			md.AddMastertabellen();
			md.AddKonstantentabelle("Konstanten");
			TabellenItemView konstanten = Tabelle(md, "Konstanten");
			md.AddAdresstabelle("Adressen", konstanten);
			md.AddArtikeltabelle("Artikel", konstanten);
			md.AddBenutzer("Administrator", TextBoxAdminPasswort.Text);
			BenutzerItemView benutzer = md.AddBenutzer(TextBoxBenutzer.Text, TextBoxPasswort.Text);
			// The company is linked to the second user created, not to the administrator.
			md.AddFirma(firma, konstanten, Tabelle(md, "Adressen"), Tabelle(md, "Artikel"), benutzer, 0);
			// Set only when every preceding add call returned, so Weiter_Click previews it right
			// after Einrichten.
			Zugangsdaten = new AccountReport(TextBoxServer.Text, "windowsanmeldung", "", TextBoxDatenbank.Text, firma,
				TextBoxAdminPasswort.Text, TextBoxBenutzer.Text, TextBoxPasswort.Text);
		}

		/// <summary>
		/// Linear search with a case-sensitive name match; the first match wins and null means no
		/// such table.
		/// </summary>
		private static TabellenItemView Tabelle(MasterDaten md, string Name)
		{
			foreach (TabellenItemView t in md.Tabellen)
				if (t.Name == Name) return t;
			return null;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Die Masken der Stammdaten, je eine Seite, mit ihren Menüpunkten.
	/// </summary>
	public class SetupFenster : Form
	{
		public readonly TabControl Seiten = new TabControl();
		private readonly MenuItem _Maske = new MenuItem("&Bearbeiten");

		public SetupFenster(Database Database, MasterDaten md, BenutzerItemView Benutzer)
		{
			Text = "GalleLin Setup - " + Database.DatabaseName;
			Size = new Size(860, 560);
			StartPosition = FormStartPosition.CenterScreen;
			Menu = new MainMenu();
			MenuItem datei = Menu.MenuItems.Add("&Datei");
			datei.MenuItems.Add("Neu &anmelden", delegate { DialogResult = DialogResult.Retry; });
			datei.MenuItems.Add("&Beenden", delegate { Close(); });
			Menu.MenuItems.Add(_Maske);
			Seiten.Dock = DockStyle.Fill;
			Seite(new UebersichtControl(Database, md));
			Seite(new FirmaControl(md, Benutzer));
			Seite(new BenutzerControl(md));
			Seite(new TabellenControl(Database, md));
			Seite(new LizensierungControl(md));
			Seite(new SicherungControl(Database, md));
			// Attached after all pages exist, then called once directly so the menu matches the
			// first tab.
			Seiten.SelectedIndexChanged += new EventHandler(Seite_Gewechselt);
			Controls.Add(Seiten);
			Seite_Gewechselt(this, EventArgs.Empty);
		}

		private void Seite(ControlBase Maske)
		{
			TabPage p = new TabPage(Maske.HeaderText);
			Maske.Dock = DockStyle.Fill;
			p.Controls.Add(Maske);
			Seiten.TabPages.Add(p);
		}

		/// <summary>
		/// Zeigt die Menüpunkte der gewählten Maske und aktualisiert sie.
		/// </summary>
		private void Seite_Gewechselt(object sender, EventArgs e)
		{
			// Each tab holds exactly one control, added at index 0 by Seite.
			ControlBase maske = (ControlBase)Seiten.SelectedTab.Controls[0];
			_Maske.MenuItems.Clear();
			foreach (MenuItem mi in maske.MenuItems)
				_Maske.MenuItems.Add(mi.CloneMenu());
			// During the constructor call the control is not yet created, so only the menu is
			// filled and the refresh is skipped.
			if (maske.Created)
			{
				maske.InitViewLists();
				maske.UpdateView();
			}
		}
	}
}
