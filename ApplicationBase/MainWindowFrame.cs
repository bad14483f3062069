/*
 * Main window that shows one company's screen at a time in a content panel next to a navigation
 * bar, with menu and toolbar built from MenuXML. A derived window must fill MenuXML and
 * IconResourceManager before OnLoad, register screens per company in InitializeApplicationControls
 * and create bands in InitializeOutlookbar. Clicks from menu items, screen menus and tree nodes
 * all end up in MenuItem_Click(string), which a derived window overrides to call SwitchTo.
 * ApplicationControls maps keys to screens and remembers each company's active key. SwitchTo hides
 * the previous screen, shows the new one and rebuilds the screen-specific menu.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using DAL.Common.Forms;
using DAL.Masterdaten;
using DBAL;
using Teslab.Outlookbar;
using Teslab.VSNetToolBar;

namespace ApplicationBase
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Die Masken einer Firma, über ihren Schlüssel angesprochen.
	/// </summary>
	public class ApplicationControls
	{
		/// <summary>
		/// Key to screen. _AllControls keeps each registered screen once per key, in the order of
		/// registration.
		/// </summary>
		private readonly Hashtable _Controls = new Hashtable();
		private readonly ArrayList _AllControls = new ArrayList();
		public object CurrentActiveControlKey;

		public ControlBase this[object Key]
		{
			// A null key or an unknown key gives null, because the Hashtable indexer returns null
			// for missing keys.
			get { return (Key == null) ? null : (ControlBase)_Controls[Key]; }
			set
			{
				// Re-registering a key drops the previous screen from the list. For a new key,
				// Remove(null) finds nothing and changes nothing.
				_AllControls.Remove(_Controls[Key]);
				_Controls[Key] = value;
				_AllControls.Add(value);
			}
		}

		public ControlBase CurrentActiveControl
		{
			// Null until a key has been set, for example by SwitchTo.
			get { return this[CurrentActiveControlKey]; }
		}

		public IEnumerable AllControls
		{
			get { return _AllControls; }
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Hauptfenster: Menü und Symbolleiste aus MenuXML, links die Navigationsleiste mit einer Band
	/// je Firma, rechts die aktuelle Maske mit ihren eigenen Menüpunkten.
	/// </summary>
	public class MainWindowFrame : Form
	{
		#region Attribute
		protected Database _Database;
		protected MasterDaten _MasterDaten;
		protected BenutzerItemView _BenutzerItemView;
		protected ResourceManager IconResourceManager;
		protected XmlDocument MenuXML = new XmlDocument();
		protected XmlDocument OutlookBarXML = new XmlDocument();
		protected ApplicationControls _AktuelleControls;
		/// <summary>
		/// A SortedList, so the entries are ordered by key.
		/// </summary>
		protected IDictionary FirmenControls = new SortedList();
		protected Control MainMenuToolBar;
		protected OutlookBar OutlookBar = new OutlookBar();

		private readonly Panel _Inhalt = new Panel();
		private readonly Label _Überschrift = new Label();
		private readonly StatusBar _Status = new StatusBar();
		/// <summary>
		/// The visible screen, one for the whole window regardless of company.
		/// </summary>
		private ControlBase _Aktiv;
		/// <summary>
		/// The top-level menu of the active screen; it is removed again on the next switch.
		/// </summary>
		private MenuItem _MaskenMenü;
		#endregion

		#region Konstruktoren
		public MainWindowFrame()
		{
		}

		public MainWindowFrame(Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView)
		{
			_Database = Database;
			_MasterDaten = MasterDaten;
			_BenutzerItemView = BenutzerItemView;

			Text = "GalleLin";
			Size = new Size(1024, 720);
			StartPosition = FormStartPosition.CenterScreen;
			_Inhalt.Dock = DockStyle.Fill;
			_Überschrift.Dock = DockStyle.Top;
			_Überschrift.Height = 28;
			_Überschrift.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
			_Überschrift.BackColor = SystemColors.ControlDark;
			_Überschrift.ForeColor = SystemColors.HighlightText;
			_Überschrift.TextAlign = ContentAlignment.MiddleLeft;
			OutlookBar.Dock = DockStyle.Left;
			OutlookBar.Width = 220;
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			// Docking starts with the last control in the collection. The status bar is docked
			// first, then the bar, then the splitter to its right, then the heading. The fill
			// panel is listed first so it is docked last and takes the remaining space.
			Controls.AddRange(new Control[] { _Inhalt, _Überschrift, splitter, OutlookBar, _Status });
		}
		#endregion

		#region Aufbau
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Built in OnLoad and not in the constructor, so MenuXML and IconResourceManager can
			// still be filled between the two.
			VSNetToolBar toolBar = new VSNetToolBar(MenuXML, IconResourceManager, new EventHandler(MenuItem_Click));
			MainMenuToolBar = toolBar;
			Controls.Add(toolBar);
			Menu = toolBar.MainMenu;

			foreach (FirmaItemView item in _MasterDaten.Firmen)
				InitializeApplicationControls(item);
			InitializeOutlookbar();
			StatusAnzeigen();
			// With no band, the toolbar gets ApplySecurity("*"), and the band handling and start
			// ID below are never reached.
			if (OutlookBar.Bands.Count == 0)
			{
				toolBar.ApplySecurity("*");
				_Überschrift.Text = "Keine Berechtigung in einer Firma";
				return;
			}
			// The first band is shown directly, before subscribing, so the change event is not
			// needed to show the initial band. The pseudo-ID "MainWindow.Load" then lets a derived
			// MenuItem_Click react to the start.
			OutlookbarChanged(OutlookBar.Bands[OutlookBar.GetCurrentBand()].Name);
			OutlookBar.CurrentBandChanged += new EventHandler(OutlookBar_CurrentBandChanged);
			MenuItem_Click("MainWindow.Load", EventArgs.Empty);
		}

		protected virtual void InitializeApplicationControls(FirmaItemView item)
		{
		}

		protected virtual void InitializeOutlookbar()
		{
		}

		/// <summary>
		/// Meldet eine Maske beim Hauptfenster an: ihre Menüpunkte führt MenuItem_Click aus. Sie wird gleich
		/// erzeugt, damit Masken, die mit ihr verknüpft sind (Adressen mit Aktivitäten), sie benutzen können.
		/// </summary>
		protected void SetupControl(ControlBase Control)
		{
			Control.MenuItemClick += new MenuItemClickHandler(MenuItem_Click);
			Control.Dock = DockStyle.Fill;
			// Only children that exist at this point get the Enter handler; controls added later
			// do not refresh the status line.
			Fokus(Control);
			// Creating the screen now runs its OnCreateControl; ArtikelControl, for example, loads
			// its first article there.
			Control.CreateControl();
		}

		private void Fokus(Control Parent)
		{
			foreach (Control c in Parent.Controls)
			{
				c.Enter += new EventHandler(UpdateStatusToolBar);
				Fokus(c);
			}
		}
		#endregion

		#region Masken
		/// <summary>
		/// Zeigt die Maske zum Schlüssel mit ihren Menüpunkten.
		/// </summary>
		protected void SwitchTo(ApplicationControls ac, object Key, EventArgs e)
		{
			ControlBase neu = ac[Key];
			// An unknown key changes nothing, not even the remembered key.
			if (neu == null) return;
			ac.CurrentActiveControlKey = Key;
			if (neu != _Aktiv)
			{
				if (_Aktiv != null) _Aktiv.Visible = false;
				// The screen is added to the panel only the first time it is shown; afterwards it
				// is just hidden and shown again.
				if (neu.Parent != _Inhalt)
					_Inhalt.Controls.Add(neu);
				// The lists are reloaded on every switch to a different screen, not when the same
				// screen is selected again.
				neu.InitViewLists();
				neu.UpdateView();
				neu.Visible = true;
				neu.BringToFront();
				neu.Select();
				_Aktiv = neu;

				if (_MaskenMenü != null) Menu.MenuItems.Remove(_MaskenMenü);
				_MaskenMenü = new MenuItem(neu.HeaderText);
				foreach (MenuItem mi in neu.MenuItems)
					_MaskenMenü.MenuItems.Add(mi.CloneMenu());
				// The menu goes in at position 1, after the first top-level menu, or at 0 if the
				// menu bar is empty. Example: [Datei, Hilfe] becomes [Datei, screen menu, Hilfe].
				// A screen without items gets no menu.
				if (Menu != null && _MaskenMenü.MenuItems.Count > 0) Menu.MenuItems.Add(Math.Min(1, Menu.MenuItems.Count), _MaskenMenü);
			}
			// Heading, title and menu bar view are updated even when the same screen is selected
			// again.
			_Überschrift.Text = "  " + neu.HeaderText;
			_Überschrift.Refresh();
			Text = GetHeaderText(neu);
			UpdateMenuBarView(neu);
		}

		protected virtual string GetHeaderText(ControlBase c)
		{
			return "GalleLin - " + c.HeaderText;
		}

		protected virtual string GetSecurity(ApplicationControls ac)
		{
			return "";
		}

		protected virtual void UpdateMenuBarView(ControlBase CurrentActiveControl)
		{
		}

		protected virtual void UpdateStatusToolBar(object sender, EventArgs e)
		{
			StatusAnzeigen();
		}

		private void StatusAnzeigen()
		{
			// Refreshed on load and whenever a hooked child control gets focus.
			_Status.Text = ServerConnectionInfo.ConnectionStatusText(_Database.ServerConnection) + "   Benutzer: " + _BenutzerItemView.Benutzername;
		}
		#endregion

		#region Menü und Navigationsleiste
		protected void MenuItem_Click(object sender, EventArgs e)
		{
			MenuItem mi = sender as MenuItem;
			// Items without a string Tag are ignored.
			if (mi != null && mi.Tag is string) MenuItem_Click((string)mi.Tag, e);
		}

		/// <summary>
		/// Menüpunkte des Rahmens: neu anmelden und beenden.
		/// </summary>
		protected virtual void MenuItem_Click(string ID, EventArgs e)
		{
			switch (ID)
			{
				case "Datei.Anmelden":
					// When the window is shown with ShowDialog, assigning DialogResult closes it
					// and hands Retry back to the caller.
					DialogResult = DialogResult.Retry;
					break;
				case "Datei.Beenden":
					Close();
					break;
			}
		}

		protected virtual void OutlookbarChanged(string BandName)
		{
		}

		private void OutlookBar_CurrentBandChanged(object sender, EventArgs e)
		{
			OutlookbarChanged(OutlookBar.Bands[OutlookBar.CurrentBand].Name);
		}

		protected void TreeViewTreeViewAfterSelectHandler(object sender, TreeViewEventArgs e)
		{
			// Only leaf nodes run their ID; nodes with children only expand.
			if (e.Node.Nodes.Count == 0 && e.Node.Tag is string) MenuItem_Click((string)e.Node.Tag, e);
		}

		protected void TreeViewClickHandler(object sender, EventArgs e)
		{
			TreeNode node = ((TreeView)sender).SelectedNode;
			// Click also reaches a leaf that is already selected, for which AfterSelect is not
			// raised again.
			if (node != null && node.Nodes.Count == 0 && node.Tag is string) MenuItem_Click((string)node.Tag, e);
		}
		#endregion
	}
}
