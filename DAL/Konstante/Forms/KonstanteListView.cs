/*
 * Displays constant items either as a single Bezeichnung column or as four columns, with each
 * row's Tag holding its item. Changing ShowBezeichnungOnly rebuilds the columns and then reassigns
 * the list. Reassigning the list rebuilds the rows and reapplies the remembered checked set.
 * Selection and checks match items by ID.
 */
using System;
using System.Windows.Forms;

namespace DAL.Konstante.Forms
{
  public class KonstanteListView : ListView
  {
		private bool _bShowBezeichnungOnly = false;
		private KonstanteViewList _KonstanteViewList = null;
		/// <summary>
		/// The CheckedItems getter clears and refills this same instance rather than returning a
		/// new list.
		/// </summary>
		private KonstanteViewList _CheckedItemsKonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;

		public KonstanteViewList KonstanteViewList
		{
			get
			{
				return _KonstanteViewList;
			}
			set
			{
				_KonstanteViewList = value;
				Items.Clear();
				if (_KonstanteViewList == null) return;
				foreach (KonstanteItemView kItem in _KonstanteViewList)
				{
					ListViewItem li = new ListViewItem();
					// The subitems follow the column order that ShowBezeichnungOnly creates:
					// Kennung as row text, then Nummer, Bezeichnung and Wert.
					li.Text = _bShowBezeichnungOnly ? kItem.Bezeichnung : kItem.Kennung;
					if (!_bShowBezeichnungOnly)
					{
						li.SubItems.Add(kItem.Nummer.ToString());
						li.SubItems.Add(kItem.bezeichnung);
						li.SubItems.Add(kItem.wert);
					}
					li.Tag = kItem;
					Items.Add(li);
				}
				// Items.Clear dropped the check marks, so the remembered checked set is applied
				// again to the new rows.
				CheckedItems = _CheckedItemsKonstanteViewList;
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			// The columns are built once the control is created, which also refills rows from any
			// list assigned earlier.
			ShowBezeichnungOnly = _bShowBezeichnungOnly;
		}

		public bool ShowBezeichnungOnly
		{
			get { return _bShowBezeichnungOnly; }
			set 
			{
				_bShowBezeichnungOnly = value;
				Columns.Clear();
				if (_bShowBezeichnungOnly)
				{
					Columns.Add("Bezeichnung", 260, System.Windows.Forms.HorizontalAlignment.Left);
				}
				else
				{
					Columns.Add("Kennung", 120, System.Windows.Forms.HorizontalAlignment.Left);
					Columns.Add("Nummer", 60, System.Windows.Forms.HorizontalAlignment.Left);
					Columns.Add("Bezeichnung", 260, System.Windows.Forms.HorizontalAlignment.Left);
					Columns.Add("Wert", 260, System.Windows.Forms.HorizontalAlignment.Left);
				}
				// The rows must be rebuilt because their subitem count depends on the mode.
				KonstanteViewList = _KonstanteViewList;
			}
		}

		public KonstanteItemView SelectedKonstante
		{
			get
			{
				if (_KonstanteViewList == null) return null;
				if (SelectedItems.Count == 0) return null;
                        
				return (KonstanteItemView)SelectedItems[0].Tag;
			}
			set
			{
				SelectedItems.Clear();
				if (value == null) return;
				foreach (ListViewItem li in Items)
				{
					// Only the first row with the same ID is selected and scrolled into view.
					if (((KonstanteItemView)li.Tag).ID != value.ID) continue;
					li.Selected = true;
					EnsureVisible(li.Index);
					break;
				}
			}
		}

		public KonstanteViewList CheckedItems
		{
			get
			{
				_CheckedItemsKonstanteViewList.Clear();
				foreach (ListViewItem li in Items)
					if (li.Checked) _CheckedItemsKonstanteViewList.Add((KonstanteItemView)li.Tag);
				return _CheckedItemsKonstanteViewList;
			}
			set
			{
				// This only sets matching rows to checked and never unchecks the others.
				_CheckedItemsKonstanteViewList = value;
				if (_CheckedItemsKonstanteViewList == null) return;
				foreach (ListViewItem li in Items)
				{
					Guid itemID = ((KonstanteItemView)li.Tag).ID;
					foreach (KonstanteItemView iv in _CheckedItemsKonstanteViewList)
						if (iv.ID == itemID)
						{
							li.Checked = true;
							break;
						}
				}
				this.Invalidate();
			}
		}
	}
}
