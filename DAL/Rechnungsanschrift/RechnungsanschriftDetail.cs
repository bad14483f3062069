namespace DAL.Rechnungsanschrift
{
    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum RechnungsanschriftViewListSortColumns
    {
        /// <summary>
        /// Implicit values 0 to 4 follow declaration order, so reordering changes them.
        /// </summary>
        KontaktNummer,
        PLZ,
        Ort,
        Zuname,
        Vorname
    }
}
