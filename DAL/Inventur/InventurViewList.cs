/*
 * Lists inventory views by wrapping InventurViewDataAdapter in a reader with InventurItemView as
 * the item type. The enum values key the adapter's sort orders.
 */
using DAL.Common;

using DBAL.SQL.Client;

namespace DAL.Inventur
{
	public class InventurViewList : DALItemViewList
	{
		public InventurViewList(DBAL.InventurViewDataAdapter da) : base(new DAL.Common.DBAL.DALItemViewReader((DAL.Common.DBAL.DALItemViewDataAdapter)da), typeof(InventurItemView))
		{
		}
	}

	public enum InventurViewListSortColumns
	{
		WGR_Artikelnummer,
		WGR_MatchCode,
		LP_Artikelnummer,
		LP_MatchCode
	}
}
