/*
 * Serves as the adapter behind Inventur. Its select text comes from an embedded script that
 * returns two result sets, mapped to the Inventur and Artikel tables. A hand-written UPDATE writes
 * edited rows back by ID, and SetupFetch rebinds the select parameters before each Fill.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Text;
using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

namespace DAL.Inventur.DBAL
{
	public class InventurDataAdapter : DataAdapterBase
	{
		public InventurDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection)
		{
			this.SelectCommand.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Inventur.SqlScripts.Inventur.Fetch.sql"), Encoding.Default).ReadToEnd();
			// This only seeds the parameters; Inventur.Refresh calls SetupFetch again with the
			// wanted ID.
			this.SetupFetch(Guid.Empty);
		
			this.UpdateCommand.CommandText = "UPDATE $INVENTUR$ SET Datum = @Datum, Lagerplatz = @Lagerplatz, Inventurbestand = @Inventurbestand, InventurPreis = @InventurPreis, Abwertung = @Abwertung, Bemerkung = @Bemerkung, ProduktionsID = @ProduktionsID WHERE ID = @ID";
			// Each parameter takes its value from the named DataRow column. The NVarChar sizes
			// limit Lagerplatz to 6, Bemerkung to 20 and ProduktionsID to 30 characters.
			this.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@Datum", SqlDbType.DateTime, 8, "Datum"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@Lagerplatz", SqlDbType.NVarChar, 6, "Lagerplatz"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@Inventurbestand", SqlDbType.Float, 8, "Inventurbestand"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@InventurPreis", SqlDbType.Float, 8, "InventurPreis"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@Abwertung", SqlDbType.Float, 8, "Abwertung"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@Bemerkung", SqlDbType.NVarChar, 20, "Bemerkung"));
			this.UpdateCommand.Parameters.Add(new SqlParameter("@ProduktionsID", SqlDbType.NVarChar, 30, "ProduktionsID"));
			
			this.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(this.SelectCommand.CommandText);
			this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
			
			// The first result set ("Table") becomes Inventur and the second ("Table1") becomes
			// Artikel, which is the table SetupInventur reads. The script must return them in that
			// order.
			this._DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Inventur"));
			this._DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table1", "Artikel"));
		}

		public void SetupFetch(Guid InventurID)
		{
			// Clearing first leaves exactly one parameter set per call. @ArtikelID and
			// @FetchDirection are always bound to the same fixed values here.
			this.SelectCommand.Parameters.Clear();
			this.SelectCommand.Parameters.Add(new SqlParameter("@InventurID", InventurID));
			this.SelectCommand.Parameters.Add(new SqlParameter("@ArtikelID", Guid.Empty));
			this.SelectCommand.Parameters.Add(new SqlParameter("@FetchDirection", ""));
		}
	}
}
