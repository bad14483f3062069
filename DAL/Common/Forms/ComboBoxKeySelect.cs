using System;
using System.Collections;
using System.Windows.Forms;

namespace DAL.Common.Forms
{
	/////////////////////////////////////////////////////////////
	/// <summary>
	/// ComboBox, in der getippte Zeichen den ersten Eintrag wählen, der mit ihnen beginnt;
	/// nach einer Pause beginnt die Suche neu.
	/// </summary>
	public class ComboBoxKeySelect : ComboBox
	{
		private string _Suchtext = "";
		private DateTime _LetzteTaste = DateTime.MinValue;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Only for DropDownList; control characters such as Backspace are left to the base
			// class.
			if (e.Handled || DropDownStyle != ComboBoxStyle.DropDownList || char.IsControl(e.KeyChar)) return;

			// A pause over one second starts a new search; typing "a" then "b" within a second
			// searches "ab".
			if ((DateTime.Now - _LetzteTaste).TotalMilliseconds > 1000) _Suchtext = "";
			_LetzteTaste = DateTime.Now;
			_Suchtext += e.KeyChar;

			// If nothing matches, the selection stays but the text keeps growing until the next
			// pause.
			int i = FindString(_Suchtext);
			if (i != -1) SelectedIndex = i;
			// Handled, so the base class does not apply its own single-character selection.
			e.Handled = true;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Kontextmenü eines Eingabefeldes: die Menüpunkte der Maske, auf der das Feld liegt, und die
	/// eigenen, nach Tastenkürzel sortiert.
	/// </summary>
	public class SortedContextMenu
	{
		private ArrayList _MenuItems = new ArrayList();

		public SortedContextMenu(Control Parent)
		{
			while (Parent != null && !(Parent is ControlBase)) Parent = Parent.Parent;
			if (Parent != null) _MenuItems.AddRange(((ControlBase)Parent).MenuItems);
		}

		public void AddMenuItem(MenuItem Item)
		{
			_MenuItems.Add(Item);
		}

		public ContextMenu CreateContextMenu()
		{
			SortedList sorted = new SortedList();
			foreach (MenuItem item in _MenuItems)
				sorted.Add(((item.Shortcut == Shortcut.None) ? int.MaxValue : (int)item.Shortcut) * 1000L + sorted.Count, item.CloneMenu());
			ContextMenu menu = new ContextMenu();
			foreach (MenuItem item in sorted.Values)
				menu.MenuItems.Add(item);
			return menu;
		}
	}
}
