/*
 * Read-only snapshots of one setting (Kennung, Bezeichnung, Wert, Nummer), together with a static
 * table of default settings. Subclasses copy a base view through the copy constructor and then
 * parse Wert in their own constructors. The parsed forms are a yes/no flag, an integer, three
 * print flags, five two-digit counts, and a per-document flag string. Throughout, J or Y in either
 * case means yes, and any other character means no.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DAL.Common;

namespace DAL.Konfiguration
{
	//BEGIN <automatic code file="Konfiguration_ItemView.cs" />
	public class KonfigurationItemView : DALItemView
	{
		/// <summary>
		/// Keyed by KonfigurationKennung. SortedList.Add throws on a duplicate key, so each Kennung
		/// can appear in this table only once.
		/// </summary>
		static public readonly SortedList StandardKonfigurationen = new SortedList();

		// Data fields
		public readonly KonfigurationKennung Kennung;
		public readonly string Bezeichnung;
		/// <summary>
		/// Wert is the only writable field, because BelegKonfigurationItemView pads it after
		/// copying.
		/// </summary>
		public string Wert;
		public readonly int Nummer;

		/// <summary>
		/// Every default entry uses Nummer 0 and, through the four-argument constructor, Guid.Empty
		/// as its ID.
		/// </summary>
		static KonfigurationItemView()
		{
			StandardKonfigurationen.Add( KonfigurationKennung.FirmenlogoPfad,
				new KonfigurationItemView( KonfigurationKennung.FirmenlogoPfad, "FirmenlogoPfad" , "", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Firmenlogo2Pfad,
				new KonfigurationItemView( KonfigurationKennung.Firmenlogo2Pfad, "Firmenlogo2Pfad" , "", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.PreisAnfangPos,
				new KonfigurationItemView( KonfigurationKennung.PreisAnfangPos, "PreisAnfangPos", "J", 0 ) ); 
			StandardKonfigurationen.Add( KonfigurationKennung.Belege,
				new KonfigurationItemView( KonfigurationKennung.Belege, "Zu Druckende Belege (AB, LS, RE)", "JJJ", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.DatumAlsLieferdatum,
				new KonfigurationItemView( KonfigurationKennung.DatumAlsLieferdatum, "aktuelles Datum als Lieferdatum vorschlagen", "J", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.GedruckteRechnungÄnderbar,
				new KonfigurationItemView( KonfigurationKennung.GedruckteRechnungÄnderbar, "Sind gedruckte Rechnungen änderbar?", "J", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Sofortdruck,
				new KonfigurationItemView( KonfigurationKennung.Sofortdruck, "Sofortdruck standardmäßig aktiviert?", "J", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.ValutadatumJN,
				new KonfigurationItemView( KonfigurationKennung.ValutadatumJN, "Valutadatum standardmäßig aktiviert?", "J", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.VertreterAndrucken,
				new KonfigurationItemView( KonfigurationKennung.VertreterAndrucken, "Vertreter andrucken standardmäßig aktiviert?", "N", 0 ) );
			// Read by BeleganzahlKonfigurationItemView as five two-digit counts. For example,
			// "0202020301" gives Angebote 2, Auftragsbestätigungen 2, Lieferscheine 2, Rechnungen
			// 3 and Bestellungen 1.
			StandardKonfigurationen.Add( KonfigurationKennung.Beleganzahl,
				new KonfigurationItemView( KonfigurationKennung.Beleganzahl, "Beleganzahl (AN, AB, LI, RE, BE)", "0202020301", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Belegnummer,
				new KonfigurationItemView( KonfigurationKennung.Belegnummer, "Belegnummer", "0", 0 ) );
			// These 18-character strings are read by BelegKonfigurationItemView: positions 10 and
			// 11 hold "01", which means one blank line between positions.
			StandardKonfigurationen.Add( KonfigurationKennung.Auftragsbestätigung,
				new KonfigurationItemView( KonfigurationKennung.Auftragsbestätigung, "ZB, LB, VA, BVT, AuftrNr, AuftrDatum, Gegenschein, BestDatum, LiefDatum, Kopie, Leerzeilen,LiefPreis,Logo,KdNr,AlsLieferdatum,TotalGewicht,KundenTelefon", "JJJJJNNNNN01JNJJNN", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Lieferschein,
				new KonfigurationItemView( KonfigurationKennung.Lieferschein, "ZB, LB, VA, BVT, AuftrNr, AuftrDatum, Gegenschein, BestDatum, LiefDatum, Kopie, Leerzeilen,LiefPreis,Logo,KdNr,AlsLieferdatum,TotalGewicht,KundenTelefon", "NNNNJJJNNN01JNJJNN", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Rechnung,
				new KonfigurationItemView( KonfigurationKennung.Rechnung, "ZB, LB, VA, BVT, AuftrNr, AuftrDatum, Gegenschein, BestDatum, LiefDatum, Kopie, Leerzeilen,LiefPreis,Logo,KdNr,AlsLieferdatum,TotalGewicht,KundenTelefon", "JJJJNJNJJJ01JNJJNN", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Angebot,
				new KonfigurationItemView( KonfigurationKennung.Angebot, "ZB, LB, VA, BVT, AuftrNr, AuftrDatum, Gegenschein, BestDatum, LiefDatum, Kopie, Leerzeilen,LiefPreis,Logo,KdNr,AlsLieferdatum,TotalGewicht,KundenTelefon", "JJJJJJNJJJ01JNJJNN", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Bestellung,
				new KonfigurationItemView( KonfigurationKennung.Bestellung, "ZB, LB, VA, BVT, AuftrNr, AuftrDatum, Gegenschein, BestDatum, LiefDatum, Kopie, Leerzeilen,LiefPreis,Logo,KdNr,AlsLieferdatum,TotalGewicht,KundenTelefon", "JJJJNJNJNJ01JNJJNN", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Werbetext,
				new KonfigurationItemView( KonfigurationKennung.Werbetext, "Werbetext" , "", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.Formulartext,
				new KonfigurationItemView( KonfigurationKennung.Formulartext, "Formulartext" , "", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.TA_ResetRückstandsmengen,
				new KonfigurationItemView( KonfigurationKennung.TA_ResetRückstandsmengen , "Rückstandsmengen beim Tagesabschluss auf 0 setzen" , "N", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.TA_DeleteIndividualtexte,
				new KonfigurationItemView( KonfigurationKennung.TA_DeleteIndividualtexte , "Individualtextpositionen beim Tagesabschluss löschen" , "N", 0) );
			StandardKonfigurationen.Add( KonfigurationKennung.TA_AufträgeArchivieren,
				new KonfigurationItemView( KonfigurationKennung.TA_AufträgeArchivieren , "Erledigte Aufträge beim Tagesabschluss archivieren" , "N", 0 ) );
			StandardKonfigurationen.Add( KonfigurationKennung.LagerabbuchungBeiLSDruck,
				new KonfigurationItemView( KonfigurationKennung.LagerabbuchungBeiLSDruck , "Lagerabbuchung bei LS Druck" , "N", 0) );
			StandardKonfigurationen.Add( KonfigurationKennung.Einzelstückverwaltung,
				new KonfigurationItemView( KonfigurationKennung.Einzelstückverwaltung , "Einzelstückverwaltung" , "N", 0 ) );
		}

		public KonfigurationItemView(  KonfigurationKennung Kennung, string Bezeichnung, string Wert, int Nummer )
			: base(Guid.Empty )
		{
			this.Kennung = Kennung;
			this.Bezeichnung = Bezeichnung;
			this.Wert = Wert;
			this.Nummer = Nummer;
		}
		/// <summary>
		/// Only Nummer % 1000 decides Wert. For example, 2116 gives remainder 116 and Wert
		/// "ANGEBOT", while 3005 gives remainder 5, which is below 100, so Wert is "". As a result,
		/// the single-digit cases of StandardFormularText are never reached from this constructor.
		/// </summary>
		public KonfigurationItemView(  KonfigurationKennung Kennung, string Bezeichnung, int Nummer )
			: base(Guid.Empty )
		{
			this.Kennung = Kennung;
			this.Bezeichnung = Bezeichnung;
			if( Nummer % 1000 < 100 )
				Wert = "";
			else
				Wert = StandardFormularText( Nummer );
			this.Nummer = Nummer;
		}
		public KonfigurationItemView(System.Data.DataRow drKonstante)
			: base(drKonstante)
		{
			// Looks up the stored Kennung string among the values of KonfigurationItem.Kennungen
			// to recover the enum key. A string with no match throws.
			int iKennung = KonfigurationItem.Kennungen.IndexOfValue( drKonstante[ "Kennung" ] );
			if( iKennung == -1 )
				throw new Exception("Falsche Konfigurationskennung!");
			Kennung = (KonfigurationKennung) (KonfigurationItem.Kennungen.GetKey(iKennung ) );
			Bezeichnung = (string) drKonstante[ "Bezeichnung" ];
			// These direct casts throw if the column holds DBNull.
			Wert = (string) drKonstante[ "Wert" ];
			Nummer = (int) drKonstante[ "Nummer"];
		}
		/// <summary>
		/// Keeps the source ID; each subclass goes through this constructor before parsing Wert.
		/// </summary>
		public KonfigurationItemView(KonfigurationItemView other)
			: base(other.ID )
		{
		    Kennung= other.Kennung;
			Bezeichnung = other.Bezeichnung;
			Wert = other.Wert;
			Nummer = other.Nummer;
		}
		public KonfigurationItemView(KonfigurationItem KonfigurationItem)
			: base(KonfigurationItem.ID )
		{
		 	Kennung = KonfigurationItem.Kennung;
			Bezeichnung = KonfigurationItem.Bezeichnung;
			Wert = KonfigurationItem.Wert;
			Nummer = KonfigurationItem.Nummer;
		}
		//END <automatic code file="Konfiguration_ItemView.cs" />

		public string StandardFormularText( int Nummer )
		{
			// Only the remainder modulo 1000 counts, so 1128 and 128 both give "Artikel".
			// Remainders not listed, including the negative ones that a negative Nummer produces,
			// fall through to "".
			switch (Nummer%1000)
			{
				case 0: return "Werbetext";
				case 2: return "Angebot";
				case 3: return "Auftrag";
				case 4: return "Auftragsbestätigung";
				case 1: return "Bestellung";
				case 7: return "Gutschrift";
				case 5: return "Lieferschein";
				case 8: return "Materialschein";
				case 6: return "Rechnung";
				case 189: return "Absender:";
				case 167: return "ANFRAGE";
				case 116: return "ANGEBOT";
				case 148: return "Angebotsbetrag";
				case 152: return "Angebotsrabatt";
				case 107: return "Angebotsdatum";
				case 128: return "Artikel";
				case 159: return "Artikelcode:";
				case 118: return "AUFTRAGSBESTÄTIGUNG";
				case 147: return "Auftragsbetrag";
				case 110: return "Auftragsdatum";
				case 101: return "Auftrags-Nummer";
				case 151: return "Auftragsrabatt";
				case 165: return "Bearbeiter:";
				case 108: return "Belegdatum";
				case 106: return "Bestelldatum";
				case 166: return "BESTELLUNG";
				case 131: return "Betrag";
				case 153: return "Betrag dankend erhalten";
				case 143: return "Biersteuer";
				case 129: return "Bezeichnung";
				case 190: return "Empfänger:";
				case 162: return "Fax.:";
				case 173: return "Firmenmäßige Zeichnung";
				case 158: return "Gebinde";
				case 157: return "Getränke";
				case 113: return "GUTSCHRIFT";
				case 149: return "Gutschriftsbetrag";
				case 105: return "Datum:";
				case 178: return "Ihre Artikel-Nr.:";
				case 168: return "Internauftrag";
				case 141: return "Konditionenrabatt";
				case 134: return "KOPIE";
				case 103: return "Kunden-Nummer";
				case 179: return "Telefonnummer der o.a. Adresse:";
				case 180: return "KW";
				case 119: return "Lieferadresse:";
				case 102: return "Lieferanten-Nummer";
				case 123: return "Lieferbedingung:";
				case 111: return "Lieferdatum";
				case 117: return "LIEFERSCHEIN";
				case 169: return "Liefertermin:";
				case 104: return "Lieferschein Nr.";
				case 146: return "Lieferungen vom:";
				case 127: return "ME";
				case 126: return "Menge";
				case 155: return "MwSt";
				case 138: return "MwSt-Betrag";
				case 137: return "MwSt%";
				case 177: return "netto";
				case 136: return "Nettowert";
				case 100: return "Nr.";
				case 130: return "Preis";
				case 192: return "Produktionsauftrag";
				case 154: return "Rabatt";
				case 114: return "RECHNUNG";
				case 120: return "Rechnungsadresse:";
				case 150: return "Rechnungsbetrag";
				case 112: return "Rechnungsdatum";
				case 170: return "Rechnungsnr.";
				case 132: return "Seite";
				case 142: return "Sonderrabatt";
				case 181: return "Zeichen und Nr.";
				case 182: return "Anzahl";
				case 183: return "Inhalt";
				case 184: return "Gewicht";
				case 185: return "Von:";
				case 186: return "Nach:";
				case 187: return "Gesamtgewicht";
				case 188: return "Beilagen:";
				case 191: return "Ware in Ordnung übernommen\nDatum/Unterschrift";
				case 156: return "Sum.";
				case 140: return "Summe";
				case 115: return "STORNO RECHNUNG";
				case 121: return "Status:";
				case 176: return "Tage";
				case 161: return "Tel.:";
				case 175: return "Gesamtgewicht ca.";
				case 144: return "Übertrag";
				case 125: return "UID Nr.:";
				case 109: return "Valutadatum";
				case 174: return "Zusätzliche, zusammenfassende Rechnung lt. Anforderungen an eine auf elektronischem Weg übermittelte Rechnung (583. Verordnung)";
				case 124: return "Versandart:";
				case 160: return "Vertreter:";
				case 145: return "vom";
				case 133: return "von";
				case 135: return "Vortrag";
				case 164: return "VP-ME";
				case 163: return "VP-Menge";
				case 122: return "Zahlungsbedingung:";
				case 172: return "Zeitraum:";
				case 171: return "Zusammenfassende Rechnung";
				case 139: return "Zusammenstellung";
			}
			return "";
		}

		public bool JN(char c)
		{
			// Only J, j, Y and y count as true; every other character, including 'N' and digits,
			// is false.
			return c=='j' || c=='J' || c=='y' || c=='Y';
		}

		public override string ToString()
		{
			// For example, Nummer 0 with Bezeichnung "Werbetext" gives "0 Werbetext".
			return Nummer.ToString()+" "+ Bezeichnung;
		}
	}

	public class JaNeinKonfigurationItemView : KonfigurationItemView
	{
		public readonly bool Value;
		public JaNeinKonfigurationItemView( KonfigurationItemView other ):base( other )
		{
			// Reads only the first character. An empty Wert makes the index throw out of this
			// constructor, since there is no catch here.
			Value = JN(Wert[0]);
		}
	}

	public class IntegerKonfigurationItemView : KonfigurationItemView
	{
		public readonly int Value;
		public IntegerKonfigurationItemView( KonfigurationItemView other ):base( other )
		{
			try
			{
				// An empty, null or non-numeric Wert is caught and yields 0.
				Value = int.Parse(Wert);
			}
			catch( System.Exception )
			{
				Value = 0;
			}
		}
	}

	public class BelegeKonfigurationItemView : KonfigurationItemView
	{
		public readonly bool Auftragsbestätigung;
		public readonly bool Lieferschein;
		public readonly bool Rechnung;

		public BelegeKonfigurationItemView( KonfigurationItemView other ):base( other )
		{
			try
			{
				// Needs at least three characters. If any index fails, the catch sets all three
				// flags to true, even ones already parsed as false. For example, "JN" gives true,
				// true, true.
				Auftragsbestätigung = JN(Wert[0]);
				Lieferschein = JN(Wert[1]);
				Rechnung = JN(Wert[2]);
			}
			catch( System.Exception )
			{
				Auftragsbestätigung = true;
				Lieferschein = true;
				Rechnung = true;
			}
		}
	}

	public class BeleganzahlKonfigurationItemView : KonfigurationItemView
	{
		public readonly int Angebote;
		public readonly int Auftragsbestätigungen;
		public readonly int Lieferscheine;
		public readonly int Rechnungen;
		public readonly int Bestellungen;

		public BeleganzahlKonfigurationItemView( KonfigurationItemView other ):base( other )
		{
			try
			{
				// Any failing field resets all five counts to 0. For example, "020202" fails at
				// Substring(6,2), so every count becomes 0, including the three already parsed.
				Angebote = int.Parse( Wert.Substring(0,2) );
				Auftragsbestätigungen = int.Parse( Wert.Substring(2,2));
				Lieferscheine = int.Parse( Wert.Substring(4,2) );
				Rechnungen = int.Parse( Wert.Substring(6,2) );
				Bestellungen = int.Parse( Wert.Substring(8,2) );
			}
			catch( System.Exception )
			{
				Angebote = 0;
				Auftragsbestätigungen = 0;
				Lieferscheine = 0;
				Rechnungen = 0;
				Bestellungen = 0;
			}
		}
	}

	//	string Wert = "NNNNNNNNNN01JNNNNN";
	//	index = 0..9 Logo Kopf druckbar
	//			 10..11 Leerzeilen zwischen den Positionen
	//			     12 Logo im Briefkopf drucken oder nicht  (j/n)
	//				 13 Kundennummer drucken Ja/Nein
	//				 14 AlsLieferdatum drucken Ja/Nein
	//				 15 TotalGewicht drucken Ja/Nein
	//				 16 Kundentelefon drucken Ja/Nein
	public class BelegKonfigurationItemView : KonfigurationItemView
	{
		public BelegKonfigurationItemView( KonfigurationItemView other ):base( other )
		{
			// Each check sees the length left by the one before it, so a 10-character Wert grows
			// step by step: "00" gives 12, "J" gives 13, "N" gives 14 and "J" gives 15. A length
			// of 11, or 15 and above, is left unchanged.
			if( Wert.Length == 10 ) Wert = Wert+"00";
			if( Wert.Length == 12 ) Wert = Wert+"J";
			if( Wert.Length == 13 ) Wert = Wert+"N";
			if( Wert.Length == 14 ) Wert = Wert+"J";
		}

		public bool this[BelegKonfigId id]
		{
			get
			{
				try
				{
					// The BelegKonfigId value is used directly as a character index. An index past
					// the end of Wert, or a null Wert, returns false instead of throwing.
					return JN(Wert[(int)id]);
				}
				catch
				{
					return false;
				}
			}
		}

		public int LeerzeilenZwischenPositionen
		{
			get
			{
				// A Wert shorter than 12 characters defaults to one blank line. Otherwise
				// positions 10 and 11 are parsed with no catch, so non-digits there throw. A
				// 10-character value padded by the constructor reads "00", which gives 0.
				if( Wert.Length < 12 ) return 1;
				return int.Parse( Wert.Substring(10,2) );
			}
		}
	}
}
