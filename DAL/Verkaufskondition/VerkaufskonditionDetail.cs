namespace DAL.Verkaufskondition
{
    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum VerkaufskonditionViewListSortColumns
    {
        /// <summary>
        /// Implicit values 0 to 4 follow declaration order, so reordering renumbers them.
        /// </summary>
        Preisliste,
        Warengruppe,
        Artikelnummer,
        Artikelbezeichnung,
        Artikelcode
    }

}
