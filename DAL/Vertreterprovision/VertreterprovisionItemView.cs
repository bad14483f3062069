using System.Data;
using DAL.Artikel;
using DAL.Common;

namespace DAL.Vertreterprovision
{
    /// <summary>
    /// Datenzeile der Artikelprovisionsansicht.
    /// </summary>
	public class VertreterprovisionItemView : DALItemView
	{
		/// <summary>
		/// Kunden Kurzbezeichnung.
		/// </summary>
		public readonly string Kunde;

        /// <summary>
        /// Preislisten Kurzbezeichnung.
        /// </summary>
        public readonly string Preisliste;

        /// <summary>
        /// Warengruppen Kurzbezeichnung.
        /// </summary>
        public readonly string Warengruppe;

		/// <summary>
		/// Artikelnummer.
		/// </summary>
		public readonly string Artikelnummer;

		/// <summary>
		/// Artikelbezeichnung.
		/// </summary>
		public readonly string Artikelbezeichnung;

		/// <summary>
		/// Artikelcode.
		/// </summary>
		public readonly string Artikelcode;

		/// <summary>
		/// Erzeugt eine Datenzeile für die Artikelpreislistenberabeitung.
		/// </summary>
		/// <param name="drVertreterProvision">Datenzeile aus der Datenbank.</param>
		public VertreterprovisionItemView(DataRow drVertreterProvision)
			: base(drVertreterProvision)
		{
			// The direct string casts throw if a column holds DBNull, so the underlying query must
			// deliver non-null values for all six columns.
			Kunde = (string)drVertreterProvision["Kunde"];
            Preisliste = (string)drVertreterProvision["Preisliste"];
            Warengruppe = (string)drVertreterProvision["Warengruppe"];
			// Only Artikelnummer is passed through ArtikelnummerConverter for display. All other
			// fields are kept exactly as read from the row.
			Artikelnummer = ArtikelnummerConverter.ToView((string)drVertreterProvision["Artikelnummer"]);
			Artikelbezeichnung = (string)drVertreterProvision["Artikelbezeichnung"];
			Artikelcode = (string)drVertreterProvision["Artikelcode"];
		}
	}
}
