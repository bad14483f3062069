/*
 * Builds the commands that read and write article rows and their related data through a shared
 * base adapter. The constructor loads SQL scripts embedded in the assembly and chains them so that
 * the by-ID script is reused inside the other fetch variants. It then resolves table placeholders
 * in every text and fills in insert, update and delete statements with parameters named after the
 * columns. Before filling, callers choose a read mode with one of the SetupFetch methods, since
 * each one swaps the shared SelectCommand, its parameters and the table mappings that name the
 * result sets. GetMaxArtikelNummer runs a standalone scalar query on the same connection.
 */
#region

using System;
using System.Data;
using DAL.Common;
using DAL.Common.DBAL;
using System.IO;
using System.Reflection;
using System.Text;
using DBAL.SQL.Client;

#endregion

namespace DAL.Artikel.DBAL
{
    /// <summary>
    /// Holds five prepared commands in fields, all bound to the connection passed in, and reuses
    /// them on every setup call instead of creating new ones.
    /// </summary>
    public class ArtikelDataAdapter : DataAdapterBase
    {
        /// <summary>
        /// Standalone scalar query used only by GetMaxArtikelNummer; it never becomes the
        /// SelectCommand.
        /// </summary>
        IDbCommand GetMaxArtikelNummerCommand;
        /// <summary>
        /// Lookup batch for searches by number, code or EAN: Fetch.sql followed by the by-ID
        /// script.
        /// </summary>
        IDbCommand FetchCommand;
        /// <summary>
        /// The by-ID script on its own; its resolved text is also the first part of the purchase
        /// and sales fetch texts.
        /// </summary>
        IDbCommand FetchCommandID;
        IDbCommand FetchEinkaufCommand;
        IDbCommand FetchVerkaufCommand;

        /// <summary>
        /// Every command text is passed through Tabellennamen.ReplaceTablenames, so the $ARTIKEL$
        /// placeholder and any placeholders inside the scripts are resolved once here. The resolved
        /// text is then kept for the adapter's lifetime.
        /// </summary>
        public ArtikelDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
            : base(DbConnection)
        {
            // Resource names are built from the simple name of the assembly that contains this
            // class, so the scripts must be embedded there. For an assembly named DAL, the by-ID
            // script is looked up as DAL.SqlScripts.Artikel.FetchID.sql.
            Assembly a = Assembly.GetExecutingAssembly();

            GetMaxArtikelNummerCommand = new SqlCommand();
            GetMaxArtikelNummerCommand.Connection = DbConnection;
            // Only rows with Gelöscht = 0 count toward the highest number, so numbers on flagged
            // rows are ignored.
            GetMaxArtikelNummerCommand.CommandText = "select MAX(Artikelnummer) from $ARTIKEL$ where Gelöscht = 0";
            GetMaxArtikelNummerCommand.CommandText = Tabellennamen.ReplaceTablenames(GetMaxArtikelNummerCommand.CommandText);

            #region Fetch

            string ressource;
            ressource = a.GetName().Name + ".SqlScripts.Artikel.FetchID.sql";
            FetchCommandID = new SqlCommand();
            FetchCommandID.Connection = DbConnection;
            // GetManifestResourceStream returns null for a name that is not embedded, and the
            // StreamReader constructor then throws ArgumentNullException, so a renamed script
            // makes construction fail. Encoding.Default decides how non-ASCII characters in the
            // scripts, such as umlauts in column names, are decoded.
            FetchCommandID.CommandText = new StreamReader(a.GetManifestResourceStream(ressource), Encoding.Default).ReadToEnd();
            FetchCommand = new SqlCommand();
            FetchCommand.Connection = DbConnection;
            ressource = a.GetName().Name + ".SqlScripts.Artikel.Fetch.sql";
            // The lookup text is Fetch.sql, a newline, then the raw FetchID.sql text, so one batch
            // runs the lookup script and then the by-ID script. The FetchID text is copied here
            // before its own placeholders are replaced, and the replacement on the next line
            // covers both parts.
            FetchCommand.CommandText = new StreamReader(a.GetManifestResourceStream(ressource), Encoding.Default).ReadToEnd() + "\n" + FetchCommandID.CommandText;
            FetchCommand.CommandText = Tabellennamen.ReplaceTablenames(FetchCommand.CommandText);
            // The by-ID text is resolved only after it was copied into FetchCommand; the purchase
            // and sales texts below start from this resolved version.
            FetchCommandID.CommandText = Tabellennamen.ReplaceTablenames(FetchCommandID.CommandText);

            ressource = a.GetName().Name + ".SqlScripts.Artikel.FetchEinkauf.sql";
            FetchEinkaufCommand = new SqlCommand();
            FetchEinkaufCommand.Connection = DbConnection;
            // The purchase fetch puts the resolved by-ID text first and FetchEinkauf.sql after it,
            // so the extra result sets follow those of the by-ID part. That ordering is why
            // SetupFetchEinkauf maps them from Table9 onward.
            FetchEinkaufCommand.CommandText = FetchCommandID.CommandText + new StreamReader(a.GetManifestResourceStream(ressource), Encoding.Default).ReadToEnd();
            // The replacement runs over the whole text again so the appended script's placeholders
            // are resolved; the by-ID part passes through it a second time.
            FetchEinkaufCommand.CommandText = Tabellennamen.ReplaceTablenames(FetchEinkaufCommand.CommandText);

            ressource = a.GetName().Name + ".SqlScripts.Artikel.FetchVerkauf.sql";
            FetchVerkaufCommand = new SqlCommand();
            FetchVerkaufCommand.Connection = DbConnection;
            // Built the same way as the purchase fetch, with FetchVerkauf.sql appended after the
            // resolved by-ID text.
            FetchVerkaufCommand.CommandText = FetchCommandID.CommandText + new StreamReader(a.GetManifestResourceStream(ressource), Encoding.Default).ReadToEnd();
            FetchVerkaufCommand.CommandText = Tabellennamen.ReplaceTablenames(FetchVerkaufCommand.CommandText);

            // Sets the adapter up for a by-ID read with Guid.Empty and LagerabbuchungBeiLSDruck
            // true. A fill issued before any other setup call therefore runs the by-ID script with
            // those values.
            SetupFetch(Guid.Empty, true);
            #endregion

            #region Insert

            // InsertCommand is not created in this constructor; only its text and parameters are
            // set here. The column list and the VALUES list are written in the same order and must
            // stay in step when a column is added.
            InsertCommand.CommandText =
                @"INSERT INTO $ARTIKEL$(ID, Artikelnummer, MatchCode, Teilenummer, Siehenummer, Bezeichnung, " +
                "Kassabezeichnung, Warengruppe, Lager, Lagerplatz, Verpackungsmenge, VerpackungsmengeEinheit, Nachkommastellen, Rabatt, Verkaufspreis, " +
                "Verkaufspreisdatum, Verrechnungsmenge, VerrechnungsmengeEinheit, Umsatzsteuerschlüssel, Erlöskonto, Hersteller, Lagerartikel, Teillieferung, " +
                "Rückstand, Seriennummer, Etikettendruck, Etikettenformular, BN_Verkaufspreis, BN_Einkaufspreis, Einkaufspreis, Einstandspreis, Währung, " +
                "EK_Faktor, Aktiv, Wareneinkaufskontogruppe, Garantierpreis, Preiscode, Batchnummer, ESTVERW, CENR, Katalog, Text, Bemerkung, Gelöscht, Internetartikel, " +
                "EinzelstueckVerwaltung, Biersteuer, ArtikelCode, WichtigeBemerkung, Statistik, Litermenge" + ")" + " VALUES " + "(@ID, @Artikelnummer, @MatchCode, @Teilenummer, @Siehenummer, @Bezeichnung, " +
                "@Kassabezeichnung, @Warengruppe, @Lager, @Lagerplatz, @Verpackungsmenge, @VerpackungsmengeEinheit, @Nachkommastellen, @Rabatt, @Verkaufspreis, @Verkaufspreisdatum, " +
                "@Verrechnungsmenge, @VerrechnungsmengeEinheit, @Umsatzsteuerschlüssel, @Erlöskonto, @Hersteller, @Lagerartikel, @Teillieferung, @Rückstand, @Seriennummer, " +
                "@Etikettendruck, @Etikettenformular, @BN_Verkaufspreis, @BN_Einkaufspreis, @Einkaufspreis, @Einstandspreis, @Währung, @EK_Faktor, @Aktiv, @Wareneinkaufskontogruppe, " +
                "@Garantierpreis, @Preiscode, @Batchnummer, @ESTVERW, @CENR, @Katalog, @Text, @Bemerkung, @Gelöscht, @Internetartikel, @EinzelstueckVerwaltung,@Biersteuer, @ArtikelCode, @WichtigeBemerkung, @Statistik, @Litermenge" +
                ")";

            // Each parameter gives its same-named column as the last argument. Sizes are
            // characters for NVarChar and bytes otherwise, for example 16 for a uniqueidentifier
            // and 8 for a float. The add order differs from the SQL text (ArtikelCode is added
            // fourth), which works only because the text refers to parameters by name.
            InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            InsertCommand.Parameters.Add(new SqlParameter("@Artikelnummer", SqlDbType.NVarChar, 20, "Artikelnummer"));
            InsertCommand.Parameters.Add(new SqlParameter("@MatchCode", SqlDbType.NVarChar, 45, "MatchCode"));
            InsertCommand.Parameters.Add(new SqlParameter("@ArtikelCode", SqlDbType.NVarChar, 20, "ArtikelCode"));
            InsertCommand.Parameters.Add(new SqlParameter("@Teilenummer", SqlDbType.NVarChar, 15, "Teilenummer"));
            InsertCommand.Parameters.Add(new SqlParameter("@Siehenummer", SqlDbType.NVarChar, 15, "Siehenummer"));
            InsertCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 1000, "Bezeichnung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Kassabezeichnung", SqlDbType.NVarChar, 20, "Kassabezeichnung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Warengruppe", SqlDbType.UniqueIdentifier, 16, "Warengruppe"));
            InsertCommand.Parameters.Add(new SqlParameter("@Lager", SqlDbType.UniqueIdentifier, 16, "Lager"));
            InsertCommand.Parameters.Add(new SqlParameter("@Lagerplatz", SqlDbType.NVarChar, 6, "Lagerplatz"));
            InsertCommand.Parameters.Add(new SqlParameter("@Verpackungsmenge", SqlDbType.Float, 8, "Verpackungsmenge"));
            InsertCommand.Parameters.Add(new SqlParameter("@VerpackungsmengeEinheit", SqlDbType.UniqueIdentifier, 16, "VerpackungsmengeEinheit"));
            InsertCommand.Parameters.Add(new SqlParameter("@Nachkommastellen", SqlDbType.Int, 4, "Nachkommastellen"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rabatt", SqlDbType.Bit, 1, "Rabatt"));
            InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreis", SqlDbType.Float, 8, "Verkaufspreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@Verkaufspreisdatum", SqlDbType.DateTime, 8, "Verkaufspreisdatum"));
            InsertCommand.Parameters.Add(new SqlParameter("@Verrechnungsmenge", SqlDbType.Float, 8, "Verrechnungsmenge"));
            InsertCommand.Parameters.Add(new SqlParameter("@VerrechnungsmengeEinheit", SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
            InsertCommand.Parameters.Add(new SqlParameter("@Umsatzsteuerschlüssel", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuerschlüssel"));
            InsertCommand.Parameters.Add(new SqlParameter("@Erlöskonto", SqlDbType.UniqueIdentifier, 16, "Erlöskonto"));
            InsertCommand.Parameters.Add(new SqlParameter("@Hersteller", SqlDbType.Bit, 1, "Hersteller"));
            InsertCommand.Parameters.Add(new SqlParameter("@Lagerartikel", SqlDbType.Bit, 1, "Lagerartikel"));
            InsertCommand.Parameters.Add(new SqlParameter("@Teillieferung", SqlDbType.Bit, 1, "Teillieferung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Rückstand", SqlDbType.Bit, 1, "Rückstand"));
            InsertCommand.Parameters.Add(new SqlParameter("@Seriennummer", SqlDbType.Bit, 1, "Seriennummer"));
            InsertCommand.Parameters.Add(new SqlParameter("@Etikettendruck", SqlDbType.Bit, 1, "Etikettendruck"));
            InsertCommand.Parameters.Add(new SqlParameter("@Etikettenformular", SqlDbType.UniqueIdentifier, 16, "Etikettenformular"));
            InsertCommand.Parameters.Add(new SqlParameter("@BN_Verkaufspreis", SqlDbType.Bit, 1, "BN_Verkaufspreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@BN_Einkaufspreis", SqlDbType.Bit, 1, "BN_Einkaufspreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einkaufspreis", SqlDbType.Float, 8, "Einkaufspreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@Einstandspreis", SqlDbType.Float, 8, "Einstandspreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@Währung", SqlDbType.UniqueIdentifier, 16, "Währung"));
            InsertCommand.Parameters.Add(new SqlParameter("@EK_Faktor", SqlDbType.Float, 8, "EK_Faktor"));
            InsertCommand.Parameters.Add(new SqlParameter("@Aktiv", SqlDbType.Bit, 1, "Aktiv"));
            InsertCommand.Parameters.Add(new SqlParameter("@Wareneinkaufskontogruppe", SqlDbType.UniqueIdentifier, 16, "Wareneinkaufskontogruppe"));
            InsertCommand.Parameters.Add(new SqlParameter("@Garantierpreis", SqlDbType.Float, 8, "Garantierpreis"));
            InsertCommand.Parameters.Add(new SqlParameter("@Preiscode", SqlDbType.UniqueIdentifier, 16, "Preiscode"));
            InsertCommand.Parameters.Add(new SqlParameter("@Batchnummer", SqlDbType.Int, 4, "Batchnummer"));
            InsertCommand.Parameters.Add(new SqlParameter("@ESTVERW", SqlDbType.Bit, 1, "ESTVERW"));
            InsertCommand.Parameters.Add(new SqlParameter("@CENR", SqlDbType.Bit, 1, "CENR"));
            InsertCommand.Parameters.Add(new SqlParameter("@Katalog", SqlDbType.NVarChar, 20, "Katalog"));
            InsertCommand.Parameters.Add(new SqlParameter("@Text", SqlDbType.UniqueIdentifier, 16, "Text"));
            // 1073741823 is the largest character count an nvarchar(max) value can hold, so
            // Bemerkung is effectively unbounded, whereas Bezeichnung stops at 1000 characters.
            InsertCommand.Parameters.Add(new SqlParameter("@Bemerkung", SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Gelöscht", SqlDbType.Bit, 1, "Gelöscht"));
            InsertCommand.Parameters.Add(new SqlParameter("@Internetartikel", SqlDbType.Bit, 1, "Internetartikel"));
            InsertCommand.Parameters.Add(new SqlParameter("@EinzelstueckVerwaltung", SqlDbType.Bit, 1, "EinzelstueckVerwaltung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Biersteuer", SqlDbType.Float, 8, "Biersteuer"));
            InsertCommand.Parameters.Add(new SqlParameter("@WichtigeBemerkung", SqlDbType.Bit, 1, "WichtigeBemerkung"));
            InsertCommand.Parameters.Add(new SqlParameter("@Statistik", SqlDbType.UniqueIdentifier, 16, "Statistik"));
            InsertCommand.Parameters.Add(new SqlParameter("@Litermenge", SqlDbType.Float, 8, "Litermenge"));
            // Replacement can come after the parameters are added because only the text carries
            // placeholders.
            InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(InsertCommand.CommandText);


            #endregion

            #region Update

            // The SET list writes every column, including ID itself, so an update rewrites the
            // whole row from the DataRow rather than only the fields that changed.
            UpdateCommand.CommandText =
                @"UPDATE $ARTIKEL$ SET ID = @ID, Artikelnummer = @Artikelnummer, MatchCode = @MatchCode, Teilenummer = @Teilenummer, Siehenummer = @Siehenummer, Bezeichnung = @Bezeichnung, Kassabezeichnung = @Kassabezeichnung, " +
                "Warengruppe = @Warengruppe, Lager = @Lager, Lagerplatz = @Lagerplatz, Verpackungsmenge = @Verpackungsmenge, VerpackungsmengeEinheit = @VerpackungsmengeEinheit, Nachkommastellen = @Nachkommastellen, Rabatt = @Rabatt, " +
                "Verkaufspreis = @Verkaufspreis, Verkaufspreisdatum = @Verkaufspreisdatum, Verrechnungsmenge = @Verrechnungsmenge, VerrechnungsmengeEinheit = @VerrechnungsmengeEinheit, " +
                "Umsatzsteuerschlüssel = @Umsatzsteuerschlüssel, Erlöskonto = @Erlöskonto, Hersteller = @Hersteller, Lagerartikel = @Lagerartikel, Teillieferung = @Teillieferung, Rückstand = @Rückstand, Seriennummer = @Seriennummer, " +
                "Etikettendruck = @Etikettendruck, Etikettenformular = @Etikettenformular, BN_Verkaufspreis = @BN_Verkaufspreis, BN_Einkaufspreis = @BN_Einkaufspreis, Einkaufspreis = @Einkaufspreis, Einstandspreis = @Einstandspreis, " +
                "Währung = @Währung, EK_Faktor = @EK_Faktor, Aktiv = @Aktiv, Wareneinkaufskontogruppe = @Wareneinkaufskontogruppe, Garantierpreis = @Garantierpreis, Preiscode = @Preiscode, Batchnummer = @Batchnummer, ESTVERW = @ESTVERW, " +
                "CENR = @CENR, Katalog = @Katalog, Text = @Text, Bemerkung = @Bemerkung, Gelöscht = @Gelöscht, Internetartikel = @Internetartikel, EinzelstueckVerwaltung = @EinzelstueckVerwaltung, Biersteuer = @Biersteuer, ArtikelCode = @ArtikelCode, " +
                "WichtigeBemerkung = @WichtigeBemerkung, Statistik = @Statistik, Litermenge = @Litermenge " +
                "WHERE (ID = @ID)";

            // The single @ID serves both SET ID and the WHERE clause, so the key written back
            // equals the key matched. The match is on ID alone, so the stored row is overwritten
            // regardless of changes made since it was fetched. This list repeats the insert's
            // names, types and sizes one for one and has to be edited alongside it.
            UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Artikelnummer", SqlDbType.NVarChar, 20, "Artikelnummer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@MatchCode", SqlDbType.NVarChar, 45, "MatchCode"));
            UpdateCommand.Parameters.Add(new SqlParameter("@ArtikelCode", SqlDbType.NVarChar, 20, "ArtikelCode"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Teilenummer", SqlDbType.NVarChar, 15, "Teilenummer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Siehenummer", SqlDbType.NVarChar, 15, "Siehenummer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 1000, "Bezeichnung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Kassabezeichnung", SqlDbType.NVarChar, 20, "Kassabezeichnung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Warengruppe", SqlDbType.UniqueIdentifier, 16, "Warengruppe"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Lager", SqlDbType.UniqueIdentifier, 16, "Lager"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Lagerplatz", SqlDbType.NVarChar, 6, "Lagerplatz"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Verpackungsmenge", SqlDbType.Float, 8, "Verpackungsmenge"));
            UpdateCommand.Parameters.Add(new SqlParameter("@VerpackungsmengeEinheit", SqlDbType.UniqueIdentifier, 16, "VerpackungsmengeEinheit"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Nachkommastellen", SqlDbType.Int, 4, "Nachkommastellen"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rabatt", SqlDbType.Bit, 1, "Rabatt"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreis", SqlDbType.Float, 8, "Verkaufspreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufspreisdatum", SqlDbType.DateTime, 8, "Verkaufspreisdatum"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Verrechnungsmenge", SqlDbType.Float, 8, "Verrechnungsmenge"));
            UpdateCommand.Parameters.Add(new SqlParameter("@VerrechnungsmengeEinheit", SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Umsatzsteuerschlüssel", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuerschlüssel"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Erlöskonto", SqlDbType.UniqueIdentifier, 16, "Erlöskonto"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Hersteller", SqlDbType.Bit, 1, "Hersteller"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Lagerartikel", SqlDbType.Bit, 1, "Lagerartikel"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Teillieferung", SqlDbType.Bit, 1, "Teillieferung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Rückstand", SqlDbType.Bit, 1, "Rückstand"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Seriennummer", SqlDbType.Bit, 1, "Seriennummer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Etikettendruck", SqlDbType.Bit, 1, "Etikettendruck"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Etikettenformular", SqlDbType.UniqueIdentifier, 16, "Etikettenformular"));
            UpdateCommand.Parameters.Add(new SqlParameter("@BN_Verkaufspreis", SqlDbType.Bit, 1, "BN_Verkaufspreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@BN_Einkaufspreis", SqlDbType.Bit, 1, "BN_Einkaufspreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einkaufspreis", SqlDbType.Float, 8, "Einkaufspreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Einstandspreis", SqlDbType.Float, 8, "Einstandspreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Währung", SqlDbType.UniqueIdentifier, 16, "Währung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@EK_Faktor", SqlDbType.Float, 8, "EK_Faktor"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Aktiv", SqlDbType.Bit, 1, "Aktiv"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Wareneinkaufskontogruppe", SqlDbType.UniqueIdentifier, 16, "Wareneinkaufskontogruppe"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Garantierpreis", SqlDbType.Float, 8, "Garantierpreis"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Preiscode", SqlDbType.UniqueIdentifier, 16, "Preiscode"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Batchnummer", SqlDbType.Int, 4, "Batchnummer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@ESTVERW", SqlDbType.Bit, 1, "ESTVERW"));
            UpdateCommand.Parameters.Add(new SqlParameter("@CENR", SqlDbType.Bit, 1, "CENR"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Katalog", SqlDbType.NVarChar, 20, "Katalog"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Text", SqlDbType.UniqueIdentifier, 16, "Text"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Bemerkung", SqlDbType.NVarChar, 1073741823, "Bemerkung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Gelöscht", SqlDbType.Bit, 1, "Gelöscht"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Internetartikel", SqlDbType.Bit, 1, "Internetartikel"));
            UpdateCommand.Parameters.Add(new SqlParameter("@EinzelstueckVerwaltung", SqlDbType.Bit, 1, "EinzelstueckVerwaltung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Biersteuer", SqlDbType.Float, 8, "Biersteuer"));
            UpdateCommand.Parameters.Add(new SqlParameter("@WichtigeBemerkung", SqlDbType.Bit, 1, "WichtigeBemerkung"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Statistik", SqlDbType.UniqueIdentifier, 16, "Statistik"));
            UpdateCommand.Parameters.Add(new SqlParameter("@Litermenge", SqlDbType.Float, 8, "Litermenge"));
            // Resolves the $ARTIKEL$ placeholder in the update text, as for insert.
            UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(UpdateCommand.CommandText);
            #endregion

            #region Delete

            // Removes the row itself by ID. It does not set the Gelöscht column, which is the
            // column GetMaxArtikelNummer filters on.
            DeleteCommand.CommandText = "DELETE FROM $ARTIKEL$ WHERE (ID = @ID)";

            DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(DeleteCommand.CommandText);
            #endregion
        }

        #region SetupFetch

        /// <summary>
        /// Fill names successive result sets Table, Table1, Table2 and so on, and these mappings
        /// give them DataTable names by position, so a SELECT moved within a script would fill the
        /// wrong table. Clearing first matters because the sales and purchase setups append more
        /// mappings. Without it, Table9 left from a purchase setup would collide with Table9 from a
        /// following sales setup.
        /// </summary>
        private void SetupFetchBase(IDbCommand cmd, bool LagerabbuchungBeiLSDruck)
        {
            _DbDataAdapter.TableMappings.Clear();
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Artikel"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table1", "Artikelzusatzdaten"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table2", "Einkaufspreise"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table3", "Lieferanten"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table4", "Preislisten"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table5", "FremdSprachen"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table6", "Artikelbatchnummer"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table7", "Artikelstaffelpreise"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table8", "Mengen"));

            // The command objects live as long as the adapter, so the chosen command still holds
            // the parameters of its previous setup. Clearing them before adding keeps each name
            // present exactly once.
            SelectCommand = cmd;
            SelectCommand.Parameters.Clear();
            // Every fetch variant sends @LagerabbuchungBeiLSDruck, because each one passes through
            // this method.
            SelectCommand.Parameters.Add(new SqlParameter("@LagerabbuchungBeiLSDruck", LagerabbuchungBeiLSDruck));
        }
        private void SetupFetchBase(IDbCommand cmd, Guid ArtikelID, bool LagerabbuchungBeiLSDruck)
        {
            SetupFetchBase(cmd, LagerabbuchungBeiLSDruck);
            SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", ArtikelID));
        }

        public void SetupFetch(String Artikelnummer, FetchDirection Direction, bool LagerabbuchungBeiLSDruck)
        {
            // FetchType.NORMAL is sent as the text "NORMAL".
            FetchType type = FetchType.NORMAL;
            SetupFetchBase(FetchCommand, LagerabbuchungBeiLSDruck);

            SelectCommand.Parameters.Add(new SqlParameter("@FetchDir", Direction.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@FetchType", type.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@Artikelnummer", Artikelnummer));
        }

        public void SetupFetchArtikelcode(String Artikelcode, FetchDirection Direction, bool LagerabbuchungBeiLSDruck)
        {
            FetchType type = FetchType.ARTIKELCODE;
            SetupFetchBase(FetchCommand, LagerabbuchungBeiLSDruck);

            SelectCommand.Parameters.Add(new SqlParameter("@FetchDir", Direction.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@FetchType", type.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@Artikelnummer", Artikelcode));
        }

        public void SetupFetchArtikelEAN(String ean, bool LagerabbuchungBeiLSDruck)
        {
            FetchType type = FetchType.EAN;
            SetupFetchBase(FetchCommand, LagerabbuchungBeiLSDruck);

            SelectCommand.Parameters.Add(new SqlParameter("@FetchDir", FetchDirection.First.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@FetchType", type.ToString()));
            SelectCommand.Parameters.Add(new SqlParameter("@Artikelnummer", ean));
        }

        public void SetupFetch(Guid ArtikelID, bool LagerabbuchungBeiLSDruck)
        {
            SetupFetchBase(FetchCommandID, ArtikelID, LagerabbuchungBeiLSDruck);
        }

        /// <summary>
        /// Extends the by-ID read with mappings for the result sets after the nine base ones:
        /// Table9 Preisliste, Table10 Verkaufskondition, Table11 Vertreterprovision. These mappings
        /// survive because they are added after SetupFetchBase has cleared and refilled the list.
        /// The customer, representative, price list and date then follow as parameters.
        /// </summary>
        public void SetupFetchVerkauf(Guid ArtikelID, Guid KundeID, Guid VertreterID, Guid PreislisteID, DateTime Datum, bool LagerabbuchungBeiLSDruck)
        {
            SetupFetchBase(FetchVerkaufCommand, ArtikelID, LagerabbuchungBeiLSDruck);
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table9", "Preisliste"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table10", "Verkaufskondition"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table11", "Vertreterprovision"));
            SelectCommand.Parameters.Add(new SqlParameter("@KundeID", KundeID));
            SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", PreislisteID));
            SelectCommand.Parameters.Add(new SqlParameter("@Datum", Datum));
            SelectCommand.Parameters.Add(new SqlParameter("@VertreterID", VertreterID));
        }

        /// <summary>
        /// Same pattern for purchasing: Table9 and Table10 become Einkaufspreis and
        /// Einkaufskondition, and the supplier, price list and date are added. Table9 names a
        /// different DataTable here than in the sales setup, so the reset in SetupFetchBase is what
        /// keeps the two apart.
        /// </summary>
        public void SetupFetchEinkauf(Guid ArtikelID, Guid LieferantID, Guid PreislisteID, DateTime Datum, bool LagerabbuchungBeiLSDruck)
        {
            SetupFetchBase(FetchEinkaufCommand, ArtikelID, LagerabbuchungBeiLSDruck);
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table9", "Einkaufspreis"));
            _DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table10", "Einkaufskondition"));
            SelectCommand.Parameters.Add(new SqlParameter("@LieferantID", LieferantID));
            SelectCommand.Parameters.Add(new SqlParameter("@PreislisteID", PreislisteID));
            SelectCommand.Parameters.Add(new SqlParameter("@Datum", Datum));
        }
        /// <summary>
        /// Returns the highest Artikelnummer among rows with Gelöscht = 0 as text, or an empty
        /// string. The command uses the constructor's connection and does not open it, so the
        /// connection must already be open. Otherwise the call throws and the catch turns that into
        /// an empty string too, so the caller cannot tell a failure from an empty table.
        /// </summary>
        public string GetMaxArtikelNummer()
        {
            string maxArtikelnummer;
            try
            {
                // When MAX finds no rows the scalar is a database null: a DBNull result prints as
                // "", and a null reference makes ToString throw into the catch. Either way the
                // result is empty. If the column holds text, as its NVarChar parameters suggest,
                // MAX compares text, so of "9" and "10" it returns "9".
                maxArtikelnummer = GetMaxArtikelNummerCommand.ExecuteScalar().ToString();
            }
            catch (Exception)
            {
                // This catch takes every exception, not just the one from a null result, and
                // reports each as an empty string.
                maxArtikelnummer = "";
            }

            return maxArtikelnummer;
        }
        #endregion
    }
}
