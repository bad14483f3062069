/*
 * Builds the select commands for contact list views. A static table maps each sort criterion to a
 * display column name and to an ORDER BY column list, and every constructor hands that table to
 * the base adapter. Each of the four constructors writes its own SQL text into da.SelectCommand,
 * adds any parameters, and finally passes the text through Tabellennamen.ReplaceTablenames. Two
 * constructors turn a list of KontaktSelektion objects into OR-joined filter groups, one per
 * selection, and keep parameter names apart with a per-selection prefix. The last of these also
 * resolves an address-type range against a supplied constant list.
 */
using System;
using System.Collections;
using System.Data;
using DBAL.SQL.Client;

namespace DAL.Kontakt.DBAL
{
	using Kontakt = global::DAL.Kontakt;
	/// <summary>
	/// Der DataAdapter für die Datenbankinteraktionen der Klasse View 
	/// (KontaktView)
	/// </summary>
	public class KontaktViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		/// <summary>Zuordnung zwischen Sortierkriterien und SQL-Spaltennamen
		/// </summary>
		public readonly static SortedList ColumnNames;
		/// <summary>SQL-Sortieranweisung für die entsprechnden Sortierkriterien
		/// </summary>
		public readonly static SortedList SortColumns;
		/// <summary>
		/// Fills both sort tables once, before any constructor runs, so SortColumns is ready when
		/// it is passed to the base class. ColumnNames gives the single column for a criterion and
		/// SortColumns gives the full ORDER BY list, whose trailing columns break ties; for example
		/// KontaktNummer sorts by Nummer, then Zuname, Vorname, Land, PLZ, Ort, Strasse.
		/// SortedList.Add throws on a duplicate key, so each criterion may appear only once per
		/// table.
		/// </summary>
		static KontaktViewDataAdapter()
		{
			ColumnNames = new SortedList();
			SortColumns = new SortedList();
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.KontaktNummer , "Nummer");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Adressart , "Art");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.MatchCode , "MatchCode");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Adressgruppe , "Gruppe");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.PLZ , "PLZ");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Ort , "Ort");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Zuname , "Zuname");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Vorname , "Vorname");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Telefon , "Telefon");
			ColumnNames.Add(Kontakt.KontaktViewListSortColumns.Email , "Email");

			// Except for PLZ and Ort, each list continues with Zuname, Vorname and then the
			// address columns; Adressart also inserts Nummer before the names.
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.KontaktNummer ,
				"Nummer, Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Adressart ,
				"Art, Nummer, Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.MatchCode ,
				"MatchCode, Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Adressgruppe ,
				"Gruppe, Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.PLZ ,
				"PLZ, Ort, Strasse, Zuname, Vorname");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Ort ,
				"Ort, PLZ, Strasse, Zuname, Vorname");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Zuname ,
				"Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Vorname ,
				"Vorname, Zuname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Telefon,
				"Telefon, Zuname, Vorname, Land, PLZ, Ort, Strasse");
			SortColumns.Add(Kontakt.KontaktViewListSortColumns.Email,
				"Email, Zuname, Vorname, Land, PLZ, Ort, Strasse");
		}

		/// <summary>Der Konstruktor ist für die Sicherstellung von Gegenbuchungen zu erklärt worden.</summary>
		/// <param name="DbConnection">Connection zur Datenbank</param>
		/// <param name="Tabellennamen">Layoutabhängige Verweise auf Tabellennamen</param>
		/// <param name="FibuKZ">Wenn false, dann werden die Personen mitgeliefert.</param>
		public KontaktViewDataAdapter( IDbConnection DbConnection, Common.Tabellennamen Tabellennamen, bool FibuKZ) :
            base (DbConnection, Tabellennamen.Adressen, SortColumns) 
		{
			// Returns only contacts with Gelöscht = 0, a positive Nummer and Art 'K' or 'L'. The
			// WHERE clause opens an outer parenthesis that is left open here and closed by the
			// FibuKZ condition appended below, so both branches must add the closing bracket
			// before OPTION.
			da.SelectCommand.CommandText = 
                "SELECT ID" +
                ", Nummer " +
                ", MatchCode " +
				", Gruppe" +
                ", Art" +
                ", Anrede" +
				", PersönlicheAnrede" +
                ", Titel" +
                ", Zuname" +
                ", Vorname" +
                ", Name2" +
                ", Name3" +
                ", Land" +
                ", PLZ" +
                ", Ort" +
                ", Strasse" +
                ", Telefon" +
				", Telefon2" +
				", Mobiltelefon" +
                ", Gelöscht" +
				", Fax" +
				", eMail" +
				", Homepage" +
                " FROM $ADRESSEN$ WHERE ((Gelöscht = 0) AND (Nummer > 0) AND (Art='K' OR Art='L')";
			// FibuKZ true selects rows with FibuKZ=1 and false selects rows with FibuKZ=0; OPTION
			// (FAST 1000) asks SQL Server to favour returning the first 1000 rows quickly.
			if (FibuKZ)
				da.SelectCommand.CommandText += " AND FibuKZ=1) OPTION (FAST 1000)";
			else
                da.SelectCommand.CommandText += " AND FibuKZ=0) OPTION (FAST 1000)";

			// Runs only after the text is complete, so every $...$ table placeholder in it is
			// passed to Tabellennamen; text appended after this call would not be.
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}

		/// <summary>Der Konstruktor ist für den Aufruf aus dem Menü ohne Filter erklärt worden.</summary>
		/// <param name="DbConnection">Connection zur Datenbank</param>
        /// <param name="Tabellennamen">Layoutabhängige Verweise auf Tabellennamen</param>
		public KontaktViewDataAdapter(IDbConnection DbConnection, Common.Tabellennamen Tabellennamen) :
            base (DbConnection, Tabellennamen.Adressen, SortColumns) 
		{
			// Uses the same column list as the other constructors but has no Art or FibuKZ
			// restriction, so all non-deleted contacts with a positive Nummer are listed.
			da.SelectCommand.CommandText = 
                "SELECT ID" +
                ", Nummer " +
				", MatchCode " +
				", Gruppe" +
                ", Art" +
                ", Anrede" +
				", PersönlicheAnrede" +
                ", Titel" +
                ", Zuname" +
                ", Vorname" +
                ", Name2" +
                ", Name3" +
                ", Land" +
                ", PLZ" +
                ", Ort" +
                ", Strasse" +
                ", Telefon" +
				", Telefon2" +
				", Mobiltelefon" +
                ", Gelöscht" +
				", Fax" +
				", eMail" +
				", Homepage" +
                " FROM $ADRESSEN$ WHERE Gelöscht = 0 AND Nummer > 0 OPTION (FAST 1000)";

			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}

		/// <summary>Der Konstruktor ist für die Aufträge erklärt worden, wo eine Liste von zu behandelnden KundenInnen übergeben wird</summary>
		/// <param name="DbConnection">Connection zur Datenbank</param>
		/// <param name="Tabellennamen">Layoutabhängige Verweise auf Tabellennamen</param>
		/// <param name="Adressselektionen">Enthält eine Liste mit einer oder mehreren KontaktSelektionen</param>
		public KontaktViewDataAdapter(IDbConnection DbConnection, Common.Tabellennamen Tabellennamen, ArrayList Adressselektionen) :
            base (DbConnection, Tabellennamen.Adressen, SortColumns) 
		{
			// The KONSTANTEN aliases pl, br, kg and vg and the two ADRESSEN aliases for the
			// representatives are all reached through the customer data row kd. Left outer joins
			// keep contacts that have no kd row; their joined Nummer columns are then NULL, which
			// the ISNULL defaults in the filter below deal with. $FILTEREXPRESSION$ is replaced by
			// the combined selection groups.
			da.SelectCommand.CommandText = 
                "SELECT a.ID" +
                ", a.Nummer" +
                ", a.MatchCode" +
				", a.Gruppe" +
                ", a.Art" +
                ", a.Anrede" +
				", a.PersönlicheAnrede" +
                ", a.Titel" +
                ", a.Zuname" +
                ", a.Vorname" +
                ", a.Name2" +
                ", a.Name3" +
                ", a.Land" +
                ", a.PLZ" +
                ", a.Ort" +
                ", a.Strasse" +
                ", a.Telefon" +
				", a.Telefon2" +
				", a.Mobiltelefon" +
                ", a.Gelöscht" +
				", a.Fax" +
				", a.eMail" +
				", a.Homepage" +
                " FROM $ADRESSEN$ as a "+
                " left outer join "+
                "            $KUNDENZUSATZDATEN$ as kd "+
                " ON a.id           = kd.KontaktID " +
                " left outer join "+
                "            $KONSTANTEN$ as pl "+
                " ON kd.Preisliste  = pl.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as br "+
                " ON kd.Branche     = br.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as kg "+
                " ON kd.Kundengruppe  = kg.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as vg "+
                " ON kd.Verkaufsgebiet  = vg.ID " +
                " left outer join "+
                "            $ADRESSEN$ as vt1 "+
                " ON kd.Vertreter1ID  = vt1.ID " +
                " left outer join "+
                "            $ADRESSEN$ as vt2 "+
                " ON kd.Vertreter2ID  = vt2.ID " +
                " WHERE a.Gelöscht = 0 AND a.Nummer > 0 $FILTEREXPRESSION$";

			// Collects one bracketed group per selection; the groups are joined with OR, so a
			// contact is listed if it matches any selection.
			string FilterExpression = "";
			for (int i=0; i<Adressselektionen.Count; i++)
			{
				KontaktSelektion Adressselektion = (KontaktSelektion)Adressselektionen[i];
				// All parameters go into the same SelectCommand, so the index keeps their names
				// apart: the second selection's type parameter is @Sel1_Art.
				string ParameterPrefix = "@Sel" + i + "_";
				
				FilterExpression += i==0 ? "(" : "OR (";						
				
				// The number range is written as literal numbers from AdresseVon and AdresseBis
				// rather than as parameters; both bounds are inclusive.
				FilterExpression += 
                    "a.Nummer >= " + Adressselektion.AdresseVon.ToString() + 
                    " AND a.Nummer <= " + Adressselektion.AdresseBis.ToString();

				FilterExpression += 
                    " AND a.Art =" + ParameterPrefix + "Art";
				// A null Wert is sent as an empty string rather than as a null parameter.
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "Art", Adressselektion.Adressart.Wert ?? ""));
				FilterExpression +=
                    " AND a.Gruppe >= " + ParameterPrefix + "GruppeVon"
                    + " AND a.Gruppe <= " + ParameterPrefix + "GruppeBis";
				// Gruppe and PLZ are compared as inclusive string ranges through parameters; a
				// null bound is sent as an empty string.
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "GruppeVon", Adressselektion.AdressgruppeVon ?? ""));
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "GruppeBis", Adressselektion.AdressgruppeBis ?? ""));
				FilterExpression +=
                    " AND a.PLZ >= " + ParameterPrefix + "PLZVon"
                    + " AND a.PLZ <= " + ParameterPrefix + "PLZBis";
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "PLZVon", Adressselektion.PLZVon ?? ""));
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "PLZBis", Adressselektion.PLZBis ?? ""));
				// When WerbeCodes is null, no advertising-code condition is added at all.
				// Otherwise each code becomes a CHARINDEX test for the code followed by a space;
				// for code 12 that is CHARINDEX('12 ', a.WerbeCodes) <> 0. With an empty
				// collection only the a.WerbeCodes = 'X' test remains.
				if (Adressselektion.WerbeCodes!= null)
				{
					FilterExpression += " AND (a.WerbeCodes = 'X'";	// den Ausdruck "(a.WerbeCodes = 'X') verwendet, um die Abfrage später zu vereinfachen
					foreach (DAL.Konstante.KonstanteItemView WerbeCode in Adressselektion.WerbeCodes)
						FilterExpression += " OR CHARINDEX('" + WerbeCode.Nummer + " ', a.WerbeCodes) <> 0";
					FilterExpression += ")";
				}
				// The customer-specific ranges apply only for type 'K'. Each bound treats a
				// missing joined value differently: NULL counts as 999999 against the lower bound
				// and as 0 against the upper bound. With PreislisteVon 1 and PreislisteBis 50, a
				// contact without a price list gives 999999 >= 1 and 0 <= 50, so it passes.
				if (Adressselektion.Adressart != null && Adressselektion.Adressart.Wert == "K")
				{
					FilterExpression +=
                        " AND ISNULL(pl.Nummer, 999999) >= " + Adressselektion.PreislisteVon.Nummer +
                        " AND ISNULL(pl.Nummer, 0) <= " + Adressselektion.PreislisteBis.Nummer;

					FilterExpression +=
                        " AND ISNULL(br.Nummer, 999999) >= " + Adressselektion.BrancheVon.Nummer +
                        " AND ISNULL(br.Nummer, 0) <= " + Adressselektion.BrancheBis.Nummer;

                    FilterExpression +=
                        " AND ISNULL(kg.Nummer, 999999) >= " + Adressselektion.KundengruppeVon.Nummer +
                        " AND ISNULL(kg.Nummer, 0) <= " + Adressselektion.KundengruppeBis.Nummer;
                    
                    FilterExpression +=
                        " AND ISNULL(vg.Nummer, 999999) >= " + Adressselektion.VerkaufsgebietVon.Nummer +
                        " AND ISNULL(vg.Nummer, 0) <= " + Adressselektion.VerkaufsgebietBis.Nummer;

                    // The representative range is satisfied when either representative 1 or
                    // representative 2 lies within VertreterVon..VertreterBis; these two values
                    // are concatenated into the text directly.
                    FilterExpression += 
                        " AND " +
                        "(" +
                        "(ISNULL(vt1.Nummer, 999999) >= " + Adressselektion.VertreterVon +
                        " AND ISNULL(vt1.Nummer, 0) <= " + Adressselektion.VertreterBis +
                        ") OR " +
                        "(ISNULL(vt2.Nummer, 999999) >= " + Adressselektion.VertreterVon +
                        " AND ISNULL(vt2.Nummer, 0) <= " + Adressselektion.VertreterBis +
                        "))";
				}
				// Closes the group opened with "(" or "OR (" at the top of the loop.
				FilterExpression += ")";
			}
			// The whole OR chain is wrapped as AND (...) so that it narrows the fixed Gelöscht and
			// Nummer conditions instead of being OR-ed against them.
			if (FilterExpression != "")
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FILTEREXPRESSION$", "AND (" + FilterExpression + ")");

			// As in the other constructors, the table placeholders, including those in the joins,
			// are resolved last.
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}

		/// <summary>Der Konstruktor ist für die Nachkalkulation erklärt worden, wo eine Liste von zu behandelnden KundenInnen übergeben wird</summary>
		/// <param name="DbConnection">Connection zur Datenbank</param>
        /// <param name="Tabellennamen">Layoutabhängige Verweise auf Tabellennamen</param>
		/// <param name="Adressselektionen">Enthält eine Liste mit einer oder mehreren KontaktSelektionen</param>
		/// <param name="Adressarten">Eine Konstantenliste mit möglichen Adressartenbezeichnungen</param>
		public KontaktViewDataAdapter(IDbConnection DbConnection, Common.Tabellennamen Tabellennamen, ArrayList Adressselektionen, Konstante.KonstanteViewList Adressarten) :
            base (DbConnection, Tabellennamen.Adressen, SortColumns) 
		{
			// Uses the same joins and column list as the Aufträge constructor; the difference lies
			// in the address-type filter, which here is a range of constants matched against
			// Adressarten.
			da.SelectCommand.CommandText = 
                "SELECT a.ID" +
                ", a.Nummer" +
                ", a.MatchCode" +
				", a.Gruppe" +
                ", a.Art" +
                ", a.Anrede" +
				", a.PersönlicheAnrede" +
                ", a.Titel" +
                ", a.Zuname" +
                ", a.Vorname" +
                ", a.Name2" +
                ", a.Name3" +
                ", a.Land" +
                ", a.PLZ" +
                ", a.Ort" +
                ", a.Strasse" +
                ", a.Telefon" +
				", a.Telefon2" +
				", a.Mobiltelefon" +
                ", a.Gelöscht" +
				", a.Fax" +
				", a.eMail" +
				", a.Homepage" +
                " FROM $ADRESSEN$ as a "+
                " left outer join "+
                "            $KUNDENZUSATZDATEN$ as kd "+
                " ON a.id           = kd.KontaktID " +
                " left outer join "+
                "            $KONSTANTEN$ as pl "+
                " ON kd.Preisliste  = pl.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as br "+
                " ON kd.Branche     = br.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as kg "+
                " ON kd.Kundengruppe  = kg.ID " +
                " left outer join "+
                "            $KONSTANTEN$ as vg "+
                " ON kd.Verkaufsgebiet  = vg.ID " +
                " left outer join "+
                "            $ADRESSEN$ as vt1 "+
                " ON kd.Vertreter1ID  = vt1.ID " +
                " left outer join "+
                "            $ADRESSEN$ as vt2 "+
                " ON kd.Vertreter2ID  = vt2.ID " +
                " WHERE a.Gelöscht = 0 AND a.Nummer > 0 $FILTEREXPRESSION$";

			string FilterExpression = "";
			for (int i=0; i<Adressselektionen.Count; i++)
			{
				KontaktSelektion Adressselektion = (KontaktSelektion)Adressselektionen[i];
				string ParameterPrefix = "@Sel" + i + "_";
				
				FilterExpression += i==0 ? "(" : "OR (";						
				
				FilterExpression += 
                    "a.Nummer >= " + Adressselektion.AdresseVon.ToString() + 
                    " AND a.Nummer <= " + Adressselektion.AdresseBis.ToString();
				DAL.Konstante.KonstanteItemView Adresseart_Von;
				DAL.Konstante.KonstanteItemView Adresseart_Bis;
				// Orders the type range so that Adresseart_Von holds the lower Nummer; with
				// AdressartVon 3 and AdressartBis 1, the range becomes 1..3. Equal numbers take
				// the else branch, which gives the same range.
				if (Adressselektion.AdressartVon.Nummer < Adressselektion.AdressartBis.Nummer)
				{
					Adresseart_Von = Adressselektion.AdressartVon;
					Adresseart_Bis = Adressselektion.AdressartBis;
				}
				else
				{
					Adresseart_Von = Adressselektion.AdressartBis;
					Adresseart_Bis = Adressselektion.AdressartVon;
				}
				string AdresseartExpression = "";
				int ArtIndex = 0;
				// Each constant in Adressarten whose Nummer lies in the range adds one equality
				// test with its own parameter. For the first selection these are @Sel0_0_Art,
				// @Sel0_1_Art and so on, so they do not collide with the parameters of other
				// selections.
				foreach (DAL.Konstante.KonstanteItemView Adresseart in Adressarten)
				{
					if (Adresseart.Nummer >= Adresseart_Von.Nummer && Adresseart.Nummer <= Adresseart_Bis.Nummer)
					{
						string ArtParameter = ParameterPrefix + ArtIndex++ + "_Art";
						AdresseartExpression += " a.Art =" + ArtParameter + " OR " ;
						da.SelectCommand.Parameters.Add(new SqlParameter(ArtParameter, Adresseart.Wert ?? ""));
					}
				}
				
				// If no constant falls into the range, no type condition is written and every Art
				// passes. Otherwise the text ends in " OR ", and cutting three characters removes
				// "OR " and leaves only a trailing space before the closing bracket.
				if (AdresseartExpression != "")
				{
					AdresseartExpression = AdresseartExpression.Substring(0, AdresseartExpression.Length-3);
					AdresseartExpression = " AND (" + AdresseartExpression + ")";
					FilterExpression += AdresseartExpression;
				}

				FilterExpression +=
                    " AND a.Gruppe >= " + ParameterPrefix + "GruppeVon" +
                    " AND a.Gruppe <= " + ParameterPrefix + "GruppeBis" ;
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "GruppeVon", Adressselektion.AdressgruppeVon ?? ""));
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "GruppeBis", Adressselektion.AdressgruppeBis ?? ""));
				FilterExpression +=
                    " AND a.PLZ >= " + ParameterPrefix + "PLZVon" +
                    " AND a.PLZ <= " + ParameterPrefix + "PLZBis" ;
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "PLZVon", Adressselektion.PLZVon ?? ""));
				da.SelectCommand.Parameters.Add(new SqlParameter(ParameterPrefix + "PLZBis", Adressselektion.PLZBis ?? ""));
				// Applies the same advertising-code test as the Aufträge constructor.
				if (Adressselektion.WerbeCodes!= null)
				{
					FilterExpression += " AND (a.WerbeCodes = 'X'";	// den Ausdruck "(a.WerbeCodes = 'X') verwendet, um die Abfrage später zu vereinfachen
					foreach (DAL.Konstante.KonstanteItemView WerbeCode in Adressselektion.WerbeCodes)
						FilterExpression += " OR CHARINDEX('" + WerbeCode.Nummer + " ', a.WerbeCodes) <> 0";
					FilterExpression += ")";
				}
				// The single | evaluates both sides, and the customer ranges apply when either end
				// of the type range has Wert 'K'. Here the missing-value default for price list,
				// branch, customer group and sales area is 99999, while the representative test
				// keeps 999999.
				if (Adressselektion.AdressartVon.Wert == "K" |
					Adressselektion.AdressartBis.Wert == "K")
				{
					FilterExpression +=
                        " AND ISNULL(pl.Nummer, 99999) >= " + Adressselektion.PreislisteVon.Nummer +
                        " AND ISNULL(pl.Nummer, 0) <= " + Adressselektion.PreislisteBis.Nummer;
					FilterExpression +=
                        " AND ISNULL(br.Nummer, 99999) >= " + Adressselektion.BrancheVon.Nummer +
                        " AND ISNULL(br.Nummer, 0) <= " + Adressselektion.BrancheBis.Nummer;
                    FilterExpression +=
                        " AND ISNULL(kg.Nummer, 99999) >= " + Adressselektion.KundengruppeVon.Nummer +
                        " AND ISNULL(kg.Nummer, 0) <= " + Adressselektion.KundengruppeBis.Nummer;
                    FilterExpression +=
                        " AND ISNULL(vg.Nummer, 99999) >= " + Adressselektion.VerkaufsgebietVon.Nummer +
                        " AND ISNULL(vg.Nummer, 0) <= " + Adressselektion.VerkaufsgebietBis.Nummer;

                    FilterExpression += 
                        " AND " +
                        "(" +
                        "(ISNULL(vt1.Nummer, 999999) >= " + Adressselektion.VertreterVon + 
                        " AND ISNULL(vt1.Nummer, 0) <= " + Adressselektion.VertreterBis + 
                        ") OR " +
                        "(ISNULL(vt2.Nummer, 999999) >= " + Adressselektion.VertreterVon +
                        " AND ISNULL(vt2.Nummer, 0) <= " + Adressselektion.VertreterBis + 
                        "))";
				}
				FilterExpression += ")";
			}
			if (FilterExpression != "")
				da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FILTEREXPRESSION$", "AND (" + FilterExpression + ")");

			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}
	}
}
