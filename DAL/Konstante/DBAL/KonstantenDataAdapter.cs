/*
 * Sets up the adapter for the constants table: three prepared select commands (by ID, by Kennung
 * and Nummer, and highest Nummer per Kennung) plus insert, update and delete commands, with the
 * $KONSTANTEN$ placeholder in each replaced through Tabellennamen. SetupFetch points the base
 * SelectCommand at one of the prepared selects and rebinds its parameters, so it has to be called
 * before each fill with new criteria. GetMaxNummer runs its own scalar query on the connection,
 * outside the adapter's fill path.
 */
using System;
using System.Data;
using System.Data.Common;
using DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Konstante.DBAL
{
	public class KonstantenDataAdapter : DataAdapterBase
	{
		/// <summary>
		/// Kept as fields so SetupFetch can switch between them without rebuilding the SQL each
		/// time.
		/// </summary>
		private IDbCommand SelectCommandFetchID;
		private IDbCommand SelectCommandFetch;
		private IDbCommand SelectCommandGetMaxNumber;

		public KonstantenDataAdapter (IDbConnection DbConnection, Tabellennamen Tabellennamen): base (DbConnection)
		{
			// SelectCommand zum Ermitteln der vorhandenen höchsten Nummer
			SelectCommandGetMaxNumber = new SqlCommand();
			// This command runs through ExecuteScalar rather than the adapter, so it needs its own
			// connection, and that connection must be open when GetMaxNummer runs.
			SelectCommandGetMaxNumber.Connection = DbConnection;
			SelectCommandGetMaxNumber.CommandText = Tabellennamen.ReplaceTablenames("SELECT MAX(Nummer) FROM $KONSTANTEN$ WHERE Kennung = @Kennung");

			SelectCommandFetchID = new SqlCommand();
			SelectCommandFetchID.Connection = DbConnection;
			SelectCommandFetchID.CommandText = Tabellennamen.ReplaceTablenames("select TOP 1 * from $KONSTANTEN$ where ID = @KonstanteID");

			SelectCommandFetch = new SqlCommand();
			SelectCommandFetch.Connection = DbConnection;
			SelectCommandFetch.CommandText = Tabellennamen.ReplaceTablenames("select TOP 1 * from $KONSTANTEN$ where Kennung = @Kennung and Nummer = @Nummer");

			// Gives SelectCommand a value at construction, so the adapter always has a select
			// command even before the first Refresh.
			SetupFetch(Guid.Empty);
			
			// ----- InsertCommand -----
			InsertCommand.CommandText = "INSERT INTO $KONSTANTEN$(ID, Kennung, Bezeichnung, Wert, Nummer, " +
				"Steuerkonstante) " +
				"VALUES (@ID, @Kennung, @Bezeichnung, @Wert, @Nummer, @Steuerkonstante)";

			// SqlClient binds named parameters by name, so this order need not match the VALUES
			// list; each source column name ties the parameter to the DataRow column of the same
			// name.
			InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			InsertCommand.Parameters.Add(new SqlParameter("@Kennung", SqlDbType.NVarChar, 15, "Kennung"));
			InsertCommand.Parameters.Add(new SqlParameter("@Nummer", SqlDbType.Int, 4, "Nummer"));
			InsertCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 50, "Bezeichnung"));
			// Wert accepts up to 4000 characters and Kennung up to 15; the same sizes are repeated
			// in the update parameters and must be kept in step.
			InsertCommand.Parameters.Add(new SqlParameter("@Wert", SqlDbType.NVarChar, 4000, "Wert"));
			InsertCommand.Parameters.Add(new SqlParameter("@Steuerkonstante", SqlDbType.Bit, 1, "Steuerkonstante"));
			// ----- UpdateCommand -----
			UpdateCommand.CommandText = "UPDATE $KONSTANTEN$ SET Kennung = @Kennung, Bezeichnung = @Bezeichnung, Wert = @Wert, Nummer = @Nummer, " +
				"Steuerkonstante = @Steuerkonstante WHERE (ID = @ID)";

			UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Kennung", SqlDbType.NVarChar, 15, "Kennung"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Nummer", SqlDbType.Int, 4, "Nummer"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Bezeichnung", SqlDbType.NVarChar, 50, "Bezeichnung"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Wert", SqlDbType.NVarChar, 4000, "Wert"));
			UpdateCommand.Parameters.Add(new SqlParameter("@Steuerkonstante", SqlDbType.Bit, 1, "Steuerkonstante"));
			// ----- DeleteCommand -----
			DeleteCommand.CommandText = "DELETE FROM $KONSTANTEN$ WHERE (ID = @ID)";

			DeleteCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));

			// Replacement happens only after all three texts are built; without it the
			// $KONSTANTEN$ placeholder would reach the server literally.
			InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(InsertCommand.CommandText);
			UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(UpdateCommand.CommandText);
			DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(DeleteCommand.CommandText);

			// DbDataAdapter.Fill names the first result table "Table"; this mapping makes it
			// arrive as "Konstante".
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Konstante"));
		}

		/// <summary>
		/// Selects the lookup by primary key; the command object is shared, so only the most recent
		/// SetupFetch call decides what the next fill returns.
		/// </summary>
		public void SetupFetch(Guid KonstanteID)
		{
			SelectCommand = SelectCommandFetchID;
			// Clearing is needed because the same command object is reused; adding a second
			// @KonstanteID would leave a duplicate parameter on it.
			SelectCommand.Parameters.Clear();
			SelectCommand.Parameters.Add(new SqlParameter("@KonstanteID", KonstanteID));
		}

		public void SetupFetch(string Kennung, int Nummer)
		{
			SelectCommand = SelectCommandFetch;
			SelectCommand.Parameters.Clear();
			SelectCommand.Parameters.Add(new SqlParameter("@Kennung", Kennung));
			SelectCommand.Parameters.Add(new SqlParameter("@Nummer", Nummer));
		}

		/// <summary>
		/// Returns the highest Nummer stored for the Kennung, or 0 when there is none: MAX over no
		/// rows yields NULL, Convert.ToInt32 throws on DBNull, and the catch falls through to 0.
		/// Any other failure, such as a closed connection, also gives 0.
		/// </summary>
		public int GetMaxNummer(string Kennung)
		{
			SelectCommandGetMaxNumber.Parameters.Clear();
			SelectCommandGetMaxNumber.Parameters.Add(new SqlParameter("@Kennung", Kennung));
			try
			{
				Object retVal = SelectCommandGetMaxNumber.ExecuteScalar();
				return Convert.ToInt32(retVal);
			}
			catch (Exception) {}
			return 0;
		}
	}
}
