/*
 * Builds the adapter behind OffeneLieferungen. It queries order positions whose ordered quantity
 * exceeds the delivered quantity, joined with their header, supplier address, article and unit
 * constant, and filtered by the three ranges of an OffeneLieferungRestrictions. The restriction
 * values are bound once in the constructor, so later changes to the restrictions object do not
 * reach this adapter. The SQL has no ORDER BY; the base class receives the positions table name
 * and the sort map instead.
 */
using System;
using System.Collections;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Bestellwesen.DBAL
{
	/// <summary>
	/// Die Bestellpositionen mit offener Menge in den Bereichen der OffeneLieferungRestrictions.
	/// </summary>
	public class OffeneLieferungenViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		/// <summary>
		/// Maps a sort key to its ORDER BY column list, where later columns break ties. For
		/// example, "Lieferdatum" sorts by date, then supplier number, order number and position
		/// number.
		/// </summary>
		protected static readonly SortedList SortColumns;
		static OffeneLieferungenViewDataAdapter()
		{
			SortColumns = new SortedList();
			SortColumns["Lieferantennummer"] = "Lieferantennummer, Verwaltungsnummer, Positionsnummer";
			SortColumns["Lieferdatum"] = "Lieferdatum, Lieferantennummer, Verwaltungsnummer, Positionsnummer";
		}

		public OffeneLieferungenViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen, OffeneLieferungRestrictions Restrictions) :
			base(DbConnection, Tabellennamen.ReplaceTablenames("$POSITIONEN$"), SortColumns)
		{
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(
				"SELECT p.ID, l.Nummer AS Lieferantennummer, l.Zuname AS Lieferant, k.Verwaltungsnummer, k.Lieferdatum, p.Positionsnummer, " +
				"a.Artikelnummer, a.Bezeichnung, p.Bestellmenge, p.Liefermenge, me.Wert AS Einheit " +
				"FROM $POSITIONEN$ p " +
				"INNER JOIN $KOPFZEILEN$ k ON k.ID = p.KopfzeileID " +
				"INNER JOIN $ADRESSEN$ l ON l.ID = k.AdresseID " +
				"INNER JOIN $ARTIKEL$ a ON a.ID = p.ArtikelID " +
				"INNER JOIN $KONSTANTEN$ me ON me.ID = a.VerpackungsmengeEinheit " +
				"WHERE k.Kopfzeilenart = @Kopfzeilenart AND p.Bestellmenge > p.Liefermenge " +
				"AND l.Nummer BETWEEN @LieferantVon AND @LieferantBis " +
				"AND k.Verwaltungsnummer BETWEEN @AuftragVon AND @AuftragBis " +
				"AND k.Lieferdatum BETWEEN @DatumVon AND @DatumBis");
			// Only headers of kind Bestellung are selected, so positions of other header kinds in
			// the same tables are left out.
			da.SelectCommand.Parameters.Add(new SqlParameter("@Kopfzeilenart", (int)Kopfzeilenart.Bestellung));
			// All three ranges use SQL BETWEEN, which includes both bounds.
			da.SelectCommand.Parameters.Add(new SqlParameter("@LieferantVon", Restrictions.LieferantVon));
			da.SelectCommand.Parameters.Add(new SqlParameter("@LieferantBis", Restrictions.LieferantBis));
			da.SelectCommand.Parameters.Add(new SqlParameter("@AuftragVon", Restrictions.AuftragVon));
			da.SelectCommand.Parameters.Add(new SqlParameter("@AuftragBis", Restrictions.AuftragBis));
			da.SelectCommand.Parameters.Add(new SqlParameter("@DatumVon", Restrictions.DatumVon));
			da.SelectCommand.Parameters.Add(new SqlParameter("@DatumBis", Restrictions.DatumBis));
		}
	}
}
