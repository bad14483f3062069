using DBAL;
using DAL.Common;

namespace DAL.Konstante
{
    /// <summary>
    ///  Alle Schlüssel, die für Konstanten verwendet werden
    /// </summary>
    public enum KonstanteKennung
    {
        /// <summary>
        /// Values are implicit and counted from 0 in declaration order. Inserting or removing a
        /// member shifts the number of every later member.
        /// </summary>
        Adressart,
        AktivitätBeschreibung,
        AktivitätStatus,
        Anrede,
        Auftragsart,
        Bankverbindungstext,
        Bestellart,
        Branche,
        Benutzerrolle,
        Erlöskonto,
        Erlöskontogruppe,
        Etikettenformular,
        FibuVersion,
        FibuJahr,
        FibuMandant,
        FibuPfad,
        FibuSammelKZ,
        Kundengruppe,
        Lagerbewegung,
        Lagernummer,
        Leitkennziffer,
        Lieferbedingung,
        Lieferantengruppe,
        Mahnueberschrift,
        Mahnspesen,
        Mahnkopf,
        Mengeneinheit,
        Nation,
        Pfadnamen,
        Preiscode,
        Preisliste,
        Projektschalter,
        Rechnungsart,
        Sprache,
        Umsatzsteuerschlüssel,
        Umsatzsteuergruppe,
        Umsatzsteuerbefreiungstext,
        Verkaufsgebiet,
        Versandart,
        Währung,
        Wareneinkaufskonto,
        Wareneinkaufskontogruppe,
        Warengruppen,
        Werbecode,
        Zahlungsbedingung,
        Materialart,
        ArtikelOberflaeche,
        ArtikelAbriebGruppe,
        Scanner,
        Statistik
    }

    /// <summary>
    ///  Liste der Spalten des Anzeige-Views
    /// </summary>
    public enum KonstanteViewListSortColumns
    {
        /// <summary>
        /// Same order as the column headings in Konstantenliste.Spalten.
        /// </summary>
        Kennung,
        Nummer,
        Bezeichnung,
        Wert
    }

    /// <summary>
    ///  Verrechnungsmenge eines Preiscodes
    /// </summary>
    public enum PreiscodeVerrechnungsmenge
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member.
        /// </summary>
        perHundert = 1,
        perTausend = 2,
        FixPreis = 3
    }

    /// <summary>
    ///  Erlaubte Projektschalter-Schlüssel
    /// </summary>
    public enum ProjektschalterID
    {
        /// <summary>
        /// The numbers are explicit, so members may be reordered freely, but changing a number
        /// changes which key the member stands for. The gaps between 2, 99 and 101 are part of the
        /// key scheme.
        /// </summary>
        ProgrammUpdateDurchführen = 0,                      // Programmupdate wird im Hauptprogramm durchgeführt
        AuftragsrabattArt = 1,                              // Auftragsrabatt: 0 für einfach, 1 für linear
        Branche = 2,                                        // hier kann die Anwendungsbranche gespeichert werden (siehe ModulConstant: Konstante_Bereich_keiner, Konstante_Bereich_Druckerei, Konstante_Bereich_Steinmetz)
        KundenspezifischeAnpassung = 99,                    // KundenspezifischeAnpassung (siehe ModulConstant: Projektschalter_Kundenspezifisch_keine, ...)

        // Druckerei
        PositLieferMengeAnzeigen = 101,
        AuftragsBezeichnungAnzeigen = 102,
        InventurMenge0 = 103,
        DatenEinlesenAb = 104,

        // ab hier ist die Zählung in den bestehenden Software getrennt
        PositionsPreisNichtNeuBerechnen = 105,              // Positionsenpreis darf beim Ändern (Position verschieben!) nicht neu ermittelt werden
        SonderfunktionFenster = 106,                        // Sonderfunktionen im Menü: enthält "SCANNER", "MOOSBURGER", "CS1504"
        VELNOLOR_MIT_ARTIKEL_CODE = 107                     // enthält "VELNOLOR": Artikel über den Artikelcode statt der Artikelnummer wählen
    }

}
