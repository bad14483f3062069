/*
 * Builds, without running, a command for the embedded inventory-delete script. Its only parameter
 * is the date part of InventurStichtag.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Inventur.DBAL
{
	public class InventurLöschenSQLCommand : SqlCommand
	{
		public InventurLöschenSQLCommand(IDbConnection DBConnection,
			Tabellennamen Tabellennamen, DateTime InventurStichtag)
		{
			this.Connection = DBConnection;
			this.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Inventur.SqlScripts.InventurLöschen.sql"), Encoding.Default).ReadToEnd();
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);

			this.Parameters.Add(new SqlParameter("@InventurStichtag", (object)InventurStichtag.Date));
		}
	}
}
