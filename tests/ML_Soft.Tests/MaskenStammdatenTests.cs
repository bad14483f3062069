using System;
using System.Windows.Forms;
using DAL.Berechtigung;
using DAL.Berechtigung.Forms;
using DAL.Firmendaten;
using DAL.Konstante.Forms;
using System.Linq;
using DAL.Kontakt.Forms;
using DAL.Common.DBAL;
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
			fd.MasterDaten.AddBenutzer("zweiter", "x");
			BerechtigungenControl m = Erzeugt(new BerechtigungenControl(fd));
			Klick(m, "Neue Berechtigung");
			Feld<ComboBox>(m, "ComboBoxBenutzername").SelectedItem = "zweiter";
			Feld<ComboBoxKonstante>(m, "ComboBoxBenutzerrolle").SelectedIndex = 1;
			Feld<TextBoxKontakt>(m, "TextBoxMatchCode").KontaktView = fd.Benutzer;
			Klick(m, "Speichern");
			BerechtigungItemView b = fd.Berechtigungen["zweiter"];
			Assert.Equal(fd.Konstanten.Benutzerrolle[1].Wert, b.Benutzerrolle);
			Assert.Equal("test", b.Kontakt.Trim());

			BerechtigungListView liste = Feld<BerechtigungListView>(m, "ListViewBerechtigungen");
			liste.SelectedItem = liste.BerechtigungViewList.IndexOf(BerechtigungViewListSortColumns.Benutzername, "zweiter", true);
			Klick(m, "Berechtigung löschen");
			Assert.Null(fd.Berechtigungen["zweiter"]);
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
			Klick(m, "Textbaustein kopieren");
			Feld<DoubleTextBox>(m, "TextBoxNummer").Text = "2";
			Klick(m, "Speichern");
			Assert.Equal(2, fd.Textbausteine.Count);
			TextbausteinItemView kopie = (TextbausteinItemView)fd.Textbausteine[1];
			Assert.Equal(new object[] { "GRUSS", 2, "Mit freundlichen Grüßen" }, new object[] { kopie.Kennung, kopie.Nummer, kopie.Text });

			Feld<TextbausteinListView>(m, "ListViewTextbausteine").SelectedItem = 0;
			Klick(m, "Löschen");
			Assert.Equal(1, fd.Textbausteine.Count);
			Assert.Equal(2, ((TextbausteinItemView)fd.Textbausteine[0]).Nummer);
		}

		[Fact]
		public void Vertreterprovisionen_neu_kopieren_blättern_löschen()
		{
			Adresse(fd, 101, "V", "Huber");
			Adresse(fd, 102, "V", "Maier");
			Adresse(fd, 200, "K", "Kunz");
			VertreterprovisionControl m = Erzeugt(new VertreterprovisionControl(fd));
			TextBoxKontakt vertreter = Feld<TextBoxKontakt>(m, "TextBoxVertreternummer");
			Eingabe(vertreter, "101");
			Klick(m, "Neue Vertreterprovision");
			Feld<DoubleTextBox>(m, "TextBoxProvision1").Text = "5";
			Klick(m, "Speichern");
			Klick(m, "Vertreterprovision kopieren");
			Eingabe(Feld<TextBoxKontakt>(m, "TextBoxKundennummer"), "200");
			Feld<DoubleTextBox>(m, "TextBoxProvision1").Text = "7";
			Klick(m, "Speichern");
			Eingabe(vertreter, "102");
			Klick(m, "Neue Vertreterprovision");
			Klick(m, "Speichern");

			VertreterprovisionListView liste = Feld<VertreterprovisionListView>(m, "VertreterprovisionenListView");
			Klick(m, "Rückwärts");
			Assert.Equal(new object[] { "101", 2 }, new object[] { vertreter.Text, liste.ItemCount });
			Klick(m, "Vorwärts");
			Assert.Equal(new object[] { "102", 1 }, new object[] { vertreter.Text, liste.ItemCount });
			Klick(m, "Rückwärts");
			liste.SelectedItem = liste.DALItemViewList.IndexOf(DAL.Vertreterprovision.VertreterprovisionViewListSortColumns.Kunde, "Kunz", false);
			Assert.Equal(7, Feld<DoubleTextBox>(m, "TextBoxProvision1").Value);
			Klick(m, "Löschen");
			Assert.Equal(1, fd.VertreterprovisionViewList(101, FetchDirection.curr).Count);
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
			Assert.Equal(new[] { "ADRESSART 2", "ADRESSART 3", "ADRESSART 4", "ADRESSART 5", "AKTSTATUS 2" },
				liste.Items.Cast<ListViewItem>().Select(z => z.Text + " " + z.SubItems[1].Text));
		}
	}
}
