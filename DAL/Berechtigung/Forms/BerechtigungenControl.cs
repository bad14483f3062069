/*
 * Displays permission records in a list and edits the selected one through user name, role and
 * contact fields, with new, save and delete commands added as menu items on F2, F6 and F7. The
 * FirmenDaten constructor creates one Berechtigung instance and reuses it for every record:
 * handlers load, clear or create data in it rather than replacing it. The selection, new and
 * delete handlers first cancel the pending edit and clear bindings, then change the item, set the
 * bindings up again and refresh the view. InitViewLists supplies the combo boxes, contact lookups
 * and list from the company data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Masterdaten;

namespace DAL.Berechtigung.Forms
{
    /// <summary>
    /// Summary description for BerechtigungenControl.
    /// </summary>
    public class BerechtigungenControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        private System.Windows.Forms.Label LabelKontakt;
        private System.Windows.Forms.Label LabeBenutzername;
        private System.Windows.Forms.Label LabelBenutzerrolle;
        private DAL.Kontakt.Forms.TextBoxKontakt TextBoxZuname;
        private System.Windows.Forms.Label LabelKontaktZuname;
        private System.Windows.Forms.Label LabelKontaktMachCode;
        private DAL.Kontakt.Forms.TextBoxKontakt TextBoxMatchCode;
        private System.Windows.Forms.ComboBox ComboBoxBenutzername;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxBenutzerrolle;
        private BerechtigungListView ListViewBerechtigungen;
        private Teslab.AutoScalePanel.AutoScalePanel Panel;

        /// <summary>
        /// The one item the inputs bind to, also registered as _AktuellesDALStateItem; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        public Berechtigung _AktuelleBerechtigung = null;

        /// <summary>
        /// Passes null company data and creates no item or menu entries, so UpdateView disables
        /// every input and BindToData returns false.
        /// </summary>
        public BerechtigungenControl()
            : base(null)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public BerechtigungenControl(FirmenDaten fd)
            : base(fd)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            AddMenuItem("Neue Berechtigung", new System.EventHandler(NewBerechtigung_Click), Shortcut.F2);
            AddMenuItem("Speichern", new System.EventHandler(SaveBerechtigung_Click), Shortcut.F6);
            AddMenuItem("Berechtigung löschen", new System.EventHandler(DeleteBerechtigung_Click), Shortcut.F7);

            // Both casts require _FirmenDaten to be FirmenStammdaten; another type throws
            // InvalidCastException here.
            _AktuelleBerechtigung = new Berechtigung(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection,
                ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _AktuellesDALStateItem = _AktuelleBerechtigung;
        }

        private void InitializeComponent()
        {
            this.LabelKontakt = new System.Windows.Forms.Label();
            this.LabeBenutzername = new System.Windows.Forms.Label();
            this.LabelBenutzerrolle = new System.Windows.Forms.Label();
            this.TextBoxZuname = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.LabelKontaktZuname = new System.Windows.Forms.Label();
            this.LabelKontaktMachCode = new System.Windows.Forms.Label();
            this.TextBoxMatchCode = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.ComboBoxBenutzername = new System.Windows.Forms.ComboBox();
            this.ComboBoxBenutzerrolle = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.ListViewBerechtigungen = new DAL.Berechtigung.Forms.BerechtigungListView();
            this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelKontakt
            // 
            this.LabelKontakt.Location = new System.Drawing.Point(0, 80);
            this.LabelKontakt.Name = "LabelKontakt";
            this.LabelKontakt.TabIndex = 5;
            this.LabelKontakt.Text = "Adresse";
            // 
            // LabeBenutzername
            // 
            this.LabeBenutzername.Location = new System.Drawing.Point(0, 16);
            this.LabeBenutzername.Name = "LabeBenutzername";
            this.LabeBenutzername.Size = new System.Drawing.Size(104, 21);
            this.LabeBenutzername.TabIndex = 4;
            this.LabeBenutzername.Text = "Benutzername";
            // 
            // LabelBenutzerrolle
            // 
            this.LabelBenutzerrolle.Location = new System.Drawing.Point(0, 48);
            this.LabelBenutzerrolle.Name = "LabelBenutzerrolle";
            this.LabelBenutzerrolle.TabIndex = 7;
            this.LabelBenutzerrolle.Text = "Benutzerrolle";
            // 
            // TextBoxZuname
            // 
            this.TextBoxZuname.DefaultValue = null;
            this.TextBoxZuname.KontaktView = null;
            this.TextBoxZuname.Location = new System.Drawing.Point(296, 104);
            this.TextBoxZuname.MaxLength = 35;
            this.TextBoxZuname.Name = "TextBoxZuname";
            this.TextBoxZuname.SearchColumn = KontaktViewListSortColumns.Zuname;
            this.TextBoxZuname.TabIndex = 5;
            this.TextBoxZuname.Text = "";
            this.TextBoxZuname.KontaktChanged += new System.EventHandler(this.KontaktChanged);
            // 
            // LabelKontaktZuname
            // 
            this.LabelKontaktZuname.Location = new System.Drawing.Point(216, 104);
            this.LabelKontaktZuname.Name = "LabelKontaktZuname";
            this.LabelKontaktZuname.Size = new System.Drawing.Size(80, 21);
            this.LabelKontaktZuname.TabIndex = 50;
            this.LabelKontaktZuname.Text = "Zuname";
            // 
            // LabelKontaktMachCode
            // 
            this.LabelKontaktMachCode.Location = new System.Drawing.Point(0, 104);
            this.LabelKontaktMachCode.Name = "LabelKontaktMachCode";
            this.LabelKontaktMachCode.Size = new System.Drawing.Size(104, 21);
            this.LabelKontaktMachCode.TabIndex = 49;
            this.LabelKontaktMachCode.Text = "Matchcode";
            // 
            // TextBoxMatchCode
            // 
            this.TextBoxMatchCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxMatchCode.DefaultValue = null;
            this.TextBoxMatchCode.KontaktView = null;
            this.TextBoxMatchCode.Location = new System.Drawing.Point(104, 104);
            this.TextBoxMatchCode.MaxLength = 10;
            this.TextBoxMatchCode.Name = "TextBoxMatchCode";
            this.TextBoxMatchCode.SearchColumn = KontaktViewListSortColumns.MatchCode;
            this.TextBoxMatchCode.TabIndex = 4;
            this.TextBoxMatchCode.Text = "";
            this.TextBoxMatchCode.KontaktChanged += new System.EventHandler(this.KontaktChanged);
            // 
            // ComboBoxBenutzername
            // 
            this.ComboBoxBenutzername.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBenutzername.Location = new System.Drawing.Point(104, 16);
            this.ComboBoxBenutzername.Name = "ComboBoxBenutzername";
            this.ComboBoxBenutzername.Size = new System.Drawing.Size(336, 24);
            this.ComboBoxBenutzername.TabIndex = 6;
            // 
            // ComboBoxBenutzerrolle
            // 
            this.ComboBoxBenutzerrolle.DALItemViewList = null;
            this.ComboBoxBenutzerrolle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxBenutzerrolle.Location = new System.Drawing.Point(104, 48);
            this.ComboBoxBenutzerrolle.Name = "ComboBoxBenutzerrolle";
            this.ComboBoxBenutzerrolle.SelectedDALItemView = null;
            this.ComboBoxBenutzerrolle.SelectedKonstante = null;
            this.ComboBoxBenutzerrolle.SelectedKonstanteWert = "";
            this.ComboBoxBenutzerrolle.Size = new System.Drawing.Size(336, 24);
            this.ComboBoxBenutzerrolle.TabIndex = 6;
            // 
            // ListViewBerechtigungen
            // 
            this.ListViewBerechtigungen.BerechtigungViewList = null;
            this.ListViewBerechtigungen.BkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(225)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.ListViewBerechtigungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewBerechtigungen.ItemCount = 0;
            this.ListViewBerechtigungen.Location = new System.Drawing.Point(0, 136);
            this.ListViewBerechtigungen.Name = "ListViewBerechtigungen";
            this.ListViewBerechtigungen.SelectedItem = -1;
            this.ListViewBerechtigungen.Size = new System.Drawing.Size(448, 328);
            this.ListViewBerechtigungen.SortColumn = null;
            this.ListViewBerechtigungen.TabIndex = 55;
            this.ListViewBerechtigungen.Text = "berechtigungListView1";
            this.ListViewBerechtigungen.SelectedIndexChanged += new System.EventHandler(this.ListViewBerechtigungen_SelectedBerechtigungChange);
            // 
            // Panel
            // 
            this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                this.LabelKontaktMachCode,
                                                                                this.LabelKontakt,
                                                                                this.ComboBoxBenutzername,
                                                                                this.TextBoxMatchCode,
                                                                                this.LabelKontaktZuname,
                                                                                this.LabeBenutzername,
                                                                                this.ComboBoxBenutzerrolle,
                                                                                this.TextBoxZuname,
                                                                                this.LabelBenutzerrolle});
            this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(448, 136);
            this.Panel.TabIndex = 56;
            // 
            // BerechtigungenControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ListViewBerechtigungen,
                                                                          this.Panel});
            this.HeaderText = "Konfiguration - Berechtigungen";
            this.Name = "BerechtigungenControl";
            this.ProgID = "S110:";
            this.Size = new System.Drawing.Size(448, 464);
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Clearing first keeps repeated calls from adding each user name twice; the items are
        /// plain name strings in the order Benutzer enumerates them.
        /// </summary>
        public override void InitViewLists()
        {
            ComboBoxBenutzername.Items.Clear();
            foreach (BenutzerItemView biv in ((FirmenStammdaten)_FirmenDaten).MasterDaten.Benutzer)
                ComboBoxBenutzername.Items.Add(biv.Benutzername);

            Konstanten k = ((FirmenStammdaten)_FirmenDaten).Konstanten;
            KontaktViewList kvl = ((FirmenStammdaten)_FirmenDaten).KontaktViewList;
            ComboBoxBenutzerrolle.Konstanten = k.Benutzerrolle;
            TextBoxMatchCode.KontaktViewList = kvl;
            TextBoxZuname.KontaktViewList = kvl;
            ListViewBerechtigungen.BerechtigungViewList =
                ((FirmenStammdaten)_FirmenDaten).Berechtigungen;
        }


        /// <summary>
        /// Handle data binding for input fields.
        /// </summary>
        public override bool BindToData()
        {
            // The cast of a null field gives null, which ends binding with false.
            BerechtigungItem br = (BerechtigungItem)_AktuelleBerechtigung;

            if (br == null) return false;
            // Both contact boxes bind to the same Kontakt property, so after rebinding they show
            // one contact through different search columns.
            TextBoxZuname.DataBindings.Add("KontaktView", br, "Kontakt");
            TextBoxMatchCode.DataBindings.Add("KontaktView", br, "Kontakt");
            ComboBoxBenutzerrolle.DataBindings.Add("SelectedKonstanteWert", br, "Benutzerrolle");
            // SelectedItem is bound to a string, which works because the combo items added in
            // InitViewLists are themselves strings.
            ComboBoxBenutzername.DataBindings.Add("SelectedItem", br, "Benutzername");
            return true;
        }

        /// <summary>
        /// Display updated data
        /// </summary>
        public override void UpdateView()
        {
            SuspendLayout();
            BerechtigungItem br = (BerechtigungItem)_AktuelleBerechtigung;

            // With no item, every input is disabled and its text blanked, so stale values from a
            // previous record are not left visible.
            TextBoxZuname.Enabled = br != null;
            TextBoxMatchCode.Enabled = br != null;
            ComboBoxBenutzerrolle.Enabled = br != null;
            ComboBoxBenutzername.Enabled = br != null;
            if (br == null)
            {
                TextBoxZuname.Text = "";
                TextBoxMatchCode.Text = "";
                ComboBoxBenutzerrolle.Text = "";
                ComboBoxBenutzername.Text = "";
            }
            ResumeLayout();
        }

        private void NewBerechtigung_Click(object sender, System.EventArgs e)
        {
            // Bindings are removed before New changes the item and added again afterwards, so the
            // fields attach to the fresh record.
            CancelCurrentEdit();
            ClearDataBindings();

            _AktuelleBerechtigung.New();
            SetupDataBindings();

            UpdateView();

            ComboBoxBenutzername.Focus();
        }

        private void SaveBerechtigung_Click(object sender, System.EventArgs e)
        {
            // The pending edit is ended before Update; the view list is then reassigned from the
            // company data so the list is rebuilt.
            EndCurrentEdit();
            ((DALItem)_AktuelleBerechtigung).Update();
            ListViewBerechtigungen.BerechtigungViewList =
                ((FirmenStammdaten)_FirmenDaten).Berechtigungen;
        }

        private void DeleteBerechtigung_Click(object sender, System.EventArgs e)
        {
            CancelCurrentEdit();
            ClearDataBindings();

            ((DALItem)_AktuelleBerechtigung).Delete();
            ((DALItem)_AktuelleBerechtigung).Update();

            SetupDataBindings();
            UpdateView();
            ListViewBerechtigungen.BerechtigungViewList =
                ((FirmenStammdaten)_FirmenDaten).Berechtigungen;
        }

        private void ListViewBerechtigungen_SelectedBerechtigungChange(object sender, System.EventArgs e)
        {
            CancelCurrentEdit();
            ClearDataBindings();

            // An empty selection clears the item; otherwise the item is reloaded by the selected
            // view's ID.
            if (ListViewBerechtigungen.SelectedBerechtigungView == null)
                ((DALItem)_AktuelleBerechtigung).Clear();
            else
                _AktuelleBerechtigung.Refresh(ListViewBerechtigungen.SelectedBerechtigungView.ID);

            SetupDataBindings();
            UpdateView();
        }

        private void KontaktChanged(object sender, EventArgs e)
        {
            KontaktChangedEventArgs kcea = e as KontaktChangedEventArgs;
            // Events that do not carry KontaktChangedEventArgs are ignored.
            if (kcea == null) return;
            ClearDataBindings();

            BerechtigungItem bri = (BerechtigungItem)_AktuelleBerechtigung;
            // The contact is written straight into the item while bindings are off; rebinding then
            // shows it in both contact boxes.
            bri.Kontakt = kcea.KontaktView;

            SetupDataBindings();
            UpdateView();
        }
    }
}
