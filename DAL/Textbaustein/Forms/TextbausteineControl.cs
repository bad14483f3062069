/*
 * An editor control for Textbausteine: an upper panel of text fields and four constant combo boxes
 * is bound to one Textbaustein object, and a list view below shows the company's Textbausteine.
 * Selecting a list entry, New, Copy and Delete each cancel the pending edit and clear the
 * bindings. They then change that same object's contents, set the bindings up again and refresh
 * the view. Menu items on F2, Alt+F2, F6 and F7 trigger New, Copy, Save and Delete. InitViewLists
 * fills the combo boxes and the list from the Stammdaten, and BindToData ties the fields to the
 * current object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Common.ValueCheck;
using DAL.Firmendaten;
using DAL.Konstante.Forms;
using DAL.Master;
using DAL.Stammdaten;
using Environment = DAL.Master.Environment;


namespace DAL.Textbaustein.Forms
{
	/// <summary>
	/// Zusammenfassung für TextbausteineControl.
	/// </summary>
	public class TextbausteinControl : ControlBaseFirmenDaten 
	{		
		private System.Windows.Forms.Label LabelBezeichnung;
		private System.Windows.Forms.TextBox TextBoxBezeichnung;
		private System.Windows.Forms.TextBox TextBoxKennung;
		private System.Windows.Forms.Label LableKennung;
		private System.Windows.Forms.TextBox TextBoxValue;
		private System.Windows.Forms.Label LabelTableValue;		
		private System.Windows.Forms.Label LabelErlöskontogruppe;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxErlöskontogruppe;
	    private System.Windows.Forms.Label LabelUmsatzsteuergruppe;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxUmsatzsteuergruppe;
		private System.Windows.Forms.Label LabelWarengruppe;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxWarengruppe;
		private System.Windows.Forms.Label LabelMengeneinheit;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxMengeneinheit;
		private System.Windows.Forms.Label LabelNummer;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxNummer;
		private TextbausteinListView ListViewTextbausteine;
		private Teslab.AutoScalePanel.AutoScalePanel Panel;

		/// <summary>
		/// The single edited object; it is assigned only in OnCreateControl and afterwards only
		/// refilled, so bindings always target this instance.
		/// </summary>
		private Textbaustein _AktuellerTextbaustein = null;

		/// <summary>
		/// Designer constructor: no company data and no menu items are registered.
		/// </summary>
		public TextbausteinControl() : base (null)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();
		}

		public TextbausteinControl(FirmenDaten fd) : base (fd)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();

			AddMenuItem ("Neuer Textbaustein", new EventHandler (NewText_Click), Shortcut.F2);
			AddMenuItem ("Textbaustein kopieren", new EventHandler (CopyText_Click), Shortcut.AltF2);
			AddMenuItem ("Speichern", new EventHandler (SaveText_Click), Shortcut.F6);
			AddMenuItem ("Löschen", new EventHandler (DeleteText_Click), Shortcut.F7);
		}

		protected override void OnCreateControl()
		{
			// The cast requires _FirmenDaten to be a FirmenStammdaten.
			_AktuellerTextbaustein = new Textbaustein((FirmenStammdaten)_FirmenDaten);
			// Set before base.OnCreateControl so the base already sees the current object as its
			// state item.
			_AktuellesDALStateItem = _AktuellerTextbaustein;
			base.OnCreateControl ();
			UpdateView ();
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelBezeichnung = new System.Windows.Forms.Label();
			this.TextBoxBezeichnung = new System.Windows.Forms.TextBox();
			this.TextBoxKennung = new System.Windows.Forms.TextBox();
			this.LableKennung = new System.Windows.Forms.Label();
			this.TextBoxValue = new System.Windows.Forms.TextBox();
			this.LabelTableValue = new System.Windows.Forms.Label();
			this.LabelNummer = new System.Windows.Forms.Label();
			this.TextBoxNummer = new Teslab.DoubleTextBox.DoubleTextBox();
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelWarengruppe = new System.Windows.Forms.Label();
			this.ComboBoxWarengruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelUmsatzsteuergruppe = new System.Windows.Forms.Label();
			this.ComboBoxUmsatzsteuergruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelErlöskontogruppe = new System.Windows.Forms.Label();
			this.ComboBoxErlöskontogruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelMengeneinheit = new System.Windows.Forms.Label();
			this.ComboBoxMengeneinheit = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.ListViewTextbausteine = new DAL.Textbaustein.Forms.TextbausteinListView();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelBezeichnung
			// 
			this.LabelBezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelBezeichnung.Location = new System.Drawing.Point(8, 56);
			this.LabelBezeichnung.Name = "LabelBezeichnung";
			this.LabelBezeichnung.TabIndex = 52;
			this.LabelBezeichnung.Text = "Bezeichnung";
			// 
			// TextBoxBezeichnung
			// 
			this.TextBoxBezeichnung.Location = new System.Drawing.Point(160, 56);
			this.TextBoxBezeichnung.MaxLength = 50;
			this.TextBoxBezeichnung.Name = "TextBoxBezeichnung";
			this.TextBoxBezeichnung.Size = new System.Drawing.Size(544, 22);
			this.TextBoxBezeichnung.TabIndex = 2;
			this.TextBoxBezeichnung.Text = "";
			// 
			// TextBoxKennung
			// 
			this.TextBoxKennung.Location = new System.Drawing.Point(160, 8);
			this.TextBoxKennung.MaxLength = 10;
			this.TextBoxKennung.Name = "TextBoxKennung";
			this.TextBoxKennung.Size = new System.Drawing.Size(136, 22);
			this.TextBoxKennung.TabIndex = 0;
			this.TextBoxKennung.Text = "";
			// 
			// LableKennung
			// 
			this.LableKennung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LableKennung.Location = new System.Drawing.Point(8, 8);
			this.LableKennung.Name = "LableKennung";
			this.LableKennung.TabIndex = 50;
			this.LableKennung.Text = "Kennung";
			// 
			// TextBoxValue
			// 
			this.TextBoxValue.Location = new System.Drawing.Point(160, 80);
			this.TextBoxValue.MaxLength = 65000;
			this.TextBoxValue.Multiline = true;
			this.TextBoxValue.Name = "TextBoxValue";
			this.TextBoxValue.Size = new System.Drawing.Size(544, 112);
			this.TextBoxValue.TabIndex = 3;
			this.TextBoxValue.Text = "";
			// 
			// LabelTableValue
			// 
			this.LabelTableValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelTableValue.Location = new System.Drawing.Point(8, 80);
			this.LabelTableValue.Name = "LabelTableValue";
			this.LabelTableValue.TabIndex = 51;
			this.LabelTableValue.Text = "Text";
			// 
			// LabelNummer
			// 
			this.LabelNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelNummer.Location = new System.Drawing.Point(8, 32);
			this.LabelNummer.Name = "LabelNummer";
			this.LabelNummer.TabIndex = 57;
			this.LabelNummer.Text = "Nummer";
			// 
			// TextBoxNummer
			// 
			this.TextBoxNummer.Location = new System.Drawing.Point(160, 32);
			this.TextBoxNummer.MaxLength = 10;
			this.TextBoxNummer.Name = "TextBoxNummer";
			this.TextBoxNummer.Size = new System.Drawing.Size(136, 22);
			this.TextBoxNummer.TabIndex = 1;
			this.TextBoxNummer.Text = "";
			// 
			// Panel
			// 
			this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                this.LabelWarengruppe,
                                                                                this.ComboBoxWarengruppe,
                                                                                this.LabelUmsatzsteuergruppe,
                                                                                this.ComboBoxUmsatzsteuergruppe,
                                                                                this.LabelErlöskontogruppe,
                                                                                this.ComboBoxErlöskontogruppe,
                                                                                this.LableKennung,
                                                                                this.TextBoxValue,
                                                                                this.LabelBezeichnung,
                                                                                this.LabelTableValue,
                                                                                this.TextBoxBezeichnung,
                                                                                this.LabelNummer,
                                                                                this.TextBoxKennung,
                                                                                this.TextBoxNummer,
                                                                                this.LabelMengeneinheit,
                                                                                this.ComboBoxMengeneinheit});
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(720, 315);
			this.Panel.TabIndex = 4;
			// 
			// LabelWarengruppe
			// 
			this.LabelWarengruppe.Location = new System.Drawing.Point(8, 256);
			this.LabelWarengruppe.Name = "LabelWarengruppe";
			this.LabelWarengruppe.Size = new System.Drawing.Size(136, 21);
			this.LabelWarengruppe.TabIndex = 73;
			this.LabelWarengruppe.Text = "Warengruppe";
			// 
			// ComboBoxWarengruppe
			// 
			this.ComboBoxWarengruppe.DALItemViewList = null;
			this.ComboBoxWarengruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxWarengruppe.Konstanten = null;
			this.ComboBoxWarengruppe.Location = new System.Drawing.Point(160, 256);
			this.ComboBoxWarengruppe.Name = "ComboBoxWarengruppe";
			this.ComboBoxWarengruppe.SelectedDALItemView = null;
			this.ComboBoxWarengruppe.SelectedKonstante = null;
			this.ComboBoxWarengruppe.SelectedKonstanteWert = "";
			this.ComboBoxWarengruppe.Size = new System.Drawing.Size(176, 24);
			this.ComboBoxWarengruppe.TabIndex = 72;
			// 
			// LabelUmsatzsteuergruppe
			// 
			this.LabelUmsatzsteuergruppe.Location = new System.Drawing.Point(8, 232);
			this.LabelUmsatzsteuergruppe.Name = "LabelUmsatzsteuergruppe";
			this.LabelUmsatzsteuergruppe.Size = new System.Drawing.Size(136, 21);
			this.LabelUmsatzsteuergruppe.TabIndex = 71;
			this.LabelUmsatzsteuergruppe.Text = "Umsatzsteuergruppe";
			// 
			// ComboBoxUmsatzsteuergruppe
			// 
			this.ComboBoxUmsatzsteuergruppe.DALItemViewList = null;
			this.ComboBoxUmsatzsteuergruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxUmsatzsteuergruppe.Konstanten = null;
			this.ComboBoxUmsatzsteuergruppe.Location = new System.Drawing.Point(160, 232);
			this.ComboBoxUmsatzsteuergruppe.Name = "ComboBoxUmsatzsteuergruppe";
			this.ComboBoxUmsatzsteuergruppe.SelectedDALItemView = null;
			this.ComboBoxUmsatzsteuergruppe.SelectedKonstante = null;
			this.ComboBoxUmsatzsteuergruppe.SelectedKonstanteWert = "";
			this.ComboBoxUmsatzsteuergruppe.Size = new System.Drawing.Size(176, 24);
			this.ComboBoxUmsatzsteuergruppe.TabIndex = 70;
			// 
			// LabelErlöskontogruppe
			// 
			this.LabelErlöskontogruppe.Location = new System.Drawing.Point(8, 208);
			this.LabelErlöskontogruppe.Name = "LabelErlöskontogruppe";
			this.LabelErlöskontogruppe.Size = new System.Drawing.Size(136, 21);
			this.LabelErlöskontogruppe.TabIndex = 67;
			this.LabelErlöskontogruppe.Text = "Erlöskontogruppe";
			// 
			// ComboBoxErlöskontogruppe
			// 
			this.ComboBoxErlöskontogruppe.DALItemViewList = null;
			this.ComboBoxErlöskontogruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxErlöskontogruppe.Konstanten = null;
			this.ComboBoxErlöskontogruppe.Location = new System.Drawing.Point(160, 208);
			this.ComboBoxErlöskontogruppe.Name = "ComboBoxErlöskontogruppe";
			this.ComboBoxErlöskontogruppe.SelectedDALItemView = null;
			this.ComboBoxErlöskontogruppe.SelectedKonstante = null;
			this.ComboBoxErlöskontogruppe.SelectedKonstanteWert = "";
			this.ComboBoxErlöskontogruppe.Size = new System.Drawing.Size(176, 24);
			this.ComboBoxErlöskontogruppe.TabIndex = 66;
			// 
			// LabelMengeneinheit
			// 
			this.LabelMengeneinheit.Location = new System.Drawing.Point(8, 280);
			this.LabelMengeneinheit.Name = "LabelMengeneinheit";
			this.LabelMengeneinheit.Size = new System.Drawing.Size(136, 21);
			this.LabelMengeneinheit.TabIndex = 73;
			this.LabelMengeneinheit.Text = "Mengeneinheit";
			// 
			// ComboBoxMengeneinheit
			// 
			this.ComboBoxMengeneinheit.DALItemViewList = null;
			this.ComboBoxMengeneinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxMengeneinheit.Konstanten = null;
			this.ComboBoxMengeneinheit.Location = new System.Drawing.Point(160, 280);
			this.ComboBoxMengeneinheit.Name = "ComboBoxMengeneinheit";
			this.ComboBoxMengeneinheit.SelectedDALItemView = null;
			this.ComboBoxMengeneinheit.SelectedKonstante = null;
			this.ComboBoxMengeneinheit.SelectedKonstanteWert = "";
			this.ComboBoxMengeneinheit.Size = new System.Drawing.Size(176, 24);
			this.ComboBoxMengeneinheit.TabIndex = 72;
			// 
			// ListViewTextbausteine
			// 
			this.ListViewTextbausteine.BkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(225)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.ListViewTextbausteine.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewTextbausteine.ItemCount = 0;
			this.ListViewTextbausteine.Location = new System.Drawing.Point(0, 315);
			this.ListViewTextbausteine.Name = "ListViewTextbausteine";
			this.ListViewTextbausteine.SelectedItem = -1;
			this.ListViewTextbausteine.Size = new System.Drawing.Size(720, 213);
			this.ListViewTextbausteine.TabIndex = 60;
			this.ListViewTextbausteine.Text = "ListViewTextbausteine";
			this.ListViewTextbausteine.TextbausteinViewList = null;
			this.ListViewTextbausteine.SelectedIndexChanged += new System.EventHandler(this.ListViewTextbausteine_SelectedIndexChanged);
			// 
			// TextbausteinControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ListViewTextbausteine,
                                                                          this.Panel});
			this.HeaderText = "Textbausteine";
			this.Name = "TextbausteinControl";
			this.ProgID = "S400:";
			this.Size = new System.Drawing.Size(720, 528);
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each combo box gets its constant table from the company's Konstanten, e.g.
		/// Erlöskontogruppe uses kons.Erlöskonto.
		/// </summary>
		public override void InitViewLists ()
		{
			DAL.Stammdaten.Konstanten kons = ((FirmenStammdaten)_FirmenDaten).Konstanten;
			
			ComboBoxErlöskontogruppe.Konstanten = kons.Erlöskonto;
			ComboBoxWarengruppe.Konstanten = kons.Warengruppen;
			ComboBoxUmsatzsteuergruppe.Konstanten = kons.Umsatzsteuerschlüssel;
			ComboBoxMengeneinheit.Konstanten = kons.Mengeneinheit;

			// Liste der Textbausteine befüllen
			ListViewTextbausteine.TextbausteinViewList = ((FirmenStammdaten)_FirmenDaten).Textbausteine;
		}

		public override bool BindToData()
		{
			// Without an item, false is returned and no bindings are added.
			TextbausteinItem item = (TextbausteinItem)_AktuellerTextbaustein;

			if (item == null)
				return false;

			TextBoxKennung.DataBindings.Add ("Text", item, "Kennung");
			TextBoxBezeichnung.DataBindings.Add ("Text", item, "Bezeichnung");
			TextBoxValue.DataBindings.Add ("Text", item, "Text");			
			// Nummer binds to the DoubleTextBox's Value rather than Text, so the number is
			// exchanged as a value.
			TextBoxNummer.DataBindings.Add ("Value", item, "Nummer");
			
			ComboBoxErlöskontogruppe.DataBindings.Add ("SelectedKonstante", item, "Erlöskonto");
			ComboBoxWarengruppe.DataBindings.Add ("SelectedKonstante", item, "Warengruppe");
			ComboBoxUmsatzsteuergruppe.DataBindings.Add ("SelectedKonstante", item, "Umsatzsteuerschlüssel");
			ComboBoxMengeneinheit.DataBindings.Add ("SelectedKonstante", item, "Mengeneinheit");

			return true;
		}

		public override void UpdateView()
		{
			SuspendLayout();

			TextbausteinItem item = (TextbausteinItem)_AktuellerTextbaustein;

			// Editing is allowed only for an existing item whose ID is not Guid.Empty.
			Panel.Enabled = (item != null && item.ID != Guid.Empty);

			// For an empty object the fields are cleared by hand; SelectedIndex -1 leaves each
			// combo box without a selection.
			if (_AktuellerTextbaustein.Empty)
			{
				ComboBoxErlöskontogruppe.SelectedIndex = -1;
				ComboBoxWarengruppe.SelectedIndex = -1;
				ComboBoxUmsatzsteuergruppe.SelectedIndex = -1;
				ComboBoxMengeneinheit.SelectedIndex = -1;
				TextBoxKennung.Text = "";
				TextBoxNummer.Text = "";
				TextBoxBezeichnung.Text = "";
				TextBoxValue.Text = "";
			}

			ResumeLayout();
		}

		// Methoden für das standardisierte Ansprechen der Toolbox-Buttons
		private void NewText_Click (object sender, EventArgs e)
		{
			// Pending edits are dropped and bindings removed before New resets the object, then
			// bindings are rebuilt against the reset contents.
			CancelCurrentEdit ();
			ClearDataBindings ();

			// New receives the company's Standardwerte as its starting values.
			_AktuellerTextbaustein.New (((FirmenStammdaten)_FirmenDaten).Standardwerte);

			SetupDataBindings ();
			UpdateView ();
			TextBoxKennung.Focus();
		}
		
		private void CopyText_Click (object sender, EventArgs e)
		{
			// Copying does nothing while the object is empty.
			if (_AktuellerTextbaustein.Empty)
				return;
			
			CancelCurrentEdit ();
			ClearDataBindings ();

			_AktuellerTextbaustein.Copy();
			
			SetupDataBindings ();
			UpdateView ();
			TextBoxNummer.Focus();
		}

		private void SaveText_Click (object sender, EventArgs e)
		{
			// EndCurrentEdit writes the bound control values into the object before Update stores
			// it; reassigning the list then shows the saved state.
			EndCurrentEdit ();
			_AktuellerTextbaustein.Update ();			
			ListViewTextbausteine.TextbausteinViewList = ((FirmenStammdaten)_FirmenDaten).Textbausteine;
		}

		private void DeleteText_Click (object sender, EventArgs e)
		{
			CancelCurrentEdit ();
			ClearDataBindings ();

			// Only an object with an ID is deleted.
			if (_AktuellerTextbaustein.ID == Guid.Empty)
				return;

			// Delete is followed by Update; afterwards bindings, view and list are rebuilt.
			_AktuellerTextbaustein.Delete();
			_AktuellerTextbaustein.Update();
			
			SetupDataBindings ();
			UpdateView ();

			ListViewTextbausteine.TextbausteinViewList = ((FirmenStammdaten)_FirmenDaten).Textbausteine;
		}

		private void ListViewTextbausteine_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Ignored when the selection is cleared or is not a Textbaustein view.
			if (ListViewTextbausteine.SelectedTextbausteinView == null)
				return;

			CancelCurrentEdit ();
			ClearDataBindings ();

			// Refresh reloads the shared object by the selected entry's ID instead of switching to
			// another object.
			_AktuellerTextbaustein.Refresh (ListViewTextbausteine.SelectedTextbausteinView.ID);

			SetupDataBindings ();
			UpdateView ();
		}

	}
}
