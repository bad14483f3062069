/*
 * Drives the article master form ArtikelControl as a user would, through menu item clicks and
 * named fields reached with the Masken helpers. Each test then checks what was stored by loading
 * the article again from the database. Every test gets a new company from TestDatenbank through
 * the field initializer, and the constructor seeds the data the tests need before the form is
 * built. Gespeichert reads an article back by number, and Seite switches the form's tab page.
 */
using System.Linq;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Common.DBAL;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Kontakt.Forms;
using Teslab.DoubleTextBox;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Der Artikelstamm, über die Menüpunkte und Felder der Maske bedient.
	/// </summary>
	public class ArtikelTests
	{
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();
		private readonly ArtikelControl m;

		public ArtikelTests()
		{
			// Contact 300 is the supplier entered on the purchase price page. The extra PREISLISTE
			// constant with number 2 gives the price list combo box the second entry that the
			// price list test selects.
			Adresse(fd, 300, "L", "Holz AG");
			fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Konstanten + " (ID, Kennung, Nummer, Bezeichnung, Wert) VALUES (NEWID(), 'PREISLISTE', 2, 'Wiederverkauf', 'WV')");
			m = Erzeugt(new ArtikelControl(fd));
		}

		#region Bedienung
		private void Seite(ArtikelControlControlMaske Maske)
		{
			// The enum value is used as the tab index, so the order of ArtikelControlControlMaske
			// must match the order of the tab pages.
			Feld<TabControl>(m, "TabControlMasken").SelectedIndex = (int)Maske;
		}

		private Artikel Gespeichert(string Nummer)
		{
			Artikel a = new Artikel(fd);
			// The number is converted to its database form first. With FetchDirection.Exact, an
			// unknown number leaves the article Empty, which the delete check below relies on.
			a.Refresh(ArtikelnummerConverter.ToDBValue(Nummer), FetchDirection.Exact);
			return a;
		}
		#endregion

		[Fact]
		public void Artikel_neu_mit_Preisen_suchen_kopieren_blättern_löschen()
		{
			Klick(m, "Neuer Artikel");
			Feld<TextBox>(m, "TextBoxBezeichnung").Text = "Schraube";
			Feld<TextBox>(m, "TextBoxArtikelcodeWert").Text = "S1";
			Seite(ArtikelControlControlMaske.Zusatzdaten);
			Feld<TextBox>(m, "TextBoxEANNummer").Text = "9001234567890";
			Seite(ArtikelControlControlMaske.Preislisten);
			Feld<DoubleTextBox>(m, "TextBoxPreislistePreis").Text = "2,5";
			Seite(ArtikelControlControlMaske.Staffelpreise);
			Feld<DoubleTextBox>(m, "TextBoxAbMenge1").Text = "10";
			Feld<DoubleTextBox>(m, "TextBoxPreis1").Text = "2";
			Seite(ArtikelControlControlMaske.Einkaufspreise);
			Eingabe(Feld<TextBoxKontakt>(m, "TextBoxLieferant"), "300");
			Feld<DoubleTextBox>(m, "TextBoxLieferantPreis").Text = "1,2";
			Seite(ArtikelControlControlMaske.Fremdsprachen);
			Feld<TextBox>(m, "TextBoxSpracheBezeichnung").Text = "Schraube (de)";
			Klick(m, "Speichern");
			// die Seiten zeigen die gespeicherten Posten der gewählten Preisliste und Sprache
			Assert.Equal("2,50", Feld<DoubleTextBox>(m, "TextBoxPreislistePreis").Text);
			Assert.Equal("Schraube (de)", Feld<TextBox>(m, "TextBoxSpracheBezeichnung").Text);

			Artikel a = Gespeichert("1");
			Assert.Equal("Schraube", ((ArtikelItem)a).Bezeichnung);
			Assert.Equal("9001234567890", a.Artikelzusatzdaten.EAN_Nummer);
			Assert.Equal(2.5, ((PreislisteItem)a.Preislisten[0]).Verkaufspreis);
			Assert.Equal(new double[] { 10, 2 }, new double[] { a.Artikelstaffelpreise.Ab_Menge1, a.Artikelstaffelpreise.Preis1 });
			Assert.Equal(1.2, ((EinkaufspreisItem)a.Einkaufspreise[0]).Einkaufspreis);
			Assert.Equal("Holz AG", ((EinkaufspreisItem)a.Einkaufspreise[0]).Lieferant.Zuname);
			Assert.Equal("Schraube (de)", ((FremdSpracheItem)a.FremdSprachen[0]).Bezeichnung);
			Assert.Equal(new int[] { 1, 1, 1 }, new int[] { a.Preislisten.Count, a.Einkaufspreise.Count, a.FremdSprachen.Count });

			// Kopie mit der nächsten Nummer und eigenem Code
			Klick(m, "Artikel kopieren");
			Seite(ArtikelControlControlMaske.Artikeldaten);
			Feld<TextBox>(m, "TextBoxArtikelcodeWert").Text = "S2";
			Klick(m, "Speichern");
			// The copy got number 2 and keeps the description of the original.
			Assert.Equal("Schraube", ((ArtikelItem)Gespeichert("2")).Bezeichnung);
			Assert.Equal("2", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);

			Eingabe(Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer"), "1");
			Assert.Equal("S1", Feld<TextBox>(m, "TextBoxArtikelcodeWert").Text);
			TextBoxArtikel farbe = new TextBoxArtikel();
			farbe.SearchColumn = ArtikelViewListSortColumns.ArtikelCodeColorit;
			farbe.ArtikelItemView = Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").ArtikelItemView;
			Assert.Equal("S1", farbe.Text);
			// Searching by article code S2 moves the form to article 2.
			Eingabe(Feld<TextBoxArtikelCode>(m, "TextBoxArtikelCode").TextBoxArtikelCodeNormal, "S2");
			Assert.Equal("2", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);
			// Stock is written straight into the stock table for article 1, so the search by EAN
			// then shows it as 7,50.
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, Bestand) VALUES (NEWID(), '" + a.ID + "', 7.5)"));
			Eingabe(Feld<TextBox>(m, "TextBoxEAN"), "9001234567890");
			Assert.Equal("1", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);
			Assert.Equal("7,50", Feld<DoubleTextBox>(m, "TextBoxBestand").Text);

			Klick(m, "Letzter Artikel");
			Assert.Equal("2", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);
			Klick(m, "Rückwärts");
			// The second step back, already at the first article, stays on it.
			Klick(m, "Rückwärts");
			Assert.Equal("1", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);
			Klick(m, "Vorwärts");
			// Deletes article 2, after which the form shows article 1.
			Klick(m, "Löschen");
			Assert.True(Gespeichert("2").Empty);
			Assert.Equal("1", Feld<TextBoxArtikel>(m, "TextBoxArtikelnummer").Text);
		}

		[Fact]
		public void Preis_nach_Wechsel_der_Preisliste_nur_in_der_gewählten()
		{
			// The form is shown so that Focus can move the input focus and the price field is
			// really left before the list changes; a control on a form that is not shown cannot
			// take the focus.
			Form f = new Form();
			f.Controls.Add(m);
			f.Show();
			Klick(m, "Neuer Artikel");
			Seite(ArtikelControlControlMaske.Preislisten);
			DoubleTextBox preis = Feld<DoubleTextBox>(m, "TextBoxPreislistePreis");
			ComboBox liste = Feld<ComboBox>(m, "ComboBoxPreisliste");
			preis.Focus();
			preis.Text = "1,4";
			liste.Focus();
			liste.SelectedIndex = 1;
			preis.Focus();
			preis.Text = "1,2";
			liste.Focus();	// das Feld verlassen
			Klick(m, "Speichern");
			f.Close();
			// Each list keeps its own price: 1.4 in the first list and 1.2 in the one selected
			// afterwards.
			Assert.Equal(new[] { 1.4, 1.2 }, Gespeichert("1").Preislisten.Cast<PreislisteItem>().Select(p => p.Verkaufspreis));
		}

		[Fact]
		public void Bemerkung_über_die_Seite_Bemerkungen()
		{
			Klick(m, "Neuer Artikel");
			// Saving an empty article first means the remark is stored by a second save of an
			// existing article.
			Klick(m, "Speichern");
			Seite(ArtikelControlControlMaske.Bemerkungen);
			Feld<TextBox>(m, "TextBoxBemerkungen").Text = "nur auf Bestellung";
			Feld<CheckBox>(m, "CheckBoxWichtigeBemerkung").Checked = true;
			Klick(m, "Speichern");

			ArtikelItem a = Gespeichert("1");
			Assert.Equal("nur auf Bestellung", a.Bemerkung);
			Assert.True(a.WichtigeBemerkung);
		}
	}
}
