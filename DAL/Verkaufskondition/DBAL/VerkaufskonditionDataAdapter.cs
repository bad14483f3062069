/*
 * Builds the data adapter for sales-condition rows. The constructor loads the select script from
 * an embedded resource and writes insert, update and delete statements over 22 columns, each
 * parameter bound to the DataRow column of the same name. It then resolves the table placeholders
 * through Tabellennamen and maps up to three result sets of a fill to the Verkaufskondition, Kunde
 * and Artikel tables. The two SetupFetch overloads only rebuild the select command's parameter
 * list, so either can run between fills without touching any command text. Each call replaces the
 * parameters left by the previous one.
 */
using System;
namespace DAL.Verkaufskondition.DBAL
{
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Data;
    using System.Data.Common;
    using global::DBAL.SQL.Client;
    using DAL.Common;
    using DAL.Common.DBAL;

    /// <summary>
    /// DataAdapter für Verkaufskonditionen.
    /// </summary>
    public class VerkaufskonditionDataAdapter : DataAdapterBase
    {
        /// <summary>
        /// Erzeugt einen DataAdapter für Verkaufskonditionen.
        /// </summary>
        /// <param name="DbConnection">DbConnection für die Datenquelle.</param>
        public VerkaufskonditionDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
            : base(DbConnection)
        {
            // Skript DataAdapter zuweisen
            this.SelectCommand.CommandText = new StreamReader(
                Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Stammdaten.SqlScripts.Verkaufskondition.Fetch.sql"),
                Encoding.Default).ReadToEnd();
            // Runs here so the select command has its full parameter set, with Guid.Empty as the
            // ID and default values for the rest, before any caller chooses a fetch. The script is
            // read with Encoding.Default, so non-ASCII characters such as umlauts come through
            // only if that encoding matches the resource's bytes. If the resource name is not
            // found, GetManifestResourceStream yields null and the StreamReader constructor
            // throws.
            this.SetupFetch(Guid.Empty);

            // Weitere DataAdapter Befehle zuweisen
            this.InsertCommand.CommandText = "INSERT INTO $VERKAUFSKONDITIONEN$(" +
                "ID, KundeID, PreislisteID, WarengruppeID, ArtikelID, GültigVon, GültigBis, " +
                "Bis_Menge_1, Bis_Menge_2, Bis_Menge_3, Bis_Menge_4, Bis_Menge_5, " +
                "Rabatt_1, Rabatt_2, Rabatt_3, Rabatt_4, Rabatt_5, " +
                "Verkaufspreis_1, Verkaufspreis_2, Verkaufspreis_3, Verkaufspreis_4, Verkaufspreis_5) " +
                "VALUES (@ID, @KundeID, @PreislisteID, @WarengruppeID, @ArtikelID, @GültigVon, @GültigBis, " +
                "@Bis_Menge_1, @Bis_Menge_2, @Bis_Menge_3, @Bis_Menge_4, @Bis_Menge_5, " +
                "@Rabatt_1, @Rabatt_2, @Rabatt_3, @Rabatt_4, @Rabatt_5, " +
                "@Verkaufspreis_1, @Verkaufspreis_2, @Verkaufspreis_3, @Verkaufspreis_4, @Verkaufspreis_5)";
            // The fourth argument names the source column, so at update time each parameter takes
            // its value from the row column with the same name. The sizes follow the SQL types: 16
            // bytes for a uniqueidentifier, 8 for datetime and float.
            this.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@KundeID", SqlDbType.UniqueIdentifier, 16, "KundeID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PreislisteID", SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@WarengruppeID", SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
            // The validity bounds go out as datetime. A .NET DateTime earlier than the year 1753
            // is outside that SQL type's range.
            this.InsertCommand.Parameters.Add(new SqlParameter("@GültigVon", SqlDbType.DateTime, 8, "GültigVon"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@GültigBis", SqlDbType.DateTime, 8, "GültigBis"));
            // The five quantity thresholds, like the discounts and prices below, are SQL float,
            // which maps to an 8-byte .NET double.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_1", SqlDbType.Float, 8, "Bis_Menge_1"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_2", SqlDbType.Float, 8, "Bis_Menge_2"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_3", SqlDbType.Float, 8, "Bis_Menge_3"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_4", SqlDbType.Float, 8, "Bis_Menge_4"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_5", SqlDbType.Float, 8, "Bis_Menge_5"));
            // The discount per quantity tier, indexed 1 to 5 in step with Bis_Menge_1 to
            // Bis_Menge_5.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_1", SqlDbType.Float, 8, "Rabatt_1"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_2", SqlDbType.Float, 8, "Rabatt_2"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_3", SqlDbType.Float, 8, "Rabatt_3"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_4", SqlDbType.Float, 8, "Rabatt_4"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_5", SqlDbType.Float, 8, "Rabatt_5"));
            // The sales price per quantity tier, with the same 1 to 5 indexing as the thresholds
            // and discounts.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_1", SqlDbType.Float, 8, "Verkaufspreis_1"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_2", SqlDbType.Float, 8, "Verkaufspreis_2"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_3", SqlDbType.Float, 8, "Verkaufspreis_3"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_4", SqlDbType.Float, 8, "Verkaufspreis_4"));
            // The parameter list must name every placeholder in the VALUES clause. A placeholder
            // without a parameter makes the insert fail when it is sent.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_5", SqlDbType.Float, 8, "Verkaufspreis_5"));

            // Rows are matched on ID alone, and every other column is written from the row's
            // values, including ID itself.
            this.UpdateCommand.CommandText = "UPDATE $VERKAUFSKONDITIONEN$ SET " +
                "ID = @ID, KundeID = @KundeID, PreislisteID = @PreislisteID, WarengruppeID = @WarengruppeID, ArtikelID = @ArtikelID, GültigVon = @GültigVon, GültigBis = @GültigBis, " +
                "Bis_Menge_1 = @Bis_Menge_1, Bis_Menge_2 = @Bis_Menge_2, Bis_Menge_3 = @Bis_Menge_3, Bis_Menge_4 = @Bis_Menge_4, Bis_Menge_5 = @Bis_Menge_5, " +
                "Rabatt_1 = @Rabatt_1, Rabatt_2 = @Rabatt_2, Rabatt_3 = @Rabatt_3, Rabatt_4 = @Rabatt_4, Rabatt_5 = @Rabatt_5, " +
                "Verkaufspreis_1 = @Verkaufspreis_1, Verkaufspreis_2 = @Verkaufspreis_2, Verkaufspreis_3 = @Verkaufspreis_3, Verkaufspreis_4 = @Verkaufspreis_4, Verkaufspreis_5 = @Verkaufspreis_5 "+
                "WHERE (ID = @ID)";
            // This single @ID parameter serves both the SET ID = @ID assignment and the WHERE
            // test, so both use the same row value. The remaining parameters repeat the insert's
            // list one to one.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@KundeID", SqlDbType.UniqueIdentifier, 16, "KundeID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PreislisteID", SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@WarengruppeID", SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@GültigVon", SqlDbType.DateTime, 8, "GültigVon"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@GültigBis", SqlDbType.DateTime, 8, "GültigBis"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_1", SqlDbType.Float, 8, "Bis_Menge_1"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_2", SqlDbType.Float, 8, "Bis_Menge_2"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_3", SqlDbType.Float, 8, "Bis_Menge_3"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_4", SqlDbType.Float, 8, "Bis_Menge_4"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_5", SqlDbType.Float, 8, "Bis_Menge_5"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_1", SqlDbType.Float, 8, "Rabatt_1"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_2", SqlDbType.Float, 8, "Rabatt_2"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_3", SqlDbType.Float, 8, "Rabatt_3"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_4", SqlDbType.Float, 8, "Rabatt_4"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_5", SqlDbType.Float, 8, "Rabatt_5"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_1", SqlDbType.Float, 8, "Verkaufspreis_1"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_2", SqlDbType.Float, 8, "Verkaufspreis_2"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_3", SqlDbType.Float, 8, "Verkaufspreis_3"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_4", SqlDbType.Float, 8, "Verkaufspreis_4"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis_5", SqlDbType.Float, 8, "Verkaufspreis_5"));
            
            // Delete Befehle
            this.DeleteCommand.CommandText = "DELETE FROM $VERKAUFSKONDITIONEN$ WHERE (ID = @ID)";
            // Deleting needs only the key, so the other 21 columns have no parameter here.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));

            // Placeholders such as $VERKAUFSKONDITIONEN$ are resolved only after all four texts
            // are assigned. A command text set after this point would keep its placeholders.
            // SetupFetch changes only parameters, so later calls keep the resolved names.
            this.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(this.SelectCommand.CommandText);
            this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
            this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
            this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);

            // Table Mappings
            this._DbDataAdapter.TableMappings.Add(new DataTableMapping("Table", "Verkaufskondition"));
            // A fill that returns several result sets names them Table, Table1 and Table2 in
            // order. These mappings route the second and third sets into the Kunde and Artikel
            // tables of the target DataSet.
            this._DbDataAdapter.TableMappings.Add(new DataTableMapping("Table1", "Kunde"));
            this._DbDataAdapter.TableMappings.Add(new DataTableMapping("Table2", "Artikel"));
        }

        /// <summary>
        /// Bereitet den DataAdapter für einen Datenabruf vor.
        /// </summary>
        /// <param name="KundenKontaktnummer">Kontaktnummer des Kunden.</param>
        /// <param name="FetchDirection">Abrufrichtung.</param>
        /// <param name="PreislisteID">
        /// ID der Preisliste, deren Verkaufskonditionen hervorgehoben werden sollen.
        /// </param>
        /// <param name="WarengruppeID">
        /// ID der Warengruppe, deren Verkaufskonditionen hervorgehoben werden sollen.
        /// </param>
        /// <param name="ArtikelID">
        /// ID des Artikels, dessen Verkaufskonditionen hervorgehoben werden sollen.
        /// </param>
        public void SetupFetch(
            int KundenKontaktnummer,
            FetchDirection FetchDirection,
            System.Guid PreislisteID, System.Guid WarengruppeID, System.Guid ArtikelID)
        {
            // Parameter zuweisen
            this.SelectCommand.Parameters.Clear();
            // This overload fetches by customer and direction, so the condition ID is fixed to
            // Guid.Empty.
            this.SelectCommand.Parameters.Add(new SqlParameter("@VerkaufskonditionID", Guid.Empty));
            this.SelectCommand.Parameters.Add(new SqlParameter("@KundenKontaktnummer", KundenKontaktnummer));
            // The direction is passed as the enum member's name, as a string rather than as its
            // numeric value.
            this.SelectCommand.Parameters.Add(new SqlParameter("@FetchDirection", FetchDirection.ToString()));
            this.SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", PreislisteID));
            this.SelectCommand.Parameters.Add(new SqlParameter("@WarengruppeID", WarengruppeID));
            this.SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", ArtikelID));
        }

        /// <summary>
        /// Bereitet den DataAdapter für einen Datenabruf vor.
        /// </summary>
        /// <param name="VerkaufskonditionID">Verkaufskonditions-ID.</param>
        public void SetupFetch(System.Guid VerkaufskonditionID)
        {
            // Parameter zuweisen
            this.SelectCommand.Parameters.Clear();
            // Both overloads add the same six parameter names in the same order. The command
            // therefore sees one complete set, whichever overload ran last.
            this.SelectCommand.Parameters.Add(new SqlParameter("@VerkaufskonditionID", VerkaufskonditionID));
            // The customer number, direction and filter IDs get fixed default values here, and
            // only the condition ID is taken from the caller.
            int Kontaktnummer = 0;
            this.SelectCommand.Parameters.Add(new SqlParameter("@KundenKontaktnummer", Kontaktnummer));
            this.SelectCommand.Parameters.Add(new SqlParameter("@FetchDirection", ""));
            this.SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", System.Guid.Empty));
            this.SelectCommand.Parameters.Add(new SqlParameter("@WarengruppeID", System.Guid.Empty));
            this.SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", System.Guid.Empty));
        }
    }
}
