/*
 * Named sort keys for permission lists, numbered 0 to 2 in declaration order.
 */
namespace DAL.Berechtigung
{
	public enum BerechtigungViewListSortColumns
	{
		Benutzername,
		Benutzerrolle,
		Kontakt
	}
}
