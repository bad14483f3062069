/*
 * Lists form text configuration records in three columns: slot label, language and stored text.
 * Assigning KonfigurationViewList rebuilds all rows, stores each view in its row's Tag and
 * reapplies the checked state from the stored checked list. SelectedFormularText and CheckedItems
 * read and write selection and check marks by comparing record IDs against those Tags.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Teslab.Globalisierung;

using Rule = DAL.Common.ADO.WhereRule;
using BoolOp = DAL.Common.ADO.WhereBool;
using RuleOp = DAL.Common.ADO.WhereOp;

using DAL.Common;
using DAL.Common.Forms;
using DAL.Stammdaten;

namespace DAL.Konfiguration.Forms
{
	public class FremdSprachenFormularTexteListView : ListView
	{
		private KonfigurationViewList _KonfigurationViewList = null;
		private KonfigurationViewList _CheckedItemsKonfigurationViewList = null;
		private DAL.Firmendaten.FirmenDaten _Firmendaten = null;
	
		public FremdSprachenFormularTexteListView()
		{
		}
	
		public DAL.Firmendaten.FirmenDaten Firmendaten
		{
			set
			{
				_Firmendaten = value;
			}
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
				
				if ( _KonfigurationViewList == null ) return;
				
				foreach(KonfigurationItemView k in _KonfigurationViewList)
				{
					ListViewItem i = new ListViewItem();
					
					// Nummer is split the same way as in the editing control. For example, 2102
					// shows language 2 and form block 102.
					int sprache =  k.Nummer/1000;
					int nummer = k.Nummer%1000;

					if ( k.Kennung == KonfigurationKennung.Werbetext ) 
						i.Text = k.StandardFormularText(0);
					else
					{
						if ( nummer < 100  ) 
							i.Text = "Formulartext bei " + k.StandardFormularText(nummer);
						else
							i.Text = "Formularblock: " + k.StandardFormularText(nummer);
					}

					// Without company data only the language number is shown, for example "2".
					if ( _Firmendaten == null ) 
						i.SubItems.Add(sprache.ToString());
					else
						i.SubItems.Add(((FirmenStammdaten)_Firmendaten).SprachenText(sprache));
					
					i.SubItems.Add(k.Wert);
					
					i.Tag = k;
					Items.Add(i);
				}
				
				// Re-marks the rows whose IDs appear in the previously assigned checked list. With
				// no such list, nothing is checked.
				CheckedItems = _CheckedItemsKonfigurationViewList;
			}
		}
		
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Columns.Clear();
			Columns.Add("Textblock", 200, HorizontalAlignment.Left);
			Columns.Add("Sprache", 100, HorizontalAlignment.Left);
			Columns.Add("verwendeter Text", 350, HorizontalAlignment.Left);
			
			// Items may have been assigned before the columns existed, so the rows are rebuilt
			// once the columns are in place.
			KonfigurationViewList = _KonfigurationViewList;
		}
	
		public KonfigurationItemView SelectedFormularText
		{
			get
			{
				if ( _KonfigurationViewList == null ) return null;
				if ( SelectedItems.Count == 0 ) return null;
				
				// Only the first selected row is returned.
				return (KonfigurationItemView) SelectedItems[0].Tag;
			}
			set
			{
				SelectedItems.Clear();
				
				foreach(ListViewItem i in Items)
				{
					// Only the first row with a matching ID is selected and scrolled into view.
					// With no match, nothing stays selected.
					if ( ((KonfigurationItemView) i.Tag).ID != value.ID ) continue;
					i.Selected = true;
					EnsureVisible(i.Index);
					break;
				}
			}
		}

		public KonfigurationViewList CheckedItems
		{
			get
			{
				if ( _CheckedItemsKonfigurationViewList == null ) return null;
				// The stored list object is cleared and refilled from the current check marks. The
				// returned list is therefore the same instance that was passed in through the
				// setter.
				_CheckedItemsKonfigurationViewList.Clear();
				foreach(ListViewItem i in Items)
				{
					KonfigurationItemView k = (KonfigurationItemView) i.Tag;
					if ( i.Checked ) _CheckedItemsKonfigurationViewList.DALItemViewTable.Rows.Add(k.ID, KonfigurationItem.Kennungen[k.Kennung], k.Bezeichnung, k.Wert, k.Nummer);
				}
				return _CheckedItemsKonfigurationViewList;
			}
			set
			{
				_CheckedItemsKonfigurationViewList = value;
				if ( _CheckedItemsKonfigurationViewList == null ) return;
				
				foreach(ListViewItem i in Items)
				{
					Guid id = ((KonfigurationItemView) i.Tag).ID;
					
					foreach(KonfigurationItemView k in _CheckedItemsKonfigurationViewList)
					{
						if ( k.ID != id ) continue;
						i.Checked = true;
						break;
					}
				}
				
				Invalidate();
			}
		}
	}
}
