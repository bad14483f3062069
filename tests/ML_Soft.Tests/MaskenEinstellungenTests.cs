/*
 * Exercises the program settings masks end to end. Each test builds a mask on a new company, fills
 * fields found by name and saves through the mask's Speichern menu entry. It then checks the
 * stored configuration and a second mask on the same company, so both the writing and the reading
 * path of each mask are covered. Belegdruck results are compared as whole coded strings, so any
 * change to the order or length of their positions breaks the expected literals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Konfiguration;
using DAL.Konfiguration.Forms;
using DAL.Konstante;
using DAL.Konstante.Forms;
using Teslab.DoubleTextBox;
using Teslab.YesNoControl;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Programmeinstellungen: speichern, dann von einer neuen Maske und aus den Konfigurationen der Firma zurücklesen.
	/// </summary>
	public class MaskenEinstellungenTests
	{
		/// <summary>
		/// xUnit creates a new class instance for every test, so each test has its own fresh
		/// company and sees no settings saved by another test.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Fact]
		public void Belegnummern_speichern_und_zurücklesen()
		{
			Belegnummern m = Erzeugt(new Belegnummern(fd));
			Feld<DoubleTextBox>(m, "TextBoxBeleganzahl_RE").Text = "3";
			Feld<TextBox>(m, "TextBoxBelegnummer_LS").Text = "5000";
			Feld<DoubleTextBox>(m, "TextBoxBelegnummer_MS").Text = "77";
			Klick(m, "Speichern");
			Assert.Equal(3, fd.Konfigurationen.Beleganzahl().Rechnungen);

			Belegnummern neu = Erzeugt(new Belegnummern(fd));
			// A newly built mask must load "3", "5000" and "77" from storage, since it shares
			// nothing with the first mask except the company.
			Assert.Equal(new[] { "3", "5000", "77" }, new[] { Feld<DoubleTextBox>(neu, "TextBoxBeleganzahl_RE").Text,
				Feld<TextBox>(neu, "TextBoxBelegnummer_LS").Text, Feld<DoubleTextBox>(neu, "TextBoxBelegnummer_MS").Text });
		}

		[Fact]
		public void Belegdruck_speichern_und_zurücklesen()
		{
			Belegdruck m = Erzeugt(new Belegdruck(fd));
			// The copy switch starts out true on a new company, so setting it to false below is a
			// real change.
			Assert.True(Feld<YesNoControl>(m, "YesNoKopieAufZweiteRechnung").Value);
			Feld<YesNoControl>(m, "YesNoKopieAufZweiteRechnung").Value = false;
			Feld<YesNoControl>(m, "YesNoFirmenLogoRE").Value = true;
			Feld<DoubleTextBox>(m, "TextBoxLZRE").Text = "3";
			Feld<YesNoControl>(m, "YesNoGewichtLS").Value = true;
			Feld<TextBox>(m, "txtLogoPfadAB").Text = "/tmp/logo.bmp";
			Klick(m, "Speichern");
			// ZB LB VA BVT AuftrNr AuftrDatum Gegenschein BestDatum LiefDatum Kopie | Leerzeilen | Preis Logo KdNr AlsLieferdatum Gewicht Telefon
			KonstanteItemView auftrag = (KonstanteItemView)fd.Konstanten.Auftragsart[0];	// die Maske beginnt mit Auftragsart 1
			// Traced against the legend, the invoice string has N in the tenth position (Kopie)
			// from the cleared copy switch, 03 blank lines from TextBoxLZRE, and J in the
			// fourteenth position (Logo).
			Assert.Equal("JJJJNJNJJN03JJJJNN", fd.Konfigurationen.Rechnung(auftrag).Wert);
			// In the delivery note string, the seventeenth position (Gewicht) is J from
			// YesNoGewichtLS, and the blank lines stay at 01.
			Assert.Equal("NNNNJJJNNN01JNJJJN", fd.Konfigurationen.Lieferschein(auftrag).Wert);
			Assert.Equal("/tmp/logo.bmp", fd.FirmenLogoDatei);

			Belegdruck neu = Erzeugt(new Belegdruck(fd));
			Assert.False(Feld<YesNoControl>(neu, "YesNoKopieAufZweiteRechnung").Value);
			Assert.Equal(3, Feld<DoubleTextBox>(neu, "TextBoxLZRE").Value);
			Assert.Equal("/tmp/logo.bmp", Feld<TextBox>(neu, "txtLogoPfadAB").Text);
		}

		[Fact]
		public void Belegdruck_ergänzt_einen_alten_kurzen_Wert_um_die_Stellen_des_Standards()
		{
			Konfiguration alt = new Konfiguration(fd.Database.ServerConnection, fd.Tabellennamen);
			// Stores an old invoice value of only ten characters, with just the tenth flag (Kopie)
			// set, then reloads the company configurations so the mask reads it.
			alt.New(new KonfigurationItemView(KonfigurationKennung.Rechnung, "Rechnung", "NNNNNNNNNJ", 0), 1);
			alt.Update();
			fd.RefreshKonfigurationen();

			Belegdruck m = Erzeugt(new Belegdruck(fd));
			// The mask reads the short value position by position: copy on, payment terms off.
			Assert.True(Feld<YesNoControl>(m, "YesNoKopieAufZweiteRechnung").Value);
			Assert.False(Feld<YesNoControl>(m, "YesNoZahlungsbedingungAufRE").Value);
			Klick(m, "Speichern");
			// The ten stored characters stay as they were, and the eight missing ones are appended
			// as 01JNJJNN, which gives the full eighteen.
			Assert.Equal("NNNNNNNNNJ01JNJJNN", fd.Konfigurationen.Rechnung((KonstanteItemView)fd.Konstanten.Auftragsart[0]).Wert);
		}

		[Fact]
		public void Auftragsbearbeitung_speichern_und_zurücklesen()
		{
			Auftragsbearbeitung m = Erzeugt(new Auftragsbearbeitung(fd));
			Feld<YesNoControl>(m, "YesNoLieferschein").Value = false;
			Feld<YesNoControl>(m, "YesNoSofortdruck").Value = false;
			Feld<YesNoControl>(m, "YesNoEinzelstückverwaltung").Value = true;
			Klick(m, "Speichern");
			KonstanteItemView auftrag = (KonstanteItemView)fd.Konstanten.Auftragsart[0];
			// Only the delivery note and immediate printing were switched off; order confirmation
			// and invoice keep their default of true.
			Assert.Equal(new[] { true, false, true, false, true }, new[] { fd.Konfigurationen.Belege(auftrag).Auftragsbestätigung,
				fd.Konfigurationen.Belege(auftrag).Lieferschein, fd.Konfigurationen.Belege(auftrag).Rechnung,
				fd.Konfigurationen.Sofortdruck(auftrag).Value, fd.Konfigurationen.Einzelstückverwaltung.Value });

			Auftragsbearbeitung neu = Erzeugt(new Auftragsbearbeitung(fd));
			Assert.Equal(new[] { false, false, true }, new[] { Feld<YesNoControl>(neu, "YesNoLieferschein").Value,
				Feld<YesNoControl>(neu, "YesNoSofortdruck").Value, Feld<YesNoControl>(neu, "YesNoEinzelstückverwaltung").Value });
		}

		[Fact]
		public void Fremdsprachen_Formulartexte_speichern_zurücklesen_löschen()
		{
			FremdSprachenFormularTexteControl m = Erzeugt(new FremdSprachenFormularTexteControl(fd));
			// Language 1 is chosen before editing, so both texts below are stored for that
			// language.
			Feld<ComboBoxKonstante>(m, "ComboBoxSprache").SelectedKonstanteNummer = 1;
			ComboBox block = Feld<ComboBox>(m, "ComboBoxFormularTextNummer");
			block.SelectedIndex = 0;		// Werbetext
			Feld<TextBox>(m, "TextBoxValue").Text = "Besuchen Sie uns";
			Klick(m, "Speichern");
			block.SelectedIndex = 8;		// erster Formularblock, Nummer 100
			Feld<TextBox>(m, "TextBoxValue").Text = "Nummer:";
			Klick(m, "Speichern");
			Assert.Equal("Besuchen Sie uns", fd.Konfigurationen.Werbetext(1).Wert);
			// Both texts are stored under language 1: the advertising text under number 1000 and
			// block 100 under 1100.
			Assert.Equal(new[] { "1000 Besuchen Sie uns", "1100 Nummer:" }, fd.Konfigurationen.FormularTextItemViews.Cast<KonfigurationItemView>().Select(k => k.Nummer + " " + k.Wert).OrderBy(t => t));

			ListView liste = Feld<ListView>(m, "ListViewFremdSprachenTexte");
			block.SelectedIndex = 3;
			// Selecting the list row moves the block combo from index 3 back to the row's block at
			// index 0 and loads its text into the editor before Löschen acts on it.
			liste.Items.Cast<ListViewItem>().First(z => z.SubItems[2].Text == "Besuchen Sie uns").Selected = true;
			Assert.Equal(new object[] { 0, "Besuchen Sie uns" }, new object[] { block.SelectedIndex, Feld<TextBox>(m, "TextBoxValue").Text });
			Klick(m, "Löschen");
			// Delete removes only the selected entry, 1000, from storage and from the list view.
			Assert.Equal("1100", string.Join(" ", fd.Konfigurationen.FormularTextItemViews.Cast<KonfigurationItemView>().Select(k => k.Nummer)));
			Assert.Equal(1, liste.Items.Count);
		}
	}
}
