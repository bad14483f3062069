/*
 * Sets up the insert, update and delete commands that write Artikelbatchnummer rows back to the
 * database. Each command gets SQL text with a $ARTIKELBATCHNUMMER$ placeholder and parameters
 * named after the row's columns. The placeholders are then replaced with real table names, and the
 * default "Table" result is mapped to the Artikelbatchnummer DataTable.
 */
using System;
using System.Data;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Common.Util;
using DAL.Common.Exceptions;
using DAL.SQLStrings;
using DBAL;
using DBAL.SQL.Client;
using DBAL.SQL.Server;
using DBAL.Util;

namespace DAL.Artikel.DBAL
{
	public class ArtikelbatchnummerDataAdapter : DataAdapterBase
	{
		public ArtikelbatchnummerDataAdapter( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( DbConnection )
		{
			// Each parameter's last argument names the DataRow column that supplies its value.
			// These names must match the column names of the Artikelbatchnummer table exactly.
			InsertCommand.CommandText = "INSERT INTO $ARTIKELBATCHNUMMER$(ID, ArtikelID, Batchnummer, Artikelnummer, MatchCode, Bezeichnung, ErstelltAm) VALUES (@ID, @ArtikelID, @Batchnummer, @Artikelnummer, @MatchCode, @Bezeichnung, @ErstelltAm)";
			InsertCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Batchnummer", SqlDbType.Int, 4, "Batchnummer" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Artikelnummer", SqlDbType.NVarChar, 20, "Artikelnummer" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@MatchCode", SqlDbType.NVarChar, 45, "MatchCode" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Bezeichnung", SqlDbType.NVarChar, 1000, "Bezeichnung" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@ErstelltAm", SqlDbType.DateTime, 8, "ErstelltAm" ) );

			// The update list mirrors the insert list, so a new column needs an entry in both.
			// Because the WHERE clause and the SET clause use the same @ID, the row's ID keeps its
			// value.
			UpdateCommand.CommandText = "UPDATE $ARTIKELBATCHNUMMER$ SET ID = @ID, ArtikelID = @ArtikelID, Batchnummer = @Batchnummer, Artikelnummer = @Artikelnummer, MatchCode = @MatchCode, Bezeichnung = @Bezeichnung, ErstelltAm = @ErstelltAm WHERE (ID = @ID)";
			UpdateCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Batchnummer", SqlDbType.Int, 4, "Batchnummer" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Artikelnummer", SqlDbType.NVarChar, 20, "Artikelnummer" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@MatchCode", SqlDbType.NVarChar, 45, "MatchCode" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Bezeichnung", SqlDbType.NVarChar, 1000, "Bezeichnung" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@ErstelltAm", SqlDbType.DateTime, 8, "ErstelltAm" ) );

			// Deleting needs only the key, so this command has a single parameter.
			DeleteCommand.CommandText = "DELETE FROM $ARTIKELBATCHNUMMER$ WHERE (ID = @ID)";
			DeleteCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );

			// Placeholder replacement comes after all three command texts are set, because it
			// works on the stored text.
			InsertCommand.CommandText = Tabellennamen.ReplaceTablenames( InsertCommand.CommandText );
			UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames( UpdateCommand.CommandText );
			DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames( DeleteCommand.CommandText );
			
			// Maps the adapter's default result name "Table" to the Artikelbatchnummer DataTable,
			// so rows are read into and written back from a table of that name.
			_DbDataAdapter.TableMappings.Add( "Table", "Artikelbatchnummer" );
		}
	}
}
