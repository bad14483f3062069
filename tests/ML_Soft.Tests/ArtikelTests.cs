using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Common.DBAL;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Kontakt.Forms;
using Teslab.DoubleTextBox;
using Xunit;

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
			fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Adressen + " (ID, Nummer, MatchCode, Zuname, Art) VALUES (NEWID(), 300, 'HOLZ', 'Holz AG', 'L')");
			fd.Database.ExecuteSQLQuery("INSERT INTO " + fd.Tabellennamen.Konstanten + " (ID, Kennung, Nummer, Bezeichnung, Wert) VALUES (NEWID(), 'PREISLISTE', 2, 'Wiederverkauf', 'WV')");
			m = new ArtikelControl(fd);
			m.CreateControl();
		}

		#region Bedienung
		private void Klick(string Menüpunkt)
		{
			foreach (MenuItem mi in m.MenuItems)
				if (mi.Text == Menüpunkt) { mi.PerformClick(); return; }
			throw new ArgumentException(Menüpunkt);
		}

		private T Feld<T>(string Name) where T : Control
		{
			return (T)m.Controls.Find(Name, true)[0];
		}

		private void Seite(ArtikelControlControlMaske Maske)
		{
			Feld<TabControl>("TabControlMasken").SelectedIndex = (int)Maske;
		}

		/// <summary>
		/// Tippt den Text ins Feld und drückt die Eingabetaste.
		/// </summary>
		private static void Eingabe(Control Feld, string Text)
		{
			Feld.Text = Text;
			BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
			if (!(bool)typeof(Control).GetMethod("ProcessDialogKey", f).Invoke(Feld, new object[] { Keys.Return }))
				typeof(Control).GetMethod("OnKeyDown", f).Invoke(Feld, new object[] { new KeyEventArgs(Keys.Return) });
		}

		private Artikel Gespeichert(string Nummer)
		{
			Artikel a = new Artikel(fd);
			a.Refresh(ArtikelnummerConverter.ToDBValue(Nummer), FetchDirection.Exact);
			return a;
		}
		#endregion

		[Fact]
		public void Artikel_neu_mit_Preisen_suchen_kopieren_blättern_löschen()
		{
			Klick("Neuer Artikel");
			Feld<TextBox>("TextBoxBezeichnung").Text = "Schraube";
			Feld<TextBox>("TextBoxArtikelcodeWert").Text = "S1";
			Seite(ArtikelControlControlMaske.Zusatzdaten);
			Feld<TextBox>("TextBoxEANNummer").Text = "9001234567890";
			Seite(ArtikelControlControlMaske.Preislisten);
			Feld<DoubleTextBox>("TextBoxPreislistePreis").Text = "2,5";
			Seite(ArtikelControlControlMaske.Staffelpreise);
			Feld<DoubleTextBox>("TextBoxAbMenge1").Text = "10";
			Feld<DoubleTextBox>("TextBoxPreis1").Text = "2";
			Seite(ArtikelControlControlMaske.Einkaufspreise);
			Eingabe(Feld<TextBoxKontakt>("TextBoxLieferant"), "300");
			Feld<DoubleTextBox>("TextBoxLieferantPreis").Text = "1,2";
			Seite(ArtikelControlControlMaske.Fremdsprachen);
			Feld<TextBox>("TextBoxSpracheBezeichnung").Text = "Schraube (de)";
			Klick("Speichern");
			// die Seiten zeigen die gespeicherten Posten der gewählten Preisliste und Sprache
			Assert.Equal("2,50", Feld<DoubleTextBox>("TextBoxPreislistePreis").Text);
			Assert.Equal("Schraube (de)", Feld<TextBox>("TextBoxSpracheBezeichnung").Text);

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
			Klick("Artikel kopieren");
			Seite(ArtikelControlControlMaske.Artikeldaten);
			Feld<TextBox>("TextBoxArtikelcodeWert").Text = "S2";
			Klick("Speichern");
			Assert.Equal("Schraube", ((ArtikelItem)Gespeichert("2")).Bezeichnung);
			Assert.Equal("2", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);

			Eingabe(Feld<TextBoxArtikel>("TextBoxArtikelnummer"), "1");
			Assert.Equal("S1", Feld<TextBox>("TextBoxArtikelcodeWert").Text);
			Eingabe(Feld<TextBoxArtikelCode>("TextBoxArtikelCode").TextBoxArtikelCodeNormal, "S2");
			Assert.Equal("2", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, Bestand) VALUES (NEWID(), '" + a.ID + "', 7.5)"));
			Eingabe(Feld<TextBox>("TextBoxEAN"), "9001234567890");
			Assert.Equal("1", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);
			Assert.Equal("7,50", Feld<DoubleTextBox>("TextBoxBestand").Text);

			Klick("Letzter Artikel");
			Assert.Equal("2", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);
			Klick("Rückwärts");
			Klick("Rückwärts");
			Assert.Equal("1", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);
			Klick("Vorwärts");
			Klick("Löschen");
			Assert.True(Gespeichert("2").Empty);
			Assert.Equal("1", Feld<TextBoxArtikel>("TextBoxArtikelnummer").Text);
		}

		[Fact]
		public void Preis_nach_Wechsel_der_Preisliste_nur_in_der_gewählten()
		{
			Form f = new Form();
			f.Controls.Add(m);
			f.Show();
			Klick("Neuer Artikel");
			Seite(ArtikelControlControlMaske.Preislisten);
			DoubleTextBox preis = Feld<DoubleTextBox>("TextBoxPreislistePreis");
			ComboBox liste = Feld<ComboBox>("ComboBoxPreisliste");
			preis.Focus();
			preis.Text = "1,4";
			liste.Focus();
			liste.SelectedIndex = 1;
			preis.Focus();
			preis.Text = "1,2";
			liste.Focus();	// das Feld verlassen
			Klick("Speichern");
			f.Close();
			Assert.Equal(new[] { 1.4, 1.2 }, Gespeichert("1").Preislisten.Cast<PreislisteItem>().Select(p => p.Verkaufspreis));
		}

		[Fact]
		public void Bemerkung_über_die_Seite_Bemerkungen()
		{
			Klick("Neuer Artikel");
			Klick("Speichern");
			Seite(ArtikelControlControlMaske.Bemerkungen);
			Feld<TextBox>("TextBoxBemerkungen").Text = "nur auf Bestellung";
			Feld<CheckBox>("CheckBoxWichtigeBemerkung").Checked = true;
			Klick("Speichern");

			ArtikelItem a = Gespeichert("1");
			Assert.Equal("nur auf Bestellung", a.Bemerkung);
			Assert.True(a.WichtigeBemerkung);
		}
	}
}
