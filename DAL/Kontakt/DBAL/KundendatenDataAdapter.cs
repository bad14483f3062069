/*
 * Prepares the commands that store a contact's customer data, one row per ID and tied to its
 * contact by KontaktID. The constructor writes insert, update and delete texts against the
 * placeholder $KUNDENZUSATZDATEN$ and attaches a typed parameter for each column. It then has
 * Tabellennamen replace the placeholder and maps the filled table to a DataTable named
 * Kundendaten. Insert and update share the same 34 columns with identical parameter definitions,
 * so both lists have to change together, while delete needs only the ID. The base adapter, built
 * from the passed connection, supplies the command objects and the inner adapter used here.
 */
using System.Data;
using DBAL.SQL.Client;
namespace DAL.Kontakt.DBAL {

    public class KundendatenDataAdapter : DAL.Common.DBAL.DataAdapterBase {

        public KundendatenDataAdapter(IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : 
                base(DbConnection) {
            // The 34 columns appear in the same order in the column list and in VALUES; a new
            // column needs its name in both places plus a parameter below.
            this.InsertCommand.CommandText = "INSERT INTO $KUNDENZUSATZDATEN$(ID, KontaktID, Preisliste, Branche, Kundengruppe, Verkaufsgebiet, Versandart, Lieferbedingung, Zahlungsbedingung, Währung, Anzahl_Rechnungen, Anzahl_Auftragsbest, Anzahl_Lieferscheine, Anzahl_Angebote, Vertreter1ID, Vertreter2ID, VerrechnungskontoFIBU, Sprache, UID_NR, Bankverbindungstext, BLZ, Konto, Kreditlimit, Rechnungsart, Erlöskontogruppe, Umsatzsteuergruppe, Umsatzsteuerbefreiungstext, PfandBerechnen, HogastMNR, HogastGLN, BN_Preis, FASteuernummer, Abgabenkonto, Vollmacht) VALUES (@ID, @KontaktID, @Preisliste, @Branche, @Kundengruppe, @Verkaufsgebiet, @Versandart, @Lieferbedingung, @Zahlungsbedingung, @Währung, @Anzahl_Rechnungen, @Anzahl_Auftragsbest, @Anzahl_Lieferscheine, @Anzahl_Angebote, @Vertreter1ID, @Vertreter2ID, @VerrechnungskontoFIBU, @Sprache, @UID_NR, @Bankverbindungstext, @BLZ, @Konto, @Kreditlimit, @Rechnungsart, @Erlöskontogruppe, @Umsatzsteuergruppe, @Umsatzsteuerbefreiungstext, @PfandBerechnen, @HogastMNR, @HogastGLN, @BN_Preis, @FASteuernummer, @Abgabenkonto, @Vollmacht)";
            // The last argument names the row column whose value feeds the parameter, here the key
            // ID; 16 is the byte size of a GUID.
            this.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            // KontaktID links this row to its contact; 18 of the 34 parameters, this one included,
            // are GUIDs.
            this.InsertCommand.Parameters.Add(new SqlParameter("@KontaktID", SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            // Preisliste through Währung are bound as GUIDs, so the row must carry Guid values in
            // these columns, not display texts.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Preisliste", SqlDbType.UniqueIdentifier, 16, "Preisliste"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Branche", SqlDbType.UniqueIdentifier, 16, "Branche"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Kundengruppe", SqlDbType.UniqueIdentifier, 16, "Kundengruppe"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Verkaufsgebiet", SqlDbType.UniqueIdentifier, 16, "Verkaufsgebiet"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Versandart", SqlDbType.UniqueIdentifier, 16, "Versandart"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Lieferbedingung", SqlDbType.UniqueIdentifier, 16, "Lieferbedingung"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Zahlungsbedingung", SqlDbType.UniqueIdentifier, 16, "Zahlungsbedingung"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Währung", SqlDbType.UniqueIdentifier, 16, "Währung"));
            // The four Anzahl_ columns are 4-byte Int values, with a range up to 2147483647.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Anzahl_Rechnungen", SqlDbType.Int, 4, "Anzahl_Rechnungen"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Anzahl_Auftragsbest", SqlDbType.Int, 4, "Anzahl_Auftragsbest"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Anzahl_Lieferscheine", SqlDbType.Int, 4, "Anzahl_Lieferscheine"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Anzahl_Angebote", SqlDbType.Int, 4, "Anzahl_Angebote"));
            // Vertreter1ID and Vertreter2ID are separate GUID columns; nothing here ties one to
            // the other.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Vertreter1ID", SqlDbType.UniqueIdentifier, 16, "Vertreter1ID"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Vertreter2ID", SqlDbType.UniqueIdentifier, 16, "Vertreter2ID"));
            // VerrechnungskontoFIBU is an Int, whereas Konto below is NVarChar of 15 characters,
            // so the two take different value types.
            this.InsertCommand.Parameters.Add(new SqlParameter("@VerrechnungskontoFIBU", SqlDbType.Int, 4, "VerrechnungskontoFIBU"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Sprache", SqlDbType.UniqueIdentifier, 16, "Sprache"));
            // UID_NR is text of at most 15 characters.
            this.InsertCommand.Parameters.Add(new SqlParameter("@UID_NR", SqlDbType.NVarChar, 15, "UID_NR"));
            // Bankverbindungstext is bound as a GUID despite its name, so the row must hold a Guid
            // here, not a string; Umsatzsteuerbefreiungstext below is bound the same way.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Bankverbindungstext", SqlDbType.UniqueIdentifier, 16, "Bankverbindungstext"));
            // BLZ is an Int, so leading zeros are not kept: a code written as 01234 is stored as
            // 1234.
            this.InsertCommand.Parameters.Add(new SqlParameter("@BLZ", SqlDbType.Int, 4, "BLZ"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Konto", SqlDbType.NVarChar, 15, "Konto"));
            // Kreditlimit is a whole-number Int, so a limit such as 1500.50 has no room for its
            // fraction here.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Kreditlimit", SqlDbType.Int, 4, "Kreditlimit"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Rechnungsart", SqlDbType.UniqueIdentifier, 16, "Rechnungsart"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Erlöskontogruppe", SqlDbType.UniqueIdentifier, 16, "Erlöskontogruppe"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Umsatzsteuergruppe", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuergruppe"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Umsatzsteuerbefreiungstext", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuerbefreiungstext"));
            // PfandBerechnen and BN_Preis are Bit flags of size 1, holding true or false.
            this.InsertCommand.Parameters.Add(new SqlParameter("@PfandBerechnen", SqlDbType.Bit, 1, "PfandBerechnen"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@HogastMNR", SqlDbType.Int, 4, "HogastMNR"));
            // HogastGLN is kept as text of up to 20 characters, so leading zeros survive, unlike
            // in the Int columns above.
            this.InsertCommand.Parameters.Add(new SqlParameter("@HogastGLN", SqlDbType.NVarChar, 20, "HogastGLN"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@BN_Preis", SqlDbType.Bit, 1, "BN_Preis"));
            // The last three columns are each NVarChar of 30 characters.
            this.InsertCommand.Parameters.Add(new SqlParameter("@FASteuernummer", SqlDbType.NVarChar, 30, "FASteuernummer"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Abgabenkonto", SqlDbType.NVarChar, 30, "Abgabenkonto"));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Vollmacht", SqlDbType.NVarChar, 30, "Vollmacht"));
            // The SET list reassigns every column including ID, but ID gets the same @ID that the
            // WHERE clause matches on, so this command cannot change a row's ID. Rows are found by
            // ID only, and no other column is compared with its earlier value.
            this.UpdateCommand.CommandText = "UPDATE $KUNDENZUSATZDATEN$ SET ID = @ID, KontaktID = @KontaktID, Preisliste = @Preisliste, Branche = @Branche, Kundengruppe = @Kundengruppe, Verkaufsgebiet = @Verkaufsgebiet, Versandart = @Versandart, Lieferbedingung = @Lieferbedingung, Zahlungsbedingung = @Zahlungsbedingung, Währung = @Währung, Anzahl_Rechnungen = @Anzahl_Rechnungen, Anzahl_Auftragsbest = @Anzahl_Auftragsbest, Anzahl_Lieferscheine = @Anzahl_Lieferscheine, Anzahl_Angebote = @Anzahl_Angebote, Vertreter1ID = @Vertreter1ID, Vertreter2ID = @Vertreter2ID, VerrechnungskontoFIBU = @VerrechnungskontoFIBU, Sprache = @Sprache, UID_NR = @UID_NR, Bankverbindungstext = @Bankverbindungstext, BLZ = @BLZ, Konto = @Konto, Kreditlimit = @Kreditlimit, Rechnungsart = @Rechnungsart, Erlöskontogruppe = @Erlöskontogruppe , Umsatzsteuergruppe = @Umsatzsteuergruppe, Umsatzsteuerbefreiungstext = @Umsatzsteuerbefreiungstext, PfandBerechnen = @PfandBerechnen, HogastMNR = @HogastMNR, HogastGLN = @HogastGLN, BN_Preis = @BN_Preis, FASteuernummer = @FASteuernummer, Abgabenkonto = @Abgabenkonto, Vollmacht = @Vollmacht WHERE (ID = @ID)";
            // The update parameters repeat the insert definitions one for one; a type or size
            // changed above must be changed here too.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@KontaktID", SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Preisliste", SqlDbType.UniqueIdentifier, 16, "Preisliste"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Branche", SqlDbType.UniqueIdentifier, 16, "Branche"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Kundengruppe", SqlDbType.UniqueIdentifier, 16, "Kundengruppe"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Verkaufsgebiet", SqlDbType.UniqueIdentifier, 16, "Verkaufsgebiet"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Versandart", SqlDbType.UniqueIdentifier, 16, "Versandart"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Lieferbedingung", SqlDbType.UniqueIdentifier, 16, "Lieferbedingung"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Zahlungsbedingung", SqlDbType.UniqueIdentifier, 16, "Zahlungsbedingung"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Währung", SqlDbType.UniqueIdentifier, 16, "Währung"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Anzahl_Rechnungen", SqlDbType.Int, 4, "Anzahl_Rechnungen"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Anzahl_Auftragsbest", SqlDbType.Int, 4, "Anzahl_Auftragsbest"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Anzahl_Lieferscheine", SqlDbType.Int, 4, "Anzahl_Lieferscheine"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Anzahl_Angebote", SqlDbType.Int, 4, "Anzahl_Angebote"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Vertreter1ID", SqlDbType.UniqueIdentifier, 16, "Vertreter1ID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Vertreter2ID", SqlDbType.UniqueIdentifier, 16, "Vertreter2ID"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@VerrechnungskontoFIBU", SqlDbType.Int, 4, "VerrechnungskontoFIBU"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Sprache", SqlDbType.UniqueIdentifier, 16, "Sprache"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@UID_NR", SqlDbType.NVarChar, 15, "UID_NR"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Bankverbindungstext", SqlDbType.UniqueIdentifier, 16, "Bankverbindungstext"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@BLZ", SqlDbType.Int, 4, "BLZ"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Konto", SqlDbType.NVarChar, 15, "Konto"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Kreditlimit", SqlDbType.Int, 4, "Kreditlimit"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Rechnungsart", SqlDbType.UniqueIdentifier, 16, "Rechnungsart"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Erlöskontogruppe", SqlDbType.UniqueIdentifier, 16, "Erlöskontogruppe"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Umsatzsteuergruppe", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuergruppe"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Umsatzsteuerbefreiungstext", SqlDbType.UniqueIdentifier, 16, "Umsatzsteuerbefreiungstext"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PfandBerechnen", SqlDbType.Bit, 1, "PfandBerechnen"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@HogastMNR", SqlDbType.Int, 4, "HogastMNR"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@HogastGLN", SqlDbType.NVarChar, 20, "HogastGLN"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@BN_Preis", SqlDbType.Bit, 1, "BN_Preis"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@FASteuernummer", SqlDbType.NVarChar, 30, "FASteuernummer"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Abgabenkonto", SqlDbType.NVarChar, 30, "Abgabenkonto"));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Vollmacht", SqlDbType.NVarChar, 30, "Vollmacht"));
            // Delete needs only the key; the row's other 33 columns are not checked.
            this.DeleteCommand.CommandText = "DELETE FROM $KUNDENZUSATZDATEN$ WHERE (ID = @ID)";
            this.DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            // All three texts are complete at this point, so the placeholder is replaced once in
            // each; only the text passes through ReplaceTablenames, and the parameters stay as
            // added.
            this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
            this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
            this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);
            // Fill delivers its first result as a table named Table; the mapping renames it so it
            // lands in the DataTable named Kundendaten.
            this._DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Kundendaten"));
        }
    }
}
