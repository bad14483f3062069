/*
 * Builds the insert, update and delete statements for the table named by the $EINKAUFSPREISE$
 * token. Each row holds a GUID ID, an ArtikelID, a Lieferant GUID, four Lieferant text fields, a
 * Produzent text, float price, quantity and factor values, Währung and unit GUIDs, a Datum and an
 * EAN text. The constructor writes each statement and binds one parameter per column. It then
 * passes the three command texts through Tabellennamen.ReplaceTablenames and maps the default
 * result table to Einkaufspreise. Select text is neither set nor replaced here.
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
	public class EinkaufspreisDataAdapter : DAL.Common.DBAL.DataAdapterBase
	{
		#region Constructors, Destructors

		/// <summary>
		/// Creates an instance of the Data Adapter class
		/// </summary>
		public EinkaufspreisDataAdapter(System.Data.IDbConnection DbConnection, DAL.Common.Tabellennamen Tabellennamen) : base(DbConnection)
		{
			#region InsertCommand

			// InsertCommand
			this.InsertCommand.CommandText = "INSERT INTO $EINKAUFSPREISE$(ID, ArtikelID, Lieferant, Lieferant_Matchcode, " +
				"Lieferant_Artikelnummer, Lieferant_Bezeichnung, Lieferant_Bemerkung, Produzent, " +
				"Einkaufspreis, Währung, Verrechnungsmenge, VerrechnungsmengeEinheit, " +
				"VerrechnungsAMenge, Einkaufsfaktor, Verkaufsfaktor, Einkaufspreisteile, " +
				"Einstandspreisteile, Datum, EAN_Nummer) VALUES (@ID, @ArtikelID, @Lieferant, @Lieferant_Matchcode, " +
				"@Lieferant_Artikelnummer, @Lieferant_Bezeichnung, @Lieferant_Bemerkung, @Produzent, " +
				"@Einkaufspreis, @Währung, @Verrechnungsmenge, @VerrechnungsmengeEinheit, " +
				"@VerrechnungsAMenge, @Einkaufsfaktor, @Verkaufsfaktor, @Einkaufspreisteile, " +
				"@Einstandspreisteile, @Datum, @EAN_Nummer)";
			// Insert binds 19 parameters, one for each column of the 19-column list above. The
			// name is the same on the SQL placeholder, the parameter and the row column.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			// Lieferant is a GUID, not text, while the four Lieferant_ columns below are NVarChar
			// text.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferant"));
			// NVarChar sizes here are character limits per column: 45 for Lieferant_Matchcode, 20
			// for Lieferant_Artikelnummer, 1000 for Lieferant_Bezeichnung, 50 for
			// Lieferant_Bemerkung and 30 for Produzent.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Matchcode", System.Data.SqlDbType.NVarChar, 45, "Lieferant_Matchcode"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Artikelnummer", System.Data.SqlDbType.NVarChar, 20, "Lieferant_Artikelnummer"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Bezeichnung", System.Data.SqlDbType.NVarChar, 1000, "Lieferant_Bezeichnung"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Bemerkung", System.Data.SqlDbType.NVarChar, 50, "Lieferant_Bemerkung"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Produzent", System.Data.SqlDbType.NVarChar, 30, "Produzent"));
			// Einkaufspreis and the quantity, factor and Teile columns are 8-byte Float, so they
			// hold approximate binary doubles rather than exact decimals.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufspreis", System.Data.SqlDbType.Float, 8, "Einkaufspreis"));
			// Währung and VerrechnungsmengeEinheit are GUID columns here. The FremdSprachen
			// adapter binds VerrechnungsmengeEinheit as 4-character NVarChar, so a value cannot be
			// copied from one table to the other as is.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Währung", System.Data.SqlDbType.UniqueIdentifier, 16, "Währung"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verrechnungsmenge", System.Data.SqlDbType.Float, 8, "Verrechnungsmenge"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsAMenge", System.Data.SqlDbType.Float, 8, "VerrechnungsAMenge"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufsfaktor", System.Data.SqlDbType.Float, 8, "Einkaufsfaktor"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verkaufsfaktor", System.Data.SqlDbType.Float, 8, "Verkaufsfaktor"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufspreisteile", System.Data.SqlDbType.Float, 8, "Einkaufspreisteile"));
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einstandspreisteile", System.Data.SqlDbType.Float, 8, "Einstandspreisteile"));
			// Datum uses SqlDbType.DateTime, the older SQL type with a narrower range than .NET
			// DateTime, so a row holding DateTime.MinValue cannot be stored through this
			// parameter.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Datum", System.Data.SqlDbType.DateTime, 8, "Datum"));
			// EAN_Nummer is text of up to 15 characters, so a 13-digit EAN fits with two
			// characters to spare.
			this.InsertCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@EAN_Nummer", System.Data.SqlDbType.NVarChar, 15, "EAN_Nummer"));
			#endregion

			#region UpdateCommand
			// UpdateCommand
			this.UpdateCommand.CommandText = "UPDATE $EINKAUFSPREISE$ SET ID = @ID, ArtikelID = @ArtikelID, Lieferant = @Lieferant, " +
				"Lieferant_Matchcode = @Lieferant_Matchcode, Lieferant_Artikelnummer = @Lieferant_Artikelnummer, " +
				"Lieferant_Bezeichnung = @Lieferant_Bezeichnung, Lieferant_Bemerkung = @Lieferant_Bemerkung, " +
				"Produzent = @Produzent, Einkaufspreis = @Einkaufspreis, Währung = @Währung, " +
				"Verrechnungsmenge = @Verrechnungsmenge, VerrechnungsmengeEinheit = @VerrechnungsmengeEinheit, " +
				"VerrechnungsAMenge = @VerrechnungsAMenge, Einkaufsfaktor = @Einkaufsfaktor, " +
				"Verkaufsfaktor = @Verkaufsfaktor, Einkaufspreisteile = @Einkaufspreisteile, " +
				"Einstandspreisteile = @Einstandspreisteile, Datum = @Datum, EAN_Nummer = @EAN_Nummer WHERE (ID = @ID)";
			// Update binds the same 19 parameters. The single @ID serves both SET and WHERE, so
			// the row is located by its supplied ID and ID is rewritten to that same value.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant", System.Data.SqlDbType.UniqueIdentifier, 16, "Lieferant"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Matchcode", System.Data.SqlDbType.NVarChar, 45, "Lieferant_Matchcode"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Artikelnummer", System.Data.SqlDbType.NVarChar, 20, "Lieferant_Artikelnummer"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Bezeichnung", System.Data.SqlDbType.NVarChar, 1000, "Lieferant_Bezeichnung"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Lieferant_Bemerkung", System.Data.SqlDbType.NVarChar, 50, "Lieferant_Bemerkung"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Produzent", System.Data.SqlDbType.NVarChar, 30, "Produzent"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufspreis", System.Data.SqlDbType.Float, 8, "Einkaufspreis"));
			// Every column, including Datum and the three GUID columns, is rewritten from the row
			// on each update, not only the ones that changed.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Währung", System.Data.SqlDbType.UniqueIdentifier, 16, "Währung"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verrechnungsmenge", System.Data.SqlDbType.Float, 8, "Verrechnungsmenge"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsmengeEinheit", System.Data.SqlDbType.UniqueIdentifier, 16, "VerrechnungsmengeEinheit"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@VerrechnungsAMenge", System.Data.SqlDbType.Float, 8, "VerrechnungsAMenge"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufsfaktor", System.Data.SqlDbType.Float, 8, "Einkaufsfaktor"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Verkaufsfaktor", System.Data.SqlDbType.Float, 8, "Verkaufsfaktor"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einkaufspreisteile", System.Data.SqlDbType.Float, 8, "Einkaufspreisteile"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Einstandspreisteile", System.Data.SqlDbType.Float, 8, "Einstandspreisteile"));
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@Datum", System.Data.SqlDbType.DateTime, 8, "Datum"));
			// The update parameter list has to carry every name used in the statement. A SET entry
			// without a matching parameter leaves its variable undeclared, and SQL Server then
			// rejects the update.
			this.UpdateCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@EAN_Nummer", System.Data.SqlDbType.NVarChar, 15, "EAN_Nummer"));
			#endregion

			#region DeleteCommand
			// DeleteCommand
			this.DeleteCommand.CommandText = "DELETE FROM $EINKAUFSPREISE$ WHERE (ID = @ID)";
			// Delete compares ID only, so the other 18 columns play no part in finding the row.
			this.DeleteCommand.Parameters.Add(new DBAL.SQL.Client.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			#endregion


			// Only the three commands set here go through ReplaceTablenames. Each returned string
			// replaces the SQL that held the $EINKAUFSPREISE$ token.
			this.InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(this.InsertCommand.CommandText);
			this.UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(this.UpdateCommand.CommandText);
			this.DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(this.DeleteCommand.CommandText);

			#region TableMappings
			// EinkaufspreiseDataAdapter...
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Einkaufspreise"));
			#endregion
		}
		#endregion	
	}
}
