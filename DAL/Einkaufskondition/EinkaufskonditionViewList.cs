/*
 * Lists Einkaufskondition views read through an EinkaufskonditionViewDataAdapter or taken from an
 * existing DataTable. IndexOf translates a column key into its column name through the adapter's
 * ColumnNames before searching.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using DAL.Einkaufskondition.DBAL;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Artikel;
using DAL.Stammdaten;

namespace DAL.Einkaufskondition
{
	public class EinkaufskonditionViewList : DALItemViewList
	{
		public EinkaufskonditionViewList(EinkaufskonditionViewDataAdapter da) :
			base(new DALItemViewReader(da),typeof(EinkaufskonditionItemView))
		{
		}
		public EinkaufskonditionViewList(DataTable dt) :
			base(dt, typeof(EinkaufskonditionItemView))
		{
		}
		public override int IndexOf(object Column, object Value, bool MatchExact)
		{
			// A key missing from ColumnNames yields null from the SortedList, and that null is
			// what reaches the base search.
			return base.IndexOf(EinkaufskonditionViewDataAdapter.ColumnNames[Column] as string, Value, MatchExact);
		}
	}
}
