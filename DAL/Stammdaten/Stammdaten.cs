/*
 * Builds in-memory lookups over the loaded constant and configuration lists. Standardwerte and
 * Programmsteuerkonstanten each take a KonstanteViewList once, in their constructor, and sort its
 * items by their Kennung string and Nummer into a keyed table or into named fields; nothing is
 * read again afterwards. Konfigurationen keeps the lists handed to Refresh and answers every query
 * by scanning that list in FindKonfigurationItemView. The scan falls back step by step to a
 * broader entry or a built-in default, and the result is then usually wrapped in a typed view.
 * Refresh must run before any Konfigurationen query, because the scans iterate the list it stores
 * and a foreach over a null list throws.
 */
namespace DAL.Stammdaten
{
	using System;
	using System.Collections;

	using DAL.Common;

	using DAL.Konfiguration;
	using DAL.Konstante;

	/// <summary>
	/// Holds one representative KonstanteItemView per known KonstanteKennung, plus the three VAT
	/// exemption texts and the default currency, all fixed at construction time.
	/// </summary>
	public class Standardwerte
	{
		// Wichtige Ausnahmen
		public readonly int VerrechnungskontoFIBU = 0;
		/// <summary>
		/// These static placeholder items are created once and shared by every Standardwerte
		/// instance and every caller.
		/// </summary>
		public static readonly DAL.Rechnungsanschrift.RechnungsanschriftItemView KeineRechnungsanschrift = 
            DAL.Rechnungsanschrift.RechnungsanschriftItemView.Leer;
		public static readonly DAL.Konstante.KonstanteItemView AlleWarengruppen = new KonstanteItemView("Alle", "");
		public static readonly DAL.Textbaustein.TextbausteinItemView KeinText = 
            new DAL.Textbaustein.TextbausteinItemView("kein Text");

		// Variable, die die Konstanten enthält
		private SortedList Konstanten;

		// Variablen für die Umsatzsteuer-Befreiungstexte
		// ==============================================
		public KonstanteItemView StandardWährung = null;
		/// <summary>
		/// Each of the three exemption-text fields stays null unless the list holds an
		/// Umsatzsteuerbefreiungstext item with the matching Nummer.
		/// </summary>
		public KonstanteItemView USTBefreiungstextInnland = null;
		public KonstanteItemView USTBefreiungstextEU = null;
		public KonstanteItemView USTBefreiungstextDrittland = null;

		/// <summary>
		/// Two passes over the same list: the first fills the Kennung-keyed table, and the second
		/// picks out the exemption texts by number. StandardWährung is read last, so it depends on
		/// the table the first pass built.
		/// </summary>
		public Standardwerte(KonstanteViewList AlleKonstanten)
		{
			Konstanten = new SortedList();
			int i;
			KonstanteKennung Kennung;
			KonstanteItemView olditem;

			// zunächst die letzten Elemente aufsuchen
			foreach (KonstanteItemView item in AlleKonstanten)
			{
				// IndexOfValue searches the values of the Konstante.Kennung map for the item's
				// string Kennung. A result of -1 means the Kennung is unknown, so the item is
				// ignored.
				i = Konstante.Kennung.IndexOfValue(item.Kennung);
				if (i == -1)
				{
					continue;
				}
				// The index found above is turned back into the enum key, which is what the local
				// SortedList is keyed by.
				Kennung = (KonstanteKennung) (Konstante.Kennung.GetKey(i));
				olditem = (KonstanteItemView) (Konstanten[Kennung]);
				if ((olditem == null))
				{
					Konstanten[Kennung] = item;
				}
				else
				{
					// Only the item with the smallest Nummer is kept, and on a tie the later item
					// wins. For example, items with Nummer 3, 1, 5 arrive in that order: 3 is
					// stored, 1 replaces it, and 5 is skipped, so 1 remains.
					if (olditem.Nummer < item.Nummer)
					{
						continue;
					}
					Konstanten[Kennung] = item;
				}
			}

			// gefundene Konstanten den Umsatzsteuer-Befreiungstexten zuweisen
			// ===============================================================
			foreach (KonstanteItemView item in AlleKonstanten)
			{
				i = Konstante.Kennung.IndexOfValue(item.Kennung);
				if (i == -1)
				{
					continue;
				}
				Kennung = (KonstanteKennung) (Konstante.Kennung.GetKey(i));
				// This pass ignores the smallest-Nummer table and checks every item again. When
				// the same number appears more than once, the last item in the list wins, and
				// numbers other than 0, 1 and 2 are ignored.
				if (Kennung == KonstanteKennung.Umsatzsteuerbefreiungstext)
				{
					if (item.Nummer == 0)
					{
						USTBefreiungstextInnland = item;
					}
					if (item.Nummer == 1)
					{
						USTBefreiungstextEU = item;
					}
					if (item.Nummer == 2)
					{
						USTBefreiungstextDrittland = item;
					}
				}
			}

			// Standard-Währung
			StandardWährung = this[KonstanteKennung.Währung];
		}

		/// <summary>
		/// Returns the item kept for this Kennung by the constructor. The non-generic SortedList
		/// indexer gives null for a missing key, so a Kennung with no item yields null rather than
		/// an exception.
		/// </summary>
		public DAL.Konstante.KonstanteItemView this[KonstanteKennung Kennung]
		{
			get
			{
				return (KonstanteItemView) (Konstanten[Kennung]);
			}
		}
	}

	/// <summary>
	/// Exposes selected constants as named fields so other code can refer to a specific status or
	/// movement type without searching the list. Any field whose group and number never occur stays
	/// null.
	/// </summary>
	public class Programmsteuerkonstanten
	{
		// Elemente, die bestimmte Zustände in der Datenbank steuern
		public KonstanteItemView Adresse_Kunde;
		public KonstanteItemView Adresse_Interessent;
		public KonstanteItemView Adresse_Liefernat;
		public KonstanteItemView Adresse_Vertreter;
		public KonstanteItemView Adresse_Mitarbeiter;
		public KonstanteItemView Sammelrechnung = null;
		public KonstanteItemView Einzelrechnung = null;
		public KonstanteItemView Angebot_erfasst = null;
		public KonstanteItemView Angebot_gedruckt = null;
		public KonstanteItemView Angebot_ist_Auftrag = null;
		public KonstanteItemView Angebot_ist_archiviert = null;
		public KonstanteItemView Auftrag_erfasst = null;
		public KonstanteItemView Auftragsbestätigung_gedruckt = null;
		public KonstanteItemView Lieferschein_gedruckt = null;
		public KonstanteItemView Auftrag_für_Fakturierung_frei = null;
		public KonstanteItemView Rechnung_gedruckt = null;
		public KonstanteItemView RechnungsJournalsatz_erstellt = null;
		public KonstanteItemView Buchungssatz_erstellt = null;
		public KonstanteItemView Statistiksatz_erstellt = null;
		public KonstanteItemView Lagerbewegungssatz_erstellt = null;
		public KonstanteItemView Bestellung_erfasst = null;
		public KonstanteItemView Bestellung_gedruckt = null;
		// Lagerbewegungen
		public KonstanteItemView Warenzugang = null;
		public KonstanteItemView Warenabgang = null;
		public KonstanteItemView Wareneinsatz = null;
		public KonstanteItemView Fremdarbeiten = null;
		public KonstanteItemView Korrektur_Lagerplatz = null;
		public KonstanteItemView Korrektur_Lagerbestand = null;
		public KonstanteItemView Korrektur_Artikelbestand = null;
		public KonstanteItemView Inventurdifferenz = null;

		/// <summary>
		/// For each item, every one of the four group checks is made. A field is set when both the
		/// group string and the Nummer match. If a group/number pair appears more than once, the
		/// last one in the list wins, and numbers not listed in a switch are ignored.
		/// </summary>
		public Programmsteuerkonstanten(KonstanteViewList AlleKonstanten)
		{
			foreach (DAL.Konstante.KonstanteItemView item in AlleKonstanten)
			{
				// Konstante.Kennung maps the enum to its stored string, and the item's Kennung
				// string is compared against that mapped value.
				if (item.Kennung == (string) Konstante.Kennung[DAL.Konstante.KonstanteKennung.Adressart])
				{
					switch (item.Nummer)
					{
						// Number 4 maps to Adresse_Mitarbeiter and 5 to Adresse_Vertreter, which
						// is not the order in which the fields are declared.
						case 1:
							Adresse_Kunde = item;
							break;
						case 2:
							Adresse_Interessent = item;
							break;
						case 3:
							Adresse_Liefernat = item;
							break;
						case 4:
							Adresse_Mitarbeiter = item;
							break;
						case 5:
							Adresse_Vertreter = item;
							break;
					}
				}

				if (item.Kennung == (string) Konstante.Kennung[DAL.Konstante.KonstanteKennung.Rechnungsart])
				{
					switch (item.Nummer)
					{
						case 0:
							Einzelrechnung = item;
							break;
						case 1:
							Sammelrechnung = item;
							break;
					}
				}

				// Leitkennziffer 40 and 41 and Lagerbewegung 40 and 41 go to different fields,
				// because each switch only runs inside its own group check.
				if (item.Kennung == (string) Konstante.Kennung[DAL.Konstante.KonstanteKennung.Leitkennziffer])
				{
					switch (item.Nummer)
					{
						case 11:
							Angebot_erfasst = item;
							break;
						case 12:
							Angebot_gedruckt = item;
							break;
						case 13:
							Angebot_ist_Auftrag = item;
							break;
						case 14:
							Angebot_ist_archiviert = item;
							break;
						case 20:
							Auftrag_erfasst = item;
							break;
						case 21:
							Auftragsbestätigung_gedruckt = item;
							break;
						case 22:
							Lieferschein_gedruckt = item;
							break;
						case 23:
							Auftrag_für_Fakturierung_frei = item;
							break;
						case 24:
							Rechnung_gedruckt = item;
							break;
						case 25:
							RechnungsJournalsatz_erstellt = item;
							break;
						case 26:
							Buchungssatz_erstellt = item;
							break;
						case 27:
							Statistiksatz_erstellt = item;
							break;
						case 28:
							Lagerbewegungssatz_erstellt = item;
							break;
						case 40:
							Bestellung_erfasst = item;
							break;
						case 41:
							Bestellung_gedruckt = item;
							break;
					}
				}

				if (item.Kennung == (string) Konstante.Kennung[DAL.Konstante.KonstanteKennung.Lagerbewegung])
				{
					switch (item.Nummer)
					{
						case 40:
							Warenzugang = item;
							break;
						case 41:
							Warenabgang = item;
							break;
						case 42:
							Wareneinsatz = item;
							break;
						case 43:
							Fremdarbeiten = item;
							break;
						case 50:
							Korrektur_Lagerplatz = item;
							break;
						case 51:
							Korrektur_Lagerbestand = item;
							break;
						case 52:
							Korrektur_Artikelbestand = item;
							break;
						case 60:
							Inventurdifferenz = item;
							break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Answers configuration questions from the list passed to Refresh. Every call does a fresh
	/// linear search and, for most members, returns a new wrapper object.
	/// </summary>
	public class Konfigurationen
	{
		// Alle Konfigurationsdaten werden in enem Tabellenobjekt vorgehalten
		public KonfigurationViewList KonfigurationItemViews;
		// Alle Texte stehen in einer eigenen Tabelle
		public KonfigurationViewList FormularTextItemViews;


		// Refresh: Tabelle neu laden
		// neu einlesen
		public void Refresh(KonfigurationViewList KonfigurationViewList, KonfigurationViewList FormularTextViews)
		{
			// Only the references are replaced; nothing is searched or validated here. Later
			// lookups see whatever list was passed in most recently.
			KonfigurationItemViews = KonfigurationViewList;
			FormularTextItemViews = FormularTextViews;
		}

		// FindKonfigurationItemView: Item in der Tabelle suchen, ggf. alternative Suchvorgänge durchführen
		private KonfigurationItemView FindKonfigurationItemView(KonfigurationKennung Kennung, int Nummer)
		{
			// Lookup order: an exact Kennung and Nummer match first. After that, text kinds and
			// all other kinds take different fallback paths, so a caller never receives "not
			// found" from the text paths.
			int _Nummer;
			foreach (DAL.Konfiguration.KonfigurationItemView item in KonfigurationItemViews)
			{
				if ((item.Kennung == Kennung) && (item.Nummer == Nummer))
				{
					return item;
				}
			}

			// For text kinds, the number encodes Sprache * 1000 + base number, so a missing
			// language-specific text falls back to the base text.
			if ((Kennung == KonfigurationKennung.Formulartext) || (Kennung == KonfigurationKennung.Werbetext))
			{
				// Formulartexte können bis 1.000 unterschiedlich sein
				// wenn man zu einer Vorgabe entsprechend einen Ersatztext liefert
				// soll der auch gefunden werden
				_Nummer = Nummer % 1000;
				// Example: Sprache 2 and Nummer 5 give 2005. If there is no entry 2005, the search
				// retries with 2005 % 1000 = 5.
				foreach (DAL.Konfiguration.KonfigurationItemView item in KonfigurationItemViews)
				{
					if ((item.Kennung == Kennung) && (item.Nummer == _Nummer))
					{
						return item;
					}
				}
				// If even the base text is missing, a new placeholder item is built. The
				// Formulartext placeholder carries the requested Nummer.
				if (Kennung == KonfigurationKennung.Werbetext)
				{
					return new KonfigurationItemView(KonfigurationKennung.Werbetext, "Werbetext", "", 0);
				}
				else
				{
					return new KonfigurationItemView(KonfigurationKennung.Formulartext, "Formulartext", Nummer);
				}
			}
			else
			{
				// Non-text kinds fall back to the entry with Nummer 0 of the same Kennung, and
				// then to the built-in StandardKonfigurationen entry for that Kennung.
				foreach (KonfigurationItemView item in KonfigurationItemViews)
				{
					if ((item.Kennung == Kennung) && (item.Nummer == 0))
					{
						return item;
					}
				}
				return (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[Kennung]);
			}
		}

		// Belege: BelegeKonfigurationItemView zurückgeben
		public BelegeKonfigurationItemView Belege(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// A null Auftragsart is looked up as number 0, which is also the entry the general
			// fallback would reach.
			return new BelegeKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.Belege, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// Sofortdruck: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView Sofortdruck(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.Sofortdruck, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// DatumAlsLieferdatumVorschlagen: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView DatumAlsLieferdatumVorschlagen(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.DatumAlsLieferdatum, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// GedruckteRechnungÄnderbar: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView GedruckteRechnungÄnderbar(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.GedruckteRechnungÄnderbar, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// Valutadatum: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView Valutadatum(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.ValutadatumJN, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// LagerabbuchungBeiLSDruck: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView LagerabbuchungBeiLSDruck
		{
			get
			{
				// This getter searches again on every read, with fixed number 0, so a changed list
				// from Refresh is picked up immediately.
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.LagerabbuchungBeiLSDruck, 0));
			}
		}

		// Einzelstückverwaltung: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView Einzelstückverwaltung
		{
			get
			{
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.Einzelstückverwaltung, 0));
			}
		}

		// PreisAnfangPos: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView PreisAnfangPos
		{
			get
			{
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.PreisAnfangPos, 0));
			}
		}

		// VertreterAndrucken: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView VertreterAndrucken(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.VertreterAndrucken, ((Auftragsart != null) ? Auftragsart.Nummer : 0)));
		}

		// Angebot: BelegKonfigurationItemView zurückgeben
		public BelegKonfigurationItemView Angebot(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// The found value is trimmed and then padded with the tail of the default value, so it
			// is never shorter than the default. Example: stored "JN" with default "JNJJ" becomes
			// "JN" + "JJ" = "JNJJ". A value as long as the default, or longer, is kept unchanged
			// after trimming.
			KonfigurationItemView result = FindKonfigurationItemView(KonfigurationKennung.Angebot, ((Auftragsart != null) ? Auftragsart.Nummer : 0));
			KonfigurationItemView view2 = (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Angebot]);
			result.Wert = result.Wert.Trim();
			if (result.Wert.Length < view2.Wert.Length)
			{
				result.Wert = result.Wert + view2.Wert.Substring(result.Wert.Length);
			}
			return new BelegKonfigurationItemView(result);
		}

		// Auftragsbestätigung: BelegKonfigurationItemView zurückgeben
		public BelegKonfigurationItemView Auftragsbestätigung(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// This is the same trim-and-pad step as in Angebot, measured against the
			// Auftragsbestätigung default.
			KonfigurationItemView result = FindKonfigurationItemView(KonfigurationKennung.Auftragsbestätigung, ((Auftragsart != null) ? Auftragsart.Nummer : 0));
			KonfigurationItemView view2 = (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Auftragsbestätigung]);
			result.Wert = result.Wert.Trim();
			if (result.Wert.Length < view2.Wert.Length)
			{
				result.Wert = result.Wert + view2.Wert.Substring(result.Wert.Length);
			}
			return new BelegKonfigurationItemView(result);
		}

		// Lieferschein: BelegKonfigurationItemView zurückgeben
		public BelegKonfigurationItemView Lieferschein(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// This is the same trim-and-pad step, measured against the Lieferschein default.
			KonfigurationItemView result = FindKonfigurationItemView(KonfigurationKennung.Lieferschein, ((Auftragsart != null) ? Auftragsart.Nummer : 0));
			KonfigurationItemView view2 = (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Lieferschein]);
			result.Wert = result.Wert.Trim();
			if (result.Wert.Length < view2.Wert.Length)
			{
				result.Wert = result.Wert + view2.Wert.Substring(result.Wert.Length);
			}
			return new BelegKonfigurationItemView(result);
		}

		// Rechnung: BelegKonfigurationItemView zurückgeben
		public BelegKonfigurationItemView Rechnung(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// This is the same trim-and-pad step, measured against the Rechnung default.
			KonfigurationItemView result = FindKonfigurationItemView(KonfigurationKennung.Rechnung, ((Auftragsart != null) ? Auftragsart.Nummer : 0));
			KonfigurationItemView view2 = (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Rechnung]);
			result.Wert = result.Wert.Trim();
			if (result.Wert.Length < view2.Wert.Length)
			{
				result.Wert = result.Wert + view2.Wert.Substring(result.Wert.Length);
			}
			return new BelegKonfigurationItemView(result);
		}

		// Bestellung: BelegKonfigurationItemView zurückgeben
		public BelegKonfigurationItemView Bestellung(DAL.Konstante.KonstanteItemView Auftragsart)
		{
			// This is the same trim-and-pad step, measured against the Bestellung default.
			KonfigurationItemView result = FindKonfigurationItemView(KonfigurationKennung.Bestellung, ((Auftragsart != null) ? Auftragsart.Nummer : 0));
			KonfigurationItemView view2 = (KonfigurationItemView) (KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Bestellung]);
			result.Wert = result.Wert.Trim();
			if (result.Wert.Length < view2.Wert.Length)
			{
				result.Wert = result.Wert + view2.Wert.Substring(result.Wert.Length);
			}
			return new BelegKonfigurationItemView(result);
		}
		
		// Beleganzahl: BeleganzahlKonfigurationItemView zurückgeben
		public BeleganzahlKonfigurationItemView Beleganzahl()
		{
			// Only number 0 is consulted, so there is one setting for all order types.
			return new BeleganzahlKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.Beleganzahl, 0));
		}
		
		// Werbetext: KonfigurationItemView zurückgeben
		public KonfigurationItemView Werbetext(int Sprache)
		{
			// The language is encoded as a multiple of 1000. Example: Sprache 3 searches 3000
			// first and then 0 through the modulo fallback. If neither exists, the returned
			// placeholder has Nummer 0.
			return (FindKonfigurationItemView(KonfigurationKennung.Werbetext, Sprache * 1000));
		}
		
		// Formulartext: KonfigurationItemView zurückgeben
		public KonfigurationItemView Formulartext(Belegart Belegart)
		{
			// The enum value is used directly as the number. This amounts to language 0, so there
			// is no language-specific lookup.
			return (FindKonfigurationItemView(KonfigurationKennung.Formulartext, (int) Belegart));
		}
		
		// Formulartext: KonfigurationItemView zurückgeben
		// Sprache wird dabei in den Textbaustein codiert
		public KonfigurationItemView Formulartext(Belegart Belegart, int Sprache)
		{
			return (Formulartext((int) Belegart, Sprache));
		}
		public KonfigurationItemView Formulartext(int Nummer, int Sprache)
		{
			// Example: Nummer 12 and Sprache 1 give 1012. A missing 1012 falls back to the base
			// text 12.
			return (FindKonfigurationItemView(KonfigurationKennung.Formulartext, Sprache * 1000 + Nummer));
		}
		public KonfigurationItemView FormulartextNr(int Nummer)
		{
			// The number is passed through unchanged, so a caller can supply an already encoded
			// Sprache * 1000 + Nummer value.
			return (FindKonfigurationItemView(KonfigurationKennung.Formulartext, Nummer));
		}
		
		// FirmenLogo: KonfigurationItemView zurückgeben
		public KonfigurationItemView FirmenLogo
		{
			get
			{
				// The raw item is returned without a typed wrapper. A missing entry falls back to
				// number 0 and then to the built-in default.
				return FindKonfigurationItemView(KonfigurationKennung.FirmenlogoPfad, 0);
			}
		}

		// weiteres FirmenLogo: KonfigurationItemView zurückgeben
		public KonfigurationItemView FirmenLogo2
		{
			get
			{
				return FindKonfigurationItemView(KonfigurationKennung.Firmenlogo2Pfad, 0);
			}
		}

		// ResetRückstandsmengen: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView ResetRückstandsmengen
		{
			get
			{
				// Like the other TA_ settings below, this reads entry 0 of its Kennung on every
				// access and wraps it as a yes/no view.
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.TA_ResetRückstandsmengen, 0));
			}
		}

		// DeleteIndividualtexte: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView DeleteIndividualtexte
		{
			get
			{
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.TA_DeleteIndividualtexte, 0));
			}
		}

		// AufträgeArchivieren: JaNeinKonfigurationItemView zurückgeben
		public JaNeinKonfigurationItemView AufträgeArchivieren
		{
			get
			{
				return new JaNeinKonfigurationItemView(FindKonfigurationItemView(KonfigurationKennung.TA_AufträgeArchivieren, 0));
			}
		}
	}
}
