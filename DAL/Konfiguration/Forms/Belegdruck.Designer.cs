namespace DAL.Konfiguration.Forms
{
    partial class Belegdruck
    {
        #region Component Designer generated code
        /// <summary> 
        /// Erforderliche Methode fr die Designeruntersttzung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor ge&auml;ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
            this.btnFile2ViewAB = new System.Windows.Forms.Button();
            this.txtLogo2PfadAB = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.ComboBoxBestellart = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.btnFileViewAB = new System.Windows.Forms.Button();
            this.txtLogoPfadAB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ComboBoxAuftragsart = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.TabControlFormulare = new System.Windows.Forms.TabControl();
            this.TabPageAN = new System.Windows.Forms.TabPage();
            this.YesNoKdTelAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label40 = new System.Windows.Forms.Label();
            this.YesNoKopieAufZweitemAngebot = new Teslab.YesNoControl.YesNoControl();
            this.label28 = new System.Windows.Forms.Label();
            this.YesNoFirmenLogoAN = new Teslab.YesNoControl.YesNoControl();
            this.label11 = new System.Windows.Forms.Label();
            this.TextBoxLZAN = new Teslab.DoubleTextBox.DoubleTextBox();
            this.YesNoAuftragsnummerAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label17 = new System.Windows.Forms.Label();
            this.YesNoBVTAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label18 = new System.Windows.Forms.Label();
            this.YesNoZahlungsbedingungAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label19 = new System.Windows.Forms.Label();
            this.YesNoVersandartAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label20 = new System.Windows.Forms.Label();
            this.YesNoLieferbedingungAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.YesNoPreisAufAN = new Teslab.YesNoControl.YesNoControl();
            this.label24 = new System.Windows.Forms.Label();
            this.ynKundennummerdruckAN = new Teslab.YesNoControl.YesNoControl();
            this.TabPageAB = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.YesNoAuftragsdatumAufAB = new Teslab.YesNoControl.YesNoControl();
            this.label41 = new System.Windows.Forms.Label();
            this.YesNoKdTelAufAB = new Teslab.YesNoControl.YesNoControl();
            this.YesNoKopieAufZweiterAB = new Teslab.YesNoControl.YesNoControl();
            this.label29 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.YesNoControlAlsLieferdatumDruckenAB = new Teslab.YesNoControl.YesNoControl();
            this.label25 = new System.Windows.Forms.Label();
            this.YesNoLieferdatumAufAB = new Teslab.YesNoControl.YesNoControl();
            this.YesNoFirmenLogoAB = new Teslab.YesNoControl.YesNoControl();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBoxLZAB = new Teslab.DoubleTextBox.DoubleTextBox();
            this.YesNoAuftragsnummerAufAB = new Teslab.YesNoControl.YesNoControl();
            this.LabelBVTAufAB = new System.Windows.Forms.Label();
            this.YesNoBVTAufAB = new Teslab.YesNoControl.YesNoControl();
            this.LabelZahlungsbedingungAufAB = new System.Windows.Forms.Label();
            this.YesNoZahlungsbedingungAufAB = new Teslab.YesNoControl.YesNoControl();
            this.LabelVersandartAufAB = new System.Windows.Forms.Label();
            this.YesNoVersandartAufAB = new Teslab.YesNoControl.YesNoControl();
            this.LabelLieferbedingungAufAB = new System.Windows.Forms.Label();
            this.YesNoLieferbedingungAufAB = new Teslab.YesNoControl.YesNoControl();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelZeilenZwPositionenAB = new System.Windows.Forms.Label();
            this.LabelPreisAufAB = new System.Windows.Forms.Label();
            this.YesNoPreisAufAB = new Teslab.YesNoControl.YesNoControl();
            this.label13 = new System.Windows.Forms.Label();
            this.ynKundennummerdruck = new Teslab.YesNoControl.YesNoControl();
            this.TabPageLS = new System.Windows.Forms.TabPage();
            this.label42 = new System.Windows.Forms.Label();
            this.YesNoKdTelAufLS = new Teslab.YesNoControl.YesNoControl();
            this.label30 = new System.Windows.Forms.Label();
            this.YesNoGewichtLS = new Teslab.YesNoControl.YesNoControl();
            this.YesNoFirmenLogoLS = new Teslab.YesNoControl.YesNoControl();
            this.label12 = new System.Windows.Forms.Label();
            this.LabelPreiiAufLS = new System.Windows.Forms.Label();
            this.YesNoPreisAufLS = new Teslab.YesNoControl.YesNoControl();
            this.TextBoxLZLS = new Teslab.DoubleTextBox.DoubleTextBox();
            this.LabelZeilenZwPositionenLS = new System.Windows.Forms.Label();
            this.YesNoBVTAufLS = new Teslab.YesNoControl.YesNoControl();
            this.YesNoAuftragsnummerAufLS = new Teslab.YesNoControl.YesNoControl();
            this.LabelZahlungsbedingungAufLS = new System.Windows.Forms.Label();
            this.YesNoZahlungsbedingungAufLS = new Teslab.YesNoControl.YesNoControl();
            this.YesNoVersandartAufLS = new Teslab.YesNoControl.YesNoControl();
            this.LabelAuftragsdatumAufLS = new System.Windows.Forms.Label();
            this.YesNoAuftragsdatumAufLS = new Teslab.YesNoControl.YesNoControl();
            this.LabelVersandartAufLS = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.LabelLieferbedingungAufLS = new System.Windows.Forms.Label();
            this.YesNoGegenscheinAufZweitenLieferschein = new Teslab.YesNoControl.YesNoControl();
            this.YesNoLieferbedingungAufLS = new Teslab.YesNoControl.YesNoControl();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelBVTAufLS = new System.Windows.Forms.Label();
            this.ynLSKundennummerdruck = new Teslab.YesNoControl.YesNoControl();
            this.label15 = new System.Windows.Forms.Label();
            this.TabPageRE = new System.Windows.Forms.TabPage();
            this.label44 = new System.Windows.Forms.Label();
            this.YesNoKdTelAufRE = new Teslab.YesNoControl.YesNoControl();
            this.label31 = new System.Windows.Forms.Label();
            this.YesNoAuftragsnummerAufRE = new Teslab.YesNoControl.YesNoControl();
            this.label27 = new System.Windows.Forms.Label();
            this.YesNoControlAlsLieferdatumDruckenRE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoFirmenLogoRE = new Teslab.YesNoControl.YesNoControl();
            this.label14 = new System.Windows.Forms.Label();
            this.TextBoxLZRE = new Teslab.DoubleTextBox.DoubleTextBox();
            this.LabelZeilenZwPositionenRE = new System.Windows.Forms.Label();
            this.YesNoLieferdatumAufRE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoBestelldatumAufRE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoLieferbedingungAufRE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoZahlungsbedingungAufRE = new Teslab.YesNoControl.YesNoControl();
            this.LabelZahlungsbedingungAufRE = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.YesNoVersandartAufRE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoKopieAufZweiteRechnung = new Teslab.YesNoControl.YesNoControl();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LAbelBVTAufRE = new System.Windows.Forms.Label();
            this.YesNoBVTAufRE = new Teslab.YesNoControl.YesNoControl();
            this.label4 = new System.Windows.Forms.Label();
            this.ynREKundennummerdruck = new Teslab.YesNoControl.YesNoControl();
            this.label16 = new System.Windows.Forms.Label();
            this.TabPageBE = new System.Windows.Forms.TabPage();
            this.label45 = new System.Windows.Forms.Label();
            this.YesNoKdTelAufBE = new Teslab.YesNoControl.YesNoControl();
            this.label32 = new System.Windows.Forms.Label();
            this.YesNoControlAlsLieferdatumDruckenBE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoLieferdatumAufBE = new Teslab.YesNoControl.YesNoControl();
            this.label33 = new System.Windows.Forms.Label();
            this.YesNoFirmenLogoBE = new Teslab.YesNoControl.YesNoControl();
            this.label34 = new System.Windows.Forms.Label();
            this.TextBoxLZBE = new Teslab.DoubleTextBox.DoubleTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.YesNoLieferbedingungAufBE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoZahlungsbedingungAufBE = new Teslab.YesNoControl.YesNoControl();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.YesNoVersandartAufBE = new Teslab.YesNoControl.YesNoControl();
            this.YesNoKopieAufZweiteBestellung = new Teslab.YesNoControl.YesNoControl();
            this.label39 = new System.Windows.Forms.Label();
            this.ynBEKundennummerdruck = new Teslab.YesNoControl.YesNoControl();
            this.label43 = new System.Windows.Forms.Label();
            this.LabelAuftragsart = new System.Windows.Forms.Label();
            this.dlgOpenLogo = new System.Windows.Forms.OpenFileDialog();
            this.Panel.SuspendLayout();
            this.TabControlFormulare.SuspendLayout();
            this.TabPageAN.SuspendLayout();
            this.TabPageAB.SuspendLayout();
            this.TabPageLS.SuspendLayout();
            this.TabPageRE.SuspendLayout();
            this.TabPageBE.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.btnFile2ViewAB);
            this.Panel.Controls.Add(this.txtLogo2PfadAB);
            this.Panel.Controls.Add(this.label47);
            this.Panel.Controls.Add(this.ComboBoxBestellart);
            this.Panel.Controls.Add(this.btnFileViewAB);
            this.Panel.Controls.Add(this.txtLogoPfadAB);
            this.Panel.Controls.Add(this.label10);
            this.Panel.Controls.Add(this.ComboBoxAuftragsart);
            this.Panel.Controls.Add(this.TabControlFormulare);
            this.Panel.Controls.Add(this.LabelAuftragsart);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(680, 476);
            this.Panel.TabIndex = 60;
            // 
            // btnFile2ViewAB
            // 
            this.btnFile2ViewAB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile2ViewAB.Location = new System.Drawing.Point(374, 58);
            this.btnFile2ViewAB.Name = "btnFile2ViewAB";
            this.btnFile2ViewAB.Size = new System.Drawing.Size(106, 22);
            this.btnFile2ViewAB.TabIndex = 134;
            this.btnFile2ViewAB.Text = "Durchsuchen";
            this.btnFile2ViewAB.Click += new System.EventHandler(this.btnFile2ViewAB_Click_1);
            // 
            // txtLogo2PfadAB
            // 
            this.txtLogo2PfadAB.Location = new System.Drawing.Point(136, 58);
            this.txtLogo2PfadAB.Name = "txtLogo2PfadAB";
            this.txtLogo2PfadAB.Size = new System.Drawing.Size(232, 20);
            this.txtLogo2PfadAB.TabIndex = 133;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label47.Location = new System.Drawing.Point(8, 58);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(128, 23);
            this.label47.TabIndex = 135;
            this.label47.Text = "Firmenlogo 2 - Datei";
            // 
            // ComboBoxBestellart
            // 
            this.ComboBoxBestellart.DefaultValue = null;
            this.ComboBoxBestellart.Konstanten = null;
            this.ComboBoxBestellart.Location = new System.Drawing.Point(136, 8);
            this.ComboBoxBestellart.Name = "ComboBoxBestellart";
            this.ComboBoxBestellart.SelectedKonstante = null;
            this.ComboBoxBestellart.SelectedKonstanteNummer = -1;
            this.ComboBoxBestellart.SelectedKonstanteWert = "";
            this.ComboBoxBestellart.Size = new System.Drawing.Size(192, 21);
            this.ComboBoxBestellart.TabIndex = 1;
            this.ComboBoxBestellart.Text = "comboBox1";
            this.ComboBoxBestellart.Visible = false;
            this.ComboBoxBestellart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            // 
            // btnFileViewAB
            // 
            this.btnFileViewAB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFileViewAB.Location = new System.Drawing.Point(374, 32);
            this.btnFileViewAB.Name = "btnFileViewAB";
            this.btnFileViewAB.Size = new System.Drawing.Size(106, 22);
            this.btnFileViewAB.TabIndex = 131;
            this.btnFileViewAB.Text = "Durchsuchen";
            this.btnFileViewAB.Click += new System.EventHandler(this.btnFileViewAB_Click_1);
            // 
            // txtLogoPfadAB
            // 
            this.txtLogoPfadAB.Location = new System.Drawing.Point(136, 32);
            this.txtLogoPfadAB.Name = "txtLogoPfadAB";
            this.txtLogoPfadAB.Size = new System.Drawing.Size(232, 20);
            this.txtLogoPfadAB.TabIndex = 130;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(8, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 23);
            this.label10.TabIndex = 132;
            this.label10.Text = "Firmenlogo - Datei";
            // 
            // ComboBoxAuftragsart
            // 
            this.ComboBoxAuftragsart.DefaultValue = null;
            this.ComboBoxAuftragsart.Konstanten = null;
            this.ComboBoxAuftragsart.Location = new System.Drawing.Point(136, 8);
            this.ComboBoxAuftragsart.Name = "ComboBoxAuftragsart";
            this.ComboBoxAuftragsart.SelectedKonstante = null;
            this.ComboBoxAuftragsart.SelectedKonstanteNummer = -1;
            this.ComboBoxAuftragsart.SelectedKonstanteWert = "";
            this.ComboBoxAuftragsart.Size = new System.Drawing.Size(192, 21);
            this.ComboBoxAuftragsart.TabIndex = 1;
            this.ComboBoxAuftragsart.Text = "comboBox1";
            this.ComboBoxAuftragsart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            // 
            // TabControlFormulare
            // 
            this.TabControlFormulare.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabControlFormulare.Controls.Add(this.TabPageAN);
            this.TabControlFormulare.Controls.Add(this.TabPageAB);
            this.TabControlFormulare.Controls.Add(this.TabPageLS);
            this.TabControlFormulare.Controls.Add(this.TabPageRE);
            this.TabControlFormulare.Controls.Add(this.TabPageBE);
            this.TabControlFormulare.ItemSize = new System.Drawing.Size(106, 21);
            this.TabControlFormulare.Location = new System.Drawing.Point(11, 91);
            this.TabControlFormulare.Name = "TabControlFormulare";
            this.TabControlFormulare.SelectedIndex = 0;
            this.TabControlFormulare.Size = new System.Drawing.Size(666, 382);
            this.TabControlFormulare.TabIndex = 129;
            this.TabControlFormulare.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlFormulare_Selected);
            // 
            // TabPageAN
            // 
            this.TabPageAN.BackColor = System.Drawing.SystemColors.Info;
            this.TabPageAN.Controls.Add(this.YesNoKdTelAufAN);
            this.TabPageAN.Controls.Add(this.label40);
            this.TabPageAN.Controls.Add(this.YesNoKopieAufZweitemAngebot);
            this.TabPageAN.Controls.Add(this.label28);
            this.TabPageAN.Controls.Add(this.YesNoFirmenLogoAN);
            this.TabPageAN.Controls.Add(this.label11);
            this.TabPageAN.Controls.Add(this.TextBoxLZAN);
            this.TabPageAN.Controls.Add(this.YesNoAuftragsnummerAufAN);
            this.TabPageAN.Controls.Add(this.label17);
            this.TabPageAN.Controls.Add(this.YesNoBVTAufAN);
            this.TabPageAN.Controls.Add(this.label18);
            this.TabPageAN.Controls.Add(this.YesNoZahlungsbedingungAufAN);
            this.TabPageAN.Controls.Add(this.label19);
            this.TabPageAN.Controls.Add(this.YesNoVersandartAufAN);
            this.TabPageAN.Controls.Add(this.label20);
            this.TabPageAN.Controls.Add(this.YesNoLieferbedingungAufAN);
            this.TabPageAN.Controls.Add(this.label21);
            this.TabPageAN.Controls.Add(this.label22);
            this.TabPageAN.Controls.Add(this.label23);
            this.TabPageAN.Controls.Add(this.YesNoPreisAufAN);
            this.TabPageAN.Controls.Add(this.label24);
            this.TabPageAN.Controls.Add(this.ynKundennummerdruckAN);
            this.TabPageAN.Location = new System.Drawing.Point(4, 25);
            this.TabPageAN.Name = "TabPageAN";
            this.TabPageAN.Size = new System.Drawing.Size(658, 353);
            this.TabPageAN.TabIndex = 4;
            this.TabPageAN.Text = "Angebot";
            this.TabPageAN.UseVisualStyleBackColor = true;
            // 
            // YesNoKdTelAufAN
            // 
            this.YesNoKdTelAufAN.Auswahl1 = "&Ja";
            this.YesNoKdTelAufAN.Auswahl2 = "&Nein";
            this.YesNoKdTelAufAN.Location = new System.Drawing.Point(336, 176);
            this.YesNoKdTelAufAN.Name = "YesNoKdTelAufAN";
            this.YesNoKdTelAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoKdTelAufAN.TabIndex = 8;
            this.YesNoKdTelAufAN.Value = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(8, 176);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(312, 23);
            this.label40.TabIndex = 129;
            this.label40.Text = "Kundentelefonnummer andrucken";
            // 
            // YesNoKopieAufZweitemAngebot
            // 
            this.YesNoKopieAufZweitemAngebot.Auswahl1 = "&Ja";
            this.YesNoKopieAufZweitemAngebot.Auswahl2 = "&Nein";
            this.YesNoKopieAufZweitemAngebot.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoKopieAufZweitemAngebot.Location = new System.Drawing.Point(336, 224);
            this.YesNoKopieAufZweitemAngebot.Name = "YesNoKopieAufZweitemAngebot";
            this.YesNoKopieAufZweitemAngebot.Size = new System.Drawing.Size(160, 24);
            this.YesNoKopieAufZweitemAngebot.TabIndex = 10;
            this.YesNoKopieAufZweitemAngebot.Value = false;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 224);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(304, 23);
            this.label28.TabIndex = 128;
            this.label28.Text = "\'KOPIE\' auf 2. Angebot drucken";
            // 
            // YesNoFirmenLogoAN
            // 
            this.YesNoFirmenLogoAN.Auswahl1 = "&Ja";
            this.YesNoFirmenLogoAN.Auswahl2 = "&Nein";
            this.YesNoFirmenLogoAN.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoFirmenLogoAN.Location = new System.Drawing.Point(336, 8);
            this.YesNoFirmenLogoAN.Name = "YesNoFirmenLogoAN";
            this.YesNoFirmenLogoAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoFirmenLogoAN.TabIndex = 1;
            this.YesNoFirmenLogoAN.Value = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(312, 23);
            this.label11.TabIndex = 126;
            this.label11.Text = "Firmenlogo andrucken";
            // 
            // TextBoxLZAN
            // 
            this.TextBoxLZAN.AllowNegativeNumbers = false;
            this.TextBoxLZAN.Decimal = 0;
            this.TextBoxLZAN.Location = new System.Drawing.Point(336, 248);
            this.TextBoxLZAN.Name = "TextBoxLZAN";
            this.TextBoxLZAN.Size = new System.Drawing.Size(100, 20);
            this.TextBoxLZAN.TabIndex = 11;
            this.TextBoxLZAN.Text = "1";
            this.TextBoxLZAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxLZAN.Value = 1;
            // 
            // YesNoAuftragsnummerAufAN
            // 
            this.YesNoAuftragsnummerAufAN.Auswahl1 = "&Ja";
            this.YesNoAuftragsnummerAufAN.Auswahl2 = "&Nein";
            this.YesNoAuftragsnummerAufAN.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoAuftragsnummerAufAN.Location = new System.Drawing.Point(336, 32);
            this.YesNoAuftragsnummerAufAN.Name = "YesNoAuftragsnummerAufAN";
            this.YesNoAuftragsnummerAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsnummerAufAN.TabIndex = 2;
            this.YesNoAuftragsnummerAufAN.Value = true;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(312, 23);
            this.label17.TabIndex = 124;
            this.label17.Text = "Bankverbindungstext andrucken";
            // 
            // YesNoBVTAufAN
            // 
            this.YesNoBVTAufAN.Auswahl1 = "&Ja";
            this.YesNoBVTAufAN.Auswahl2 = "&Nein";
            this.YesNoBVTAufAN.Location = new System.Drawing.Point(336, 152);
            this.YesNoBVTAufAN.Name = "YesNoBVTAufAN";
            this.YesNoBVTAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoBVTAufAN.TabIndex = 7;
            this.YesNoBVTAufAN.Value = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(312, 23);
            this.label18.TabIndex = 118;
            this.label18.Text = "Zahlungsbedingung andrucken";
            // 
            // YesNoZahlungsbedingungAufAN
            // 
            this.YesNoZahlungsbedingungAufAN.Auswahl1 = "&Ja";
            this.YesNoZahlungsbedingungAufAN.Auswahl2 = "&Nein";
            this.YesNoZahlungsbedingungAufAN.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoZahlungsbedingungAufAN.Location = new System.Drawing.Point(336, 80);
            this.YesNoZahlungsbedingungAufAN.Name = "YesNoZahlungsbedingungAufAN";
            this.YesNoZahlungsbedingungAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoZahlungsbedingungAufAN.TabIndex = 4;
            this.YesNoZahlungsbedingungAufAN.Value = false;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 128);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(312, 23);
            this.label19.TabIndex = 115;
            this.label19.Text = "Versandart andrucken";
            // 
            // YesNoVersandartAufAN
            // 
            this.YesNoVersandartAufAN.Auswahl1 = "&Ja";
            this.YesNoVersandartAufAN.Auswahl2 = "&Nein";
            this.YesNoVersandartAufAN.Location = new System.Drawing.Point(336, 128);
            this.YesNoVersandartAufAN.Name = "YesNoVersandartAufAN";
            this.YesNoVersandartAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoVersandartAufAN.TabIndex = 6;
            this.YesNoVersandartAufAN.Value = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(312, 23);
            this.label20.TabIndex = 116;
            this.label20.Text = "Lieferbedingung andrucken";
            // 
            // YesNoLieferbedingungAufAN
            // 
            this.YesNoLieferbedingungAufAN.Auswahl1 = "&Ja";
            this.YesNoLieferbedingungAufAN.Auswahl2 = "&Nein";
            this.YesNoLieferbedingungAufAN.Location = new System.Drawing.Point(336, 104);
            this.YesNoLieferbedingungAufAN.Name = "YesNoLieferbedingungAufAN";
            this.YesNoLieferbedingungAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferbedingungAufAN.TabIndex = 5;
            this.YesNoLieferbedingungAufAN.Value = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 32);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(312, 23);
            this.label21.TabIndex = 102;
            this.label21.Text = "Angebotsnummer andrucken";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 248);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(312, 23);
            this.label22.TabIndex = 124;
            this.label22.Text = "Leerzeilen zwischen Positionen";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 200);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(312, 23);
            this.label23.TabIndex = 124;
            this.label23.Text = "Mit Preis";
            // 
            // YesNoPreisAufAN
            // 
            this.YesNoPreisAufAN.Auswahl1 = "&Ja";
            this.YesNoPreisAufAN.Auswahl2 = "&Nein";
            this.YesNoPreisAufAN.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoPreisAufAN.Location = new System.Drawing.Point(336, 200);
            this.YesNoPreisAufAN.Name = "YesNoPreisAufAN";
            this.YesNoPreisAufAN.Size = new System.Drawing.Size(160, 24);
            this.YesNoPreisAufAN.TabIndex = 9;
            this.YesNoPreisAufAN.Value = false;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(312, 23);
            this.label24.TabIndex = 127;
            this.label24.Text = "Kundennummer andrucken";
            // 
            // ynKundennummerdruckAN
            // 
            this.ynKundennummerdruckAN.Auswahl1 = "&Ja";
            this.ynKundennummerdruckAN.Auswahl2 = "&Nein";
            this.ynKundennummerdruckAN.BackColor = System.Drawing.SystemColors.Info;
            this.ynKundennummerdruckAN.Location = new System.Drawing.Point(336, 56);
            this.ynKundennummerdruckAN.Name = "ynKundennummerdruckAN";
            this.ynKundennummerdruckAN.Size = new System.Drawing.Size(160, 24);
            this.ynKundennummerdruckAN.TabIndex = 3;
            this.ynKundennummerdruckAN.Value = true;
            // 
            // TabPageAB
            // 
            this.TabPageAB.BackColor = System.Drawing.SystemColors.Info;
            this.TabPageAB.Controls.Add(this.label46);
            this.TabPageAB.Controls.Add(this.YesNoAuftragsdatumAufAB);
            this.TabPageAB.Controls.Add(this.label41);
            this.TabPageAB.Controls.Add(this.YesNoKdTelAufAB);
            this.TabPageAB.Controls.Add(this.YesNoKopieAufZweiterAB);
            this.TabPageAB.Controls.Add(this.label29);
            this.TabPageAB.Controls.Add(this.label26);
            this.TabPageAB.Controls.Add(this.YesNoControlAlsLieferdatumDruckenAB);
            this.TabPageAB.Controls.Add(this.label25);
            this.TabPageAB.Controls.Add(this.YesNoLieferdatumAufAB);
            this.TabPageAB.Controls.Add(this.YesNoFirmenLogoAB);
            this.TabPageAB.Controls.Add(this.label9);
            this.TabPageAB.Controls.Add(this.TextBoxLZAB);
            this.TabPageAB.Controls.Add(this.YesNoAuftragsnummerAufAB);
            this.TabPageAB.Controls.Add(this.LabelBVTAufAB);
            this.TabPageAB.Controls.Add(this.YesNoBVTAufAB);
            this.TabPageAB.Controls.Add(this.LabelZahlungsbedingungAufAB);
            this.TabPageAB.Controls.Add(this.YesNoZahlungsbedingungAufAB);
            this.TabPageAB.Controls.Add(this.LabelVersandartAufAB);
            this.TabPageAB.Controls.Add(this.YesNoVersandartAufAB);
            this.TabPageAB.Controls.Add(this.LabelLieferbedingungAufAB);
            this.TabPageAB.Controls.Add(this.YesNoLieferbedingungAufAB);
            this.TabPageAB.Controls.Add(this.label1);
            this.TabPageAB.Controls.Add(this.LabelZeilenZwPositionenAB);
            this.TabPageAB.Controls.Add(this.LabelPreisAufAB);
            this.TabPageAB.Controls.Add(this.YesNoPreisAufAB);
            this.TabPageAB.Controls.Add(this.label13);
            this.TabPageAB.Controls.Add(this.ynKundennummerdruck);
            this.TabPageAB.Location = new System.Drawing.Point(4, 25);
            this.TabPageAB.Name = "TabPageAB";
            this.TabPageAB.Size = new System.Drawing.Size(658, 353);
            this.TabPageAB.TabIndex = 0;
            this.TabPageAB.Text = "Auftragsbestätigung";
            this.TabPageAB.UseVisualStyleBackColor = true;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 56);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(312, 23);
            this.label46.TabIndex = 135;
            this.label46.Text = "Auftragsdatum andrucken";
            // 
            // YesNoAuftragsdatumAufAB
            // 
            this.YesNoAuftragsdatumAufAB.Auswahl1 = "&Ja";
            this.YesNoAuftragsdatumAufAB.Auswahl2 = "&Nein";
            this.YesNoAuftragsdatumAufAB.Location = new System.Drawing.Point(336, 56);
            this.YesNoAuftragsdatumAufAB.Name = "YesNoAuftragsdatumAufAB";
            this.YesNoAuftragsdatumAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsdatumAufAB.TabIndex = 3;
            this.YesNoAuftragsdatumAufAB.Value = true;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(8, 248);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(312, 23);
            this.label41.TabIndex = 133;
            this.label41.Text = "Kundentelefonnummer andrucken";
            // 
            // YesNoKdTelAufAB
            // 
            this.YesNoKdTelAufAB.Auswahl1 = "&Ja";
            this.YesNoKdTelAufAB.Auswahl2 = "&Nein";
            this.YesNoKdTelAufAB.Location = new System.Drawing.Point(336, 248);
            this.YesNoKdTelAufAB.Name = "YesNoKdTelAufAB";
            this.YesNoKdTelAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoKdTelAufAB.TabIndex = 11;
            this.YesNoKdTelAufAB.Value = true;
            // 
            // YesNoKopieAufZweiterAB
            // 
            this.YesNoKopieAufZweiterAB.Auswahl1 = "&Ja";
            this.YesNoKopieAufZweiterAB.Auswahl2 = "&Nein";
            this.YesNoKopieAufZweiterAB.Location = new System.Drawing.Point(336, 296);
            this.YesNoKopieAufZweiterAB.Name = "YesNoKopieAufZweiterAB";
            this.YesNoKopieAufZweiterAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoKopieAufZweiterAB.TabIndex = 13;
            this.YesNoKopieAufZweiterAB.Value = true;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 320);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(312, 23);
            this.label29.TabIndex = 131;
            this.label29.Text = "Leerzeilen zwischen Positionen";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(312, 23);
            this.label26.TabIndex = 130;
            this.label26.Text = "Liefertermin als Datum drucken";
            // 
            // YesNoControlAlsLieferdatumDruckenAB
            // 
            this.YesNoControlAlsLieferdatumDruckenAB.Auswahl1 = "&Ja";
            this.YesNoControlAlsLieferdatumDruckenAB.Auswahl2 = "&Nein";
            this.YesNoControlAlsLieferdatumDruckenAB.Location = new System.Drawing.Point(336, 104);
            this.YesNoControlAlsLieferdatumDruckenAB.Name = "YesNoControlAlsLieferdatumDruckenAB";
            this.YesNoControlAlsLieferdatumDruckenAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoControlAlsLieferdatumDruckenAB.TabIndex = 5;
            this.YesNoControlAlsLieferdatumDruckenAB.Value = true;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(312, 23);
            this.label25.TabIndex = 128;
            this.label25.Text = "Liefertermin andrucken";
            // 
            // YesNoLieferdatumAufAB
            // 
            this.YesNoLieferdatumAufAB.Auswahl1 = "&Ja";
            this.YesNoLieferdatumAufAB.Auswahl2 = "&Nein";
            this.YesNoLieferdatumAufAB.Location = new System.Drawing.Point(336, 80);
            this.YesNoLieferdatumAufAB.Name = "YesNoLieferdatumAufAB";
            this.YesNoLieferdatumAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferdatumAufAB.TabIndex = 4;
            this.YesNoLieferdatumAufAB.Value = true;
            // 
            // YesNoFirmenLogoAB
            // 
            this.YesNoFirmenLogoAB.Auswahl1 = "&Ja";
            this.YesNoFirmenLogoAB.Auswahl2 = "&Nein";
            this.YesNoFirmenLogoAB.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoFirmenLogoAB.Location = new System.Drawing.Point(336, 8);
            this.YesNoFirmenLogoAB.Name = "YesNoFirmenLogoAB";
            this.YesNoFirmenLogoAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoFirmenLogoAB.TabIndex = 1;
            this.YesNoFirmenLogoAB.Value = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(312, 23);
            this.label9.TabIndex = 126;
            this.label9.Text = "Firmenlogo andrucken";
            // 
            // TextBoxLZAB
            // 
            this.TextBoxLZAB.AllowNegativeNumbers = false;
            this.TextBoxLZAB.Decimal = 0;
            this.TextBoxLZAB.Location = new System.Drawing.Point(336, 320);
            this.TextBoxLZAB.Name = "TextBoxLZAB";
            this.TextBoxLZAB.Size = new System.Drawing.Size(100, 20);
            this.TextBoxLZAB.TabIndex = 14;
            this.TextBoxLZAB.Text = "1";
            this.TextBoxLZAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxLZAB.Value = 1;
            // 
            // YesNoAuftragsnummerAufAB
            // 
            this.YesNoAuftragsnummerAufAB.Auswahl1 = "&Ja";
            this.YesNoAuftragsnummerAufAB.Auswahl2 = "&Nein";
            this.YesNoAuftragsnummerAufAB.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoAuftragsnummerAufAB.Location = new System.Drawing.Point(336, 32);
            this.YesNoAuftragsnummerAufAB.Name = "YesNoAuftragsnummerAufAB";
            this.YesNoAuftragsnummerAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsnummerAufAB.TabIndex = 2;
            this.YesNoAuftragsnummerAufAB.Value = true;
            // 
            // LabelBVTAufAB
            // 
            this.LabelBVTAufAB.Location = new System.Drawing.Point(8, 224);
            this.LabelBVTAufAB.Name = "LabelBVTAufAB";
            this.LabelBVTAufAB.Size = new System.Drawing.Size(312, 23);
            this.LabelBVTAufAB.TabIndex = 124;
            this.LabelBVTAufAB.Text = "Bankverbindungstext andrucken";
            // 
            // YesNoBVTAufAB
            // 
            this.YesNoBVTAufAB.Auswahl1 = "&Ja";
            this.YesNoBVTAufAB.Auswahl2 = "&Nein";
            this.YesNoBVTAufAB.Location = new System.Drawing.Point(336, 224);
            this.YesNoBVTAufAB.Name = "YesNoBVTAufAB";
            this.YesNoBVTAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoBVTAufAB.TabIndex = 10;
            this.YesNoBVTAufAB.Value = true;
            // 
            // LabelZahlungsbedingungAufAB
            // 
            this.LabelZahlungsbedingungAufAB.Location = new System.Drawing.Point(8, 152);
            this.LabelZahlungsbedingungAufAB.Name = "LabelZahlungsbedingungAufAB";
            this.LabelZahlungsbedingungAufAB.Size = new System.Drawing.Size(312, 23);
            this.LabelZahlungsbedingungAufAB.TabIndex = 118;
            this.LabelZahlungsbedingungAufAB.Text = "Zahlungsbedingung andrucken";
            // 
            // YesNoZahlungsbedingungAufAB
            // 
            this.YesNoZahlungsbedingungAufAB.Auswahl1 = "&Ja";
            this.YesNoZahlungsbedingungAufAB.Auswahl2 = "&Nein";
            this.YesNoZahlungsbedingungAufAB.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoZahlungsbedingungAufAB.Location = new System.Drawing.Point(336, 152);
            this.YesNoZahlungsbedingungAufAB.Name = "YesNoZahlungsbedingungAufAB";
            this.YesNoZahlungsbedingungAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoZahlungsbedingungAufAB.TabIndex = 7;
            this.YesNoZahlungsbedingungAufAB.Value = true;
            // 
            // LabelVersandartAufAB
            // 
            this.LabelVersandartAufAB.Location = new System.Drawing.Point(8, 200);
            this.LabelVersandartAufAB.Name = "LabelVersandartAufAB";
            this.LabelVersandartAufAB.Size = new System.Drawing.Size(312, 23);
            this.LabelVersandartAufAB.TabIndex = 115;
            this.LabelVersandartAufAB.Text = "Versandart andrucken";
            // 
            // YesNoVersandartAufAB
            // 
            this.YesNoVersandartAufAB.Auswahl1 = "&Ja";
            this.YesNoVersandartAufAB.Auswahl2 = "&Nein";
            this.YesNoVersandartAufAB.Location = new System.Drawing.Point(336, 200);
            this.YesNoVersandartAufAB.Name = "YesNoVersandartAufAB";
            this.YesNoVersandartAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoVersandartAufAB.TabIndex = 9;
            this.YesNoVersandartAufAB.Value = true;
            // 
            // LabelLieferbedingungAufAB
            // 
            this.LabelLieferbedingungAufAB.Location = new System.Drawing.Point(8, 176);
            this.LabelLieferbedingungAufAB.Name = "LabelLieferbedingungAufAB";
            this.LabelLieferbedingungAufAB.Size = new System.Drawing.Size(312, 23);
            this.LabelLieferbedingungAufAB.TabIndex = 116;
            this.LabelLieferbedingungAufAB.Text = "Lieferbedingung andrucken";
            // 
            // YesNoLieferbedingungAufAB
            // 
            this.YesNoLieferbedingungAufAB.Auswahl1 = "&Ja";
            this.YesNoLieferbedingungAufAB.Auswahl2 = "&Nein";
            this.YesNoLieferbedingungAufAB.Location = new System.Drawing.Point(336, 176);
            this.YesNoLieferbedingungAufAB.Name = "YesNoLieferbedingungAufAB";
            this.YesNoLieferbedingungAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferbedingungAufAB.TabIndex = 8;
            this.YesNoLieferbedingungAufAB.Value = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 23);
            this.label1.TabIndex = 102;
            this.label1.Text = "Auftragsnummer andrucken";
            // 
            // LabelZeilenZwPositionenAB
            // 
            this.LabelZeilenZwPositionenAB.Location = new System.Drawing.Point(8, 296);
            this.LabelZeilenZwPositionenAB.Name = "LabelZeilenZwPositionenAB";
            this.LabelZeilenZwPositionenAB.Size = new System.Drawing.Size(312, 23);
            this.LabelZeilenZwPositionenAB.TabIndex = 124;
            this.LabelZeilenZwPositionenAB.Text = "\'Kopie\' auf 2. Auftragsbestätigung drucken ";
            // 
            // LabelPreisAufAB
            // 
            this.LabelPreisAufAB.Location = new System.Drawing.Point(8, 272);
            this.LabelPreisAufAB.Name = "LabelPreisAufAB";
            this.LabelPreisAufAB.Size = new System.Drawing.Size(312, 23);
            this.LabelPreisAufAB.TabIndex = 124;
            this.LabelPreisAufAB.Text = "Mit Preis";
            // 
            // YesNoPreisAufAB
            // 
            this.YesNoPreisAufAB.Auswahl1 = "&Ja";
            this.YesNoPreisAufAB.Auswahl2 = "&Nein";
            this.YesNoPreisAufAB.Location = new System.Drawing.Point(336, 272);
            this.YesNoPreisAufAB.Name = "YesNoPreisAufAB";
            this.YesNoPreisAufAB.Size = new System.Drawing.Size(160, 24);
            this.YesNoPreisAufAB.TabIndex = 12;
            this.YesNoPreisAufAB.Value = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(312, 23);
            this.label13.TabIndex = 127;
            this.label13.Text = "Kundennummer andrucken";
            // 
            // ynKundennummerdruck
            // 
            this.ynKundennummerdruck.Auswahl1 = "&Ja";
            this.ynKundennummerdruck.Auswahl2 = "&Nein";
            this.ynKundennummerdruck.BackColor = System.Drawing.SystemColors.Info;
            this.ynKundennummerdruck.Location = new System.Drawing.Point(336, 128);
            this.ynKundennummerdruck.Name = "ynKundennummerdruck";
            this.ynKundennummerdruck.Size = new System.Drawing.Size(160, 24);
            this.ynKundennummerdruck.TabIndex = 6;
            this.ynKundennummerdruck.Value = true;
            // 
            // TabPageLS
            // 
            this.TabPageLS.BackColor = System.Drawing.SystemColors.Info;
            this.TabPageLS.Controls.Add(this.label42);
            this.TabPageLS.Controls.Add(this.YesNoKdTelAufLS);
            this.TabPageLS.Controls.Add(this.label30);
            this.TabPageLS.Controls.Add(this.YesNoGewichtLS);
            this.TabPageLS.Controls.Add(this.YesNoFirmenLogoLS);
            this.TabPageLS.Controls.Add(this.label12);
            this.TabPageLS.Controls.Add(this.LabelPreiiAufLS);
            this.TabPageLS.Controls.Add(this.YesNoPreisAufLS);
            this.TabPageLS.Controls.Add(this.TextBoxLZLS);
            this.TabPageLS.Controls.Add(this.LabelZeilenZwPositionenLS);
            this.TabPageLS.Controls.Add(this.YesNoBVTAufLS);
            this.TabPageLS.Controls.Add(this.YesNoAuftragsnummerAufLS);
            this.TabPageLS.Controls.Add(this.LabelZahlungsbedingungAufLS);
            this.TabPageLS.Controls.Add(this.YesNoZahlungsbedingungAufLS);
            this.TabPageLS.Controls.Add(this.YesNoVersandartAufLS);
            this.TabPageLS.Controls.Add(this.LabelAuftragsdatumAufLS);
            this.TabPageLS.Controls.Add(this.YesNoAuftragsdatumAufLS);
            this.TabPageLS.Controls.Add(this.LabelVersandartAufLS);
            this.TabPageLS.Controls.Add(this.label8);
            this.TabPageLS.Controls.Add(this.LabelLieferbedingungAufLS);
            this.TabPageLS.Controls.Add(this.YesNoGegenscheinAufZweitenLieferschein);
            this.TabPageLS.Controls.Add(this.YesNoLieferbedingungAufLS);
            this.TabPageLS.Controls.Add(this.label2);
            this.TabPageLS.Controls.Add(this.LabelBVTAufLS);
            this.TabPageLS.Controls.Add(this.ynLSKundennummerdruck);
            this.TabPageLS.Controls.Add(this.label15);
            this.TabPageLS.Location = new System.Drawing.Point(4, 25);
            this.TabPageLS.Name = "TabPageLS";
            this.TabPageLS.Size = new System.Drawing.Size(658, 353);
            this.TabPageLS.TabIndex = 1;
            this.TabPageLS.Text = "Lieferschein";
            this.TabPageLS.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 200);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(312, 23);
            this.label42.TabIndex = 138;
            this.label42.Text = "Kundentelefonnummer andrucken";
            // 
            // YesNoKdTelAufLS
            // 
            this.YesNoKdTelAufLS.Auswahl1 = "&Ja";
            this.YesNoKdTelAufLS.Auswahl2 = "&Nein";
            this.YesNoKdTelAufLS.Location = new System.Drawing.Point(336, 200);
            this.YesNoKdTelAufLS.Name = "YesNoKdTelAufLS";
            this.YesNoKdTelAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoKdTelAufLS.TabIndex = 137;
            this.YesNoKdTelAufLS.Value = true;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 272);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(312, 23);
            this.label30.TabIndex = 136;
            this.label30.Text = "Total Gewicht andrucken";
            // 
            // YesNoGewichtLS
            // 
            this.YesNoGewichtLS.Auswahl1 = "&Ja";
            this.YesNoGewichtLS.Auswahl2 = "&Nein";
            this.YesNoGewichtLS.Location = new System.Drawing.Point(336, 272);
            this.YesNoGewichtLS.Name = "YesNoGewichtLS";
            this.YesNoGewichtLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoGewichtLS.TabIndex = 11;
            this.YesNoGewichtLS.Value = true;
            // 
            // YesNoFirmenLogoLS
            // 
            this.YesNoFirmenLogoLS.Auswahl1 = "&Ja";
            this.YesNoFirmenLogoLS.Auswahl2 = "&Nein";
            this.YesNoFirmenLogoLS.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoFirmenLogoLS.Location = new System.Drawing.Point(336, 8);
            this.YesNoFirmenLogoLS.Name = "YesNoFirmenLogoLS";
            this.YesNoFirmenLogoLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoFirmenLogoLS.TabIndex = 1;
            this.YesNoFirmenLogoLS.Value = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(312, 23);
            this.label12.TabIndex = 133;
            this.label12.Text = "Firmenlogo andrucken";
            // 
            // LabelPreiiAufLS
            // 
            this.LabelPreiiAufLS.Location = new System.Drawing.Point(8, 224);
            this.LabelPreiiAufLS.Name = "LabelPreiiAufLS";
            this.LabelPreiiAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelPreiiAufLS.TabIndex = 130;
            this.LabelPreiiAufLS.Text = "Mit Preis";
            // 
            // YesNoPreisAufLS
            // 
            this.YesNoPreisAufLS.Auswahl1 = "&Ja";
            this.YesNoPreisAufLS.Auswahl2 = "&Nein";
            this.YesNoPreisAufLS.Location = new System.Drawing.Point(336, 224);
            this.YesNoPreisAufLS.Name = "YesNoPreisAufLS";
            this.YesNoPreisAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoPreisAufLS.TabIndex = 9;
            this.YesNoPreisAufLS.Value = true;
            // 
            // TextBoxLZLS
            // 
            this.TextBoxLZLS.AllowNegativeNumbers = false;
            this.TextBoxLZLS.Decimal = 0;
            this.TextBoxLZLS.Location = new System.Drawing.Point(336, 296);
            this.TextBoxLZLS.Name = "TextBoxLZLS";
            this.TextBoxLZLS.Size = new System.Drawing.Size(100, 20);
            this.TextBoxLZLS.TabIndex = 12;
            this.TextBoxLZLS.Text = "1";
            this.TextBoxLZLS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxLZLS.Value = 1;
            // 
            // LabelZeilenZwPositionenLS
            // 
            this.LabelZeilenZwPositionenLS.Location = new System.Drawing.Point(8, 296);
            this.LabelZeilenZwPositionenLS.Name = "LabelZeilenZwPositionenLS";
            this.LabelZeilenZwPositionenLS.Size = new System.Drawing.Size(312, 23);
            this.LabelZeilenZwPositionenLS.TabIndex = 127;
            this.LabelZeilenZwPositionenLS.Text = "Leerzeilen zwischen Positionen";
            // 
            // YesNoBVTAufLS
            // 
            this.YesNoBVTAufLS.Auswahl1 = "&Ja";
            this.YesNoBVTAufLS.Auswahl2 = "&Nein";
            this.YesNoBVTAufLS.Location = new System.Drawing.Point(336, 176);
            this.YesNoBVTAufLS.Name = "YesNoBVTAufLS";
            this.YesNoBVTAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoBVTAufLS.TabIndex = 8;
            this.YesNoBVTAufLS.Value = true;
            // 
            // YesNoAuftragsnummerAufLS
            // 
            this.YesNoAuftragsnummerAufLS.Auswahl1 = "&Ja";
            this.YesNoAuftragsnummerAufLS.Auswahl2 = "&Nein";
            this.YesNoAuftragsnummerAufLS.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoAuftragsnummerAufLS.Location = new System.Drawing.Point(336, 32);
            this.YesNoAuftragsnummerAufLS.Name = "YesNoAuftragsnummerAufLS";
            this.YesNoAuftragsnummerAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsnummerAufLS.TabIndex = 2;
            this.YesNoAuftragsnummerAufLS.Value = true;
            // 
            // LabelZahlungsbedingungAufLS
            // 
            this.LabelZahlungsbedingungAufLS.Location = new System.Drawing.Point(8, 104);
            this.LabelZahlungsbedingungAufLS.Name = "LabelZahlungsbedingungAufLS";
            this.LabelZahlungsbedingungAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelZahlungsbedingungAufLS.TabIndex = 120;
            this.LabelZahlungsbedingungAufLS.Text = "Zahlungsbedingung andrucken";
            // 
            // YesNoZahlungsbedingungAufLS
            // 
            this.YesNoZahlungsbedingungAufLS.Auswahl1 = "&Ja";
            this.YesNoZahlungsbedingungAufLS.Auswahl2 = "&Nein";
            this.YesNoZahlungsbedingungAufLS.Location = new System.Drawing.Point(336, 104);
            this.YesNoZahlungsbedingungAufLS.Name = "YesNoZahlungsbedingungAufLS";
            this.YesNoZahlungsbedingungAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoZahlungsbedingungAufLS.TabIndex = 5;
            this.YesNoZahlungsbedingungAufLS.Value = true;
            // 
            // YesNoVersandartAufLS
            // 
            this.YesNoVersandartAufLS.Auswahl1 = "&Ja";
            this.YesNoVersandartAufLS.Auswahl2 = "&Nein";
            this.YesNoVersandartAufLS.Location = new System.Drawing.Point(336, 152);
            this.YesNoVersandartAufLS.Name = "YesNoVersandartAufLS";
            this.YesNoVersandartAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoVersandartAufLS.TabIndex = 7;
            this.YesNoVersandartAufLS.Value = true;
            // 
            // LabelAuftragsdatumAufLS
            // 
            this.LabelAuftragsdatumAufLS.Location = new System.Drawing.Point(8, 56);
            this.LabelAuftragsdatumAufLS.Name = "LabelAuftragsdatumAufLS";
            this.LabelAuftragsdatumAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelAuftragsdatumAufLS.TabIndex = 105;
            this.LabelAuftragsdatumAufLS.Text = "Auftragsdatum andrucken";
            // 
            // YesNoAuftragsdatumAufLS
            // 
            this.YesNoAuftragsdatumAufLS.Auswahl1 = "&Ja";
            this.YesNoAuftragsdatumAufLS.Auswahl2 = "&Nein";
            this.YesNoAuftragsdatumAufLS.Location = new System.Drawing.Point(336, 56);
            this.YesNoAuftragsdatumAufLS.Name = "YesNoAuftragsdatumAufLS";
            this.YesNoAuftragsdatumAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsdatumAufLS.TabIndex = 3;
            this.YesNoAuftragsdatumAufLS.Value = true;
            // 
            // LabelVersandartAufLS
            // 
            this.LabelVersandartAufLS.Location = new System.Drawing.Point(8, 152);
            this.LabelVersandartAufLS.Name = "LabelVersandartAufLS";
            this.LabelVersandartAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelVersandartAufLS.TabIndex = 105;
            this.LabelVersandartAufLS.Text = "Versandart andrucken";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 248);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(304, 23);
            this.label8.TabIndex = 112;
            this.label8.Text = "\'GEGENSCHEIN\' auf 2. Lieferschein drucken";
            // 
            // LabelLieferbedingungAufLS
            // 
            this.LabelLieferbedingungAufLS.Location = new System.Drawing.Point(8, 128);
            this.LabelLieferbedingungAufLS.Name = "LabelLieferbedingungAufLS";
            this.LabelLieferbedingungAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelLieferbedingungAufLS.TabIndex = 105;
            this.LabelLieferbedingungAufLS.Text = "Lieferbedingung andrucken";
            // 
            // YesNoGegenscheinAufZweitenLieferschein
            // 
            this.YesNoGegenscheinAufZweitenLieferschein.Auswahl1 = "&Ja";
            this.YesNoGegenscheinAufZweitenLieferschein.Auswahl2 = "&Nein";
            this.YesNoGegenscheinAufZweitenLieferschein.Location = new System.Drawing.Point(336, 248);
            this.YesNoGegenscheinAufZweitenLieferschein.Name = "YesNoGegenscheinAufZweitenLieferschein";
            this.YesNoGegenscheinAufZweitenLieferschein.Size = new System.Drawing.Size(160, 24);
            this.YesNoGegenscheinAufZweitenLieferschein.TabIndex = 10;
            this.YesNoGegenscheinAufZweitenLieferschein.Value = true;
            // 
            // YesNoLieferbedingungAufLS
            // 
            this.YesNoLieferbedingungAufLS.Auswahl1 = "&Ja";
            this.YesNoLieferbedingungAufLS.Auswahl2 = "&Nein";
            this.YesNoLieferbedingungAufLS.Location = new System.Drawing.Point(336, 128);
            this.YesNoLieferbedingungAufLS.Name = "YesNoLieferbedingungAufLS";
            this.YesNoLieferbedingungAufLS.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferbedingungAufLS.TabIndex = 6;
            this.YesNoLieferbedingungAufLS.Value = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(312, 23);
            this.label2.TabIndex = 105;
            this.label2.Text = "Auftragsnummer andrucken";
            // 
            // LabelBVTAufLS
            // 
            this.LabelBVTAufLS.Location = new System.Drawing.Point(8, 176);
            this.LabelBVTAufLS.Name = "LabelBVTAufLS";
            this.LabelBVTAufLS.Size = new System.Drawing.Size(312, 23);
            this.LabelBVTAufLS.TabIndex = 126;
            this.LabelBVTAufLS.Text = "Bankverbindungstext andrucken";
            // 
            // ynLSKundennummerdruck
            // 
            this.ynLSKundennummerdruck.Auswahl1 = "&Ja";
            this.ynLSKundennummerdruck.Auswahl2 = "&Nein";
            this.ynLSKundennummerdruck.BackColor = System.Drawing.SystemColors.Info;
            this.ynLSKundennummerdruck.Location = new System.Drawing.Point(336, 80);
            this.ynLSKundennummerdruck.Name = "ynLSKundennummerdruck";
            this.ynLSKundennummerdruck.Size = new System.Drawing.Size(160, 24);
            this.ynLSKundennummerdruck.TabIndex = 4;
            this.ynLSKundennummerdruck.Value = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(312, 23);
            this.label15.TabIndex = 134;
            this.label15.Text = "Kundennummer andrucken";
            // 
            // TabPageRE
            // 
            this.TabPageRE.BackColor = System.Drawing.SystemColors.Info;
            this.TabPageRE.Controls.Add(this.label44);
            this.TabPageRE.Controls.Add(this.YesNoKdTelAufRE);
            this.TabPageRE.Controls.Add(this.label31);
            this.TabPageRE.Controls.Add(this.YesNoAuftragsnummerAufRE);
            this.TabPageRE.Controls.Add(this.label27);
            this.TabPageRE.Controls.Add(this.YesNoControlAlsLieferdatumDruckenRE);
            this.TabPageRE.Controls.Add(this.YesNoFirmenLogoRE);
            this.TabPageRE.Controls.Add(this.label14);
            this.TabPageRE.Controls.Add(this.TextBoxLZRE);
            this.TabPageRE.Controls.Add(this.LabelZeilenZwPositionenRE);
            this.TabPageRE.Controls.Add(this.YesNoLieferdatumAufRE);
            this.TabPageRE.Controls.Add(this.YesNoBestelldatumAufRE);
            this.TabPageRE.Controls.Add(this.YesNoLieferbedingungAufRE);
            this.TabPageRE.Controls.Add(this.YesNoZahlungsbedingungAufRE);
            this.TabPageRE.Controls.Add(this.LabelZahlungsbedingungAufRE);
            this.TabPageRE.Controls.Add(this.label6);
            this.TabPageRE.Controls.Add(this.label7);
            this.TabPageRE.Controls.Add(this.YesNoVersandartAufRE);
            this.TabPageRE.Controls.Add(this.YesNoKopieAufZweiteRechnung);
            this.TabPageRE.Controls.Add(this.label5);
            this.TabPageRE.Controls.Add(this.label3);
            this.TabPageRE.Controls.Add(this.LAbelBVTAufRE);
            this.TabPageRE.Controls.Add(this.YesNoBVTAufRE);
            this.TabPageRE.Controls.Add(this.label4);
            this.TabPageRE.Controls.Add(this.ynREKundennummerdruck);
            this.TabPageRE.Controls.Add(this.label16);
            this.TabPageRE.Location = new System.Drawing.Point(4, 25);
            this.TabPageRE.Name = "TabPageRE";
            this.TabPageRE.Size = new System.Drawing.Size(658, 353);
            this.TabPageRE.TabIndex = 2;
            this.TabPageRE.Text = "Rechnung";
            this.TabPageRE.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 248);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(312, 23);
            this.label44.TabIndex = 140;
            this.label44.Text = "Kundentelefonnummer andrucken";
            // 
            // YesNoKdTelAufRE
            // 
            this.YesNoKdTelAufRE.Auswahl1 = "&Ja";
            this.YesNoKdTelAufRE.Auswahl2 = "&Nein";
            this.YesNoKdTelAufRE.Location = new System.Drawing.Point(336, 248);
            this.YesNoKdTelAufRE.Name = "YesNoKdTelAufRE";
            this.YesNoKdTelAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoKdTelAufRE.TabIndex = 11;
            this.YesNoKdTelAufRE.Value = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 32);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(312, 23);
            this.label31.TabIndex = 138;
            this.label31.Text = "Auftragsnummer andrucken (nur Einzelrechnung)";
            // 
            // YesNoAuftragsnummerAufRE
            // 
            this.YesNoAuftragsnummerAufRE.Auswahl1 = "&Ja";
            this.YesNoAuftragsnummerAufRE.Auswahl2 = "&Nein";
            this.YesNoAuftragsnummerAufRE.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoAuftragsnummerAufRE.Location = new System.Drawing.Point(336, 32);
            this.YesNoAuftragsnummerAufRE.Name = "YesNoAuftragsnummerAufRE";
            this.YesNoAuftragsnummerAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoAuftragsnummerAufRE.TabIndex = 2;
            this.YesNoAuftragsnummerAufRE.Value = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(304, 23);
            this.label27.TabIndex = 136;
            this.label27.Text = "Liefertermin als Datum drucken";
            // 
            // YesNoControlAlsLieferdatumDruckenRE
            // 
            this.YesNoControlAlsLieferdatumDruckenRE.Auswahl1 = "&Ja";
            this.YesNoControlAlsLieferdatumDruckenRE.Auswahl2 = "&Nein";
            this.YesNoControlAlsLieferdatumDruckenRE.Location = new System.Drawing.Point(336, 104);
            this.YesNoControlAlsLieferdatumDruckenRE.Name = "YesNoControlAlsLieferdatumDruckenRE";
            this.YesNoControlAlsLieferdatumDruckenRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoControlAlsLieferdatumDruckenRE.TabIndex = 5;
            this.YesNoControlAlsLieferdatumDruckenRE.Value = true;
            // 
            // YesNoFirmenLogoRE
            // 
            this.YesNoFirmenLogoRE.Auswahl1 = "&Ja";
            this.YesNoFirmenLogoRE.Auswahl2 = "&Nein";
            this.YesNoFirmenLogoRE.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoFirmenLogoRE.Location = new System.Drawing.Point(336, 8);
            this.YesNoFirmenLogoRE.Name = "YesNoFirmenLogoRE";
            this.YesNoFirmenLogoRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoFirmenLogoRE.TabIndex = 1;
            this.YesNoFirmenLogoRE.Value = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(312, 23);
            this.label14.TabIndex = 133;
            this.label14.Text = "Firmenlogo andrucken";
            // 
            // TextBoxLZRE
            // 
            this.TextBoxLZRE.AllowNegativeNumbers = false;
            this.TextBoxLZRE.Decimal = 0;
            this.TextBoxLZRE.Location = new System.Drawing.Point(336, 296);
            this.TextBoxLZRE.Name = "TextBoxLZRE";
            this.TextBoxLZRE.Size = new System.Drawing.Size(100, 20);
            this.TextBoxLZRE.TabIndex = 13;
            this.TextBoxLZRE.Text = "1";
            this.TextBoxLZRE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxLZRE.Value = 1;
            // 
            // LabelZeilenZwPositionenRE
            // 
            this.LabelZeilenZwPositionenRE.Location = new System.Drawing.Point(8, 296);
            this.LabelZeilenZwPositionenRE.Name = "LabelZeilenZwPositionenRE";
            this.LabelZeilenZwPositionenRE.Size = new System.Drawing.Size(312, 23);
            this.LabelZeilenZwPositionenRE.TabIndex = 129;
            this.LabelZeilenZwPositionenRE.Text = "Leerzeilen zwischen Positionen";
            // 
            // YesNoLieferdatumAufRE
            // 
            this.YesNoLieferdatumAufRE.Auswahl1 = "&Ja";
            this.YesNoLieferdatumAufRE.Auswahl2 = "&Nein";
            this.YesNoLieferdatumAufRE.Location = new System.Drawing.Point(336, 80);
            this.YesNoLieferdatumAufRE.Name = "YesNoLieferdatumAufRE";
            this.YesNoLieferdatumAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferdatumAufRE.TabIndex = 4;
            this.YesNoLieferdatumAufRE.Value = true;
            // 
            // YesNoBestelldatumAufRE
            // 
            this.YesNoBestelldatumAufRE.Auswahl1 = "&Ja";
            this.YesNoBestelldatumAufRE.Auswahl2 = "&Nein";
            this.YesNoBestelldatumAufRE.BackColor = System.Drawing.SystemColors.Info;
            this.YesNoBestelldatumAufRE.Location = new System.Drawing.Point(336, 56);
            this.YesNoBestelldatumAufRE.Name = "YesNoBestelldatumAufRE";
            this.YesNoBestelldatumAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoBestelldatumAufRE.TabIndex = 3;
            this.YesNoBestelldatumAufRE.Value = true;
            // 
            // YesNoLieferbedingungAufRE
            // 
            this.YesNoLieferbedingungAufRE.Auswahl1 = "&Ja";
            this.YesNoLieferbedingungAufRE.Auswahl2 = "&Nein";
            this.YesNoLieferbedingungAufRE.Location = new System.Drawing.Point(336, 176);
            this.YesNoLieferbedingungAufRE.Name = "YesNoLieferbedingungAufRE";
            this.YesNoLieferbedingungAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferbedingungAufRE.TabIndex = 8;
            this.YesNoLieferbedingungAufRE.Value = true;
            // 
            // YesNoZahlungsbedingungAufRE
            // 
            this.YesNoZahlungsbedingungAufRE.Auswahl1 = "&Ja";
            this.YesNoZahlungsbedingungAufRE.Auswahl2 = "&Nein";
            this.YesNoZahlungsbedingungAufRE.Location = new System.Drawing.Point(336, 152);
            this.YesNoZahlungsbedingungAufRE.Name = "YesNoZahlungsbedingungAufRE";
            this.YesNoZahlungsbedingungAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoZahlungsbedingungAufRE.TabIndex = 7;
            this.YesNoZahlungsbedingungAufRE.Value = true;
            // 
            // LabelZahlungsbedingungAufRE
            // 
            this.LabelZahlungsbedingungAufRE.Location = new System.Drawing.Point(8, 152);
            this.LabelZahlungsbedingungAufRE.Name = "LabelZahlungsbedingungAufRE";
            this.LabelZahlungsbedingungAufRE.Size = new System.Drawing.Size(312, 23);
            this.LabelZahlungsbedingungAufRE.TabIndex = 122;
            this.LabelZahlungsbedingungAufRE.Text = "Zahlungsbedingung andrucken";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 23);
            this.label6.TabIndex = 107;
            this.label6.Text = "Versandart andrucken";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 272);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(304, 23);
            this.label7.TabIndex = 107;
            this.label7.Text = "\'KOPIE\' auf 2. Rechnung drucken";
            // 
            // YesNoVersandartAufRE
            // 
            this.YesNoVersandartAufRE.Auswahl1 = "&Ja";
            this.YesNoVersandartAufRE.Auswahl2 = "&Nein";
            this.YesNoVersandartAufRE.Location = new System.Drawing.Point(336, 200);
            this.YesNoVersandartAufRE.Name = "YesNoVersandartAufRE";
            this.YesNoVersandartAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoVersandartAufRE.TabIndex = 9;
            this.YesNoVersandartAufRE.Value = true;
            // 
            // YesNoKopieAufZweiteRechnung
            // 
            this.YesNoKopieAufZweiteRechnung.Auswahl1 = "&Ja";
            this.YesNoKopieAufZweiteRechnung.Auswahl2 = "&Nein";
            this.YesNoKopieAufZweiteRechnung.Location = new System.Drawing.Point(336, 272);
            this.YesNoKopieAufZweiteRechnung.Name = "YesNoKopieAufZweiteRechnung";
            this.YesNoKopieAufZweiteRechnung.Size = new System.Drawing.Size(160, 24);
            this.YesNoKopieAufZweiteRechnung.TabIndex = 12;
            this.YesNoKopieAufZweiteRechnung.Value = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(304, 23);
            this.label5.TabIndex = 108;
            this.label5.Text = "Lieferbedingung andrucken";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(304, 23);
            this.label3.TabIndex = 110;
            this.label3.Text = "Auftragsdatum andrucken";
            // 
            // LAbelBVTAufRE
            // 
            this.LAbelBVTAufRE.Location = new System.Drawing.Point(8, 224);
            this.LAbelBVTAufRE.Name = "LAbelBVTAufRE";
            this.LAbelBVTAufRE.Size = new System.Drawing.Size(312, 23);
            this.LAbelBVTAufRE.TabIndex = 128;
            this.LAbelBVTAufRE.Text = "Bankverbindungstext andrucken";
            // 
            // YesNoBVTAufRE
            // 
            this.YesNoBVTAufRE.Auswahl1 = "&Ja";
            this.YesNoBVTAufRE.Auswahl2 = "&Nein";
            this.YesNoBVTAufRE.Location = new System.Drawing.Point(336, 224);
            this.YesNoBVTAufRE.Name = "YesNoBVTAufRE";
            this.YesNoBVTAufRE.Size = new System.Drawing.Size(160, 24);
            this.YesNoBVTAufRE.TabIndex = 10;
            this.YesNoBVTAufRE.Value = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 23);
            this.label4.TabIndex = 109;
            this.label4.Text = "Liefertermin andrucken";
            // 
            // ynREKundennummerdruck
            // 
            this.ynREKundennummerdruck.Auswahl1 = "&Ja";
            this.ynREKundennummerdruck.Auswahl2 = "&Nein";
            this.ynREKundennummerdruck.BackColor = System.Drawing.SystemColors.Info;
            this.ynREKundennummerdruck.Location = new System.Drawing.Point(336, 128);
            this.ynREKundennummerdruck.Name = "ynREKundennummerdruck";
            this.ynREKundennummerdruck.Size = new System.Drawing.Size(160, 24);
            this.ynREKundennummerdruck.TabIndex = 6;
            this.ynREKundennummerdruck.Value = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 128);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(312, 23);
            this.label16.TabIndex = 134;
            this.label16.Text = "Kundennummer andrucken";
            // 
            // TabPageBE
            // 
            this.TabPageBE.BackColor = System.Drawing.SystemColors.Info;
            this.TabPageBE.Controls.Add(this.label45);
            this.TabPageBE.Controls.Add(this.YesNoKdTelAufBE);
            this.TabPageBE.Controls.Add(this.label32);
            this.TabPageBE.Controls.Add(this.YesNoControlAlsLieferdatumDruckenBE);
            this.TabPageBE.Controls.Add(this.YesNoLieferdatumAufBE);
            this.TabPageBE.Controls.Add(this.label33);
            this.TabPageBE.Controls.Add(this.YesNoFirmenLogoBE);
            this.TabPageBE.Controls.Add(this.label34);
            this.TabPageBE.Controls.Add(this.TextBoxLZBE);
            this.TabPageBE.Controls.Add(this.label35);
            this.TabPageBE.Controls.Add(this.YesNoLieferbedingungAufBE);
            this.TabPageBE.Controls.Add(this.YesNoZahlungsbedingungAufBE);
            this.TabPageBE.Controls.Add(this.label36);
            this.TabPageBE.Controls.Add(this.label37);
            this.TabPageBE.Controls.Add(this.label38);
            this.TabPageBE.Controls.Add(this.YesNoVersandartAufBE);
            this.TabPageBE.Controls.Add(this.YesNoKopieAufZweiteBestellung);
            this.TabPageBE.Controls.Add(this.label39);
            this.TabPageBE.Controls.Add(this.ynBEKundennummerdruck);
            this.TabPageBE.Controls.Add(this.label43);
            this.TabPageBE.Location = new System.Drawing.Point(4, 25);
            this.TabPageBE.Name = "TabPageBE";
            this.TabPageBE.Size = new System.Drawing.Size(658, 353);
            this.TabPageBE.TabIndex = 5;
            this.TabPageBE.Text = "Bestellung";
            this.TabPageBE.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 176);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(304, 23);
            this.label45.TabIndex = 166;
            this.label45.Text = "Lieferantentelefonnummer andrucken";
            // 
            // YesNoKdTelAufBE
            // 
            this.YesNoKdTelAufBE.Auswahl1 = "&Ja";
            this.YesNoKdTelAufBE.Auswahl2 = "&Nein";
            this.YesNoKdTelAufBE.Location = new System.Drawing.Point(336, 176);
            this.YesNoKdTelAufBE.Name = "YesNoKdTelAufBE";
            this.YesNoKdTelAufBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoKdTelAufBE.TabIndex = 148;
            this.YesNoKdTelAufBE.Value = true;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 56);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(304, 23);
            this.label32.TabIndex = 164;
            this.label32.Text = "Liefertermin als Datum drucken";
            // 
            // YesNoControlAlsLieferdatumDruckenBE
            // 
            this.YesNoControlAlsLieferdatumDruckenBE.Auswahl1 = "&Ja";
            this.YesNoControlAlsLieferdatumDruckenBE.Auswahl2 = "&Nein";
            this.YesNoControlAlsLieferdatumDruckenBE.Location = new System.Drawing.Point(336, 56);
            this.YesNoControlAlsLieferdatumDruckenBE.Name = "YesNoControlAlsLieferdatumDruckenBE";
            this.YesNoControlAlsLieferdatumDruckenBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoControlAlsLieferdatumDruckenBE.TabIndex = 141;
            this.YesNoControlAlsLieferdatumDruckenBE.Value = true;
            // 
            // YesNoLieferdatumAufBE
            // 
            this.YesNoLieferdatumAufBE.Auswahl1 = "&Ja";
            this.YesNoLieferdatumAufBE.Auswahl2 = "&Nein";
            this.YesNoLieferdatumAufBE.Location = new System.Drawing.Point(336, 32);
            this.YesNoLieferdatumAufBE.Name = "YesNoLieferdatumAufBE";
            this.YesNoLieferdatumAufBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferdatumAufBE.TabIndex = 140;
            this.YesNoLieferdatumAufBE.Value = true;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 32);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(304, 23);
            this.label33.TabIndex = 163;
            this.label33.Text = "Liefertermin andrucken";
            // 
            // YesNoFirmenLogoBE
            // 
            this.YesNoFirmenLogoBE.Auswahl1 = "&Ja";
            this.YesNoFirmenLogoBE.Auswahl2 = "&Nein";
            this.YesNoFirmenLogoBE.BackColor = System.Drawing.Color.Azure;
            this.YesNoFirmenLogoBE.Location = new System.Drawing.Point(336, 8);
            this.YesNoFirmenLogoBE.Name = "YesNoFirmenLogoBE";
            this.YesNoFirmenLogoBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoFirmenLogoBE.TabIndex = 139;
            this.YesNoFirmenLogoBE.Value = true;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(312, 23);
            this.label34.TabIndex = 159;
            this.label34.Text = "Firmenlogo andrucken";
            // 
            // TextBoxLZBE
            // 
            this.TextBoxLZBE.AllowNegativeNumbers = false;
            this.TextBoxLZBE.Decimal = 0;
            this.TextBoxLZBE.Location = new System.Drawing.Point(336, 224);
            this.TextBoxLZBE.Name = "TextBoxLZBE";
            this.TextBoxLZBE.Size = new System.Drawing.Size(100, 20);
            this.TextBoxLZBE.TabIndex = 150;
            this.TextBoxLZBE.Text = "1";
            this.TextBoxLZBE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxLZBE.Value = 1;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(8, 224);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(312, 23);
            this.label35.TabIndex = 158;
            this.label35.Text = "Leerzeilen zwischen Positionen";
            // 
            // YesNoLieferbedingungAufBE
            // 
            this.YesNoLieferbedingungAufBE.Auswahl1 = "&Ja";
            this.YesNoLieferbedingungAufBE.Auswahl2 = "&Nein";
            this.YesNoLieferbedingungAufBE.Location = new System.Drawing.Point(336, 128);
            this.YesNoLieferbedingungAufBE.Name = "YesNoLieferbedingungAufBE";
            this.YesNoLieferbedingungAufBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoLieferbedingungAufBE.TabIndex = 146;
            this.YesNoLieferbedingungAufBE.Value = true;
            // 
            // YesNoZahlungsbedingungAufBE
            // 
            this.YesNoZahlungsbedingungAufBE.Auswahl1 = "&Ja";
            this.YesNoZahlungsbedingungAufBE.Auswahl2 = "&Nein";
            this.YesNoZahlungsbedingungAufBE.Location = new System.Drawing.Point(336, 104);
            this.YesNoZahlungsbedingungAufBE.Name = "YesNoZahlungsbedingungAufBE";
            this.YesNoZahlungsbedingungAufBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoZahlungsbedingungAufBE.TabIndex = 145;
            this.YesNoZahlungsbedingungAufBE.Value = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(8, 104);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(312, 23);
            this.label36.TabIndex = 156;
            this.label36.Text = "Zahlungsbedingung andrucken";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 152);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(304, 23);
            this.label37.TabIndex = 152;
            this.label37.Text = "Versandart andrucken";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 200);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(304, 23);
            this.label38.TabIndex = 151;
            this.label38.Text = "\'KOPIE\' auf 2. Bestellung drucken";
            // 
            // YesNoVersandartAufBE
            // 
            this.YesNoVersandartAufBE.Auswahl1 = "&Ja";
            this.YesNoVersandartAufBE.Auswahl2 = "&Nein";
            this.YesNoVersandartAufBE.Location = new System.Drawing.Point(336, 152);
            this.YesNoVersandartAufBE.Name = "YesNoVersandartAufBE";
            this.YesNoVersandartAufBE.Size = new System.Drawing.Size(160, 24);
            this.YesNoVersandartAufBE.TabIndex = 147;
            this.YesNoVersandartAufBE.Value = true;
            // 
            // YesNoKopieAufZweiteBestellung
            // 
            this.YesNoKopieAufZweiteBestellung.Auswahl1 = "&Ja";
            this.YesNoKopieAufZweiteBestellung.Auswahl2 = "&Nein";
            this.YesNoKopieAufZweiteBestellung.Location = new System.Drawing.Point(336, 200);
            this.YesNoKopieAufZweiteBestellung.Name = "YesNoKopieAufZweiteBestellung";
            this.YesNoKopieAufZweiteBestellung.Size = new System.Drawing.Size(160, 24);
            this.YesNoKopieAufZweiteBestellung.TabIndex = 149;
            this.YesNoKopieAufZweiteBestellung.Value = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(8, 128);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(304, 23);
            this.label39.TabIndex = 153;
            this.label39.Text = "Lieferbedingung andrucken";
            // 
            // ynBEKundennummerdruck
            // 
            this.ynBEKundennummerdruck.Auswahl1 = "&Ja";
            this.ynBEKundennummerdruck.Auswahl2 = "&Nein";
            this.ynBEKundennummerdruck.BackColor = System.Drawing.SystemColors.Info;
            this.ynBEKundennummerdruck.Location = new System.Drawing.Point(336, 80);
            this.ynBEKundennummerdruck.Name = "ynBEKundennummerdruck";
            this.ynBEKundennummerdruck.Size = new System.Drawing.Size(160, 24);
            this.ynBEKundennummerdruck.TabIndex = 144;
            this.ynBEKundennummerdruck.Value = true;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 80);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(312, 23);
            this.label43.TabIndex = 160;
            this.label43.Text = "Kundennummer andrucken";
            // 
            // LabelAuftragsart
            // 
            this.LabelAuftragsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAuftragsart.Location = new System.Drawing.Point(8, 8);
            this.LabelAuftragsart.Name = "LabelAuftragsart";
            this.LabelAuftragsart.Size = new System.Drawing.Size(112, 23);
            this.LabelAuftragsart.TabIndex = 102;
            this.LabelAuftragsart.Text = "Auftragsart";
            // 
            // dlgOpenLogo
            // 
            this.dlgOpenLogo.Filter = "Alle Bilddateien|*.jpg;*.jpeg;*.gif;*.bmp;*.tif|Alle Datein (*.*)|*.*";
            this.dlgOpenLogo.InitialDirectory = "C:\\";
            // 
            // Belegdruck
            // 
            this.Controls.Add(this.Panel);
            this.HeaderText = "Konfiguration - Belegdruck";
            this.Name = "Belegdruck";
            this.ProgID = "S133:";
            this.Size = new System.Drawing.Size(680, 476);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.TabControlFormulare.ResumeLayout(false);
            this.TabPageAN.ResumeLayout(false);
            this.TabPageAN.PerformLayout();
            this.TabPageAB.ResumeLayout(false);
            this.TabPageAB.PerformLayout();
            this.TabPageLS.ResumeLayout(false);
            this.TabPageLS.PerformLayout();
            this.TabPageRE.ResumeLayout(false);
            this.TabPageRE.PerformLayout();
            this.TabPageBE.ResumeLayout(false);
            this.TabPageBE.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label LabelAuftragsart;
        private Teslab.AutoScalePanel.AutoScalePanel Panel;

        private Konfiguration _Auftragsbestätigung;
        private Konfiguration _Rechnung;
        private Konfiguration _Lieferschein;
        private Konfiguration _Firmenlogo;
        private Konfiguration _Firmenlogo2;
        private Konfiguration _Angebot;
        private Konfiguration _Bestellung;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxAuftragsart;
        private System.Windows.Forms.OpenFileDialog dlgOpenLogo;
        private System.Windows.Forms.Button btnFileViewAB;
        private System.Windows.Forms.TextBox txtLogoPfadAB;
        private System.Windows.Forms.TabPage TabPageAB;
        private Teslab.YesNoControl.YesNoControl YesNoFirmenLogoAB;
        private System.Windows.Forms.Label label9;
        private Teslab.DoubleTextBox.DoubleTextBox TextBoxLZAB;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsnummerAufAB;
        private System.Windows.Forms.Label LabelBVTAufAB;
        private Teslab.YesNoControl.YesNoControl YesNoBVTAufAB;
        private System.Windows.Forms.Label LabelZahlungsbedingungAufAB;
        private Teslab.YesNoControl.YesNoControl YesNoZahlungsbedingungAufAB;
        private System.Windows.Forms.Label LabelVersandartAufAB;
        private Teslab.YesNoControl.YesNoControl YesNoVersandartAufAB;
        private System.Windows.Forms.Label LabelLieferbedingungAufAB;
        private Teslab.YesNoControl.YesNoControl YesNoLieferbedingungAufAB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LabelZeilenZwPositionenAB;
        private System.Windows.Forms.Label LabelPreisAufAB;
        private Teslab.YesNoControl.YesNoControl YesNoPreisAufAB;
        private System.Windows.Forms.Label label13;
        private Teslab.YesNoControl.YesNoControl ynKundennummerdruck;
        private System.Windows.Forms.TabPage TabPageLS;
        private Teslab.YesNoControl.YesNoControl YesNoFirmenLogoLS;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LabelPreiiAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoPreisAufLS;
        private Teslab.DoubleTextBox.DoubleTextBox TextBoxLZLS;
        private System.Windows.Forms.Label LabelZeilenZwPositionenLS;
        private Teslab.YesNoControl.YesNoControl YesNoBVTAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsnummerAufLS;
        private System.Windows.Forms.Label LabelZahlungsbedingungAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoZahlungsbedingungAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoVersandartAufLS;
        private System.Windows.Forms.Label LabelAuftragsdatumAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsdatumAufLS;
        private System.Windows.Forms.Label LabelVersandartAufLS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label LabelLieferbedingungAufLS;
        private Teslab.YesNoControl.YesNoControl YesNoGegenscheinAufZweitenLieferschein;
        private Teslab.YesNoControl.YesNoControl YesNoLieferbedingungAufLS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LabelBVTAufLS;
        private Teslab.YesNoControl.YesNoControl ynLSKundennummerdruck;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage TabPageRE;
        private Teslab.YesNoControl.YesNoControl YesNoFirmenLogoRE;
        private System.Windows.Forms.Label label14;
        private Teslab.DoubleTextBox.DoubleTextBox TextBoxLZRE;
        private System.Windows.Forms.Label LabelZeilenZwPositionenRE;
        private Teslab.YesNoControl.YesNoControl YesNoLieferdatumAufRE;
        private Teslab.YesNoControl.YesNoControl YesNoBestelldatumAufRE;
        private Teslab.YesNoControl.YesNoControl YesNoLieferbedingungAufRE;
        private Teslab.YesNoControl.YesNoControl YesNoZahlungsbedingungAufRE;
        private System.Windows.Forms.Label LabelZahlungsbedingungAufRE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Teslab.YesNoControl.YesNoControl YesNoVersandartAufRE;
        private Teslab.YesNoControl.YesNoControl YesNoKopieAufZweiteRechnung;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LAbelBVTAufRE;
        private Teslab.YesNoControl.YesNoControl YesNoBVTAufRE;
        private System.Windows.Forms.Label label4;
        private Teslab.YesNoControl.YesNoControl ynREKundennummerdruck;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage TabPageAN;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TabControl TabControlFormulare;
        private Teslab.YesNoControl.YesNoControl YesNoFirmenLogoAN;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsnummerAufAN;
        private Teslab.YesNoControl.YesNoControl YesNoZahlungsbedingungAufAN;
        private Teslab.YesNoControl.YesNoControl ynKundennummerdruckAN;
        private Teslab.YesNoControl.YesNoControl YesNoLieferbedingungAufAN;
        private Teslab.YesNoControl.YesNoControl YesNoVersandartAufAN;
        private Teslab.YesNoControl.YesNoControl YesNoBVTAufAN;
        private Teslab.YesNoControl.YesNoControl YesNoPreisAufAN;
        private Teslab.DoubleTextBox.DoubleTextBox TextBoxLZAN;
        private Teslab.YesNoControl.YesNoControl YesNoLieferdatumAufAB;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Teslab.YesNoControl.YesNoControl YesNoControlAlsLieferdatumDruckenAB;
        private System.Windows.Forms.Label label27;
        private Teslab.YesNoControl.YesNoControl YesNoControlAlsLieferdatumDruckenRE;
        private Teslab.YesNoControl.YesNoControl YesNoKopieAufZweitemAngebot;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private Teslab.YesNoControl.YesNoControl YesNoKopieAufZweiterAB;
        private Teslab.YesNoControl.YesNoControl YesNoGewichtLS;
        private System.Windows.Forms.Label label30;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsnummerAufRE;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TabPage TabPageBE;
        private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxBestellart;
        private Teslab.YesNoControl.YesNoControl YesNoFirmenLogoBE;
        private System.Windows.Forms.Label label34;
        private Teslab.DoubleTextBox.DoubleTextBox TextBoxLZBE;
        private System.Windows.Forms.Label label35;
        private Teslab.YesNoControl.YesNoControl YesNoLieferbedingungAufBE;
        private Teslab.YesNoControl.YesNoControl YesNoZahlungsbedingungAufBE;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private Teslab.YesNoControl.YesNoControl YesNoVersandartAufBE;
        private Teslab.YesNoControl.YesNoControl YesNoKopieAufZweiteBestellung;
        private System.Windows.Forms.Label label39;
        private Teslab.YesNoControl.YesNoControl ynBEKundennummerdruck;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label32;
        private Teslab.YesNoControl.YesNoControl YesNoControlAlsLieferdatumDruckenBE;
        private Teslab.YesNoControl.YesNoControl YesNoLieferdatumAufBE;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label40;
        private Teslab.YesNoControl.YesNoControl YesNoKdTelAufAN;
        private System.Windows.Forms.Label label41;
        private Teslab.YesNoControl.YesNoControl YesNoKdTelAufAB;
        private System.Windows.Forms.Label label42;
        private Teslab.YesNoControl.YesNoControl YesNoKdTelAufLS;
        private System.Windows.Forms.Label label44;
        private Teslab.YesNoControl.YesNoControl YesNoKdTelAufRE;
        private System.Windows.Forms.Label label45;
        private Teslab.YesNoControl.YesNoControl YesNoKdTelAufBE;
        private System.Windows.Forms.Label label46;
        private Teslab.YesNoControl.YesNoControl YesNoAuftragsdatumAufAB;
        private System.Windows.Forms.Button btnFile2ViewAB;
        private System.Windows.Forms.TextBox txtLogo2PfadAB;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label10;
    }
}
