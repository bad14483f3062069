using SqlClient = DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;
using System.Collections;
using System.Data;

namespace DAL.Kontakt.DBAL {
    public class MitarbeiterdatenDataAdapter : DataAdapterBase {
        public MitarbeiterdatenDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection) {
            base.InsertCommand.CommandText = @"INSERT INTO $MITARBEITERZUSATZDATEN$(ID, KontaktID, Kürzel) VALUES (@ID, @KontaktID, @Kürzel)";
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktID", System.Data.SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            base.InsertCommand.Parameters.Add(new SqlClient.SqlParameter("@Kürzel", System.Data.SqlDbType.NVarChar, 10, "Kürzel"));
            base.UpdateCommand.CommandText = @"UPDATE $MITARBEITERZUSATZDATEN$ SET ID = @ID, KontaktID = @KontaktID, Kürzel = @Kürzel WHERE (ID = @ID)";
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@KontaktID", System.Data.SqlDbType.UniqueIdentifier, 16, "KontaktID"));
            base.UpdateCommand.Parameters.Add(new SqlClient.SqlParameter("@Kürzel", System.Data.SqlDbType.NVarChar, 10, "Kürzel"));
            base.DeleteCommand.CommandText = @"DELETE FROM $MITARBEITERZUSATZDATEN$ WHERE (ID = @ID)";
            base.DeleteCommand.Parameters.Add(new SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            base.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(base.InsertCommand.CommandText);
            base.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(base.UpdateCommand.CommandText);
            base.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(base.DeleteCommand.CommandText);
            ((IList)(this._DbDataAdapter.TableMappings)).Add(new System.Data.Common.DataTableMapping("Table", "Mitarbeiterdaten"));
        }
    }
}
