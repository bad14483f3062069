/*
 * Builds the data adapter for the Berechtigungen table: the select text comes from an embedded SQL
 * script, while insert, update and delete are inline statements. Every statement is written with
 * the $BERECHTIGUNGEN$ placeholder and run through Tabellennamen.ReplaceTablenames before use.
 * SetupFetch picks the record to load and can be called again before each fill. The two table
 * mappings route the script's first result set into Berechtigung and its second into Kontakt,
 * following the adapter's Table, Table1 naming.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Data;
using System.Data.Common;
using DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.Exceptions;
using DAL.Common.DBAL;

namespace DAL.Berechtigung.DBAL
{
	public class BerechtigungDataAdapter : DataAdapterBase
	{
		public BerechtigungDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
			: base(DbConnection)
		{
			#region SelectCommand
			{
				Assembly Assembly = System.Reflection.Assembly.GetExecutingAssembly();
				string Name = Assembly.GetName().Name + ".SqlScripts.Berechtigung.Fetch.sql";
				// The resource name is the assembly name plus a fixed suffix; if no resource of
				// that name is embedded, GetManifestResourceStream returns null and the
				// StreamReader constructor throws.
				base.SelectCommand.CommandText = new StreamReader(Assembly.GetManifestResourceStream(Name), Encoding.Default).ReadToEnd();
			}
			base.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(base.SelectCommand.CommandText);
			// Called here so the select command already carries an @BerechtigungID parameter, set
			// to Guid.Empty, before any caller picks a record.
			SetupFetch(Guid.Empty);
			#endregion
			#region InsertCommand
			// The ID is written from the row's own ID column, so each row needs its Guid before it
			// is inserted.
			base.InsertCommand.CommandText = @"INSERT INTO $BERECHTIGUNGEN$(ID, Benutzername, Benutzerrolle, Kontakt) VALUES (@ID, @Benutzername, @Benutzerrolle, @Kontakt)";
			// The last argument names the DataRow column whose value is bound to the parameter
			// when a row is written; the update command repeats the same four bindings.
			base.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			base.InsertCommand.Parameters.Add(new SqlParameter("@Benutzername", SqlDbType.NVarChar, 35, "Benutzername"));
			base.InsertCommand.Parameters.Add(new SqlParameter("@Benutzerrolle", SqlDbType.NVarChar, 35, "Benutzerrolle"));
			base.InsertCommand.Parameters.Add(new SqlParameter("@Kontakt", SqlDbType.UniqueIdentifier, 16, "Kontakt"));
			#endregion
			#region UpdateCommand
			base.UpdateCommand.CommandText = @"UPDATE $BERECHTIGUNGEN$ SET ID = @ID, Benutzername = @Benutzername, Benutzerrolle = @Benutzerrolle, Kontakt = @Kontakt WHERE (ID = @ID)";
			base.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			base.UpdateCommand.Parameters.Add(new SqlParameter("@Benutzername", SqlDbType.NVarChar, 35, "Benutzername"));
			base.UpdateCommand.Parameters.Add(new SqlParameter("@Benutzerrolle", SqlDbType.NVarChar, 35, "Benutzerrolle"));
			base.UpdateCommand.Parameters.Add(new SqlParameter("@Kontakt", SqlDbType.UniqueIdentifier, 16, "Kontakt"));
			#endregion
			#region DeleteCommand
			base.DeleteCommand.CommandText = "DELETE FROM $BERECHTIGUNGEN$ WHERE (ID = @ID)";
			base.DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			#endregion
			base.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(base.InsertCommand.CommandText);
			base.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(base.UpdateCommand.CommandText);
			base.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(base.DeleteCommand.CommandText);

			((System.Collections.IList)_DbDataAdapter.TableMappings).Add(new System.Data.Common.DataTableMapping("Table", "Berechtigung"));
			((System.Collections.IList)_DbDataAdapter.TableMappings).Add(new System.Data.Common.DataTableMapping("Table1", "Kontakt"));
		}

		public void SetupFetch(Guid BerechtigungID)
		{
			// Clearing first keeps repeated calls from adding a second @BerechtigungID parameter.
			base.SelectCommand.Parameters.Clear();
			base.SelectCommand.Parameters.Add(new SqlParameter("@BerechtigungID", BerechtigungID));
		}
	}
}
