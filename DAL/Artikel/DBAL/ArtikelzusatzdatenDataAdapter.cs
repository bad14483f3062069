/*
 * Sets up the insert, update and delete commands for the Artikelzusatzdaten table, which holds
 * additional data for one article linked by ArtikelID. The insert and update commands each take
 * the same 28 parameters, one per column, in the same order and with the same types and sizes.
 * Delete takes only @ID. All three texts then have their $ARTIKELZUSATZDATEN$ placeholder
 * replaced, and the default result is mapped to the Artikelzusatzdaten DataTable.
 */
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
	public class ArtikelzusatzdatenDataAdapter : DataAdapterBase
	{
		public ArtikelzusatzdatenDataAdapter( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( DbConnection )
		{
			// Column list and VALUES list must stay in step: the n-th column receives the n-th
			// parameter. Names such as Höchstbestand contain an umlaut and must be written exactly
			// as the table defines them, both here and in the parameter names.
			InsertCommand.CommandText = "INSERT INTO $ARTIKELZUSATZDATEN$(ID, ArtikelID, Gewicht, Mindestbestand, Höchstbestand, Bestellrhytmus, EAN_Nummer, Tarifnummer, Kalkulatinszeit, VAR_Kosten, Vollkosten, Nettopreis, Materialzusammensetzung1, Materialzusammensetzung2, Gewichteinheit, Gewichtmengeneinheit, Breite, Ursprung, TextcaAndrucken, Bonus, StueckProME, Stueckmengeneinheit,  GiftKlasse, Materialart, Oberflaeche, Abriebgruppe, Frostbestaendig, HogastWarengruppe) VALUES (@ID, @ArtikelID, @Gewicht, @Mindestbestand, @Höchstbestand, @Bestellrhytmus, @EAN_Nummer, @Tarifnummer, @Kalkulatinszeit, @VAR_Kosten, @Vollkosten, @Nettopreis, @Materialzusammensetzung1, @Materialzusammensetzung2, @Gewichteinheit, @Gewichtmengeneinheit, @Breite, @Ursprung, @TextcaAndrucken, @Bonus, @StueckProME, @Stueckmengeneinheit, @GiftKlasse, @Materialart, @Oberflaeche, @Abriebgruppe, @Frostbestaendig, @HogastWarengruppe)";
			// The last argument of each parameter names the DataRow column that supplies its
			// value. A spelling difference between this name and the DataTable column would leave
			// that column without a source.
			InsertCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID" ) );
			// Quantities, costs and dimensions are passed as Float with size 8. Bestellrhytmus and
			// HogastWarengruppe are the only Int parameters in this list.
			InsertCommand.Parameters.Add( new SqlParameter( "@Gewicht", SqlDbType.Float, 8, "Gewicht" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Mindestbestand", SqlDbType.Float, 8, "Mindestbestand" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Höchstbestand", SqlDbType.Float, 8, "Höchstbestand" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Bestellrhytmus", SqlDbType.Int, 4, "Bestellrhytmus" ) );
			// EAN_Nummer and Tarifnummer are declared with size 15, Ursprung with 20 and
			// GiftKlasse with 2. Any change to the table's column width has to be made in both
			// parameter lists.
			InsertCommand.Parameters.Add( new SqlParameter( "@EAN_Nummer", SqlDbType.NVarChar, 15, "EAN_Nummer" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Tarifnummer", SqlDbType.NVarChar, 15, "Tarifnummer" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Kalkulatinszeit", SqlDbType.Float, 8, "Kalkulatinszeit" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@VAR_Kosten", SqlDbType.Float, 8, "VAR_Kosten" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Vollkosten", SqlDbType.Float, 8, "Vollkosten" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Nettopreis", SqlDbType.Float, 8, "Nettopreis" ) );
			// The two Materialzusammensetzung parameters share the size of 29 characters.
			InsertCommand.Parameters.Add( new SqlParameter( "@Materialzusammensetzung1", SqlDbType.NVarChar, 29, "Materialzusammensetzung1" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Materialzusammensetzung2", SqlDbType.NVarChar, 29, "Materialzusammensetzung2" ) );
			// Gewichteinheit, Gewichtmengeneinheit, Stueckmengeneinheit, Materialart, Oberflaeche
			// and Abriebgruppe are passed as UniqueIdentifier, so the row stores GUIDs for them
			// rather than text.
			InsertCommand.Parameters.Add( new SqlParameter( "@Gewichteinheit", SqlDbType.UniqueIdentifier, 16, "Gewichteinheit" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Gewichtmengeneinheit", SqlDbType.UniqueIdentifier, 16, "Gewichtmengeneinheit" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Breite", SqlDbType.Float, 8, "Breite" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Ursprung", SqlDbType.NVarChar, 20, "Ursprung" ) );
			// TextcaAndrucken, Bonus and Frostbestaendig are passed as Bit, the flag columns of
			// this table.
			InsertCommand.Parameters.Add( new SqlParameter( "@TextcaAndrucken", SqlDbType.Bit, 1, "TextcaAndrucken" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Bonus", SqlDbType.Bit, 1, "Bonus" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@StueckProME", SqlDbType.Float, 8, "StueckProME" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Stueckmengeneinheit", SqlDbType.UniqueIdentifier, 16, "Stueckmengeneinheit" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@GiftKlasse", SqlDbType.NVarChar, 2, "GiftKlasse" ) );
			
			// These four parameters come after GiftKlasse in both the column list and the
			// parameter list. Any new column must be placed at the same position in the INSERT
			// text, the UPDATE text and both parameter lists.
			InsertCommand.Parameters.Add( new SqlParameter( "@Materialart", SqlDbType.UniqueIdentifier, 16, "Materialart" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Oberflaeche", SqlDbType.UniqueIdentifier, 16, "Oberflaeche" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Abriebgruppe", SqlDbType.UniqueIdentifier, 16, "Abriebgruppe" ) );
			InsertCommand.Parameters.Add( new SqlParameter( "@Frostbestaendig", SqlDbType.Bit, 1, "Frostbestaendig" ) );
			
			// Hogast
			InsertCommand.Parameters.Add( new SqlParameter( "@HogastWarengruppe", SqlDbType.Int, 4, "HogastWarengruppe" ) );

			// Sets every column, including ID, but the WHERE clause reuses the same @ID, so the
			// key stays as it is. The SET list names the same columns as the INSERT.
			UpdateCommand.CommandText = "UPDATE $ARTIKELZUSATZDATEN$ SET ID = @ID, ArtikelID = @ArtikelID, Gewicht = @Gewicht, Mindestbestand = @Mindestbestand, Höchstbestand = @Höchstbestand, Bestellrhytmus = @Bestellrhytmus, EAN_Nummer = @EAN_Nummer, Tarifnummer = @Tarifnummer, Kalkulatinszeit = @Kalkulatinszeit, VAR_Kosten = @VAR_Kosten, Vollkosten = @Vollkosten, Nettopreis = @Nettopreis, Materialzusammensetzung1 = @Materialzusammensetzung1, Materialzusammensetzung2 = @Materialzusammensetzung2, Gewichteinheit = @Gewichteinheit, Gewichtmengeneinheit = @Gewichtmengeneinheit, Breite = @Breite, Ursprung = @Ursprung, TextcaAndrucken = @TextcaAndrucken, Bonus = @Bonus, StueckProME = @StueckProME, Stueckmengeneinheit = @Stueckmengeneinheit, GiftKlasse = @GiftKlasse, Materialart = @Materialart, Oberflaeche = @Oberflaeche, Abriebgruppe = @Abriebgruppe, Frostbestaendig = @Frostbestaendig, HogastWarengruppe = @HogastWarengruppe WHERE (ID = @ID)";
			// The update parameters repeat the insert parameters one for one. A type or size
			// changed on one side has to be changed on the other, or inserts and updates would
			// send the same column differently.
			UpdateCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@ArtikelID", SqlDbType.UniqueIdentifier, 16, "ArtikelID" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Gewicht", SqlDbType.Float, 8, "Gewicht" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Mindestbestand", SqlDbType.Float, 8, "Mindestbestand" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Höchstbestand", SqlDbType.Float, 8, "Höchstbestand" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Bestellrhytmus", SqlDbType.Int, 4, "Bestellrhytmus" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@EAN_Nummer", SqlDbType.NVarChar, 15, "EAN_Nummer" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Tarifnummer", SqlDbType.NVarChar, 15, "Tarifnummer" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Kalkulatinszeit", SqlDbType.Float, 8, "Kalkulatinszeit" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@VAR_Kosten", SqlDbType.Float, 8, "VAR_Kosten" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Vollkosten", SqlDbType.Float, 8, "Vollkosten" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Nettopreis", SqlDbType.Float, 8, "Nettopreis" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Materialzusammensetzung1", SqlDbType.NVarChar, 29, "Materialzusammensetzung1" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Materialzusammensetzung2", SqlDbType.NVarChar, 29, "Materialzusammensetzung2" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Gewichteinheit", SqlDbType.UniqueIdentifier, 16, "Gewichteinheit" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Gewichtmengeneinheit", SqlDbType.UniqueIdentifier, 16, "Gewichtmengeneinheit" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Breite", SqlDbType.Float, 8, "Breite" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Ursprung", SqlDbType.NVarChar, 20, "Ursprung" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@TextcaAndrucken", SqlDbType.Bit, 1, "TextcaAndrucken" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Bonus", SqlDbType.Bit, 1, "Bonus" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@StueckProME", SqlDbType.Float, 8, "StueckProME" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Stueckmengeneinheit", SqlDbType.UniqueIdentifier, 16, "Stueckmengeneinheit" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@GiftKlasse", SqlDbType.NVarChar, 2, "GiftKlasse" ) );

			UpdateCommand.Parameters.Add( new SqlParameter( "@Materialart", SqlDbType.UniqueIdentifier, 16, "Materialart" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Oberflaeche", SqlDbType.UniqueIdentifier, 16, "Oberflaeche" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Abriebgruppe", SqlDbType.UniqueIdentifier, 16, "Abriebgruppe" ) );
			UpdateCommand.Parameters.Add( new SqlParameter( "@Frostbestaendig", SqlDbType.Bit, 1, "Frostbestaendig" ) );

			// Hogast
			UpdateCommand.Parameters.Add( new SqlParameter( "@HogastWarengruppe", SqlDbType.Int, 4, "HogastWarengruppe" ) );
			
			// Rows are deleted by ID alone.
			DeleteCommand.CommandText = "DELETE FROM $ARTIKELZUSATZDATEN$ WHERE (ID = @ID)";
			DeleteCommand.Parameters.Add( new SqlParameter( "@ID", SqlDbType.UniqueIdentifier, 16, "ID" ) );
			
			// Replaces the table placeholder only after all three texts are final, because the
			// replacement works on the stored text.
			InsertCommand.CommandText = Tabellennamen.ReplaceTablenames( InsertCommand.CommandText );
			UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames( UpdateCommand.CommandText );
			DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames( DeleteCommand.CommandText );
			
			// Maps the default result name "Table" to the Artikelzusatzdaten DataTable, so reading
			// and writing use a table of that name.
			_DbDataAdapter.TableMappings.Add( "Table", "Artikelzusatzdaten" );
		}
	}
}
