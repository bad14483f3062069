using System;
using System.Drawing;
using System.Windows.Forms;
using DAL.Masterdaten;
using DBAL;

namespace ApplicationBase
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Start eines Programms: Anmeldung an Server, Datenbank und Benutzer, dann MainFunction;
	/// liefert MainFunction 1, wird neu angemeldet.
	/// </summary>
	public abstract class ApplicationBase : IDisposable
	{
		protected ServerConnection _Server = new ServerConnection();

		public Int32 StartUpLogin()
		{
			// Das Programm arbeitet mit deutschen Zahlen- und Datumsformaten.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			Int32 r;
			do
			{
				AnmeldeDialog dlg = new AnmeldeDialog(_Server);
				if (dlg.ShowDialog() != DialogResult.OK) return 0;
				r = MainFunction(dlg.MasterDaten, dlg.Benutzer);
			} while (r == 1);
			return r;
		}

		public abstract Int32 MainFunction(MasterDaten md, BenutzerItemView Benutzer);

		public void Dispose()
		{
			if (_Server.State != System.Data.ConnectionState.Closed) _Server.Close();
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Anmeldung: Server (Vorgabe aus der Konfiguration des Programms), Datenbank, Benutzer und Passwort.
	/// Ein falsches Passwort wird abgewiesen und erneut gefragt.
	/// </summary>
	public class AnmeldeDialog : Form
	{
		public readonly TextBox TextBoxServer = new TextBox();
		public readonly TextBox TextBoxDatenbank = new TextBox();
		public readonly TextBox TextBoxBenutzer = new TextBox();
		public readonly TextBox TextBoxPasswort = new TextBox();
		public readonly Button ButtonOK = new Button();
		public readonly Label LabelMeldung = new Label();
		private readonly ServerConnection _Server;

		public MasterDaten MasterDaten;
		public BenutzerItemView Benutzer;

		public AnmeldeDialog(ServerConnection Server)
		{
			_Server = Server;
			Text = "Anmeldung";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(360, 210);
			TextBoxServer.Text = LokaleEinstellungen.Lesen("Server");
			TextBoxDatenbank.Text = LokaleEinstellungen.Lesen("Datenbank");
			if (TextBoxDatenbank.Text == "") TextBoxDatenbank.Text = "GalleLin";
			TextBoxPasswort.PasswordChar = '*';
			Feld("Server:", TextBoxServer, 0);
			Feld("Datenbank:", TextBoxDatenbank, 1);
			Feld("Benutzer:", TextBoxBenutzer, 2);
			Feld("Passwort:", TextBoxPasswort, 3);
			LabelMeldung.SetBounds(12, 140, 336, 20);
			LabelMeldung.ForeColor = Color.Red;
			ButtonOK.Text = "Anmelden";
			ButtonOK.SetBounds(148, 170, 96, 26);
			ButtonOK.Click += new EventHandler(Anmelden_Click);
			Button abbrechen = new Button();
			abbrechen.Text = "Abbrechen";
			abbrechen.DialogResult = DialogResult.Cancel;
			abbrechen.SetBounds(252, 170, 96, 26);
			Controls.AddRange(new Control[] { LabelMeldung, ButtonOK, abbrechen });
			AcceptButton = ButtonOK;
			CancelButton = abbrechen;
		}

		private void Feld(string Text, TextBox Box, int Zeile)
		{
			Label l = new Label();
			l.Text = Text;
			l.SetBounds(12, 15 + Zeile * 30, 90, 20);
			Box.SetBounds(104, 12 + Zeile * 30, 244, 20);
			Controls.Add(l);
			Controls.Add(Box);
		}

		private void Anmelden_Click(object sender, EventArgs e)
		{
			try
			{
				if (_Server.State != System.Data.ConnectionState.Closed) _Server.Close();
				_Server.Info = new ServerConnectionInfo(TextBoxServer.Text, new LoginInfo("windowsanmeldung", ""));
				_Server.Open();
				_Server.ChangeDatabase(TextBoxDatenbank.Text);
				MasterDaten = new MasterDaten(_Server.CurrentDatabase);
				foreach (BenutzerItemView b in MasterDaten.Benutzer)
					if (b.Benutzername == TextBoxBenutzer.Text && b.Passwort == TextBoxPasswort.Text)
					{
						Benutzer = b;
						DialogResult = DialogResult.OK;
						return;
					}
				LabelMeldung.Text = "Benutzername oder Passwort ist falsch.";
			}
			catch (Exception ex)
			{
				LabelMeldung.Text = ex.Message;
			}
			TextBoxPasswort.SelectAll();
			TextBoxPasswort.Focus();
		}
	}
}
