/*
 * Supplies the list view of constants: sort orders for each sortable column and a select query
 * that the base view adapter runs against the constants table.
 */
using System.Data;
using System.Collections;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Konstante.DBAL
{
	public class KonstantenViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
		/// Maps each sort choice to an ORDER BY column list; later columns break ties, so equal
		/// Kennung values sort by Nummer.
		/// </summary>
		public static readonly SortedList SortColumns;

		static KonstantenViewDataAdapter()
		{
			SortColumns = new SortedList();
			SortColumns.Add(KonstanteViewListSortColumns.Kennung, "Kennung, Nummer");
			SortColumns.Add(KonstanteViewListSortColumns.Nummer, "Nummer, Kennung");
			SortColumns.Add(KonstanteViewListSortColumns.Bezeichnung,"Bezeichnung, Kennung, Nummer");
			SortColumns.Add(KonstanteViewListSortColumns.Wert, "Wert, Kennung, Nummer");
		}

		public KonstantenViewDataAdapter (IDbConnection DbConnection, Tabellennamen Tabellennamen): 
			base (DbConnection, Tabellennamen.Konstanten, SortColumns)
		{
			// The query returns only five columns, leaving out Steuerkonstante, and skips the row
			// whose ID is the empty GUID.
			da.SelectCommand.CommandText = "SELECT ID, Kennung, Nummer, Bezeichnung, Wert FROM $KONSTANTEN$ WHERE ID <> '{00000000-0000-0000-0000-000000000000}'";
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}
	}
}
