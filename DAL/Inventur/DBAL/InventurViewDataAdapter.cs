/*
 * Builds the filtered list query for inventory rows. A fixed column list is joined to Konstanten
 * to get the Lager number, then a WHERE clause is built from the given ranges with an optional
 * Stichtag filter. The sort orders are registered once per type and passed to the base adapter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

using DAL.Stammdaten;

namespace DAL.Inventur.DBAL
{
	public class InventurViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		/// <summary>
		/// The field initializer runs before this body, so SortColumns already exists when the
		/// entries are added.
		/// </summary>
		static InventurViewDataAdapter()
		{
			SortColumns.Add(InventurViewListSortColumns.WGR_Artikelnummer, "Warengruppe, Artikelnummer");
			SortColumns.Add(InventurViewListSortColumns.WGR_MatchCode, "Warengruppe, MatchCode");
			SortColumns.Add(InventurViewListSortColumns.LP_Artikelnummer, "Lagerplatz, Artikelnummer");
			SortColumns.Add(InventurViewListSortColumns.LP_MatchCode, "Lagerplatz, MatchCode");
		}

		public InventurViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen, int LagerVon, int LagerBis, int WarengruppeVon, int WarengruppeBis, string LagerplatzVon, string LagerplatzBis, string ArtikelnummerVon, string ArtikelnummerBis, DateTime InventurStichtag) : base(DbConnection, Tabellennamen.Inventur, SortColumns)
		{
			// InventurItemView's reader constructor reads these fourteen columns by position 0 to
			// 13, so this order must stay the same.
			da.SelectCommand.CommandText = "SELECT i.ID , i.Artikelnummer , i.MatchCode , i.Lagerplatz , lg.Nummer as Lager , i.Bezeichnung , i.Warengruppe , i.Bestand , i.Einstandspreis , i.Inventurbestand , i.InventurPreis , i.Abwertung , i.Bemerkung, i.ProduktionsID\nFROM $INVENTUR$ As i\nJOIN $KONSTANTEN$ lg ON i.LagerID = lg.ID\n";

			
			string WhereClausel = "WHERE ";
			// The integer bounds are inserted as digits: LagerVon 1 and LagerBis 3 give "lg.Nummer
			// >= 1 AND lg.Nummer <= 3".
			WhereClausel += "lg.Nummer >= " + LagerVon + " AND lg.Nummer <= " + LagerBis;
			WhereClausel += " AND i.Warengruppe >= " + WarengruppeVon + " AND i.Warengruppe <= " + WarengruppeBis;
			WhereClausel += " AND i.Lagerplatz >= @LagerplatzVon AND i.Lagerplatz <= @LagerplatzBis";
			WhereClausel += " AND i.Artikelnummer >= @ArtikelnummerVon AND i.Artikelnummer <= @ArtikelnummerBis";

			// ToString is called on the Lagerplatz bounds, so they must not be null. A null
			// Artikelnummer bound becomes an empty string.
			da.SelectCommand.Parameters.Add(new SqlParameter("@LagerplatzVon", LagerplatzVon.ToString()));
			da.SelectCommand.Parameters.Add(new SqlParameter("@LagerplatzBis", LagerplatzBis.ToString()));
			da.SelectCommand.Parameters.Add(new SqlParameter("@ArtikelnummerVon", ArtikelnummerVon ?? ""));
			da.SelectCommand.Parameters.Add(new SqlParameter("@ArtikelnummerBis", ArtikelnummerBis ?? ""));

			if (da.SelectCommand.Parameters.Contains(this.StichtagParameter))
				da.SelectCommand.Parameters.Remove(this.StichtagParameter);

			// DateTime.MinValue means no date filter, and rows of every Stichtag are returned. Any
			// other value is bound unchanged, so it must match the stored Stichtag exactly, time
			// included.
			if (InventurStichtag != DateTime.MinValue)
			{
				this.StichtagParameter.Value = InventurStichtag;
				da.SelectCommand.Parameters.Add(this.StichtagParameter);
				WhereClausel += " AND i.Stichtag = @Stichtag";
			}

			da.SelectCommand.CommandText += WhereClausel;
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}

		private SqlParameter StichtagParameter = new SqlParameter("@Stichtag", SqlDbType.DateTime);

		private static readonly SortedList SortColumns = new SortedList();
	}
}
