namespace DAL.Vertreterprovision
{
    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum VertreterprovisionViewListSortColumns
    {
        /// <summary>
        /// Kunde is 0 and Artikelcode is 5, so inserting a member renumbers later ones.
        /// </summary>
        Kunde,
        Preisliste,
        Warengruppe,
        Artikelnummer,
        Artikelbezeichnung,
        Artikelcode
    }
    
}
