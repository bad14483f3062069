/*
 * Builds the SQL behind the activity view list, plus a command that deletes single activities. The
 * static constructor fills two tables keyed by the sort-column enum: column names for lookups and
 * ORDER BY lists handed to the base adapter. The two-argument constructor sets the SELECT that
 * joins each activity to its three address rows and its status constant, with table placeholders
 * resolved through Tabellennamen. The filtering constructors chain to it and replace
 * $FILTEREXPRESSION$ with AND clauses.
 */
using System;
using System.Data;
using System.Collections;

using DAL.Common;
using DAL.Common.DBAL;

using DBAL;
using DBAL.SQL.Client;
using DAL.Konstante.DBAL;

namespace DAL.Aktivität.DBAL
{
    /// <summary>
    /// DeleteAktivitätCommand
    /// </summary>
    public class DeleteAktivitätCommand : global::DBAL.SQL.Client.SqlCommand
    {
        public DeleteAktivitätCommand(IDbConnection DbConnection,Tabellennamen Tabellennamen)
        {
            this.Connection = DbConnection;
            // The $AKTIVITÄTEN$ placeholder is swapped for the configured table name, and the ID
            // is passed as a parameter.
            this.CommandText = "DELETE FROM $AKTIVITÄTEN$ WHERE ID = @ID";
            this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
        }
 
        public void Delete(System.Guid ID)
        {
            // Parameters are cleared first so the same command object can be reused for several
            // deletes.
            this.Parameters.Clear();
            this.Parameters.Add( new SqlParameter("@ID",ID) );
            
            base.ExecuteNonQuery();            
        }
    }

    /// <summary>
    /// AktivitätViewDataAdapter
    /// </summary>
    public class AktivitätViewDataAdapter : DALItemViewDataAdapter
    {
        public  static readonly System.Collections.SortedList ColumnNames  ;
        public  static readonly System.Collections.SortedList SortColumns ;

        static AktivitätViewDataAdapter()
        {
            ColumnNames = new SortedList();
            SortColumns = new SortedList();

            // Only five keys get a column name, while SortColumns also covers Bemerkung and
            // Erfasser. Each sort list adds tie-breaking columns after the chosen one.
            ColumnNames[AktivitätViewListSortColumns.Status]           =  "Status";
            ColumnNames[AktivitätViewListSortColumns.Kontakt]          =  "Kontakt";
            ColumnNames[AktivitätViewListSortColumns.Beschreibung]     =  "Beschreibung";
            ColumnNames[AktivitätViewListSortColumns.Termin]           =  "Termin";
            ColumnNames[AktivitätViewListSortColumns.Verantwortlicher] =  "Verantwortlicher";

            SortColumns[AktivitätViewListSortColumns.Status]             = "Status, Termin, Verantwortlicher, Kontakt";
            SortColumns[AktivitätViewListSortColumns.Kontakt]            = "Kontakt, Status, Termin";
            SortColumns[AktivitätViewListSortColumns.Beschreibung]       = "Beschreibung, Status, Termin";
            SortColumns[AktivitätViewListSortColumns.Termin]             = "Termin, Status, Kontakt";
            SortColumns[AktivitätViewListSortColumns.Verantwortlicher]   = "Verantwortlicher, Status, Termin, Kontakt";
            SortColumns[AktivitätViewListSortColumns.Bemerkung]          = "Bemerkung";
            SortColumns[AktivitätViewListSortColumns.Erfasser]          = "Erfasser, Status, Termin, Kontakt";
        }


        public AktivitätViewDataAdapter( IDbConnection DbConnection,  DAL.Common.Tabellennamen Tabellennamen) 
            :base(DbConnection,Tabellennamen.Aktivitäten,SortColumns)
        {
            // STR(s.Nummer, 3) pads the status number to three characters, so sorting on the
            // Status text follows numeric order up to 999; for example '  5 ' sorts before ' 12 '.
            // $FILTEREXPRESSION$ sits between AND conditions, so every fragment put there must
            // begin with ' AND '. Used alone, this constructor leaves the placeholder in the text.
            da.SelectCommand.CommandText = "SELECT a.ID, a.Beschreibung, a.Bemerkung, a.Termin, Status = STR(s.Nummer, 3) + ' ' + s.Wert, Verantwortlicher = av.Zuname + ' ' + av.Vorname, Erfasser = ae.Zuname + ' ' + ae.Vorname, Kontakt = ak.Zuname + ' ' + ak.Vorname, Kontaktnummer = ak.Nummer FROM $AKTIVITÄTEN$ as a, $ADRESSEN$ as ae, $ADRESSEN$ as av, $ADRESSEN$ as ak, $KONSTANTEN$ as s WHERE Erfasser = ae.ID AND Verantwortlicher = av.ID AND Kontakt = ak.ID $FILTEREXPRESSION$ AND s.ID = Status";

            da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);

        }

        public AktivitätViewDataAdapter( IDbConnection DbConnection,  DAL.Common.Tabellennamen Tabellennamen, System.Guid VerantwortlicherID, System.Guid KontaktID)
            :this(DbConnection,Tabellennamen)
        {
            // The contact filter is always applied. The person filter matches either Erfasser or
            // Verantwortlicher and is skipped when the ID is Guid.Empty.
            string FilterExpression = " AND ak.ID = '" + KontaktID.ToString() + "'";

            if (VerantwortlicherID != System.Guid.Empty)
            {
                FilterExpression += " AND (Erfasser = '" + VerantwortlicherID + "' OR Verantwortlicher = '" + VerantwortlicherID + "')";
            }
            da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FILTEREXPRESSION$",FilterExpression); 
        }
 
        public AktivitätViewDataAdapter( IDbConnection DbConnection,  DAL.Common.Tabellennamen Tabellennamen, System.Guid BenutzerID, System.DateTime DatumVon
                                , System.DateTime DatumBis
                                , string VerantwortlicherVon
                                , string VerantwortlicherBis
                                , string AdresseVon
                                , string AdresseBis
                                ,int StatusVon
                                ,int StatusBis)
            :this(DbConnection,Tabellennamen)
        {
            string FilterExpression = "";

            // A null name bound or an empty BenutzerID drops that clause, while the status and
            // date ranges are always applied, both inclusive. Name bounds compare the joined
            // 'Zuname Vorname' text, so they work as alphabetic ranges.
            if (BenutzerID != System.Guid.Empty)
            {
                FilterExpression += " AND (Kontakt = '" + BenutzerID + "' OR Erfasser = '" + BenutzerID + "' OR Verantwortlicher = '" + BenutzerID + "')";
            }
            if (VerantwortlicherVon != null)        FilterExpression += " AND (av.Zuname + ' ' + av.Vorname) >= '" + QuoteSql(VerantwortlicherVon)  + "'";
            if (VerantwortlicherBis != null)        FilterExpression += " AND (av.Zuname + ' ' + av.Vorname) <= '" + QuoteSql(VerantwortlicherBis)  + "'";
            if (AdresseVon != null)                 FilterExpression += " AND (ak.Zuname + ' ' + ak.Vorname) >= '" + QuoteSql(AdresseVon)           + "'";
            if (AdresseBis != null)                 FilterExpression += " AND (ak.Zuname + ' ' + ak.Vorname) <= '" + QuoteSql(AdresseBis)           + "'";
            FilterExpression += " AND s.Nummer >= " + StatusVon.ToString()                                      ;
            FilterExpression += " AND s.Nummer <= " + StatusBis.ToString()                                      ;
            // Dates are sent as yyyy.MM.dd with CONVERT style 102, so the time of day is dropped
            // and DatumBis means midnight at the start of that day.
            FilterExpression += " AND a.Termin >= CONVERT(datetime, '" + DatumVon.ToString("yyyy.MM.dd") + "', 102)";
            FilterExpression += " AND a.Termin <= CONVERT(datetime, '" + DatumBis.ToString("yyyy.MM.dd") + "', 102)";

            da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FILTEREXPRESSION$",FilterExpression); 
        }

        private static string QuoteSql(string Value)
        {
            // Doubles each single quote so the value stays one SQL string literal; for example a'b
            // becomes a''b.
            return Value.Replace("'", "''");
        }
    }
}
