namespace DAL.Postleitzahlen
{
    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum PLZViewListSortColumns
    {
        /// <summary>
        /// PLZ is 0 and Ort is 1, so reordering swaps their numeric values.
        /// </summary>
        PLZ,
        Ort
    }
}
