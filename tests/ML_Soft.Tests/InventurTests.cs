/*
 * Builds a company with two stock locations and three articles, and writes stock quantities
 * straight into the stock table. It then drives the inventory masks: taking over stock as of a
 * cut-off date, counting and saving, devaluing, zeroing negative stock, posting and deleting.
 * Results are read back with scalar SQL whose table placeholders are replaced for the company.
 * Four of the five tests take over stock first, and later steps work on the inventory rows it
 * creates.
 */
using System;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Inventur.Forms;
using DAL.Konstante;
using DAL.Konstante.Forms;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Inventur über ihre Masken: Artikelbestand übernehmen, zählen und speichern, abwerten,
	/// negativen Bestand auf 0 setzen, endgültig buchen und löschen.
	/// Drei Artikel in zwei Lagern: 1 mit 10 in Lager 1, 2 mit 5 in Lager 1 und -3 in Lager 2, 3 mit 0 in Lager 2.
	/// </summary>
	public class InventurTests
	{
		/// <summary>
		/// Each test instance gets a fresh database and company.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();
		private readonly DateTime Stichtag = new DateTime(2024, 12, 31);
		private readonly Guid Lager1, Lager2;
		private readonly Guid[] Artikel = new Guid[3];

		public InventurTests()
		{
			Konstante lager = new Konstante(fd.Database.ServerConnection, fd.Tabellennamen);
			lager.Refresh(KonstanteKennung.Lagernummer, 1);
			// Lager1 is read before Copy, because the same object then holds the saved copy, whose
			// ID becomes Lager2.
			Lager1 = lager.ID;
			lager.Copy();
			lager.Update();
			Lager2 = lager.ID;
			for (int i = 0; i < 3; i++)
			{
				Artikel a = new Artikel(fd);
				// The articles are numbered "1" to "3", each with purchase price 2.
				a.New((i + 1).ToString(), fd.Standardwerte);
				((ArtikelItem)a).Bezeichnung = "Artikel " + (i + 1);
				((ArtikelItem)a).Einstandspreis = 2;
				a.Update();
				Artikel[i] = a.ID;
			}
			// Four stock rows: one for article 1, two for article 2 and one row of zero for
			// article 3.
			Lagermenge(0, Lager1, 10);
			Lagermenge(1, Lager1, 5);
			Lagermenge(1, Lager2, -3);
			Lagermenge(2, Lager2, 0);
		}

		#region Hilfsmethoden
		private void Lagermenge(int Artikel, Guid Lager, double Bestand)
		{
			// Each row gets a fresh ID and place A1, and the quantity is written straight into the
			// SQL text.
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("INSERT INTO $LAGERMENGEN$ (ID, ArtikelID, LagerID, Lagerplatz, Bestand) VALUES ('"
				+ Guid.NewGuid() + "', '" + this.Artikel[Artikel] + "', '" + Lager + "', 'A1', " + Bestand + ")"));
		}

		private object Wert(string Sql)
		{
			return fd.Database.ServerConnection.ExecuteScalar(fd.Tabellennamen.ReplaceTablenames(Sql));
		}

		private double Bestand(int Artikel, Guid Lager)
		{
			// The unboxing cast needs exactly a double back, and it throws if no row matches.
			return (double)Wert("SELECT Bestand FROM $LAGERMENGEN$ WHERE ArtikelID = '" + this.Artikel[Artikel] + "' AND LagerID = '" + Lager + "'");
		}

		/// <summary>
		/// Returns the result label text, which begins with the number of rows taken over.
		/// </summary>
		private string Übernehmen(bool NurBewegteArtikel)
		{
			ArtikelbestandControl c = Erzeugt(new ArtikelbestandControl(fd));
			Feld<DateTimePicker>(c, "DateTimePickerStichtag").Value = Stichtag;
			Feld<Teslab.YesNoControl.YesNoControl>(c, "YesNoControlNurBewegteArtikel").Value = NurBewegteArtikel;
			Klick(c, "Artikelbestand übernehmen");
			return Feld<Label>(c, "LabelErgebnis").Text;
		}
		#endregion

		[Fact]
		public void ArtikelbestandNurBewegteDannAlleOhneDoppelte()
		{
			// Three stock rows are taken, then one more, then none: 3 + 1 + 0 = 4 inventory rows,
			// with no row taken twice.
			Assert.StartsWith("3 Zeilen", Übernehmen(true));
			Assert.StartsWith("1 Zeilen", Übernehmen(false));
			Assert.StartsWith("0 Zeilen", Übernehmen(false));
			Assert.Equal(4, Wert("SELECT COUNT(*) FROM $INVENTUR$"));
			// Negative stock is carried into the inventory unchanged as -3.
			Assert.Equal(-3.0, Wert("SELECT i.Inventurbestand FROM $INVENTUR$ i, $KONSTANTEN$ lg WHERE lg.ID = i.LagerID AND lg.Nummer = 2 AND i.Bezeichnung = 'Artikel 2'"));
		}

		[Fact]
		public void ZählenSpeichernUndEndgültigBuchen()
		{
			Übernehmen(false);
			InventurControl c = Erzeugt(new InventurControl(fd));
			Klick(c, "Suchen");
			DALItemListView liste = Feld<DALItemListView>(c, "ListViewInventur");
			// One list row for each of the four inventory rows.
			Assert.Equal(4, liste.ItemCount);
			// Warengruppe, Artikelnummer: Zeile 0 ist Artikel 1
			liste.SelectedItem = 0;
			Assert.Equal(10, Feld<Teslab.DoubleTextBox.DoubleTextBox>(c, "TextBoxInventurbestand").Value);
			Feld<Teslab.DoubleTextBox.DoubleTextBox>(c, "TextBoxInventurbestand").Value = 8;
			Feld<Teslab.DoubleTextBox.DoubleTextBox>(c, "TextBoxInventurPreis").Value = 2.5;
			Feld<TextBox>(c, "TextBoxBemerkung").Text = "Bruch";
			Klick(c, "Speichern");
			Assert.Equal(8.0, Wert("SELECT Inventurbestand FROM $INVENTUR$ WHERE ArtikelID = '" + Artikel[0] + "'"));
			Assert.Equal("Bruch", Wert("SELECT Bemerkung FROM $INVENTUR$ WHERE ArtikelID = '" + Artikel[0] + "'"));

			// zwischen Stichtag und Buchung gehen 4 Stück ab: sie bleiben abgebucht
			fd.Database.ExecuteSQLQuery(fd.Tabellennamen.ReplaceTablenames("UPDATE $LAGERMENGEN$ SET Bestand = 6 WHERE ArtikelID = '" + Artikel[0] + "'"));
			Klick(c, "Endgültige Inventur buchen");
			Assert.Equal(4, Bestand(0, Lager1));
			// Article 2 in location 1 was counted as its stock, so it stays at 5.
			Assert.Equal(5, Bestand(1, Lager1));
			// Posting a second time does not apply the count again, so the stock stays at 4.
			Klick(c, "Endgültige Inventur buchen");
			Assert.Equal(4, Bestand(0, Lager1));
		}

		[Fact]
		public void AbwertungNurImLagerbereich()
		{
			Übernehmen(false);
			InventurAbwertungControl c = Erzeugt(new InventurAbwertungControl(fd));
			// Location 2 holds two inventory rows, article 2 and article 3, which the "2 Zeilen"
			// result confirms.
			Feld<ComboBoxKonstante>(c, "ComboBoxLagerVon").SelectedKonstanteNummer = 2;
			Feld<Teslab.DoubleTextBox.DoubleTextBox>(c, "TextBoxAbwertung").Value = 30;
			Feld<TextBox>(c, "TextBoxBemerkung").Text = "Ladenhüter";
			Klick(c, "Abwerten");
			Assert.StartsWith("2 Zeilen", Feld<Label>(c, "LabelErgebnis").Text);
			// The two rows of location 2 sum to 60, while location 1's rows exist but sum to 0.
			Assert.Equal(60.0, Wert("SELECT SUM(Abwertung) FROM $INVENTUR$ WHERE LagerID = '" + Lager2 + "' AND Bemerkung = 'Ladenhüter'"));
			Assert.Equal(0.0, Wert("SELECT SUM(Abwertung) FROM $INVENTUR$ WHERE LagerID = '" + Lager1 + "'"));
		}

		[Fact]
		public void NegativenBestandAufNullSetzen()
		{
			NegativBestandNullControl c = Erzeugt(new NegativBestandNullControl(fd));
			Klick(c, "Negativen Bestand auf 0 setzen");
			// Only article 2's -3 in location 2 is negative, so only one quantity changes, and
			// location 1's 5 stays.
			Assert.StartsWith("1 Lagermengen", Feld<Label>(c, "LabelErgebnis").Text);
			Assert.Equal(0, Bestand(1, Lager2));
			Assert.Equal(5, Bestand(1, Lager1));
		}

		[Fact]
		public void InventurLöschenNachFrage()
		{
			Übernehmen(false);
			InventurLöschenControl c = Erzeugt(new InventurLöschenControl(fd));
			// Answering No to the prompt keeps all 4 rows.
			Antworten(DialogResult.No, () => Klick(c, "Inventur löschen"));
			Assert.Equal(4, Wert("SELECT COUNT(*) FROM $INVENTUR$"));

			Antworten(DialogResult.Yes, () => Klick(c, "Inventur löschen"));
			Assert.Equal(0, Wert("SELECT COUNT(*) FROM $INVENTUR$"));
			// After deletion no cut-off dates remain.
			Assert.Empty(InventurBereichControl.Stichtage(fd));
		}
	}
}
