/*
 * Builds the insert, update and delete statements for the table named by the $PREISLISTEN$ token.
 * Each row ties an ArtikelID GUID to a Preisliste GUID, with a GültikkeitAb date, a
 * Verrechnungsmenge and its unit GUID, and a Verkaufspreis. The constructor binds one parameter
 * per column and runs the select text and the three written texts through
 * Tabellennamen.ReplaceTablenames. It then maps the default result table to Preislisten.
 */
using System;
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
	public class PreislisteDataAdapter : DAL.Common.DBAL.DataAdapterBase
	{
		#region Constructors, Destructors

		/// <summary>
		/// Creates an instance of the Data Adapter class
		/// </summary>
		public PreislisteDataAdapter(System.Data.IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : base(DbConnection)
		{
			#region InsertCommand
			// InsertCommand
			this.InsertCommand.CommandText = "INSERT INTO $PREISLISTEN$(ID, ArtikelID, Preisliste, GültikkeitAb, " +
				"Verrechnungsmenge, VerrechnungsmengeEinheit, Verkaufspreis) VALUES (@ID, " +
				"@ArtikelID, @Preisliste, @GültikkeitAb, @Verrechnungsmenge, @VerrechnungsmengeEinheit, " +
				"@Verkaufspreis)";
			// Insert binds 7 parameters for the 7 columns above. Each name has to match its SQL
			// placeholder and row column exactly, including the spelling GültikkeitAb with its
			// umlaut.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preisliste", System.Data.SqlDbType.UniqueIdentifier, 16, "Preisliste"));
			// GültikkeitAb is an 8-byte SQL DateTime, so a row value outside that type's range
			// cannot be saved.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@GültikkeitAb", System.Data.SqlDbType.DateTime, 8, "GültikkeitAb"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verrechnungsmenge", System.Data.SqlDbType.Float, 8, "Verrechnungsmenge"));
			// VerrechnungsmengeEinheit is a GUID here, as in the Einkaufspreis adapter, and not
			// the 4-character text bound by FremdSprachen.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verkaufspreis", System.Data.SqlDbType.Float, 8, "Verkaufspreis"));
			#endregion

			#region UpdateCommand
			// UpdateCommand
			this.UpdateCommand.CommandText = "UPDATE $PREISLISTEN$ SET ID = @ID, ArtikelID = @ArtikelID, Preisliste = @Preisliste, " +
				"GültikkeitAb = @GültikkeitAb, Verrechnungsmenge = @Verrechnungsmenge, VerrechnungsmengeEinheit = @VerrechnungsmengeEinheit, " +
				"Verkaufspreis = @Verkaufspreis WHERE (ID = @ID)";
			// Update rewrites all seven columns from the row, including ID. The single @ID
			// parameter is both the new value and the WHERE key, so ID keeps its value.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Preisliste", System.Data.SqlDbType.UniqueIdentifier, 16, "Preisliste"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@GültikkeitAb", System.Data.SqlDbType.DateTime, 8, "GültikkeitAb"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verrechnungsmenge", System.Data.SqlDbType.Float, 8, "Verrechnungsmenge"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verkaufspreis", System.Data.SqlDbType.Float, 8, "Verkaufspreis"));
			#endregion

			#region DeleteCommand
			// DeleteCommand
			this.DeleteCommand.CommandText = "DELETE FROM $PREISLISTEN$ WHERE (ID = @ID)";
			// Delete removes the row whose ID matches and compares no other column.
			this.DeleteCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			#endregion

			// Unlike the Staffelpreise and Einkaufspreis adapters, this one also passes
			// SelectCommand through ReplaceTablenames, though this constructor sets no select
			// text.
			this.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(this.SelectCommand.CommandText);
			this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
			this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
			this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);

			#region TableMappings
			// PreislistenDataAdapter...
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Preislisten"));
			#endregion
		}
		#endregion
	}
}
