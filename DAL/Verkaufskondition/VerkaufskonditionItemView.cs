/*
 * A read-only display snapshot of a sales condition with its price list, product group and article
 * fields. It is built either from a row of the list query or from a loaded VerkaufskonditionItem.
 */
using System.Data;

using DAL.Common;
using DAL.Kontakt;
using DAL.Artikel;
using DAL.Konstante;
using DAL.Stammdaten;

namespace DAL.Verkaufskondition
{
	public class VerkaufskonditionItemView : DALItemView
	{
		public readonly string	Preisliste;
		public readonly string	Warengruppe;
		public readonly string	Artikelnummer;
		public readonly string Artikelbezeichnung;
		public readonly string Artikelcode;

		public VerkaufskonditionItemView(DataRow drVerkaufskondition): base(drVerkaufskondition)
		{
			// Each named column must hold a string; a DBNull value makes the cast throw.
			Preisliste = (string) drVerkaufskondition["Preisliste"];
			Warengruppe = (string) drVerkaufskondition["Warengruppe"];
			// The stored article number is turned into its display form here, while the item
			// constructor takes ArtikelnummerView as it is.
			Artikelnummer = ArtikelnummerConverter.ToView((string) drVerkaufskondition["Artikelnummer"]);
			Artikelbezeichnung = (string) drVerkaufskondition["Artikelbezeichnung"];
			Artikelcode = (string) drVerkaufskondition["Artikelcode"];
		}

		public VerkaufskonditionItemView(VerkaufskonditionItem VerkaufskonditionItem): base(VerkaufskonditionItem.ID)
		{
			Preisliste = VerkaufskonditionItem.Preisliste.ToString();
			Warengruppe = VerkaufskonditionItem.Warengruppe.ToString();
			Artikelnummer = VerkaufskonditionItem.Artikel.ArtikelnummerView;
			Artikelbezeichnung = VerkaufskonditionItem.Artikel.Bezeichnung;
			Artikelcode = VerkaufskonditionItem.Artikel.ArtikelCode;
		}
	}
}
