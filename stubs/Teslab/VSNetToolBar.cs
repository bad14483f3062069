// Stand-in for the VSNetToolBar of the Teslab control library: the main menu and the
// tool bar of the main window, built from the menu XML (<Item ID Text Rollen Shortcut Icon Toolbar>),
// with the items a role may see.
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Teslab.VSNetToolBar
{
	public class VSNetToolBar : ToolBar
	{
		public readonly MainMenu MainMenu = new MainMenu();
		private readonly Hashtable _Items = new Hashtable();
		private readonly Hashtable _Rollen = new Hashtable();
		private readonly Hashtable _Buttons = new Hashtable();
		private readonly EventHandler _Click;

		public VSNetToolBar(XmlDocument MenuXML, ResourceManager Icons, EventHandler Click)
		{
			_Click = Click;
			Appearance = ToolBarAppearance.Flat;
			ImageList = new ImageList();
			Add(MainMenu.MenuItems, MenuXML.DocumentElement, Icons);
			ButtonClick += new ToolBarButtonClickEventHandler(Button_Click);
		}

		private void Add(Menu.MenuItemCollection Items, XmlElement Parent, ResourceManager Icons)
		{
			foreach (XmlNode node in Parent.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null) continue;
				MenuItem mi = new MenuItem(e.GetAttribute("Text"));
				string id = e.GetAttribute("ID");
				mi.Tag = id;
				_Items[id] = mi;
				_Rollen[mi] = e.GetAttribute("Rollen");
				mi.Checked = e.GetAttribute("Checked") == "1";
				if (e.GetAttribute("Shortcut") != "")
					mi.Shortcut = (Shortcut)Enum.Parse(typeof(Shortcut), e.GetAttribute("Shortcut"));
				Items.Add(mi);
				if (e.HasChildNodes)
					Add(mi.MenuItems, e, Icons);
				else
					mi.Click += _Click;
				if (e.GetAttribute("Toolbar") == "1")
				{
					ToolBarButton b = new ToolBarButton();
					b.Tag = mi;
					b.ToolTipText = mi.Text.Replace("&", "");
					Image image = null;
					try { image = Icons.GetObject(e.GetAttribute("Icon")) as Image; }
					catch (Exception) { }	// ohne Symbole (z.B. in einem anderen Programm) zeigt der Knopf seinen Text
					if (image != null)
					{
						ImageList.Images.Add(image);
						b.ImageIndex = ImageList.Images.Count - 1;
					}
					else
						b.Text = b.ToolTipText;
					Buttons.Add(b);
					_Buttons[mi] = b;
				}
			}
		}

		/// <summary>
		/// Der Menüpunkt mit der ID oder null.
		/// </summary>
		public object FindItem(string ID)
		{
			return _Items[ID];
		}

		/// <summary>
		/// Zeigt nur die Menüpunkte, deren Rollen die Rolle enthalten (leer: alle Rollen); die übrigen
		/// sperrt es auch, denn Mono führt Alt-Tasten und Tastenkürzel unsichtbarer Punkte aus.
		/// </summary>
		public void ApplySecurity(string Rolle)
		{
			foreach (DictionaryEntry e in _Rollen)
			{
				string rollen = (string)e.Value;
				bool sichtbar = rollen == "" || Array.IndexOf(rollen.Split(','), Rolle) != -1;
				((MenuItem)e.Key).Visible = sichtbar;
				((MenuItem)e.Key).Enabled = sichtbar;
				ToolBarButton b = (ToolBarButton)_Buttons[e.Key];
				if (b != null) b.Visible = sichtbar;
			}
		}

		private void Button_Click(object sender, ToolBarButtonClickEventArgs e)
		{
			MenuItem mi = (MenuItem)e.Button.Tag;
			if (mi.Enabled && mi.Visible) mi.PerformClick();
		}
	}
}
