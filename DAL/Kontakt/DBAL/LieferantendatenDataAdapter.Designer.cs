using SqlClient = DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;
using System.Collections;
using System.Data;

namespace DAL.Kontakt.DBAL {
    public class LieferantendatenDataAdapter : DataAdapterBase {
        public LieferantendatenDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection) {
            base.InsertCommand.CommandText = @"INSERT INTO $LIEFERANTENZUSATZDATEN$(ID, KontaktID, Preisliste, Branche, Lieferantengruppe, Versandart, Lieferbedingung, Zahlungsbedingung, Währung, VerrechnungskontoFIBU, Sprache, AnzahlBestellformulare, Umsatzsteuergruppe, Kundennummer, Erlöskontogruppe) VALUES (@ID, @KontaktID, @Preisliste, @Branche, @Lieferantengruppe, @Versandart, @Lieferbedingung, @Zahlungsbedingung, @Währung, @VerrechnungskontoFIBU, @Sprache, @AnzahlBestellformulare, @Umsatzsteuergruppe, @Kundennummer, @Erlöskontogruppe)";
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktID", System.Data.SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Preisliste", System.Data.SqlDbType.UniqueIdentifier, 16, "Preisliste"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Branche", System.Data.SqlDbType.UniqueIdentifier, 16, "Branche"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Lieferantengruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferantengruppe"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Versandart", System.Data.SqlDbType.UniqueIdentifier, 16, "Versandart"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Lieferbedingung", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferbedingung"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Zahlungsbedingung", System.Data.SqlDbType.UniqueIdentifier, 16, "Zahlungsbedingung"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Währung", System.Data.SqlDbType.UniqueIdentifier, 16, "Währung"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@VerrechnungskontoFIBU", System.Data.SqlDbType.Int, 4, "VerrechnungskontoFIBU"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Sprache", System.Data.SqlDbType.UniqueIdentifier, 16, "Sprache"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@AnzahlBestellformulare", System.Data.SqlDbType.Int, 4, "AnzahlBestellformulare"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Umsatzsteuergruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Umsatzsteuergruppe"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Kundennummer", System.Data.SqlDbType.VarChar, 10, "Kundennummer"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Erlöskontogruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Erlöskontogruppe"));
            base.UpdateCommand.CommandText = @"UPDATE $LIEFERANTENZUSATZDATEN$ SET ID = @ID, KontaktID = @KontaktID, Preisliste = @Preisliste, Branche = @Branche, Lieferantengruppe = @Lieferantengruppe, Versandart = @Versandart, Lieferbedingung = @Lieferbedingung, Zahlungsbedingung = @Zahlungsbedingung, Währung = @Währung, VerrechnungskontoFIBU = @VerrechnungskontoFIBU, Sprache = @Sprache, AnzahlBestellformulare = @AnzahlBestellformulare, Umsatzsteuergruppe = @Umsatzsteuergruppe, Kundennummer = @Kundennummer, Erlöskontogruppe = @Erlöskontogruppe WHERE (ID = @ID)";
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktID", System.Data.SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Preisliste", System.Data.SqlDbType.UniqueIdentifier, 16, "Preisliste"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Branche", System.Data.SqlDbType.UniqueIdentifier, 16, "Branche"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Lieferantengruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferantengruppe"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Versandart", System.Data.SqlDbType.UniqueIdentifier, 16, "Versandart"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Lieferbedingung", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferbedingung"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Zahlungsbedingung", System.Data.SqlDbType.UniqueIdentifier, 16, "Zahlungsbedingung"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Währung", System.Data.SqlDbType.UniqueIdentifier, 16, "Währung"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@VerrechnungskontoFIBU", System.Data.SqlDbType.Int, 4, "VerrechnungskontoFIBU"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Sprache", System.Data.SqlDbType.UniqueIdentifier, 16, "Sprache"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@AnzahlBestellformulare", System.Data.SqlDbType.Int, 4, "AnzahlBestellformulare"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Umsatzsteuergruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Umsatzsteuergruppe"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Kundennummer", System.Data.SqlDbType.VarChar, 10, "Kundennummer"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Erlöskontogruppe", System.Data.SqlDbType.UniqueIdentifier, 16, "Erlöskontogruppe"));
            base.DeleteCommand.CommandText = @"DELETE FROM $LIEFERANTENZUSATZDATEN$ WHERE (ID = @ID)";
            base.DeleteCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(base.InsertCommand.CommandText);
            base.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(base.UpdateCommand.CommandText);
            base.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(base.DeleteCommand.CommandText);
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table", "Lieferantendaten"));
        }
    }
}
