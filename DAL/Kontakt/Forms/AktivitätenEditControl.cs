/*
 * Lists the activities of the address loaded in KontakteControl and binds the selected one to the
 * edit panel above the list. Anzeigen drives each change: it clears the bindings, picks the
 * activity by ID, sets the bindings up again and redraws the list. A new activity or a list click
 * first ends the pending edit, so typed values reach the old item. InitViewLists, UpdateView and
 * Anzeigen read the parent's _FirmenDaten and _AktuellerKontakt, so they need the constructor that
 * takes a KontakteControl.
 */
using System;
using System.Windows.Forms;
using DAL.Aktivität;
using DAL.Common.Forms;
using DAL.Konstante;
using DAL.Stammdaten;

namespace DAL.Kontakt.Forms
{
	/// <summary>
	/// Seite Aktivitäten der Adressen: die Aktivitäten der aktuellen Adresse und die gewählte zum Bearbeiten.
	/// Neue Aktivitäten kommen von Kontakt.NewAktivität und werden mit der Adresse gespeichert (Kontakt.UpdateAktivitäten).
	/// Vorige/Nächste Aktivität melden BackwardActivity/ForwardActivity: das Hauptfenster blättert damit in der
	/// Aktivitätenliste, die die Adresse der gewählten Aktivität öffnet (KontakteControl.AktivitätSelected).
	/// </summary>
	public class AktivitätenEditControl : ControlBase
	{
		#region Members
		private System.Windows.Forms.ListView ListViewAktivitäten;
		private System.Windows.Forms.ColumnHeader ColumnTermin;
		private System.Windows.Forms.ColumnHeader ColumnAktivität;
		private System.Windows.Forms.ColumnHeader ColumnStatus;
		private System.Windows.Forms.ColumnHeader ColumnVerantwortlicher;
		private System.Windows.Forms.ColumnHeader ColumnBemerkung;
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private System.Windows.Forms.Label LabelTermin;
		private System.Windows.Forms.DateTimePicker DateTimePickerTermin;
		private System.Windows.Forms.Label LabelBeschreibung;
		private System.Windows.Forms.ComboBox ComboBoxBeschreibung;
		private System.Windows.Forms.Label LabelStatus;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxStatus;
		private System.Windows.Forms.Label LabelVerantwortlicher;
		private TextBoxKontakt TextBoxVerantwortlicher;
		private System.Windows.Forms.Label LabelBemerkung;
		private System.Windows.Forms.TextBox TextBoxAktivitätBemerkung;

		private KontakteControl _KontakteControl = null;
		/// <summary>
		/// Item bound to the panel. It is null when the address has no activities; that disables
		/// the panel and makes AktivitätID return Guid.Empty.
		/// </summary>
		private AktivitätItem _AktuelleAktivität = null;
		#endregion

		/// <summary>
		/// Raised by the menu handlers below; with no subscriber the click does nothing.
		/// </summary>
		public event EventHandler ForwardActivity;
		public event EventHandler BackwardActivity;

		public AktivitätenEditControl()
		{
			InitializeComponent();
		}

		public AktivitätenEditControl(KontakteControl _KontakteControl)
		{
			this._KontakteControl = _KontakteControl;
			InitializeComponent();
		}

		#region Overrides
		public override void InitViewLists()
		{
			Konstanten kons = _KontakteControl._FirmenDaten.Konstanten;
			ComboBoxStatus.Konstanten = kons.AktivitätStatus;
			TextBoxVerantwortlicher.KontaktViewList = _KontakteControl._FirmenDaten.MitarbeiterViewList;

			// The description is free text and the constants are only suggestions, so the current
			// text is kept while the items are refilled.
			string beschreibung = ComboBoxBeschreibung.Text;
			ComboBoxBeschreibung.Items.Clear();
			foreach (KonstanteItemView kiv in kons.AktivitätBeschreibung)
				ComboBoxBeschreibung.Items.Add(kiv.bezeichnung);
			ComboBoxBeschreibung.Text = beschreibung;
		}

		public override bool BindToData()
		{
			// Without a selected activity no binding is made and false is returned.
			if (_AktuelleAktivität == null) return false;

			DateTimePickerTermin.DataBindings.Add("Value", _AktuelleAktivität, "Termin");
			ComboBoxBeschreibung.DataBindings.Add("Text", _AktuelleAktivität, "Beschreibung");
			ComboBoxStatus.DataBindings.Add("SelectedKonstante", _AktuelleAktivität, "Status");
			TextBoxVerantwortlicher.DataBindings.Add("KontaktView", _AktuelleAktivität, "Verantwortlicher");
			TextBoxAktivitätBemerkung.DataBindings.Add("Text", _AktuelleAktivität, "Bemerkung");
			return true;
		}

		/// <summary>
		/// Füllt die Liste mit den Aktivitäten der Adresse und markiert die gewählte.
		/// </summary>
		public override void UpdateView()
		{
			Kontakt kontakt = _KontakteControl._AktuellerKontakt;
			ListViewAktivitäten.BeginUpdate();
			ListViewAktivitäten.Items.Clear();
			if (!kontakt.Empty)
				foreach (AktivitätItem a in kontakt.Aktivitäten)
				{
					ListViewItem li = new ListViewItem(new string[] { a.Termin.ToShortDateString(), a.Beschreibung, a.Status.bezeichnung, a.Verantwortlicher.Name, a.Bemerkung });
					li.Tag = a;
					ListViewAktivitäten.Items.Add(li);
					// Setting Selected raises SelectedIndexChanged, which returns at once because
					// the Tag is already the current activity.
					li.Selected = (a == _AktuelleAktivität);
				}
			ListViewAktivitäten.EndUpdate();
			Panel.Enabled = (_AktuelleAktivität != null);
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.ListViewAktivitäten = new System.Windows.Forms.ListView();
			this.ColumnTermin = new System.Windows.Forms.ColumnHeader();
			this.ColumnAktivität = new System.Windows.Forms.ColumnHeader();
			this.ColumnStatus = new System.Windows.Forms.ColumnHeader();
			this.ColumnVerantwortlicher = new System.Windows.Forms.ColumnHeader();
			this.ColumnBemerkung = new System.Windows.Forms.ColumnHeader();
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelTermin = new System.Windows.Forms.Label();
			this.DateTimePickerTermin = new System.Windows.Forms.DateTimePicker();
			this.LabelBeschreibung = new System.Windows.Forms.Label();
			this.ComboBoxBeschreibung = new System.Windows.Forms.ComboBox();
			this.LabelStatus = new System.Windows.Forms.Label();
			this.ComboBoxStatus = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelVerantwortlicher = new System.Windows.Forms.Label();
			this.TextBoxVerantwortlicher = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.LabelBemerkung = new System.Windows.Forms.Label();
			this.TextBoxAktivitätBemerkung = new System.Windows.Forms.TextBox();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ListViewAktivitäten
			// 
			this.ColumnTermin.Text = "Termin";
			this.ColumnTermin.Width = 80;
			this.ColumnAktivität.Text = "Aktivität";
			this.ColumnAktivität.Width = 140;
			this.ColumnStatus.Text = "Status";
			this.ColumnStatus.Width = 90;
			this.ColumnVerantwortlicher.Text = "Verantwortlicher";
			this.ColumnVerantwortlicher.Width = 140;
			this.ColumnBemerkung.Text = "Bemerkung";
			this.ColumnBemerkung.Width = 240;
			this.ListViewAktivitäten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.ColumnTermin, this.ColumnAktivität, this.ColumnStatus, this.ColumnVerantwortlicher, this.ColumnBemerkung});
			this.ListViewAktivitäten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewAktivitäten.FullRowSelect = true;
			this.ListViewAktivitäten.HideSelection = false;
			this.ListViewAktivitäten.MultiSelect = false;
			this.ListViewAktivitäten.Name = "ListViewAktivitäten";
			this.ListViewAktivitäten.TabIndex = 1;
			this.ListViewAktivitäten.View = System.Windows.Forms.View.Details;
			this.ListViewAktivitäten.SelectedIndexChanged += new System.EventHandler(this.ListViewAktivitäten_SelectedIndexChanged);
			// 
			// Panel
			// 
			this.LabelTermin.Location = new System.Drawing.Point(8, 8);
			this.LabelTermin.Name = "LabelTermin";
			this.LabelTermin.Size = new System.Drawing.Size(120, 21);
			this.LabelTermin.Text = "Termin";
			this.DateTimePickerTermin.Location = new System.Drawing.Point(136, 8);
			this.DateTimePickerTermin.Name = "DateTimePickerTermin";
			this.DateTimePickerTermin.Size = new System.Drawing.Size(232, 22);
			this.DateTimePickerTermin.TabIndex = 0;
			this.LabelBeschreibung.Location = new System.Drawing.Point(8, 32);
			this.LabelBeschreibung.Name = "LabelBeschreibung";
			this.LabelBeschreibung.Size = new System.Drawing.Size(120, 21);
			this.LabelBeschreibung.Text = "Aktivität";
			this.ComboBoxBeschreibung.Location = new System.Drawing.Point(136, 32);
			this.ComboBoxBeschreibung.MaxLength = 35;
			this.ComboBoxBeschreibung.Name = "ComboBoxBeschreibung";
			this.ComboBoxBeschreibung.Size = new System.Drawing.Size(232, 24);
			this.ComboBoxBeschreibung.TabIndex = 1;
			this.LabelStatus.Location = new System.Drawing.Point(384, 8);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new System.Drawing.Size(112, 21);
			this.LabelStatus.Text = "Status";
			this.ComboBoxStatus.Location = new System.Drawing.Point(504, 8);
			this.ComboBoxStatus.Name = "ComboBoxStatus";
			this.ComboBoxStatus.Size = new System.Drawing.Size(192, 24);
			this.ComboBoxStatus.TabIndex = 2;
			this.LabelVerantwortlicher.Location = new System.Drawing.Point(384, 32);
			this.LabelVerantwortlicher.Name = "LabelVerantwortlicher";
			this.LabelVerantwortlicher.Size = new System.Drawing.Size(112, 21);
			this.LabelVerantwortlicher.Text = "Verantwortlicher";
			this.TextBoxVerantwortlicher.Location = new System.Drawing.Point(504, 32);
			this.TextBoxVerantwortlicher.Name = "TextBoxVerantwortlicher";
			this.TextBoxVerantwortlicher.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.Zuname;
			this.TextBoxVerantwortlicher.Size = new System.Drawing.Size(192, 22);
			this.TextBoxVerantwortlicher.TabIndex = 3;
			this.LabelBemerkung.Location = new System.Drawing.Point(8, 56);
			this.LabelBemerkung.Name = "LabelBemerkung";
			this.LabelBemerkung.Size = new System.Drawing.Size(120, 21);
			this.LabelBemerkung.Text = "Bemerkung";
			this.TextBoxAktivitätBemerkung.Location = new System.Drawing.Point(136, 56);
			this.TextBoxAktivitätBemerkung.Multiline = true;
			this.TextBoxAktivitätBemerkung.Name = "TextBoxAktivitätBemerkung";
			this.TextBoxAktivitätBemerkung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBoxAktivitätBemerkung.Size = new System.Drawing.Size(560, 64);
			this.TextBoxAktivitätBemerkung.TabIndex = 4;
			this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelTermin, this.DateTimePickerTermin, this.LabelBeschreibung, this.ComboBoxBeschreibung, this.LabelStatus,
				this.ComboBoxStatus, this.LabelVerantwortlicher, this.TextBoxVerantwortlicher, this.LabelBemerkung, this.TextBoxAktivitätBemerkung});
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(712, 128);
			this.Panel.TabIndex = 0;
			// 
			// AktivitätenEditControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.ListViewAktivitäten,
				this.Panel});
			this.Name = "AktivitätenEditControl";
			this.Size = new System.Drawing.Size(712, 400);
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Die gewählte Aktivität; Guid.Empty, wenn keine gewählt ist.
		/// </summary>
		public Guid AktivitätID
		{
			get { return (_AktuelleAktivität == null) ? Guid.Empty : _AktuelleAktivität.ID; }
		}

		/// <summary>
		/// Wählt die Aktivität mit der ID unter den Aktivitäten der aktuellen Adresse, sonst die erste.
		/// </summary>
		public void Anzeigen(Guid ID)
		{
			ClearDataBindings();
			_AktuelleAktivität = null;
			Kontakt kontakt = _KontakteControl._AktuellerKontakt;
			// The first activity is taken as a fallback and replaced by one whose ID matches. For
			// activities A, B, C and B's ID the choice goes A then B; with Guid.Empty or an
			// unknown ID it stays A.
			if (!kontakt.Empty)
				foreach (AktivitätItem a in kontakt.Aktivitäten)
					if (_AktuelleAktivität == null || a.ID == ID) _AktuelleAktivität = a;
			SetupDataBindings();
			UpdateView();
		}

		public void NewActivity_Click(object sender, EventArgs e)
		{
			Kontakt kontakt = _KontakteControl._AktuellerKontakt;
			if (kontakt.Empty) return;

			// Pending edits go to the previous activity before the new one is bound.
			EndCurrentEdit();
			AktivitätItem neu = kontakt.NewAktivität;
			kontakt.Aktivitäten.Add(neu);
			// The new item is now in the address's list, so Anzeigen finds it by its ID.
			Anzeigen(neu.ID);
			ComboBoxBeschreibung.Focus();
		}

		public void ForwardActivity_Click(object sender, EventArgs e)
		{
			if (ForwardActivity != null) ForwardActivity(this, e);
		}

		public void BackwardActivity_Click(object sender, EventArgs e)
		{
			if (BackwardActivity != null) BackwardActivity(this, e);
		}

		private void ListViewAktivitäten_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns when nothing is selected or the bound item is selected again, which includes
			// the selection made by UpdateView.
			if (ListViewAktivitäten.SelectedItems.Count == 0 || ListViewAktivitäten.SelectedItems[0].Tag == _AktuelleAktivität) return;
			EndCurrentEdit();
			Anzeigen(((AktivitätItem)ListViewAktivitäten.SelectedItems[0].Tag).ID);
		}
	}
}
