/*
 * Check-box list of constants showing only Bezeichnung, which keeps the checked constants in a
 * stored list and matches them to rows by ID. CheckedItemsText turns the checked constants into
 * space-separated Nummer values and back, so a selection can be stored as text. Null lists are
 * replaced by KonstanteViewList.Empty, and each rebuild of the rows reapplies the stored checks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DAL.Konstante;
using System.Drawing;

namespace DAL.Konstante.Forms
{
  public class KonstantenSelectControl : ListView
  {
		/// <summary>
		/// Both lists start as Empty so the getters and loops below have a list to work on.
		/// </summary>
		private KonstanteViewList _KonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;
		private KonstanteViewList _CheckedItemsKonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;

		public KonstantenSelectControl()
		{
			View = View.List;
			BackColor = SystemColors.Info;
			CheckBoxes = true;
		}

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
				if (_KonstanteViewList == null) _KonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;
				foreach (KonstanteItemView kItem in _KonstanteViewList)
				{
					ListViewItem li = new ListViewItem(kItem.Bezeichnung);
					li.Tag = kItem;
					Items.Add(li);
				}
				// New rows start unchecked; the stored checks are applied again by ID.
				CheckedItems = _CheckedItemsKonstanteViewList;
			}
		}

		public KonstanteItemView SelectedKonstante
		{
			get
			{
				if (SelectedItems.Count == 0) return null;
                        
				// Returns the item from the row's Tag; with several rows selected only the first
				// counts.
				return (KonstanteItemView)SelectedItems[0].Tag;
			}
			set
			{
				SelectedItems.Clear();
				foreach (ListViewItem li in Items)
				{
					// Selects the first row with a matching ID and scrolls it into view.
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
				// Reading refills the stored list from the rows' check marks, overwriting any list
				// returned earlier.
				_CheckedItemsKonstanteViewList.Clear();
				foreach (ListViewItem li in Items)
					if (li.Checked) _CheckedItemsKonstanteViewList.Add((KonstanteItemView)li.Tag);
				return _CheckedItemsKonstanteViewList;
			}
			set
			{
				_CheckedItemsKonstanteViewList = value;
				if (_CheckedItemsKonstanteViewList == null)
					_CheckedItemsKonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;
				foreach (ListViewItem li in Items)
				{
					// Each row is unchecked first, so after the set exactly the rows whose ID is
					// in the list are checked.
					li.Checked = false;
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

        public string CheckedItemsText
        {
            get
            {
                string strPnr = "";
                // Gives e.g. "3 7 " for checked Nummer 3 and 7, with a trailing space.
                foreach (KonstanteItemView pw in CheckedItems) strPnr += pw.Nummer + " ";
                return strPnr;
            }
            set
            {
                _CheckedItemsKonstanteViewList = DAL.Konstante.KonstanteViewList.Empty;
                // Parses space-separated numbers: "3 x  7" skips the empty piece and "x", then
                // checks every constant with Nummer 3 or 7, including all constants sharing the
                // same Nummer.
                string[] pnrs = value.Split(" ".ToCharArray());
                foreach (var s in pnrs)
                {
                    if (s == "") continue;

                    int pnr = 0;
                    try
                    {
                        pnr = int.Parse(s);
                    }
                    catch
                    {
                        continue;
                    }
                    // Matches against the currently shown list, so the list must be set before
                    // this text for the checks to take effect.
                    foreach (KonstanteItemView pw in _KonstanteViewList)
                        if (pw.Nummer == pnr) _CheckedItemsKonstanteViewList.Add(pw);
                }
                CheckedItems = _CheckedItemsKonstanteViewList;
            }
        }

    }
}
