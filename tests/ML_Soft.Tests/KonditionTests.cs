/*
 * Runs the purchase and sales condition masks and the billing-address mask the way a user would:
 * create, save, open a fresh mask to page to the record, change it and delete it. Every check
 * after a save uses a new mask instance, so values must come back from the database. The theory
 * runs the same steps for a supplier's purchase conditions and a customer's sales conditions.
 * Field and button names are built from its parameters.
 */
using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Einkaufskondition.Forms;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Rechnungsanschrift.Forms;
using DAL.Verkaufskondition.Forms;
using Teslab.DoubleTextBox;
using Xunit;
using static ML_Soft.Tests.Masken;

namespace ML_Soft.Tests
{
	/// <summary>
	/// Die Masken der Einkaufs- und Verkaufskonditionen und der Rechnungsanschriften,
	/// bedient über ihre Menüpunkte und Felder.
	/// </summary>
	public class KonditionTests
	{
		/// <summary>
		/// A fresh database for each test instance.
		/// </summary>
		private readonly FirmenDaten fd = new TestDatenbank().NeueFirma();

		[Theory]
		[InlineData("L", "Einkaufs", "Lieferantennummer")]
		[InlineData("K", "Verkaufs", "Kundennummer")]
		public void KonditionAnlegenBlätternÄndernLöschen(string Adressart, string Art, string Nummernfeld)
		{
			KontaktItem adresse = Adresse(fd, 300, Adressart, "Holz AG");
			NeuerArtikel(fd, "4711", "Schraube");
			// Each call builds a new mask of the kind Art chooses.
			Func<ControlBase> neueMaske = () => Erzeugt(Art == "Einkaufs" ? (ControlBase)new EinkaufskonditionControl(fd) : new VerkaufskonditionControl(fd));

			ControlBase c = neueMaske();
			// The condition is created for the address number entered here.
			Eingabe(Feld<TextBox>(c, "TextBox" + Nummernfeld), adresse.Kontaktnummer.ToString());
			Klick(c, "Neue " + Art + "kondition");
			Eingabe(Feld<TextBox>(c, "TextBoxArtikelnummer"), "4711");
			Feld<DoubleTextBox>(c, "TextBoxRabatt1").Text = "3";
			// The price is typed with a decimal comma, "1,25", and read back below as 1.25.
			Feld<DoubleTextBox>(c, "TextBox" + Art + "preis2").Text = "1,25";
			Klick(c, "Speichern");

			// eine neue Maske blättert zum Lieferanten bzw. Kunden mit Kondition
			c = neueMaske();
			// Paging forward from a fresh mask lands on the address that has the condition,
			// showing one row and the article's name.
			Klick(c, "Vorwärts");
			Assert.Equal(adresse.Kontaktnummer.ToString(), Feld<TextBox>(c, "TextBox" + Nummernfeld).Text);
			Assert.Equal(1, Feld<DALItemListView>(c, Art + "konditionenListView").ItemCount);
			Assert.Equal("Schraube", Feld<Label>(c, "LabelArtikelbezeichnung").Text);
			Assert.Equal(1.25, Feld<DoubleTextBox>(c, "TextBox" + Art + "preis2").Value);
			Feld<DoubleTextBox>(c, "TextBoxRabatt1").Text = "4";
			Klick(c, "Speichern");

			c = neueMaske();
			// The changed discount of 4 shows in a fresh mask. After Löschen, both this mask and a
			// further new one list no condition.
			Assert.Equal(4, Feld<DoubleTextBox>(c, "TextBoxRabatt1").Value);
			Klick(c, "Löschen");
			Assert.Equal(0, Feld<DALItemListView>(c, Art + "konditionenListView").ItemCount);
			Assert.Equal(0, Feld<DALItemListView>(neueMaske(), Art + "konditionenListView").ItemCount);
		}

		[Fact]
		public void RechnungsanschriftMitUIDNummerAnlegenBlätternÄndernLöschen()
		{
			// Customer 10 gets a UID number. Supplier 301 has none and is the address taken over
			// later.
			Kontakt huber = Adresse(fd, 10, "K", "Huber");
			huber.Kundenzusatzdaten.UID_NR = "ATU12345678";
			huber.Update();
			KontaktItem maier = Adresse(fd, 301, "L", "Maier");

			ControlBase c = Erzeugt<ControlBase>(new RechnungsanschriftControl(fd));
			Klick(c, "Neue Rechnungsanschrift");
			// Without a customer number, Neue leaves the name field disabled. Once the number is
			// entered, name and UID come from the customer.
			Assert.False(Feld<TextBox>(c, "TextBoxZuname").Enabled);
			Eingabe(Feld<TextBox>(c, "TextBoxKundennummer"), ((KontaktItem)huber).Kontaktnummer.ToString());
			Klick(c, "Neue Rechnungsanschrift");
			Assert.Equal("Huber", Feld<TextBox>(c, "TextBoxZuname").Text);
			Assert.Equal("ATU12345678", Feld<TextBox>(c, "TextBoxUIDNummer").Text);
			Feld<TextBox>(c, "TextBoxOrt").Text = "Graz";
			Klick(c, "Speichern");

			// eine neue Maske zeigt die erste Rechnungsanschrift; am Ende bleibt sie stehen
			c = Erzeugt<ControlBase>(new RechnungsanschriftControl(fd));
			Klick(c, "Vorwärts");
			Assert.Equal("Graz", Feld<TextBox>(c, "TextBoxOrt").Text);
			Assert.Equal("ATU12345678", Feld<TextBox>(c, "TextBoxUIDNummer").Text);
			// die Anschrift einer anderen Adresse übernehmen
			Eingabe(Feld<TextBox>(c, "TextBoxAnschriftnummer"), maier.Kontaktnummer.ToString());
			Feld<TextBox>(c, "TextBoxName2").Text = "Buchhaltung";
			Klick(c, "Speichern");

			c = Erzeugt<ControlBase>(new RechnungsanschriftControl(fd));
			Assert.Equal("Maier", Feld<TextBox>(c, "TextBoxZuname").Text);
			Assert.Equal("Buchhaltung", Feld<TextBox>(c, "TextBoxName2").Text);
			Klick(c, "Löschen");
			// After deletion the mask is empty. Erste then finds no billing address, so the name
			// field stays disabled.
			Assert.Equal("", Feld<TextBox>(c, "TextBoxName2").Text);
			Klick(c, "Erste");
			Assert.False(Feld<TextBox>(c, "TextBoxZuname").Enabled);
		}
	}
}
