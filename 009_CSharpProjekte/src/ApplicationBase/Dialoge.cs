using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DAL.Firmendaten;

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
			string wert = ConfigurationManager.AppSettings[Name];
			return (wert == null) ? "" : Environment.ExpandEnvironmentVariables(wert);
		}

		public static void Schreiben(string Name, string Wert)
		{
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			config.AppSettings.Settings.Remove(Name);
			config.AppSettings.Settings.Add(Name, Wert);
			config.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Grundform der beiden Dialoge: Felder untereinander, OK und Abbrechen.
	/// </summary>
	public class EinstellungenDialog : Form
	{
		private int _Zeile = 0;

		public EinstellungenDialog(string Titel)
		{
			Text = Titel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = MinimizeBox = false;
		}

		protected void Feld(string Text, Control Feld)
		{
			Label l = new Label();
			l.Text = Text;
			l.SetBounds(12, 15 + _Zeile * 30, 110, 20);
			Feld.SetBounds(124, 12 + _Zeile * 30, 264, 20);
			Controls.Add(l);
			Controls.Add(Feld);
			_Zeile++;
		}

		protected void Knöpfe(EventHandler Speichern)
		{
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Click += Speichern;
			ok.SetBounds(188, 20 + _Zeile * 30, 96, 26);
			Button abbrechen = new Button();
			abbrechen.Text = "Abbrechen";
			abbrechen.DialogResult = DialogResult.Cancel;
			abbrechen.SetBounds(292, 20 + _Zeile * 30, 96, 26);
			Controls.Add(ok);
			Controls.Add(abbrechen);
			AcceptButton = ok;
			CancelButton = abbrechen;
			ClientSize = new Size(400, 56 + _Zeile * 30);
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
			ComboBoxDrucker.Items.Add("(Standarddrucker)");
			foreach (string drucker in PrinterSettings.InstalledPrinters)
				ComboBoxDrucker.Items.Add(drucker);
			int i = ComboBoxDrucker.Items.IndexOf(LokaleEinstellungen.Lesen("Drucker." + _Firma));
			ComboBoxDrucker.SelectedIndex = Math.Max(i, 0);
			Feld("Drucker:", ComboBoxDrucker);
			if (ComboBoxDrucker.Items.Count == 1) Feld("", new Label() { Text = "Es ist kein Drucker installiert." });
			Knöpfe(new EventHandler(Speichern_Click));
		}

		private void Speichern_Click(object sender, EventArgs e)
		{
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
			string drucker = LokaleEinstellungen.Lesen("Drucker." + FirmenDaten.Bezeichnung);
			Feld("Drucker:", new Label() { Text = (drucker == "") ? "(Standarddrucker)" : drucker });
			Knöpfe(new EventHandler(Speichern_Click));
		}

		private void Speichern_Click(object sender, EventArgs e)
		{
			LokaleEinstellungen.Schreiben("Server", TextBoxServer.Text);
			LokaleEinstellungen.Schreiben("Datenbank", TextBoxDatenbank.Text);
		}
	}
}
