/*
 * Two-stage product-group picker over a KonstanteViewList. The upper combo lists entries whose
 * Nummer is a multiple of 100, preceded by DefaultValue if one is set. The lower combo lists the
 * other entries in the same hundred as the chosen main group. The value is read from the lower
 * combo, then the upper, then DefaultValue. Assigning Warengruppen, DefaultValue or Warengruppe
 * rebuilds or reselects the combos, and selection changes end in WarengruppeChanged.
 */
namespace DAL.Artikel.Forms
{
	using System;
	using System.Windows.Forms;
	using DAL.Konstante;

	/// <summary>
	/// Auswahl einer Warengruppe in zwei Stufen: Hauptgruppe (Nummer durch 100 teilbar) und
	/// Untergruppe (die Nummern derselben Hundert). Ist nichts gewählt, gilt DefaultValue.
	/// Warengruppe ist bindbar.
	/// </summary>
	public class WarengruppeControl : UserControl
	{
		private ComboBox ComboBoxHauptgruppe;
		private ComboBox ComboBoxUntergruppe;
		private KonstanteViewList _Warengruppen = null;
		private KonstanteItemView _DefaultValue = null;

		public event EventHandler WarengruppeChanged;

		public WarengruppeControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ComboBoxHauptgruppe = new ComboBox();
			this.ComboBoxUntergruppe = new ComboBox();
			this.SuspendLayout();
			// 
			// ComboBoxHauptgruppe
			// 
			this.ComboBoxHauptgruppe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ComboBoxHauptgruppe.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxHauptgruppe.FormattingEnabled = true;
			this.ComboBoxHauptgruppe.Location = new System.Drawing.Point(0, 0);
			this.ComboBoxHauptgruppe.Name = "ComboBoxHauptgruppe";
			this.ComboBoxHauptgruppe.Size = new System.Drawing.Size(192, 21);
			this.ComboBoxHauptgruppe.TabIndex = 0;
			this.ComboBoxHauptgruppe.Format += new ListControlConvertEventHandler(this.ComboBox_Format);
			this.ComboBoxHauptgruppe.SelectedIndexChanged += new EventHandler(this.ComboBoxHauptgruppe_SelectedIndexChanged);
			// 
			// ComboBoxUntergruppe
			// 
			this.ComboBoxUntergruppe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ComboBoxUntergruppe.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxUntergruppe.FormattingEnabled = true;
			this.ComboBoxUntergruppe.Location = new System.Drawing.Point(0, 24);
			this.ComboBoxUntergruppe.Name = "ComboBoxUntergruppe";
			this.ComboBoxUntergruppe.Size = new System.Drawing.Size(192, 21);
			this.ComboBoxUntergruppe.TabIndex = 1;
			this.ComboBoxUntergruppe.Format += new ListControlConvertEventHandler(this.ComboBox_Format);
			this.ComboBoxUntergruppe.SelectedIndexChanged += new EventHandler(this.ComboBoxUntergruppe_SelectedIndexChanged);
			// 
			// WarengruppeControl
			// 
			this.Controls.Add(this.ComboBoxHauptgruppe);
			this.Controls.Add(this.ComboBoxUntergruppe);
			this.Name = "WarengruppeControl";
			this.Size = new System.Drawing.Size(192, 48);
			this.ResumeLayout(false);
		}

		#region Properties
		public KonstanteViewList Warengruppen
		{
			get { return _Warengruppen; }
			set
			{
				// The current choice is captured before the items are cleared and reselected
				// afterwards, so a new list keeps the same group when it still contains that
				// number.
				KonstanteItemView selected = Warengruppe;
				_Warengruppen = value;
				ComboBoxHauptgruppe.Items.Clear();
				// The default becomes the first main entry. Index with -1 finds it only when its
				// ID is Guid.Empty, and ComboBox_Format then shows its bezeichnung.
				if (_DefaultValue != null) ComboBoxHauptgruppe.Items.Add(new WarengruppeItem(_DefaultValue));
				if (value != null)
					foreach (KonstanteItemView kiv in value)
						if (kiv.Nummer % 100 == 0) ComboBoxHauptgruppe.Items.Add(new WarengruppeItem(kiv));
				Warengruppe = selected;
			}
		}

		public KonstanteItemView DefaultValue
		{
			get { return _DefaultValue; }
			set
			{
				_DefaultValue = value;
				// Reassigning the list rebuilds the main combo so the new default entry is
				// inserted.
				Warengruppen = _Warengruppen;
			}
		}

		/// <summary>
		/// Die gewählte Untergruppe, sonst die Hauptgruppe, sonst DefaultValue.
		/// </summary>
		public KonstanteItemView Warengruppe
		{
			get
			{
				WarengruppeItem item = (ComboBoxUntergruppe.SelectedItem != null ? ComboBoxUntergruppe.SelectedItem : ComboBoxHauptgruppe.SelectedItem) as WarengruppeItem;
				return (item != null) ? item.Warengruppe : _DefaultValue;
			}
			set
			{
				// Example: Nummer 1205 selects main group 1200 and sub-group 1205. Nummer 1200
				// selects main group 1200 and searches the sub-groups with -1. Null or an empty ID
				// gives -1, which selects the Guid.Empty default entry if present.
				int nummer = (value == null || value.ID == Guid.Empty) ? -1 : value.Nummer;
				// The main index must be set first: its SelectedIndexChanged handler refills the
				// sub combo that the next line searches.
				ComboBoxHauptgruppe.SelectedIndex = Index(ComboBoxHauptgruppe, (nummer == -1) ? -1 : nummer / 100 * 100);
				ComboBoxUntergruppe.SelectedIndex = Index(ComboBoxUntergruppe, (nummer % 100 == 0) ? -1 : nummer);
			}
		}

		/// <summary>
		/// Wählt die Warengruppe nach der Nummer am Anfang des Textes (etwa "  12 Getränke").
		/// </summary>
		public string WarengruppeString
		{
			set
			{
				// Example: "  12 Getränke" is trimmed and split, and its first word "12" matches
				// Nummer 12. No list or a non-numeric first word leaves gefunden null, which
				// selects the default. With duplicate numbers the last match wins.
				string[] teile = (value == null) ? new string[0] : value.Trim().Split(' ');
				int nummer;
				KonstanteItemView gefunden = null;
				if (_Warengruppen != null && teile.Length > 0 && int.TryParse(teile[0], out nummer))
					foreach (KonstanteItemView kiv in _Warengruppen)
						if (kiv.Nummer == nummer) gefunden = kiv;
				Warengruppe = gefunden;
			}
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Returns the position of the first item with this Nummer and a non-empty ID, or for -1
		/// the first item with an empty ID. It returns -1 when nothing matches, which clears the
		/// selection; every item must be a WarengruppeItem.
		/// </summary>
		private static int Index(ComboBox Box, int Nummer)
		{
			for (int i = 0; i < Box.Items.Count; i++)
			{
				KonstanteItemView kiv = ((WarengruppeItem)Box.Items[i]).Warengruppe;
				if (Nummer == -1 ? kiv.ID == Guid.Empty : kiv.Nummer == Nummer && kiv.ID != Guid.Empty) return i;
			}
			return -1;
		}

		private void ComboBoxHauptgruppe_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxUntergruppe.Items.Clear();
			WarengruppeItem haupt = ComboBoxHauptgruppe.SelectedItem as WarengruppeItem;
			// Sub-groups share the main group's hundred: for main group 1200, numbers 1201 to 1299
			// qualify because each divides to 12. The empty-ID default entry gets no sub-groups.
			if (haupt != null && haupt.Warengruppe.ID != Guid.Empty && _Warengruppen != null)
				foreach (KonstanteItemView kiv in _Warengruppen)
					if (kiv.Nummer % 100 != 0 && kiv.Nummer / 100 == haupt.Warengruppe.Nummer / 100) ComboBoxUntergruppe.Items.Add(new WarengruppeItem(kiv));
			// Raises WarengruppeChanged after the sub list is rebuilt, even when no sub-group ends
			// up selected.
			ComboBoxUntergruppe_SelectedIndexChanged(sender, e);
		}

		private void ComboBoxUntergruppe_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (WarengruppeChanged != null) WarengruppeChanged(this, EventArgs.Empty);
		}

		private void ComboBox_Format(object sender, ListControlConvertEventArgs e)
		{
			WarengruppeItem item = e.ListItem as WarengruppeItem;
			// Only the empty-ID entry has its display text replaced by its bezeichnung; other
			// entries keep their normal formatting.
			if (item != null && item.Warengruppe.ID == Guid.Empty) e.Value = item.Warengruppe.bezeichnung;
		}
		#endregion
	}
}
