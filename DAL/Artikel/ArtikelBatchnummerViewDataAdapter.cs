/*
 * Named sort keys for article batch number lists, numbered 0 to 4 in declaration order.
 */
namespace DAL.Artikel
{
	public enum ArtikelBatchnummerViewListSortColumns
	{
		Batchnummer,
		ArtikelNummer,
		MatchCode,
		Bezeichnung,
		ErstelltAm
	}
}
