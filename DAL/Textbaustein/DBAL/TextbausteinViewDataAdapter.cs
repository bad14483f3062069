/*
 * Sets up the list view of text blocks: a select of the listing columns in Kennung, Nummer order,
 * and a static table that maps each sort choice to an ORDER BY column list for the base adapter.
 */
using System.Data;
using System.Collections;

using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Textbaustein.DBAL
{
	public class TextbausteinViewDataAdapter : DALItemViewDataAdapter
	{
		public static readonly SortedList SortColumns;

		static TextbausteinViewDataAdapter()
		{
			// Each entry adds further columns to break ties; sorting by Bezeichnung, for example,
			// orders equal names by Kennung and then Nummer.
			SortColumns = new SortedList();
			SortColumns.Add(TextbausteinViewListSortColumns.Kennung, "Kennung, Nummer");
			SortColumns.Add(TextbausteinViewListSortColumns.Nummer, "Nummer, Kennung");
			SortColumns.Add(TextbausteinViewListSortColumns.Bezeichnung, "Bezeichnung, Kennung, Nummer");
			SortColumns.Add(TextbausteinViewListSortColumns.Text, "Text, Kennung, Nummer");

		}

		public TextbausteinViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen): base(DbConnection, Tabellennamen.Textbausteine, SortColumns)
		{

			da.SelectCommand.CommandText = "SELECT ID, Kennung, Nummer, Bezeichnung, Text FROM $TEXTBAUSTEINE$ ORDER BY Kennung, Nummer";
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}

	}
}
