/*
 * Named sort keys for price list entries, numbered 0 to 5 in declaration order.
 */
namespace DAL.Artikel
{
	public enum PreislisteViewListSortColumns
	{
		Preisliste,
		Artikelnummer,
		Artikelbezeichnung,
		GültikkeitAb,
		Verkaufspreis,
		Währung
	}
}
