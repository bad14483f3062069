/*
 * Provides a Windows Forms editor for commission records that link a representative, a customer, a
 * price list, a goods group and an article, with a validity period and five quantity/percent
 * tiers. A single record object in _AktuelleVertreterprovision is shared with the base class as
 * _AktuellesDALStateItem. Beside it, a list view holds the records of one representative at a
 * time. Every action first cancels or ends the pending edit and clears the data bindings, then
 * changes the record or reloads the list, then binds again and calls UpdateView. UpdateView
 * enables the record fields only while a record is loaded, and a project switch decides which of
 * two article boxes is shown and bound.
 */
using System;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using Galtaza = Teslab;

namespace DAL.Vertreterprovision.Forms
{
    /// <summary>
    /// Representatives are browsed with F3/F4 or PageUp/PageDown, and the list below the panel
    /// shows that representative's records. Picking a row loads it into the record fields.
    /// </summary>
    public class VertreterprovisionControl : DAL.Common.Forms.ControlBaseFirmenDaten
    {
        #region Members
        private System.Windows.Forms.Label LabelPreisliste;
        private System.Windows.Forms.Label LabelArtikelnummer;
        private System.Windows.Forms.Label LabelGültigVon;
        private System.Windows.Forms.Label LabelGültigBis;
        /// <summary>
        /// The five Bis-Menge boxes and five Provision boxes form tiers 1 to 5. BindToData binds
        /// them to Bis_Menge_n and Provision_n, and the designer limits them to two decimals and
        /// non-negative values.
        /// </summary>
        private System.Windows.Forms.Label LabelBisMenge1;
        private System.Windows.Forms.Label LabelProvision1;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBisMenge1;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxProvision1;
        private System.Windows.Forms.Label LabelProvision2;
        private System.Windows.Forms.Label LabelBisMenge2;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBisMenge2;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxProvision2;
        private System.Windows.Forms.Label LabelBisMenge3;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBisMenge3;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxProvision3;
        private System.Windows.Forms.Label LabelProvision3;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBisMenge4;
        private System.Windows.Forms.Label LabelBisMenge4;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxProvision4;
        private System.Windows.Forms.Label LabelProvision4;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxProvision5;
        private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBisMenge5;
        private System.Windows.Forms.Label LabelProvision5;
        private System.Windows.Forms.Label LabelBisMenge5;
        private System.Windows.Forms.DateTimePicker DateTimePickerGültigVon;
        private System.Windows.Forms.DateTimePicker DateTimePickerGültigBis;
        private ComboBoxKonstante ComboBoxPreisliste;
        /// <summary>
        /// TextBoxArtikelnummer and TextBoxArtikelCode share the same location and tab index.
        /// UpdateView makes only one of them visible, and their change handlers keep both pointing
        /// at the same article.
        /// </summary>
        private TextBoxArtikel TextBoxArtikelnummer;
        private WarengruppeControl WarengruppeControl;
        private System.Windows.Forms.Label LabelArtikelbezeichnung;
        private TextBoxKontakt TextBoxVertreternummer;
        private System.Windows.Forms.Label LabelLabelVertreternummer;
        private System.Windows.Forms.Label LabelVertreterMatchcode;
        private TextBoxKontakt TextBoxVertreterMatchCode;
        private System.Windows.Forms.Label LabelKundennummer;
        private TextBoxKontakt TextBoxKundennummer;
        private System.Windows.Forms.Label LabelKundenMatchcode;
        private TextBoxKontakt TextBoxKundeMatchcode;
        private Galtaza.AutoScalePanel.AutoScalePanel Panel;
        private VertreterprovisionListView VertreterprovisionenListView;
        private System.Windows.Forms.Label LabelHauptgruppe;
        private System.Windows.Forms.Label LabelUntergruppe;
        /// <summary>
        /// Pairs the representative number and matchcode boxes. It is created in OnCreateControl
        /// rather than by the designer, so it is null before that.
        /// </summary>
        private JoinedKontaktTextBoxes VertreterTextBoxes;
        private TextBoxArtikelCode TextBoxArtikelCode;
        private JoinedKontaktTextBoxes KundenTextBoxes;
        /// <summary>
        /// Created in OnCreateControl and never replaced afterwards: New, Copy, Clear, Refresh and
        /// Delete all change this one object. Code casts it to VertreterprovisionItem only after
        /// checking Empty, except in Artikelchanged.
        /// </summary>
        public Vertreterprovision _AktuelleVertreterprovision = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Passes no firm data and registers no menu items, so the shortcuts exist only when the
        /// FirmenDaten constructor is used.
        /// </summary>
        public VertreterprovisionControl():base(null)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        public VertreterprovisionControl(FirmenDaten fd)
            : base(fd)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The F3/F4 entries and the PageUp/PageDown keys in ProcessDialogKey call the same
            // handlers.
            AddMenuItem("Neue Vertreterprovision", new System.EventHandler(New_Click), System.Windows.Forms.Shortcut.F2);
            AddMenuItem("Vertreterprovision kopieren", new System.EventHandler(Copy_Click), System.Windows.Forms.Shortcut.AltF2);
            AddMenuItem("Rückwärts", new System.EventHandler(BackwardVertreter_Click), System.Windows.Forms.Shortcut.F3);
            AddMenuItem("Vorwärts", new System.EventHandler(ForwardVertreter_Click), System.Windows.Forms.Shortcut.F4);
            AddMenuItem("Speichern", new System.EventHandler(Save_Click), System.Windows.Forms.Shortcut.F6);
            AddMenuItem("Löschen", new System.EventHandler(Delete_Click), System.Windows.Forms.Shortcut.F7);
        }
        #endregion


        #region Overrides
        /// <summary>
        /// Defaults are assigned before base.OnCreateControl, and the change events are wired only
        /// after it. The closing ChangeVertreter(next) runs with an empty record, so it searches
        /// forward from -1.
        /// </summary>
        protected override void OnCreateControl()
        {
            _AktuelleVertreterprovision = new Vertreterprovision((FirmenStammdaten)_FirmenDaten);
            _AktuellesDALStateItem = _AktuelleVertreterprovision;

            // Built here because the joined boxes need the designer-created text boxes to exist
            // first.
            VertreterTextBoxes = new JoinedKontaktTextBoxes(TextBoxVertreternummer, TextBoxVertreterMatchCode);
            KundenTextBoxes = new JoinedKontaktTextBoxes(TextBoxKundennummer, TextBoxKundeMatchcode);

            WarengruppeControl.DefaultValue = Standardwerte.AlleWarengruppen;
            VertreterTextBoxes.DefaultValue = KontaktItemView.KeineAdresse;
            KundenTextBoxes.DefaultValue = KontaktItemView.AlleAdressen;
            TextBoxArtikelnummer.DefaultValue = ArtikelItemView.AlleArtikel;
            TextBoxArtikelCode.DefaultValue = ArtikelItemView.AlleArtikel;
            // The price list default comes from the firm's default values under the Preisliste
            // key. It is cast to DALItemView.
            ComboBoxPreisliste.DefaultValue = (DALItemView)((FirmenStammdaten)_FirmenDaten).Standardwerte[KonstanteKennung.Preisliste];

            base.OnCreateControl();

            VertreterTextBoxes.KontaktChanged += new EventHandler(KontaktChanged);
            KundenTextBoxes.KontaktChanged += new EventHandler(KundeChanged);

            VertreterprovisionenListView.SelectedIndexChanged += new EventHandler(VertreterprovisionenListView_SelectedIndexChanged);

            ChangeVertreter(FetchDirection.next);
        }
        /// <summary>
        /// Supplies the lookup lists to the boxes and then reloads the list with
        /// FetchDirection.fix. If the record is empty at that point, the lookup number is
        /// int.MaxValue, because only next uses -1.
        /// </summary>
        public override void InitViewLists()
        {
            VertreterTextBoxes.KontaktViewList = ((FirmenStammdaten)_FirmenDaten).VertreterViewList;
            KundenTextBoxes.KontaktViewList = ((FirmenStammdaten)_FirmenDaten).KundenViewList;
            // ArtikelViewList() is called separately for each article box, and each box keeps the
            // result of its own call.
            TextBoxArtikelnummer.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();

            TextBoxArtikelCode.FirmenDaten = _FirmenDaten;
            TextBoxArtikelCode.ArtikelViewList = ((FirmenStammdaten)_FirmenDaten).ArtikelViewList();

            Konstanten konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten;
            ComboBoxPreisliste.Konstanten = konstanten.Preisliste;
            WarengruppeControl.Warengruppen = konstanten.Warengruppen;
            
            ChangeVertreter(FetchDirection.fix);
        }
        #endregion

        /// <summary>
        /// Lays out the controls. The panel is docked at the top at 384 px high, and the list view
        /// fills the rest of the 472 px control.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateTimePickerGültigBis = new System.Windows.Forms.DateTimePicker();
            this.DateTimePickerGültigVon = new System.Windows.Forms.DateTimePicker();
            this.TextBoxProvision1 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxProvision2 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxProvision3 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxProvision4 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxProvision5 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxBisMenge1 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxBisMenge2 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxBisMenge3 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxBisMenge4 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.TextBoxBisMenge5 = new Galtaza.DoubleTextBox.DoubleTextBox();
            this.LabelLabelVertreternummer = new System.Windows.Forms.Label();
            this.LabelPreisliste = new System.Windows.Forms.Label();
            this.LabelArtikelnummer = new System.Windows.Forms.Label();
            this.LabelGültigVon = new System.Windows.Forms.Label();
            this.LabelGültigBis = new System.Windows.Forms.Label();
            this.LabelBisMenge1 = new System.Windows.Forms.Label();
            this.LabelProvision1 = new System.Windows.Forms.Label();
            this.LabelProvision2 = new System.Windows.Forms.Label();
            this.LabelBisMenge2 = new System.Windows.Forms.Label();
            this.LabelBisMenge3 = new System.Windows.Forms.Label();
            this.LabelProvision3 = new System.Windows.Forms.Label();
            this.LabelBisMenge4 = new System.Windows.Forms.Label();
            this.LabelProvision4 = new System.Windows.Forms.Label();
            this.LabelProvision5 = new System.Windows.Forms.Label();
            this.LabelBisMenge5 = new System.Windows.Forms.Label();
            this.LabelVertreterMatchcode = new System.Windows.Forms.Label();
            this.Panel = new Galtaza.AutoScalePanel.AutoScalePanel();
            this.LabelHauptgruppe = new System.Windows.Forms.Label();
            this.LabelUntergruppe = new System.Windows.Forms.Label();
            this.LabelArtikelbezeichnung = new System.Windows.Forms.Label();
            this.TextBoxArtikelnummer = new DAL.Artikel.Forms.TextBoxArtikel();
            this.ComboBoxPreisliste = new DAL.Konstante.Forms.ComboBoxKonstante();
            this.WarengruppeControl = new DAL.Artikel.Forms.WarengruppeControl();
            this.LabelKundennummer = new System.Windows.Forms.Label();
            this.TextBoxKundennummer = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.LabelKundenMatchcode = new System.Windows.Forms.Label();
            this.TextBoxKundeMatchcode = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.TextBoxVertreterMatchCode = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.TextBoxVertreternummer = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.TextBoxArtikelCode = new DAL.Artikel.Forms.TextBoxArtikelCode();
            this.VertreterprovisionenListView = new VertreterprovisionListView();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DateTimePickerGültigBis
            // 
            this.DateTimePickerGültigBis.CustomFormat = "dddd dd.MM.yyyy";
            this.DateTimePickerGültigBis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerGültigBis.Location = new System.Drawing.Point(504, 216);
            this.DateTimePickerGültigBis.Name = "DateTimePickerGültigBis";
            this.DateTimePickerGültigBis.Size = new System.Drawing.Size(192, 20);
            this.DateTimePickerGültigBis.TabIndex = 16;
            // 
            // DateTimePickerGültigVon
            // 
            this.DateTimePickerGültigVon.CustomFormat = "dddd dd.MM.yyyy";
            this.DateTimePickerGültigVon.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DateTimePickerGültigVon.Location = new System.Drawing.Point(128, 216);
            this.DateTimePickerGültigVon.Name = "DateTimePickerGültigVon";
            this.DateTimePickerGültigVon.Size = new System.Drawing.Size(192, 20);
            this.DateTimePickerGültigVon.TabIndex = 15;
            // 
            // TextBoxProvision1
            // 
            this.TextBoxProvision1.AllowNegativeNumbers = false;
            this.TextBoxProvision1.Decimal = 2;
            this.TextBoxProvision1.Location = new System.Drawing.Point(360, 256);
            this.TextBoxProvision1.Name = "TextBoxProvision1";
            this.TextBoxProvision1.Size = new System.Drawing.Size(100, 20);
            this.TextBoxProvision1.TabIndex = 18;
            this.TextBoxProvision1.Text = "0";
            this.TextBoxProvision1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxProvision1.Value = 0;
            // 
            // TextBoxProvision2
            // 
            this.TextBoxProvision2.AllowNegativeNumbers = false;
            this.TextBoxProvision2.Decimal = 2;
            this.TextBoxProvision2.Location = new System.Drawing.Point(360, 280);
            this.TextBoxProvision2.Name = "TextBoxProvision2";
            this.TextBoxProvision2.Size = new System.Drawing.Size(100, 20);
            this.TextBoxProvision2.TabIndex = 20;
            this.TextBoxProvision2.Text = "0";
            this.TextBoxProvision2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxProvision2.Value = 0;
            // 
            // TextBoxProvision3
            // 
            this.TextBoxProvision3.AllowNegativeNumbers = false;
            this.TextBoxProvision3.Decimal = 2;
            this.TextBoxProvision3.Location = new System.Drawing.Point(360, 304);
            this.TextBoxProvision3.Name = "TextBoxProvision3";
            this.TextBoxProvision3.Size = new System.Drawing.Size(100, 20);
            this.TextBoxProvision3.TabIndex = 22;
            this.TextBoxProvision3.Text = "0";
            this.TextBoxProvision3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxProvision3.Value = 0;
            // 
            // TextBoxProvision4
            // 
            this.TextBoxProvision4.AllowNegativeNumbers = false;
            this.TextBoxProvision4.Decimal = 2;
            this.TextBoxProvision4.Location = new System.Drawing.Point(360, 328);
            this.TextBoxProvision4.Name = "TextBoxProvision4";
            this.TextBoxProvision4.Size = new System.Drawing.Size(100, 20);
            this.TextBoxProvision4.TabIndex = 24;
            this.TextBoxProvision4.Text = "0";
            this.TextBoxProvision4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxProvision4.Value = 0;
            // 
            // TextBoxProvision5
            // 
            this.TextBoxProvision5.AllowNegativeNumbers = false;
            this.TextBoxProvision5.Decimal = 2;
            this.TextBoxProvision5.Location = new System.Drawing.Point(360, 352);
            this.TextBoxProvision5.Name = "TextBoxProvision5";
            this.TextBoxProvision5.Size = new System.Drawing.Size(100, 20);
            this.TextBoxProvision5.TabIndex = 26;
            this.TextBoxProvision5.Text = "0";
            this.TextBoxProvision5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxProvision5.Value = 0;
            // 
            // TextBoxBisMenge1
            // 
            this.TextBoxBisMenge1.AllowNegativeNumbers = false;
            this.TextBoxBisMenge1.Decimal = 2;
            this.TextBoxBisMenge1.Location = new System.Drawing.Point(128, 256);
            this.TextBoxBisMenge1.Name = "TextBoxBisMenge1";
            this.TextBoxBisMenge1.Size = new System.Drawing.Size(100, 20);
            this.TextBoxBisMenge1.TabIndex = 17;
            this.TextBoxBisMenge1.Text = "0";
            this.TextBoxBisMenge1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBisMenge1.Value = 0;
            // 
            // TextBoxBisMenge2
            // 
            this.TextBoxBisMenge2.AllowNegativeNumbers = false;
            this.TextBoxBisMenge2.Decimal = 2;
            this.TextBoxBisMenge2.Location = new System.Drawing.Point(128, 280);
            this.TextBoxBisMenge2.Name = "TextBoxBisMenge2";
            this.TextBoxBisMenge2.Size = new System.Drawing.Size(100, 20);
            this.TextBoxBisMenge2.TabIndex = 19;
            this.TextBoxBisMenge2.Text = "0";
            this.TextBoxBisMenge2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBisMenge2.Value = 0;
            // 
            // TextBoxBisMenge3
            // 
            this.TextBoxBisMenge3.AllowNegativeNumbers = false;
            this.TextBoxBisMenge3.Decimal = 2;
            this.TextBoxBisMenge3.Location = new System.Drawing.Point(128, 304);
            this.TextBoxBisMenge3.Name = "TextBoxBisMenge3";
            this.TextBoxBisMenge3.Size = new System.Drawing.Size(100, 20);
            this.TextBoxBisMenge3.TabIndex = 21;
            this.TextBoxBisMenge3.Text = "0";
            this.TextBoxBisMenge3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBisMenge3.Value = 0;
            // 
            // TextBoxBisMenge4
            // 
            this.TextBoxBisMenge4.AllowNegativeNumbers = false;
            this.TextBoxBisMenge4.Decimal = 2;
            this.TextBoxBisMenge4.Location = new System.Drawing.Point(128, 328);
            this.TextBoxBisMenge4.Name = "TextBoxBisMenge4";
            this.TextBoxBisMenge4.Size = new System.Drawing.Size(100, 20);
            this.TextBoxBisMenge4.TabIndex = 23;
            this.TextBoxBisMenge4.Text = "0";
            this.TextBoxBisMenge4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBisMenge4.Value = 0;
            // 
            // TextBoxBisMenge5
            // 
            this.TextBoxBisMenge5.AllowNegativeNumbers = false;
            this.TextBoxBisMenge5.Decimal = 2;
            this.TextBoxBisMenge5.Location = new System.Drawing.Point(128, 352);
            this.TextBoxBisMenge5.Name = "TextBoxBisMenge5";
            this.TextBoxBisMenge5.Size = new System.Drawing.Size(100, 20);
            this.TextBoxBisMenge5.TabIndex = 25;
            this.TextBoxBisMenge5.Text = "0";
            this.TextBoxBisMenge5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBisMenge5.Value = 0;
            // 
            // LabelLabelVertreternummer
            // 
            this.LabelLabelVertreternummer.Location = new System.Drawing.Point(8, 8);
            this.LabelLabelVertreternummer.Name = "LabelLabelVertreternummer";
            this.LabelLabelVertreternummer.Size = new System.Drawing.Size(112, 21);
            this.LabelLabelVertreternummer.TabIndex = 0;
            this.LabelLabelVertreternummer.Text = "Vertreternummer";
            // 
            // LabelPreisliste
            // 
            this.LabelPreisliste.Location = new System.Drawing.Point(8, 96);
            this.LabelPreisliste.Name = "LabelPreisliste";
            this.LabelPreisliste.Size = new System.Drawing.Size(112, 21);
            this.LabelPreisliste.TabIndex = 0;
            this.LabelPreisliste.Text = "Preisliste";
            // 
            // LabelArtikelnummer
            // 
            this.LabelArtikelnummer.Location = new System.Drawing.Point(8, 168);
            this.LabelArtikelnummer.Name = "LabelArtikelnummer";
            this.LabelArtikelnummer.Size = new System.Drawing.Size(112, 21);
            this.LabelArtikelnummer.TabIndex = 0;
            this.LabelArtikelnummer.Text = "Artikel-Nr.";
            // 
            // LabelGültigVon
            // 
            this.LabelGültigVon.Location = new System.Drawing.Point(8, 216);
            this.LabelGültigVon.Name = "LabelGültigVon";
            this.LabelGültigVon.Size = new System.Drawing.Size(112, 21);
            this.LabelGültigVon.TabIndex = 0;
            this.LabelGültigVon.Text = "Gültig von";
            // 
            // LabelGültigBis
            // 
            this.LabelGültigBis.Location = new System.Drawing.Point(408, 216);
            this.LabelGültigBis.Name = "LabelGültigBis";
            this.LabelGültigBis.Size = new System.Drawing.Size(112, 21);
            this.LabelGültigBis.TabIndex = 0;
            this.LabelGültigBis.Text = "Gültig bis";
            // 
            // LabelBisMenge1
            // 
            this.LabelBisMenge1.Location = new System.Drawing.Point(8, 256);
            this.LabelBisMenge1.Name = "LabelBisMenge1";
            this.LabelBisMenge1.Size = new System.Drawing.Size(112, 21);
            this.LabelBisMenge1.TabIndex = 0;
            this.LabelBisMenge1.Text = "Bis-Menge";
            // 
            // LabelProvision1
            // 
            this.LabelProvision1.Location = new System.Drawing.Point(264, 256);
            this.LabelProvision1.Name = "LabelProvision1";
            this.LabelProvision1.Size = new System.Drawing.Size(112, 21);
            this.LabelProvision1.TabIndex = 0;
            this.LabelProvision1.Text = "Provision (%)";
            // 
            // LabelProvision2
            // 
            this.LabelProvision2.Location = new System.Drawing.Point(264, 280);
            this.LabelProvision2.Name = "LabelProvision2";
            this.LabelProvision2.Size = new System.Drawing.Size(112, 21);
            this.LabelProvision2.TabIndex = 0;
            this.LabelProvision2.Text = "Provision (%)";
            // 
            // LabelBisMenge2
            // 
            this.LabelBisMenge2.Location = new System.Drawing.Point(8, 280);
            this.LabelBisMenge2.Name = "LabelBisMenge2";
            this.LabelBisMenge2.Size = new System.Drawing.Size(112, 21);
            this.LabelBisMenge2.TabIndex = 0;
            this.LabelBisMenge2.Text = "Bis-Menge";
            // 
            // LabelBisMenge3
            // 
            this.LabelBisMenge3.Location = new System.Drawing.Point(8, 304);
            this.LabelBisMenge3.Name = "LabelBisMenge3";
            this.LabelBisMenge3.Size = new System.Drawing.Size(112, 21);
            this.LabelBisMenge3.TabIndex = 0;
            this.LabelBisMenge3.Text = "Bis-Menge";
            // 
            // LabelProvision3
            // 
            this.LabelProvision3.Location = new System.Drawing.Point(264, 304);
            this.LabelProvision3.Name = "LabelProvision3";
            this.LabelProvision3.Size = new System.Drawing.Size(112, 21);
            this.LabelProvision3.TabIndex = 0;
            this.LabelProvision3.Text = "Provision (%)";
            // 
            // LabelBisMenge4
            // 
            this.LabelBisMenge4.Location = new System.Drawing.Point(8, 328);
            this.LabelBisMenge4.Name = "LabelBisMenge4";
            this.LabelBisMenge4.Size = new System.Drawing.Size(112, 21);
            this.LabelBisMenge4.TabIndex = 0;
            this.LabelBisMenge4.Text = "Bis-Menge";
            // 
            // LabelProvision4
            // 
            this.LabelProvision4.Location = new System.Drawing.Point(264, 328);
            this.LabelProvision4.Name = "LabelProvision4";
            this.LabelProvision4.Size = new System.Drawing.Size(112, 21);
            this.LabelProvision4.TabIndex = 0;
            this.LabelProvision4.Text = "Provision (%)";
            // 
            // LabelProvision5
            // 
            this.LabelProvision5.Location = new System.Drawing.Point(264, 352);
            this.LabelProvision5.Name = "LabelProvision5";
            this.LabelProvision5.Size = new System.Drawing.Size(112, 21);
            this.LabelProvision5.TabIndex = 0;
            this.LabelProvision5.Text = "Provision (%)";
            // 
            // LabelBisMenge5
            // 
            this.LabelBisMenge5.Location = new System.Drawing.Point(8, 352);
            this.LabelBisMenge5.Name = "LabelBisMenge5";
            this.LabelBisMenge5.Size = new System.Drawing.Size(112, 21);
            this.LabelBisMenge5.TabIndex = 0;
            this.LabelBisMenge5.Text = "Bis-Menge";
            // 
            // LabelVertreterMatchcode
            // 
            this.LabelVertreterMatchcode.Location = new System.Drawing.Point(384, 8);
            this.LabelVertreterMatchcode.Name = "LabelVertreterMatchcode";
            this.LabelVertreterMatchcode.Size = new System.Drawing.Size(112, 21);
            this.LabelVertreterMatchcode.TabIndex = 0;
            this.LabelVertreterMatchcode.Text = "MatchCode";
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.LabelHauptgruppe);
            this.Panel.Controls.Add(this.LabelUntergruppe);
            this.Panel.Controls.Add(this.LabelArtikelbezeichnung);
            this.Panel.Controls.Add(this.TextBoxProvision1);
            this.Panel.Controls.Add(this.TextBoxProvision2);
            this.Panel.Controls.Add(this.TextBoxProvision3);
            this.Panel.Controls.Add(this.TextBoxProvision4);
            this.Panel.Controls.Add(this.TextBoxProvision5);
            this.Panel.Controls.Add(this.LabelProvision3);
            this.Panel.Controls.Add(this.LabelBisMenge4);
            this.Panel.Controls.Add(this.LabelProvision4);
            this.Panel.Controls.Add(this.LabelProvision5);
            this.Panel.Controls.Add(this.LabelBisMenge5);
            this.Panel.Controls.Add(this.TextBoxBisMenge1);
            this.Panel.Controls.Add(this.TextBoxBisMenge2);
            this.Panel.Controls.Add(this.TextBoxBisMenge3);
            this.Panel.Controls.Add(this.TextBoxBisMenge4);
            this.Panel.Controls.Add(this.DateTimePickerGültigBis);
            this.Panel.Controls.Add(this.DateTimePickerGültigVon);
            this.Panel.Controls.Add(this.TextBoxBisMenge5);
            this.Panel.Controls.Add(this.LabelGültigVon);
            this.Panel.Controls.Add(this.LabelGültigBis);
            this.Panel.Controls.Add(this.LabelBisMenge1);
            this.Panel.Controls.Add(this.LabelProvision1);
            this.Panel.Controls.Add(this.LabelProvision2);
            this.Panel.Controls.Add(this.LabelBisMenge2);
            this.Panel.Controls.Add(this.LabelBisMenge3);
            this.Panel.Controls.Add(this.TextBoxArtikelnummer);
            this.Panel.Controls.Add(this.ComboBoxPreisliste);
            this.Panel.Controls.Add(this.LabelPreisliste);
            this.Panel.Controls.Add(this.LabelArtikelnummer);
            this.Panel.Controls.Add(this.WarengruppeControl);
            this.Panel.Controls.Add(this.LabelKundennummer);
            this.Panel.Controls.Add(this.TextBoxKundennummer);
            this.Panel.Controls.Add(this.LabelKundenMatchcode);
            this.Panel.Controls.Add(this.TextBoxKundeMatchcode);
            this.Panel.Controls.Add(this.TextBoxVertreterMatchCode);
            this.Panel.Controls.Add(this.LabelVertreterMatchcode);
            this.Panel.Controls.Add(this.TextBoxVertreternummer);
            this.Panel.Controls.Add(this.LabelLabelVertreternummer);
            this.Panel.Controls.Add(this.TextBoxArtikelCode);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(704, 384);
            this.Panel.TabIndex = 5;
            // 
            // LabelHauptgruppe
            // 
            this.LabelHauptgruppe.Location = new System.Drawing.Point(8, 120);
            this.LabelHauptgruppe.Name = "LabelHauptgruppe";
            this.LabelHauptgruppe.Size = new System.Drawing.Size(112, 21);
            this.LabelHauptgruppe.TabIndex = 30;
            this.LabelHauptgruppe.Text = "Hauptgruppe";
            // 
            // LabelUntergruppe
            // 
            this.LabelUntergruppe.Location = new System.Drawing.Point(8, 144);
            this.LabelUntergruppe.Name = "LabelUntergruppe";
            this.LabelUntergruppe.Size = new System.Drawing.Size(112, 21);
            this.LabelUntergruppe.TabIndex = 29;
            this.LabelUntergruppe.Text = "Untergruppe";
            // 
            // LabelArtikelbezeichnung
            // 
            this.LabelArtikelbezeichnung.Location = new System.Drawing.Point(387, 168);
            this.LabelArtikelbezeichnung.Name = "LabelArtikelbezeichnung";
            this.LabelArtikelbezeichnung.Size = new System.Drawing.Size(309, 40);
            this.LabelArtikelbezeichnung.TabIndex = 28;
            this.LabelArtikelbezeichnung.Text = "Artikelbezeichnung";
            // 
            // TextBoxArtikelnummer
            // 
            this.TextBoxArtikelnummer.ArtikelItemView = null;
            this.TextBoxArtikelnummer.DefaultValue = null;
            this.TextBoxArtikelnummer.Location = new System.Drawing.Point(128, 168);
            this.TextBoxArtikelnummer.MaxLength = 9;
            this.TextBoxArtikelnummer.Name = "TextBoxArtikelnummer";
            this.TextBoxArtikelnummer.SearchColumn = DAL.Artikel.ArtikelViewListSortColumns.ArtikelCode;
            this.TextBoxArtikelnummer.Size = new System.Drawing.Size(192, 20);
            this.TextBoxArtikelnummer.TabIndex = 14;
            this.TextBoxArtikelnummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxArtikelnummer.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelnummer_ArtikelChanged);
            // 
            // ComboBoxPreisliste
            // 
            this.ComboBoxPreisliste.DefaultValue = null;
            this.ComboBoxPreisliste.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPreisliste.Konstanten = null;
            this.ComboBoxPreisliste.Location = new System.Drawing.Point(128, 96);
            this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
            this.ComboBoxPreisliste.SelectedKonstante = null;
            this.ComboBoxPreisliste.SelectedKonstanteNummer = -1;
            this.ComboBoxPreisliste.SelectedKonstanteWert = "";
            this.ComboBoxPreisliste.Size = new System.Drawing.Size(192, 21);
            this.ComboBoxPreisliste.TabIndex = 12;
            // 
            // WarengruppeControl
            // 
            this.WarengruppeControl.Location = new System.Drawing.Point(128, 120);
            this.WarengruppeControl.Name = "WarengruppeControl";
            this.WarengruppeControl.Size = new System.Drawing.Size(192, 48);
            this.WarengruppeControl.TabIndex = 13;
            this.WarengruppeControl.Warengruppen = null;
            // 
            // LabelKundennummer
            // 
            this.LabelKundennummer.Location = new System.Drawing.Point(8, 72);
            this.LabelKundennummer.Name = "LabelKundennummer";
            this.LabelKundennummer.Size = new System.Drawing.Size(112, 21);
            this.LabelKundennummer.TabIndex = 0;
            this.LabelKundennummer.Text = "Kundennummer";
            // 
            // TextBoxKundennummer
            // 
            this.TextBoxKundennummer.DefaultValue = null;
            this.TextBoxKundennummer.KontaktView = null;
            this.TextBoxKundennummer.Location = new System.Drawing.Point(128, 72);
            this.TextBoxKundennummer.MaxLength = 6;
            this.TextBoxKundennummer.Name = "TextBoxKundennummer";
            this.TextBoxKundennummer.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
            this.TextBoxKundennummer.Size = new System.Drawing.Size(192, 20);
            this.TextBoxKundennummer.TabIndex = 10;
            this.TextBoxKundennummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // LabelKundenMatchcode
            // 
            this.LabelKundenMatchcode.Location = new System.Drawing.Point(384, 72);
            this.LabelKundenMatchcode.Name = "LabelKundenMatchcode";
            this.LabelKundenMatchcode.Size = new System.Drawing.Size(112, 21);
            this.LabelKundenMatchcode.TabIndex = 0;
            this.LabelKundenMatchcode.Text = "MatchCode";
            // 
            // TextBoxKundeMatchcode
            // 
            this.TextBoxKundeMatchcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxKundeMatchcode.DefaultValue = null;
            this.TextBoxKundeMatchcode.KontaktView = null;
            this.TextBoxKundeMatchcode.Location = new System.Drawing.Point(504, 72);
            this.TextBoxKundeMatchcode.MaxLength = 45;
            this.TextBoxKundeMatchcode.Name = "TextBoxKundeMatchcode";
            this.TextBoxKundeMatchcode.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.MatchCode;
            this.TextBoxKundeMatchcode.Size = new System.Drawing.Size(152, 20);
            this.TextBoxKundeMatchcode.TabIndex = 11;
            // 
            // TextBoxVertreterMatchCode
            // 
            this.TextBoxVertreterMatchCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TextBoxVertreterMatchCode.DefaultValue = null;
            this.TextBoxVertreterMatchCode.KontaktView = null;
            this.TextBoxVertreterMatchCode.Location = new System.Drawing.Point(504, 8);
            this.TextBoxVertreterMatchCode.MaxLength = 45;
            this.TextBoxVertreterMatchCode.Name = "TextBoxVertreterMatchCode";
            this.TextBoxVertreterMatchCode.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.MatchCode;
            this.TextBoxVertreterMatchCode.Size = new System.Drawing.Size(152, 20);
            this.TextBoxVertreterMatchCode.TabIndex = 1;
            // 
            // TextBoxVertreternummer
            // 
            this.TextBoxVertreternummer.DefaultValue = null;
            this.TextBoxVertreternummer.KontaktView = null;
            this.TextBoxVertreternummer.Location = new System.Drawing.Point(128, 8);
            this.TextBoxVertreternummer.MaxLength = 6;
            this.TextBoxVertreternummer.Name = "TextBoxVertreternummer";
            this.TextBoxVertreternummer.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
            this.TextBoxVertreternummer.Size = new System.Drawing.Size(192, 20);
            this.TextBoxVertreternummer.TabIndex = 0;
            this.TextBoxVertreternummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TextBoxArtikelCode
            // 
            this.TextBoxArtikelCode.AllowNewArtikelnummer = false;
            this.TextBoxArtikelCode.ArtikelItemView = null;
            this.TextBoxArtikelCode.ArtikelViewList = null;
            this.TextBoxArtikelCode.DefaultValue = null;
            this.TextBoxArtikelCode.FilteredArtikelViewList = null;
            this.TextBoxArtikelCode.FirmenDaten = null;
            this.TextBoxArtikelCode.Location = new System.Drawing.Point(128, 168);
            this.TextBoxArtikelCode.Name = "TextBoxArtikelCode";
            this.TextBoxArtikelCode.Size = new System.Drawing.Size(260, 22);
            this.TextBoxArtikelCode.TabIndex = 14;
            this.TextBoxArtikelCode.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelCode_ArtikelChanged);
            // 
            // VertreterprovisionenListView
            // 
            this.VertreterprovisionenListView.BkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.VertreterprovisionenListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VertreterprovisionenListView.ImageList = null;
            this.VertreterprovisionenListView.ItemCount = 0;
            this.VertreterprovisionenListView.Location = new System.Drawing.Point(0, 384);
            this.VertreterprovisionenListView.Name = "VertreterprovisionenListView";
            this.VertreterprovisionenListView.SelectedItem = -1;
            this.VertreterprovisionenListView.Size = new System.Drawing.Size(704, 88);
            this.VertreterprovisionenListView.SortColumn = null;
            this.VertreterprovisionenListView.TabIndex = 28;
            this.VertreterprovisionenListView.VertreterprovisionViewList = null;
            // 
            // VertreterprovisionControl
            // 
            this.Controls.Add(this.VertreterprovisionenListView);
            this.Controls.Add(this.Panel);
            this.HeaderText = "Vertreterprovisionen";
            this.Name = "VertreterprovisionControl";
            this.ProgID = "S700:";
            this.Size = new System.Drawing.Size(704, 472);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// For an empty record it only resets the customer and article boxes to their "all" values
        /// and returns false. Otherwise it sets the representative and customer boxes directly,
        /// because they are not bound, and binds the remaining fields. WinForms rejects a second
        /// binding to the same property, so every caller in this file clears the bindings first.
        /// </summary>
        public override bool BindToData()
        {
            if (_AktuelleVertreterprovision.Empty == true)
            {
                KundenTextBoxes.KontaktView = KontaktItemView.AlleAdressen;
                TextBoxArtikelnummer.ArtikelItemView = ArtikelItemView.AlleArtikel;
                return false;
            }

            VertreterprovisionItem vp = (VertreterprovisionItem)_AktuelleVertreterprovision;
            VertreterTextBoxes.KontaktView = vp.Vertreter;
            KundenTextBoxes.KontaktView = vp.Kunde;

            ComboBoxPreisliste.DataBindings.Add("SelectedKonstante", vp, "Preisliste");
            WarengruppeControl.DataBindings.Add("Warengruppe", vp, "Warengruppe");
            // UpdateView applies the same switch test, so the article box that gets bound is
            // always the visible one.
            if (((FirmenStammdaten)_FirmenDaten).Projektschalter(ProjektschalterID.VELNOLOR_MIT_ARTIKEL_CODE).IndexOf("VELNOLOR") != -1)
                TextBoxArtikelCode.DataBindings.Add("ArtikelItemView", vp, "Artikel");
            else
                TextBoxArtikelnummer.DataBindings.Add("ArtikelItemView", vp, "Artikel");
            DateTimePickerGültigVon.DataBindings.Add("Value", vp, "GültigVon");
            DateTimePickerGültigBis.DataBindings.Add("Value", vp, "GültigBis");

            TextBoxBisMenge1.DataBindings.Add("Value", vp, "Bis_Menge_1");
            TextBoxBisMenge2.DataBindings.Add("Value", vp, "Bis_Menge_2");
            TextBoxBisMenge3.DataBindings.Add("Value", vp, "Bis_Menge_3");
            TextBoxBisMenge4.DataBindings.Add("Value", vp, "Bis_Menge_4");
            TextBoxBisMenge5.DataBindings.Add("Value", vp, "Bis_Menge_5");
            TextBoxProvision1.DataBindings.Add("Value", vp, "Provision_1");
            TextBoxProvision2.DataBindings.Add("Value", vp, "Provision_2");
            TextBoxProvision3.DataBindings.Add("Value", vp, "Provision_3");
            TextBoxProvision4.DataBindings.Add("Value", vp, "Provision_4");
            TextBoxProvision5.DataBindings.Add("Value", vp, "Provision_5");

            // The description is set as plain text, not bound. Artikelchanged keeps it current
            // after the article changes.
            LabelArtikelbezeichnung.Text = vp.Artikel.Bezeichnung;

            return true;
        }

        /// <summary>
        /// The representative boxes are left out of the Empty gating, so a representative can still
        /// be chosen while no record is loaded.
        /// </summary>
        public override void UpdateView()
        {
            this.SuspendLayout();

            if (((FirmenStammdaten)_FirmenDaten).Projektschalter(ProjektschalterID.VELNOLOR_MIT_ARTIKEL_CODE).IndexOf("VELNOLOR") != -1)
            {
                LabelArtikelnummer.Text = "Artikelcode";
                TextBoxArtikelnummer.Visible = false;
                TextBoxArtikelCode.Visible = true;
            }
            else
            {
                LabelArtikelnummer.Text = "Artikel-Nr.";
                TextBoxArtikelnummer.Visible = true;
                TextBoxArtikelCode.Visible = false;
            }

            // All record fields from here to the tier boxes are enabled exactly when a record is
            // loaded.
            KundenTextBoxes.Enabled = !_AktuelleVertreterprovision.Empty;
            ComboBoxPreisliste.Enabled = !_AktuelleVertreterprovision.Empty;
            WarengruppeControl.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxArtikelnummer.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxArtikelCode.Enabled = !_AktuelleVertreterprovision.Empty;
            DateTimePickerGültigVon.Enabled = !_AktuelleVertreterprovision.Empty;
            DateTimePickerGültigBis.Enabled = !_AktuelleVertreterprovision.Empty;

            TextBoxBisMenge1.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxBisMenge2.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxBisMenge3.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxBisMenge4.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxBisMenge5.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxProvision1.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxProvision2.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxProvision3.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxProvision4.Enabled = !_AktuelleVertreterprovision.Empty;
            TextBoxProvision5.Enabled = !_AktuelleVertreterprovision.Empty;

            this.ResumeLayout();
        }

        #region NewCopyDeleteSaveClicked
        /// <summary>
        /// The current filters are read before CancelCurrentEdit and ClearDataBindings touch the
        /// controls. The article passed in is the box's default ("all articles"), not the article
        /// currently shown.
        /// </summary>
        private void New_Click(object sender, EventArgs e)
        {
            KontaktItemView vertreter = VertreterTextBoxes.KontaktView;
            KontaktItemView kunde = KundenTextBoxes.KontaktView;
            KonstanteItemView preisliste = ComboBoxPreisliste.SelectedKonstante;
            KonstanteItemView warengruppe = WarengruppeControl.Warengruppe;
            ArtikelItemView artikel = TextBoxArtikelnummer.DefaultValue;
            
            CancelCurrentEdit();
            ClearDataBindings();
            _AktuelleVertreterprovision.New(vertreter, kunde, preisliste, warengruppe, artikel);

            SetupDataBindings();
            UpdateView();
            TextBoxVertreternummer.Focus();
        }

        /// <summary>
        /// Unlike New, it calls EndCurrentEdit, so pending edits are kept in the record that gets
        /// copied. Focus then moves to the customer number.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            if (_AktuelleVertreterprovision.Empty == true)
                return;

            EndCurrentEdit();
            ClearDataBindings();
            _AktuelleVertreterprovision.Copy();
            SetupDataBindings();
            UpdateView();
            TextBoxKundennummer.Focus();
        }

        private void ForwardVertreter_Click(object sender, EventArgs e)
        {
            ChangeVertreter(FetchDirection.next);
        }

        private void BackwardVertreter_Click(object sender, EventArgs e)
        {
            ChangeVertreter(FetchDirection.previous);
        }

        /// <summary>
        /// Sets the starting point for the fetch. From an empty record, next starts at -1 and
        /// previous or fix at int.MaxValue. With a loaded record for representative 42, the number
        /// 42 is used and the record is cleared before the list is reloaded.
        /// </summary>
        private void ChangeVertreter(FetchDirection FetchDir)
        {
            CancelCurrentEdit();
            ClearDataBindings();

            int vertreterNummer = ((FetchDir == FetchDirection.next) ? -1 : int.MaxValue);
            if (_AktuelleVertreterprovision.Empty == false)
            {
                VertreterprovisionItem AktuelleVertreterprovision = (VertreterprovisionItem)_AktuelleVertreterprovision;
                vertreterNummer = AktuelleVertreterprovision.Vertreter.Nummer;
                _AktuelleVertreterprovision.Clear();
            }

            VertreterprovisionenListView.VertreterprovisionViewList = _FirmenDaten.VertreterprovisionViewList(vertreterNummer, FetchDir);
            // With an empty result nothing is selected, so UpdateView is called to disable the
            // fields of the now empty record.
            if (VertreterprovisionenListView.ItemCount > 0)
                VertreterprovisionenListView.SelectedItem = 0;
            else
                UpdateView();
        }

        /// <summary>
        /// After Update it reloads the list for the representative currently in the boxes, using
        /// FetchDirection.fix.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            EndCurrentEdit();
            _AktuelleVertreterprovision.Update();
            VertreterprovisionenListView.VertreterprovisionViewList = _FirmenDaten.VertreterprovisionViewList(VertreterTextBoxes.KontaktView.Nummer, FetchDirection.fix);
        }

        /// <summary>
        /// The representative is read before Delete so the list can be reloaded for that same
        /// representative afterwards. The bindings stay cleared until another record is selected.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            if (_AktuelleVertreterprovision.Empty == true)
                return;

            EndCurrentEdit();
            ClearDataBindings();

            KontaktItemView vertreter = VertreterTextBoxes.KontaktView;
            System.Diagnostics.Debug.Assert(vertreter != null);
            _AktuelleVertreterprovision.Delete();
            VertreterprovisionenListView.VertreterprovisionViewList = _FirmenDaten.VertreterprovisionViewList(vertreter.Nummer, FetchDirection.fix);

            UpdateView();
        }
        #endregion

        /// <summary>
        /// PageUp and PageDown are consumed by returning true. All other keys go to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            bool rv = true;

            switch (keyData)
            {
                case System.Windows.Forms.Keys.PageUp:
                    BackwardVertreter_Click(null, null);
                    break;
                case System.Windows.Forms.Keys.PageDown:
                    ForwardVertreter_Click(null, null);
                    break;
                default:
                    rv = base.ProcessDialogKey(keyData);
                    break;
            }

            return rv;
        }

        /// <summary>
        /// The assert works only in debug builds. The record is cleared and the list reloaded for
        /// the chosen representative, so the fields remain disabled until a row is selected.
        /// </summary>
        private void KontaktChanged(object sender, System.EventArgs e)
        {
            KontaktChangedEventArgs ev = (KontaktChangedEventArgs)e;
            System.Diagnostics.Debug.Assert(ev.KontaktView != null);
            
            CancelCurrentEdit();
            ClearDataBindings();
            
            _AktuelleVertreterprovision.Clear();
            VertreterTextBoxes.KontaktView = ev.KontaktView;
            VertreterprovisionenListView.VertreterprovisionViewList = _FirmenDaten.VertreterprovisionViewList(ev.KontaktView.Nummer, FetchDirection.fix);
            ComboBoxPreisliste.Select();
            
            UpdateView();
        }

        /// <summary>
        /// If nothing is selected, the record keeps its current contents and is bound again.
        /// </summary>
        private void VertreterprovisionenListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            CancelCurrentEdit();
            ClearDataBindings();

            if (VertreterprovisionenListView.SelectedVertreterprovisionView != null)
                _AktuelleVertreterprovision.Refresh(VertreterprovisionenListView.SelectedVertreterprovisionView);

            SetupDataBindings();
            UpdateView();
        }

        /// <summary>
        /// EndCurrentEdit runs first, then the other article box is given the same article so both
        /// stay in step. Artikelchanged reads the description from the record, not from the box.
        /// </summary>
        private void TextBoxArtikelnummer_ArtikelChanged(object sender, EventArgs e)
        {
            EndCurrentEdit();
            TextBoxArtikelCode.ArtikelItemView = TextBoxArtikelnummer.ArtikelItemView;
            TextBoxArtikelCode.Refresh();
            Artikelchanged();
        }

        private void TextBoxArtikelCode_ArtikelChanged(object sender, EventArgs e)
        {
            EndCurrentEdit();
            TextBoxArtikelnummer.ArtikelItemView = TextBoxArtikelCode.ArtikelItemView;
            TextBoxArtikelnummer.Refresh();
            Artikelchanged();
        }

        /// <summary>
        /// Also copies the article's goods group into the goods group control, so choosing an
        /// article overwrites the goods group selection.
        /// </summary>
        private void Artikelchanged()
        {
            VertreterprovisionItem vp = (VertreterprovisionItem)_AktuelleVertreterprovision;
            LabelArtikelbezeichnung.Text = vp.Artikel.Bezeichnung;
            WarengruppeControl.WarengruppeString = vp.Artikel.Warengruppe;
        }

        /// <summary>
        /// The customer boxes are not data-bound, so a loaded record gets the new customer assigned
        /// here by hand. In this file only KundenTextBoxes raises this event, so sender is that
        /// same object.
        /// </summary>
        private void KundeChanged(object sender, EventArgs e)
        {
            JoinedKontaktTextBoxes kundenTextBoxes = sender as JoinedKontaktTextBoxes;
            if (_AktuelleVertreterprovision.Empty == false)
            {
                VertreterprovisionItem vp = (VertreterprovisionItem)_AktuelleVertreterprovision;
                vp.Kunde = kundenTextBoxes.KontaktView;
            }
            KundenTextBoxes.KontaktView = kundenTextBoxes.KontaktView;
        }
    }
}
