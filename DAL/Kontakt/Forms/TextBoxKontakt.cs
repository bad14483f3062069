/*
 * Lets the user pick one address by typing a value of the search column or by choosing it in a
 * dialog over KontaktViewList. The shown address lives in _KontaktView, with _DefaultValue as
 * fallback. Every change goes through the KontaktView setter, which rewrites Text and the tooltip
 * and raises KontaktViewChanged. KontaktChanged is raised only from SetKontakt, that is from
 * Return, Escape or the dialog, and not when code assigns KontaktView.
 */
namespace DAL.Kontakt.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Common;
	using DAL.Common.Forms;
	using DAL.Kontakt;

	/// <summary>
	/// Eingabefeld einer Adresse, gesucht über die Spalte SearchColumn der KontaktViewList.
	/// Eingabetaste übernimmt die passende Adresse, F10 ("Übersicht") öffnet die Auswahl,
	/// Escape setzt den DefaultValue. KontaktView ist bindbar.
	/// </summary>
	public class TextBoxKontakt : System.Windows.Forms.TextBox
	{
		private System.Windows.Forms.MenuItem MenuItemSearch=null;
		private System.Windows.Forms.ToolTip KontaktToolTip = new ToolTip();

		/// <summary>
		/// When true, unmatched typed text stays after leaving the box, and Return without a match
		/// does not open the dialog.
		/// </summary>
		public bool AllowNewKontaktnummer = false;
		private KontaktItemView _DefaultValue = null;
		private KontaktItemView _KontaktView = null;
		private KontaktViewListSortColumns _SearchColumn = KontaktViewListSortColumns.KontaktNummer;

		/// <summary>
		/// This must be set before Return or F10 can search; while it is null, both do nothing.
		/// </summary>
		public KontaktViewList KontaktViewList = null;

		public event EventHandler KontaktChanged;
		public event EventHandler KontaktViewChanged;

		public TextBoxKontakt()
		{
			MenuItemSearch = new System.Windows.Forms.MenuItem("Übersicht", new System.EventHandler(this.SearchKontakt_Click), Shortcut.F10);
		}

		public KontaktViewListSortColumns SearchColumn
		{
			get { return _SearchColumn; }
			set
			{
				_SearchColumn = value;
				// Numbers are right-aligned, and Text is rebuilt so the same address shows through
				// the new column.
				this.TextAlign = (value == KontaktViewListSortColumns.KontaktNummer) ? HorizontalAlignment.Right : HorizontalAlignment.Left;
				this.Text = GetTextValue();
			}
		}

		public KontaktItemView KontaktView
		{
			// When there is no own value the default is shown, so setting KontaktView to null with
			// a DefaultValue set still displays the default.
			get { return (_KontaktView != null) ? _KontaktView : _DefaultValue; }
			set
			{
				_KontaktView = value;
				this.Text = GetTextValue();
				KontaktToolTip.SetToolTip(this, KontaktView == null ? "" : KontaktView.ToString());
				if (KontaktViewChanged != null) KontaktViewChanged(this, EventArgs.Empty);
			}
		}

		public KontaktItemView DefaultValue
		{
			get { return _DefaultValue; }
			set
			{
				_DefaultValue = value;
				// Assigning null again refreshes Text and the tooltip to the new default and
				// raises KontaktViewChanged. When an own value is set it hides the default, so
				// nothing changes.
				if (_KontaktView == null) this.KontaktView = null;
			}
		}

		private string GetTextValue()
		{
			KontaktItemView kiv = KontaktView;
			if (kiv == null) return "";
			switch (_SearchColumn)
			{
				// Number 0 shows as an empty box.
				case KontaktViewListSortColumns.KontaktNummer: return (kiv.Nummer == 0) ? "" : kiv.Nummer.ToString();
				case KontaktViewListSortColumns.MatchCode: return kiv.MatchCode;
				case KontaktViewListSortColumns.Zuname: return kiv.Zuname;
				case KontaktViewListSortColumns.Vorname: return kiv.Vorname;
				case KontaktViewListSortColumns.PLZ: return kiv.PLZ;
				case KontaktViewListSortColumns.Ort: return kiv.Ort;
			}
			return kiv.ToString();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			SortedContextMenu menu = new SortedContextMenu(this.Parent);
			menu.AddMenuItem(this.MenuItemSearch);
			this.ContextMenu = menu.CreateContextMenu();
			base.OnGotFocus(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// In the number column only digits and control characters such as Backspace get
			// through; setting e.Handled drops the rest.
			if (_SearchColumn == KontaktViewListSortColumns.KontaktNummer)
				e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			// Throws away unmatched typing by restoring the text of the current address.
			if (!AllowNewKontaktnummer) this.Text = GetTextValue();
		}

		public virtual void SearchKontakt_Click(object sender, System.EventArgs e)
		{
			if (this.KontaktViewList == null) return;

			// The list is sorted by the search column before the dialog shows it, and the row
			// found for the current text is preselected.
			this.KontaktViewList.SortColumn = _SearchColumn;
			KontaktSelectDialog selectDialog = new KontaktSelectDialog();
			selectDialog.DALItemListView.DALItemViewList = this.KontaktViewList;
			selectDialog.SelectedRow = this.KontaktViewList.IndexOf(_SearchColumn, this.Text, false);
			if (selectDialog.ShowDialog() == DialogResult.OK)
				SetKontakt((KontaktItemView)selectDialog.DALItemListView.SelectedDALItemView);
		}

		private void SetKontakt(KontaktItemView Kontakt)
		{
			// Setting the property raises KontaktViewChanged first. KontaktChanged follows with
			// the address in KontaktChangedEventArgs, which handlers cast e to.
			this.KontaktView = Kontakt;
			if (this.KontaktChanged != null) this.KontaktChanged(this, new KontaktChangedEventArgs(this.KontaktView));
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape && _DefaultValue != null)
				SetKontakt(_DefaultValue);
			// Return acts only when the text differs from what the current address shows, for
			// example typing 42 over a box that shows 17.
			if (keyData == Keys.Return && this.KontaktViewList != null && this.Text != GetTextValue())
			{
				if (this.Text == "" && _DefaultValue != null)
					SetKontakt(_DefaultValue);
				else
				{
					// A found row becomes the address. Without a match the dialog opens, unless
					// new numbers are allowed, in which case the typed text just stays.
					int row = this.KontaktViewList.IndexOf(_SearchColumn, this.Text, true);
					if (row != -1)
						SetKontakt((KontaktItemView)this.KontaktViewList[row]);
					else if (!this.AllowNewKontaktnummer)
						this.SearchKontakt_Click(this, null);
				}
			}
			return base.ProcessDialogKey(keyData);
		}
	}

	/// <summary>
	/// Auswahl einer Adresse aus einer KontaktViewList.
	/// </summary>
	internal class KontaktSelectDialog : DALItemViewSelectDialog
	{
		public KontaktSelectDialog() : base(typeof(KontaktListView))
		{
		}
	}

	internal class KontaktListView : DALItemListView
	{
		private static DALItemListViewColumn[] KontaktListViewColumns = new DALItemListViewColumn[]
		{
			new DALItemListViewColumn("Nummer", 60, KontaktViewListSortColumns.KontaktNummer, HorizontalAlignment.Right, typeof(KontaktItemView), "Nummer"),
			new DALItemListViewColumn("Matchcode", 100, KontaktViewListSortColumns.MatchCode, typeof(KontaktItemView), "MatchCode"),
			new DALItemListViewColumn("Zuname", 140, KontaktViewListSortColumns.Zuname, typeof(KontaktItemView), "Zuname"),
			new DALItemListViewColumn("Vorname", 100, KontaktViewListSortColumns.Vorname, typeof(KontaktItemView), "Vorname"),
			new DALItemListViewColumn("PLZ", 60, KontaktViewListSortColumns.PLZ, typeof(KontaktItemView), "PLZ"),
			new DALItemListViewColumn("Ort", 120, KontaktViewListSortColumns.Ort, typeof(KontaktItemView), "Ort")
		};

		public KontaktListView() : base(KontaktListViewColumns)
		{
		}
	}
}
