/*
 * Text box for choosing an article batch from an ArtikelBatchnummerViewList, working like the
 * article text box but with three search columns: ArtikelNummer, MatchCode and Bezeichnung. The
 * column sets the layout and picks which field of the chosen view is shown. In article-number
 * mode, Return looks up the typed number and raises ArtikelbatchnummerChanged. Escape resets to
 * the default or the first row, and F10 opens a batch-number select dialog.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Common;
	using DAL.Common.Forms;
	using DAL.Artikel;
	using DAL.Artikel.Forms;

	public class TextBoxArtikelbatchnummer : System.Windows.Forms.TextBox
	{
		private System.Windows.Forms.MenuItem MenuItemSearch=null;
		private System.Windows.Forms.ToolTip AktikelToolTip = new ToolTip();

		/// <summary>
		/// When true, Return on a number missing from the list raises the change event with only
		/// the typed text; otherwise the search dialog opens.
		/// </summary>
		public bool AllowNewArtikelnummer = false;
		/// <summary>
		/// Public field: writing it directly skips the setter that shows the default in an empty
		/// box.
		/// </summary>
		public ArtikelBatchnummerItemView _DefaultValue = null;
		private ArtikelBatchnummerItemView _ArtikelBatchnummerItemView = null;
		private	ArtikelBatchnummerViewListSortColumns _SearchColumn = ArtikelBatchnummerViewListSortColumns.ArtikelNummer;
		
		public ArtikelBatchnummerViewList ArtikelBatchnummerViewList=null;
		public ArtikelBatchnummerViewList FilteredArtikelBatchnummerViewList=null;
	
		/// <summary>
		/// True only while the select dialog is shown.
		/// </summary>
		public bool SearchDialogVisible = false;

		public TextBoxArtikelbatchnummer()
		{
			AktikelToolTip.AutoPopDelay = 5000;
			AktikelToolTip.InitialDelay = 500;
			AktikelToolTip.ReshowDelay = 500;
			AktikelToolTip.ShowAlways = true;
			MenuItemSearch = new System.Windows.Forms.MenuItem("Übersicht",new System.EventHandler(this.SearchArtikelbatchnummer_Click),Shortcut.F10);
			this.ArtikelBatchnummerItemView = null;
			this.SearchColumn = ArtikelBatchnummerViewListSortColumns.ArtikelNummer;
		}
		
		public ArtikelBatchnummerViewListSortColumns SearchColumn
		{
			get
			{
				return _SearchColumn;
			}
			set
			{
				_SearchColumn = value;
				// ArtikelNummer is right-aligned with at most 9 characters, MatchCode is upper
				// case with up to 45, and Bezeichnung has no practical limit.
				switch (_SearchColumn)
				{
					case ArtikelBatchnummerViewListSortColumns.ArtikelNummer :
						this.TextAlign = HorizontalAlignment.Right;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = 9;
						break;
					case ArtikelBatchnummerViewListSortColumns.MatchCode :
						this.TextAlign = HorizontalAlignment.Left;
						this.CharacterCasing = CharacterCasing.Upper;
						this.MaxLength = 45;
						break;
					case ArtikelBatchnummerViewListSortColumns.Bezeichnung :
						this.TextAlign = HorizontalAlignment.Left;
						this.CharacterCasing = CharacterCasing.Normal;
						this.MaxLength = int.MaxValue;
						break;
				}
			}
		}
		
		public event EventHandler ArtikelbatchnummerChanged;

		protected override void OnGotFocus(EventArgs e)
		{
			// The context menu is recreated on each focus with the F10 search item.
			SortedContextMenu menu = new SortedContextMenu(this.Parent);

			menu.AddMenuItem(this.MenuItemSearch);
			this.ContextMenu = menu.CreateContextMenu();
			
			base.OnGotFocus (e);
		}
		
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);


			if (this.SearchColumn!=ArtikelBatchnummerViewListSortColumns.ArtikelNummer) 
				return;
			
			// In number mode, letters, punctuation and separators are swallowed, while digits and
			// control keys pass.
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
			// Reads the stored view rather than the getter, so a null view shows as empty text.
			if (this._ArtikelBatchnummerItemView==null) return "";
			
			switch (this._SearchColumn)
			{
				case ArtikelBatchnummerViewListSortColumns.ArtikelNummer :
					return _ArtikelBatchnummerItemView.ArtikelnummerView.ToString();
				case ArtikelBatchnummerViewListSortColumns.MatchCode :
					return _ArtikelBatchnummerItemView.MatchCode;
				case ArtikelBatchnummerViewListSortColumns.Bezeichnung :
					return _ArtikelBatchnummerItemView.Bezeichnung;
			}
			return "";
		}

		public ArtikelBatchnummerItemView ArtikelBatchnummerItemView
		{
			get
			{	
				// A null stored view falls back to DefaultValue.
				if (_ArtikelBatchnummerItemView!=null) return _ArtikelBatchnummerItemView;
				else return this.DefaultValue;
			}
			set
			{
				_ArtikelBatchnummerItemView = value;

				this.Text = this.GetTextValue();
				AktikelToolTip.SetToolTip(this, _ArtikelBatchnummerItemView == null ? "" : _ArtikelBatchnummerItemView.ToString());
			}
		}

		public ArtikelBatchnummerItemView DefaultValue
		{
			get
			{
				return _DefaultValue;
			}
			set
			{
				_DefaultValue = value;
				// Only an empty box takes the default; a chosen batch stays.
				if (this._ArtikelBatchnummerItemView==null) this.ArtikelBatchnummerItemView = this._DefaultValue;
			}
		}

		public virtual void SearchArtikelbatchnummer_Click(object sender, System.EventArgs e)
		{
			if (this.ArtikelBatchnummerViewList == null) return;

            DisEnabledArtikelBatchnummerSelectDialog selectDialog = new DisEnabledArtikelBatchnummerSelectDialog();
			selectDialog.ArtikelBatchnummerViewList = this.ArtikelBatchnummerViewList;

			// The flag is true only while ShowDialog blocks.
			SearchDialogVisible=true;
			DialogResult result = selectDialog.ShowDialog();
			SearchDialogVisible=false;

		}

		private void FireArtikelbatchnummerChanged(ArtikelBatchnummerChangedEventArgs e)
		{
			if (this.ArtikelbatchnummerChanged != null) 
				this.ArtikelbatchnummerChanged(this, e);
		}


		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape picks the default, or else the first list row, or else null. It raises the
			// change event, then continues to the base handling.
			if (keyData == Keys.Escape)
			{
				this.ArtikelBatchnummerItemView = (this.DefaultValue!=null ? this.DefaultValue : (this.ArtikelBatchnummerViewList!=null ? (ArtikelBatchnummerItemView)this.ArtikelBatchnummerViewList[0] : null));
				FireArtikelbatchnummerChanged(new ArtikelBatchnummerChangedEventArgs(this.ArtikelBatchnummerItemView));
			}
			// Return in number mode: text equal to the current view's number passes through. Empty
			// text cancels the binding edits when there is no default, or restores the default
			// when there is one. Any other text is looked up exactly and selected, or else handled
			// as a new number or a search.
			if ((keyData == Keys.Return) && (this._SearchColumn==ArtikelBatchnummerViewListSortColumns.ArtikelNummer ))
			{
				if ((this.ArtikelBatchnummerItemView != null) && (this.Text == this.ArtikelBatchnummerItemView.ArtikelnummerView) ) return base.ProcessDialogKey (keyData);
				
				if (this.Text == "" && (this.DefaultValue == null))
				{
					foreach (System.Windows.Forms.Binding bind in this.DataBindings) {
						bind.BindingManagerBase.CancelCurrentEdit();
					}
					// Returning true consumes the key.
					return true;
				}
				
				if (this.Text == "")
				{
					this.ArtikelBatchnummerItemView = this.DefaultValue;
					this.FireArtikelbatchnummerChanged(new ArtikelBatchnummerChangedEventArgs(this.ArtikelBatchnummerItemView));
				}
				else
				{
					int row=(int)this.ArtikelBatchnummerViewList.IndexOf(ArtikelBatchnummerViewListSortColumns.ArtikelNummer,this.Text,true);
					if (row!=-1)
					{
						this.ArtikelBatchnummerItemView = (ArtikelBatchnummerItemView)this.ArtikelBatchnummerViewList[row];
						this.FireArtikelbatchnummerChanged(new ArtikelBatchnummerChangedEventArgs(this.ArtikelBatchnummerItemView));
					} 
					else
					{
						if (this.AllowNewArtikelnummer) this.FireArtikelbatchnummerChanged(new ArtikelBatchnummerChangedEventArgs(this.Text));						
						else this.SearchArtikelbatchnummer_Click(this,null);
					}
				}
			}
			return base.ProcessDialogKey (keyData);
		}
	}

}
