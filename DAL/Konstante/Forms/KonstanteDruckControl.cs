/*
 * Print control for the constants list: the user narrows by a Kennung range and a Nummer range,
 * and Search filters all constants into _KonstanteViewList and shows them in ListViewConstants.
 * Print and PrintPreview run Search first, so the report always matches the current filter, then
 * attach a text of the chosen ranges as the list's Description. InitViewLists fills the Kennung
 * combo boxes and sets default bounds, and the Validating handlers keep Von not above Bis.
 * UpdateView only pushes _KonstanteViewList into the list view; it does not filter.
 */
using System;
using DAL.Common.Forms;
using DAL.Common;
using DAL.Common.Reports;
using DAL.Firmendaten;
using DAL.Stammdaten;
using System.Windows.Forms;
using Teslab.AutoScalePanel;
using Teslab.DoubleTextBox;
using System.Drawing;
using DAL.Artikel;
using DAL.Konstante;
using DAL.Konstante.Forms;

namespace DAL.Konstante.Forms
{

	public class KonstanteDruckControl : DAL.Common.Forms.ControlBaseFirmenDaten, ControlPrint
	{
        private AutoScalePanel Panel;
        private DoubleTextBox TextBoxNummerBis;
        private Label LabelNummerVon;
        private DoubleTextBox TextBoxNummerVon;
        private Label LabelNummerBis;
        private ComboBox ComboBoxKennungVon;
        private Label LabelKennungVon;
        private ComboBox ComboBoxKennungBis;
        private Label LabelKennungBis;
        private KonstanteListView ListViewConstants;
        private KonstanteViewList _KonstanteViewList;

        public KonstanteDruckControl()
            : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with every constant listed; the parameterless constructor leaves the list null
        /// and adds no menu items.
        /// </summary>
        public KonstanteDruckControl(FirmenDaten fd)
            : base(fd)
        {
            _KonstanteViewList = _FirmenDaten.Konstanten.Alle;

            InitializeComponent();

            // F10 runs the filter and F8 prints directly; PrintPreview has no menu entry here.
            AddMenuItem("Suchen", new System.EventHandler(Search), System.Windows.Forms.Shortcut.F10);
            AddMenuItem("Drucken", new System.EventHandler(Print), System.Windows.Forms.Shortcut.F8);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Shows the current list as soon as the control exists, before any Search has run.
            UpdateView();
        }

        public override void InitViewLists()
        {
            ComboBoxKennungVon.Items.Clear();
            ComboBoxKennungBis.Items.Clear();
            {
                // pos indexes the last Kennung added, or -1 while the combo boxes are still empty.
                int pos = -1;

                foreach (KonstanteItemView konst in _FirmenDaten.Konstanten.Alle)
                {
                    if (pos == -1)
                    {
                        ComboBoxKennungVon.Items.Add(konst.Kennung); ;
                        ComboBoxKennungBis.Items.Add(konst.Kennung);
                        pos = 0;
                    }
                    else
                    {
                        // Only compares with the previously added Kennung, so only neighbouring
                        // equal values are collapsed; the combo lists are distinct only when
                        // Konstanten.Alle is ordered by Kennung.
                        if (konst.Kennung != ((string)ComboBoxKennungVon.Items[pos]))
                        {
                            ComboBoxKennungVon.Items.Add(konst.Kennung);
                            ComboBoxKennungBis.Items.Add(konst.Kennung);
                            pos++;
                        }
                    }
                }

            }
            // Defaults the range to the first and last Kennung, so a Search with defaults covers
            // every Kennung in the list.
            if (ComboBoxKennungVon.Items.Count > 0)
            {
                ComboBoxKennungVon.Text = ComboBoxKennungVon.Items[0].ToString();
                ComboBoxKennungBis.Text = ComboBoxKennungBis.Items[ComboBoxKennungBis.Items.Count - 1].ToString();
            }
            // With 0 to 9999, every constant whose Nummer lies in that range passes the number
            // filter.
            TextBoxNummerVon.Text = "0";
            TextBoxNummerBis.Text = "9999";

            ListViewConstants.KonstanteViewList = _KonstanteViewList;

        }

        private void InitializeComponent()
        {
            this.TextBoxNummerBis = new Teslab.DoubleTextBox.DoubleTextBox();
            this.LabelKennungVon = new System.Windows.Forms.Label();
            this.LabelNummerVon = new System.Windows.Forms.Label();
            this.TextBoxNummerVon = new Teslab.DoubleTextBox.DoubleTextBox();
            this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
            this.LabelKennungBis = new System.Windows.Forms.Label();
            this.ComboBoxKennungBis = new System.Windows.Forms.ComboBox();
            this.ComboBoxKennungVon = new System.Windows.Forms.ComboBox();
            this.LabelNummerBis = new System.Windows.Forms.Label();
            this.ListViewConstants = new DAL.Konstante.Forms.KonstanteListView();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBoxNummerBis
            // 
            this.TextBoxNummerBis.AllowNegativeNumbers = false;
            this.TextBoxNummerBis.Decimal = 0;
            this.TextBoxNummerBis.Location = new System.Drawing.Point(120, 88);
            this.TextBoxNummerBis.MaxLength = 10;
            this.TextBoxNummerBis.Name = "TextBoxNummerBis";
            this.TextBoxNummerBis.Size = new System.Drawing.Size(176, 20);
            this.TextBoxNummerBis.TabIndex = 1;
            this.TextBoxNummerBis.Text = "0";
            this.TextBoxNummerBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxNummerBis.Value = 0;
            this.TextBoxNummerBis.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxNummerBis_Validating);
            // 
            // LabelKennungVon
            // 
            this.LabelKennungVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelKennungVon.Location = new System.Drawing.Point(8, 16);
            this.LabelKennungVon.Name = "LabelKennungVon";
            this.LabelKennungVon.TabIndex = 50;
            this.LabelKennungVon.Text = "Kennung von";
            // 
            // LabelNummerVon
            // 
            this.LabelNummerVon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNummerVon.Location = new System.Drawing.Point(8, 64);
            this.LabelNummerVon.Name = "LabelNummerVon";
            this.LabelNummerVon.TabIndex = 57;
            this.LabelNummerVon.Text = "Nummer von";
            // 
            // TextBoxNummerVon
            // 
            this.TextBoxNummerVon.AllowNegativeNumbers = false;
            this.TextBoxNummerVon.Decimal = 0;
            this.TextBoxNummerVon.Location = new System.Drawing.Point(120, 64);
            this.TextBoxNummerVon.MaxLength = 10;
            this.TextBoxNummerVon.Name = "TextBoxNummerVon";
            this.TextBoxNummerVon.Size = new System.Drawing.Size(176, 20);
            this.TextBoxNummerVon.TabIndex = 2;
            this.TextBoxNummerVon.Text = "0";
            this.TextBoxNummerVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxNummerVon.Value = 0;
            this.TextBoxNummerVon.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxNummerVon_Validating);
            // 
            // Panel
            // 
            this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.LabelKennungBis,
            this.ComboBoxKennungBis,
            this.ComboBoxKennungVon,
            this.LabelNummerBis,
            this.LabelKennungVon,
            this.LabelNummerVon,
            this.TextBoxNummerBis,
            this.TextBoxNummerVon});
            this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(720, 197);
            this.Panel.TabIndex = 60;
            // 
            // LabelKennungBis
            // 
            this.LabelKennungBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelKennungBis.Location = new System.Drawing.Point(8, 40);
            this.LabelKennungBis.Name = "LabelKennungBis";
            this.LabelKennungBis.TabIndex = 61;
            this.LabelKennungBis.Text = "Kennung bis";
            // 
            // ComboBoxKennungBis
            // 
            this.ComboBoxKennungBis.Location = new System.Drawing.Point(120, 40);
            this.ComboBoxKennungBis.Name = "ComboBoxKennungBis";
            this.ComboBoxKennungBis.Size = new System.Drawing.Size(176, 21);
            this.ComboBoxKennungBis.TabIndex = 60;
            // 
            // ComboBoxKennungVon
            // 
            this.ComboBoxKennungVon.Location = new System.Drawing.Point(120, 16);
            this.ComboBoxKennungVon.Name = "ComboBoxKennungVon";
            this.ComboBoxKennungVon.Size = new System.Drawing.Size(176, 21);
            this.ComboBoxKennungVon.TabIndex = 59;
            // 
            // LabelNummerBis
            // 
            this.LabelNummerBis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelNummerBis.Location = new System.Drawing.Point(8, 88);
            this.LabelNummerBis.Name = "LabelNummerBis";
            this.LabelNummerBis.TabIndex = 58;
            this.LabelNummerBis.Text = "Nummer bis";
            // 
            // ListViewConstants
            // 
            this.ListViewConstants.BackColor = System.Drawing.SystemColors.Info;
            this.ListViewConstants.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListViewConstants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewConstants.FullRowSelect = true;
            this.ListViewConstants.KonstanteViewList = null;
            this.ListViewConstants.Location = new System.Drawing.Point(0, 197);
            this.ListViewConstants.Name = "ListViewConstants";
            this.ListViewConstants.SelectedKonstante = null;
            this.ListViewConstants.ShowBezeichnungOnly = false;
            this.ListViewConstants.Size = new System.Drawing.Size(720, 307);
            this.ListViewConstants.TabIndex = 4;
            this.ListViewConstants.View = System.Windows.Forms.View.Details;
            // 
            // KonstanteDruckControl
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ListViewConstants,
            this.Panel});
            this.HeaderText = "Konstantenliste";
            this.Name = "KonstanteDruckControl";
            this.ProgID = "S120:";
            this.Size = new System.Drawing.Size(720, 504);
            this.Panel.ResumeLayout(false);
            this.ResumeLayout(false);

    }

	    public override void UpdateView()
	    {
	        SuspendLayout();

            // Setting the property rebuilds every row of the list view from the list.
            ListViewConstants.KonstanteViewList = _KonstanteViewList;
            ListViewConstants.Refresh();

	        ResumeLayout();
        }

		public void Print(object sender,System.EventArgs e)
		{
            Search(sender, e);
			// The description goes onto the list object handed to the report, so the report can
			// print the filter ranges.
			_KonstanteViewList.Description =  MakeReportDescription();
            DAL.Konstante.Reports.Konstantenliste rep = new DAL.Konstante.Reports.Konstantenliste(_KonstanteViewList);
			rep.PrintToPrinter(1);
        }

		public void PrintPreview(object sender,System.EventArgs e)
		{
			Search(sender,e);
			_KonstanteViewList.Description = MakeReportDescription();
            DAL.Konstante.Reports.Konstantenliste rep = new DAL.Konstante.Reports.Konstantenliste(_KonstanteViewList);
			MLReportPreview.Show(rep);
		}

        public void Search(object sender,System.EventArgs e)
        {
            FillKonstantenViewList();
            UpdateView();
        }

        private void FillKonstantenViewList()
        {
            // Rebuilds the result from all constants each time, so an earlier filter never narrows
            // a later one.
            KonstanteViewList kvList = _FirmenDaten.Konstanten.Alle;

            _KonstanteViewList = KonstanteViewList.Empty;
            foreach(KonstanteItemView k in kvList)
            {
                // Both sides are upper-cased, so case does not matter; the Bis bound is compared
                // as a whole string, e.g. Von "A", Bis "C" keeps "b" but drops "CX", which sorts
                // after "C".
                if (string.Compare(k.Kennung.ToUpper(), ComboBoxKennungVon.Text.ToUpper()) >= 0 &&
                    string.Compare(k.Kennung.ToUpper(), ComboBoxKennungBis.Text.ToUpper()) <= 0)
                {
                    // Both bounds are inclusive; the texts are converted on every item.
                    if (k.Nummer >= System.Convert.ToInt32(TextBoxNummerVon.Text) &&
                        k.Nummer <= System.Convert.ToInt32(TextBoxNummerBis.Text))
                     {
                       _KonstanteViewList.Add(k); 
                    }
                }
            }
        }

 		
		/// <summary>
		/// Builds e.g. "\nKennung von: A bis: C\nNummer von:  0 bis: 9999"; each part is left out
		/// when its Von field is empty.
		/// </summary>
		private string MakeReportDescription()
		{
			string head = "";
		    if (ComboBoxKennungVon.Text != "")
				head = "\nKennung von: " + ComboBoxKennungVon.Text + " bis: " + ComboBoxKennungBis.Text + "\n";
		    if (TextBoxNummerVon.Text != "") 
				head = head + "Nummer von:  " + TextBoxNummerVon.Text + " bis: " + TextBoxNummerBis.Text;
            return head;
		}

        
        /// <summary>
        /// Setting e.Cancel keeps the focus in the field until Bis is at least Von; an empty Bis
        /// becomes 9999.
        /// </summary>
        private void TextBoxNummerBis_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A conversion error in either field ends up in the empty catch, so the field then
            // passes validation unchanged.
            try { 
                if (TextBoxNummerBis.Text != "")
                {
                    if (System.Convert.ToInt32(TextBoxNummerBis.Text) < System.Convert.ToInt32(TextBoxNummerVon.Text))
                    {
                        MessageBox.Show("'Bis-Nummer' kann nicht kleiner sein als 'Von-Nummer'");
                        e.Cancel = true;
                    }
                }
                else
                {
                    TextBoxNummerBis.Text = "9999";
                }
            }
            catch
            {}
            
        }

        /// <summary>
        /// Mirror of the Bis check: an empty Von becomes 0, and a Von above Bis is refused.
        /// </summary>
        private void TextBoxNummerVon_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try { 
                if (TextBoxNummerVon.Text != "")
                {
                    if (System.Convert.ToInt32(TextBoxNummerVon.Text) > System.Convert.ToInt32(TextBoxNummerBis.Text))
                    {
                        MessageBox.Show("'Von-Nummer' kann nicht grösser sein als 'Bis-Nummer'");
                        e.Cancel = true;
                    }
                }
                else
                {
                    TextBoxNummerVon.Text = "0";
                }
            }
            catch
            {}
        }
    }
}
