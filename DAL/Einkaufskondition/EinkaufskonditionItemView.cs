/*
 * Carries the display values of one Einkaufskondition, built either from a list-query row or from
 * a loaded EinkaufskonditionItem. The row path passes the stored Artikelnummer through
 * ArtikelnummerConverter.ToView. The item path takes the article's ArtikelnummerView and the
 * ToString text of Preisliste and Warengruppe.
 */
using System.Data;
using DAL.Common;
using DAL.Artikel;
using DAL.Stammdaten;

namespace DAL.Einkaufskondition
{
	public class EinkaufskonditionItemView : DALItemView
	{
		#region public
		public readonly string Preisliste;
		public readonly string Warengruppe;
		public readonly string Artikelnummer;
		public readonly string Artikelbezeichnung;
		public readonly string Artikelcode;

		public EinkaufskonditionItemView(DataRow drEinkaufskondition)
			: base(drEinkaufskondition)
		{
			// Each column is cast straight to string, so a DBNull value in any of these columns
			// throws InvalidCastException.
			Preisliste = (string)drEinkaufskondition["Preisliste"];
			Warengruppe = (string)drEinkaufskondition["Warengruppe"];
			Artikelnummer = ArtikelnummerConverter.ToView((string)drEinkaufskondition["Artikelnummer"]);
			Artikelbezeichnung = (string)drEinkaufskondition["Artikelbezeichnung"];
			Artikelcode = (string)drEinkaufskondition["Artikelcode"];
		}

		public EinkaufskonditionItemView(EinkaufskonditionItem EinkaufskonditionItem)
			: base(EinkaufskonditionItem.ID)
		{
			Preisliste = EinkaufskonditionItem.Preisliste.ToString();
			Warengruppe = EinkaufskonditionItem.Warengruppe.ToString();
			Artikelnummer = EinkaufskonditionItem.Artikel.ArtikelnummerView;
			Artikelbezeichnung = EinkaufskonditionItem.Artikel.Bezeichnung;
			Artikelcode = EinkaufskonditionItem.Artikel.ArtikelCode;
		}
		#endregion
	}
}
