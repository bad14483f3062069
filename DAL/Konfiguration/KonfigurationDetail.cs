/*
 * Declares the keys for configuration parameters as an enum whose numeric values are implicit and
 * follow declaration order.
 */
namespace DAL.Konfiguration
{
    /// <summary>
    ///  Alle Schlüssel, die für Konfigurationsparameter verwendet werden
    /// </summary>
    public enum KonfigurationKennung
    {
        /// <summary>
        /// Beleganzahl is 0 and each later member is one higher, so Firmenlogo2Pfad is 22.
        /// </summary>
        Beleganzahl,
        Belegnummer,
        Belege,
        Sofortdruck,
        DatumAlsLieferdatum,
        GedruckteRechnungÄnderbar,
        ValutadatumJN,
        Auftragsbestätigung,
        Lieferschein,
        Rechnung,
        Werbetext,
        Formulartext,
        TA_ResetRückstandsmengen,
        TA_DeleteIndividualtexte,
        TA_AufträgeArchivieren,
        LagerabbuchungBeiLSDruck,
        Einzelstückverwaltung,
        FirmenlogoPfad,
        PreisAnfangPos,
        Angebot,
        Bestellung,
        VertreterAndrucken,
        /// <summary>
        /// Adding a key after this one leaves every earlier value unchanged; inserting or
        /// reordering members elsewhere shifts the values of all later ones.
        /// </summary>
        Firmenlogo2Pfad
    }
}
