/*
 * Builds a per-group delivery-quantity statistic. CocaColaStatistikSQLCommand assembles a query
 * from an embedded SQL script and the filter struct. The CocaCola constructor then reads the rows
 * in one pass and folds consecutive rows into CocaColaStatistikData entries. The folding only
 * works because the command appends an ORDER BY that makes rows of one group arrive next to each
 * other. Each row's quantity is booked as previous-year, current-period or current-month by its
 * year and month, and groups whose three totals all round to zero are dropped.
 */
using System;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Reflection;
using DBAL;
using DBAL.SQL.Client;
using DAL;
using DAL.Common;
using DAL.Kontakt;
using DAL.Statistik;
using DAL.Konstante;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Statistik
{
	/// <summary>
	/// All querying and aggregation happens in the constructor, so creating an instance runs the
	/// database query; Data then only hands out the finished list.
	/// </summary>
	public class CocaCola
	{
		/// <summary>
		/// A copy of the filter struct. It is assigned again after the end date is clamped, because
		/// changing the struct parameter changes only the local copy.
		/// </summary>
		private CocaColaStatistikRestrictions Kriterien;
		/// <summary>
		/// Groups in the order the reader delivered them; only the last entry is ever still being
		/// filled.
		/// </summary>
		private System.Collections.Generic.List <CocaColaStatistikData> data;
		
		public CocaCola(FirmenDaten fd, CocaColaStatistikRestrictions Kriterien)
		{
			this.Kriterien = Kriterien;
			data = new System.Collections.Generic.List <CocaColaStatistikData>();

			int MonatBis = this.Kriterien.DatumBis.Month;
			int JahrBis  = this.Kriterien.DatumBis.Year;
			int MonatBis_vj = MonatBis;
			int JahrBis_vj  = JahrBis - 1;
			int DatumJahr = 0;
			int DatumJahr_vj = 0;
			int jahr = 0;
			int DatumVon_vj = 0;
			int DatumBis_vj = 0;
			string lastApponr = "";
			string lastPLZ = "";
			int lastProdGr = 0;
			int lastKndNr = 0;

			// Limits the period to about one year, ending on the last day of the month before
			// DatumVon's month one year later. Example: DatumVon 2023-03-15 and DatumBis
			// 2024-06-30 gives 2024-03-15, minus 15 days gives 2024-02-29, then the time is set to
			// 23:59:59.
			if (Kriterien.DatumBis.Date > Kriterien.DatumVon.AddYears(1).Date) {
				Kriterien.DatumBis = this.Kriterien.DatumVon.AddYears(1);
				Kriterien.DatumBis = Kriterien.DatumBis.AddDays(-Kriterien.DatumBis.Day);
				Kriterien.DatumBis = new DateTime(Kriterien.DatumBis.Year, Kriterien.DatumBis.Month, Kriterien.DatumBis.Day, 23, 59, 59);
				
				// Stores the clamped copy; without this, this.Kriterien would keep the unclamped
				// end date.
				this.Kriterien = Kriterien;
				
				MonatBis = this.Kriterien.DatumBis.Month;
				JahrBis = this.Kriterien.DatumBis.Year;
				MonatBis_vj = MonatBis;
				JahrBis_vj = JahrBis - 1;
			}
			
			// Both bounds become yyyymm numbers, e.g. DatumVon 2024-01-10 gives 202401 and
			// DatumBis 2024-05-31 gives 202405; DatumJahr_vj holds the end month despite its name.
			DatumJahr = Kriterien.DatumVon.Year * 100 + Kriterien.DatumVon.Month;
			DatumJahr_vj = Kriterien.DatumBis.Year * 100 + Kriterien.DatumBis.Month;
			// Subtracting 100 moves a yyyymm value back one year in the same month (202401 becomes
			// 202301), which gives the previous-year comparison window 202301..202305 for the
			// example above.
			DatumVon_vj = DatumJahr - 100;
			DatumBis_vj = DatumJahr_vj - 100;

			// fd must actually be a FirmenStammdaten, otherwise the cast throws
			// InvalidCastException.
			CocaColaStatistikSQLCommand cmd = new CocaColaStatistikSQLCommand(((FirmenStammdaten)fd).Database.ServerConnection, ((FirmenStammdaten)fd).Tabellennamen, Kriterien);
			IDataReader rdr = cmd.ExecuteReader();
			// Placeholder that receives amounts only until the first group is created.
			CocaColaStatistikData cds = new CocaColaStatistikData();			
			while (rdr.Read()) {
				// A new group starts when the article changes. With any sort other than
				// "Artikelnummer" it also starts when the PLZ changes. With any sort other than
				// "Artikelnummer" or "Postleitzahl" it also starts when the customer changes. So
				// sorting by "Postleitzahl" groups by article and PLZ, and sorting by "Kunde"
				// groups by article, PLZ and customer.
				if (lastApponr != Convert.ToString(rdr["ArtikelNummer"])
				    || (Kriterien.Sortierkriterium != "Artikelnummer"
				        && (lastPLZ != Convert.ToString(rdr["PLZ"])
				            || (Kriterien.Sortierkriterium != "Postleitzahl" && lastKndNr != Convert.ToInt32(rdr["Kundennummer"]))))
				   )
				{
					// Before opening a new group, the previous one is discarded if all its totals
					// round to zero, e.g. when deliveries and credited returns cancel out.
					if (this.data.Count > 0) {
						CocaColaStatistikData tmp_cds = this.data[this.data.Count - 1];
						// Rounding to two decimals makes leftovers like 0.004 from floating-point
						// sums count as zero.
						if (Math.Round(tmp_cds.laufenderMonatMenge,2) == 0 &&
						    Math.Round(tmp_cds.laufendesJahrMenge,2) == 0 &&
						    Math.Round(tmp_cds.VorjahresvergleichMenge,2) == 0)
						{
							this.data.RemoveAt(this.data.Count - 1);
						}
					}
					// Descriptive fields are taken from the first row of the group; later rows of
					// the same group only add quantities.
					cds = new CocaColaStatistikData();
					cds.Kundennummer = Convert.ToInt32(rdr["Kundennummer"]);
					cds.Name = Convert.ToString(rdr["Vorname"]) + " " + Convert.ToString(rdr["Zuname"]);
					cds.Vertreternummer = Convert.ToInt32(rdr["Vertreter1"]);
					cds.Vertretername = Convert.ToString(rdr["Vertreter1Vorname"]) + " " + Convert.ToString(rdr["Vertreter1Zuname"]);
					cds.Warengruppenummer = Convert.ToInt32(rdr["Warengruppenummer"]);
					cds.Warengruppebezeichnung = Convert.ToString(rdr["Warengruppebezeichnung"]);
					cds.Branchenummer = Convert.ToInt32(rdr["Branchennummer"]);
					cds.Branchebezeichnung = Convert.ToString(rdr["Branchenbezeichnung"]);
					cds.Kundengruppenummer = Convert.ToInt32(rdr["Kundengruppenummer"]);
					cds.Kundengruppebezeichnung = Convert.ToString(rdr["Kundengruppebezeichnung"]);
					cds.Verkaufsgebietnummer = Convert.ToInt32(rdr["Verkaufsgebietnummer"]);
					cds.Verkaufsgebietbezeichnung = Convert.ToString(rdr["Verkaufsgebietbezeichnung"]);
					cds.Artikelnummer = Convert.ToString(rdr["Artikelnummer"]);
					cds.Artikelbezeichnung = Convert.ToString(rdr["Artikelbezeichnung"]);
					cds.PLZBezeichnung = Convert.ToString(rdr["PLZ"]);
					cds.Adresse = Convert.ToString(rdr["Adresse"]);
					cds.Ort = Convert.ToString(rdr["Ort"]);
					cds.EAN = Convert.ToString(rdr["EAN_Nummer"]);
					cds.LiterMenge = Convert.ToDouble(rdr["Litermenge"]);
					// A zero litre amount is stored as 1, so LiterMenge is never zero on a listed
					// group.
					if (cds.LiterMenge == 0) cds.LiterMenge = 1;
					this.data.Add(cds);
				}
				double Verrechnungsmenge = 0;
				double Liefermenge = Convert.ToDouble(rdr["Liefermenge"]);
				Verrechnungsmenge = Convert.ToDouble(rdr["Verrechnungsmenge"]);
				if (Verrechnungsmenge == 0) Verrechnungsmenge = 1;
				// Order types above 10 are counted negatively. A positive quantity is negated and
				// a quantity that is already negative is left as it is, so such rows never add a
				// positive amount.
				if (Convert.ToInt32(rdr["Auftragsart"]) > 10) {
					if (Liefermenge > 0) {
						Liefermenge = Liefermenge * -1;
					}
				}
				
				// Row period as yyyymm, e.g. Jahr 2024 and Monat 5 give 202405, comparable with
				// the bounds computed above.
				jahr = Convert.ToInt32(rdr["Jahr"])*100+Convert.ToInt32(rdr["Monat"]);
					
				// Rows in the previous-year window count only for the comparison, never for the
				// current period.
				if (jahr >= DatumVon_vj && jahr <= DatumBis_vj) {
					cds.VorjahresvergleichMenge += Liefermenge;
				} else if (Convert.ToDateTime(rdr["Rechnungsdatum"]) >= Kriterien.DatumVon && jahr <= DatumJahr_vj) {
					cds.laufendesJahrMenge += Liefermenge;
					// The end month is the running month, e.g. 202405, so its rows count both in
					// the year total and in the month total.
					if (jahr == DatumJahr_vj) {
						cds.laufenderMonatMenge += Liefermenge;
					}
				}
				// Keys of this row, compared against the next row to detect a group change.
				lastApponr = Convert.ToString(rdr["ArtikelNummer"]);
				lastProdGr = Convert.ToInt32(rdr["Warengruppenummer"]);
				lastPLZ = Convert.ToString(rdr["PLZ"]);
				lastKndNr = Convert.ToInt32(rdr["Kundennummer"]);
			}
			rdr.Close();
			// The loop checks the last group only when another group starts, so the final group
			// needs this separate zero check.
			if (this.data.Count > 0) {
				CocaColaStatistikData tmp_cds = this.data[this.data.Count - 1];
				if (Math.Round(tmp_cds.laufenderMonatMenge,2) == 0 &&
				    Math.Round(tmp_cds.laufendesJahrMenge,2) == 0 &&
				    Math.Round(tmp_cds.VorjahresvergleichMenge,2) == 0)
				{
					this.data.RemoveAt(this.data.Count - 1);
				}
			}
		}
	
		/// <summary>
		/// Returns the internal list itself, so changes made by the caller affect this object's
		/// result.
		/// </summary>
		public System.Collections.Generic.List <CocaColaStatistikData> Data {
			get {
				return this.data;
			}
		}

		private class auftragsRabatt
		{
			public int Rechnungsnummer = 0;
			public int SortNummer = 0;
			public double VorJahr = 0;
			public double Jahr = 0;
			public double Monat = 0;
			public auftragsRabatt() {
			}
		}
	}
	
	/// <summary>
	/// Builds a complete, parameterised statistic query in its constructor; nothing needs to be
	/// called afterwards before executing it.
	/// </summary>
	public class CocaColaStatistikSQLCommand : SqlCommand
	{
		#region main
		public CocaColaStatistikSQLCommand(IDbConnection DBConnection, Tabellennamen Tabellennamen, CocaColaStatistikRestrictions restrictions) : base()
		{
			// The query always starts on January 1 of the year before DatumVon, e.g. DatumVon
			// 2024-03-15 gives 2023-01-01, so the previous-year comparison rows are included.
			DateTime VorJahrDatumVon = new DateTime(restrictions.DatumVon.AddYears(-1).Year, 1, 1);
			DateTime DatumBis = restrictions.DatumBis;
			
			this.Connection = DBConnection;
			// The script is read from an embedded resource; if the name does not match,
			// GetManifestResourceStream returns null and the StreamReader constructor throws.
			string raa = "DAL.Statistik.SqlScripts." + "CocaColaStatistik" + ".Reader.sql";
			StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(raa), System.Text.Encoding.Default);
			this.CommandText = sr.ReadToEnd();
			if (restrictions.InklAktuelleAuftraege == false) {
				// Everything from the first "UNION ALL" onwards is cut off, so the script must
				// contain that text whenever current orders are excluded.
				this.CommandText = this.CommandText.Substring(0, this.CommandText.IndexOf("UNION ALL"));
			}
			if (restrictions.WarenEmpfaenger == true) {
				// The search text must match the script exactly, otherwise nothing is replaced.
				// This runs before ReplaceTablenames because the text still contains the
				// $ADRESSEN$ token.
				this.CommandText = this.CommandText.Replace("JOIN $ADRESSEN$ kd ON (case when ak.Rechnungsempfänger = '00000000-0000-0000-0000-000000000000' then ak.KundenID else ra.AnschriftID end) = kd.ID",
				                                            "JOIN $ADRESSEN$ kd ON ak.KundenID = kd.ID");
			}

			// The sort order decides which rows are adjacent, and CocaCola's grouping depends on
			// it. An unknown or null criterion appends no ORDER BY at all.
			if (restrictions.Sortierkriterium == "Artikelnummer") {
				this.CommandText += " ORDER BY art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Kunde") {
				this.CommandText += " ORDER BY kd.Nummer, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Vertreter") {
				this.CommandText += " ORDER BY vert1.Nummer, kd.Nummer, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Branche") {
				this.CommandText += " ORDER BY branche.Nummer, kd.Nummer, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Kundengruppe") {
				this.CommandText += " ORDER BY kgrp.Nummer, kd.Nummer, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Verkaufsgebiet") {
				this.CommandText += " ORDER BY verkgeb.Nummer, kd.Nummer, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			} else if (restrictions.Sortierkriterium == "Postleitzahl") {
				this.CommandText += " ORDER BY ak.PLZ, art.Artikelnummer, wgrp.Nummer, ak.Rechnungsnummer, ak.Rechnungsdatum";
			}
			
			System.Collections.Generic.List<string> artikelnummern = new System.Collections.Generic.List<string>();
			// Artikelnummerliste is only checked for emptiness, while the actual values are parsed
			// from ArtikelnummerlisteDB.
			if (restrictions.Artikelnummerliste.Length == 0) {
				this.CommandText = this.CommandText.Replace("$ARTIKELNUMMERNLISTE$", "");
			} else {
				artikelnummern = ArtikelnummernAusListe(restrictions.ArtikelnummerlisteDB);
				System.Text.StringBuilder platzhalter = new System.Text.StringBuilder();
				// One placeholder per value, e.g. three article numbers give "@ARTNR0, @ARTNR1,
				// @ARTNR2" inside the IN clause.
				for (int i = 0; i < artikelnummern.Count; i++) {
					if (i > 0) platzhalter.Append(", ");
					platzhalter.Append("@ARTNR" + i);
				}
				this.CommandText = this.CommandText.Replace("$ARTIKELNUMMERNLISTE$", "AND art.Artikelnummer in (" + platzhalter.ToString() + ")");
			}

			// Table tokens are resolved only after all other text edits, so those edits must still
			// search for the token form.
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
			
			this.Parameters.Clear();
			this.Parameters.Add(new SqlParameter("@KDVON", restrictions.KundeVon));
			this.Parameters.Add(new SqlParameter("@KDBIS", restrictions.KundeBis));
			this.Parameters.Add(new SqlParameter("@VERTVON", restrictions.VertreterVon));
			this.Parameters.Add(new SqlParameter("@VERTBIS", restrictions.VertreterBis));			
			this.Parameters.Add(new SqlParameter("@KGRPVON", restrictions.KundengruppeVon));
			this.Parameters.Add(new SqlParameter("@KGRPBIS", restrictions.KundengruppeBis));			
			this.Parameters.Add(new SqlParameter("@BRANCHEVON", restrictions.BrancheVon));
			this.Parameters.Add(new SqlParameter("@BRANCHEBIS", restrictions.BrancheBis));			
			this.Parameters.Add(new SqlParameter("@VERKGEBVON", restrictions.VerkaufsgebietVon));
			this.Parameters.Add(new SqlParameter("@VERKGEBBIS", restrictions.VerkaufsgebietBis));			
			this.Parameters.Add(new SqlParameter("@PLZVON", restrictions.PLZVon));
			this.Parameters.Add(new SqlParameter("@PLZBIS", restrictions.PLZBis));
			// @DATUMVON receives the extended start of the previous year, not
			// restrictions.DatumVon.
			this.Parameters.Add(new SqlParameter("@DATUMVON", VorJahrDatumVon));
			this.Parameters.Add(new SqlParameter("@DATUMBIS", DatumBis));
			this.Parameters.Add(new SqlParameter("@WARENGRUPPEVON", restrictions.WarengruppeVon));
			this.Parameters.Add(new SqlParameter("@WARENGRUPPEBIS", restrictions.WarengruppeBis));
			this.Parameters.Add(new SqlParameter("@ARTIKELVON", restrictions.ArtikelVon));
			this.Parameters.Add(new SqlParameter("@ARTIKELBIS", restrictions.ArtikelBis));
			this.Parameters.Add(new SqlParameter("@STATISTIK", restrictions.Statistik));
			// Adds one parameter for each placeholder built above, with matching indexes.
			for (int i = 0; i < artikelnummern.Count; i++) {
				this.Parameters.Add(new SqlParameter("@ARTNR" + i, artikelnummern[i]));
			}
		}

		/// <summary>
		/// Splits a comma-separated list in which values may be wrapped in single quotes, with a
		/// doubled quote meaning one quote. Example: "'A''B', C ,'D'" gives "A'B", "C" and "D".
		/// Null or blank input gives an empty list.
		/// </summary>
		private static System.Collections.Generic.List<string> ArtikelnummernAusListe(string liste)
		{
			System.Collections.Generic.List<string> werte = new System.Collections.Generic.List<string>();
			if (liste == null || liste.Trim().Length == 0) return werte;
			System.Text.StringBuilder wert = new System.Text.StringBuilder();
			bool inText = false;
			bool quoted = false;
			for (int i = 0; i < liste.Length; i++) {
				char c = liste[i];
				if (inText) {
					if (c == '\'') {
						if (i + 1 < liste.Length && liste[i + 1] == '\'') {
							wert.Append('\'');
							i++;
						} else {
							inText = false;
						}
					} else {
						wert.Append(c);
					}
				} else if (c == ',') {
					// Unquoted values are trimmed; quoted values keep their inner spaces.
					werte.Add(quoted ? wert.ToString() : wert.ToString().Trim());
					wert.Length = 0;
					quoted = false;
				} else if (c == '\'' && !quoted) {
					// An opening quote discards any unquoted characters collected before it in the
					// same value.
					wert.Length = 0;
					inText = true;
					quoted = true;
				} else if (!quoted) {
					wert.Append(c);
				}
			}
			// The last value is always added, so a trailing comma yields a final empty string and
			// "a,,b" yields "a", "" and "b".
			werte.Add(quoted ? wert.ToString() : wert.ToString().Trim());
			return werte;
		}
		#endregion
	}
	
	/// <summary>
	/// One row of the statistic: descriptive data of a customer, article and group plus three
	/// quantity totals that CocaCola accumulates.
	/// </summary>
	public class CocaColaStatistikData
	{
		private int kundennummer;
		private string name;
		private int vertreternummer;
		private string vertretername;
		private int warengruppenummer;
		private string warengruppebezeichnung;
		/// <summary>
		/// Backing fields of laufenderMonatMenge, laufendesJahrMenge and VorjahresvergleichMenge,
		/// which CocaCola increases with +=.
		/// </summary>
		private double lfdMonatMenge;
		private double lfdJahrMenge;
		private double vjVergleichMenge;
		private int auftragsart;
		private int branchenummer;
		private string branchebezeichnung;
		private int kundengruppenummer;
		private string kundengruppebezeichnung;
		private int verkaufsgebietnummer;
		private string verkaufsgebietbezeichnung;
		private string plz;
		public string Artikelnummer;
		public string Artikelbezeichnung;
		public double LiterMenge;
		public string Adresse;
		public string Ort;
		public string EAN;
		public string Einheit;
		public string Packungsart;

		#region main
		public CocaColaStatistikData()
		{
			this.kundennummer = 0;
			this.name = "";
			this.vertreternummer = 0;
			this.vertretername = "";
			this.warengruppenummer = 0;
			this.warengruppebezeichnung = "";
			this.lfdMonatMenge = 0;
			this.lfdJahrMenge = 0;
			this.vjVergleichMenge = 0;
			this.auftragsart = 0;
			this.branchenummer = 0;
			this.branchebezeichnung = "";
			this.kundengruppenummer = 0;
			this.kundengruppebezeichnung = "";
			this.verkaufsgebietnummer = 0;
			this.verkaufsgebietbezeichnung = "";
			this.Artikelnummer = "";
			this.Artikelbezeichnung = "";
			// The postal code is kept as a string; the numeric default keeps the PLZ getter
			// parseable until PLZBezeichnung is set.
			this.plz = "1000";
			this.LiterMenge = 0;
			this.Adresse = "";
			this.Ort = "";
			this.EAN = "";
			// Unit and packaging defaults; CocaCola does not overwrite them.
			this.Einheit = "Fertigliter";
			this.Packungsart = "Glas";
		}
		
		public int Kundennummer {
			get {
				return this.kundennummer;
			}
			set {
				this.kundennummer = value;
			}
		}

		public string Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}
		
		public int Vertreternummer {
			get {
				return this.vertreternummer;
			}
			set {
				this.vertreternummer = value;
			}
		}
		
		public string Vertretername {
			get {
				return this.vertretername;
			}
			set {
				this.vertretername = value;
			}
		}
		
		public int Warengruppenummer {
			get {
				return this.warengruppenummer;
			}
			set {
				this.warengruppenummer = value;
			}
		}
		
		public string Warengruppebezeichnung {
			get {
				return this.warengruppebezeichnung;
			}
			set {
				this.warengruppebezeichnung = value;
			}
		}
		
		public double laufenderMonatMenge {
			get {
				return this.lfdMonatMenge;
			}
			set {
				this.lfdMonatMenge = value;
			}
		}
		
		public double laufendesJahrMenge {
			get {
				return this.lfdJahrMenge;
			}
			set {
				this.lfdJahrMenge = value;
			}
		}
		
		public double VorjahresvergleichMenge {
			get {
				return this.vjVergleichMenge;
			}
			set {
				this.vjVergleichMenge = value;
			}
		}
		
		public int Auftragsart {
			get {
				return this.auftragsart;
			}
			set {
				this.auftragsart = value;
			}
		}
		
		public int Branchenummer {
			get {
				return this.branchenummer;
			}
			set {
				this.branchenummer = value;
			}
		}
		
		public string Branchebezeichnung {
			get {
				return this.branchebezeichnung;
			}
			set {
				this.branchebezeichnung = value;
			}
		}
		
		public int Kundengruppenummer {
			get {
				return this.kundengruppenummer;
			}
			set {
				this.kundengruppenummer = value;
			}
		}
		
		public string Kundengruppebezeichnung {
			get {
				return this.kundengruppebezeichnung;
			}
			set {
				this.kundengruppebezeichnung = value;
			}
		}
		
		public int Verkaufsgebietnummer {
			get {
				return this.verkaufsgebietnummer;
			}
			set {
				this.verkaufsgebietnummer = value;
			}
		}
		
		public string Verkaufsgebietbezeichnung {
			get {
				return this.verkaufsgebietbezeichnung;
			}
			set {
				this.verkaufsgebietbezeichnung = value;
			}
		}
		
		/// <summary>
		/// Parses the stored string each time and throws FormatException if PLZBezeichnung was
		/// given non-numeric text.
		/// </summary>
		public int PLZ {
			get {
				return Int32.Parse(this.plz);
			}
			set {
				this.plz = value.ToString();
			}
		}
		
		/// <summary>
		/// Shares its backing field with PLZ, so setting either one changes both.
		/// </summary>
		public string PLZBezeichnung {
			get {
				return this.plz;
			}
			set {
				this.plz = value;
			}
		}
		#endregion
	}
}
