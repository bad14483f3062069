namespace DAL.Kontakt
{
    public enum Adressart
	{
        Kunden = 0,           // Adressart ist "Kunden"
        Lieferanten = 1,      // Adressart ist "Lieferanten"
        Mitarbeiter = 2,      // Adressart ist "Mitarbeiter"
        Vertreter = 3,        // Adressart ist "Vertreter"
		/// <summary>
		/// Alle takes value 4, right after the four concrete address types 0 to 3.
		/// </summary>
		Alle = 4
	}

    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum KontaktViewListSortColumns
    {
        /// <summary>
        /// Implicit values run 0 to 9 in declaration order, so inserting a column renumbers later
        /// ones.
        /// </summary>
        KontaktNummer,
        Adressart,
        MatchCode,
        Adressgruppe,
        PLZ,
        Ort,
        Zuname,
        Vorname,
        Telefon,
        Email
    }

    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum KundeninfoViewListSortColumns
    {
        Rechnungsnummer,
        Rechnungsdatum,
        Bezeichnung,
        Menge,
        Währung,
        Preis,
        Positionswert
    }

}
