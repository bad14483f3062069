/*
 * Shows representative commissions in a DAL item list with six fixed columns: customer, price
 * list, product group, article number, article description and article code, with number and code
 * right-aligned. The static constructor builds the column array once, and every instance passes
 * that shared array to the base list view. The typed properties only cast the base class's list
 * and selection, so the data and the selection state stay in the base view.
 */
using System;
using System.Windows.Forms;

namespace DAL.Vertreterprovision.Forms
{
	/// <summary>
	/// Stellt eine Auflistung von Vertreterprovisionen dar
	/// </summary>
	public class VertreterprovisionListView : DAL.Common.Forms.DALItemListView
	{
		/// <summary>
		/// Spaltendefinition
		/// </summary>
		private static DAL.Common.Forms.DALItemListViewColumn[] VertreterprovisionListViewColumns;

		/// <summary>
		/// Statischer Konstruktor
		/// </summary>
		static VertreterprovisionListView()
		{
			// Alle Spalten der Liste als Array erzeugen
			VertreterprovisionListViewColumns = new DAL.Common.Forms.DALItemListViewColumn[] {
				new DAL.Common.Forms.DALItemListViewColumn("Kunde", 100, VertreterprovisionViewListSortColumns.Kunde, typeof(VertreterprovisionItemView), "Kunde"),
				new DAL.Common.Forms.DALItemListViewColumn("Preisliste", 100, VertreterprovisionViewListSortColumns.Preisliste, typeof(VertreterprovisionItemView), "Preisliste"),
				new DAL.Common.Forms.DALItemListViewColumn("Warengruppe", 125, VertreterprovisionViewListSortColumns.Warengruppe, typeof(VertreterprovisionItemView), "Warengruppe"),
				new DAL.Common.Forms.DALItemListViewColumn("Artikelnummer", 125, VertreterprovisionViewListSortColumns.Artikelnummer, HorizontalAlignment.Right, typeof(VertreterprovisionItemView), "Artikelnummer"),
				new DAL.Common.Forms.DALItemListViewColumn("Artikelbezeichnung", 125, VertreterprovisionViewListSortColumns.Artikelbezeichnung, typeof(VertreterprovisionItemView), "Artikelbezeichnung"),
				new DAL.Common.Forms.DALItemListViewColumn("Artikelcode", 125, VertreterprovisionViewListSortColumns.Artikelcode, HorizontalAlignment.Right, typeof(VertreterprovisionItemView), "Artikelcode")};
		}
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		public VertreterprovisionListView()
			: base(VertreterprovisionListViewColumns)
		{ }
        
        /// <summary>
        /// Liste von Vertreterprovisionen, welche dargestellt wird
        /// </summary>
		public VertreterprovisionViewList VertreterprovisionViewList
		{
			// The direct cast throws if the base holds a list of another type, while a null list
			// is returned as null.
			get { return (VertreterprovisionViewList)base.DALItemViewList; }
			// The value, including null, is handed straight to the base list without further
			// checks.
			set { base.DALItemViewList = value; }
		}
		
		/// <summary>
		/// Aktuell in der Liste ausgewählte Vertreterprovision
		/// </summary>
		public VertreterprovisionItemView SelectedVertreterprovisionView
		{
			// Because of "as", the result is null whenever the base selection is null or is not a
			// VertreterprovisionItemView, so callers must check for null.
			get { return  base.SelectedDALItemView as VertreterprovisionItemView; }
		}
	}
}
