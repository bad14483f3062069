/*
 * Read-only list of constant views, filled either from the view adapter (all rows, or rows
 * filtered to one Kennung code) or from a prepared DataTable. Rows are wrapped as
 * KonstanteItemView objects by the base list. Add appends a row to the underlying table and raises
 * the state-changed event, and the indexers cast base lookups to KonstanteItemView.
 */
using System;
using System.Data;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Master.DBAL;
using DAL.Konstante.DBAL;

namespace DAL.Konstante
{
	public class KonstanteViewList: DAL.Common.DALItemViewList
	{
		/// <summary>
		/// Builds a fresh, empty table on every call with the same columns as a constant row,
		/// including Steuerkonstante, which the view adapter's query does not return.
		/// </summary>
		public static KonstanteViewList Empty
		{
			get	
			{
				DataTable Table = new DataTable();
				
				Table.Columns.Add("ID", typeof(Guid));
				Table.Columns.Add("Kennung", typeof(string));
				Table.Columns.Add("Bezeichnung", typeof(string));
				Table.Columns.Add("Wert", typeof(string));
				Table.Columns.Add("Nummer", typeof(int));
				Table.Columns.Add("Steuerkonstante", typeof(bool));
				return new KonstanteViewList(Table);
			}
		}

		public KonstanteViewList(KonstantenViewDataAdapter da): base(new DALItemViewReader(da), typeof(KonstanteItemView)) 
		{
			Description = "Konstanten";
		}

		public KonstanteViewList(KonstantenViewDataAdapter da, KonstanteKennung Key) : base(new DALItemViewReader(da), typeof(KonstanteItemView))
		{
			// Filters on the code string from Konstante.Kennung, e.g. Anrede gives "Kennung =
			// 'ANREDE'"; the code is placed inside quotes in the filter expression.
			DALItemViewReader.RowFilter = "Kennung = '" + Konstante.Kennung[Key].ToString() + "'";
			Description = "Konstanten mit der Kennung " + Konstante.Kennung[Key].ToString();
		}
	
		public KonstanteViewList(DataTable dt): base(dt, typeof(KonstanteItemView))
		{
		}


		/// <summary>
		/// Returns the row count after the add, not the new row's index, so the first add returns
		/// 1; Steuerkonstante is not copied into the new row.
		/// </summary>
		public int Add( KonstanteItemView NewKonstanteItemView)
		{
			// Raised explicitly, so a null item or a list without a table fails before any row is
			// created.
			if (NewKonstanteItemView == null || DALItemViewTable == null) throw new NullReferenceException();

			
			DataRow NewDataRow = DALItemViewTable.NewRow();

			NewDataRow["ID"] = NewKonstanteItemView.ID;
			NewDataRow["Kennung"] = NewKonstanteItemView.Kennung; 
			NewDataRow["Bezeichnung"] = NewKonstanteItemView.bezeichnung;
			NewDataRow["Wert"] = NewKonstanteItemView.wert;
			NewDataRow["Nummer"] = NewKonstanteItemView.Nummer;

			DALItemViewTable.Rows.Add(NewDataRow);
			RaiseEventStateChanged();

			return DALItemViewTable.Rows.Count;
		}


		public KonstanteItemView this[Guid ID] 
		{
			get
			{
				KonstanteItemView kiv = (KonstanteItemView)base[ID];
				// A missing ID gives KonstanteItemView.Leer instead of null, so callers can read
				// fields without a null check.
				return (kiv != null) ? kiv : KonstanteItemView.Leer;
			}
		}

		public KonstanteItemView this[int Index] 
		{
			get
			{
				// Unlike the ID indexer, there is no fallback here; the result is whatever the
				// base index lookup returns, cast to KonstanteItemView.
				return (KonstanteItemView)base[Index];
			}
		}
	}
}
