/*
 * Drives the address, activity, serial-letter export and constants masks, plus a contact-number
 * text box, and checks stored results through the data classes. Some tests build a mask directly,
 * others open masks from the main window so that masks working together are connected. The last
 * test shows a modal form with a timer that posts a Return key into the message queue. It counts
 * how many selection dialogs open and cancels each one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL.Aktivität;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.ImportExport.Forms;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using GalleLin;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Masken Adressen und Konstanten, über ihre Menüpunkte und Felder bedient.
	/// </summary>
	public class KontakteTests
	{
		/// <summary>
		/// A fresh database for each test instance.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Fact]
		public void AdresseMitKundendatenUndAktivitätSpeichernBlätternLöschen()
		{
			KontakteControl c = new KontakteControl(fd);
			c.CreateControl();
			// Right after creation the mask shows the company's existing address, "test".
			Assert.Equal("test", Feld<TextBox>(c, "TextBoxZuname").Text);
			Klick(c, "Neue Adresse");
			Feld<TextBox>(c, "TextBoxZuname").Text = "Huber";
			// The UID number lives on the extra-data tab, chosen by casting the enum value to the
			// tab index.
			Feld<TabControl>(c, "TabControl").SelectedIndex = (int)KontakteControlMaske.Zusatzdaten;
			Feld<TextBox>(c, "TextBoxUIDNummer").Text = "ATU12345678";
			Klick(c, "Neue Aktivität");
			Feld<ComboBox>(c, "ComboBoxBeschreibung").Text = "Anruf";
			Klick(c, "Speichern");

			Kontakt k = new Kontakt(fd);
			k.Refresh(c._AktuellerKontakt.ID);
			// Number 2 follows the existing address, number 1.
			Assert.Equal(2, ((KontaktItem)k).Kontaktnummer);
			Assert.Equal("Huber", ((KontaktItem)k).Zuname);
			Assert.Equal("ATU12345678", k.Kundenzusatzdaten.UID_NR);
			Assert.Equal("Anruf", ((AktivitätItem)k.Aktivitäten[0]).Beschreibung);

			Klick(c, "Erste Adresse");
			// Stepping back from the first address stays on it.
			Klick(c, "Vorige Adresse");
			Assert.Equal("test", Feld<TextBox>(c, "TextBoxZuname").Text);
			Klick(c, "Nächste Adresse");
			Assert.Equal("Huber", Feld<TextBox>(c, "TextBoxZuname").Text);
			Assert.Equal("ATU12345678", Feld<TextBox>(c, "TextBoxUIDNummer").Text);

			Klick(c, "Löschen");
			// After deleting, the mask returns to "test", and Letzte still shows "test". The
			// deleted address is skipped, while its row remains with Gelöscht set.
			Assert.Equal("test", Feld<TextBox>(c, "TextBoxZuname").Text);
			Klick(c, "Letzte Adresse");
			Assert.Equal("test", Feld<TextBox>(c, "TextBoxZuname").Text);
			k.Refresh(k.ID);
			Assert.True(((KontaktItem)k).Gelöscht);
		}

		[Fact]
		public void AktivitätenBlätternÖffnetDieAdresseDerAktivität()
		{
			// Two customers, each with one activity saved through UpdateAktivitäten.
			foreach (Kontakt k in new[] { Adresse(fd, 10, "K", "Maier"), Adresse(fd, 11, "K", "Huber") })
			{
				AktivitätItem a = k.NewAktivität;
				a.Beschreibung = "Anruf " + ((KontaktItem)k).Zuname;
				k.Aktivitäten.Add(a);
				k.UpdateAktivitäten();
			}
			// die Adressen und die Aktivitäten verbunden vom Hauptfenster; die Aktivitäten einmal geöffnet
			MainWindow mw = Hauptfenster(fd.MasterDaten, "test");
			Punkt(mw, "Aktivitätenverwaltung").PerformClick();
			Punkt(mw, "Stammdaten.Adressen").PerformClick();
			KontakteControl c = Feld<KontakteControl>(mw, "KontakteControl");

			Klick(c, "Nächste Aktivität");
			string erste = Feld<TextBox>(c, "TextBoxZuname").Text;
			// Next Activity switches to the activity's address and the activities tab. The order
			// of the two is not fixed, so names are compared with what is shown.
			Assert.Equal("Anruf " + erste, Feld<ComboBox>(c, "ComboBoxBeschreibung").Text);
			Assert.Equal((int)KontakteControlMaske.Aktivitäten, Feld<TabControl>(c, "TabControl").SelectedIndex);
			Klick(c, "Nächste Aktivität");
			string zweite = Feld<TextBox>(c, "TextBoxZuname").Text;
			Assert.NotEqual(erste, zweite);
			Assert.Equal("Anruf " + zweite, Feld<ComboBox>(c, "ComboBoxBeschreibung").Text);
			Klick(c, "Vorige Aktivität");
			Assert.Equal(erste, Feld<TextBox>(c, "TextBoxZuname").Text);
			mw.Close();
		}

		[Fact]
		public void GewählterWerbecodeBringtDieAdresseInDieSerienbriefdatei()
		{
			KontakteControl c = Erzeugt(new KontakteControl(fd));
			Klick(c, "Neue Adresse");
			Feld<TextBox>(c, "TextBoxZuname").Text = "Huber";
			Feld<KonstantenSelectControl>(c, "ListViewWerbeCodes").Items[0].Checked = true;
			Klick(c, "Speichern");

			ExportSerienbriefControl m = Erzeugt(new ExportSerienbriefControl(fd));
			Feld<KonstantenSelectControl>(m, "ListViewWerbeCodes").Items[0].Checked = true;
			string datei = Path.GetTempFileName();
			Feld<TextBox>(m, "TextBoxDatei").Text = datei;
			Klick(m, "Serienbriefdatei exportieren");
			// Skip(1) drops the header line, and field 4 of each semicolon row is the name. Only
			// Huber is exported, not the address without the code.
			Assert.Equal(new[] { "Huber" }, File.ReadAllLines(datei).Skip(1).Select(l => l.Split(';')[4]));
		}

		[Fact]
		public void KonstanteNeuKopierenLöschenUndSteuerkonstanteBleibt()
		{
			KonstanteControl c = new KonstanteControl(fd);
			c.CreateControl();
			Feld<ComboBox>(c, "ComboBoxKennung").SelectedItem = KonstanteKennung.AktivitätStatus;
			Klick(c, "Neue Konstante");
			Feld<TextBox>(c, "TextBoxBezeichnung").Text = "wartet";
			Feld<TextBox>(c, "TextBoxWert").Text = "W";
			Klick(c, "Speichern");
			KonstanteViewList status = fd.Konstanten.AktivitätStatus;
			// Activity status had two entries, so the new one becomes number 3 at index 2.
			Assert.Equal(3, status.Count);
			Assert.Equal("wartet", status[2].bezeichnung);
			Assert.Equal(3, status[2].Nummer);

			Klick(c, "Konstante kopieren");
			Klick(c, "Speichern");
			// A copy saved gets the next number, 4, and keeps the value W. Deleting it brings the
			// count back to 3.
			Assert.Equal(4, fd.Konstanten.AktivitätStatus[3].Nummer);
			Assert.Equal("W", fd.Konstanten.AktivitätStatus[3].wert);
			Klick(c, "Löschen");
			Assert.Equal(3, fd.Konstanten.AktivitätStatus.Count);

			Feld<ComboBox>(c, "ComboBoxKennung").SelectedItem = KonstanteKennung.Umsatzsteuerschlüssel;
			Feld<ListView>(c, "ListViewKonstanten").Items[0].Selected = true;
			Assert.True(Feld<CheckBox>(c, "CheckBoxSteuerkonstante").Checked);
			Klick(c, "Löschen");
			// After Löschen on the control constant, one VAT key is still there.
			Assert.Equal(1, fd.Konstanten.Umsatzsteuerschlüssel.Count);
		}

		/// <summary>
		/// Die Eingabetaste kommt wie in GalleLin als Nachricht in die Warteschlange, die die Nachrichtenschleife
		/// mit dem Tastenfilter des Programms abholt (SendKeys braucht unter X11 einen Fenstermanager).
		/// </summary>
		[Fact]
		public void EingabetasteMitUnbekannterNummerÖffnetDieAuswahlEinmal()
		{
			new GalleLin.GalleLin().Dispose();
			Form f = new Form();
			// Number 999 is not in the customer list.
			TextBoxKontakt t = new TextBoxKontakt { KontaktViewList = fd.KundenViewList, Text = "999" };
			f.Controls.Add(t);
			// auswahl counts the modal dialogs cancelled, and takt counts ticks with no dialog
			// open.
			int auswahl = 0, takt = 0;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// Any modal form other than f is taken as the selection dialog and cancelled,
				// which closes it.
				Form offen = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o != f && o.Modal);
				if (offen != null) { auswahl++; offen.DialogResult = DialogResult.Cancel; }
				else if (++takt == 2)
				{
					Assembly swf = typeof(Control).Assembly;
					// Reflection reaches an internal static PostMessage in the Windows Forms
					// assembly, passing 0x100 as key-down with Return as wParam.
					swf.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null,
						new[] { typeof(IntPtr), swf.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null,
						new object[] { t.Handle, Enum.ToObject(swf.GetType("System.Windows.Forms.Msg"), 0x100), (IntPtr)(int)Keys.Return, IntPtr.Zero });
				}
				else if (takt == 20) f.DialogResult = DialogResult.Cancel;
			};
			timer.Start();
			f.ShowDialog();
			timer.Stop();
			// A single Return must open the selection exactly once, and a second dialog would
			// raise the count to 2.
			Assert.Equal(1, auswahl);
		}
	}
}
