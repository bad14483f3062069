/*
 * Enumerates nine article masks, from Artikeldaten through Bemerkungen, as named enum values.
 */
namespace DAL.Artikel.Forms
{
	public enum ArtikelControlControlMaske
	{
		Artikeldaten,
		Zusatzdaten,
		Preislisten,
		Staffelpreise,
		Einkaufspreise,
		DiverseKennzeichen,
		Fremdsprachen,
		IndividuelleZusatzdaten,
		Bemerkungen
	}
}
