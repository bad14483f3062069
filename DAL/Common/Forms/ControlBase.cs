using System;
using System.Collections;
using System.Windows.Forms;
using DAL.Common;
using DAL.Firmendaten;
using DAL.Masterdaten;

namespace DAL.Common.Forms
{
	/// <summary>
	/// Ein Menüpunkt des Hauptfensters, über seine ID ("Stammdaten.Adressen") angesprochen.
	/// </summary>
	public delegate void MenuItemClickHandler(string ID, EventArgs e);

	/// <summary>
	/// Masken, die drucken können; das Hauptfenster ruft Print und PrintPreview auf.
	/// </summary>
	public interface ControlPrint
	{
		void Print(object sender, EventArgs e);
		void PrintPreview(object sender, EventArgs e);
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Basis aller Masken. Eine Maske sammelt ihre Menüpunkte (mit Tastenkürzel), die das
	/// Hauptfenster zeigt, lädt ihre Auswahllisten (InitViewLists) und bindet ihre Felder an den
	/// aktuellen Datensatz: CancelCurrentEdit, ClearDataBindings, laden oder neu, SetupDataBindings
	/// (ruft BindToData), UpdateView; vor dem Speichern EndCurrentEdit.
	/// </summary>
	public class ControlBase : UserControl
	{
		#region Attribute
		private string _HeaderText = "";
		private string _ProgID = "";
		private ArrayList _MenuItems = new ArrayList();
		#endregion

		/// <summary>
		/// Setzt das Hauptfenster: es führt die Menüpunkte aus, die die Maske mit PerformMenuItemClick anstößt.
		/// </summary>
		public event MenuItemClickHandler MenuItemClick;

		#region Properties
		/// <summary>
		/// Titel der Maske im Hauptfenster.
		/// </summary>
		public string HeaderText
		{
			get { return _HeaderText; }
			set { _HeaderText = value; }
		}

		/// <summary>
		/// Programmkennung der Maske (z.B. "S110:").
		/// </summary>
		public string ProgID
		{
			get { return _ProgID; }
			set { _ProgID = value; }
		}

		public bool Printable
		{
			// True exactly when the concrete class implements ControlPrint; there is no separate
			// flag to set.
			get { return this is ControlPrint; }
		}

		/// <summary>
		/// Die Menüpunkte der Maske in der Reihenfolge, in der sie angelegt wurden.
		/// </summary>
		public ArrayList MenuItems
		{
			// The live list, not a copy: items added here or through MergeMenu appear in the menu
			// the main window reads.
			get { return _MenuItems; }
		}
		#endregion

		#region Virtuelle Methoden
		/// <summary>
		/// Called once from OnCreateControl before UpdateView, so UpdateView can rely on filled
		/// lists; never called in the designer.
		/// </summary>
		public virtual void InitViewLists()
		{
		}

		/// <summary>
		/// Bindet die Felder an den aktuellen Datensatz; false, wenn es keinen gibt.
		/// </summary>
		public virtual bool BindToData()
		{
			return false;
		}

		public virtual void UpdateView()
		{
		}
		#endregion

		#region Menü
		protected void AddMenuItem(string Text, EventHandler Handler, Shortcut Shortcut)
		{
			_MenuItems.Add(new MenuItem(Text, Handler, Shortcut));
		}

		/// <summary>
		/// Übernimmt die Menüpunkte einer anderen Maske, etwa der Maske, auf der diese als Seite liegt.
		/// </summary>
		protected void MergeMenu(ControlBase Other)
		{
			// Adds the same MenuItem objects, so both controls then share them; items added to
			// Other later are not picked up.
			_MenuItems.AddRange(Other.MenuItems);
		}

		protected void PerformMenuItemClick(string ID)
		{
			// Without a subscribed main window the request is dropped silently.
			if (MenuItemClick != null) MenuItemClick(ID, EventArgs.Empty);
		}
		#endregion

		#region Datenbindung
		/// <summary>
		/// Bindet die Felder neu; Bindungen eines früheren Aufrufs werden vorher gelöst.
		/// </summary>
		protected void SetupDataBindings()
		{
			// Clearing first matters: Windows Forms refuses a second binding on a property that is
			// already bound. The result of BindToData is ignored here.
			ClearDataBindings();
			BindToData();
		}

		protected void ClearDataBindings()
		{
			ClearDataBindings(this);
		}

		/// <summary>
		/// Löst die Bindungen der Felder; unter Mono schreibt eine gelöste Bindung sonst weiter in ihr altes Objekt.
		/// </summary>
		protected static void ClearDataBindings(Control Parent)
		{
			foreach (Control c in Parent.Controls)
			{
				foreach (Binding b in c.DataBindings) b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
				c.DataBindings.Clear();
				// Recurses into nested containers, since DataBindings only holds a control's own
				// bindings.
				ClearDataBindings(c);
			}
		}

		/// <summary>
		/// Verwirft die Eingaben: die Felder zeigen wieder die Werte der gebundenen Objekte.
		/// </summary>
		protected void CancelCurrentEdit()
		{
			foreach (Binding b in Bindings(this, new ArrayList()))
			{
				// Called once per binding, so a binding manager shared by several fields is
				// cancelled several times; ReadValue then reloads each field.
				b.BindingManagerBase.CancelCurrentEdit();
				b.ReadValue();
			}
		}

		/// <summary>
		/// Schreibt die Eingaben in die gebundenen Objekte.
		/// </summary>
		protected void EndCurrentEdit()
		{
			foreach (Binding b in Bindings(this, new ArrayList()))
				b.BindingManagerBase.EndCurrentEdit();
		}

		private static ArrayList Bindings(Control Parent, ArrayList List)
		{
			foreach (Control c in Parent.Controls)
			{
				foreach (Binding b in c.DataBindings)
					if (b.BindingManagerBase != null) List.Add(b);
				Bindings(c, List);
			}
			return List;
		}
		#endregion

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (DesignMode) return;
			InitViewLists();
			UpdateView();
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Basis der Masken einer Firma.
	/// </summary>
	public class ControlBaseFirmenDaten : ControlBase
	{
		public FirmenDaten _FirmenDaten;

		/// <summary>
		/// Der Datensatz, den die Maske gerade bearbeitet.
		/// </summary>
		public DALStateItem _AktuellesDALStateItem;

		public ControlBaseFirmenDaten()
		{
		}

		public ControlBaseFirmenDaten(FirmenDaten fd)
		{
			_FirmenDaten = fd;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Basis der Masken der Stammdatenbank (Firmen, Benutzer, Tabellen, Lizenzen).
	/// </summary>
	public class ControlBaseMasterDaten : ControlBase
	{
		protected MasterDaten _MasterDaten;

		public ControlBaseMasterDaten(MasterDaten md)
		{
			_MasterDaten = md;
		}
	}
}
