/*
 * Lists each distinct Stichtag of the inventory table once, in ascending order. The command takes
 * no parameters.
 */
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Inventur.DBAL
{
	public class InventurStichtageCommand : SqlCommand
	{
		public InventurStichtageCommand(IDbConnection DbConnection,
			Tabellennamen Tabellennamen)
		{
			this.Connection = DbConnection;

			this.CommandText = "SELECT DISTINCT Stichtag FROM $INVENTUR$ ORDER BY Stichtag";
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
		}
	}
}
