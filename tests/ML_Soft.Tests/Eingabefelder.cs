using System;
using System.Windows.Forms;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Vertreterprovision.Forms;
using ML_Soft.Tests;
using Xunit;

// Regeln der Eingabefelder und Listen, auf denen die Masken aufbauen.
public class Eingabefelder
{
	[Fact]
	public void Zahlenfeld_liest_deutsche_und_invariante_Eingaben_und_rundet()
	{
		// Provision 1 der Vertreterprovisionen: zwei Nachkommastellen, keine negativen Zahlen
		Control maske = new VertreterprovisionControl();
		Teslab.DoubleTextBox.DoubleTextBox feld = (Teslab.DoubleTextBox.DoubleTextBox)maske.Controls.Find("TextBoxProvision1", true)[0];

		feld.Text = "1.234,567";
		Assert.Equal(1234.57, feld.Value);
		feld.Text = "12.5";
		Assert.Equal(12.5, feld.Value);
		feld.Text = "-3";
		Assert.Equal(12.5, feld.Value);
		feld.Text = "";
		Assert.Equal(0, feld.Value);
		feld.Value = 7.125;
		Assert.Equal("7,13", feld.Text);
	}

	[Fact]
	public void Liste_findet_die_Nummer_aus_dem_Eingabetext_genau_oder_die_nächste()
	{
		// wie TextBoxKontakt (Eingabetaste: genau) und die Auswahl (F10: die nächste) in der Adressliste suchen
		FirmenDaten fd = new TestDatenbank().NeueFirma();
		Masken.Adresse(fd, 101, "K", "Huber");
		Masken.Adresse(fd, 120, "K", "Hubert");
		Masken.Adresse(fd, 130, "L", "Maier");
		KontaktViewList liste = fd.KontaktViewList;
		liste.SortColumn = KontaktViewListSortColumns.KontaktNummer;
		Func<int, int> nummer = i => ((KontaktItemView)liste[i]).Nummer;

		Assert.Equal(120, nummer(liste.IndexOf(KontaktViewListSortColumns.KontaktNummer, "120", true)));
		Assert.Equal(-1, liste.IndexOf(KontaktViewListSortColumns.KontaktNummer, "125", true));
		Assert.Equal(130, nummer(liste.IndexOf(KontaktViewListSortColumns.KontaktNummer, "125", false)));
		Assert.Equal(-1, fd.KundenViewList.IndexOf(KontaktViewListSortColumns.KontaktNummer, "130", true));
	}
}
