/*
 * Edits the sales conditions of one customer at a time: price list, product group, article,
 * validity span, and five quantity tiers each with a discount and a price. The single
 * Verkaufskondition in _AktuelleVerkaufskondition is shared by all handlers and also serves as the
 * base class's state item. Changing or browsing the customer rebuilds the list for that customer,
 * and selecting a list row reloads the item and rebinds the fields. Each action that touches the
 * item first cancels or ends the pending edit and clears the bindings, then rebinds and calls
 * UpdateView so the controls match whether a condition is loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Firmendaten;
using DAL.Stammdaten;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Artikel;
using DAL.Artikel.Forms;
using DAL.Verkaufskondition.DBAL;

namespace DAL.Verkaufskondition.Forms
{
	/// <summary>
	/// Verkaufskonditionen der Kunden: Blättern über die Kunden mit Konditionen,
	/// deren Konditionen in der Liste, Rabatte und Verkaufspreise in fünf Mengenstaffeln.
	/// </summary>
	public class VerkaufskonditionControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		#region Members
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private Label LabelKundennummer;
		private TextBoxKontakt TextBoxKundennummer;
		private Label LabelKundeMatchcode;
		private TextBoxKontakt TextBoxKundeMatchcode;
		private Label LabelPreisliste;
		private ComboBoxKonstante ComboBoxPreisliste;
		private Label LabelWarengruppe;
		private WarengruppeControl WarengruppeControl;
		private Label LabelArtikelnummer;
		private TextBoxArtikel TextBoxArtikelnummer;
		private Label LabelArtikelbezeichnung;
		private Label LabelGültigVon;
		private DateTimePicker DateTimePickerGültigVon;
		private Label LabelGültigBis;
		private DateTimePicker DateTimePickerGültigBis;
		private Label LabelBisMenge;
		private Label LabelRabatt;
		private Label LabelVerkaufspreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBisMenge1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBisMenge2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBisMenge3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBisMenge4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBisMenge5;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRabatt1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRabatt2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRabatt3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRabatt4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRabatt5;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis5;
		private VerkaufskonditionListView VerkaufskonditionenListView;
		private JoinedKontaktTextBoxes KundenTextBoxes;
		/// <summary>
		/// Copy, delete and article change do nothing while this item is Empty.
		/// </summary>
		private Verkaufskondition _AktuelleVerkaufskondition = null;
		#endregion

		#region Constructor
		public VerkaufskonditionControl(FirmenDaten fd)
			: base(fd)
		{
			InitializeComponent();

			AddMenuItem("Neue Verkaufskondition", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Verkaufskondition kopieren", new EventHandler(Copy_Click), Shortcut.AltF2);
			AddMenuItem("Rückwärts", new EventHandler(BackwardKunde_Click), Shortcut.F3);
			AddMenuItem("Vorwärts", new EventHandler(ForwardKunde_Click), Shortcut.F4);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);
		}
		#endregion

		#region Overrides
		/// <summary>
		/// The item and the default values are set up before base.OnCreateControl, and the change
		/// handlers are attached only afterwards; the closing ChangeKunde(next) loads the first
		/// customer that has conditions.
		/// </summary>
		protected override void OnCreateControl()
		{
			_AktuelleVerkaufskondition = new Verkaufskondition(_FirmenDaten);
			_AktuellesDALStateItem = _AktuelleVerkaufskondition;

			KundenTextBoxes = new JoinedKontaktTextBoxes(TextBoxKundennummer, TextBoxKundeMatchcode);
			KundenTextBoxes.DefaultValue = KontaktItemView.KeineAdresse;
			WarengruppeControl.DefaultValue = Standardwerte.AlleWarengruppen;
			TextBoxArtikelnummer.DefaultValue = ArtikelItemView.AlleArtikel;
			ComboBoxPreisliste.DefaultValue = _FirmenDaten.Standardwerte[KonstanteKennung.Preisliste];

			base.OnCreateControl();

			KundenTextBoxes.KontaktChanged += new EventHandler(KundeChanged);
			VerkaufskonditionenListView.SelectedIndexChanged += new EventHandler(VerkaufskonditionenListView_SelectedIndexChanged);

			ChangeKunde(FetchDirection.next);
		}

		/// <summary>
		/// After the lookup lists are replaced, the current customer's conditions are reloaded in
		/// place with FetchDirection.fix.
		/// </summary>
		public override void InitViewLists()
		{
			KundenTextBoxes.KontaktViewList = _FirmenDaten.KundenViewList;
			TextBoxArtikelnummer.ArtikelViewList = _FirmenDaten.ArtikelViewList();
			ComboBoxPreisliste.Konstanten = _FirmenDaten.Konstanten.Preisliste;
			WarengruppeControl.Warengruppen = _FirmenDaten.Konstanten.Warengruppen;

			ChangeKunde(FetchDirection.fix);
		}
		#endregion

		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelKundennummer = new Label();
			this.TextBoxKundennummer = new TextBoxKontakt();
			this.LabelKundeMatchcode = new Label();
			this.TextBoxKundeMatchcode = new TextBoxKontakt();
			this.LabelPreisliste = new Label();
			this.ComboBoxPreisliste = new ComboBoxKonstante();
			this.LabelWarengruppe = new Label();
			this.WarengruppeControl = new WarengruppeControl();
			this.LabelArtikelnummer = new Label();
			this.TextBoxArtikelnummer = new TextBoxArtikel();
			this.LabelArtikelbezeichnung = new Label();
			this.LabelGültigVon = new Label();
			this.DateTimePickerGültigVon = new DateTimePicker();
			this.LabelGültigBis = new Label();
			this.DateTimePickerGültigBis = new DateTimePicker();
			this.LabelBisMenge = new Label();
			this.LabelRabatt = new Label();
			this.LabelVerkaufspreis = new Label();
			this.TextBoxBisMenge1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBisMenge2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBisMenge3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBisMenge4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBisMenge5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxRabatt1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxRabatt2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxRabatt3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxRabatt4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxRabatt5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufspreis1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufspreis2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufspreis3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufspreis4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufspreis5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.VerkaufskonditionenListView = new VerkaufskonditionListView();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelKundennummer
			// 
			this.LabelKundennummer.Location = new Point(8, 8);
			this.LabelKundennummer.Name = "LabelKundennummer";
			this.LabelKundennummer.Size = new Size(112, 21);
			this.LabelKundennummer.Text = "Kundennummer";
			// 
			// TextBoxKundennummer
			// 
			this.TextBoxKundennummer.Location = new Point(128, 8);
			this.TextBoxKundennummer.MaxLength = 6;
			this.TextBoxKundennummer.Name = "TextBoxKundennummer";
			this.TextBoxKundennummer.SearchColumn = KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxKundennummer.Size = new Size(192, 20);
			this.TextBoxKundennummer.TabIndex = 0;
			// 
			// LabelKundeMatchcode
			// 
			this.LabelKundeMatchcode.Location = new Point(384, 8);
			this.LabelKundeMatchcode.Name = "LabelKundeMatchcode";
			this.LabelKundeMatchcode.Size = new Size(112, 21);
			this.LabelKundeMatchcode.Text = "MatchCode";
			// 
			// TextBoxKundeMatchcode
			// 
			this.TextBoxKundeMatchcode.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxKundeMatchcode.Location = new Point(504, 8);
			this.TextBoxKundeMatchcode.MaxLength = 45;
			this.TextBoxKundeMatchcode.Name = "TextBoxKundeMatchcode";
			this.TextBoxKundeMatchcode.SearchColumn = KontaktViewListSortColumns.MatchCode;
			this.TextBoxKundeMatchcode.Size = new Size(152, 20);
			this.TextBoxKundeMatchcode.TabIndex = 1;
			// 
			// LabelPreisliste
			// 
			this.LabelPreisliste.Location = new Point(8, 48);
			this.LabelPreisliste.Name = "LabelPreisliste";
			this.LabelPreisliste.Size = new Size(112, 21);
			this.LabelPreisliste.Text = "Preisliste";
			// 
			// ComboBoxPreisliste
			// 
			this.ComboBoxPreisliste.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBoxPreisliste.Location = new Point(128, 48);
			this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
			this.ComboBoxPreisliste.Size = new Size(192, 21);
			this.ComboBoxPreisliste.TabIndex = 2;
			// 
			// LabelWarengruppe
			// 
			this.LabelWarengruppe.Location = new Point(8, 72);
			this.LabelWarengruppe.Name = "LabelWarengruppe";
			this.LabelWarengruppe.Size = new Size(112, 21);
			this.LabelWarengruppe.Text = "Warengruppe";
			// 
			// WarengruppeControl
			// 
			this.WarengruppeControl.Location = new Point(128, 72);
			this.WarengruppeControl.Name = "WarengruppeControl";
			this.WarengruppeControl.Size = new Size(192, 48);
			this.WarengruppeControl.TabIndex = 3;
			// 
			// LabelArtikelnummer
			// 
			this.LabelArtikelnummer.Location = new Point(8, 120);
			this.LabelArtikelnummer.Name = "LabelArtikelnummer";
			this.LabelArtikelnummer.Size = new Size(112, 21);
			this.LabelArtikelnummer.Text = "Artikel-Nr.";
			// 
			// TextBoxArtikelnummer
			// 
			this.TextBoxArtikelnummer.Location = new Point(128, 120);
			this.TextBoxArtikelnummer.Name = "TextBoxArtikelnummer";
			this.TextBoxArtikelnummer.SearchColumn = ArtikelViewListSortColumns.ArtikelNummer;
			this.TextBoxArtikelnummer.Size = new Size(192, 20);
			this.TextBoxArtikelnummer.TabIndex = 4;
			this.TextBoxArtikelnummer.ArtikelChanged += new EventHandler(this.TextBoxArtikelnummer_ArtikelChanged);
			// 
			// LabelArtikelbezeichnung
			// 
			this.LabelArtikelbezeichnung.Location = new Point(384, 120);
			this.LabelArtikelbezeichnung.Name = "LabelArtikelbezeichnung";
			this.LabelArtikelbezeichnung.Size = new Size(312, 21);
			// 
			// LabelGültigVon
			// 
			this.LabelGültigVon.Location = new Point(8, 152);
			this.LabelGültigVon.Name = "LabelGültigVon";
			this.LabelGültigVon.Size = new Size(112, 21);
			this.LabelGültigVon.Text = "Gültig von";
			// 
			// DateTimePickerGültigVon
			// 
			this.DateTimePickerGültigVon.CustomFormat = "dddd dd.MM.yyyy";
			this.DateTimePickerGültigVon.Format = DateTimePickerFormat.Custom;
			this.DateTimePickerGültigVon.Location = new Point(128, 152);
			this.DateTimePickerGültigVon.Name = "DateTimePickerGültigVon";
			this.DateTimePickerGültigVon.Size = new Size(192, 20);
			this.DateTimePickerGültigVon.TabIndex = 5;
			// 
			// LabelGültigBis
			// 
			this.LabelGültigBis.Location = new Point(384, 152);
			this.LabelGültigBis.Name = "LabelGültigBis";
			this.LabelGültigBis.Size = new Size(112, 21);
			this.LabelGültigBis.Text = "Gültig bis";
			// 
			// DateTimePickerGültigBis
			// 
			this.DateTimePickerGültigBis.CustomFormat = "dddd dd.MM.yyyy";
			this.DateTimePickerGültigBis.Format = DateTimePickerFormat.Custom;
			this.DateTimePickerGültigBis.Location = new Point(504, 152);
			this.DateTimePickerGültigBis.Name = "DateTimePickerGültigBis";
			this.DateTimePickerGültigBis.Size = new Size(192, 20);
			this.DateTimePickerGültigBis.TabIndex = 6;
			// 
			// LabelBisMenge
			// 
			this.LabelBisMenge.Location = new Point(128, 184);
			this.LabelBisMenge.Name = "LabelBisMenge";
			this.LabelBisMenge.Size = new Size(100, 21);
			this.LabelBisMenge.Text = "Bis-Menge";
			this.LabelBisMenge.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelRabatt
			// 
			this.LabelRabatt.Location = new Point(264, 184);
			this.LabelRabatt.Name = "LabelRabatt";
			this.LabelRabatt.Size = new Size(100, 21);
			this.LabelRabatt.Text = "Rabatt (%)";
			this.LabelRabatt.TextAlign = ContentAlignment.TopRight;
			// 
			// LabelVerkaufspreis
			// 
			this.LabelVerkaufspreis.Location = new Point(400, 184);
			this.LabelVerkaufspreis.Name = "LabelVerkaufspreis";
			this.LabelVerkaufspreis.Size = new Size(100, 21);
			this.LabelVerkaufspreis.Text = "Verkaufspreis";
			this.LabelVerkaufspreis.TextAlign = ContentAlignment.TopRight;
			// 
			// TextBoxBisMenge1
			// 
			this.TextBoxBisMenge1.Decimal = 2;
			this.TextBoxBisMenge1.Location = new Point(128, 208);
			this.TextBoxBisMenge1.Name = "TextBoxBisMenge1";
			this.TextBoxBisMenge1.TabIndex = 7;
			// 
			// TextBoxRabatt1
			// 
			this.TextBoxRabatt1.Decimal = 2;
			this.TextBoxRabatt1.Location = new Point(264, 208);
			this.TextBoxRabatt1.Name = "TextBoxRabatt1";
			this.TextBoxRabatt1.TabIndex = 8;
			// 
			// TextBoxVerkaufspreis1
			// 
			this.TextBoxVerkaufspreis1.Decimal = 2;
			this.TextBoxVerkaufspreis1.Location = new Point(400, 208);
			this.TextBoxVerkaufspreis1.Name = "TextBoxVerkaufspreis1";
			this.TextBoxVerkaufspreis1.TabIndex = 9;
			// 
			// TextBoxBisMenge2
			// 
			this.TextBoxBisMenge2.Decimal = 2;
			this.TextBoxBisMenge2.Location = new Point(128, 232);
			this.TextBoxBisMenge2.Name = "TextBoxBisMenge2";
			this.TextBoxBisMenge2.TabIndex = 10;
			// 
			// TextBoxRabatt2
			// 
			this.TextBoxRabatt2.Decimal = 2;
			this.TextBoxRabatt2.Location = new Point(264, 232);
			this.TextBoxRabatt2.Name = "TextBoxRabatt2";
			this.TextBoxRabatt2.TabIndex = 11;
			// 
			// TextBoxVerkaufspreis2
			// 
			this.TextBoxVerkaufspreis2.Decimal = 2;
			this.TextBoxVerkaufspreis2.Location = new Point(400, 232);
			this.TextBoxVerkaufspreis2.Name = "TextBoxVerkaufspreis2";
			this.TextBoxVerkaufspreis2.TabIndex = 12;
			// 
			// TextBoxBisMenge3
			// 
			this.TextBoxBisMenge3.Decimal = 2;
			this.TextBoxBisMenge3.Location = new Point(128, 256);
			this.TextBoxBisMenge3.Name = "TextBoxBisMenge3";
			this.TextBoxBisMenge3.TabIndex = 13;
			// 
			// TextBoxRabatt3
			// 
			this.TextBoxRabatt3.Decimal = 2;
			this.TextBoxRabatt3.Location = new Point(264, 256);
			this.TextBoxRabatt3.Name = "TextBoxRabatt3";
			this.TextBoxRabatt3.TabIndex = 14;
			// 
			// TextBoxVerkaufspreis3
			// 
			this.TextBoxVerkaufspreis3.Decimal = 2;
			this.TextBoxVerkaufspreis3.Location = new Point(400, 256);
			this.TextBoxVerkaufspreis3.Name = "TextBoxVerkaufspreis3";
			this.TextBoxVerkaufspreis3.TabIndex = 15;
			// 
			// TextBoxBisMenge4
			// 
			this.TextBoxBisMenge4.Decimal = 2;
			this.TextBoxBisMenge4.Location = new Point(128, 280);
			this.TextBoxBisMenge4.Name = "TextBoxBisMenge4";
			this.TextBoxBisMenge4.TabIndex = 16;
			// 
			// TextBoxRabatt4
			// 
			this.TextBoxRabatt4.Decimal = 2;
			this.TextBoxRabatt4.Location = new Point(264, 280);
			this.TextBoxRabatt4.Name = "TextBoxRabatt4";
			this.TextBoxRabatt4.TabIndex = 17;
			// 
			// TextBoxVerkaufspreis4
			// 
			this.TextBoxVerkaufspreis4.Decimal = 2;
			this.TextBoxVerkaufspreis4.Location = new Point(400, 280);
			this.TextBoxVerkaufspreis4.Name = "TextBoxVerkaufspreis4";
			this.TextBoxVerkaufspreis4.TabIndex = 18;
			// 
			// TextBoxBisMenge5
			// 
			this.TextBoxBisMenge5.Decimal = 2;
			this.TextBoxBisMenge5.Location = new Point(128, 304);
			this.TextBoxBisMenge5.Name = "TextBoxBisMenge5";
			this.TextBoxBisMenge5.TabIndex = 19;
			// 
			// TextBoxRabatt5
			// 
			this.TextBoxRabatt5.Decimal = 2;
			this.TextBoxRabatt5.Location = new Point(264, 304);
			this.TextBoxRabatt5.Name = "TextBoxRabatt5";
			this.TextBoxRabatt5.TabIndex = 20;
			// 
			// TextBoxVerkaufspreis5
			// 
			this.TextBoxVerkaufspreis5.Decimal = 2;
			this.TextBoxVerkaufspreis5.Location = new Point(400, 304);
			this.TextBoxVerkaufspreis5.Name = "TextBoxVerkaufspreis5";
			this.TextBoxVerkaufspreis5.TabIndex = 21;
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelKundennummer);
			this.Panel.Controls.Add(this.TextBoxKundennummer);
			this.Panel.Controls.Add(this.LabelKundeMatchcode);
			this.Panel.Controls.Add(this.TextBoxKundeMatchcode);
			this.Panel.Controls.Add(this.LabelPreisliste);
			this.Panel.Controls.Add(this.ComboBoxPreisliste);
			this.Panel.Controls.Add(this.LabelWarengruppe);
			this.Panel.Controls.Add(this.WarengruppeControl);
			this.Panel.Controls.Add(this.LabelArtikelnummer);
			this.Panel.Controls.Add(this.TextBoxArtikelnummer);
			this.Panel.Controls.Add(this.LabelArtikelbezeichnung);
			this.Panel.Controls.Add(this.LabelGültigVon);
			this.Panel.Controls.Add(this.DateTimePickerGültigVon);
			this.Panel.Controls.Add(this.LabelGültigBis);
			this.Panel.Controls.Add(this.DateTimePickerGültigBis);
			this.Panel.Controls.Add(this.LabelBisMenge);
			this.Panel.Controls.Add(this.LabelRabatt);
			this.Panel.Controls.Add(this.LabelVerkaufspreis);
			this.Panel.Controls.Add(this.TextBoxBisMenge1);
			this.Panel.Controls.Add(this.TextBoxRabatt1);
			this.Panel.Controls.Add(this.TextBoxVerkaufspreis1);
			this.Panel.Controls.Add(this.TextBoxBisMenge2);
			this.Panel.Controls.Add(this.TextBoxRabatt2);
			this.Panel.Controls.Add(this.TextBoxVerkaufspreis2);
			this.Panel.Controls.Add(this.TextBoxBisMenge3);
			this.Panel.Controls.Add(this.TextBoxRabatt3);
			this.Panel.Controls.Add(this.TextBoxVerkaufspreis3);
			this.Panel.Controls.Add(this.TextBoxBisMenge4);
			this.Panel.Controls.Add(this.TextBoxRabatt4);
			this.Panel.Controls.Add(this.TextBoxVerkaufspreis4);
			this.Panel.Controls.Add(this.TextBoxBisMenge5);
			this.Panel.Controls.Add(this.TextBoxRabatt5);
			this.Panel.Controls.Add(this.TextBoxVerkaufspreis5);
			this.Panel.Dock = DockStyle.Top;
			this.Panel.Location = new Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new Size(704, 336);
			this.Panel.TabIndex = 0;
			// 
			// VerkaufskonditionenListView
			// 
			this.VerkaufskonditionenListView.Dock = DockStyle.Fill;
			this.VerkaufskonditionenListView.Location = new Point(0, 336);
			this.VerkaufskonditionenListView.Name = "VerkaufskonditionenListView";
			this.VerkaufskonditionenListView.Size = new Size(704, 136);
			this.VerkaufskonditionenListView.TabIndex = 1;
			// 
			// VerkaufskonditionControl
			// 
			this.Controls.Add(this.VerkaufskonditionenListView);
			this.Controls.Add(this.Panel);
			this.HeaderText = "Verkaufskonditionen";
			this.Name = "VerkaufskonditionControl";
			this.ProgID = "S600:";
			this.Size = new Size(704, 472);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Returns false and blanks the article fields when no condition is loaded. Otherwise it
		/// binds every field to the item; DataBindings.Add throws if a property is already bound,
		/// so the bindings must be cleared before this runs.
		/// </summary>
		public override bool BindToData()
		{
			if (_AktuelleVerkaufskondition.Empty)
			{
				TextBoxArtikelnummer.ArtikelItemView = ArtikelItemView.AlleArtikel;
				LabelArtikelbezeichnung.Text = "";
				return false;
			}

			VerkaufskonditionItem vk = (VerkaufskonditionItem)_AktuelleVerkaufskondition;
			KundenTextBoxes.KontaktView = vk.Kunde;

			ComboBoxPreisliste.DataBindings.Add("SelectedKonstante", vk, "Preisliste");
			WarengruppeControl.DataBindings.Add("Warengruppe", vk, "Warengruppe");
			TextBoxArtikelnummer.DataBindings.Add("ArtikelItemView", vk, "Artikel");
			DateTimePickerGültigVon.DataBindings.Add("Value", vk, "GültigVon");
			DateTimePickerGültigBis.DataBindings.Add("Value", vk, "GültigBis");

			TextBoxBisMenge1.DataBindings.Add("Value", vk, "Bis_Menge_1");
			TextBoxBisMenge2.DataBindings.Add("Value", vk, "Bis_Menge_2");
			TextBoxBisMenge3.DataBindings.Add("Value", vk, "Bis_Menge_3");
			TextBoxBisMenge4.DataBindings.Add("Value", vk, "Bis_Menge_4");
			TextBoxBisMenge5.DataBindings.Add("Value", vk, "Bis_Menge_5");
			TextBoxRabatt1.DataBindings.Add("Value", vk, "Rabatt_1");
			TextBoxRabatt2.DataBindings.Add("Value", vk, "Rabatt_2");
			TextBoxRabatt3.DataBindings.Add("Value", vk, "Rabatt_3");
			TextBoxRabatt4.DataBindings.Add("Value", vk, "Rabatt_4");
			TextBoxRabatt5.DataBindings.Add("Value", vk, "Rabatt_5");
			TextBoxVerkaufspreis1.DataBindings.Add("Value", vk, "Verkaufspreis_1");
			TextBoxVerkaufspreis2.DataBindings.Add("Value", vk, "Verkaufspreis_2");
			TextBoxVerkaufspreis3.DataBindings.Add("Value", vk, "Verkaufspreis_3");
			TextBoxVerkaufspreis4.DataBindings.Add("Value", vk, "Verkaufspreis_4");
			TextBoxVerkaufspreis5.DataBindings.Add("Value", vk, "Verkaufspreis_5");

			// The description label is not bound, so it is set here and again on article change.
			LabelArtikelbezeichnung.Text = vk.Artikel.Bezeichnung;
			return true;
		}

		/// <summary>
		/// Only the controls inside Panel are switched; the list view lies outside it and stays
		/// usable, as do the two customer boxes.
		/// </summary>
		public override void UpdateView()
		{
			// ohne Kondition bleibt nur die Wahl des Kunden
			foreach (Control c in Panel.Controls)
				if (c != TextBoxKundennummer && c != TextBoxKundeMatchcode && !(c is Label))
					c.Enabled = !_AktuelleVerkaufskondition.Empty;
		}

		#region NewCopyDeleteSaveClicked
		/// <summary>
		/// Needs a chosen customer. The current price list and product group carry over into the
		/// new condition, the article starts at its default, and any unsaved edit is discarded.
		/// </summary>
		private void New_Click(object sender, EventArgs e)
		{
			KontaktItemView kunde = KundenTextBoxes.KontaktView;
			if (kunde == null || kunde.ID == Guid.Empty)
				return;

			KonstanteItemView preisliste = ComboBoxPreisliste.SelectedKonstante;
			KonstanteItemView warengruppe = WarengruppeControl.Warengruppe;

			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleVerkaufskondition.New(kunde, preisliste, warengruppe, TextBoxArtikelnummer.DefaultValue);
			SetupDataBindings();
			UpdateView();
			ComboBoxPreisliste.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuelleVerkaufskondition.Empty)
				return;

			// Ending the edit first writes pending field values into the item, so the copy
			// includes them.
			EndCurrentEdit();
			ClearDataBindings();
			_AktuelleVerkaufskondition.Copy();
			SetupDataBindings();
			UpdateView();
			ComboBoxPreisliste.Focus();
		}

		private void ForwardKunde_Click(object sender, EventArgs e)
		{
			ChangeKunde(FetchDirection.next);
		}

		private void BackwardKunde_Click(object sender, EventArgs e)
		{
			ChangeKunde(FetchDirection.previous);
		}

		/// <summary>
		/// Zeigt die Konditionen des nächsten (vorigen, aktuellen) Kunden mit Konditionen.
		/// </summary>
		private void ChangeKunde(FetchDirection FetchDir)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			// With no customer chosen, the search starts at -1 going forward and at int.MaxValue
			// otherwise, which is below or above every customer number.
			int kundennummer = (FetchDir == FetchDirection.next) ? -1 : int.MaxValue;
			if (KundenTextBoxes.KontaktView.ID != Guid.Empty)
				kundennummer = KundenTextBoxes.KontaktView.Nummer;
			// Clearing the item makes BindToData show the empty state if the new list has no rows.
			_AktuelleVerkaufskondition.Clear();

			ShowVerkaufskonditionen(kundennummer, FetchDir);
		}

		private void ShowVerkaufskonditionen(int Kundennummer, FetchDirection FetchDir)
		{
			VerkaufskonditionenListView.VerkaufskonditionViewList = new VerkaufskonditionViewList(
				new VerkaufskonditionViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen, Kundennummer, FetchDir));
			// With rows, the first one is selected; with none, the form is bound and shown in its
			// empty state right here.
			if (VerkaufskonditionenListView.ItemCount > 0)
				VerkaufskonditionenListView.SelectedItem = 0;
			else
			{
				BindToData();
				UpdateView();
			}
		}

		/// <summary>
		/// Commits the pending edit and writes the item, then reloads the current customer's list
		/// with FetchDirection.fix.
		/// </summary>
		private void Save_Click(object sender, EventArgs e)
		{
			EndCurrentEdit();
			_AktuelleVerkaufskondition.Update();
			VerkaufskonditionenListView.VerkaufskonditionViewList = new VerkaufskonditionViewList(
				new VerkaufskonditionViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen, KundenTextBoxes.KontaktView.Nummer, FetchDirection.fix));
		}

		/// <summary>
		/// Pending edits are discarded before deletion, and the list is then reloaded for the same
		/// customer.
		/// </summary>
		private void Delete_Click(object sender, EventArgs e)
		{
			if (_AktuelleVerkaufskondition.Empty)
				return;

			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleVerkaufskondition.Delete();
			ShowVerkaufskonditionen(KundenTextBoxes.KontaktView.Nummer, FetchDirection.fix);
		}
		#endregion

		/// <summary>
		/// PageUp and PageDown browse customers like F3 and F4; returning true keeps the key from
		/// further processing.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				case Keys.PageUp:
					BackwardKunde_Click(null, null);
					return true;
				case Keys.PageDown:
					ForwardKunde_Click(null, null);
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Shows the conditions of the customer just entered in the two customer boxes, then moves
		/// focus to the price list.
		/// </summary>
		private void KundeChanged(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleVerkaufskondition.Clear();
			ShowVerkaufskonditionen(((KontaktChangedEventArgs)e).KontaktView.Nummer, FetchDirection.fix);
			ComboBoxPreisliste.Select();
		}

		/// <summary>
		/// Without a selected row the item is not reloaded, so the bindings are rebuilt over its
		/// current state.
		/// </summary>
		private void VerkaufskonditionenListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			if (VerkaufskonditionenListView.SelectedVerkaufskonditionView != null)
				_AktuelleVerkaufskondition.Refresh(VerkaufskonditionenListView.SelectedVerkaufskonditionView);

			SetupDataBindings();
			UpdateView();
		}

		/// <summary>
		/// Ending the edit first writes the newly chosen article into the item, so its description
		/// and product group can be read from vk.Artikel; the product group box then follows the
		/// article.
		/// </summary>
		private void TextBoxArtikelnummer_ArtikelChanged(object sender, EventArgs e)
		{
			if (_AktuelleVerkaufskondition.Empty)
				return;

			EndCurrentEdit();
			VerkaufskonditionItem vk = (VerkaufskonditionItem)_AktuelleVerkaufskondition;
			LabelArtikelbezeichnung.Text = vk.Artikel.Bezeichnung;
			WarengruppeControl.WarengruppeString = vk.Artikel.Warengruppe;
		}
	}
}
