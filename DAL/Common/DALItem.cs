using System;
using System.Collections;
using System.Data;
using DAL.Common.DBAL;

namespace DAL.Common
{
	/// <summary>
	/// Zustand eines DALItems, einer Zeile oder einer Liste.
	/// </summary>
	public enum DALItemState
	{
		Unchanged,
		/// <summary>
		/// A stored row with edits; lists also report any change this way.
		/// </summary>
		Modified,
		/// <summary>
		/// A new row, added or detached, that has been edited.
		/// </summary>
		Changed,
		Deleted
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Gemeinsame Basis aller Objekte mit einem Bearbeitungszustand:
	/// DALItem, DALItemRow, DALItemViewList und DALItemArrayList.
	/// Änderungen werden über Changed gemeldet und an den Parent weitergereicht.
	/// </summary>
	public abstract class DALStateItem
	{
		private EventHandler _Changed;

		public event EventHandler Changed
		{
			add { _Changed += value; }
			remove { _Changed -= value; }
		}

		public abstract DALItemState ItemState { get; }

		/// <summary>
		/// DALItemRow overrides this to pass the notification on to its parent as well.
		/// </summary>
		public virtual void RaiseEventStateChanged()
		{
			if (_Changed != null) _Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Has the EventHandler signature so it can be subscribed to a child's Changed event to
		/// forward it.
		/// </summary>
		public void RaiseEventStateChanged(object sender, EventArgs e)
		{
			RaiseEventStateChanged();
		}

		/// <summary>
		/// Needed after MemberwiseClone, which copies the delegate field; without it the copy would
		/// notify the original's subscribers.
		/// </summary>
		protected void ClearChangedHandlers()
		{
			_Changed = null;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Eine Zeile (DataRow) eines DALItems.
	/// Spalten, die auf andere Tabellen verweisen, halten die zugewiesene DALItemView;
	/// in der DataRow steht deren ID.
	/// </summary>
	public class DALItemRow : DALStateItem
	{
		#region Attribute
		private DataRow _DataRow;
		/// <summary>
		/// Column name to the DALItemView assigned to it; the indexer returns that view instead of
		/// the stored ID.
		/// </summary>
		private Hashtable _Views = new Hashtable();
		private bool _Modified = false;
		private bool _SuspendEventStateChanged = false;
		private DALStateItem _ParentDALStateItem = null;
		#endregion

		#region Konstruktoren
		public DALItemRow(DataRow row)
		{
			_DataRow = row;
			// Neue Zeilen bekommen ihre ID vom Client
			if (row.RowState == DataRowState.Detached && row.Table.Columns.Contains("ID") && row["ID"] == DBNull.Value)
				row["ID"] = Guid.NewGuid();
		}

		/// <summary>
		/// Shares the DataRow and the same view table; Changed handlers, _Modified and the suspend
		/// flag start empty or false.
		/// </summary>
		public DALItemRow(DALItemRow other)
		{
			_DataRow = other._DataRow;
			_Views = other._Views;
			_ParentDALStateItem = other._ParentDALStateItem;
		}
		#endregion

		#region Properties
		public object this[string Column]
		{
			get
			{
				object view = _Views[Column];
				// An assigned view takes precedence over the raw column value.
				return (view != null) ? view : _DataRow[Column];
			}
			set
			{
				DALItemView view = value as DALItemView;
				if (view != null)
				{
					_Views[Column] = view;
					_DataRow[Column] = view.ID;
				}
				else
				{
					_Views.Remove(Column);
					// null is stored as DBNull.Value; any earlier view for the column is dropped.
					_DataRow[Column] = (value == null) ? DBNull.Value : value;
				}
				// Every assignment marks the row, even one that writes the same value.
				_Modified = true;
				// While suspended, values change silently, but _Modified is still set.
				if (!_SuspendEventStateChanged) RaiseEventStateChanged();
			}
		}

		public Guid ID
		{
			// Requires an ID column holding a Guid; DBNull there throws.
			get { return (Guid)_DataRow["ID"]; }
		}

		public DataRow DataRow
		{
			get { return _DataRow; }
		}

		public bool Detached
		{
			get { return _DataRow.RowState == DataRowState.Detached; }
		}

		public DALStateItem ParentDALStateItem
		{
			get { return _ParentDALStateItem; }
			set { _ParentDALStateItem = value; }
		}

		public bool SuspendEventStateChanged
		{
			get { return _SuspendEventStateChanged; }
			set { _SuspendEventStateChanged = value; }
		}

		public override DALItemState ItemState
		{
			get
			{
				switch (_DataRow.RowState)
				{
					case DataRowState.Deleted: return DALItemState.Deleted;
					case DataRowState.Added: return DALItemState.Changed;
					case DataRowState.Modified: return DALItemState.Modified;
					// A detached row counts as changed only after an indexer assignment, so an
					// untouched new row is reported as unchanged.
					case DataRowState.Detached: return _Modified ? DALItemState.Changed : DALItemState.Unchanged;
				}
				return DALItemState.Unchanged;
			}
		}
		#endregion

		#region Methoden
		public override void RaiseEventStateChanged()
		{
			base.RaiseEventStateChanged();
			// Own subscribers first, then the parent, so the change propagates up the chain.
			if (_ParentDALStateItem != null) _ParentDALStateItem.RaiseEventStateChanged();
		}

		/// <summary>
		/// Die bisherigen Werte gelten als unverändert.
		/// </summary>
		public void AcceptChanges()
		{
			// Detached rows have no table state; only the flag is reset.
			if (_DataRow.RowState != DataRowState.Detached) _DataRow.AcceptChanges();
			_Modified = false;
		}

		/// <summary>
		/// Eine neue (losgelöste) Zeile kommt nur in die Tabelle, wenn sie bearbeitet wurde.
		/// </summary>
		public void AddToTableIfModifiedAndDetached(DataTable Table)
		{
			// An untouched detached row stays outside the table, so no empty row is written.
			if (Detached && _Modified) Table.Rows.Add(_DataRow);
		}

		/// <summary>
		/// Kopie dieser Zeile als neue Zeile mit neuer ID.
		/// </summary>
		internal DALItemRow CopyAsNew()
		{
			// The clone keeps the parent reference and suspend flag, so it still notifies the same
			// parent.
			DALItemRow copy = (DALItemRow)MemberwiseClone();
			copy.ClearChangedHandlers();
			// A new detached row from the same table with the same values; the fresh ID keeps it
			// from clashing with the original.
			copy._DataRow = _DataRow.Table.NewRow();
			copy._DataRow.ItemArray = _DataRow.ItemArray;
			if (copy._DataRow.Table.Columns.Contains("ID")) copy._DataRow["ID"] = Guid.NewGuid();
			// Shallow clone: the view objects are shared, but columns can be reassigned
			// independently.
			copy._Views = (Hashtable)_Views.Clone();
			// Makes ItemState report Changed so Update inserts the copy.
			copy._Modified = true;
			return copy;
		}
		#endregion
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Ein Geschäftsobjekt: ein DataAdapter, sein DataSet und die aktuelle Zeile.
	/// New = Clear, FillSchema, Attach einer neuen Zeile;
	/// Refresh = Clear, SetupFetch, Fill, Attach der Zeile 0.
	/// </summary>
	public class DALItem : DALStateItem
	{
		#region Attribute
		protected DataAdapterBase da;
		protected DataSet ds = new DataSet();
		protected DALItemRow _DALItem = null;
		#endregion

		public DALItem(DataAdapterBase da)
		{
			this.da = da;
		}

		#region Properties
		protected DataTable DefaultTable
		{
			get { return ds.Tables[da.DefaultTableName]; }
		}

		public bool Empty
		{
			get { return _DALItem == null; }
		}

		public Guid ID
		{
			get { return Empty ? Guid.Empty : _DALItem.ID; }
		}

		public override DALItemState ItemState
		{
			get { return Empty ? DALItemState.Unchanged : _DALItem.ItemState; }
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Liest die Daten; true, wenn die Haupttabelle Zeilen hat.
		/// </summary>
		protected bool Fill()
		{
			da.Fill(ds);
			// DefaultTable is null when the mapped main table was not filled.
			return DefaultTable != null && DefaultTable.Rows.Count > 0;
		}

		protected void FillSchema()
		{
			da.FillSchema(ds);
		}

		protected void Attach(DALItemRow item)
		{
			_DALItem = item;
			// Changes to the row reach this item's subscribers.
			_DALItem.Changed += new EventHandler(RaiseEventStateChanged);
			RaiseEventStateChanged();
		}

		public virtual void Clear()
		{
			// A fresh DataSet replaces the old one instead of emptying it.
			ds = new DataSet();
			_DALItem = null;
			RaiseEventStateChanged();
		}

		/// <summary>
		/// Die aktuelle Zeile wird als neue Zeile kopiert.
		/// </summary>
		public virtual void Copy()
		{
			if (Empty) return;
			// The copy is detached and modified, so the next Update inserts it as a new row.
			_DALItem = _DALItem.CopyAsNew();
			_DALItem.Changed += new EventHandler(RaiseEventStateChanged);
		}

		/// <summary>
		/// Löscht die aktuelle Zeile in der Datenbank.
		/// </summary>
		public virtual void Delete()
		{
			if (Empty) return;
			// A detached row was never stored, so it is dropped without a database call.
			if (!_DALItem.Detached)
			{
				_DALItem.DataRow.Delete();
				da.Update(ds);
			}
			Clear();
		}

		/// <summary>
		/// Schreibt die Haupttabelle zurück.
		/// </summary>
		public virtual void Update()
		{
			if (Empty) return;
			// A new row enters the main table only here, so Update inserts it.
			if (_DALItem.Detached) DefaultTable.Rows.Add(_DALItem.DataRow);
			da.Update(ds);
			// After writing, the row counts as unchanged.
			_DALItem.AcceptChanges();
			RaiseEventStateChanged();
		}

		/// <summary>
		/// Schreibt eine Nebentabelle über ihren eigenen DataAdapter zurück.
		/// </summary>
		protected void Update(DataAdapterBase da)
		{
			// The parameter hides the field; the given adapter writes the same DataSet with its
			// own mappings.
			da.Update(ds);
		}
		#endregion
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Liste von Zeilen, die zu einem DALItem gehören (z.B. Einkaufspreise eines Artikels).
	/// Neue Zeilen kommen beim Hinzufügen in ihre Tabelle, gelöschte werden dort gelöscht.
	/// </summary>
	public class DALItemArrayList : DALStateItem, IEnumerable
	{
		private ArrayList _Items = new ArrayList();
		private bool _Deleted = false;

		public int Count
		{
			get { return _Items.Count; }
		}

		public DALItemRow this[int Index]
		{
			get { return (DALItemRow)_Items[Index]; }
		}

		public override DALItemState ItemState
		{
			get
			{
				// Once a stored row was deleted the list stays Modified, even if every remaining
				// row is unchanged; this class never resets _Deleted.
				if (_Deleted) return DALItemState.Modified;
				foreach (DALItemRow item in _Items)
					if (item.ItemState != DALItemState.Unchanged) return DALItemState.Modified;
				return DALItemState.Unchanged;
			}
		}

		protected void Add(DALItemRow Item)
		{
			Insert(Item, _Items.Count);
		}

		protected void Insert(DALItemRow Item, int Index)
		{
			// Detached rows enter their table right away, so a list row is written on the next
			// update even if unedited.
			if (Item.Detached) Item.DataRow.Table.Rows.Add(Item.DataRow);
			_Items.Insert(Index, Item);
			Item.Changed += new EventHandler(RaiseEventStateChanged);
			RaiseEventStateChanged();
		}

		protected void Delete(DALItemRow Item)
		{
			if (!_Items.Contains(Item)) return;
			_Items.Remove(Item);
			// A detached row is only removed from the list.
			if (!Item.Detached)
			{
				// Delete removes an Added row outright, so only rows that already existed count as
				// a deletion.
				_Deleted |= Item.DataRow.RowState != DataRowState.Added;
				Item.DataRow.Delete();
			}
			RaiseEventStateChanged();
		}

		public IEnumerator GetEnumerator()
		{
			return _Items.GetEnumerator();
		}
	}
}
