/*
 * Named sort keys for purchase price lists, numbered 0 to 2 in declaration order.
 */
namespace DAL.Artikel
{
	public enum EinkaufspreisViewListSortColumns
	{
		Lieferant,
		Einkaufspreis,
		Währung
	}
}
