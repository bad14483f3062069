/*
 * Three selection dialogs, two for articles and one for article batch numbers, all built on
 * DALItemViewSelectDialog. They differ mainly in the list-view type handed to the base
 * constructor. Each list-view type passes a static column array to DALItemListView; every column
 * gives a header, width, sort column, optional alignment, item type and a member name. The
 * dialogs' typed properties reach the base DALItemListView and cast its list or selected row, so
 * the list assigned must hold the item type the columns expect.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Common.Forms;

	/// <summary>
	/// Auswahl eines Artikels nach Nummer, Matchcode, Bezeichnung oder Artikelcode.
	/// </summary>
	public class DisEnabledArtikelSelectDialog : DALItemViewSelectDialog
	{
		/// <summary>
		/// The default article dialog shows number, matchcode, description, code and product group
		/// through ArtikelListView.
		/// </summary>
		public DisEnabledArtikelSelectDialog() : base(typeof(ArtikelListView))
		{
		}

		/// <summary>
		/// Protected so that derived dialogs keep the typed ArtikelViewList and SelectedArtikelView
		/// properties while supplying a different list-view type.
		/// </summary>
		protected DisEnabledArtikelSelectDialog(Type ListViewType) : base(ListViewType)
		{
		}

		public ArtikelViewList ArtikelViewList
		{
			// An explicit cast: a list of another type assigned through the base makes this getter
			// throw InvalidCastException.
			get { return (ArtikelViewList)DALItemListView.DALItemViewList; }
			set { DALItemListView.DALItemViewList = value; }
		}

		public ArtikelItemView SelectedArtikelView
		{
			// TextBoxArtikelCode reads this only after ShowDialog returned OK; the selected view
			// must be an ArtikelItemView or the cast throws.
			get { return (ArtikelItemView)DALItemListView.SelectedDALItemView; }
		}
	}

	/// <summary>
	/// Auswahl eines Artikels nach den Teilen seines Artikelcodes (Nummer, Größe, Farbe).
	/// </summary>
	public class DisEnabledArtikelCodeSplitSelectDialog : DisEnabledArtikelSelectDialog
	{
		/// <summary>
		/// Reuses the parent's typed properties, but the list leads with the split parts of the
		/// article code. TextBoxArtikelCode opens this dialog from its F10 search and from an
		/// unknown code on Return.
		/// </summary>
		public DisEnabledArtikelCodeSplitSelectDialog() : base(typeof(ArtikelCodeListView))
		{
		}
	}

	/// <summary>
	/// Auswahl einer Artikel-Batchnummer.
	/// </summary>
	public class DisEnabledArtikelBatchnummerSelectDialog : DALItemViewSelectDialog
	{
		public DisEnabledArtikelBatchnummerSelectDialog() : base(typeof(ArtikelBatchnummerListView))
		{
		}

		public ArtikelBatchnummerViewList ArtikelBatchnummerViewList
		{
			// The same cast rule applies: the list must be an ArtikelBatchnummerViewList.
			get { return (ArtikelBatchnummerViewList)DALItemListView.DALItemViewList; }
			set { DALItemListView.DALItemViewList = value; }
		}
	}

	#region ListViews der Auswahldialoge
	internal class ArtikelListView : DALItemListView
	{
		/// <summary>
		/// Static, so one column array serves every ArtikelListView instance; each column reads
		/// from ArtikelItemView.
		/// </summary>
		private static DALItemListViewColumn[] ArtikelListViewColumns = new DALItemListViewColumn[]
		{
			new DALItemListViewColumn("Artikelnummer", 90, ArtikelViewListSortColumns.ArtikelNummer, HorizontalAlignment.Right, typeof(ArtikelItemView), "ArtikelnummerView"),
			new DALItemListViewColumn("Matchcode", 100, ArtikelViewListSortColumns.MatchCode, typeof(ArtikelItemView), "MatchCode"),
			new DALItemListViewColumn("Bezeichnung", 200, ArtikelViewListSortColumns.Bezeichnung, typeof(ArtikelItemView), "Bezeichnung"),
			new DALItemListViewColumn("Artikelcode", 140, ArtikelViewListSortColumns.ArtikelCode, typeof(ArtikelItemView), "ArtikelCode"),
			new DALItemListViewColumn("Warengruppe", 100, ArtikelViewListSortColumns.Warengruppe, typeof(ArtikelItemView), "Warengruppe")
		};

		public ArtikelListView() : base(ArtikelListViewColumns)
		{
		}
	}

	internal class ArtikelCodeListView : DALItemListView
	{
		/// <summary>
		/// The code-number, size and colour parts come first and are right-aligned, and the article
		/// number moves to the last column; each column sorts by its matching
		/// ArtikelViewListSortColumns value.
		/// </summary>
		private static DALItemListViewColumn[] ArtikelCodeListViewColumns = new DALItemListViewColumn[]
		{
			new DALItemListViewColumn("Code-Nummer", 90, ArtikelViewListSortColumns.ArtikelCodeNummer, HorizontalAlignment.Right, typeof(ArtikelItemView), "ArtikelCodeNummer"),
			new DALItemListViewColumn("Größe", 60, ArtikelViewListSortColumns.ArtikelCodeSize, HorizontalAlignment.Right, typeof(ArtikelItemView), "ArtikelCodeSize"),
			new DALItemListViewColumn("Farbe", 60, ArtikelViewListSortColumns.ArtikelCodeColorit, HorizontalAlignment.Right, typeof(ArtikelItemView), "ArtikelCodeColorit"),
			new DALItemListViewColumn("Bezeichnung", 200, ArtikelViewListSortColumns.Bezeichnung, typeof(ArtikelItemView), "Bezeichnung"),
			new DALItemListViewColumn("Artikelnummer", 90, ArtikelViewListSortColumns.ArtikelNummer, HorizontalAlignment.Right, typeof(ArtikelItemView), "ArtikelnummerView")
		};

		public ArtikelCodeListView() : base(ArtikelCodeListViewColumns)
		{
		}
	}

	internal class ArtikelBatchnummerListView : DALItemListView
	{
		/// <summary>
		/// These columns read ArtikelBatchnummerItemView members and use
		/// ArtikelBatchnummerViewListSortColumns, not the article sort keys.
		/// </summary>
		private static DALItemListViewColumn[] ArtikelBatchnummerListViewColumns = new DALItemListViewColumn[]
		{
			new DALItemListViewColumn("Batchnummer", 90, ArtikelBatchnummerViewListSortColumns.Batchnummer, HorizontalAlignment.Right, typeof(ArtikelBatchnummerItemView), "Batchnummer"),
			new DALItemListViewColumn("Artikelnummer", 90, ArtikelBatchnummerViewListSortColumns.ArtikelNummer, HorizontalAlignment.Right, typeof(ArtikelBatchnummerItemView), "ArtikelnummerView"),
			new DALItemListViewColumn("Matchcode", 100, ArtikelBatchnummerViewListSortColumns.MatchCode, typeof(ArtikelBatchnummerItemView), "MatchCode"),
			new DALItemListViewColumn("Bezeichnung", 200, ArtikelBatchnummerViewListSortColumns.Bezeichnung, typeof(ArtikelBatchnummerItemView), "Bezeichnung"),
			new DALItemListViewColumn("Erstellt am", 80, ArtikelBatchnummerViewListSortColumns.ErstelltAm, typeof(ArtikelBatchnummerItemView), "ErstelltAm")
		};

		public ArtikelBatchnummerListView() : base(ArtikelBatchnummerListViewColumns)
		{
		}
	}
	#endregion
}
