/*
 * Data adapter that loads the headers of one Kopfzeilenart together with the number and surname of
 * their address. Placeholders such as $KOPFZEILEN$ and $ADRESSEN$ are resolved through
 * Tabellennamen. The static SortColumns maps the single sort key to its column name for the base
 * class.
 */
using System;
using System.Collections;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Auftrag.DBAL
{
	/// <summary>
	/// Die Kopfzeilen einer Kopfzeilenart mit Nummer und Name ihrer Adresse.
	/// </summary>
	public class KopfzeileViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		protected static readonly SortedList SortColumns;
		/// <summary>
		/// The static constructor fills SortColumns before the first instance hands it to the base
		/// constructor.
		/// </summary>
		static KopfzeileViewDataAdapter()
		{
			SortColumns = new SortedList();
			SortColumns[KopfzeileViewListSortColumns.Verwaltungsnummer] = "Verwaltungsnummer";
		}

		public KopfzeileViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen, Kopfzeilenart Kopfzeilenart) :
			base(DbConnection, Tabellennamen.ReplaceTablenames("$KOPFZEILEN$"), SortColumns)
		{
			// The select text is replaced after base construction. The inner join drops headers
			// without a matching address row, and the aliases must match the column names
			// KopfzeileItemView reads.
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(
				"SELECT k.ID, k.Verwaltungsnummer, k.Datum, k.Lieferdatum, a.Nummer AS Adressnummer, a.Zuname AS Name " +
				"FROM $KOPFZEILEN$ k INNER JOIN $ADRESSEN$ a ON a.ID = k.AdresseID " +
				"WHERE k.Kopfzeilenart = @Kopfzeilenart");
			// The enum is passed as its integer value.
			da.SelectCommand.Parameters.Add(new SqlParameter("@Kopfzeilenart", (int)Kopfzeilenart));
		}
	}
}
