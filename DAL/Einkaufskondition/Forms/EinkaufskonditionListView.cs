/*
 * Specializes the generic DAL item list view for Einkaufskondition entries. A static column table,
 * built once for the type, is handed to the base constructor. The typed properties cast the base
 * class's view list and selection to the Einkaufskondition view types.
 */
#region Using Directives

using System.Windows.Forms;
using DAL.Common;
using DAL.Common.Forms;

#endregion

namespace DAL.Einkaufskondition.Forms
{
	#region EinkaufskonditionListView

	public class EinkaufskonditionListView
		: DALItemListView
	{
		#region Private Members

		#region EinkaufskonditionListViewColumns

		/// <summary>
		/// Shared by every instance; the static constructor fills it before the first instance
		/// constructor runs, so the base constructor never receives null.
		/// </summary>
		private static DALItemListViewColumn[] EinkaufskonditionListViewColumns;

		#endregion

		#endregion

		#region Public Properties

		#region EinkaufskonditionViewList

		public EinkaufskonditionViewList EinkaufskonditionViewList
		{
			get
			{
				// Direct cast: throws InvalidCastException if the base list holds another list
				// type, while null passes through.
				return (EinkaufskonditionViewList)DALItemViewList;
			}

			set
			{
				DALItemViewList = value;
			}
		}

		#endregion

		#region SelectedEinkaufskonditionView

		public EinkaufskonditionItemView SelectedEinkaufskonditionView
		{
			get
			{
				// Returns null when the base selection is null or is not an
				// EinkaufskonditionItemView.
				return SelectedDALItemView as EinkaufskonditionItemView;
			}
		}

		#endregion

		#endregion

		#region Construction and Destruction

		#region EinkaufskonditionListView()

		/// <summary>
		///   Constructor    
		/// </summary>
		public EinkaufskonditionListView()
			: base(EinkaufskonditionListViewColumns)
		{
			// nothing to do
		}

		#endregion

		#region static EinkaufskonditionListView()

		static EinkaufskonditionListView()
		{
			// Five columns, each tied to a sort key and EinkaufskonditionItemView; Artikelnummer
			// and Artikelcode are right-aligned.
			EinkaufskonditionListViewColumns = new DALItemListViewColumn[]
				{
					new DALItemListViewColumn("Preisliste",100,
						EinkaufskonditionViewListSortColumns.Preisliste, typeof(EinkaufskonditionItemView),"Preisliste"),
					new DALItemListViewColumn("Warengruppe",125,
						EinkaufskonditionViewListSortColumns.Warengruppe, typeof(EinkaufskonditionItemView),"Warengruppe"),
					new DALItemListViewColumn("Artikelnummer",125,
						EinkaufskonditionViewListSortColumns.Artikelnummer,
						HorizontalAlignment.Right,
						typeof(EinkaufskonditionItemView),"Artikelnummer"),
					new DALItemListViewColumn("Artikelbezeichnung",125,
						EinkaufskonditionViewListSortColumns.Artikelbezeichnung, typeof(EinkaufskonditionItemView),"Artikelbezeichnung"),
					new DALItemListViewColumn("Artikelcode",125,
						EinkaufskonditionViewListSortColumns.Artikelcode,
						HorizontalAlignment.Right,
						typeof(EinkaufskonditionItemView),"Artikelcode")
				};
		}

		#endregion

		#endregion
	}

	#endregion
}
