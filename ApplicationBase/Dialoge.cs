/*
 * Keeps this workstation's settings in the program's appSettings and builds small dialogs with a
 * fixed layout on top of them. EinstellungenDialog stacks one label and field per row through
 * Feld. Knöpfe must come after the last Feld, because it places the message and buttons below the
 * current row count and sets the final client size. Each derived dialog reads its defaults with
 * LokaleEinstellungen.Lesen in its constructor and writes them back with Schreiben in its OK
 * handler. The connection variant works on a ServerConnection handed in by the caller, which
 * Verbinden closes and opens again.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DAL.Firmendaten;
using DBAL;

namespace ApplicationBase
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Einstellungen dieses Arbeitsplatzes in der Konfiguration des Programms (appSettings).
	/// </summary>
	public class LokaleEinstellungen
	{
		public static string Lesen(string Name)
		{
			// The AppSettings indexer yields null for a missing key. That is turned into "" so
			// callers can simply test for "". Environment variables such as %NAME% in the stored
			// value are expanded only here on reading; Schreiben stores the text exactly as given.
			string wert = ConfigurationManager.AppSettings[Name];
			return (wert == null) ? "" : Environment.ExpandEnvironmentVariables(wert);
		}

		public static void Schreiben(string Name, string Wert)
		{
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// Removing the key first makes Add replace the value instead of combining it with an
			// existing entry of the same name.
			config.AppSettings.Settings.Remove(Name);
			config.AppSettings.Settings.Add(Name, Wert);
			config.Save(ConfigurationSaveMode.Modified);
			// Without this refresh, a following Lesen would still see the cached section and not
			// the value just saved.
			ConfigurationManager.RefreshSection("appSettings");
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Grundform der Dialoge: Felder untereinander, darunter die Knöpfe.
	/// </summary>
	public class EinstellungenDialog : Form
	{
		/// <summary>
		/// Counts the rows added by Feld; Knöpfe uses it to place the buttons below the last row.
		/// </summary>
		private int _Zeile = 0;
		protected readonly ServerConnection _Server;

		public EinstellungenDialog(string Titel)
		{
			Text = Titel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
		}

		/// <summary>
		/// Anmeldedialoge an einem Server.
		/// </summary>
		public EinstellungenDialog(string Titel, ServerConnection Server) : this(Titel)
		{
			_Server = Server;
			// Overrides the CenterParent set by the other constructor.
			StartPosition = FormStartPosition.CenterScreen;
		}

		/// <summary>
		/// Server und Datenbank mit den Vorgaben dieses Arbeitsplatzes.
		/// </summary>
		protected void Verbindungsfelder(TextBox TextBoxServer, TextBox TextBoxDatenbank)
		{
			TextBoxServer.Text = LokaleEinstellungen.Lesen("Server");
			TextBoxDatenbank.Text = LokaleEinstellungen.Lesen("Datenbank");
			// A missing or empty setting falls back to a fixed database name.
			if (TextBoxDatenbank.Text == "") TextBoxDatenbank.Text = "GalleLin";
			Feld("Server:", TextBoxServer);
			Feld("Datenbank:", TextBoxDatenbank);
		}

		protected void Feld(string Text, Control Feld)
		{
			Label l = new Label();
			l.Text = Text;
			// Rows are 30 pixels apart, and the field sits 3 pixels above its label. Example: the
			// third row (_Zeile = 2) has its label at y 75 and its field at y 72.
			l.SetBounds(12, 15 + _Zeile * 30, 150, 20);
			Feld.SetBounds(164, 12 + _Zeile * 30, 244, 20);
			Controls.Add(l);
			Controls.Add(Feld);
			_Zeile++;
		}

		/// <summary>
		/// Unter den Feldern: die Meldung (falls es eine gibt), OK (bei Klick) und Abbrechen.
		/// </summary>
		protected void Knöpfe(Button ok, Label Meldung, EventHandler Klick)
		{
			// Example: after four fields y = 20 + 4 * 30 = 140. A message label takes 140 to 174,
			// the buttons move to 180 and the client height becomes 216.
			int y = 20 + _Zeile * 30;
			if (Meldung != null)
			{
				Meldung.SetBounds(12, y, 396, 34);
				Meldung.ForeColor = Color.Red;
				Controls.Add(Meldung);
				y += 40;
			}
			// When the OK button also carries a DialogResult, the handler runs first and the
			// dialog closes afterwards. Without one, as in the login dialog, the dialog stays open
			// until the handler sets DialogResult itself.
			ok.Click += Klick;
			ok.SetBounds(208, y, 96, 26);
			Button abbrechen = new Button();
			abbrechen.Text = "Abbrechen";
			abbrechen.DialogResult = DialogResult.Cancel;
			abbrechen.SetBounds(312, y, 96, 26);
			Controls.Add(ok);
			Controls.Add(abbrechen);
			// Enter triggers OK and Escape triggers Abbrechen, which closes the dialog with
			// Cancel.
			AcceptButton = ok;
			CancelButton = abbrechen;
			// Height = button top + 26 button height + 10 margin.
			ClientSize = new Size(420, y + 36);
		}

		protected void Knöpfe(EventHandler Speichern)
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			// No message label is passed; because ok.DialogResult is OK, the dialog closes after
			// Speichern has run.
			Knöpfe(ok, null, Speichern);
		}

		/// <summary>
		/// Verbindet mit dem Server (dem Ordner der Datenbanken) als Windows-Anmeldung.
		/// </summary>
		protected void Verbinden(string Server)
		{
			// The same ServerConnection is reused on every login attempt. It has to be closed
			// before Info is replaced and it is opened again.
			if (_Server.State != System.Data.ConnectionState.Closed) _Server.Close();
			_Server.Info = new ServerConnectionInfo(Server, new LoginInfo("windowsanmeldung", ""));
			_Server.Open();
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Wahl des Druckers, auf dem die Berichte einer Firma an diesem Arbeitsplatz gedruckt werden.
	/// </summary>
	public class PrinterSelectDialog : EinstellungenDialog
	{
		public readonly ComboBox ComboBoxDrucker = new ComboBox();
		private readonly string _Firma;

		public PrinterSelectDialog(string Firmenbezeichnung) : base("Drucker für " + Firmenbezeichnung)
		{
			_Firma = Firmenbezeichnung;
			ComboBoxDrucker.DropDownStyle = ComboBoxStyle.DropDownList;
			// Index 0 is the entry for the default printer; saving it stores "".
			ComboBoxDrucker.Items.Add("(Standarddrucker)");
			foreach (string drucker in PrinterSettings.InstalledPrinters)
				ComboBoxDrucker.Items.Add(drucker);
			// IndexOf returns -1 when nothing is saved or the saved printer is no longer
			// installed, and Math.Max then selects entry 0. Example: a saved printer that was
			// removed gives -1, so 0 is selected.
			int i = ComboBoxDrucker.Items.IndexOf(LokaleEinstellungen.Lesen("Drucker." + _Firma));
			ComboBoxDrucker.SelectedIndex = Math.Max(i, 0);
			Feld("Drucker:", ComboBoxDrucker);
			// A count of 1 means the list holds only the default-printer entry.
			if (ComboBoxDrucker.Items.Count == 1) Feld("", new Label() { Text = "Es ist kein Drucker installiert." });
			Knöpfe(new EventHandler(Speichern_Click));
		}

		private void Speichern_Click(object sender, EventArgs e)
		{
			// Index 0, or -1 when nothing is selected, is stored as "", which LocalSettingsDialog
			// shows as the default printer.
			LokaleEinstellungen.Schreiben("Drucker." + _Firma, ComboBoxDrucker.SelectedIndex <= 0 ? "" : ComboBoxDrucker.Text);
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Einstellungen dieses Arbeitsplatzes: Server und Datenbank der nächsten Anmeldung.
	/// </summary>
	public class LocalSettingsDialog : EinstellungenDialog
	{
		public readonly TextBox TextBoxServer = new TextBox();
		public readonly TextBox TextBoxDatenbank = new TextBox();

		public LocalSettingsDialog(FirmenDaten FirmenDaten) : base("Lokale Einstellungen")
		{
			TextBoxServer.Text = LokaleEinstellungen.Lesen("Server");
			TextBoxDatenbank.Text = LokaleEinstellungen.Lesen("Datenbank");
			Feld("Server:", TextBoxServer);
			Feld("Datenbank:", TextBoxDatenbank);
			// The printer is only shown here. It uses the same key, "Drucker." plus the company
			// name, that PrinterSelectDialog writes.
			string drucker = LokaleEinstellungen.Lesen("Drucker." + FirmenDaten.Bezeichnung);
			Feld("Drucker:", new Label() { Text = (drucker == "") ? "(Standarddrucker)" : drucker });
			Knöpfe(new EventHandler(Speichern_Click));
		}

		private void Speichern_Click(object sender, EventArgs e)
		{
			// AnmeldeDialog reads these values through Verbindungsfelder, so they take effect at
			// the next login.
			LokaleEinstellungen.Schreiben("Server", TextBoxServer.Text);
			LokaleEinstellungen.Schreiben("Datenbank", TextBoxDatenbank.Text);
		}
	}
}
