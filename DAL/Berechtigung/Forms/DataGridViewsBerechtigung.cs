/*
 * Lists permission view items through the shared DALItemListView base. A static constructor builds
 * the three column definitions once, and every instance passes that same array to the base. The
 * two properties give typed access to the base class's view list and selected item.
 */
using System.Windows.Forms;
using Reports;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Konstante;
using DAL.Kontakt;
using DAL.Masterdaten;


namespace DAL.Berechtigung.Forms
{
	/// <summary>
	/// ListView for BerechtigungItemView objects.
	/// </summary>
	public class BerechtigungListView : DALItemListView
	{
        private static DALItemListViewColumn[]  BerechtigungListViewColumns;

        static BerechtigungListView()
        {
            // The role column's header and sort key are Benutzerrolle, but it displays the
            // Rollenbezeichnung property.
            BerechtigungListViewColumns = new DALItemListViewColumn[3];
            BerechtigungListViewColumns[0] = new DALItemListViewColumn("Benutzername",
                100, BerechtigungViewListSortColumns.Benutzername, typeof(BerechtigungItemView), "Benutzername");
            BerechtigungListViewColumns[1] = new DALItemListViewColumn("Benutzerrolle",
                120, BerechtigungViewListSortColumns.Benutzerrolle, typeof(BerechtigungItemView), "Rollenbezeichnung");
            BerechtigungListViewColumns[2] = new DALItemListViewColumn("Adresse",
                125, BerechtigungViewListSortColumns.Kontakt, typeof(BerechtigungItemView), "Kontakt");
        }

        public BerechtigungListView() : base(BerechtigungListViewColumns)
        {
        }

        public BerechtigungViewList BerechtigungViewList
        {
            set { DALItemViewList = value; }
            // The getter casts, so a different list type set through the base property throws
            // InvalidCastException.
            get { return (BerechtigungViewList)DALItemViewList; }
        }

        public BerechtigungItemView SelectedBerechtigungView
        {
            // The as cast yields null when nothing is selected; the control's selection handler
            // clears its item in that case.
            get { return SelectedDALItemView as BerechtigungItemView; }
        }

    }


}
