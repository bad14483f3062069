/*
 * Shows sales conditions in a list with five fixed columns, defined once in a static constructor
 * and handed to the shared base list view. Typed properties wrap the base view list and the base
 * selection.
 */
using DAL.Common;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Verkaufskondition.Forms
{
	public class VerkaufskonditionListView : DALItemListView
	{
		#region private fields
		
		/// <summary>
		/// Shared by every instance, so all these lists use the same column definitions.
		/// </summary>
		static DALItemListViewColumn[] VerkaufskonditionListViewColumns;
		
		#endregion
		
		#region constructor
		
		static VerkaufskonditionListView()
		{
			// Each entry gives a header, a width in pixels, a sort key, the item view type and a
			// member name; Artikelnummer and Artikelcode are also right-aligned.
			VerkaufskonditionListViewColumns = new DALItemListViewColumn[5] {
				new DALItemListViewColumn("Preisliste", 100, VerkaufskonditionViewListSortColumns.Preisliste, typeof(VerkaufskonditionItemView), "Preisliste"),
				new DALItemListViewColumn("Warengruppe", 125, VerkaufskonditionViewListSortColumns.Warengruppe, typeof(VerkaufskonditionItemView), "Warengruppe"),
				new DALItemListViewColumn("Artikelnummer", 125, VerkaufskonditionViewListSortColumns.Artikelnummer, System.Windows.Forms.HorizontalAlignment.Right, typeof(VerkaufskonditionItemView), "Artikelnummer"),
				new DALItemListViewColumn("Artikelbezeichnung", 125, VerkaufskonditionViewListSortColumns.Artikelbezeichnung, typeof(VerkaufskonditionItemView), "Artikelbezeichnung"),
				new DALItemListViewColumn("Artikelcode", 125, VerkaufskonditionViewListSortColumns.Artikelcode, System.Windows.Forms.HorizontalAlignment.Right, typeof(VerkaufskonditionItemView), "Artikelcode"),
				};
		}
		
		public VerkaufskonditionListView() : base(VerkaufskonditionListViewColumns)
		{
			
		}
		
		#endregion
		
		public VerkaufskonditionViewList VerkaufskonditionViewList { 
			// A hard cast, so it throws if a different list type was assigned through the base
			// property.
			get { return (VerkaufskonditionViewList)DALItemViewList; }
			set { this.DALItemViewList = value; }
		}
		
		public VerkaufskonditionItemView SelectedVerkaufskonditionView {
			// Returns null when nothing is selected or the selection is another item type.
			get { return this.SelectedDALItemView as VerkaufskonditionItemView; }
		}
	}
}
