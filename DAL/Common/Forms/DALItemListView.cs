using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DAL.Common;

namespace DAL.Common.Forms
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Beschreibt eine Spalte einer DALItemListView: Überschrift, Breite, Sortierkriterium der Liste
	/// (null: nicht sortierbar), Ausrichtung und das Feld oder die Property der DALItemView, die sie zeigt.
	/// </summary>
	public class DALItemListViewColumn
	{
		public readonly string Header;
		public readonly int Width;
		public readonly object SortColumn;
		public readonly HorizontalAlignment Alignment;
		private readonly FieldInfo _Field;
		private readonly PropertyInfo _Property;

		public DALItemListViewColumn(string Header, int Width, object SortColumn, Type ItemViewType, string Member)
			: this(Header, Width, SortColumn, HorizontalAlignment.Left, ItemViewType, Member)
		{
		}

		public DALItemListViewColumn(string Header, int Width, object SortColumn, HorizontalAlignment Alignment, Type ItemViewType, string Member)
		{
			this.Header = Header;
			this.Width = Width;
			this.SortColumn = SortColumn;
			this.Alignment = Alignment;
			// Member must name a public field or property of ItemViewType; otherwise _Property
			// stays null and Text fails on first use, not here.
			_Field = ItemViewType.GetField(Member);
			if (_Field == null) _Property = ItemViewType.GetProperty(Member);
		}

		/// <summary>
		/// Der Text der Spalte für eine Zeile.
		/// </summary>
		public string Text(DALItemView View)
		{
			object value = (_Field != null) ? _Field.GetValue(View) : _Property.GetValue(View, null);
			// Dates lose their time part and follow the current culture; null shows as an empty
			// cell.
			if (value is DateTime) return ((DateTime)value).ToShortDateString();
			return (value == null) ? "" : value.ToString();
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Zeigt eine DALItemViewList in Spalten. Ein Klick auf eine Spaltenüberschrift sortiert
	/// die Liste nach dem Sortierkriterium der Spalte.
	/// </summary>
	public class DALItemListView : Teslab.OwnerDataListView.OwnerDataListView
	{
		#region Attribute
		private readonly DALItemListViewColumn[] _Columns;
		private DALItemViewList _DALItemViewList = null;
		private object _SortColumn = null;
		#endregion

		public DALItemListView(DALItemListViewColumn[] Columns)
		{
			_Columns = Columns;
			foreach (DALItemListViewColumn column in Columns)
				this.Columns.Add(column.Header, column.Width, column.Alignment);
		}

		#region Properties
		public DALItemViewList DALItemViewList
		{
			get { return _DALItemViewList; }
			set
			{
				_DALItemViewList = value;
				// ItemCount sets the number of virtual rows; null empties the list.
				ItemCount = (value == null) ? 0 : value.Count;
				Invalidate();
			}
		}

		public DALItemView SelectedDALItemView
		{
			get { return (_DALItemViewList == null || SelectedItem == -1) ? null : _DALItemViewList[SelectedItem]; }
		}

		/// <summary>
		/// Das Sortierkriterium der Liste; null läßt die Sortierung der Liste unverändert.
		/// </summary>
		public object SortColumn
		{
			get { return _SortColumn; }
			set
			{
				_SortColumn = value;
				// The value is kept even without a list, but assigning a list later does not apply
				// it.
				if (value == null || _DALItemViewList == null) return;
				_DALItemViewList.SortColumn = value;
				// After sorting, row indices point to other items, so the selection is dropped.
				SelectedItem = -1;
				Invalidate();
			}
		}
		#endregion

		#region Methoden
		protected override string GetItemText(int Item, int Column)
		{
			DALItemView view = (_DALItemViewList == null) ? null : _DALItemViewList[Item];
			// Column indices follow the order in which the constructor added the columns.
			return (view == null) ? "" : _Columns[Column].Text(view);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			// Columns without a sort criterion ignore the click.
			if (_Columns[e.Column].SortColumn != null) SortColumn = _Columns[e.Column].SortColumn;
		}
		#endregion
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// DALItemListView, in der Zeilen markiert werden können (SelectedDALItemViewArrayList);
	/// markierte Zeilen erscheinen fett auf hellgelbem Grund.
	/// </summary>
	public class SelectedDALItemListView : DALItemListView
	{
		private ArrayList _SelectedDALItemViewArrayList = new ArrayList();
		private Font _MarkierteSchrift = null;

		public SelectedDALItemListView(DALItemListViewColumn[] Columns) : base(Columns)
		{
		}

		public ArrayList SelectedDALItemViewArrayList
		{
			get { return _SelectedDALItemViewArrayList; }
		}

		protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
		{
			base.OnRetrieveVirtualItem(e);
			// Marking is tested with ArrayList.Contains, i.e. with Equals of the item view.
			if (DALItemViewList == null || !_SelectedDALItemViewArrayList.Contains(DALItemViewList[e.ItemIndex])) return;
			e.Item.BackColor = Color.LightYellow;
			// The bold font is built once from Font at first use; later changes of Font do not
			// reach it.
			if (_MarkierteSchrift == null) _MarkierteSchrift = new Font(Font, FontStyle.Bold);
			e.Item.Font = _MarkierteSchrift;
		}
	}
}
