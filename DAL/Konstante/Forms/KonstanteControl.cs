/*
 * Editing screen for constants grouped by Kennung. The Kennung combo chooses which list from
 * _FirmenDaten.Konstanten the list view shows. Choosing a row loads it into _AktuelleKonstante,
 * whose fields are bound to the text boxes. New, copy, delete and row changes follow one order:
 * end or cancel the pending edit, clear the bindings, change the record, bind again, then refresh
 * the view. Saving ends the edit, updates the record and reloads the list.
 */
using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Konstante;

namespace DAL.Konstante.Forms
{
	/// <summary>
	/// Pflege der Konstanten: die Konstanten der gewählten Kennung, neu (nächste Nummer der Kennung),
	/// kopieren, speichern und löschen (Steuerkonstanten bleiben, siehe Konstante.Delete).
	/// </summary>
	public class KonstanteControl : ControlBaseFirmenDaten
	{
		#region Members
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private System.Windows.Forms.Label LabelKennung;
		private System.Windows.Forms.ComboBox ComboBoxKennung;
		private System.Windows.Forms.Label LabelNummer;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxNummer;
		private System.Windows.Forms.Label LabelBezeichnung;
		private System.Windows.Forms.TextBox TextBoxBezeichnung;
		private System.Windows.Forms.Label LabelWert;
		private System.Windows.Forms.TextBox TextBoxWert;
		private System.Windows.Forms.CheckBox CheckBoxSteuerkonstante;
		private KonstanteListView ListViewKonstanten;

		/// <summary>
		/// Record being edited. It stays null until OnCreateControl creates it, which
		/// ComboBoxKennung_SelectedIndexChanged checks for.
		/// </summary>
		private Konstante _AktuelleKonstante = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds only the controls, with no FirmenDaten and no menu entries.
		/// </summary>
		public KonstanteControl() : base(null)
		{
			InitializeComponent();
		}

		public KonstanteControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			AddMenuItem("Neue Konstante", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Konstante kopieren", new EventHandler(Copy_Click), Shortcut.AltF2);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);
		}
		#endregion

		#region Overrides
		protected override void OnCreateControl()
		{
			foreach (KonstanteKennung kennung in Konstante.Kennung.Keys)
				ComboBoxKennung.Items.Add(kennung);
			// Konstante.Kennung needs at least one key, or index 0 throws. The change handler this
			// fires returns at once, because _AktuelleKonstante is still null at this point.
			ComboBoxKennung.SelectedIndex = 0;

			_AktuelleKonstante = new Konstante(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen);
			// Handed to the base class as its current state item before base.OnCreateControl runs.
			_AktuellesDALStateItem = _AktuelleKonstante;

			base.OnCreateControl();
			UpdateView();
		}

		public override void InitViewLists()
		{
			if (ComboBoxKennung.SelectedItem == null) return;
			KonstanteViewList konstanten = _FirmenDaten.Konstanten[(KonstanteKennung)ComboBoxKennung.SelectedItem];
			ListViewKonstanten.KonstanteViewList = konstanten;
			// Die aktuelle Konstante in der Liste markieren
			if (_AktuelleKonstante != null && konstanten[_AktuelleKonstante.ID].ID != Guid.Empty)
				ListViewKonstanten.SelectedKonstante = konstanten[_AktuelleKonstante.ID];
		}

		public override bool BindToData()
		{
			// With no record loaded, nothing is bound and false is returned.
			if (_AktuelleKonstante.Empty) return false;

			KonstanteItem item = (KonstanteItem)_AktuelleKonstante;
			TextBoxNummer.DataBindings.Add("Value", item, "Nummer");
			TextBoxBezeichnung.DataBindings.Add("Text", item, "Bezeichnung");
			TextBoxWert.DataBindings.Add("Text", item, "Wert");
			// The checkbox is set once rather than bound. It is disabled in the designer, so it
			// only displays the flag.
			CheckBoxSteuerkonstante.Checked = item.Steuerkonstante;
			return true;
		}

		public override void UpdateView()
		{
			SuspendLayout();
			// The fields are enabled only while a record is loaded. When the record is empty they
			// are cleared here, because no binding writes them.
			TextBoxNummer.Enabled = TextBoxBezeichnung.Enabled = TextBoxWert.Enabled = !_AktuelleKonstante.Empty;
			if (_AktuelleKonstante.Empty)
			{
				TextBoxNummer.Text = "";
				TextBoxBezeichnung.Text = "";
				TextBoxWert.Text = "";
				CheckBoxSteuerkonstante.Checked = false;
			}
			ResumeLayout();
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelKennung = new System.Windows.Forms.Label();
			this.ComboBoxKennung = new System.Windows.Forms.ComboBox();
			this.LabelNummer = new System.Windows.Forms.Label();
			this.TextBoxNummer = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBezeichnung = new System.Windows.Forms.Label();
			this.TextBoxBezeichnung = new System.Windows.Forms.TextBox();
			this.LabelWert = new System.Windows.Forms.Label();
			this.TextBoxWert = new System.Windows.Forms.TextBox();
			this.CheckBoxSteuerkonstante = new System.Windows.Forms.CheckBox();
			this.ListViewKonstanten = new DAL.Konstante.Forms.KonstanteListView();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelKennung
			// 
			this.LabelKennung.Location = new System.Drawing.Point(8, 8);
			this.LabelKennung.Name = "LabelKennung";
			this.LabelKennung.Size = new System.Drawing.Size(136, 21);
			this.LabelKennung.Text = "Kennung";
			// 
			// ComboBoxKennung
			// 
			this.ComboBoxKennung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxKennung.Location = new System.Drawing.Point(160, 8);
			this.ComboBoxKennung.MaxDropDownItems = 20;
			this.ComboBoxKennung.Name = "ComboBoxKennung";
			this.ComboBoxKennung.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxKennung.TabIndex = 0;
			this.ComboBoxKennung.SelectedIndexChanged += new System.EventHandler(this.ComboBoxKennung_SelectedIndexChanged);
			// 
			// LabelNummer
			// 
			this.LabelNummer.Location = new System.Drawing.Point(8, 40);
			this.LabelNummer.Name = "LabelNummer";
			this.LabelNummer.Size = new System.Drawing.Size(136, 21);
			this.LabelNummer.Text = "Nummer";
			// 
			// TextBoxNummer
			// 
			this.TextBoxNummer.Location = new System.Drawing.Point(160, 40);
			this.TextBoxNummer.MaxLength = 10;
			this.TextBoxNummer.Name = "TextBoxNummer";
			this.TextBoxNummer.Size = new System.Drawing.Size(96, 22);
			this.TextBoxNummer.TabIndex = 1;
			// 
			// LabelBezeichnung
			// 
			this.LabelBezeichnung.Location = new System.Drawing.Point(8, 64);
			this.LabelBezeichnung.Name = "LabelBezeichnung";
			this.LabelBezeichnung.Size = new System.Drawing.Size(136, 21);
			this.LabelBezeichnung.Text = "Bezeichnung";
			// 
			// TextBoxBezeichnung
			// 
			this.TextBoxBezeichnung.Location = new System.Drawing.Point(160, 64);
			this.TextBoxBezeichnung.MaxLength = 50;
			this.TextBoxBezeichnung.Name = "TextBoxBezeichnung";
			this.TextBoxBezeichnung.Size = new System.Drawing.Size(400, 22);
			this.TextBoxBezeichnung.TabIndex = 2;
			// 
			// LabelWert
			// 
			this.LabelWert.Location = new System.Drawing.Point(8, 88);
			this.LabelWert.Name = "LabelWert";
			this.LabelWert.Size = new System.Drawing.Size(136, 21);
			this.LabelWert.Text = "Wert";
			// 
			// TextBoxWert
			// 
			this.TextBoxWert.Location = new System.Drawing.Point(160, 88);
			this.TextBoxWert.MaxLength = 4000;
			this.TextBoxWert.Name = "TextBoxWert";
			this.TextBoxWert.Size = new System.Drawing.Size(544, 22);
			this.TextBoxWert.TabIndex = 3;
			// 
			// CheckBoxSteuerkonstante
			// 
			this.CheckBoxSteuerkonstante.Enabled = false;
			this.CheckBoxSteuerkonstante.Location = new System.Drawing.Point(160, 112);
			this.CheckBoxSteuerkonstante.Name = "CheckBoxSteuerkonstante";
			this.CheckBoxSteuerkonstante.Size = new System.Drawing.Size(400, 21);
			this.CheckBoxSteuerkonstante.TabIndex = 4;
			this.CheckBoxSteuerkonstante.Text = "Steuerkonstante (kann nicht gelöscht werden)";
			// 
			// Panel
			// 
			this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelKennung, this.ComboBoxKennung, this.LabelNummer, this.TextBoxNummer, this.LabelBezeichnung,
				this.TextBoxBezeichnung, this.LabelWert, this.TextBoxWert, this.CheckBoxSteuerkonstante});
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(720, 144);
			this.Panel.TabIndex = 0;
			// 
			// ListViewKonstanten
			// 
			this.ListViewKonstanten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewKonstanten.FullRowSelect = true;
			this.ListViewKonstanten.HideSelection = false;
			this.ListViewKonstanten.MultiSelect = false;
			this.ListViewKonstanten.Name = "ListViewKonstanten";
			this.ListViewKonstanten.Size = new System.Drawing.Size(720, 384);
			this.ListViewKonstanten.TabIndex = 5;
			this.ListViewKonstanten.View = System.Windows.Forms.View.Details;
			this.ListViewKonstanten.SelectedIndexChanged += new System.EventHandler(this.ListViewKonstanten_SelectedIndexChanged);
			// 
			// KonstanteControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.ListViewKonstanten,
				this.Panel});
			this.HeaderText = "Konstanten";
			this.Name = "KonstanteControl";
			this.ProgID = "S100:";
			this.Size = new System.Drawing.Size(720, 528);
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region NewCopySaveDelete
		private void New_Click(object sender, EventArgs e)
		{
			// The new number is the highest Nummer in the current list plus 1; numbers 1, 2 and 7
			// give 8, and an empty list gives 1.
			string kennung = Konstante.Kennung[ComboBoxKennung.SelectedItem].ToString();
			int nummer = 0;
			foreach (KonstanteItemView kiv in ListViewKonstanten.KonstanteViewList)
				nummer = Math.Max(nummer, kiv.Nummer);

			// Pending input is discarded before New replaces the record.
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleKonstante.New();
			((KonstanteItem)_AktuelleKonstante).Kennung = kennung;
			((KonstanteItem)_AktuelleKonstante).Nummer = nummer + 1;
			SetupDataBindings();
			UpdateView();
			TextBoxBezeichnung.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuelleKonstante.Empty) return;

			// Unlike New and Delete, this calls EndCurrentEdit rather than CancelCurrentEdit
			// before the record changes.
			EndCurrentEdit();
			ClearDataBindings();
			_AktuelleKonstante.Copy();
			SetupDataBindings();
			UpdateView();
			TextBoxBezeichnung.Focus();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			EndCurrentEdit();
			_AktuelleKonstante.Update();
			// Reloads the list so the saved constant appears and is marked.
			InitViewLists();
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleKonstante.Delete();
			SetupDataBindings();
			UpdateView();
			InitViewLists();
		}
		#endregion

		private void ComboBoxKennung_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Covers the SelectedIndex = 0 in OnCreateControl, which runs before the record
			// exists.
			if (_AktuelleKonstante == null) return;
			CancelCurrentEdit();
			ClearDataBindings();
			// Switching Kennung drops the current record and any unsaved input, so the fields stay
			// empty until a row is chosen.
			_AktuelleKonstante.Clear();
			InitViewLists();
			UpdateView();
		}

		private void ListViewKonstanten_SelectedIndexChanged(object sender, EventArgs e)
		{
			KonstanteItemView kiv = ListViewKonstanten.SelectedKonstante;
			// Ignores a deselect and a reselect of the loaded record, so the unsaved edits of that
			// record are not cancelled. The marking done in InitViewLists also ends here.
			if (kiv == null || kiv.ID == _AktuelleKonstante.ID) return;

			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleKonstante.Refresh(kiv.ID);
			SetupDataBindings();
			UpdateView();
		}
	}
}
