/*
 * Builds the insert, update and delete statements for the table named by the $ARTIKELFREMDSPRACHE$
 * token, whose rows hold a GUID ID, an ArtikelID and a Sprache GUID, a Bezeichnung text and two
 * short unit texts. The constructor works in a fixed order. It writes the SQL text and adds one
 * parameter per column. It then passes each command's text through Tabellennamen.ReplaceTablenames
 * and keeps the returned string. Last, it maps the adapter's default result table to
 * FremdSprachen.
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
	public class FremdSprachenDataAdapter : DAL.Common.DBAL.DataAdapterBase
	{
		#region Constructors, Destructors

		/// <summary>
		/// Creates an instance of the Data Adapter class
		/// </summary>
		public FremdSprachenDataAdapter(System.Data.IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : base(DbConnection)
		{
			#region InsertCommand

			// InsertCommand
			this.InsertCommand.CommandText = "INSERT INTO $ARTIKELFREMDSPRACHE$(ID, ArtikelID, Sprache, Bezeichnung, VerpackungsmengeEinheit, VerrechnungsmengeEinheit) VALUES (@ID, @ArtikelID, @Sprache, @Bezeichnung, @VerpackungsmengeEinheit, @VerrechnungsmengeEinheit)";
			// Each parameter is paired with the row column of the same name. UniqueIdentifier is a
			// fixed 16-byte type, so ID, ArtikelID and Sprache all declare size 16.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Sprache", System.Data.SqlDbType.UniqueIdentifier, 16, "Sprache"));
			// NVarChar sizes count characters: Bezeichnung allows up to 1000, while the two unit
			// columns declare only 4. A unit text such as "Stk." fits, but a five-character one
			// exceeds the declared size.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Bezeichnung", System.Data.SqlDbType.NVarChar, 1000, "Bezeichnung"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerpackungsmengeEinheit", System.Data.SqlDbType.NVarChar, 4, "VerpackungsmengeEinheit"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.NVarChar, 4, "VerrechnungsmengeEinheit"));
			#endregion

			#region UpdateCommand
			// UpdateCommand
			this.UpdateCommand.CommandText = "UPDATE $ARTIKELFREMDSPRACHE$ SET ID = @ID, ArtikelID = @ArtikelID, Sprache = @Sprache, Bezeichnung = @Bezeichnung, VerpackungsmengeEinheit = @VerpackungsmengeEinheit, VerrechnungsmengeEinheit = @VerrechnungsmengeEinheit WHERE (ID = @ID)";
			// The same @ID parameter feeds both the SET list and the WHERE clause, so the row is
			// located by the ID value supplied and its ID is written back as that same value.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Sprache", System.Data.SqlDbType.UniqueIdentifier, 16, "Sprache"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Bezeichnung", System.Data.SqlDbType.NVarChar, 1000, "Bezeichnung"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerpackungsmengeEinheit", System.Data.SqlDbType.NVarChar, 4, "VerpackungsmengeEinheit"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.NVarChar, 4, "VerrechnungsmengeEinheit"));
			#endregion

			#region DeleteCommand
			// DeleteCommand
			this.DeleteCommand.CommandText = "DELETE FROM $ARTIKELFREMDSPRACHE$ WHERE (ID = @ID)";
			// Delete needs only the key. No other column is compared, so the row is removed
			// whatever its other values are.
			this.DeleteCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			#endregion

			// This constructor sets no select text, but SelectCommand still goes through the same
			// replacement as the three commands below.
			this.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(this.SelectCommand.CommandText);
			this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
			this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
			this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);

			#region TableMappings
			// FremdSprachenDataAdapter...
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "FremdSprachen"));
			#endregion
		}
		#endregion	
	}
}
