/*
 * Reads every row of the settings table, unfiltered, into a table named Konfigurationen, after
 * resolving the query's table token through Tabellennamen.
 */
using System.Data;
using System.Data.SqlClient;
using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

namespace DAL.Stammdaten.DBAL
{
	/// <summary>
	/// Zusammenfassung für KonfigurationViewDataAdapater.
	/// </summary>
	public class KonfigurationViewDataAdapter : DataAdapterBase
	{
		public KonfigurationViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
			: base(DbConnection)
		{
			// setup the standard DataAdapter operations
			this.SelectCommand.CommandText			= "SELECT * FROM $PROGRAMMEINSTELLUNGEN$";
			this.SelectCommand.CommandText			= Tabellennamen.ReplaceTablenames (this.SelectCommand.CommandText);

			_DbDataAdapter.
				TableMappings.Add (new System.Data.Common.DataTableMapping ("Table",  "Konfigurationen"));
		}
	}
}
