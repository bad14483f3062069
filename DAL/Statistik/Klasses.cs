/*
 * Data holders and helpers for the statistics module. They include a flat export record that turns
 * into one semicolon-separated line with a matching header, and two report row classes whose
 * number properties read through referenced contact and constant objects. There is also the filter
 * struct used by CocaCola and its SQL command, plus a comparer that orders objects by named
 * properties through reflection.
 */
using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;
using DAL;
using DAL.Kontakt;
using DAL.Konstante;
using DAL.Statistik;

namespace DAL.Statistik
{
	/// <summary>
	/// Flat export record; ToString and Kopf must list the fields in the same order so lines match
	/// the header.
	/// </summary>
	public class Statistik
	{
		public string LKZ = "";
		public string Firma = "1";
		public string RA_Code = "";
		public int Verwaltungsnummer = 0;
		public int Positionsnummer = 0;
		public string Textart = "";
		public int Textnummer = 0;
		public string Artikelnummer = "";
		public string Lagerartikel = "N";
		public double Bestellmenge = 0;
		public double Menge = 0;
		public double RueckstandsMenge = 0;
		public double Preis = 0;
		public double Verrechnungsmenge = 0;
		public int Preiscode = 0;
		public double Konditionenrabatt = 0;
		public double Sonderrabatt = 0;
		public int Vertreter1 = 0;
		public int Vertreter2 = 0;
		public double Provision = 0;
		public string VerrechnungsmengeEinheit = "";
		public double UstKennzeichen = 0;
		public int Erloeskonto = 0;
		public int Warengruppe = 0;
		public double Positionswert = 0;
		public double MwstBetrag = 0;
		/// <summary>
		/// Backing field of Artikelbezeichnung, which is cleaned up when set.
		/// </summary>
		private string artikelbezeichnung = "";
		public string RabattKennzeichen = "N";
		public int Nachkommastellen = 0;
		public string Rueckstand = "N";
		public string Adressart = "";
		public int Adressnummer = 0;
		public string Landcode = "";
		public int Branche = 0;
		public int Kundengruppe = 0;
		public int Verkaufsgebiet = 0;
		public double Einstandspreis = 0;
		public int Rechnungsnummer = 0;
		public DateTime Rechnungsdatum = DateTime.Today;
		public int WKZ = 0;
		public float Waehrungskurs = 0;
		public double Auftragswert = 0;
		public double Auftragsrabatt = 0;
		public int RA = 0;
		public string Rechnungsart = "";
		public string FKZ = "";
		public int Lieferantnummer = 0;
		public string Bearbeiter = "";

		public string Artikelbezeichnung {
			get {
				return this.artikelbezeichnung;
			}
			// Line breaks and semicolons become ", " so a description cannot split a line or add a
			// column in the semicolon-separated output. Setting null throws on Replace.
			set {
				this.artikelbezeichnung = value;
				this.artikelbezeichnung = this.artikelbezeichnung.Replace("\r\n", ", ");
				this.artikelbezeichnung = this.artikelbezeichnung.Replace(";", ", ");
			}
		}
		
		/// <summary>
		/// Joins 48 values in header order, with every value, the last one included, followed by a
		/// semicolon. Numbers and dates are formatted with the current culture.
		/// </summary>
		public override string ToString() {
			string tmp = "";
			tmp = tmp + this.LKZ + ";";
			tmp = tmp + this.Firma + ";";
			tmp = tmp + this.RA_Code + ";";
			tmp = tmp + this.Verwaltungsnummer + ";";
			tmp = tmp + this.Positionsnummer + ";";
			tmp = tmp + this.Textart + ";";
			tmp = tmp + this.Textnummer + ";";
			tmp = tmp + this.Artikelnummer + ";";
			tmp = tmp + this.Lagerartikel + ";";
			tmp = tmp + this.Bestellmenge + ";";
			tmp = tmp + this.Menge + ";";
			tmp = tmp + this.RueckstandsMenge + ";";
			tmp = tmp + this.Preis + ";";
			tmp = tmp + this.Verrechnungsmenge + ";";
			tmp = tmp + this.Preiscode + ";";
			tmp = tmp + this.Konditionenrabatt + ";";
			tmp = tmp + this.Sonderrabatt + ";";
			tmp = tmp + this.Vertreter1 + ";";
			tmp = tmp + this.Vertreter2 + ";";
			tmp = tmp + this.Provision + ";";
			tmp = tmp + this.VerrechnungsmengeEinheit + ";";
			tmp = tmp + this.UstKennzeichen + ";";
			tmp = tmp + this.Erloeskonto + ";";
			tmp = tmp + this.Warengruppe + ";";
			tmp = tmp + this.Positionswert + ";";
			tmp = tmp + this.MwstBetrag + ";";
			tmp = tmp + this.Artikelbezeichnung + ";";
			tmp = tmp + this.RabattKennzeichen + ";";
			tmp = tmp + this.Nachkommastellen + ";";
			tmp = tmp + this.Rueckstand + ";";
			tmp = tmp + this.Adressart + ";";
			tmp = tmp + this.Adressnummer + ";";
			tmp = tmp + this.Landcode + ";";
			tmp = tmp + this.Branche + ";";
			tmp = tmp + this.Kundengruppe + ";";
			tmp = tmp + this.Verkaufsgebiet + ";";
			tmp = tmp + this.Einstandspreis + ";";
			tmp = tmp + this.Rechnungsnummer + ";";
			tmp = tmp + this.Rechnungsdatum + ";";
			tmp = tmp + this.WKZ + ";";
			tmp = tmp + this.Waehrungskurs + ";";
			tmp = tmp + this.Auftragswert + ";";
			tmp = tmp + this.Auftragsrabatt + ";";
			tmp = tmp + this.RA + ";";
			tmp = tmp + this.Rechnungsart + ";";
			tmp = tmp + this.FKZ + ";";
			tmp = tmp + this.Lieferantnummer + ";";
			tmp = tmp + this.Bearbeiter + ";";
			
			return tmp;
		}

		/// <summary>
		/// The 48 column names in the order ToString writes them; "Lieferant" is the column for
		/// Lieferantnummer.
		/// </summary>
		public static string Kopf() {
			string tmp = "";
			tmp = "LKZ;Firma;RA_Code;Verwaltungsnummer;Positionsnummer;Textart;Textnummer;Artikelnummer;Lagerartikel;Bestellmenge;Menge;RueckstandsMenge;Preis;Verrechnungsmenge;Preiscode;Konditionenrabatt;Sonderrabatt;Vertreter1;Vertreter2;Provision;VerrechnungsmengeEinheit;UstKennzeichen;Erloeskonto;Warengruppe;Positionswert;MwstBetrag;Artikelbezeichnung;RabattKennzeichen;Nachkommastellen;Rueckstand;Adressart;Adressnummer;Landcode;Branche;Kundengruppe;Verkaufsgebiet;Einstandspreis;Rechnungsnummer;Rechnungsdatum;WKZ;Waehrungskurs;Auftragswert;Auftragsrabatt;RA;Rechnungsart;FKZ;Lieferant;Bearbeiter";
			return tmp;
		}
	}
	
	/// <summary>
	/// A per-invoice customer statistic row holding the customer and product group as objects, plus
	/// net and tax amounts.
	/// </summary>
	public class KundenstatistikData
	{
		private DAL.Kontakt.KontaktItemView kunde;
		private DAL.Konstante.KonstanteItemView warengruppe;
		private DateTime datum;
		private double nettopreis;
		private double umsatzsteuer;
		public KundenstatistikData()
		{
			// Starts with the placeholder objects KeineAdresse and Leer, which Kundennummer and
			// Warengruppenummer read from until replaced.
			this.kunde = DAL.Kontakt.KontaktItemView.KeineAdresse;
			this.warengruppe = DAL.Konstante.KonstanteItemView.Leer;
			this.datum = DateTime.Now;
			this.nettopreis = 0;
			this.umsatzsteuer = 0;
		}
		
		public DAL.Kontakt.KontaktItemView Kunde {
			get {
				return this.kunde;
			}
			set {
				this.kunde = value;
			}
		}
		
		public DAL.Konstante.KonstanteItemView Warengruppe {
			get {
				return this.warengruppe;
			}
			set {
				this.warengruppe = value;
			}
		}
		
		public DateTime Rechnungsdatum {
			get {
				return this.datum;
			}
			set {
				this.datum = value;
			}
		}
		
		public double Nettowert {
			get {
				return this.nettopreis;
			}
			set {
				this.nettopreis = value;
			}
		}
		
		public double Umsatzsteuer {
			get {
				return this.umsatzsteuer;
			}
			set {
				this.umsatzsteuer = value;
			}
		}
		
		/// <summary>
		/// Computed on every read instead of stored, e.g. 100 net plus 20 tax gives 120.
		/// </summary>
		public double Bruttowert {
			get {
				return this.nettopreis + this.umsatzsteuer;
			}
		}
		
		/// <summary>
		/// Reads the number through the referenced object, so it throws if Kunde was set to null.
		/// </summary>
		public int Kundennummer {
			get {
				return this.kunde.Nummer;
			}
		}
		
		public int Warengruppenummer {
			get {
				return this.warengruppe.Nummer;
			}
		}
	}

	/// <summary>
	/// A report row with a customer, a product group and four amounts for month, year,
	/// previous-year comparison and previous-year sales.
	/// </summary>
	public class StatistikreportData
	{
		private DAL.Kontakt.KontaktItemView kunde;
		private DAL.Konstante.KonstanteItemView warengruppe;
		private double lfdMonat;
		private double lfdJahr;
		private double vjVergleich;
		private double vjUmsatz;
		public StatistikreportData()
		{
			this.kunde = DAL.Kontakt.KontaktItemView.KeineAdresse;
			this.warengruppe = DAL.Konstante.KonstanteItemView.Leer;
			this.lfdMonat = 0;
			this.lfdJahr = 0;
			this.vjVergleich = 0;
			this.vjUmsatz = 0;
		}
		
		public DAL.Kontakt.KontaktItemView Kunde {
			get {
				return this.kunde;
			}
			set {
				this.kunde = value;
			}
		}
		
		public DAL.Konstante.KonstanteItemView Warengruppe {
			get {
				return this.warengruppe;
			}
			set {
				this.warengruppe = value;
			}
		}
		
		public double laufenderMonat {
			get {
				return this.lfdMonat;
			}
			set {
				this.lfdMonat = value;
			}
		}
		
		public double laufendesJahr {
			get {
				return this.lfdJahr;
			}
			set {
				this.lfdJahr = value;
			}
		}
		
		public double Vorjahresvergleich {
			get {
				return this.vjVergleich;
			}
			set {
				this.vjVergleich = value;
			}
		}
		
		public double Vorjahresumsatz {
			get {
				return this.vjUmsatz;
			}
			set {
				this.vjUmsatz = value;
			}
		}
	}

	/// <summary>
	/// Passed by value, so CocaCola clamping DatumBis changes only its own copy and never the
	/// caller's struct.
	/// </summary>
	public struct CocaColaStatistikRestrictions
	{
		public int KundeVon;
		public int KundeBis;
		public int VertreterVon;
		public int VertreterBis;
		public int BrancheVon;
		public int BrancheBis;
		public int KundengruppeVon;
		public int KundengruppeBis;
		public int VerkaufsgebietVon;
		public int VerkaufsgebietBis;
		public bool Rohaufschlag;
		/// <summary>
		/// CocaColaStatistikSQLCommand recognises "Artikelnummer", "Kunde", "Vertreter", "Branche",
		/// "Kundengruppe", "Verkaufsgebiet" and "Postleitzahl"; CocaCola's grouping also tests
		/// "Artikelnummer" and "Postleitzahl".
		/// </summary>
		public string Sortierkriterium;
		public DateTime DatumVon;
		public DateTime DatumBis;
		public string ArtikelVon;
		public string ArtikelBis;
		public int WarengruppeVon;
		public int WarengruppeBis;
		public string PLZVon;
		public string PLZBis;
		/// <summary>
		/// Only checked for being empty; it must not be null, since its Length is read.
		/// </summary>
		public string Artikelnummerliste;
		public string ArtikelnummerlisteDB;
		/// <summary>
		/// When false, the script is cut at its first "UNION ALL".
		/// </summary>
		public bool InklAktuelleAuftraege;
		public bool WarenEmpfaenger;
		public Guid Statistik;
	}

	public enum KundenstatistikSortierung
	{
		Kunden,
		Vertreter
	}
	
	/// <summary>
	/// Orders objects by a sequence of named public properties read through reflection; the first
	/// property that differs decides the result.
	/// </summary>
	public class ObjectComparer : System.Collections.IComparer
	{
	    protected string[] Fields;
	    protected bool[] Descending;
	
	    /// <summary>
	    /// Every field sorts ascending, because a new bool array holds only false.
	    /// </summary>
	    public ObjectComparer(params string[] fields)
	        : this(fields, new bool[fields.Length])
	    {
	    }
	
	    /// <summary>
	    /// descending must have at least as many entries as fields, or comparing reaches an index
	    /// out of range.
	    /// </summary>
	    public ObjectComparer(string[] fields, bool[] descending)
	    {
	        Fields = fields;
	        Descending = descending;
	    }
	
	    public int Compare(object x, object y)
	    {
	    	// Get the type and fields of the objects
	    	Type xType = x.GetType();
	    	// Each object's own type is used, so x and y may be of different types as long as both
	    	// have the named properties.
	    	Type yType = y.GetType();

	       // Compare each field until the values are not equal
	       for(int i = 0; i < Fields.Length; i++)
	       {
	           // GetProperty returns null for a missing property name, which then throws when the
	           // value is read.
	           PropertyInfo xInfo = xType.GetProperty(Fields[i]);
	           PropertyInfo yInfo = yType.GetProperty(Fields[i]);
	
	           // Only the value from x is cast to IComparable; a null value there throws. Built-in
	           // types such as int throw ArgumentException when the value from y is of another
	           // type.
	           IComparable value1 = (IComparable)xInfo.GetValue(x, null);
	           object value2 = yInfo.GetValue(y, null);
	           // Example: fields "Kundennummer" and "Nettowert" with descending false and true
	           // sort customers ascending and, within one customer, the largest net value first.
	           int retval = value1.CompareTo(value2);

	            // If the values are equal, go to next field
	           if (retval != 0)
	           {
	                // If descending, negate the return value
	               if(Descending[i])
	                   return -retval;
	               else
	                   return retval;
	           }
	       }
	
	       return 0; // if equal
	   }
	}

	public class LagerlisteData
	{
		public LagerlisteData()
		{
		}
	}
}
