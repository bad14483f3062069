/*
 * A WinForms text box that edits one article item from an article view list and shows the field
 * chosen by SearchColumn. Setting ArtikelItemView writes that field into Text and the full item
 * into the tooltip, and DefaultValue stands in while no item is set. The context-menu entry (F10),
 * or Return on an unknown number, opens a modal selection dialog over the filtered list if one is
 * set, otherwise the full list. A confirmed choice sets the item and raises ArtikelChanged. In
 * article-number mode, typing is limited to non-letter keys, and Leave or Return can cancel
 * pending edits on the box's data bindings.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Common;
	using DAL.Common.Forms;
	using DAL.Artikel;
	using DAL.Artikel.Forms;

	public class TextBoxArtikel : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Built once in the constructor and added to a freshly built context menu on every focus.
		/// </summary>
		private System.Windows.Forms.MenuItem MenuItemSearch=null;
		private System.Windows.Forms.ToolTip AktikelToolTip = new ToolTip();

		public bool AllowNewArtikelnummer = false;
		/// <summary>
		/// Fallback item: the ArtikelItemView getter returns it while no item is set, and Escape
		/// and Return on empty text restore it.
		/// </summary>
		public ArtikelItemView _DefaultValue = null;
		private ArtikelItemView _ArtikelItemView=null;
		private ArtikelViewListSortColumns _SearchColumn = ArtikelViewListSortColumns.ArtikelNummer;
		
		public ArtikelViewList ArtikelViewList=null;
		/// <summary>
		/// When not null, the search dialogs show this list instead of ArtikelViewList; the number
		/// lookups on Return and Leave still use ArtikelViewList.
		/// </summary>
		public ArtikelViewList FilteredArtikelViewList=null;
	
		/// <summary>
		/// True only while a selection dialog is shown modally.
		/// </summary>
		public bool SearchDialogVisible = false;
		

		public TextBoxArtikel()
		{
			AktikelToolTip.AutoPopDelay = 5000;
			AktikelToolTip.InitialDelay = 500;
			AktikelToolTip.ReshowDelay = 500;
			AktikelToolTip.ShowAlways = true;
			MenuItemSearch = new System.Windows.Forms.MenuItem("Übersicht",new System.EventHandler(this.SearchArtikel_Click),Shortcut.F10);
			// Goes through the setters so Text and tooltip start empty and the article-number
			// alignment, casing and length are applied.
			this.ArtikelItemView = null;
			this.SearchColumn = ArtikelViewListSortColumns.ArtikelNummer;
		}
		
		public ArtikelViewListSortColumns SearchColumn
		{
			get
			{
				return _SearchColumn;
			}
			set
			{
				_SearchColumn = value;
				// Each mode sets alignment, casing and MaxLength to fit its field, with numeric
				// fields right-aligned; an enum value not listed keeps the previous settings.
				switch (_SearchColumn)
				{
					case ArtikelViewListSortColumns.ArtikelNummer :
						this.TextAlign = HorizontalAlignment.Right;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 9;
						break;
					case ArtikelViewListSortColumns.MatchCode :
						this.TextAlign = HorizontalAlignment.Left;
						this.CharacterCasing = CharacterCasing.Upper;
						this.MaxLength = 45;
						break;
					case ArtikelViewListSortColumns.Bezeichnung :
						this.TextAlign = HorizontalAlignment.Left;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = int.MaxValue;
						break;
					case ArtikelViewListSortColumns.ArtikelCode :
						this.TextAlign = HorizontalAlignment.Left;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 20;
						break;
					case ArtikelViewListSortColumns.ArtikelCodeNummer :
						this.TextAlign = HorizontalAlignment.Right;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 10;
						break;
					case ArtikelViewListSortColumns.ArtikelCodeColorit :
						this.TextAlign = HorizontalAlignment.Right;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 5;
						break;
					case ArtikelViewListSortColumns.ArtikelCodeSize :
						this.TextAlign = HorizontalAlignment.Right;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 5;
						break;
				}
			}
		}

		public event EventHandler ArtikelChanged;

		protected override void OnGotFocus(EventArgs e)
		{
			// The menu is rebuilt from the parent on each focus, so the search entry is combined
			// with whatever items the sorted menu gathers.
			SortedContextMenu menu = new SortedContextMenu(this.Parent);

			menu.AddMenuItem(this.MenuItemSearch);
			this.ContextMenu = menu.CreateContextMenu();
			
			base.OnGotFocus (e);
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
			
			// Only article-number mode touches bound data on leave.
			if (this.SearchColumn!=ArtikelViewListSortColumns.ArtikelNummer) 
				return;
			
			// With new numbers allowed, text not found in the list is kept as a possible new
			// number, so the pending edit stays open.
			if (this.AllowNewArtikelnummer) 
			{ 
				int row = (int)this.ArtikelViewList.IndexOf(ArtikelViewListSortColumns.ArtikelNummer,this.Text,true);
				if (row==-1) return;
			}
			
			if (this.SearchColumn == ArtikelViewListSortColumns.ArtikelNummer) 
			{
				// In every other case each binding's pending edit is discarded, so the bound
				// object keeps its last committed values.
				foreach (System.Windows.Forms.Binding bind in this.DataBindings) 
				{
					bind.BindingManagerBase.CancelCurrentEdit();
				}
			}
			
		}
			
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);


			if (this.SearchColumn!=ArtikelViewListSortColumns.ArtikelNummer) 
				return;
			
			// Digits and control keys such as Backspace pass; letters, punctuation and spaces are
			// swallowed, so typing "12a" leaves "12".
			if((char.IsLetter(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsSeparator(e.KeyChar)) )
			{
				e.Handled=true;
			}
			else
			{
				e.Handled=false;
			}
		}

		private string GetTextValue()
		{
			// Reads the backing field rather than the getter, so the text is empty when no item
			// has been assigned.
			if (this._ArtikelItemView==null) return "";
			
			switch (this._SearchColumn)
			{
				case ArtikelViewListSortColumns.ArtikelNummer :
					return _ArtikelItemView.ArtikelnummerView.ToString();
				case ArtikelViewListSortColumns.MatchCode :
					return _ArtikelItemView.MatchCode;
				case ArtikelViewListSortColumns.Bezeichnung :
					return _ArtikelItemView.Bezeichnung;
				case ArtikelViewListSortColumns.ArtikelCode :
					return _ArtikelItemView.ArtikelCode;
				case ArtikelViewListSortColumns.ArtikelCodeNummer :
					return _ArtikelItemView.ArtikelCodeNummer.ToString();
				case ArtikelViewListSortColumns.ArtikelCodeColorit :
					return _ArtikelItemView.ArtikelCodeColorit.ToString();
				case ArtikelViewListSortColumns.ArtikelCodeSize :
					return _ArtikelItemView.ArtikelCodeSize.ToString();
			}
			return "";
		}

		public ArtikelItemView ArtikelItemView
		{
			get
			{	
				// The getter can return a non-null default while the backing field is still null.
				if (_ArtikelItemView!=null) return _ArtikelItemView;
				else return this.DefaultValue;
			}
			set
			{
				_ArtikelItemView = value;

				// Text follows the current SearchColumn mode; the tooltip shows the item's full
				// string form, or nothing for null.
				this.Text = this.GetTextValue();
				AktikelToolTip.SetToolTip(this, _ArtikelItemView == null ? "" : _ArtikelItemView.ToString());
			}
		}

		public ArtikelItemView DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				_DefaultValue = value;
				// The default is adopted only when no item is set, so an existing choice is not
				// overwritten.
				if (this._ArtikelItemView==null) this.ArtikelItemView = this._DefaultValue;
			}
		}

		public virtual void SearchArtikel_Click(object sender, System.EventArgs e)
		{
			if (this.ArtikelViewList == null) return;

			// Both lists are sorted by the search column so dialog rows are ordered by the field
			// being edited.
			this.ArtikelViewList.SortColumn = this._SearchColumn;
			if (this.FilteredArtikelViewList!=null) this.FilteredArtikelViewList.SortColumn = this._SearchColumn;
			DialogResult result;
			string searchText = this.Text;
			
		
			switch (_SearchColumn)
			{
				case ArtikelViewListSortColumns.ArtikelNummer :
				case ArtikelViewListSortColumns.MatchCode :
				case ArtikelViewListSortColumns.Bezeichnung :
				case ArtikelViewListSortColumns.ArtikelCode :
                    DisEnabledArtikelSelectDialog selectDialog = new DisEnabledArtikelSelectDialog();
					if (this.FilteredArtikelViewList!=null) selectDialog.ArtikelViewList=this.FilteredArtikelViewList; else selectDialog.ArtikelViewList=this.ArtikelViewList;
					// Preselects the row IndexOf finds for the current text in the search column;
					// this lookup passes false where the number lookups pass true.
					selectDialog.SelectedRow = selectDialog.ArtikelViewList.IndexOf(this._SearchColumn,searchText,false);

					SearchDialogVisible=true;
					result = selectDialog.ShowDialog();
					SearchDialogVisible=false;
					
					if (result == DialogResult.OK)
					{
						this.ArtikelItemView = selectDialog.SelectedArtikelView;
						this.FireArtikelChanged(new ArtikelChangedEventArgs(selectDialog.SelectedArtikelView));
					}
					break;
				case ArtikelViewListSortColumns.ArtikelCodeNummer :
				case ArtikelViewListSortColumns.ArtikelCodeColorit :
				case ArtikelViewListSortColumns.ArtikelCodeSize :
                    // The split-code fields use their own dialog; the flow is otherwise the same
                    // as above.
                    DisEnabledArtikelCodeSplitSelectDialog codeSelectDialog = new DisEnabledArtikelCodeSplitSelectDialog();
					if (this.FilteredArtikelViewList!=null) codeSelectDialog.ArtikelViewList=this.FilteredArtikelViewList; else codeSelectDialog.ArtikelViewList=this.ArtikelViewList;
					codeSelectDialog.SelectedRow = codeSelectDialog.ArtikelViewList.IndexOf(this._SearchColumn,searchText,false);
					
					SearchDialogVisible=true;
					result = codeSelectDialog.ShowDialog();
					SearchDialogVisible=false;

					if (result == DialogResult.OK)
					{
						this.ArtikelItemView=codeSelectDialog.SelectedArtikelView;
						this.FireArtikelChanged(new ArtikelChangedEventArgs(codeSelectDialog.SelectedArtikelView));
					}
					break;
			}
		}

		private void FireArtikelChanged(ArtikelChangedEventArgs e)
		{
			if (this.ArtikelChanged != null) 
				this.ArtikelChanged(this, e);
		}


		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				// Escape restores DefaultValue, else the first list entry, else null, and fires
				// the event even if the item is unchanged; control then falls through to base
				// handling.
				this.ArtikelItemView = (this.DefaultValue!=null ? this.DefaultValue : (this.ArtikelViewList!=null ? (ArtikelItemView)this.ArtikelViewList[0] : null));
				FireArtikelChanged(new ArtikelChangedEventArgs(this.ArtikelItemView));
			}
			if ((keyData == Keys.Return) && (this._SearchColumn==ArtikelViewListSortColumns.ArtikelNummer ))
			{
				// Return on text that already equals the current item's number goes straight to
				// base handling without raising the event.
				if ((this.ArtikelItemView != null) && (this.Text == this.ArtikelItemView.ArtikelnummerView) ) return base.ProcessDialogKey (keyData);
				
				// Empty text with no default discards pending binding edits and reports the key as
				// handled.
				if (this.Text == "" && (this.DefaultValue == null))
				{
					foreach (System.Windows.Forms.Binding bind in this.DataBindings) {
						bind.BindingManagerBase.CancelCurrentEdit();
					}
					return true;
				}
				
				// Empty text with a default restores the default and announces it.
				if (this.Text == "")
				{
					this.ArtikelItemView = this.DefaultValue;
					FireArtikelChanged(new ArtikelChangedEventArgs(this.ArtikelItemView));
				}
				else
				{
					// Looks up the typed number; if text "1234" matches a row, that row becomes
					// the item, while a miss either reports the raw text or opens the search
					// dialog.
					int row=(int)this.ArtikelViewList.IndexOf(ArtikelViewListSortColumns.ArtikelNummer,this.Text,true);
					if (row!=-1)
					{
						this.ArtikelItemView = (ArtikelItemView)this.ArtikelViewList[row];
						FireArtikelChanged(new ArtikelChangedEventArgs(this.ArtikelItemView));
					} 
					else
					{
						// The event args here carry the typed text rather than an item, so
						// handlers must cope with both forms.
						if (this.AllowNewArtikelnummer) FireArtikelChanged(new ArtikelChangedEventArgs(this.Text));						
						else this.SearchArtikel_Click(this,null);
					}
				}
			}
			return base.ProcessDialogKey (keyData);
		}
	}
}
