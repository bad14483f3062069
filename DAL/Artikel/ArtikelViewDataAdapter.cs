/*
 * Named sort keys for article lists, numbered 0 to 8 in declaration order.
 */
namespace DAL.Artikel
{
	public enum ArtikelViewListSortColumns
	{
		ArtikelNummer,
		MatchCode,
		Bezeichnung,
		Verkaufspreis,
		Warengruppe,
    ArtikelCode,
    ArtikelCodeNummer,
    ArtikelCodeSize,
    ArtikelCodeColorit
	}
}
