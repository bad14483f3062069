/*
 * Typed wrapper over one contact row. The one-argument constructor wraps a row already in a table,
 * and the two-argument one fills a detached new row with the given number and defaults: empty
 * strings, Adressart "K" and both flags false. Each property reads or writes one column;
 * Kontaktnummer, Adressgruppe and Adressart use the column names Nummer, Gruppe and Art. Most
 * string getters go through ToString, so a DBNull value reads as an empty string, while WerbeCodes
 * and the bool and int properties cast directly and throw on DBNull.
 */
using System.Diagnostics;
using System.Data;
using DAL.Common;

namespace DAL.Kontakt
{
	public class KontaktItem: DALItemRow
	{
		/// <summary>
		/// The assertion runs only in debug builds; in release, a detached row is accepted without
		/// a check.
		/// </summary>
		public KontaktItem(DataRow drKontakt): base(drKontakt) 
		{
			Debug.Assert(!Detached);
		}

		/// <summary>
		/// Every column the properties touch is set here, so the typed getters that cast cannot
		/// meet DBNull on a new row.
		/// </summary>
		public KontaktItem(DataRow drKontakt, int Kontaktnummer) : base(drKontakt) 
		{
			Debug.Assert(Detached);
			this.Kontaktnummer = Kontaktnummer;
			MatchCode = "";
			Titel = "";
			Anrede = "";
			Zuname = "";
			Vorname = "";
			Name2 = ""; 
			Name3 = "";
			Strasse = "";
			PLZ = "";
            Ort = "";
			Land = "";
			Telefon = "";
			Telefon2 = "";
			Mobiltelefon = "";
			Fax = "";
			eMail = "";
			Homepage = "";
			PersönlicheAnrede="";
			Adressgruppe = "";
			// "K" is the default value of the Art column for new contacts.
			Adressart = "K";
			Bemerkung = "";
			WichtigeBemerkung = false;
			Gelöscht = false;
			WerbeCodes = "";
		}

		/// <summary>
		/// Stored in the Nummer column; the cast throws if the column holds DBNull.
		/// </summary>
		public int Kontaktnummer
		{
			get {return (int)base["Nummer"];}
			set {base["Nummer"] = value;}
		}
		public string MatchCode
		{
			// ToString turns DBNull into an empty string, so this getter never returns null.
			get {return base["MatchCode"].ToString();}
			set{base["MatchCode"] = value;}
		}
		public string Titel
		{
			get {return base["Titel"].ToString();}
			set {base["Titel"] = value;}
		}
		public string Anrede
		{
			get {return base["Anrede"].ToString();}
			set {base["Anrede"] = value;}
		}
		public string Zuname
		{
			get {return base["Zuname"].ToString();}
			set {base["Zuname"] = value;}
		}
		public string Vorname
		{
			get {return base["Vorname"].ToString();}
			set {base["Vorname"] = value;}
		}
		public string Name2
		{
			get {return base["Name2"].ToString();}
			set {base["Name2"] = value;}
		}
		public string Name3
		{
			get {return base["Name3"].ToString();}
			set {base["Name3"] = value;}
		}
		public string Strasse
		{
			get {return base["Strasse"].ToString();}
			set {base["Strasse"] = value;}
		}
		public string PLZ
		{
			get {return base["PLZ"].ToString();}
			set {base["PLZ"] = value;}
		}
		public string Ort
		{
			get {return base["Ort"].ToString();}
			set {base["Ort"] = value;}
		}
		public string Land
		{
			get {return base["Land"].ToString();}
			set {base["Land"] = value;}
		}
		public string Telefon
		{
			get {return base["Telefon"].ToString();}
			set {base["Telefon"] = value;}
		}
		public string Telefon2
		{
			get {return base["Telefon2"].ToString();}
			set {base["Telefon2"] = value;}
		}
		public string Mobiltelefon
		{
			get {return base["Mobiltelefon"].ToString();}
			set {base["Mobiltelefon"] = value;}
		}
		public string Fax
		{
			get {return base["Fax"].ToString();}
			set {base["Fax"] = value;}
		}
		public string eMail
		{
			get {return base["eMail"].ToString();}
			set {base["eMail"] = value;}
		}
		public string Homepage
		{
			get {return base["Homepage"].ToString();}
			set {base["Homepage"] = value;}
		}
		public string PersönlicheAnrede
		{
			get {return base["PersönlicheAnrede"].ToString();}
			set {base["PersönlicheAnrede"] = value;}
		}
		/// <summary>
		/// Backed by the Gruppe column, not a column named Adressgruppe.
		/// </summary>
		public string Adressgruppe
		{
			get {return base["Gruppe"].ToString();}
			set {base["Gruppe"] = value;}
		}
		/// <summary>
		/// Backed by the Art column.
		/// </summary>
		public string Adressart
		{
			get {return base["Art"].ToString();}
			set {base["Art"] = value;}
		}
		public string Bemerkung
		{
			get {return base["Bemerkung"].ToString();}
			set {base["Bemerkung"] = value;}
		}
		public string WerbeCodes
		{
			// Unlike the other string getters, this one casts, so DBNull throws
			// InvalidCastException instead of giving an empty string.
			get{return (string)base["WerbeCodes"];}
			set{base["WerbeCodes"] = value;}
		}
		public bool Gelöscht
		{
			// Direct cast, so the column must hold a bool; DBNull throws.
			get {return (bool)base["Gelöscht"];}
			set {base["Gelöscht"] = value;}
		}
		public bool WichtigeBemerkung
		{
			get {return (bool)base["WichtigeBemerkung"];}
			set {base["WichtigeBemerkung"] = value;}
		}

		/// <summary>
		/// An empty Vorname still leaves the separating space, e.g. Zuname "X" gives "X ".
		/// </summary>
		public override string ToString()
		{
			return Zuname + " " + Vorname;
		}
	}
}
