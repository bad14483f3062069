/*
 * Combo box over a KonstanteViewList whose items may also include a default entry that is not in
 * the list. Setting Konstanten or DefaultValue rebuilds the items through FillItems, which tries
 * to keep the previous selection by ID. Lookups by ID, Nummer or Wert all go through Find. A
 * setter that finds no match falls back to the default's position, or to -1 when there is none.
 * Every index change raises both change events.
 */
using System;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.Forms;

namespace DAL.Konstante.Forms
{
	/// <summary>
	/// Auswahl einer Konstante aus einer KonstanteViewList. Ist nichts gewählt, gilt DefaultValue;
	/// ein DefaultValue, der nicht in der Liste steht (etwa "Standard"), wird ihr erster Eintrag.
	/// SelectedKonstante und SelectedKonstanteWert sind bindbar.
	/// </summary>
	public class ComboBoxKonstante : ComboBoxKeySelect
	{
		#region Attribute
		private KonstanteViewList _Konstanten = null;
		/// <summary>
		/// Entry that stands in when nothing is selected. It is inserted at position 0 when it is a
		/// KonstanteItemView whose ID is not already among the items.
		/// </summary>
		private DALItemView _DefaultValue = null;
		#endregion

		public event EventHandler SelectedKonstanteChanged;
		public event EventHandler SelectedKonstanteWertChanged;

		public ComboBoxKonstante()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			FormattingEnabled = true;
		}

		#region Properties
		public KonstanteViewList Konstanten
		{
			get { return _Konstanten; }
			set
			{
				_Konstanten = value;
				FillItems();
			}
		}

		public DALItemViewList DALItemViewList
		{
			get { return _Konstanten; }
			// The value is cast to KonstanteViewList, so any other list type throws
			// InvalidCastException.
			set { Konstanten = (KonstanteViewList)value; }
		}

		public DALItemView DefaultValue
		{
			get { return _DefaultValue; }
			set
			{
				_DefaultValue = value;
				FillItems();
			}
		}

		public KonstanteItemView SelectedKonstante
		{
			get
			{
				KonstanteItemView kiv = SelectedItem as KonstanteItemView;
				// Returns the default while SelectedIndex is -1, so the getter can be non-null
				// with no visible selection.
				return (kiv != null) ? kiv : _DefaultValue as KonstanteItemView;
			}
			// Matches by ID. Without a match it selects the default's position, or -1.
			set { SelectedIndex = IndexOf(value); }
		}

		public DALItemView SelectedDALItemView
		{
			get { return SelectedKonstante; }
			set { SelectedKonstante = value as KonstanteItemView; }
		}

		/// <summary>
		/// Nummer der gewählten Konstante; -1, wenn keine gewählt ist.
		/// </summary>
		public int SelectedKonstanteNummer
		{
			get { return (SelectedKonstante == null) ? -1 : SelectedKonstante.Nummer; }
			set
			{
				// When no item has this Nummer, IndexOf(null) skips the ID search and selects the
				// default's position, or -1 if the default is not among the items.
				int i = Find(delegate(KonstanteItemView k) { return k.Nummer == value; });
				SelectedIndex = (i != -1) ? i : IndexOf(null);
			}
		}

		public string SelectedKonstanteWert
		{
			// Yields "" only when there is neither a selection nor a KonstanteItemView default.
			get { return (SelectedKonstante == null) ? "" : SelectedKonstante.Wert; }
			set
			{
				int i = Find(delegate(KonstanteItemView k) { return k.Wert == value; });
				SelectedIndex = (i != -1) ? i : IndexOf(null);
			}
		}
		#endregion

		#region Methoden
		private void FillItems()
		{
			// Items.Clear loses the selection, so it is captured here and restored by ID below.
			KonstanteItemView selected = SelectedItem as KonstanteItemView;
			Items.Clear();
			if (_Konstanten != null)
				foreach (KonstanteItemView kiv in _Konstanten) Items.Add(kiv);
			// Prevents a duplicate when the default already appears in the list with the same ID.
			if (_DefaultValue is KonstanteItemView && Find(delegate(KonstanteItemView k) { return k.ID == _DefaultValue.ID; }) == -1)
				Items.Insert(0, _DefaultValue);
			// If the previous item is gone, or none was selected, the default's position or -1 is
			// selected.
			SelectedKonstante = selected;
		}

		private int Find(Predicate<KonstanteItemView> Passt)
		{
			// Linear scan where the first match wins. Each item is cast, which holds because
			// FillItems adds only KonstanteItemView objects.
			for (int i = 0; i < Items.Count; i++)
				if (Passt((KonstanteItemView)Items[i])) return i;
			return -1;
		}

		/// <summary>
		/// Position der Konstante mit der ID, sonst des DefaultValue; -1, wenn keine passt.
		/// </summary>
		private int IndexOf(KonstanteItemView Konstante)
		{
			int i = (Konstante == null) ? -1 : Find(delegate(KonstanteItemView k) { return k.ID == Konstante.ID; });
			if (i == -1 && _DefaultValue != null) i = Find(delegate(KonstanteItemView k) { return k.ID == _DefaultValue.ID; });
			return i;
		}

		protected override void OnFormat(ListControlConvertEventArgs e)
		{
			base.OnFormat(e);
			KonstanteItemView kiv = e.ListItem as KonstanteItemView;
			// Items whose ToString is empty are shown by their bezeichnung instead, so they do not
			// appear blank.
			if (kiv != null && kiv.ToString() == "") e.Value = kiv.bezeichnung;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			// Both events fire on every index change, including changes made by FillItems and by
			// the setters.
			if (SelectedKonstanteChanged != null) SelectedKonstanteChanged(this, e);
			if (SelectedKonstanteWertChanged != null) SelectedKonstanteWertChanged(this, e);
		}
		#endregion
	}
}
