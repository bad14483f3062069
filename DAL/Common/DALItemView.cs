/*
 * DALItemViewList shows data rows as DALItemView objects, built through a DataView over one of two
 * sources: the shared table of a DALItemViewReader's adapter, or the list's own DataTable. The
 * view is built only when first needed. A row-filter change or a new SortColumn drops it, so the
 * next access rebuilds it. Each row's wrapper object is created by reflection and cached per
 * DataRow. Find serves both IndexOf and the Guid indexer.
 */
using System;
using System.Collections;
using System.Data;
using DAL.Common.DBAL;

namespace DAL.Common
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Basis aller Objekte mit einer ID.
	/// </summary>
	public abstract class DALItemBase
	{
		public abstract Guid ID { get; }
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Ein nur lesbarer Eintrag einer Liste.
	/// </summary>
	public class DALItemView : DALItemBase
	{
		private readonly Guid _ID;

		public DALItemView(DataRow row)
		{
			// The row must hold a Guid in its ID column; DBNull or any other type makes this cast
			// throw.
			_ID = (Guid)row["ID"];
		}

		public DALItemView(Guid ID)
		{
			_ID = ID;
		}

		public override Guid ID
		{
			get { return _ID; }
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Liste von DALItemViews über einer Tabelle: entweder die zwischengespeicherte
	/// Tabelle eines DALItemViewDataAdapter (gefiltert mit RowFilter, sortiert nach
	/// dessen SortColumns) oder eine eigene DataTable.
	/// </summary>
	public class DALItemViewList : DALStateItem, IEnumerable
	{
		#region Attribute
		private readonly DALItemViewReader _DALItemViewReader;
		private readonly DataTable _DALItemViewTable;
		private readonly Type _ItemViewType;
		/// <summary>
		/// Keyed by DataRow, so a row keeps the same wrapper object after the view is re-sorted or
		/// re-filtered; only Clear empties it.
		/// </summary>
		private readonly Hashtable _Views = new Hashtable();
		private DataView _View;
		private object _SortColumn;
		private string _Description = "";
		#endregion

		#region Konstruktoren
		public DALItemViewList(DALItemViewReader Reader, Type ItemViewType)
		{
			_DALItemViewReader = Reader;
			_ItemViewType = ItemViewType;
			// A filter change on the reader drops the cached view, so the next access applies the
			// new filter.
			Reader.RowFilterChanged += new EventHandler(ResetView);
			SortedList sortColumns = Reader.DataAdapter.SortColumns;
			// SortedList keeps its keys ordered, so the default sort is the smallest key.
			if (sortColumns != null && sortColumns.Count > 0) _SortColumn = sortColumns.GetKey(0);
		}

		public DALItemViewList(DataTable Table, Type ItemViewType)
		{
			_DALItemViewTable = Table;
			_ItemViewType = ItemViewType;
		}
		#endregion

		#region Properties
		public DALItemViewReader DALItemViewReader
		{
			get { return _DALItemViewReader; }
		}

		/// <summary>
		/// Die eigene Tabelle einer Liste; null bei Listen über einem DataAdapter.
		/// </summary>
		public DataTable DALItemViewTable
		{
			get { return _DALItemViewTable; }
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}

		public object SortColumn
		{
			get { return _SortColumn; }
			set
			{
				_SortColumn = value;
				// Only a reader-backed list applies the sort when it rebuilds; a list over its own
				// table rebuilds as an unsorted DataView.
				ResetView(this, null);
			}
		}

		protected DataView View
		{
			get
			{
				if (_View == null)
				{
					if (_DALItemViewReader != null)
						_View = _DALItemViewReader.CreateView(_SortColumn);
					else
						_View = new DataView(_DALItemViewTable);
				}
				return _View;
			}
		}

		public int Count
		{
			get { return View.Count; }
		}

		public DALItemView this[int Index]
		{
			get
			{
				// An out-of-range index yields null instead of throwing.
				if (Index < 0 || Index >= View.Count) return null;
				DataRow row = View[Index].Row;
				DALItemView view = (DALItemView)_Views[row];
				if (view == null)
				{
					// The item type needs a public constructor that takes a DataRow.
					view = (DALItemView)Activator.CreateInstance(_ItemViewType, new object[] { row });
					_Views[row] = view;
				}
				return view;
			}
		}

		public DALItemView this[Guid ID]
		{
			get
			{
				// For Guid values the ToString comparison in Find gives the match.
				int i = Find("ID", ID, true);
				return (i == -1) ? null : this[i];
			}
		}

		public override DALItemState ItemState
		{
			get
			{
				// GetChanges returns null when the table has no pending changes.
				if (_DALItemViewTable != null && _DALItemViewTable.GetChanges() != null) return DALItemState.Modified;
				return DALItemState.Unchanged;
			}
		}
		#endregion

		#region Methoden
		private void ResetView(object sender, EventArgs e)
		{
			_View = null;
		}

		private object ColumnValue(DataRow row, string Column)
		{
			return row.Table.Columns.Contains(Column) ? row[Column] : null;
		}

		/// <summary>
		/// Position der Zeile, deren Spalte den Wert hat (MatchExact),
		/// sonst der nächsten Zeile für die schrittweise Suche; -1, wenn keine passt.
		/// </summary>
		public virtual int IndexOf(object Column, object Value, bool MatchExact)
		{
			if (Column == null || Value == null) return -1;
			return Find(Column.ToString(), Value, MatchExact);
		}

		private int Find(string column, object Value, bool MatchExact)
		{
			// Strings are trimmed and compared ignoring case, and the first exact match wins.
			// Without MatchExact, the first string row that starts with the text becomes the
			// fallback. For non-strings, the fallback is the first row whose value is at least the
			// search value; for example, rows 3, 7, 12 searched for 8 give index 2. A failed type
			// conversion is ignored.
			string text = Value.ToString().Trim();
			int nearest = -1;
			for (int i = 0; i < View.Count; i++)
			{
				object v = ColumnValue(View[i].Row, column);
				if (v == null || v == DBNull.Value) continue;
				if (v is string)
				{
					string s = ((string)v).Trim();
					if (string.Compare(s, text, true) == 0) return i;
					if (!MatchExact && nearest == -1 && s.StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) nearest = i;
				}
				else if (v.ToString() == Value.ToString() || v.Equals(Value))
					return i;
				else if (!MatchExact && nearest == -1 && v is IComparable)
				{
					try
					{
						if (((IComparable)v).CompareTo(Convert.ChangeType(Value, v.GetType())) >= 0) nearest = i;
					}
					catch (Exception) { }
				}
			}
			// In exact mode nearest is never set, so -1 means no match.
			return MatchExact ? -1 : nearest;
		}

		/// <summary>
		/// true, wenn höchstens eine Zeile in allen Spalten die Werte hat.
		/// </summary>
		public bool IsUnique(string[] Columns, object[] Values)
		{
			int found = 0;
			foreach (DataRowView rv in View)
			{
				bool match = true;
				for (int c = 0; c < Columns.Length && match; c++)
				{
					object v = ColumnValue(rv.Row, Columns[c]);
					// Bool values compare as "1" or "0", so the caller must pass those texts. A
					// missing column gives null and never matches.
					if (v is bool) v = (bool)v ? "1" : "0";
					match = v != null && string.Compare(v.ToString().Trim(), Values[c].ToString().Trim(), true) == 0;
				}
				if (match) found++;
			}
			// One matching row still counts as unique.
			return found <= 1;
		}

		public void AcceptChanges()
		{
			// A list over a reader has no own table, so there is nothing to accept.
			if (_DALItemViewTable != null) _DALItemViewTable.AcceptChanges();
		}

		public void Clear()
		{
			if (_DALItemViewTable != null) _DALItemViewTable.Rows.Clear();
			// For a reader-backed list only the wrapper cache empties; the next indexer access
			// creates new wrappers for the same rows.
			_Views.Clear();
			RaiseEventStateChanged();
		}

		public IEnumerator GetEnumerator()
		{
			// Items come through the indexer, so every wrapper handed out here is also cached.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
		#endregion
	}
}
