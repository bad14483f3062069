/*
 * Named sort keys for purchase condition lists, numbered 0 to 4 in declaration order.
 */
namespace DAL.Einkaufskondition
{
	public enum EinkaufskonditionViewListSortColumns
	{
		Preisliste,
		Warengruppe,
		Artikelnummer,
		Artikelbezeichnung,
		Artikelcode
	}
}
