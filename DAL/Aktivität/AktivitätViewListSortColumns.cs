/*
 * Named sort keys for activity lists, numbered 0 to 6 in declaration order.
 */
namespace DAL.Aktivität
{
	public enum AktivitätViewListSortColumns
	{
		Status,
		Kontakt,
		Verantwortlicher,
		Beschreibung,
		Termin,
		Bemerkung,
		Erfasser
	}
}
