/*
 * Builds the insert, update and delete commands that write activity rows back to the database, on
 * top of the connection handed to the base adapter. Each command text is first written against the
 * placeholder $AKTIVITÄTEN$, and its parameters are bound to row columns of the same name. Only
 * after all three texts are set does Tabellennamen swap in the real table name, and the filled
 * result table is then mapped to a DataTable named Aktivität.
 */
using System.Data;
using DBAL.SQL.Client;
namespace DAL.Kontakt.DBAL {

    public class AktivitätenDataAdapter : DAL.Common.DBAL.DataAdapterBase {

        public AktivitätenDataAdapter(IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : 
                base(DbConnection) {
            // Nine columns are written, and each @name here has exactly one parameter below with
            // the same name; a new column needs both an entry in this text and a parameter.
            this.InsertCommand.CommandText = "INSERT INTO $AKTIVITÄTEN$(ID, ErfassungsDatum, Erfasser, Beschreibung, Termin, Status, Verantwortlicher, Bemerkung, Kontakt) VALUES (@ID, @ErfassungsDatum, @Erfasser, @Beschreibung, @Termin, @Status, @Verantwortlicher, @Bemerkung, @Kontakt)";
            // The last argument names the row column that feeds the parameter; 16 is the byte size
            // of a GUID, as 8 is for DateTime below.
            this.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ErfassungsDatum", SqlDbType.DateTime, 8, "ErfassungsDatum"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Erfasser", SqlDbType.UniqueIdentifier, 16, "Erfasser"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Beschreibung", SqlDbType.NVarChar, 35, "Beschreibung"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Termin", SqlDbType.DateTime, 8, "Termin"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Status", SqlDbType.UniqueIdentifier, 16, "Status"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verantwortlicher", SqlDbType.UniqueIdentifier, 16, "Verantwortlicher"));
            // 1073741823 is 2^30 − 1, so Bemerkung is bound as practically unbounded text, unlike
            // the 35 characters declared for Beschreibung.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bemerkung", SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Kontakt", SqlDbType.UniqueIdentifier, 16, "Kontakt"));
            // Rows are matched by ID alone; every other column is overwritten with the row's
            // values without being compared to what was read before.
            this.UpdateCommand.CommandText = "UPDATE $AKTIVITÄTEN$ SET ErfassungsDatum = @ErfassungsDatum, Erfasser = @Erfasser, Beschreibung = @Beschreibung, Termin = @Termin, Status = @Status, Verantwortlicher = @Verantwortlicher, Bemerkung = @Bemerkung, Kontakt = @Kontakt WHERE ID = @ID";
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ErfassungsDatum", SqlDbType.DateTime, 8, "ErfassungsDatum"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Erfasser", SqlDbType.UniqueIdentifier, 16, "Erfasser"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Beschreibung", SqlDbType.NVarChar, 35, "Beschreibung"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Termin", SqlDbType.DateTime, 8, "Termin"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Status", SqlDbType.UniqueIdentifier, 16, "Status"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verantwortlicher", SqlDbType.UniqueIdentifier, 16, "Verantwortlicher"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bemerkung", SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Kontakt", SqlDbType.UniqueIdentifier, 16, "Kontakt"));
            this.DeleteCommand.CommandText = "DELETE FROM $AKTIVITÄTEN$ WHERE ID = @ID";
            this.DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            // The replacement must run after every CommandText above is assigned, since a text set
            // afterwards would keep its $AKTIVITÄTEN$ placeholder.
            this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
            this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
            this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);
            // Fill names its first result table Table; this mapping makes it land in a DataTable
            // called Aktivität instead.
            this._DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Aktivität"));
        }
    }
}
