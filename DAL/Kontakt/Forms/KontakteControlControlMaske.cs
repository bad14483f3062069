/*
 * Enumerates five contact masks, from Kontaktdaten through Kundeninfo, as named enum values.
 */
namespace DAL.Kontakt.Forms
{
	public enum KontakteControlMaske
	{
		Kontaktdaten,
		Zusatzdaten,
		Aktivitäten,
		Bemerkungen,
		Kundeninfo
	}
}
