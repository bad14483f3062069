/*
 * TextBox subclass for entering a header by its Verwaltungsnummer, looked up in KopfzeileViewList
 * on Return. The chosen header, or DefaultValue when none is set, drives the text and a tooltip
 * showing the header's ToString text. Letters, punctuation and separators are rejected while
 * typing.
 */
namespace DAL.Auftrag.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Auftrag;

	/// <summary>
	/// Eingabe einer Kopfzeile über ihre Verwaltungsnummer; Return sucht sie in der KopfzeileViewList.
	/// </summary>
	public class TextBoxKopfzeile : System.Windows.Forms.TextBox
	{
		private System.Windows.Forms.ToolTip KopfzeileToolTip = new ToolTip();

		private KopfzeileItemView _KopfzeileItemView = null;
		private KopfzeileItemView _DefaultValue = null;

		public KopfzeileViewList KopfzeileViewList = null;
		public KopfzeileViewListSortColumns SearchColumn = KopfzeileViewListSortColumns.Verwaltungsnummer;

		public KopfzeileItemView KopfzeileItemView
		{
			get
			{
				if (_KopfzeileItemView != null) return _KopfzeileItemView;
				else return this.DefaultValue;
			}
			set
			{
				_KopfzeileItemView = value;
				// A null value leaves the previous text in place; only the tooltip is cleared.
				if (value != null) this.Text = value.Verwaltungsnummer.ToString();
				KopfzeileToolTip.SetToolTip(this, value == null ? "" : value.ToString());
			}
		}

		public KopfzeileItemView DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				_DefaultValue = value;
				// Shows the new default only while no header has been set explicitly.
				if (this._KopfzeileItemView == null) this.KopfzeileItemView = this._DefaultValue;
			}
		}

		/// <summary>
		/// Verwaltungsnummer der gewählten Kopfzeile, -1 ohne Kopfzeile.
		/// </summary>
		public int Verwaltungsnummer
		{
			get
			{
				// Returns -1 only when there is neither a header nor a default.
				return (this.KopfzeileItemView == null) ? -1 : this.KopfzeileItemView.Verwaltungsnummer;
			}
			set
			{
				// Without a list, the selection is cleared; otherwise the header is looked up by
				// SearchColumn and the given number.
				this.KopfzeileItemView = (this.KopfzeileViewList == null) ? null :
					(KopfzeileItemView)this.KopfzeileViewList[this.KopfzeileViewList.IndexOf(this.SearchColumn, value, true)];
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// The base handler runs first; letters, punctuation (including '-') and separators are
			// then marked handled so they are not inserted. For example, typing "12a" leaves "12".
			e.Handled = char.IsLetter(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsSeparator(e.KeyChar);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Unmatched text keeps the previous header selected; the key is always passed on to
			// the base.
			if (keyData == Keys.Return && this.KopfzeileViewList != null)
			{
				int row = this.KopfzeileViewList.IndexOf(this.SearchColumn, this.Text, true);
				if (row != -1) this.KopfzeileItemView = (KopfzeileItemView)this.KopfzeileViewList[row];
			}
			return base.ProcessDialogKey(keyData);
		}
	}
}
