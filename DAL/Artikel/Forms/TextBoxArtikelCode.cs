/*
 * User control wrapping a TextBox in which an article is entered by its code and resolved against
 * ArtikelViewList or, when set, FilteredArtikelViewList. The chosen article lives in
 * _ArtikelItemView, with _DefaultValue standing in while it is null. Every assignment rewrites the
 * text and raises ArtikelItemViewChanged. Choices made with Return, Escape or the dialog go
 * through SetArtikel and also raise ArtikelChanged.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Common.Forms;

	/// <summary>
	/// Eingabe eines Artikels über seinen Artikelcode. Eingabetaste übernimmt den Artikel mit
	/// dem Code, F10 ("Übersicht") öffnet die Auswahl nach den Teilen des Codes, Escape setzt
	/// den DefaultValue. ArtikelItemView ist bindbar.
	/// </summary>
	public class TextBoxArtikelCode : UserControl
	{
		public TextBox TextBoxArtikelCodeNormal;
		private MenuItem MenuItemSearch;

		/// <summary>
		/// When true, Return on a code that is not in the list leaves the typed text as it is
		/// instead of opening the search dialog.
		/// </summary>
		public bool AllowNewArtikelnummer = false;
		public ArtikelViewList ArtikelViewList = null;
		/// <summary>
		/// Takes precedence over ArtikelViewList for both the Return lookup and the dialog.
		/// </summary>
		public ArtikelViewList FilteredArtikelViewList = null;
		public DAL.Firmendaten.FirmenDaten FirmenDaten = null;
		private ArtikelItemView _ArtikelItemView = null;
		private ArtikelItemView _DefaultValue = null;

		public event EventHandler ArtikelChanged;
		public event EventHandler ArtikelItemViewChanged;

		public TextBoxArtikelCode()
		{
			InitializeComponent();
			// Created once and added to a newly built context menu each time the box gains focus.
			MenuItemSearch = new MenuItem("Übersicht", new EventHandler(this.SearchArtikel_Click), Shortcut.F10);
		}

		private void InitializeComponent()
		{
			this.TextBoxArtikelCodeNormal = new TextBox();
			this.SuspendLayout();
			// 
			// TextBoxArtikelCodeNormal
			// 
			this.TextBoxArtikelCodeNormal.Dock = DockStyle.Fill;
			this.TextBoxArtikelCodeNormal.MaxLength = 20;
			this.TextBoxArtikelCodeNormal.Name = "TextBoxArtikelCodeNormal";
			this.TextBoxArtikelCodeNormal.TabIndex = 0;
			this.TextBoxArtikelCodeNormal.GotFocus += new EventHandler(this.TextBoxArtikelCodeNormal_GotFocus);
			// 
			// TextBoxArtikelCode
			// 
			this.Controls.Add(this.TextBoxArtikelCodeNormal);
			this.Name = "TextBoxArtikelCode";
			this.Size = new System.Drawing.Size(260, 22);
			this.ResumeLayout(false);
		}

		#region Properties
		public ArtikelItemView ArtikelItemView
		{
			// The getter falls back to the default, so the property can return the default
			// although no article was ever assigned.
			get { return (_ArtikelItemView != null) ? _ArtikelItemView : _DefaultValue; }
			set
			{
				_ArtikelItemView = value;
				// Reads the property rather than the field, so assigning null shows the default's
				// code, or empty text when there is no default.
				TextBoxArtikelCodeNormal.Text = (ArtikelItemView == null) ? "" : ArtikelItemView.ArtikelCode;
				if (ArtikelItemViewChanged != null) ArtikelItemViewChanged(this, EventArgs.Empty);
			}
		}

		public ArtikelItemView DefaultValue
		{
			get { return _DefaultValue; }
			set
			{
				_DefaultValue = value;
				// Refreshes the text and raises ArtikelItemViewChanged only while no explicit
				// article is set.
				if (_ArtikelItemView == null) ArtikelItemView = null;
			}
		}

		/// <summary>
		/// Setzt den Text des Feldes ohne Artikel (etwa eine Bereichsgrenze).
		/// </summary>
		public string SetTextValue
		{
			set { TextBoxArtikelCodeNormal.Text = value; }
		}
		#endregion

		#region Methoden
		private ArtikelViewList Liste
		{
			// Null when neither list is set; search and Return then do nothing.
			get { return (FilteredArtikelViewList != null) ? FilteredArtikelViewList : ArtikelViewList; }
		}

		private void TextBoxArtikelCodeNormal_GotFocus(object sender, EventArgs e)
		{
			// A new menu is built on every focus, so it is based on the Parent current at that
			// moment.
			SortedContextMenu menu = new SortedContextMenu(this.Parent);
			menu.AddMenuItem(this.MenuItemSearch);
			TextBoxArtikelCodeNormal.ContextMenu = menu.CreateContextMenu();
		}

		public virtual void SearchArtikel_Click(object sender, EventArgs e)
		{
			if (Liste == null) return;

			// The list is sorted by code number before it is shown, and the current text
			// preselects a row.
			Liste.SortColumn = ArtikelViewListSortColumns.ArtikelCodeNummer;
			DisEnabledArtikelCodeSplitSelectDialog selectDialog = new DisEnabledArtikelCodeSplitSelectDialog();
			selectDialog.ArtikelViewList = Liste;
			selectDialog.SelectedRow = Liste.IndexOf(ArtikelViewListSortColumns.ArtikelCode, TextBoxArtikelCodeNormal.Text, false);
			if (selectDialog.ShowDialog() == DialogResult.OK)
				SetArtikel(selectDialog.SelectedArtikelView);
		}

		private void SetArtikel(ArtikelItemView Artikel)
		{
			ArtikelItemView = Artikel;
			// The listener receives ArtikelChangedEventArgs that carry the chosen article, which
			// may be the default.
			if (ArtikelChanged != null) ArtikelChanged(this, new ArtikelChangedEventArgs(Artikel));
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Escape applies the default only when one exists; the key still goes on to the base
			// below.
			if (keyData == Keys.Escape && _DefaultValue != null)
				SetArtikel(_DefaultValue);
			string text = TextBoxArtikelCodeNormal.Text;
			// Return does nothing when the text already equals the current article's code, which
			// avoids a repeated lookup or dialog.
			if (keyData == Keys.Return && Liste != null && (ArtikelItemView == null || text != ArtikelItemView.ArtikelCode))
			{
				// Empty text skips the lookup (row -1). With a default, that default is applied.
				// Without one, row is -1, so the dialog opens unless AllowNewArtikelnummer is
				// true.
				int row = (text == "") ? -1 : Liste.IndexOf(ArtikelViewListSortColumns.ArtikelCode, text, true);
				if (text == "" && _DefaultValue != null)
					SetArtikel(_DefaultValue);
				else if (row != -1)
					SetArtikel((ArtikelItemView)Liste[row]);
				else if (!AllowNewArtikelnummer)
					SearchArtikel_Click(this, null);
			}
			// Every key, including one handled above, is passed to the base.
			return base.ProcessDialogKey(keyData);
		}
		#endregion
	}
}
