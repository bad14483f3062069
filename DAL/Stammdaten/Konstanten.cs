/*
 * Gives access to lists of constants grouped by a KonstanteKennung key, all built over one shared
 * KonstantenViewDataAdapter. The indexer creates a KonstanteViewList for a given key, Alle creates
 * one without any key, and every named property forwards to the indexer with a fixed key of its
 * own. Nothing is cached: each property read constructs a new KonstanteViewList over the same
 * adapter, so a caller who needs one list for several uses should keep the reference it received.
 */
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Konstante;
using DAL.Konstante.DBAL;

namespace DAL.Stammdaten
{
	/// <summary>
	/// Collection aller Konstanten
	/// </summary>
	public class Konstanten
	{
        /// <summary>
        /// The only state of the class; set once in the constructor and handed to every list
        /// created here.
        /// </summary>
        private KonstantenViewDataAdapter _daKonstanten;

        /// <summary>
        /// Stores the adapter as given; this class does not check it for null.
        /// </summary>
        public Konstanten(KonstantenViewDataAdapter daKonstanten)
        {
            _daKonstanten = daKonstanten;
        }

        /// <summary>
        /// Accepts any KonstanteKennung value, including ones without a named property below, and
        /// every named property goes through it, so a change here affects all of them at once.
        /// </summary>
        public KonstanteViewList this[KonstanteKennung Key]
        {
            get
            {
                // A new list object per read, so two reads of the same key give two distinct
                // instances.
                return new KonstanteViewList(_daKonstanten, Key);
            }
        }
        /// <summary>
        /// Alle Konstanten aller Kennungen
        /// </summary>
        public KonstanteViewList Alle
        {
            get
            {
                // Uses the constructor that takes only the adapter and no KonstanteKennung, unlike
                // every other accessor in this class.
                return new KonstanteViewList(_daKonstanten);
            }
        }
        /// <summary>
        /// Alle Adressarten
        /// </summary>
        public KonstanteViewList Adressart
        {
            get
            {
                // Pattern for all named properties: the property picks one KonstanteKennung member
                // and nothing else differs, so adding a kind of constant means adding one more
                // property that passes its key to the indexer.
                return this[KonstanteKennung.Adressart];
            }
        }
        /// <summary>
        /// Alle Anreden
        /// </summary>
        public KonstanteViewList Anrede
        {
            get
            {
                // Each read goes through the indexer and so builds a new list; inside a loop, read
                // it once into a local.
                return this[KonstanteKennung.Anrede];
            }
        }
        /// <summary>
        /// Alle Beschreibungen einer Aktivität
        /// </summary>
        public KonstanteViewList AktivitätBeschreibung
        {
            get
            {
                return this[KonstanteKennung.AktivitätBeschreibung];
            }
        }
        /// <summary>
        /// Returns the constants under KonstanteKennung.AktivitätStatus through the indexer, like
        /// its neighbours.
        /// </summary>
        public KonstanteViewList AktivitätStatus
        {
            get
            {
                return this[KonstanteKennung.AktivitätStatus];
            }
        }
        /// <summary>
        /// Alle Abriebgruppen
        /// </summary>
        public KonstanteViewList ArtikelAbriebGruppe
        {
            get
            {
                return this[KonstanteKennung.ArtikelAbriebGruppe];
            }
        }
        /// <summary>
        /// Alle möglichen Oberflächen (einzelteile)
        /// </summary>
        public KonstanteViewList ArtikelOberflaeche
        {
            get
            {
                // Name and key share the oe spelling, while other members here keep umlauts, for
                // example Erlöskonto and Währung.
                return this[KonstanteKennung.ArtikelOberflaeche];
            }
        }
        /// <summary>
        /// Alle möglichen Arten eines Auftrags
        /// </summary>
        public KonstanteViewList Auftragsart
        {
            get
            {
                return this[KonstanteKennung.Auftragsart];
            }
        }
        /// <summary>
        /// Alle Bankverbindungstexte
        /// </summary>
        public KonstanteViewList Bankverbindungstext
        {
            get
            {
                return this[KonstanteKennung.Bankverbindungstext];
            }
        }
        /// <summary>
        /// Alle Bestellarten
        /// </summary>
        public KonstanteViewList Bestellart
        {
            get
            {
                return this[KonstanteKennung.Bestellart];
            }
        }
        /// <summary>
        /// Alle Branchen
        /// </summary>
        public KonstanteViewList Branche
        {
            get
            {
                return this[KonstanteKennung.Branche];
            }
        }
        /// <summary>
        /// Alle Benutzerrollen
        /// </summary>
        public KonstanteViewList Benutzerrolle
        {
            get
            {
                return this[KonstanteKennung.Benutzerrolle];
            }
        }
        /// <summary>
        /// Alle Erlöskonten
        /// </summary>
        public KonstanteViewList Erlöskonto
        {
            get
            {
                return this[KonstanteKennung.Erlöskonto];
            }
        }
        /// <summary>
        /// Alle Erlöskontogruppen
        /// </summary>
        public KonstanteViewList Erlöskontogruppe
        {
            get
            {
                // Account groups and accounts are separate keys; nothing in this class links an
                // Erlöskontogruppe entry to Erlöskonto entries.
                return this[KonstanteKennung.Erlöskontogruppe];
            }
        }
        /// <summary>
        /// Alle Etikettenformulare
        /// </summary>
        public KonstanteViewList Etikettenformular
        {
            get
            {
                return this[KonstanteKennung.Etikettenformular];
            }
        }
        /// <summary>
        /// Alle Kundengruppen
        /// </summary>
        public KonstanteViewList Kundengruppe
        {
            get
            {
                return this[KonstanteKennung.Kundengruppe];
            }
        }
        /// <summary>
        /// Alle LAgerbewegungen
        /// </summary>
        public KonstanteViewList Lagerbewegung
        {
            get
            {
                return this[KonstanteKennung.Lagerbewegung];
            }
        }
        /// <summary>
        /// Alle Lagerplätze
        /// </summary>
        public KonstanteViewList Lagernummer
        {
            get
            {
                return this[KonstanteKennung.Lagernummer];
            }
        }
        /// <summary>
        /// Alle LAnder mit ihrer LK
        /// </summary>
        public KonstanteViewList Leitkennziffer
        {
            get
            {
                return this[KonstanteKennung.Leitkennziffer];
            }
        }
        /// <summary>
        /// Alle Lieferbedingungen
        /// </summary>
        public KonstanteViewList Lieferbedingung
        {
            get
            {
                return this[KonstanteKennung.Lieferbedingung];
            }
        }
        /// <summary>
        /// Alle Lieferantengruppen
        /// </summary>
        public KonstanteViewList Lieferantengruppe
        {
            get
            {
                return this[KonstanteKennung.Lieferantengruppe];
            }
        }
        /// <summary>
        /// Alle möglichen Überschriften auf Mahnungen
        /// </summary>
        public KonstanteViewList Mahnüberschrift
        {
            get
            {
                // The property is spelled Mahnüberschrift while the key is
                // KonstanteKennung.Mahnueberschrift, so a search for one spelling will not find
                // the other.
                return this[KonstanteKennung.Mahnueberschrift];
            }
        }
        /// <summary>
        /// Returns the constants under KonstanteKennung.Mahnspesen; like the other dunning entries
        /// it is only a fixed key passed to the indexer.
        /// </summary>
        public KonstanteViewList Mahnspesen
        {
            get
            {
                return this[KonstanteKennung.Mahnspesen];
            }
        }
        /// <summary>
        /// Same pattern, keyed by KonstanteKennung.Mahnkopf.
        /// </summary>
        public KonstanteViewList Mahnkopf
        {
            get
            {
                return this[KonstanteKennung.Mahnkopf];
            }
        }
        /// <summary>
        /// Alle Materialarten
        /// </summary>
        public KonstanteViewList Materialart
        {
            get
            {
                return this[KonstanteKennung.Materialart];
            }
        }
        /// <summary>
        /// Alle Mengeneinheiten
        /// </summary>
        public KonstanteViewList Mengeneinheit
        {
            get
            {
                return this[KonstanteKennung.Mengeneinheit];
            }
        }
        /// <summary>
        /// Nation
        /// </summary>
        public KonstanteViewList Nationen
        {
            get
            {
                // Plural property name over the singular key KonstanteKennung.Nation, unlike most
                // properties, which repeat the key's name.
                return this[KonstanteKennung.Nation];
            }
        }
        /// <summary>
        /// Alle möglichen Preiscodes
        /// </summary>
        public KonstanteViewList Preiscode
        {
            get
            {
                return this[KonstanteKennung.Preiscode];
            }
        }
        /// <summary>
        /// Alle Preislisten
        /// </summary>
        public KonstanteViewList Preisliste
        {
            get
            {
                return this[KonstanteKennung.Preisliste];
            }
        }
        /// <summary>
        /// Projektschalter
        /// </summary>
        public KonstanteViewList Projektschalter
        {
            get
            {
                // Projektschalter is read exactly like the lookup lists, as a KonstanteViewList
                // under its own key, with no conversion to a single value here.
                return this[KonstanteKennung.Projektschalter];
            }
        }
        /// <summary>
        /// Alle möglichen Arten einer Rechnung
        /// </summary>
        public KonstanteViewList Rechnungsart
        {
            get
            {
                return this[KonstanteKennung.Rechnungsart];
            }
        }
        /// <summary>
        /// Alle Sprachen
        /// </summary>
        public KonstanteViewList Sprache
        {
            get
            {
                return this[KonstanteKennung.Sprache];
            }
        }
        /// <summary>
        /// Alle Statistikbereiche
        /// </summary>
        public KonstanteViewList Statistik
        {
            get
            {
                return this[KonstanteKennung.Statistik];
            }
        }
        /// <summary>
        /// Alle Umsatzsteuerschlüssel
        /// </summary>
        public KonstanteViewList Umsatzsteuerschlüssel
        {
            get
            {
                return this[KonstanteKennung.Umsatzsteuerschlüssel];
            }
        }
        /// <summary>
        /// Alle Umsatzsteuergruppen
        /// </summary>
        public KonstanteViewList Umsatzsteuergruppe
        {
            get
            {
                // Umsatzsteuergruppe and Umsatzsteuerschlüssel are separate keys; any relation
                // between them is not expressed in this class.
                return this[KonstanteKennung.Umsatzsteuergruppe];
            }
        }
        /// <summary>
        /// Alle möglichen Umsatzsteuerbefreiungstexte
        /// </summary>
        public KonstanteViewList Umsatzsteuerbefreiungstext
        {
            get
            {
                return this[KonstanteKennung.Umsatzsteuerbefreiungstext];
            }
        }
        /// <summary>
        /// Alle Verkaufsgebiete
        /// </summary>
        public KonstanteViewList Verkaufsgebiet
        {
            get
            {
                return this[KonstanteKennung.Verkaufsgebiet];
            }
        }
        /// <summary>
        /// Alle Versandarten
        /// </summary>
        public KonstanteViewList Versandart
        {
            get
            {
                return this[KonstanteKennung.Versandart];
            }
        }
        /// <summary>
        /// Alle Währungen
        /// </summary>
        public KonstanteViewList Währung
        {
            get
            {
                return this[KonstanteKennung.Währung];
            }
        }
        /// <summary>
        /// Alle Wareneinkaufskonten
        /// </summary>
        public KonstanteViewList Wareneinkaufskonto
        {
            get
            {
                return this[KonstanteKennung.Wareneinkaufskonto];
            }
        }
        /// <summary>
        /// Alle Wareneinkaufs-Gruppen
        /// </summary>
        public KonstanteViewList Wareneinkaufskontogruppe
        {
            get
            {
                // Groups and accounts for Wareneinkauf are again two independent keys, each read
                // through the indexer on its own.
                return this[KonstanteKennung.Wareneinkaufskontogruppe];
            }
        }
        /// <summary>
        /// Alle Warengruppen
        /// </summary>
        public KonstanteViewList Warengruppen
        {
            get
            {
                // Here the plural name Warengruppen is used for both the property and its key.
                return this[KonstanteKennung.Warengruppen];
            }
        }
        /// <summary>
        /// Alle Werbecodes
        /// </summary>
        public KonstanteViewList Werbecode
        {
            get
            {
                return this[KonstanteKennung.Werbecode];
            }
        }
        /// <summary>
        /// Alle Zahlungsbedingungen
        /// </summary>
        public KonstanteViewList Zahlungsbedingung
        {
            get
            {
                // Last of the fixed-key properties; like the others, it returns a fresh list each
                // time it is read.
                return this[KonstanteKennung.Zahlungsbedingung];
            }
        }
	}
}
