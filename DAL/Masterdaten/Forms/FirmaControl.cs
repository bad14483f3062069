/*
 * Provides a form for creating a company from a name and one table each for constants, addresses
 * and articles, offered in drop-down lists. InitViewLists fills those lists from the master data's
 * tables, sorted by table type. NewFirma_Click validates the inputs, rejects a name that is
 * already taken, and passes the selected tables and the user given at construction to AddFirma. It
 * then rebuilds the lists so the new state is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DBAL;
using DAL.Common.Forms;
using DAL.Master;

namespace DAL.Masterdaten.Forms
{
	public class FirmaControl : ControlBaseMasterDaten
	{
		#region Windows-Steuerelemente
		private System.Windows.Forms.LinkLabel LinkLabelNewFirma;
		private System.Windows.Forms.TextBox TextBoxFirmenname;
		private System.Windows.Forms.Label LabelFirmenname;
		private System.Windows.Forms.Label LabelKonstanten;
		private System.Windows.Forms.Label LabelAdressen;
		private System.Windows.Forms.Label LabelArtikel;
        private System.Windows.Forms.ComboBox ComboBoxKonstantentabellen;
        private System.Windows.Forms.ComboBox ComboBoxAdresstabellen;
        private System.Windows.Forms.ComboBox ComboBoxArtikeltabellen;
		#endregion

		/// <summary>
		/// User from the constructor, handed on to AddFirma as an argument for every company
		/// created here.
		/// </summary>
		private BenutzerItemView _AktuellerBenutzer; 
		/// <summary>
		/// Initalisierung für den Designer
		/// </summary>
		public FirmaControl() : base((MasterDaten)null)
		{
			InitializeComponent();
		}
		/// <summary>
		/// Der Konstruktor übernimmt die Initalisierung der Masterklasse.
		/// </summary>
		/// <remarks>Die Initalisierung der Masterklasse muß vor der eigeiteln Initalisierung stattfinden</remarks> 
		public FirmaControl(MasterDaten MasterDaten, BenutzerItemView AktuellerBenutzer) : base (MasterDaten)
		{
			_AktuellerBenutzer = AktuellerBenutzer;
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			// The F2 menu entry and the link label both route to the same NewFirma_Click handler.
			AddMenuItem("Neue Firma", new EventHandler(NewFirma_Click), Shortcut.F2);
			SetupDataBindings();
			UpdateView();
}

		/// <summary>
		/// Füllen der benötigten Controllisten. 
		/// </summary>
        public override void InitViewLists()
        {
            UpdateView();
           
            // Clearing first keeps repeated calls from adding the same tables twice.
            ComboBoxAdresstabellen.Items.Clear();
            ComboBoxArtikeltabellen.Items.Clear();
            ComboBoxKonstantentabellen.Items.Clear();
            // The switch has no default, so a table of any other type appears in none of the three
            // lists.
            foreach (TabellenItemView aTab in _MasterDaten.Tabellen)
                switch (aTab.Typ)
                {
                    case TabellenTyp.Adresstabelle: ComboBoxAdresstabellen.Items.Add(aTab); break;
                    case TabellenTyp.Artikeltabelle: ComboBoxArtikeltabellen.Items.Add(aTab); break;
                    case TabellenTyp.Konstantentabelle: ComboBoxKonstantentabellen.Items.Add(aTab); break;
                }

            // Preselecting the first entry lets a company be created without picking; an empty
            // list keeps SelectedIndex at -1, which makes NewFirma_Click return.
            if (ComboBoxAdresstabellen.Items.Count > 0)
                ComboBoxAdresstabellen.SelectedIndex = 0;
            if (ComboBoxArtikeltabellen.Items.Count > 0)
                ComboBoxArtikeltabellen.SelectedIndex = 0;
            if (ComboBoxKonstantentabellen.Items.Count > 0)
                ComboBoxKonstantentabellen.SelectedIndex = 0;
        }
		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Für die Designerunterstützung benötigte Methode. Der Inhalt der Methode
		/// darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
           
            this.LinkLabelNewFirma = new System.Windows.Forms.LinkLabel();
            this.TextBoxFirmenname = new System.Windows.Forms.TextBox();
            this.LabelFirmenname = new System.Windows.Forms.Label();
            LabelKonstanten = new System.Windows.Forms.Label();
            LabelAdressen = new System.Windows.Forms.Label();
            LabelArtikel = new System.Windows.Forms.Label();
            this.ComboBoxKonstantentabellen = new System.Windows.Forms.ComboBox();
            this.ComboBoxAdresstabellen = new System.Windows.Forms.ComboBox();
            this.ComboBoxArtikeltabellen = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();

			// 
			// LinkLabelNewFirma
			// 
			this.LinkLabelNewFirma.Location = new System.Drawing.Point(176, 120);
			this.LinkLabelNewFirma.Name = "LinkLabelNewFirma";
			this.LinkLabelNewFirma.Size = new System.Drawing.Size(240, 23);
			this.LinkLabelNewFirma.TabIndex = 68;
			this.LinkLabelNewFirma.TabStop = true;
			this.LinkLabelNewFirma.Text = "Neue Firma anlegen";
			this.LinkLabelNewFirma.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.LinkLabelNewFirma.Click += new System.EventHandler(this.NewFirma_Click);
			// 
			// TextBoxFirmenname
			// 
			this.TextBoxFirmenname.Location = new System.Drawing.Point(168, 88);
			this.TextBoxFirmenname.Name = "TextBoxFirmenname";
			this.TextBoxFirmenname.Size = new System.Drawing.Size(248, 20);
			this.TextBoxFirmenname.TabIndex = 67;
			this.TextBoxFirmenname.Text = "";
			// 
			// LabelFirmenname
			// 
			this.LabelFirmenname.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelFirmenname.Location = new System.Drawing.Point(0, 88);
			this.LabelFirmenname.Name = "LabelFirmenname";
			this.LabelFirmenname.Size = new System.Drawing.Size(152, 23);
			this.LabelFirmenname.TabIndex = 66;
			this.LabelFirmenname.Text = "Firmenname";
            // 
            // LabelKonstanten
            // 
            this.LabelKonstanten.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelKonstanten.Location = new System.Drawing.Point(0, 0);
            this.LabelKonstanten.Name = "LabelKonstanten";
            this.LabelKonstanten.Size = new System.Drawing.Size(152, 23);
            this.LabelKonstanten.TabIndex = 66;
            this.LabelKonstanten.Text = "Konstanten";
            //
            // LabelAdressen
            //
            this.LabelAdressen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelAdressen.Location = new System.Drawing.Point(0, 24);
            this.LabelAdressen.Name = "LabelAdressen";
            this.LabelAdressen.Size = new System.Drawing.Size(152, 23);
            this.LabelAdressen.TabIndex = 66;
            this.LabelAdressen.Text = "Adressen";
            //
            // LabelArtikel
            //
            this.LabelArtikel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabelArtikel.Location = new System.Drawing.Point(0, 48);
            this.LabelArtikel.Name = "LabelArtikel";
            this.LabelArtikel.Size = new System.Drawing.Size(152, 23);
            this.LabelArtikel.TabIndex = 66;
            this.LabelArtikel.Text = "Artikel";
			// 
			// ComboBoxKonstantentabellen
			// 
			this.ComboBoxKonstantentabellen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxKonstantentabellen.Location = new System.Drawing.Point(168, 0);
			this.ComboBoxKonstantentabellen.Name = "ComboBoxKonstantentabellen";
			this.ComboBoxKonstantentabellen.Size = new System.Drawing.Size(248, 21);
			this.ComboBoxKonstantentabellen.TabIndex = 69;
            // 
            // ComboBoxAdresstabellen
            // 
            this.ComboBoxAdresstabellen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAdresstabellen.Location = new System.Drawing.Point(168, 24);
            this.ComboBoxAdresstabellen.Name = "ComboBoxAdresstabellen";
            this.ComboBoxAdresstabellen.Size = new System.Drawing.Size(248, 21);
            this.ComboBoxAdresstabellen.TabIndex = 69;
            // 
            // ComboBoxArtikeltabellen
            // 
            this.ComboBoxArtikeltabellen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxArtikeltabellen.Location = new System.Drawing.Point(168, 48);
            this.ComboBoxArtikeltabellen.Name = "ComboBoxArtikeltabellen";
            this.ComboBoxArtikeltabellen.Size = new System.Drawing.Size(248, 21);
            this.ComboBoxArtikeltabellen.TabIndex = 69;
			// 
			// FirmaControl
			// 
            this.Controls.Add(this.ComboBoxKonstantentabellen);
            this.Controls.Add(this.LinkLabelNewFirma);
            this.Controls.Add(this.TextBoxFirmenname);
            this.Controls.Add(this.LabelFirmenname);
            this.Controls.Add(LabelKonstanten);
            this.Controls.Add(LabelAdressen);
            this.Controls.Add(LabelArtikel);
            this.Controls.Add(this.ComboBoxAdresstabellen);
            this.Controls.Add(this.ComboBoxArtikeltabellen);
			this.HeaderText = "Firmen";
			this.Name = "FirmaControl";
			this.Size = new System.Drawing.Size(424, 144);
			this.ResumeLayout(false);

		}
		#endregion

		private void FirmaControl_Enter(object sender, System.EventArgs e)
		{
			UpdateView();
		}

		private void NewFirma_Click(object sender, System.EventArgs e)
		{
			// A missing name or table returns without any message; only a duplicate name shows an
			// error.
			if (TextBoxFirmenname.Text == "")
				return;
			if (ComboBoxAdresstabellen.SelectedIndex == -1)
				return;
			if (ComboBoxArtikeltabellen.SelectedIndex == -1)
				return;
			if (ComboBoxKonstantentabellen.SelectedIndex == -1)
				return;
			// Names are compared with exact, case-sensitive string equality, so "Muster" and
			// "muster" count as different.
			foreach (FirmaItemView aFirma in _MasterDaten.Firmen)
				if (aFirma.Bezeichnung == TextBoxFirmenname.Text)
				{
					MessageBox.Show(this, "Ein Firma mit dieser Bezeichnung existiert bereits.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

			// The casts hold because InitViewLists only adds TabellenItemView objects; the tables
			// are passed in the order constants, addresses, articles.
			_MasterDaten.AddFirma(TextBoxFirmenname.Text, (TabellenItemView)ComboBoxKonstantentabellen.SelectedItem, (TabellenItemView)ComboBoxAdresstabellen.SelectedItem, (TabellenItemView)ComboBoxArtikeltabellen.SelectedItem, _AktuellerBenutzer, 0);
			// InitViewLists calls UpdateView itself and refills the lists, resetting each
			// selection to its first entry.
			InitViewLists();
			UpdateView();
		}
	}
}
