/*
 * Builds the insert, update and delete statements for the table named by the $ARTIKELSTAFFELPREIS$
 * token. Each row holds a GUID ID, an ArtikelID GUID and ten numbered pairs of Ab_Menge and Preis
 * values. The constructor writes each command's SQL and adds a parameter per column in the same
 * order as the column list. It then runs the three command texts through
 * Tabellennamen.ReplaceTablenames and keeps the returned strings. Finally it maps the default
 * result table name to Artikelstaffelpreise. Unlike the FremdSprachen and Preisliste adapters,
 * this one does not pass the select command through the replacement.
 */
using System.Data.Common;
using System.Data;
using System.Data.SqlTypes;
using DBAL.SQL.Client;
using DAL.Master;

namespace DAL.Artikel.DBAL
{
	using DBAL = global::DBAL;
	/// <summary>
	/// Represents a Data Adapter object
	/// </summary>
	public class ArtikelstaffelpreiseDataAdapter : DAL.Common.DBAL.DataAdapterBase
	{
		#region Constructors, Destructors

		/// <summary>
		/// Creates an instance of the Data Adapter class
		/// </summary>
		public ArtikelstaffelpreiseDataAdapter(System.Data.IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : base(DbConnection)
		{
			#region InsertCommand
			// InsertCommand
			this.InsertCommand.CommandText = "INSERT INTO $ARTIKELSTAFFELPREIS$(ID, ArtikelID, Ab_Menge1, Preis1, Ab_Menge2, Preis2, Ab_Menge3, Preis3, " +
				"Ab_Menge4, Preis4, Ab_Menge5, Preis5, Ab_Menge6, Preis6, Ab_Menge7, Preis7, Ab_Menge8, Preis8, " +
				"Ab_Menge9, Preis9, Ab_Menge10, Preis10) VALUES(@ID, @ArtikelID, @Ab_Menge1, @Preis1, @Ab_Menge2, @Preis2, @Ab_Menge3, @Preis3, " +
				"@Ab_Menge4, @Preis4, @Ab_Menge5, @Preis5, @Ab_Menge6, @Preis6, @Ab_Menge7, @Preis7, @Ab_Menge8, @Preis8, " +
				"@Ab_Menge9, @Preis9, @Ab_Menge10, @Preis10)";
			// Insert binds 22 parameters: ID and ArtikelID, plus two per pair for ten pairs, one
			// for each of the 22 columns and placeholders in the statement above.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			// Every pair value is an 8-byte Float, a binary double on SQL Server, so a price such
			// as 0.1 is stored approximately rather than as an exact decimal.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge1", System.Data.SqlDbType.Float, 8, "Ab_Menge1"));
			// Ab_Menge1 and Preis1 form the first pair, and the numbering runs without a gap from
			// 1 to 10. Adding an eleventh pair would need a column in the INSERT list, its
			// placeholder and a parameter here, and the same three again in the UPDATE.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis1", System.Data.SqlDbType.Float, 8, "Preis1"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge2", System.Data.SqlDbType.Float, 8, "Ab_Menge2"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis2", System.Data.SqlDbType.Float, 8, "Preis2"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge3", System.Data.SqlDbType.Float, 8, "Ab_Menge3"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis3", System.Data.SqlDbType.Float, 8, "Preis3"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge4", System.Data.SqlDbType.Float, 8, "Ab_Menge4"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis4", System.Data.SqlDbType.Float, 8, "Preis4"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge5", System.Data.SqlDbType.Float, 8, "Ab_Menge5"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis5", System.Data.SqlDbType.Float, 8, "Preis5"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge6", System.Data.SqlDbType.Float, 8, "Ab_Menge6"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis6", System.Data.SqlDbType.Float, 8, "Preis6"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge7", System.Data.SqlDbType.Float, 8, "Ab_Menge7"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis7", System.Data.SqlDbType.Float, 8, "Preis7"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge8", System.Data.SqlDbType.Float, 8, "Ab_Menge8"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis8", System.Data.SqlDbType.Float, 8, "Preis8"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge9", System.Data.SqlDbType.Float, 8, "Ab_Menge9"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis9", System.Data.SqlDbType.Float, 8, "Preis9"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge10", System.Data.SqlDbType.Float, 8, "Ab_Menge10"));
			// Preis10 closes the insert parameter list. Each placeholder in the VALUES list needs
			// a parameter of the same name here, since SQL Server rejects a statement that uses an
			// undeclared variable.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis10", System.Data.SqlDbType.Float, 8, "Preis10"));
			#endregion

			#region UpdateCommand
			// UpdateCommand
			this.UpdateCommand.CommandText = 
				"UPDATE $ARTIKELSTAFFELPREIS$ SET ID = @ID, ArtikelID = @ArtikelID, Ab_Menge1 = @Ab_Menge1, Preis1 = @Preis1, Ab_Menge2 = @Ab_Menge2, Preis2 = @Preis2, " +
				"Ab_Menge3 = @Ab_Menge3, Preis3 = @Preis3, Ab_Menge4 = @Ab_Menge4, Preis4 = @Preis4, Ab_Menge5 = @Ab_Menge5, Preis5 = @Preis5, " +
				"Ab_Menge6 = @Ab_Menge6, Preis6 = @Preis6, Ab_Menge7 = @Ab_Menge7, Preis7 = @Preis7, Ab_Menge8 = @Ab_Menge8, Preis8 = @Preis8, " +
				"Ab_Menge9 = @Ab_Menge9, Preis9 = @Preis9, Ab_Menge10 = @Ab_Menge10, Preis10 = @Preis10 WHERE (ID = @ID)";
			// Update binds the same 22 parameters. ID appears in both the SET list and the WHERE
			// clause through one @ID parameter, so the row is found by the supplied ID and its ID
			// is set to that same value.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			// The pair parameters repeat the insert definitions exactly. A change of type or size
			// in one command has to be made in the other as well, so both write the columns the
			// same way.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge1", System.Data.SqlDbType.Float, 8, "Ab_Menge1"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis1", System.Data.SqlDbType.Float, 8, "Preis1"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge2", System.Data.SqlDbType.Float, 8, "Ab_Menge2"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis2", System.Data.SqlDbType.Float, 8, "Preis2"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge3", System.Data.SqlDbType.Float, 8, "Ab_Menge3"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis3", System.Data.SqlDbType.Float, 8, "Preis3"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge4", System.Data.SqlDbType.Float, 8, "Ab_Menge4"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis4", System.Data.SqlDbType.Float, 8, "Preis4"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge5", System.Data.SqlDbType.Float, 8, "Ab_Menge5"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis5", System.Data.SqlDbType.Float, 8, "Preis5"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge6", System.Data.SqlDbType.Float, 8, "Ab_Menge6"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis6", System.Data.SqlDbType.Float, 8, "Preis6"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge7", System.Data.SqlDbType.Float, 8, "Ab_Menge7"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis7", System.Data.SqlDbType.Float, 8, "Preis7"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge8", System.Data.SqlDbType.Float, 8, "Ab_Menge8"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis8", System.Data.SqlDbType.Float, 8, "Preis8"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge9", System.Data.SqlDbType.Float, 8, "Ab_Menge9"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis9", System.Data.SqlDbType.Float, 8, "Preis9"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Ab_Menge10", System.Data.SqlDbType.Float, 8, "Ab_Menge10"));
			// With Preis10 the update covers every column, so each save rewrites all ten pairs
			// from the row, not only the ones that changed.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preis10", System.Data.SqlDbType.Float, 8, "Preis10"));
			#endregion

			#region DeleteCommand
			// DeleteCommand
			this.DeleteCommand.CommandText = "DELETE FROM $ARTIKELSTAFFELPREIS$ WHERE (ID = @ID)";
			// Delete matches on ID alone, so all ten pairs stored in that row go with it.
			this.DeleteCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			#endregion


			// Only the insert, update and delete texts, the three set in this constructor, are run
			// through ReplaceTablenames. Each call's result replaces the text that held the
			// $ARTIKELSTAFFELPREIS$ token.
			this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
			this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
			this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);

			#region TableMappings
			// ArtikelstaffelpreiseDataAdapter...
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Artikelstaffelpreise"));
			#endregion
		}
		#endregion
	}
}
