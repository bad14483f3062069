namespace DAL.Textbaustein
{
    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum TextbausteinViewListSortColumns
    {
        /// <summary>
        /// Kennung is 0, and inserting a member shifts every later value.
        /// </summary>
        Kennung,
        Nummer,
        Bezeichnung,
        Text
    }

}
