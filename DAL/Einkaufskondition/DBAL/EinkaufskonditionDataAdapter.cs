/*
 * Builds the adapter that moves purchase condition rows between the database and a DataSet. The
 * constructor loads the select text from an embedded SQL script and writes fixed INSERT, UPDATE
 * and DELETE statements whose parameters are bound to same-named DataTable columns. It then passes
 * all four texts through Tabellennamen.ReplaceTablenames and maps the first three result sets to
 * the Einkaufskondition, Lieferant and Artikel tables. The two SetupFetch overloads replace the
 * select parameters, either for browsing by supplier contact number, direction and filters, or for
 * one condition by ID.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

namespace DAL.Einkaufskondition.DBAL
{
    /// <summary>
    /// The commands and _DbDataAdapter come from DataAdapterBase; this class only fills in their
    /// texts, parameters and table mappings.
    /// </summary>
    public class EinkaufskonditionDataAdapter : DataAdapterBase
    {
        public EinkaufskonditionDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
            : base(DbConnection)
        {
            #region SelectCommand

            // The resource name must match the embedded script's full manifest name exactly,
            // otherwise GetManifestResourceStream returns null and the StreamReader constructor
            // throws, so the adapter cannot be built. The text is decoded with Encoding.Default,
            // which has to agree with the script file's encoding for characters such as ü to come
            // through intact.
            SelectCommand.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Stammdaten.SqlScripts.Einkaufskondition.Fetch.sql"), Encoding.Default).ReadToEnd();
            // Gives the select command the six parameters the script reads, so it is complete even
            // before a caller picks a fetch mode.
            SetupFetch(Guid.Empty);

            #endregion

            #region InsertCommand

            // Column and value lists are paired by position, so a new column has to be added to
            // both lists and get a matching parameter below. The $EINKAUFSKONDITIONEN$ token stays
            // in the text until the table-name step at the end of the constructor.
            InsertCommand.CommandText =
                "INSERT INTO $EINKAUFSKONDITIONEN$(ID, LieferantID, PreislisteID, WarengruppeID, ArtikelID, GültigVon, GültigBis, " +
                "Bis_Menge_1, Bis_Menge_2, Bis_Menge_3, Bis_Menge_4, Bis_Menge_5, Rabatt_1, Rabatt_2, Rabatt_3, Rabatt_4, Rabatt_5, " +
                "Einkaufspreis_1, Einkaufspreis_2, Einkaufspreis_3, Einkaufspreis_4, Einkaufspreis_5) " +
                "VALUES (@ID, @LieferantID, @PreislisteID, @WarengruppeID, @ArtikelID, @GültigVon, @GültigBis, " +
                "@Bis_Menge_1, @Bis_Menge_2, @Bis_Menge_3, @Bis_Menge_4, @Bis_Menge_5, @Rabatt_1, @Rabatt_2, @Rabatt_3, " +
                "@Rabatt_4, @Rabatt_5, @Einkaufspreis_1, @Einkaufspreis_2, @Einkaufspreis_3, @Einkaufspreis_4, @Einkaufspreis_5)";

            // The last argument names the source column, so when rows are written each parameter
            // takes its value from that column of the row. Sizes are byte widths: 16 for
            // uniqueidentifier, 8 for datetime and float.
            InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            InsertCommand.Parameters.Add(new SqlParameter("@LieferantID", SqlDbType.UniqueIdentifier, 16, "LieferantID"));
            InsertCommand.Parameters.Add(new SqlParameter("@PreislisteID", SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
            InsertCommand.Parameters.Add(new SqlParameter("@WarengruppeID", SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
            InsertCommand.Parameters.Add(new SqlParameter("@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
            InsertCommand.Parameters.Add(new SqlParameter("@GültigVon", SqlDbType.DateTime, 8, "GültigVon"));
            InsertCommand.Parameters.Add(new SqlParameter("@GültigBis", SqlDbType.DateTime, 8, "GültigBis"));
            // Quantity limits, discounts and purchase prices come in five numbered slots each,
            // every slot a float column of its own.
            InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_1", SqlDbType.Float, 8, "Bis_Menge_1"));
            InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_2", SqlDbType.Float, 8, "Bis_Menge_2"));
            InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_3", SqlDbType.Float, 8, "Bis_Menge_3"));
            InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_4", SqlDbType.Float, 8, "Bis_Menge_4"));
            InsertCommand.Parameters.Add(new SqlParameter("@Bis_Menge_5", SqlDbType.Float, 8, "Bis_Menge_5"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_1", SqlDbType.Float, 8, "Rabatt_1"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_2", SqlDbType.Float, 8, "Rabatt_2"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_3", SqlDbType.Float, 8, "Rabatt_3"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_4", SqlDbType.Float, 8, "Rabatt_4"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt_5", SqlDbType.Float, 8, "Rabatt_5"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_1", SqlDbType.Float, 8, "Einkaufspreis_1"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_2", SqlDbType.Float, 8, "Einkaufspreis_2"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_3", SqlDbType.Float, 8, "Einkaufspreis_3"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_4", SqlDbType.Float, 8, "Einkaufspreis_4"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_5", SqlDbType.Float, 8, "Einkaufspreis_5"));

            #endregion

            #region UpdateCommand

            // Every column, ID included, is overwritten from the row, and the record is located by
            // the same @ID value, so the row's key has to stay unchanged for the update to reach
            // its record.
            UpdateCommand.CommandText =
                "UPDATE $EINKAUFSKONDITIONEN$ SET ID = @ID, LieferantID = @LieferantID, PreislisteID = @PreislisteID, WarengruppeID = @WarengruppeID, " +
                "ArtikelID = @ArtikelID, GültigVon = @GültigVon, GültigBis = @GültigBis, Bis_Menge_1 = @Bis_Menge_1, Bis_Menge_2 = @Bis_Menge_2, Bis_Menge_3 = @Bis_Menge_3, " +
                "Bis_Menge_4 = @Bis_Menge_4, Bis_Menge_5 = @Bis_Menge_5, Rabatt_1 = @Rabatt_1, Rabatt_2 = @Rabatt_2, Rabatt_3 = @Rabatt_3, Rabatt_4 = @Rabatt_4, Rabatt_5 = @Rabatt_5, " +
                "Einkaufspreis_1 = @Einkaufspreis_1, Einkaufspreis_2 = @Einkaufspreis_2, Einkaufspreis_3 = @Einkaufspreis_3, Einkaufspreis_4 = @Einkaufspreis_4, " +
                "Einkaufspreis_5 = @Einkaufspreis_5 WHERE (ID = @ID)";

            // Same names, types and source columns as the insert parameters, since the UPDATE text
            // uses every one of them.
            UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@LieferantID", SqlDbType.UniqueIdentifier, 16, "LieferantID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@PreislisteID", SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@WarengruppeID", SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@GültigVon", SqlDbType.DateTime, 8, "GültigVon"));
            UpdateCommand.Parameters.Add(new SqlParameter("@GültigBis", SqlDbType.DateTime, 8, "GültigBis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_1", SqlDbType.Float, 8, "Bis_Menge_1"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_2", SqlDbType.Float, 8, "Bis_Menge_2"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_3", SqlDbType.Float, 8, "Bis_Menge_3"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_4", SqlDbType.Float, 8, "Bis_Menge_4"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bis_Menge_5", SqlDbType.Float, 8, "Bis_Menge_5"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_1", SqlDbType.Float, 8, "Rabatt_1"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_2", SqlDbType.Float, 8, "Rabatt_2"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_3", SqlDbType.Float, 8, "Rabatt_3"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_4", SqlDbType.Float, 8, "Rabatt_4"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt_5", SqlDbType.Float, 8, "Rabatt_5"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_1", SqlDbType.Float, 8, "Einkaufspreis_1"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_2", SqlDbType.Float, 8, "Einkaufspreis_2"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_3", SqlDbType.Float, 8, "Einkaufspreis_3"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_4", SqlDbType.Float, 8, "Einkaufspreis_4"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis_5", SqlDbType.Float, 8, "Einkaufspreis_5"));

            #endregion

            #region DeleteCommand

            // Deletion needs only the key, read from the ID column of each deleted row.
            DeleteCommand.CommandText =
                "DELETE FROM $EINKAUFSKONDITIONEN$ WHERE (ID = @ID)";

            DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));

            #endregion

            #region Tablenames

            // Runs only after all four texts are set, because a text assigned later would keep its
            // $…$ tokens; the select text loaded from the script passes through the same step.
            SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(SelectCommand.CommandText);
            InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(InsertCommand.CommandText);
            UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(UpdateCommand.CommandText);
            DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(DeleteCommand.CommandText);

            #endregion

            // A fill that returns several result sets names them Table, Table1 and Table2; these
            // mappings route them into Einkaufskondition, Lieferant and Artikel, so the order of
            // the script's result sets decides where each one lands.
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Einkaufskondition"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table1", "Lieferant"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table2", "Artikel"));
        }

        /// <summary>
        /// Browsing mode: sets the contact number, direction and the three filter IDs, with the
        /// single-condition ID fixed to Guid.Empty. Call it before each fill that should use these
        /// criteria.
        /// </summary>
        public void SetupFetch(Int32 LieferantenKontaktnummer, FetchDirection FetchDirection, Guid PreislisteID, Guid WarengruppeID, Guid ArtikelID)
        {
            // Without clearing, a repeated call would add a second parameter of each name to the
            // same command.
            SelectCommand.Parameters.Clear();
            SelectCommand.Parameters.Add(new SqlParameter("@EinkaufskonditionID", Guid.Empty));
            SelectCommand.Parameters.Add(new SqlParameter("@Kontaktnummer", LieferantenKontaktnummer));
            // ToString gives the enum member's name rather than its number, so the script receives
            // the direction as text.
            SelectCommand.Parameters.Add(new SqlParameter("@FetchDirection", FetchDirection.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", PreislisteID));
            SelectCommand.Parameters.Add(new SqlParameter("@WarengruppeID", WarengruppeID));
            SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", ArtikelID));
        }

        public void SetupFetch(Guid EinkaufskonditionID)
        {
            SelectCommand.Parameters.Clear();
            SelectCommand.Parameters.Add(new SqlParameter("@EinkaufskonditionID", EinkaufskonditionID));
            Int32 k = 0;
            SelectCommand.Parameters.Add(new SqlParameter("@Kontaktnummer", k));
            SelectCommand.Parameters.Add(new SqlParameter("@FetchDirection", ""));
            SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", Guid.Empty));
            SelectCommand.Parameters.Add(new SqlParameter("@WarengruppeID", Guid.Empty));
            SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", Guid.Empty));
        }
    };
};
