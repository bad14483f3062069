/*
 * List row that carries a user view object and shows its user name as the row text.
 */
using System.Windows.Forms;
using DAL.Common;
using DAL.Master;

namespace DAL.Masterdaten.Forms
{
	public class BenutzerListViewItem : ListViewItem 
	{
		public BenutzerItemView BenutzerItemView;
		
		public BenutzerListViewItem (BenutzerItemView biv) 
		{
			BenutzerItemView = biv;
			this.Text = biv.Benutzername;
		}
	}
}
