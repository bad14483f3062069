/*
 * Reads the stored order suggestion into a table named "Bestellvorschläge". Each suggestion row is
 * joined with its article, its supplier address and two constant rows, one for the packaging unit
 * and one for the currency symbol. Rows come back sorted by their running Nummer.
 */
using System;
using System.Data;
using System.Data.Common;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Bestellwesen.DBAL
{
	/// <summary>
	/// Liest den aktuellen Bestellvorschlag der Firma in die Tabelle "Bestellvorschläge".
	/// </summary>
	public class BestellvorschlagViewDataAdapter : DataAdapterBase
	{
		public BestellvorschlagViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection)
		{
			// "Table" is the name a DataAdapter gives its first result set, so this mapping makes
			// Fill create the table under the German name.
			_DbDataAdapter.TableMappings.Add(new DataTableMapping("Table", "Bestellvorschläge"));
			// The joins are inner joins, so a suggestion whose article, supplier or currency ID
			// has no matching row is left out of the result.
			SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(
				"SELECT v.ID, v.Nummer, v.ArtikelID, a.Artikelnummer, a.Bezeichnung, v.LieferantID, l.Nummer AS LieferantNummer, l.Zuname AS Lieferant, " +
				"v.Vorschlagsmenge, me.Wert AS Einheit, v.Einkaufspreis, v.Währung, w.Wert AS Währungszeichen " +
				"FROM $BESTELLVORSCHLÄGE$ v " +
				"INNER JOIN $ARTIKEL$ a ON a.ID = v.ArtikelID " +
				"INNER JOIN $ADRESSEN$ l ON l.ID = v.LieferantID " +
				"INNER JOIN $KONSTANTEN$ me ON me.ID = a.VerpackungsmengeEinheit " +
				"INNER JOIN $KONSTANTEN$ w ON w.ID = v.Währung " +
				"ORDER BY v.Nummer");
		}
	}
}
