/*
 * Displays activities as a seven-column list view whose column table is built once in the static
 * constructor and shared by every instance. Each column maps a header and width to a sort key and
 * a property of AktivitätItemView. Each new instance hands that table to the base list view and
 * starts sorted by status. The two typed properties cast the base's item list and selected item to
 * the activity types.
 */
using DAL.Common;
using DAL.Common.Forms;
using DAL.Firmendaten;
using System.Windows.Forms;
using Teslab.OwnerDataListView;

namespace DAL.Aktivität.Forms
{
    /// <summary>
	/// Summary description for AktivitätenViewList.
	/// </summary>
	public class AktivitätListView : DALItemListView
	{                 
		/// <summary>
		/// Shared column table, filled once by the static constructor before any instance exists.
		/// </summary>
		private static DALItemListViewColumn[] AktivitätListViewColumns;

        static AktivitätListView()
		{
		    AktivitätListViewColumns = new DALItemListViewColumn[7];

		    AktivitätListViewColumns[0] = new DALItemListViewColumn("Termin", 70, AktivitätViewListSortColumns.Termin, 
		        typeof(AktivitätItemView), "Termin");
		    // The calendar-week column reuses the Termin sort key, so sorting by week gives the
		    // same order as sorting by date; it is the only right-aligned column.
		    AktivitätListViewColumns[1] = new DALItemListViewColumn("KW", 40, AktivitätViewListSortColumns.Termin, HorizontalAlignment.Right,
		        typeof(AktivitätItemView), "TerminKalenderWoche");
		    AktivitätListViewColumns[2] = new DALItemListViewColumn("Aktivität", 100, AktivitätViewListSortColumns.Beschreibung, 
		        typeof(AktivitätItemView), "Beschreibung");
		    AktivitätListViewColumns[3] = new DALItemListViewColumn("Verantwortlicher", 125, AktivitätViewListSortColumns.Verantwortlicher, 
		        typeof(AktivitätItemView), "Verantwortlicher");
		    AktivitätListViewColumns[4] = new DALItemListViewColumn("Adresse", 125, AktivitätViewListSortColumns.Kontakt, 
		        typeof(AktivitätItemView), "Kontakt");
		    AktivitätListViewColumns[5] = new DALItemListViewColumn("Bemerkung", 260, AktivitätViewListSortColumns.Bemerkung, 
		        typeof(AktivitätItemView), "Bemerkung");
		    AktivitätListViewColumns[6] = new DALItemListViewColumn("Status", 100, AktivitätViewListSortColumns.Status, 
				typeof(AktivitätItemView), "Status");
		}

		/// <summary>
		/// The static constructor has already run, so the array passed to the base is filled.
		/// </summary>
		public AktivitätListView() : base(AktivitätListViewColumns)
		{
            SortColumn = AktivitätViewListSortColumns.Status;
		}

	    public AktivitätViewList AktivitätViewList
		{
			// The cast throws InvalidCastException if the base holds a list of another type; null
			// passes through.
			get { return (AktivitätViewList) base.DALItemViewList;    }
			set { base.DALItemViewList = value; }
        }

		public AktivitätItemView SelectedAktivitätView
		{
			// Casting null yields null, so callers test this for "no selection".
			get { return (AktivitätItemView) this.SelectedDALItemView;	}
		}
	}
}
