/*
 * Shows configuration records as a checkbox list labelled by Bezeichnung. Each row's Tag holds its
 * view, so selection can be read back and set by record ID. Assigning null is replaced by
 * KonfigurationViewList.Empty, the value the field also starts with.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Teslab.Globalisierung;

using DAL.Common;
using DAL.Stammdaten;
using DAL.Masterdaten;
using DAL.Auftragsbearbeitung;
using DAL.Konstante.Forms;

namespace DAL.Konfiguration.Forms
{
	public class FremdSprachenFormularTexteSelectControl : ListView
	{
		private KonfigurationViewList _KonfigurationViewList = DAL.Konfiguration.KonfigurationViewList.Empty;
		private KonfigurationViewList _CheckedItemsKonfigurationViewList = DAL.Konfiguration.KonfigurationViewList.Empty;
	
		public FremdSprachenFormularTexteSelectControl()
		{
			View = View.List;
			this.BackColor = SystemColors.Info;
			CheckBoxes = true;
		}

		public KonfigurationViewList KonfigurationViewList
		{
			get
			{
				return _KonfigurationViewList;
			}
			set
			{
				_KonfigurationViewList = value;
				Items.Clear();
				
				if ( _KonfigurationViewList == null ) _KonfigurationViewList = DAL.Konfiguration.KonfigurationViewList.Empty;
				
				foreach(KonfigurationItemView k in _KonfigurationViewList)
				{
					ListViewItem i = new ListViewItem(k.Bezeichnung);
					i.Tag = k;
					Items.Add(i);
				}
			}
		}
	
		public KonfigurationItemView SelectedFormularText
		{
			get
			{
				if ( SelectedItems.Count == 0 ) return null;
				
				return (KonfigurationItemView) SelectedItems[0].Tag;
			}
			set
			{
				SelectedItems.Clear();
				
				foreach(ListViewItem i in Items)
				{
					// Selects only the first row whose ID matches and scrolls it into view.
					if ( ((KonfigurationItemView) i.Tag).ID != value.ID ) continue;
					i.Selected = true;
					EnsureVisible(i.Index);
					break;
				}
			}
		}
	}
}
