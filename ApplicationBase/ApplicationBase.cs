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
		/// <summary>
		/// Shared by every AnmeldeDialog of this run and closed by Dispose.
		/// </summary>
		protected ServerConnection _Server = new ServerConnection();

		/// <summary>
		/// Ein Fehler in einer Maske wird mit seinem Text gemeldet, das Programm läuft weiter.
		/// Mono gibt an ThreadException nur Fehler aus der Fensterprozedur; Tastenkürzel und Eingabetaste verarbeitet
		/// seine Nachrichtenschleife vorher ohne Fehlerbehandlung: das tut darum der Filter und meldet ihre Fehler ebenso.
		/// </summary>
		protected ApplicationBase()
		{
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Fehler);
			Application.AddMessageFilter(new Tastenfilter());
		}

		private static void Fehler(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Monos Schleife verarbeitet danach die Nachricht, die der Filter per ref erhält, noch einmal vor, übersetzt und
		/// verteilt aber ihre eigene Kopie: eine schon vorverarbeitete Taste bekommt sie darum als WM_NULL, damit jede
		/// Taste genau einmal vorverarbeitet wird (sonst öffnet z.B. die Eingabetaste eine Auswahl zweimal).
		/// </summary>
		private class Tastenfilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				Control c = Control.FromHandle(m.HWnd);
				// Only key-down messages for a control of this process are pre-processed here; all
				// other messages pass through unchanged.
				if (c == null || (m.Msg != 0x100 && m.Msg != 0x104)) return false;	// WM_KEYDOWN, WM_SYSKEYDOWN
				// An exception from a shortcut is reported like one from the window procedure, and
				// the key counts as handled so it is not processed again.
				try { if (c.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed) return true; }
				catch (Exception e) { Application.OnThreadException(e); return true; }
				m.Msg = 0;	// WM_NULL
				return false;
			}
		}

		public Int32 StartUpLogin()
		{
			// Das Programm arbeitet mit deutschen Zahlen- und Datumsformaten.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			Int32 r;
			// A cancelled login ends with 0, a result of 1 logs in again, and any other result is
			// returned to the caller.
			do
			{
				// Each round gets a new dialog on the same _Server, so its Verbinden first closes
				// the connection from the previous round.
				AnmeldeDialog dlg = new AnmeldeDialog(_Server);
				if (dlg.ShowDialog() != DialogResult.OK) return 0;
				r = MainFunction(dlg.MasterDaten, dlg.Benutzer);
			} while (r == 1);
			return r;
		}

		public abstract Int32 MainFunction(MasterDaten md, BenutzerItemView Benutzer);

		public void Dispose()
		{
			// Closes only a connection that is not already closed, so this may run after a
			// cancelled login too.
			if (_Server.State != System.Data.ConnectionState.Closed) _Server.Close();
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Anmeldung: Server (Vorgabe aus der Konfiguration des Programms), Datenbank, Benutzer und Passwort.
	/// Ein falsches Passwort wird abgewiesen und erneut gefragt.
	/// </summary>
	public class AnmeldeDialog : EinstellungenDialog
	{
		public readonly TextBox TextBoxServer = new TextBox();
		public readonly TextBox TextBoxDatenbank = new TextBox();
		public readonly TextBox TextBoxBenutzer = new TextBox();
		public readonly TextBox TextBoxPasswort = new TextBox();
		public readonly Button ButtonOK = new Button();
		public readonly Label LabelMeldung = new Label();

		public MasterDaten MasterDaten;
		public BenutzerItemView Benutzer;

		public AnmeldeDialog(ServerConnection Server) : base("Anmeldung", Server)
		{
			Verbindungsfelder(TextBoxServer, TextBoxDatenbank);
			TextBoxPasswort.PasswordChar = '*';
			Feld("Benutzer:", TextBoxBenutzer);
			Feld("Passwort:", TextBoxPasswort);
			ButtonOK.Text = "Anmelden";
			Knöpfe(ButtonOK, LabelMeldung, new EventHandler(Anmelden_Click));
		}

		private void Anmelden_Click(object sender, EventArgs e)
		{
			try
			{
				Verbinden(TextBoxServer.Text);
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
			// Reached only on failure: the password is selected so it can be typed over at once.
			TextBoxPasswort.SelectAll();
			TextBoxPasswort.Focus();
		}
	}
}
