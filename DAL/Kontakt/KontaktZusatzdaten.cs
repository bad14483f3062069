/*
 * Wraps supplier and customer additional-data rows as typed items, and defines read-only views for
 * invoice positions and contacts. Each additional-data item is built in one of two ways: from a
 * stored row, where Guid keys are replaced by KonstanteItemView objects from Konstanten, or from a
 * new detached row filled with Standardwerte defaults. Either way it links to the owning
 * KontaktItem via ParentDALStateItem and a KontaktItemView copy, and calls AcceptChanges last.
 * KundeninfoItemView copies one invoice position row into fields, and KundeninfoViewList loads
 * such views through an adapter-backed reader. KontaktItemView copies contact data from a DataRow
 * or a KontaktItem and offers two placeholder instances.
 */
using System;
using System.Data;
using System.Diagnostics;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Konstante;
using DAL.Master.DBAL;
using DAL.Stammdaten;
using DAL.Stammdaten.DBAL;
namespace DAL.Kontakt
{
	/// <summary>
	/// Typed access to one supplier additional-data row. Its "KontaktID" slot holds the owning
	/// contact's view, and its lookup slots hold KonstanteItemView objects rather than raw Guids.
	/// Wareneingangskontogruppe is kept under the "Erlöskontogruppe" key, so both constructors and
	/// the property must keep using that key together.
	/// </summary>
	public class LieferantenzusatzdatenItem : DALItemRow
	{
		/// <summary>
		/// Loading constructor for a row that is already in a table and is neither added nor
		/// deleted. Each lookup line reads the Guid stored under a key and writes the resolved
		/// KonstanteItemView back under the same key. So each key must be read before it is
		/// overwritten, and the getters' casts only work after this has run.
		/// </summary>
		public LieferantenzusatzdatenItem(DataRow drLieferantendaten, KontaktItem Kontakt, Konstanten Konstanten): base(drLieferantendaten)
		{
			// Debug.Assert runs only in debug builds; a release build does not check the row
			// state.
			Debug.Assert(drLieferantendaten.RowState != DataRowState.Detached);
			Debug.Assert(drLieferantendaten.RowState != DataRowState.Added);
			Debug.Assert(drLieferantendaten.RowState != DataRowState.Deleted);

			ParentDALStateItem	= Kontakt;
			// The view copies the contact's fields now, so later edits to Kontakt do not show up
			// in Lieferant.
			this.Lieferant		= new KontaktItemView(Kontakt);
			Preisliste			= Konstanten.Preisliste[(Guid)this["Preisliste"]];
			Branche				= Konstanten.Branche[(Guid)this["Branche"]];
			Lieferantengruppe	= Konstanten.Lieferantengruppe[(Guid)this["Lieferantengruppe"]];
			Versandart			= Konstanten.Versandart[(Guid)this["Versandart"]];
			Lieferbedingung		= Konstanten.Lieferbedingung[(Guid)this["Lieferbedingung"]];
			Zahlungsbedingung	= Konstanten.Zahlungsbedingung[(Guid)this["Zahlungsbedingung"]];
			Währung				= Konstanten.Währung[(Guid)this["Währung"]];
			Sprache				= Konstanten.Sprache[(Guid)this["Sprache"]];
			Umsatzsteuergruppe	= Konstanten.Umsatzsteuergruppe[(Guid)this["Umsatzsteuergruppe"]];
			// Reads the Guid from "Erlöskontogruppe" and resolves it in the
			// Wareneinkaufskontogruppe collection, matching the key the Wareneingangskontogruppe
			// property uses.
			Wareneingangskontogruppe	= Konstanten.Wareneinkaufskontogruppe[(Guid)this["Erlöskontogruppe"]];
			// Called last so that every value set above, including the resolved lookups, is
			// covered by it; an assignment added after this line would not be.
			AcceptChanges();
		}

		/// <summary>
		/// Constructor for a new, still detached row. Lookup values come from Standardwerte by
		/// KonstanteKennung, and plain fields get fixed starting values: account 0, one order form
		/// and an empty customer number.
		/// </summary>
		public LieferantenzusatzdatenItem(DataRow drLieferantendaten, KontaktItem Kontakt, Standardwerte Standardwerte): base(drLieferantendaten)
		{
			Debug.Assert(drLieferantendaten.RowState == DataRowState.Detached);

			ParentDALStateItem			=  Kontakt;
			this.Lieferant				=  new KontaktItemView(Kontakt);
			Preisliste					=  Standardwerte[KonstanteKennung.Preisliste];
			Branche						=  Standardwerte[KonstanteKennung.Branche];
			Lieferantengruppe			=  Standardwerte[KonstanteKennung.Lieferantengruppe];
			Versandart					=  Standardwerte[KonstanteKennung.Versandart];
			Lieferbedingung				=  Standardwerte[KonstanteKennung.Lieferbedingung];
			Zahlungsbedingung			=  Standardwerte[KonstanteKennung.Zahlungsbedingung];
			Währung						=  Standardwerte[KonstanteKennung.Währung];
			Sprache						=  Standardwerte[KonstanteKennung.Sprache];
			VerrechnungskontoFIBU		=  0;
			AnzahlBestellformulare		=  1;
			Kundennummer				=  "";
			Wareneingangskontogruppe	=  Standardwerte[KonstanteKennung.Wareneinkaufskontogruppe];
			Umsatzsteuergruppe			=  Standardwerte[KonstanteKennung.Umsatzsteuergruppe];
			AcceptChanges();
		}

		/// <summary>
		/// Stored under "KontaktID" although it holds a KontaktItemView; the getter's cast works
		/// only after a constructor has stored a view there.
		/// </summary>
		public KontaktItemView Lieferant
		{
			get{return (KontaktItemView)this["KontaktID"];}
			set{this["KontaktID"] = value;}
		}
		public KonstanteItemView Preisliste
		{
			get{return (KonstanteItemView)this["Preisliste"];}
			set{this["Preisliste"] = value;}
		}
		public KonstanteItemView Branche
		{
			get{return (KonstanteItemView)this["Branche"];}
			set{this["Branche"] = value;}
		}
		public KonstanteItemView Lieferantengruppe
		{
			get{return (KonstanteItemView)this["Lieferantengruppe"];}
			set{this["Lieferantengruppe"] = value;}
		}
		public KonstanteItemView Versandart
		{
			get{return (KonstanteItemView)this["Versandart"];}
			set{this["Versandart"] = value;}
		}
		public KonstanteItemView Lieferbedingung
		{
			get{return (KonstanteItemView)this["Lieferbedingung"];}
			set{this["Lieferbedingung"] = value;}
		}
		public KonstanteItemView Zahlungsbedingung
		{
			get{return (KonstanteItemView)this["Zahlungsbedingung"];}
			set{this["Zahlungsbedingung"] = value;}
		}
		public KonstanteItemView Währung
		{
			get{return (KonstanteItemView)this["Währung"];}
			set{this["Währung"] = value;}
		}
		public KonstanteItemView Sprache
		{
			get{return (KonstanteItemView)this["Sprache"];}
			set{this["Sprache"] = value;}
		}
		/// <summary>
		/// Uses the "Erlöskontogruppe" key, the same key both constructors read and write for this
		/// value.
		/// </summary>
		public KonstanteItemView Wareneingangskontogruppe
		{
			get{return (KonstanteItemView)this["Erlöskontogruppe"];}
			set{this["Erlöskontogruppe"] = value;}
		}
		public int VerrechnungskontoFIBU
		{
			get{return (int)this["VerrechnungskontoFIBU"];}
			set{this["VerrechnungskontoFIBU"] = value;}
		}
		public int AnzahlBestellformulare
		{
			get{return (int)this["AnzahlBestellformulare"];}
			set{this["AnzahlBestellformulare"] = value;}
		}
		public KonstanteItemView Umsatzsteuergruppe
		{
			get{return (KonstanteItemView)this["Umsatzsteuergruppe"];}
			set{this["Umsatzsteuergruppe"] = value;}
		}
		public string Kundennummer
		{
			get{return (string)this["Kundennummer"];}
			set{this["Kundennummer"] = value;}
		}
	}
	/// <summary>
	/// Typed access to one customer additional-data row. As in the supplier item, lookup slots hold
	/// KonstanteItemView objects, and the contact and both representatives are held as
	/// KontaktItemView objects.
	/// </summary>
	public class KundenzusatzdatenItem : DALItemRow
	{
		/// <summary>
		/// Loading constructor for a row already stored in a table. The caller supplies the two
		/// representative views already resolved. The lookups are resolved here from Konstanten by
		/// reading each stored Guid and writing the view back under the same key.
		/// </summary>
		public KundenzusatzdatenItem(DataRow drKundendaten, KontaktItem Kontakt, KontaktItemView Vertreter1, KontaktItemView Vertreter2, Konstanten Konstanten): base(drKundendaten)
		{
			Debug.Assert(drKundendaten.RowState != DataRowState.Detached);
			Debug.Assert(drKundendaten.RowState != DataRowState.Added);
			Debug.Assert(drKundendaten.RowState != DataRowState.Deleted);

			ParentDALStateItem		= Kontakt;

			this.Kunde				= new KontaktItemView(Kontakt);
			this.Vertreter1			= Vertreter1;
			this.Vertreter2			= Vertreter2;

			Preisliste				= Konstanten.Preisliste[(Guid)this["Preisliste"]];
			Branche					= Konstanten.Branche[(Guid)this["Branche"]];
			Kundengruppe			= Konstanten.Kundengruppe[(Guid)this["Kundengruppe"]];
			Verkaufsgebiet			= Konstanten.Verkaufsgebiet[(Guid)this["Verkaufsgebiet"]];
			Versandart				= Konstanten.Versandart[(Guid)this["Versandart"]];
			Lieferbedingung			= Konstanten.Lieferbedingung[(Guid)this["Lieferbedingung"]];
			Zahlungsbedingung		= Konstanten.Zahlungsbedingung[(Guid)this["Zahlungsbedingung"]];
			Währung					= Konstanten.Währung[(Guid)this["Währung"]];

			Sprache					= Konstanten.Sprache[(Guid)this["Sprache"]];
			Bankverbindungstext		= Konstanten.Bankverbindungstext[(Guid)this["Bankverbindungstext"]];
			Rechnungsart			= Konstanten.Rechnungsart[(Guid)this["Rechnungsart"]];
			Erlöskontogruppe		= Konstanten.Erlöskontogruppe[(Guid)this["Erlöskontogruppe"]];
			Umsatzsteuergruppe		= Konstanten.Umsatzsteuergruppe[(Guid)this["Umsatzsteuergruppe"]];
			Umsatzsteuerbefreiungstext	= Konstanten.Umsatzsteuerbefreiungstext[(Guid)this["Umsatzsteuerbefreiungstext"]];

			// The Hogast, BN_Preis and tax fields are read through Convert or ToString and written
			// back through their setters, so their stored values become int, bool or string before
			// AcceptChanges. ToString turns a DBNull value into an empty string.
			HogastMNR				= Convert.ToInt32(this["HogastMNR"]);
			HogastGLN				= this["HogastGLN"].ToString();
			BN_Preis				= Convert.ToBoolean(this["BN_Preis"]);
			FASteuernummer			= this["FASteuernummer"].ToString();
			Abgabenkonto			= this["Abgabenkonto"].ToString();
			Vollmacht				= this["Vollmacht"].ToString();
			AcceptChanges();
		}

		/// <summary>
		/// Constructor for a new detached row. Representatives start as the KeineAdresse
		/// placeholder, lookups come from Standardwerte, document counts come from Konfigurationen,
		/// and the rest get empty, zero or false values.
		/// </summary>
		public KundenzusatzdatenItem(DataRow drKundendaten, KontaktItem Kontakt, Standardwerte Standardwerte, Konfigurationen Konfigurationen): base(drKundendaten)
		{
			Debug.Assert(drKundendaten.RowState == DataRowState.Detached);

			ParentDALStateItem		     = Kontakt;
			this.Kunde			         = new KontaktItemView(Kontakt);
			this.Vertreter1			     = KontaktItemView.KeineAdresse;
			this.Vertreter2			     = KontaktItemView.KeineAdresse;
			Preisliste				     = Standardwerte[KonstanteKennung.Preisliste];
			Branche					     = Standardwerte[KonstanteKennung.Branche];
			Kundengruppe			     = Standardwerte[KonstanteKennung.Kundengruppe];
			Verkaufsgebiet			     = Standardwerte[KonstanteKennung.Verkaufsgebiet];
			Versandart				     = Standardwerte[KonstanteKennung.Versandart];
			Lieferbedingung			     = Standardwerte[KonstanteKennung.Lieferbedingung];
			Zahlungsbedingung		     = Standardwerte[KonstanteKennung.Zahlungsbedingung];
			Währung					     = Standardwerte[KonstanteKennung.Währung];
			// Beleganzahl() is called once per count, so each of the four values comes from its
			// own call.
			Anzahl_Rechnungen		     = Konfigurationen.Beleganzahl().Rechnungen;
			Anzahl_Auftragsbest 	     = Konfigurationen.Beleganzahl().Auftragsbestätigungen;
			Anzahl_Lieferscheine	     = Konfigurationen.Beleganzahl().Lieferscheine;
			Anzahl_Angebote			     = Konfigurationen.Beleganzahl().Angebote;
			// Depends on Kunde being set above: the settlement account starts as the contact
			// number copied into the view, so contact number 4711 gives VerrechnungskontoFIBU
			// 4711. Moving this above the Kunde assignment would make the getter read a slot that
			// has not been set yet.
			VerrechnungskontoFIBU	     = Kunde.Nummer;
			Sprache					     = Standardwerte[KonstanteKennung.Sprache];
			UID_NR					     = "";
			Bankverbindungstext		     = Standardwerte[KonstanteKennung.Bankverbindungstext];
			BLZ						     = 0;
			Konto					     = "";
			Kreditlimit				     = 0;
			Rechnungsart			     = Standardwerte[KonstanteKennung.Rechnungsart];
			Erlöskontogruppe		     = Standardwerte[KonstanteKennung.Erlöskontogruppe];
			Umsatzsteuergruppe		     = Standardwerte[KonstanteKennung.Umsatzsteuergruppe];
			Umsatzsteuerbefreiungstext	 = Standardwerte[KonstanteKennung.Umsatzsteuerbefreiungstext];
			PfandBerechnen			     = false;
			HogastMNR				     = 0;
			HogastGLN				     = "";
			BN_Preis				     = false;
			FASteuernummer				 = "";
			Abgabenkonto				 = "";
			Vollmacht					 = "";
			AcceptChanges();
		}

		public KontaktItemView Kunde
		{
			get{return (KontaktItemView)this["KontaktID"];}
			set{this["KontaktID"] = value;}
		}
		public KonstanteItemView Preisliste
		{
			get{return (KonstanteItemView)this["Preisliste"];}
			set{this["Preisliste"] = value;}
		}
		public KonstanteItemView Branche
		{
			get{return (KonstanteItemView)this["Branche"];}
			set{this["Branche"] = value;}
		}
		public KonstanteItemView Kundengruppe
		{
			get{return (KonstanteItemView)this["Kundengruppe"];}
			set{this["Kundengruppe"] = value;}
		}
		public KonstanteItemView Verkaufsgebiet
		{
			get{return (KonstanteItemView)this["Verkaufsgebiet"];}
			set{this["Verkaufsgebiet"] = value;}
		}
		public KonstanteItemView Versandart
		{
			get{return (KonstanteItemView)this["Versandart"];}
			set{this["Versandart"] = value;}
		}
		public KonstanteItemView Lieferbedingung
		{
			get{return (KonstanteItemView)this["Lieferbedingung"];}
			set{this["Lieferbedingung"] = value;}
		}
		public KonstanteItemView Zahlungsbedingung
		{
			get{return (KonstanteItemView)this["Zahlungsbedingung"];}
			set{this["Zahlungsbedingung"] = value;}
		}
		public KonstanteItemView Währung
		{
			get{return (KonstanteItemView)this["Währung"];}
			set{this["Währung"] = value;}
		}
		public KonstanteItemView Rechnungsart
		{
			get{return (KonstanteItemView)this["Rechnungsart"];}
			set{this["Rechnungsart"] = value;}
		}
		public KonstanteItemView Erlöskontogruppe
		{
			get{return (KonstanteItemView)this["Erlöskontogruppe"];}
			set{this["Erlöskontogruppe"] = value;}
		}
		public KonstanteItemView Bankverbindungstext
		{
			get{return (KonstanteItemView)this["Bankverbindungstext"];}
			set{this["Bankverbindungstext"] = value;}
		}
		public KonstanteItemView Umsatzsteuergruppe
		{
			get{return (KonstanteItemView)this["Umsatzsteuergruppe"];}
			set{this["Umsatzsteuergruppe"] = value;}
		}
		public KonstanteItemView Umsatzsteuerbefreiungstext
		{
			get{return (KonstanteItemView)this["Umsatzsteuerbefreiungstext"];}
			set{this["Umsatzsteuerbefreiungstext"] = value;}
		}
		public int Anzahl_Rechnungen
		{
			get{return (int)this["Anzahl_Rechnungen"];}
			set{this["Anzahl_Rechnungen"] = value;}
		}
		public int Anzahl_Auftragsbest
		{
			get{return (int)this["Anzahl_Auftragsbest"];}
			set{this["Anzahl_Auftragsbest"] = value;}
		}
		public int Anzahl_Lieferscheine
		{
			get{return (int)this["Anzahl_Lieferscheine"];}
			set{this["Anzahl_Lieferscheine"] = value;}
		}
		public int Anzahl_Angebote
		{
			get{return (int)this["Anzahl_Angebote"];}
			set{this["Anzahl_Angebote"] = value;}
		}
		public KontaktItemView Vertreter1
		{
			get{return (KontaktItemView)this["Vertreter1ID"];}
			set{this["Vertreter1ID"] = value;}
		}
		public KontaktItemView Vertreter2
		{
			get{return (KontaktItemView)this["Vertreter2ID"];}
			set{this["Vertreter2ID"] = value;}
		}
		public int VerrechnungskontoFIBU
		{
			get{return (int)this["VerrechnungskontoFIBU"];}
			set{this["VerrechnungskontoFIBU"] = value;}
		}
		public KonstanteItemView Sprache
		{
			get{return (KonstanteItemView)this["Sprache"];}
			set{this["Sprache"] = value;}
		}
		/// <summary>
		/// ToString turns a DBNull value into "", unlike the int getters, which cast directly.
		/// </summary>
		public string UID_NR
		{
			get{return this["UID_NR"].ToString();}
			set{this["UID_NR"] = value;}
		}
		/// <summary>
		/// Computed on each read from the current UID_NR by UID.Check; nothing is cached or stored
		/// in the row.
		/// </summary>
		public bool GültigeUID_NR
		{
			get{return UID.Check(UID_NR);}		
		}
		public int BLZ
		{
			get{return (int)this["BLZ"];}
			set{this["BLZ"] = value;}
		}
		public string Konto
		{
			get{return this["Konto"].ToString();}
			set{this["Konto"] = value;}
		}
		public int Kreditlimit
		{
			get{return (int)this["Kreditlimit"];}
			set{this["Kreditlimit"] = value;}
		}
		public bool PfandBerechnen
		{
			get{return (bool)this["PfandBerechnen"];}
			set{this["PfandBerechnen"] = value;}
		}
		public int HogastMNR
		{
			get{return (int)this["HogastMNR"];}
			set{this["HogastMNR"] = value;}
		}
		public string HogastGLN
		{
			get{return this["HogastGLN"].ToString();}
			set{this["HogastGLN"] = value;}
		}
		public bool BN_Preis
		{
			get{return (bool)this["BN_Preis"];}
			set{this["BN_Preis"] = value;}
		}
		public string FASteuernummer
		{
			get{return this["FASteuernummer"].ToString();}
			set{this["FASteuernummer"] = value;}
		}
		public string Abgabenkonto
		{
			get{return this["Abgabenkonto"].ToString();}
			set{this["Abgabenkonto"] = value;}
		}
		public string Vollmacht
		{
			get{return this["Vollmacht"].ToString();}
			set{this["Vollmacht"] = value;}
		}
	}

	#region KundeninfoItemView
	/// <summary>
	/// Read-only snapshot of one invoice position row. All values are copied into fields in the
	/// constructor, so later changes to the DataRow are not seen.
	/// </summary>
	public class KundeninfoItemView : DALItemView
	{
		DateTime	rechnungsDatum;
		int			rechnungsNummer;
		int			auftragsart;
		string		auftragsbezeichnung;
		int			positionsNummer;
		string		bezeichnung;
		double		menge;
		string		währung;
		string		artikelNummer;
		double		preis;
		double		positionswert;
		double		konditionenRabatt;
		double		sonderRabatt;
		int			lieferscheinnummer;
		int			rechnungsart;
		string		rechnungsartbezeichnung;
		string		artikelcode;

		/// <summary>
		/// Required columns are cast directly. aufartNummer and Auftragsbezeichnung fall back to 0
		/// and "Rechnung" on DBNull, and the four optional columns are read only when the row's
		/// table has them.
		/// </summary>
		public KundeninfoItemView(DataRow drKundeninfo): base(drKundeninfo)
		{
			// Set first because the optional-column branches below may leave these fields
			// unassigned.
			this.rechnungsart					= 0;
			this.rechnungsartbezeichnung	= "";
			rechnungsDatum				= (DateTime)drKundeninfo["Rechnungsdatum"];
			rechnungsNummer				= (int)drKundeninfo["Rechnungsnummer"];
			if (drKundeninfo["aufartNummer"] != System.DBNull.Value)
				auftragsart				= (int)drKundeninfo["aufartNummer"];
			else 
				auftragsart				= 0;
			if (drKundeninfo["Auftragsbezeichnung"] != System.DBNull.Value)
				auftragsbezeichnung				= (string)drKundeninfo["Auftragsbezeichnung"];
			else 
				auftragsbezeichnung				= "Rechnung";			
			positionsNummer				= (int)drKundeninfo["Positionsnummer"];
			// The stored article number passes through ArtikelnummerConverter.ToView, so
			// Artikelnummer returns that converted form, not the raw column value.
			artikelNummer				= Artikel.ArtikelnummerConverter.ToView((string)drKundeninfo["Artikelnummer"]);
			bezeichnung					= (string)drKundeninfo["Bezeichnung"];
			menge						= (double)drKundeninfo["Menge"];
			währung						= (string)drKundeninfo["Währung"];
			preis						= (double)drKundeninfo["Einzelpreis"];
			positionswert				= (double)drKundeninfo["Positionswert"];
			sonderRabatt				= (double)drKundeninfo["Sonderrabatt"];
			konditionenRabatt			= (double)drKundeninfo["Konditionenrabatt"];
			// IndexOf returns -1 when the column is missing. Only a position above 0 reads the
			// column; otherwise the number stays 0.
			if (drKundeninfo.Table.Columns.IndexOf("Lieferscheinnummer") > 0)
				lieferscheinnummer			= System.Convert.ToInt32(drKundeninfo["Lieferscheinnummer"]);
			else 
				lieferscheinnummer = 0;
			if (drKundeninfo.Table.Columns.IndexOf("RechnungsartNummer") > 0)
			{
				if (drKundeninfo["RechnungsartNummer"] != System.DBNull.Value)
					rechnungsart	= System.Convert.ToInt32(drKundeninfo["RechnungsartNummer"]);
			}
			if (drKundeninfo.Table.Columns.IndexOf("Rechnungsartbezeichnung") > 0)
			{
				if(drKundeninfo["Rechnungsartbezeichnung"] != System.DBNull.Value)
					rechnungsartbezeichnung	= System.Convert.ToString(drKundeninfo["Rechnungsartbezeichnung"]);
			}
			// Preset so that a missing column or a DBNull value leaves an empty code.
			artikelcode = "";
			if (drKundeninfo.Table.Columns.IndexOf("Artikelcode") > 0)
			{
				if(drKundeninfo["Artikelcode"] != System.DBNull.Value)
					artikelcode	= System.Convert.ToString(drKundeninfo["Artikelcode"]);
			}
		}

		public DateTime Rechnungsdatum{get{return rechnungsDatum;}}
		public int Rechnungsnummer{get{return rechnungsNummer;}}
		public int Auftragsart{get{return auftragsart;}}
		public string Auftragsbezeichnung{get{return auftragsbezeichnung;}}
		public int Positionsnummer{get{return positionsNummer;}}
		/// <summary>
		/// Removes every trailing "\r\n" pair, one per loop pass, until none is left or the text is
		/// empty. For example, "Tisch\r\n\r\n" becomes "Tisch" after two passes, while a lone
		/// trailing "\n" or "\r" is kept. The stored field is never changed.
		/// </summary>
		public string Bezeichnung
		{
			get
			{
				string Result = bezeichnung;
				bool AgainTrim = true;
		
				while (AgainTrim)
				{
					if (Result != "")
					{
						if (Result.EndsWith("\r\n"))
						{
							Result = Result.Substring(0,Result.Length-2);
						}
						else
						{
							AgainTrim = false;
						}
					}
					else
						AgainTrim = false;
				}
			return Result;
			}
		}
		public double Menge{get{return menge;}}
		public string Währung{get{return währung;}}
		public string Artikelnummer{get{return artikelNummer;}}
		public string ArtikelCode{get{return artikelcode;}}
		public double Preis{get{return preis;}}
		public double Konditionenrabatt{get{return konditionenRabatt;}}
		public double Sonderrabatt{get{return sonderRabatt;}}
		/// <summary>
		/// Returned negated when auftragsart is above 10. With positionswert 50.0, auftragsart 11
		/// gives -50.0 and auftragsart 10 gives 50.0. Auftragsart 0, the DBNull default, keeps the
		/// sign.
		/// </summary>
		public double Positionswert
		{
			get
			{
				if (auftragsart>10)
					return positionswert*(-1);
				else
					return positionswert;

			}
		}
		public int Lieferscheinnummer{get{return lieferscheinnummer;}}
		public int Rechnungsart{get{return rechnungsart;}}
		public string Rechnungsartbezeichnung{get{return rechnungsartbezeichnung;}}
	}

	#endregion
	#region KundeninfoViewList
	/// <summary>
	/// List of KundeninfoItemView items filled by a DALItemViewReader over the given adapter.
	/// </summary>
	public class KundeninfoViewList : DALItemViewList
	{
		public KundeninfoViewList(DAL.Kontakt.DBAL.KundeninfoViewDataAdapter da) : base(new DALItemViewReader(da), typeof(KundeninfoItemView))
		{
			this.Description	= "Kundeninformationen";
		}
		/// <summary>
		/// Translates the caller's column key through the adapter's ColumnNames map into a column
		/// name before the base search. The "as string" cast yields null when the mapped value is
		/// not a string.
		/// </summary>
		public override int IndexOf(object Column, object Value, bool MatchExact)
		{
			return base.IndexOf(DAL.Kontakt.DBAL.KundeninfoViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
		}
	}
	#endregion	

	#region class KontaktItemView
	/// <summary>
	/// Immutable contact snapshot: every field is readonly and assigned once in a constructor.
	/// Adresse and Name are computed once from the other fields rather than on each read.
	/// </summary>
	public class KontaktItemView : DALItemView
	{
		/// <summary>
		/// Placeholders with Guid.Empty as key and their label in Zuname, used where no real
		/// contact applies, for example as the starting representatives of a new customer.
		/// </summary>
		public static readonly KontaktItemView	KeineAdresse	= new KontaktItemView("keine Adresse");
		public static readonly KontaktItemView	AlleAdressen	= new KontaktItemView("alle");
		public	 readonly int		Nummer;
		public   readonly string	MatchCode;
		public   readonly string	Gruppe;
		public   readonly string	Art;
		public   readonly string	Anrede;
		public   readonly string	PersönlicheAnrede;
		public   readonly string	Titel;
		public   readonly string	Zuname;
		public   readonly string	Vorname;
		public   readonly string	Name2;
		public   readonly string	Name3;
		public   readonly string	Land;
		public   readonly string	PLZ;
		public   readonly string	Ort;
		public   readonly string	Strasse;
		public   readonly string	Telefon;
		public	 readonly string	Telefon2;
		public   readonly string	Mobiltelefon;
		public   readonly bool		Gelöscht;
		public   readonly string	Fax;
		public   readonly string	eMail;
		public   readonly string	Homepage;
		public   readonly string	Adresse;
		public   readonly string	Name;

		/// <summary>
		/// Fax, eMail and Homepage are not assigned here, so they stay null in instances built by
		/// this constructor. Adresse comes out as a single space: empty Land and PLZ give "", then
		/// " " plus the empty Ort is added.
		/// </summary>
		protected KontaktItemView(string Bezeichnung): base(Guid.Empty)
		{
			Nummer				= 0;
			MatchCode			= "";
			Gruppe				= "";
			Art					= "";
			Anrede				= "";
			Titel				= "";
			PersönlicheAnrede	= "";
			Zuname				= Bezeichnung;
			Vorname				= "";
			Name2				= "";
			Name3				= "";
			Land				= "";
			PLZ					= "";
			Ort					= "";
			Strasse				= "";
			Telefon				= "";
			Telefon2			= "";
			Mobiltelefon		= "";
			Gelöscht			= false;
			// Adresse and Name must be assigned after the fields their getters read; each
			// constructor keeps this order.
			Adresse				= _Adresse;
			Name				= _Name;
		}
		public KontaktItemView(DataRow drKontakt): base(drKontakt)
		{
			Nummer				= (int)drKontakt["Nummer"];
			MatchCode			= (string)drKontakt["MatchCode"];
			Gruppe				= (string)drKontakt["Gruppe"];
			Art					= (string)drKontakt["Art"];
			Anrede				= (string)drKontakt["Anrede"];
			Titel				= (string)drKontakt["Titel"];
			PersönlicheAnrede	= (string)drKontakt["PersönlicheAnrede"];
			Zuname				= (string)drKontakt["Zuname"];
			Vorname				= (string)drKontakt["Vorname"];
			Name2				= (string)drKontakt["Name2"];
			Name3				= (string)drKontakt["Name3"];
			Land				= (string)drKontakt["Land"];
			PLZ					= (string)drKontakt["PLZ"];
			Ort					= (string)drKontakt["Ort"];
			Strasse				= (string)drKontakt["Strasse"];
			Telefon				= (string)drKontakt["Telefon"];
			Telefon2			= (string)drKontakt["Telefon2"];
			Mobiltelefon		= (string)drKontakt["Mobiltelefon"];
			Gelöscht			= (bool)drKontakt["Gelöscht"];
			// Any exception in these three reads, such as a missing column or a DBNull value
			// failing the string cast, sets all three to "", including any that were already read
			// successfully.
			try 
			{
				Fax					= (string)drKontakt["Fax"];		
				eMail				= (string)drKontakt["eMail"];	
				Homepage			= (string)drKontakt["Homepage"];
			}
			catch 
			{
				Fax = ""; eMail = ""; Homepage = "";	
			}
			Adresse				= _Adresse;
			Name				= _Name;


		}
		/// <summary>
		/// Copies from a KontaktItem and uses its ID as key. Values are taken at this moment, so
		/// later edits to the KontaktItem do not reach this view.
		/// </summary>
		public KontaktItemView(KontaktItem other): base(other.ID)
		{
			Nummer				= other.Kontaktnummer;			
			MatchCode			= other.MatchCode;
			Gruppe				= other.Adressgruppe;
			Art					= other.Adressart;
			Anrede				= other.Anrede;
			Titel				= other.Titel;
			PersönlicheAnrede	= other.PersönlicheAnrede;
			Zuname				= other.Zuname;
			Vorname				= other.Vorname;
			Name2				= other.Name2;
			Name3				= other.Name3;
			Land				= other.Land;
			PLZ					= other.PLZ;
			Ort					= other.Ort;
			Strasse				= other.Strasse;
			Telefon				= other.Telefon;
			Telefon2			= other.Telefon2;
			Mobiltelefon		= other.Mobiltelefon;
			Gelöscht			= other.Gelöscht;
			Fax					= other.Fax;
			eMail				= other.eMail;
			Homepage			= other.Homepage;
			Adresse				= _Adresse;
			Name				= _Name;
		}
		/// <summary>
		/// Builds "Land PLZ Ort, Strasse", skipping an empty Land or PLZ but always adding the
		/// space before Ort. With L, P, O and S it gives "L P O, S"; with Land "L", an empty PLZ
		/// and an empty Strasse it gives "L  O", with two spaces.
		/// </summary>
		private string _Adresse
		{
			get
			{
				string Result = "";
				if (Land != "")
					Result += Land + " ";
				if (PLZ != "")
				{
					Result = Result + PLZ ;
				}
				Result = Result + " " + Ort;
			
				if (Strasse.Length > 0)
					Result = Result + ", " + Strasse;
				return Result;
			}
		}
		/// <summary>
		/// Zuname followed by Vorname when one is present: "Z" and "V" give "Z V", and an empty
		/// Vorname gives just "Z".
		/// </summary>
		private string _Name
		{
			get
			{
				string Result = Zuname;
				if (Vorname.Length > 0)
					Result = Result + " " + Vorname;
				return Result;
			}
		}
		/// <summary>
		/// Name, then Adresse and "Tel: " plus Telefon, each on a new line when non-empty. A
		/// placeholder yields its label followed by a newline and a space, since its Adresse is "
		/// ".
		/// </summary>
		public override string ToString()
		{
			string Result = Name;
			if (Adresse.Length > 0)
				Result = Result + "\n" + Adresse;
			if (Telefon.Length > 0)
				Result = Result + "\nTel: " + Telefon;
			
			return Result;
		}
	}
	#endregion

}
