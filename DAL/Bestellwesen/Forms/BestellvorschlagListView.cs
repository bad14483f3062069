/*
 * Shows order proposals in six columns that are defined once, in a static constructor, and handed
 * to the base list view. Each column is bound to a BestellvorschlagItemView property by its name.
 * Two typed properties wrap the base's untyped item list and selected item.
 */
namespace DAL.Bestellwesen.Forms
{
	using System.Windows.Forms;

	using DAL.Common;
	using DAL.Common.Forms;

	public class BestellvorschlagListView : SelectedDALItemListView 
	{
		/// <summary>
		/// Shared by all instances. The array order is the column order from left to right.
		/// </summary>
		private static DALItemListViewColumn[] BestellvorschlagListViewColumns;

		static BestellvorschlagListView()
		{
			BestellvorschlagListViewColumns = new DALItemListViewColumn[6];
			BestellvorschlagListViewColumns[0] = new DALItemListViewColumn("Lfd.Nr.",60,null,HorizontalAlignment.Right,typeof(BestellvorschlagItemView),"Nummer");
			BestellvorschlagListViewColumns[1] = new DALItemListViewColumn("Artikelnummer",100,null,HorizontalAlignment.Right,typeof(BestellvorschlagItemView),"Artikelnummer");
			BestellvorschlagListViewColumns[2] = new DALItemListViewColumn("Lieferant",200,null,HorizontalAlignment.Left,typeof(BestellvorschlagItemView),"Lieferant");
			BestellvorschlagListViewColumns[3] = new DALItemListViewColumn("Bezeichnung",200,null,HorizontalAlignment.Left,typeof(BestellvorschlagItemView),"Bezeichnung");			
			// Quantity and purchase price are bound to properties that combine the value with its
			// unit or currency.
			BestellvorschlagListViewColumns[4] = new DALItemListViewColumn("Menge",100,null,HorizontalAlignment.Right,typeof(BestellvorschlagItemView),"VorschlagsmengeMitEinheit");			
			BestellvorschlagListViewColumns[5] = new DALItemListViewColumn("Einkaufspreis",100,null,HorizontalAlignment.Right,typeof(BestellvorschlagItemView),"EinkaufspreisMitWährung");			
		}

		public BestellvorschlagListView() : base(BestellvorschlagListViewColumns)
		{}

		public BestellvorschlagViewList BestellvorschlagViewList
		{
			get
			{
				// A null list passes through, but a list of another type throws
				// InvalidCastException.
				return (BestellvorschlagViewList)base.DALItemViewList;
			}
			set
			{
				base.DALItemViewList = value;
			}
		}

		public BestellvorschlagItemView SelectedBestellvorschlagItemView
		{
			get
			{
				// Returns null when nothing is selected or the selected item is not a
				// BestellvorschlagItemView.
				return base.SelectedDALItemView as BestellvorschlagItemView;
			}
		}
	}
}
