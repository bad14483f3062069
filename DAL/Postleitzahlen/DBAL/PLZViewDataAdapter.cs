using System.Collections;
using System.Data;

namespace DAL.Postleitzahlen.DBAL
{
	/// <summary>
	/// Der DataAdapter für das Lesen der Postleitzahlen und Orte.
	/// </summary>
	public class PLZViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		/// <summary>SQL-Sortieranweisung, welche für die entsprechenden Sortierkriterien sorgen.</summary>
		public static readonly SortedList SortColumns;
		static PLZViewDataAdapter()
		{
			SortColumns = new SortedList();
            // Add throws ArgumentException on a duplicate key, so each criterion may appear only
            // once.
            SortColumns.Add(PLZViewListSortColumns.PLZ , "PLZ");
			SortColumns.Add(PLZViewListSortColumns.Ort , "Ort");
		}

		/// <summary>Liest die Postleitzahlen aus den Konstanten und den Adressen.</summary>
		public PLZViewDataAdapter( IDbConnection DbConnection, Common.Tabellennamen Tabellennamen) :
            base (DbConnection, "Postleitzahlen", SortColumns) 
		{
            // UNION merges postcodes from the constants with those used in addresses and removes
            // duplicate PLZ/Ort pairs. In SQL Server, LEN ignores trailing blanks and gives NULL
            // for NULL, so blank or NULL postcodes and towns from the addresses are left out. The
            // ORDER BY applies to the combined result.
            this.da.SelectCommand.CommandText =
                "SELECT ltrim(rtrim(Wert)) as PLZ, Bezeichnung AS Ort FROM $KONSTANTEN$ WHERE Kennung = 'PLZ'\n" +
                "UNION\n" +
                "SELECT DISTINCT ltrim(rtrim(PLZ)), Ort FROM $ADRESSEN$\n" +
                "WHERE LEN(PLZ) > 0 AND LEN(Ort) > 0\n" +
                "ORDER by PLZ, Ort";

            this.da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(this.da.SelectCommand.CommandText);
		}
	}
}
