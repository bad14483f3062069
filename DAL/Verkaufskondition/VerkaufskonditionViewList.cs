/*
 * A list of VerkaufskonditionItemView entries, filled through a reader over the view adapter or
 * taken from an existing DataTable.
 */
using System.Data;

using DAL.Common;
using DAL.Common.DBAL;
using DAL.Artikel;
using DAL.Verkaufskondition.DBAL;

namespace DAL.Verkaufskondition
{
	public class VerkaufskonditionViewList: DALItemViewList
	{
		public VerkaufskonditionViewList(VerkaufskonditionViewDataAdapter da): base(new DALItemViewReader(da), typeof(VerkaufskonditionItemView))
		{
		}

		public VerkaufskonditionViewList(DataTable dt): base(dt, typeof(VerkaufskonditionItemView))
		{
		}

		/// <summary>
		/// Translates the column key into its column name through the adapter's ColumnNames before
		/// the base string search; an unknown key passes null.
		/// </summary>
		public override int IndexOf(object Column, object Value, bool MatchExact)
		{
			return IndexOf(VerkaufskonditionViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
		}
	}
}
