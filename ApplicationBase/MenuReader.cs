using System;
using System.Windows.Forms;
using System.Xml;

namespace ApplicationBase
{
	/// <summary>
	/// Liest Menüpunkte aus der Menü-XML (&lt;Item ID Text Rollen&gt;); ein Punkt erscheint nur,
	/// wenn seine Rollen leer sind oder die Rolle des Benutzers enthalten.
	/// </summary>
	public class MenuReader
	{
		public static bool Erlaubt(XmlElement Item, string Rolle)
		{
			string rollen = Item.GetAttribute("Rollen");
			// Roles are matched exactly after splitting at commas: "Admin,Verkauf" allows
			// "Verkauf" but not " Verkauf" or "verkauf"; a missing attribute gives "" and allows
			// everyone.
			return rollen == "" || Array.IndexOf(rollen.Split(','), Rolle) != -1;
		}

		/// <summary>
		/// Hängt die erlaubten Punkte als Knoten (Tag = ID) unter Root und liefert Root.
		/// </summary>
		public static TreeNode[] CreateTreeViewItems(TreeNode Root, XmlElement Element, string Rolle)
		{
			foreach (XmlNode n in Element.ChildNodes)
			{
				XmlElement e = n as XmlElement;
				if (e == null || !Erlaubt(e, Rolle)) continue;
				// "&" marks the access key in menu texts and would show up literally in a tree
				// node.
				TreeNode node = new TreeNode(e.GetAttribute("Text").Replace("&", ""));
				node.Tag = e.GetAttribute("ID");
				CreateTreeViewItems(node, e, Rolle);
				Root.Nodes.Add(node);
			}
			return new TreeNode[] { Root };
		}
	}
}
