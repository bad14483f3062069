// Stand-in für das Steuerelement Teslab.OwnerDataListView der Teslab-Bibliothek (nicht im Projekt).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teslab.OwnerDataListView
{
	/// <summary>
	/// Virtuelle ListView (Detailansicht, ganze Zeile markiert): die Zeilen hält nicht die ListView,
	/// die abgeleitete Klasse liefert ihre Texte über GetItemText.
	/// </summary>
	public class OwnerDataListView : ListView
	{
		public event EventHandler LButtonDblClick;

		public OwnerDataListView()
		{
			View = View.Details;
			FullRowSelect = true;
			HideSelection = false;
			MultiSelect = false;
			VirtualMode = true;
		}

		#region Properties
		public int ItemCount
		{
			get { return VirtualListSize; }
			set
			{
				SelectedIndices.Clear();
				VirtualListSize = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Die gewählte Zeile, -1 für keine. Außerhalb der Liste bleibt die Auswahl unverändert.
		/// </summary>
		public int SelectedItem
		{
			get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
			set
			{
				if (value < -1 || value >= VirtualListSize || value == SelectedItem) return;
				if (value == -1)
				{
					SelectedIndices.Clear();
					return;
				}
				Items[value].Selected = true;
				FocusedItem = Items[value];
				EnsureVisible(value);
			}
		}

		/// <summary>
		/// Hintergrundfarbe; wie bei der Fensterfarbe zählt der Alphawert nicht.
		/// </summary>
		public Color BkColor
		{
			get { return BackColor; }
			set { BackColor = Color.FromArgb(255, value); }
		}

		public ImageList ImageList
		{
			get { return SmallImageList; }
			set { SmallImageList = value; }
		}
		#endregion

		#region Methoden
		protected virtual string GetItemText(int Item, int Column)
		{
			return "";
		}

		protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
		{
			ListViewItem item = new ListViewItem(GetItemText(e.ItemIndex, 0));
			for (int c = 1; c < Columns.Count; c++)
				item.SubItems.Add(GetItemText(e.ItemIndex, c));
			e.Item = item;
			base.OnRetrieveVirtualItem(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (e.Button == MouseButtons.Left && LButtonDblClick != null) LButtonDblClick(this, EventArgs.Empty);
		}
		#endregion
	}
}
