/*
 * Builds the select, insert, update and delete commands for the settings table. Each command text
 * uses a placeholder table token that Tabellennamen.ReplaceTablenames rewrites once all four texts
 * are set. The select filters by Kennung and Nummer, and SetupFetch rebuilds those two parameters,
 * so it must be called with the wanted key before each fetch. Insert and update bind each
 * parameter to a source column, so values come from the row being saved. Update and delete match
 * the row by ID, and fetched rows land in a table named "Konfiguration".
 */
using System.Data;
using DBAL;
using System.Data.Common;
using DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Konfiguration.DBAL
{
	//BEGIN <automatic code file="Konfiguration_DataAdapter.cs" />
	public class KonfigurationDataAdapter : DataAdapterBase
	{
		public KonfigurationDataAdapter( IDbConnection DbConnection, Tabellennamen Tabellennamen )
			: base( DbConnection )
		{
			SelectCommand.CommandText = "SELECT * FROM $PROGRAMMEINSTELLUNGEN$ WHERE Kennung = @Kennung AND Nummer = @Nummer";
			// Gives the select command its two parameters right away, using an empty Kennung and
			// Nummer 0, so the command is complete before a caller sets a real key through
			// SetupFetch.
			SetupFetch( "" , 0 );

			InsertCommand.CommandText = "INSERT INTO $PROGRAMMEINSTELLUNGEN$(ID, Kennung, Bezeichnung, Wert, Nummer) VALUES (@ID, @Kennung, @Bezeichnung, @Wert, @Nummer)";
			InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			InsertCommand.Parameters.Add(new SqlParameter("@Kennung", SqlDbType.NVarChar, 15 , "Kennung"));
			InsertCommand.Parameters.Add(new SqlParameter("@Nummer", SqlDbType.Int, 4, "Nummer"));
			InsertCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 100 , "Bezeichnung"));
			InsertCommand.Parameters.Add(new SqlParameter("@Wert", SqlDbType.NVarChar, 4000, "Wert" ) );

			// ID is both set and matched in the WHERE clause, so an update never moves a row to
			// another ID.
			UpdateCommand.CommandText = "UPDATE $PROGRAMMEINSTELLUNGEN$ SET ID = @ID, Kennung = @Kennung, Bezeichnung = @Bezeichnung, Wert = @Wert, Nummer = @Nummer WHERE (ID = @ID)";
			UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Kennung", SqlDbType.NVarChar, 15, "Kennung"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Nummer", SqlDbType.Int, 4, "Nummer"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 100, "Bezeichnung"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Wert", SqlDbType.NVarChar, 4000, "Wert"));

			DeleteCommand.CommandText ="DELETE FROM $PROGRAMMEINSTELLUNGEN$ WHERE (ID = @ID)";
			DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));

			// The table tokens are replaced only after every CommandText is assigned; any command
			// text set after this point would keep the unreplaced token.
			SelectCommand.CommandText = Tabellennamen.ReplaceTablenames( SelectCommand.CommandText );
			InsertCommand.CommandText = Tabellennamen.ReplaceTablenames( InsertCommand.CommandText );
			UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames( UpdateCommand.CommandText );
			DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames( DeleteCommand.CommandText );

			// Maps the adapter's default source table name "Table" to "Konfiguration", so filled
			// rows appear under that table name in the DataSet.
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Konfiguration"));
		}

		public void SetupFetch( string Kennung , int Nummer )
		{
			// Clearing first keeps repeated calls from piling up extra @Kennung and @Nummer
			// entries. The new parameters take their types from the passed values, not from
			// explicit sizes as the insert and update parameters do.
			SelectCommand.Parameters.Clear();
			SelectCommand.Parameters.Add( new SqlParameter( "@Kennung", Kennung ) );
			SelectCommand.Parameters.Add( new SqlParameter( "@Nummer", Nummer ) );
		}
	}
	//END <automatic code file="Konfiguration_DataAdapter.cs" />
}
