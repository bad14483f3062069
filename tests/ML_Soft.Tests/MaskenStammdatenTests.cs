/*
 * Tests the master data masks on a fresh company: permissions, text modules, representative
 * commissions, the constant list, activities and the scanner export count. Data comes either from
 * the DAL helpers in Masken or from direct SQL inserts, and the mask is built afterwards so that
 * it loads that data. Steps are driven through menu entries by their text, so their order matters:
 * New, then filling fields, then Save, and a list row is selected before Delete.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DAL.Aktivität;
using DAL.Aktivität.Forms;
using DAL.Berechtigung;
using DAL.Berechtigung.Forms;
using DAL.Common.DBAL;
using DAL.Firmendaten;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Textbaustein;
using DAL.Textbaustein.Forms;
using DAL.Vertreterprovision.Forms;
using Teslab.DoubleTextBox;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Masken der Stammdaten auf einer frischen Firma, über ihre Menüpunkte bedient.
	/// </summary>
	public class MaskenStammdatenTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Fact]
		public void Berechtigungen_neu_speichern_löschen()
		{
			// A second user is needed because the permission is created for someone other than the
			// seeded user test.
			fd.MasterDaten.AddBenutzer("zweiter", "x");
			BerechtigungenControl m = Erzeugt(new BerechtigungenControl(fd));
			Klick(m, "Neue Berechtigung");
			Feld<ComboBox>(m, "ComboBoxBenutzername").SelectedItem = "zweiter";
			Feld<ComboBoxKonstante>(m, "ComboBoxBenutzerrolle").SelectedIndex = 1;
			Feld<TextBoxKontakt>(m, "TextBoxMatchCode").KontaktView = fd.Benutzer;
			Klick(m, "Speichern");
			BerechtigungItemView b = fd.Berechtigungen["zweiter"];
			Assert.Equal(fd.Konstanten.Benutzerrolle[1].Wert, b.Benutzerrolle);
			// The permission links to the contact given in TextBoxMatchCode, the current user,
			// whose stored value is test.
			Assert.Equal("test", b.Kontakt.Trim());

			BerechtigungListView liste = Feld<BerechtigungListView>(m, "ListViewBerechtigungen");
			liste.SelectedItem = liste.BerechtigungViewList.IndexOf(BerechtigungViewListSortColumns.Benutzername, "zweiter", true);
			Klick(m, "Berechtigung löschen");
			Assert.Null(fd.Berechtigungen["zweiter"]);
			// One permission is left, so the delete removed only the selected row.
			Assert.Equal(1, fd.Berechtigungen.Count);
		}

		[Fact]
		public void Textbausteine_neu_kopieren_speichern_löschen()
		{
			TextbausteinControl m = Erzeugt(new TextbausteinControl(fd));
			Klick(m, "Neuer Textbaustein");
			Feld<TextBox>(m, "TextBoxKennung").Text = "GRUSS";
			Feld<DoubleTextBox>(m, "TextBoxNummer").Text = "1";
			Feld<TextBox>(m, "TextBoxBezeichnung").Text = "Gruß";
			Feld<TextBox>(m, "TextBoxValue").Text = "Mit freundlichen Grüßen";
			Klick(m, "Speichern");
			// The copy takes over code, title and text from the saved module; only the number is
			// changed to 2 before saving.
			Klick(m, "Textbaustein kopieren");
			Feld<DoubleTextBox>(m, "TextBoxNummer").Text = "2";
			Klick(m, "Speichern");
			Assert.Equal(2, fd.Textbausteine.Count);
			TextbausteinItemView kopie = (TextbausteinItemView)fd.Textbausteine[1];
			Assert.Equal(new object[] { "GRUSS", 2, "Mit freundlichen Grüßen" }, new object[] { kopie.Kennung, kopie.Nummer, kopie.Text });

			// Row 0 is the module numbered 1, so after deleting it only the copy, number 2,
			// remains.
			Feld<TextbausteinListView>(m, "ListViewTextbausteine").SelectedItem = 0;
			Klick(m, "Löschen");
			Assert.Equal(1, fd.Textbausteine.Count);
			Assert.Equal(2, ((TextbausteinItemView)fd.Textbausteine[0]).Nummer);
		}

		[Fact]
		public void Textbaustein_Kopie_ändert_das_Original_nicht()
		{
			// The mask sits in a shown form so that Focus can really move input focus out of the
			// number field.
			TextbausteinControl m = new TextbausteinControl(fd);
			Form f = new Form();
			f.Controls.Add(m);
			f.Show();
			Klick(m, "Neuer Textbaustein");
			Feld<TextBox>(m, "TextBoxKennung").Text = "GRUSS";
			Feld<DoubleTextBox>(m, "TextBoxNummer").Text = "10";
			Klick(m, "Speichern");
			Klick(m, "Textbaustein kopieren");
			Feld<DoubleTextBox>(m, "TextBoxNummer").Text = "11";
			Feld<TextBox>(m, "TextBoxBezeichnung").Focus();	// das Feld verlassen
			Klick(m, "Speichern");
			f.Close();
			Assert.Equal(new[] { 10, 11 }, fd.Textbausteine.Cast<TextbausteinItemView>().Select(t => t.Nummer));
		}

		[Fact]
		public void Vertreterprovisionen_neu_kopieren_blättern_löschen()
		{
			// Two representatives, 101 and 102, and one customer, 200, give the mask's number
			// lookups valid addresses.
			Adresse(fd, 101, "V", "Huber");
			Adresse(fd, 102, "V", "Maier");
			Adresse(fd, 200, "K", "Kunz");
			VertreterprovisionControl m = Erzeugt(new VertreterprovisionControl(fd));
			TextBoxKontakt vertreter = Feld<TextBoxKontakt>(m, "TextBoxVertreternummer");
			// Eingabe sets the number and presses Enter, so the mask looks up and loads
			// representative 101 before New.
			Eingabe(vertreter, "101");
			Klick(m, "Neue Vertreterprovision");
			Feld<DoubleTextBox>(m, "TextBoxProvision1").Text = "5";
			Klick(m, "Speichern");
			// The copy of 101's commission of 5 gets customer 200 and the value 7, so
			// representative 101 ends with two entries and 102 with one empty entry.
			Klick(m, "Vertreterprovision kopieren");
			Eingabe(Feld<TextBoxKontakt>(m, "TextBoxKundennummer"), "200");
			Feld<DoubleTextBox>(m, "TextBoxProvision1").Text = "7";
			Klick(m, "Speichern");
			Eingabe(vertreter, "102");
			Klick(m, "Neue Vertreterprovision");
			Klick(m, "Speichern");

			VertreterprovisionListView liste = Feld<VertreterprovisionListView>(m, "VertreterprovisionenListView");
			Klick(m, "Rückwärts");
			// Rückwärts from 102 reaches representative 101 and lists both of its entries;
			// Vorwärts returns to 102 with its single entry.
			Assert.Equal(new object[] { "101", 2 }, new object[] { vertreter.Text, liste.ItemCount });
			Klick(m, "Vorwärts");
			Assert.Equal(new object[] { "102", 1 }, new object[] { vertreter.Text, liste.ItemCount });
			Klick(m, "Rückwärts");
			// Selecting the customer's row loads the copied commission of 7 into the field, and
			// Löschen then removes it.
			liste.SelectedItem = liste.DALItemViewList.IndexOf(DAL.Vertreterprovision.VertreterprovisionViewListSortColumns.Kunde, "Kunz", false);
			Assert.Equal(7, Feld<DoubleTextBox>(m, "TextBoxProvision1").Value);
			Klick(m, "Löschen");
			// Representative 101 keeps only its first entry, both in the database and in the list.
			Assert.Equal(1, fd.VertreterprovisionViewList(101, FetchDirection.fix).Count);
			Assert.Equal(1, liste.ItemCount);
		}

		[Fact]
		public void Konstantenliste_filtert_nach_Kennung_und_Nummer()
		{
			KonstanteDruckControl m = Erzeugt(new KonstanteDruckControl(fd));
			Feld<ComboBox>(m, "ComboBoxKennungVon").Text = "ADRESSART";
			Feld<ComboBox>(m, "ComboBoxKennungBis").Text = "AKTSTATUS";
			Feld<DoubleTextBox>(m, "TextBoxNummerVon").Text = "2";
			Klick(m, "Suchen");
			ListView liste = Feld<ListView>(m, "ListViewConstants");
			// The lower number bound of 2 applies to every code in the range: ADRESSART yields 2
			// to 5, AKTSTATUS only 2.
			Assert.Equal(new[] { "ADRESSART 2", "ADRESSART 3", "ADRESSART 4", "ADRESSART 5", "AKTSTATUS 2" },
				liste.Items.Cast<ListViewItem>().Select(z => z.Text + " " + z.SubItems[1].Text));
		}

		[Fact]
		public void Aktivitäten_filtern_blättern_löschen()
		{
			// Two customer addresses and one of type M; the M address serves as a different person
			// responsible.
			Guid kunz = Adresse(fd, 201, "K", "Kunz").ID, lang = Adresse(fd, 202, "K", "Lang").ID, otto = Adresse(fd, 300, "M", "Otto").ID;
			// Inserts an activity directly by SQL. The date is written as yyyy.MM.dd and converted
			// with SQL Server style 102, and Status is an index into the activity status
			// constants.
			Action<string, Guid, Guid, int, int> aktivität = (Beschreibung, Kontakt, Verantwortlicher, Status, Tage) =>
				fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Aktivitäten + " (ID, Beschreibung, Kontakt, Verantwortlicher, Status, Termin) VALUES (NEWID(), '" + Beschreibung + "', '" +
					Kontakt + "', '" + Verantwortlicher + "', '" + fd.Konstanten.AktivitätStatus[Status].ID + "', CONVERT(datetime, '" + DateTime.Today.AddDays(Tage).ToString("yyyy.MM.dd") + "', 102))");
			// Besuch and Anruf belong to the current user within the next days, Angebot has the M
			// address as responsible, and Messe lies 800 days ahead.
			aktivität("Besuch", kunz, fd.Benutzer.ID, 0, 1);
			aktivität("Anruf", lang, fd.Benutzer.ID, 1, 2);
			aktivität("Angebot", kunz, otto, 0, 3);		// nicht für den Benutzer
			aktivität("Messe", lang, fd.Benutzer.ID, 0, 800);	// nach dem Zeitraum

			AktivitätenControl m = Erzeugt(new AktivitätenControl(fd));
			AktivitätListView liste = Feld<AktivitätListView>(m, "AktivitätListView");
			Func<string> zeilen = () => string.Join(" ", Enumerable.Range(0, liste.Items.Count).Select(i => liste.Items[i].SubItems[2].Text));
			// At first only Besuch and Anruf show: Angebot is left out by the user filter and
			// Messe by the date range.
			Assert.Equal("Besuch Anruf", zeilen());
			Klick(m, "Nächste Aktivität");
			Klick(m, "Nächste Aktivität");
			Klick(m, "Nächste Aktivität");		// über die letzte hinaus bleibt sie stehen
			Assert.Equal("Anruf", liste.SelectedAktivitätView.Beschreibung);
			Klick(m, "Vorige Aktivität");
			Assert.Equal("Besuch", liste.SelectedAktivitätView.Beschreibung);

			// A lower status bound of index 1 drops Besuch, whose status is index 0.
			Feld<ComboBoxKonstante>(m, "ComboBoxStatusVon").SelectedIndex = 1;
			Assert.Equal("Anruf", zeilen());
			Feld<ComboBoxKonstante>(m, "ComboBoxStatusVon").SelectedIndex = 0;
			// With the user filter set to all addresses, Angebot appears as well.
			fd.Benutzerfilter = KontaktItemView.AlleAdressen;
			Assert.Equal("Besuch Angebot Anruf", zeilen());

			liste.SelectedItem = liste.AktivitätViewList.IndexOf(AktivitätViewListSortColumns.Beschreibung, "Angebot", true);
			Klick(m, "Aktivität Löschen");
			Assert.Equal("Besuch Anruf", zeilen());
			// Over five years from today with no other filters, Besuch, Anruf and Messe remain, so
			// the delete removed only Angebot from the database.
			Assert.Equal(3, fd.AktivitätViewList(DateTime.Today, DateTime.Today.AddYears(5), null, null, null, null, null, null).Count);
		}

		[Fact]
		public void Scannerexport_zählt_die_Batchnummern_der_nicht_gelöschten_Artikel()
		{
			int n = 0;
			foreach (bool gelöscht in new[] { false, false, true })
			{
				Guid id = Guid.NewGuid();
				// ++n raises n before the article number is written, so the batch insert on the
				// next line reuses that same number: 1, 2 or 3.
				fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Artikel + " (ID, Artikelnummer, Bezeichnung, Gelöscht) VALUES ('" + id + "', '" + ++n + "', 'Artikel', " + (gelöscht ? 1 : 0) + ")");
				fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $ARTIKELBATCHNUMMER$ (ID, ArtikelID, Batchnummer, Artikelnummer) VALUES (NEWID(), '" + id + "', 1, '" + n + "')"));
			}
			// Exportieren fragt nach und zeigt einen Dateidialog; hier nur die Zahl, die die Maske anzeigt
			DAL.ImportExport.Forms.ExportScannerArtikelstammControl m = Erzeugt(new DAL.ImportExport.Forms.ExportScannerArtikelstammControl(fd));
			// Only the two articles not flagged as deleted are counted; the third article's batch
			// number is ignored.
			Assert.Equal("0/2", Feld<Label>(m, "LabelArtikelanzahl").Text);
		}
	}
}
