/*
 * Edits a supplier's purchase conditions: the form shows one supplier, a list of that supplier's
 * conditions and the fields of the selected condition, with five quantity tiers of discount and
 * purchase price. One Einkaufskondition object, created in OnCreateControl, holds the condition
 * being edited and is reused for every record. Paging, a changed supplier and a delete each
 * rebuild the list through ShowEinkaufskonditionen, and a save rebuilds it directly; each rebuild
 * uses a new data adapter. Choosing a list entry loads that condition into the shared object.
 * Changes follow one order: cancel or end the pending edit, remove the bindings, change the
 * object, then bind again and refresh.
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
using DAL.Einkaufskondition.DBAL;

namespace DAL.Einkaufskondition.Forms
{
	/// <summary>
	/// Einkaufskonditionen der Lieferanten: Blättern über die Lieferanten mit Konditionen,
	/// deren Konditionen in der Liste, Rabatte und Einkaufspreise in fünf Mengenstaffeln.
	/// </summary>
	public class EinkaufskonditionControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		#region Members
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private Label LabelLieferantennummer;
		private TextBoxKontakt TextBoxLieferantennummer;
		private Label LabelLieferantMatchcode;
		private TextBoxKontakt TextBoxLieferantMatchcode;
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
		private Label LabelEinkaufspreis;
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
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis5;
		private EinkaufskonditionListView EinkaufskonditionenListView;
		private JoinedKontaktTextBoxes LieferantenTextBoxes;
		/// <summary>
		/// The single record object behind all fields. It is null until OnCreateControl creates it.
		/// </summary>
		private Einkaufskondition _AktuelleEinkaufskondition = null;
		#endregion

		#region Constructor
		public EinkaufskonditionControl(FirmenDaten fd)
			: base(fd)
		{
			InitializeComponent();

			// These are the menu entries and their function keys. ProcessDialogKey also maps
			// PageUp and PageDown to Rückwärts and Vorwärts.
			AddMenuItem("Neue Einkaufskondition", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Einkaufskondition kopieren", new EventHandler(Copy_Click), Shortcut.AltF2);
			AddMenuItem("Rückwärts", new EventHandler(BackwardLieferant_Click), Shortcut.F3);
			AddMenuItem("Vorwärts", new EventHandler(ForwardLieferant_Click), Shortcut.F4);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);
		}
		#endregion

		#region Overrides
		protected override void OnCreateControl()
		{
			// The same record object is also handed to the base class as its state item.
			_AktuelleEinkaufskondition = new Einkaufskondition(_FirmenDaten);
			_AktuellesDALStateItem = _AktuelleEinkaufskondition;

			// The defaults are set before the base class runs its own creation logic.
			LieferantenTextBoxes = new JoinedKontaktTextBoxes(TextBoxLieferantennummer, TextBoxLieferantMatchcode);
			LieferantenTextBoxes.DefaultValue = KontaktItemView.KeineAdresse;
			WarengruppeControl.DefaultValue = Standardwerte.AlleWarengruppen;
			TextBoxArtikelnummer.DefaultValue = ArtikelItemView.AlleArtikel;
			ComboBoxPreisliste.DefaultValue = _FirmenDaten.Standardwerte[KonstanteKennung.Preisliste];

			base.OnCreateControl();

			// The handlers are attached only after base.OnCreateControl, so events raised during
			// the base creation do not reach them. The first supplier is then loaded with next.
			LieferantenTextBoxes.KontaktChanged += new EventHandler(LieferantChanged);
			EinkaufskonditionenListView.SelectedIndexChanged += new EventHandler(EinkaufskonditionenListView_SelectedIndexChanged);

			ChangeLieferant(FetchDirection.next);
		}

		public override void InitViewLists()
		{
			// After the lists are assigned, the current supplier is reloaded with fix, so the
			// condition list matches the new data.
			LieferantenTextBoxes.KontaktViewList = _FirmenDaten.LieferantenViewList;
			TextBoxArtikelnummer.ArtikelViewList = _FirmenDaten.ArtikelViewList();
			ComboBoxPreisliste.Konstanten = _FirmenDaten.Konstanten.Preisliste;
			WarengruppeControl.Warengruppen = _FirmenDaten.Konstanten.Warengruppen;

			ChangeLieferant(FetchDirection.fix);
		}
		#endregion

		/// <summary>
		/// Tab order runs supplier number, matchcode, price list, goods group, article and the two
		/// dates. It then goes row by row through the five tiers: quantity, discount, price.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelLieferantennummer = new Label();
			this.TextBoxLieferantennummer = new TextBoxKontakt();
			this.LabelLieferantMatchcode = new Label();
			this.TextBoxLieferantMatchcode = new TextBoxKontakt();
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
			this.LabelEinkaufspreis = new Label();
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
			this.TextBoxEinkaufspreis1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxEinkaufspreis2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxEinkaufspreis3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxEinkaufspreis4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxEinkaufspreis5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.EinkaufskonditionenListView = new EinkaufskonditionListView();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelLieferantennummer
			// 
			this.LabelLieferantennummer.Location = new Point(8, 8);
			this.LabelLieferantennummer.Name = "LabelLieferantennummer";
			this.LabelLieferantennummer.Size = new Size(112, 21);
			this.LabelLieferantennummer.Text = "Lieferantennummer";
			// 
			// TextBoxLieferantennummer
			// 
			this.TextBoxLieferantennummer.Location = new Point(128, 8);
			this.TextBoxLieferantennummer.MaxLength = 6;
			this.TextBoxLieferantennummer.Name = "TextBoxLieferantennummer";
			this.TextBoxLieferantennummer.SearchColumn = KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxLieferantennummer.Size = new Size(192, 20);
			this.TextBoxLieferantennummer.TabIndex = 0;
			// 
			// LabelLieferantMatchcode
			// 
			this.LabelLieferantMatchcode.Location = new Point(384, 8);
			this.LabelLieferantMatchcode.Name = "LabelLieferantMatchcode";
			this.LabelLieferantMatchcode.Size = new Size(112, 21);
			this.LabelLieferantMatchcode.Text = "MatchCode";
			// 
			// TextBoxLieferantMatchcode
			// 
			this.TextBoxLieferantMatchcode.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxLieferantMatchcode.Location = new Point(504, 8);
			this.TextBoxLieferantMatchcode.MaxLength = 45;
			this.TextBoxLieferantMatchcode.Name = "TextBoxLieferantMatchcode";
			this.TextBoxLieferantMatchcode.SearchColumn = KontaktViewListSortColumns.MatchCode;
			this.TextBoxLieferantMatchcode.Size = new Size(152, 20);
			this.TextBoxLieferantMatchcode.TabIndex = 1;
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
			// LabelEinkaufspreis
			// 
			this.LabelEinkaufspreis.Location = new Point(400, 184);
			this.LabelEinkaufspreis.Name = "LabelEinkaufspreis";
			this.LabelEinkaufspreis.Size = new Size(100, 21);
			this.LabelEinkaufspreis.Text = "Einkaufspreis";
			this.LabelEinkaufspreis.TextAlign = ContentAlignment.TopRight;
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
			// TextBoxEinkaufspreis1
			// 
			this.TextBoxEinkaufspreis1.Decimal = 2;
			this.TextBoxEinkaufspreis1.Location = new Point(400, 208);
			this.TextBoxEinkaufspreis1.Name = "TextBoxEinkaufspreis1";
			this.TextBoxEinkaufspreis1.TabIndex = 9;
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
			// TextBoxEinkaufspreis2
			// 
			this.TextBoxEinkaufspreis2.Decimal = 2;
			this.TextBoxEinkaufspreis2.Location = new Point(400, 232);
			this.TextBoxEinkaufspreis2.Name = "TextBoxEinkaufspreis2";
			this.TextBoxEinkaufspreis2.TabIndex = 12;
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
			// TextBoxEinkaufspreis3
			// 
			this.TextBoxEinkaufspreis3.Decimal = 2;
			this.TextBoxEinkaufspreis3.Location = new Point(400, 256);
			this.TextBoxEinkaufspreis3.Name = "TextBoxEinkaufspreis3";
			this.TextBoxEinkaufspreis3.TabIndex = 15;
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
			// TextBoxEinkaufspreis4
			// 
			this.TextBoxEinkaufspreis4.Decimal = 2;
			this.TextBoxEinkaufspreis4.Location = new Point(400, 280);
			this.TextBoxEinkaufspreis4.Name = "TextBoxEinkaufspreis4";
			this.TextBoxEinkaufspreis4.TabIndex = 18;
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
			// TextBoxEinkaufspreis5
			// 
			this.TextBoxEinkaufspreis5.Decimal = 2;
			this.TextBoxEinkaufspreis5.Location = new Point(400, 304);
			this.TextBoxEinkaufspreis5.Name = "TextBoxEinkaufspreis5";
			this.TextBoxEinkaufspreis5.TabIndex = 21;
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelLieferantennummer);
			this.Panel.Controls.Add(this.TextBoxLieferantennummer);
			this.Panel.Controls.Add(this.LabelLieferantMatchcode);
			this.Panel.Controls.Add(this.TextBoxLieferantMatchcode);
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
			this.Panel.Controls.Add(this.LabelEinkaufspreis);
			this.Panel.Controls.Add(this.TextBoxBisMenge1);
			this.Panel.Controls.Add(this.TextBoxRabatt1);
			this.Panel.Controls.Add(this.TextBoxEinkaufspreis1);
			this.Panel.Controls.Add(this.TextBoxBisMenge2);
			this.Panel.Controls.Add(this.TextBoxRabatt2);
			this.Panel.Controls.Add(this.TextBoxEinkaufspreis2);
			this.Panel.Controls.Add(this.TextBoxBisMenge3);
			this.Panel.Controls.Add(this.TextBoxRabatt3);
			this.Panel.Controls.Add(this.TextBoxEinkaufspreis3);
			this.Panel.Controls.Add(this.TextBoxBisMenge4);
			this.Panel.Controls.Add(this.TextBoxRabatt4);
			this.Panel.Controls.Add(this.TextBoxEinkaufspreis4);
			this.Panel.Controls.Add(this.TextBoxBisMenge5);
			this.Panel.Controls.Add(this.TextBoxRabatt5);
			this.Panel.Controls.Add(this.TextBoxEinkaufspreis5);
			this.Panel.Dock = DockStyle.Top;
			this.Panel.Location = new Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new Size(704, 336);
			this.Panel.TabIndex = 0;
			// 
			// EinkaufskonditionenListView
			// 
			this.EinkaufskonditionenListView.Dock = DockStyle.Fill;
			this.EinkaufskonditionenListView.Location = new Point(0, 336);
			this.EinkaufskonditionenListView.Name = "EinkaufskonditionenListView";
			this.EinkaufskonditionenListView.Size = new Size(704, 136);
			this.EinkaufskonditionenListView.TabIndex = 1;
			// 
			// EinkaufskonditionControl
			// 
			this.Controls.Add(this.EinkaufskonditionenListView);
			this.Controls.Add(this.Panel);
			this.HeaderText = "Einkaufskonditionen";
			this.Name = "EinkaufskonditionControl";
			this.ProgID = "S500:";
			this.Size = new Size(704, 472);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}

		public override bool BindToData()
		{
			// Without a condition no bindings are added. The article box falls back to all
			// articles, the description is blanked, and false reports that nothing was bound.
			if (_AktuelleEinkaufskondition.Empty)
			{
				TextBoxArtikelnummer.ArtikelItemView = ArtikelItemView.AlleArtikel;
				LabelArtikelbezeichnung.Text = "";
				return false;
			}

			// The supplier is assigned directly rather than bound.
			EinkaufskonditionItem ek = (EinkaufskonditionItem)_AktuelleEinkaufskondition;
			LieferantenTextBoxes.KontaktView = ek.Lieferant;

			// Each binding names a property of EinkaufskonditionItem as a string, so a renamed
			// property shows up only at run time.
			ComboBoxPreisliste.DataBindings.Add("SelectedKonstante", ek, "Preisliste");
			WarengruppeControl.DataBindings.Add("Warengruppe", ek, "Warengruppe");
			TextBoxArtikelnummer.DataBindings.Add("ArtikelItemView", ek, "Artikel");
			DateTimePickerGültigVon.DataBindings.Add("Value", ek, "GültigVon");
			DateTimePickerGültigBis.DataBindings.Add("Value", ek, "GültigBis");

			TextBoxBisMenge1.DataBindings.Add("Value", ek, "Bis_Menge_1");
			TextBoxBisMenge2.DataBindings.Add("Value", ek, "Bis_Menge_2");
			TextBoxBisMenge3.DataBindings.Add("Value", ek, "Bis_Menge_3");
			TextBoxBisMenge4.DataBindings.Add("Value", ek, "Bis_Menge_4");
			TextBoxBisMenge5.DataBindings.Add("Value", ek, "Bis_Menge_5");
			TextBoxRabatt1.DataBindings.Add("Value", ek, "Rabatt_1");
			TextBoxRabatt2.DataBindings.Add("Value", ek, "Rabatt_2");
			TextBoxRabatt3.DataBindings.Add("Value", ek, "Rabatt_3");
			TextBoxRabatt4.DataBindings.Add("Value", ek, "Rabatt_4");
			TextBoxRabatt5.DataBindings.Add("Value", ek, "Rabatt_5");
			TextBoxEinkaufspreis1.DataBindings.Add("Value", ek, "Einkaufspreis_1");
			TextBoxEinkaufspreis2.DataBindings.Add("Value", ek, "Einkaufspreis_2");
			TextBoxEinkaufspreis3.DataBindings.Add("Value", ek, "Einkaufspreis_3");
			TextBoxEinkaufspreis4.DataBindings.Add("Value", ek, "Einkaufspreis_4");
			TextBoxEinkaufspreis5.DataBindings.Add("Value", ek, "Einkaufspreis_5");

			// The description is copied once here. TextBoxArtikelnummer_ArtikelChanged keeps it
			// current after later article changes.
			LabelArtikelbezeichnung.Text = ek.Artikel.Bezeichnung;
			return true;
		}

		/// <summary>
		/// Only controls inside Panel are switched, so the condition list below it stays usable.
		/// Labels and the two supplier boxes are never disabled.
		/// </summary>
		public override void UpdateView()
		{
			// ohne Kondition bleibt nur die Wahl des Lieferanten
			foreach (Control c in Panel.Controls)
				if (c != TextBoxLieferantennummer && c != TextBoxLieferantMatchcode && !(c is Label))
					c.Enabled = !_AktuelleEinkaufskondition.Empty;
		}

		#region NewCopyDeleteSaveClicked
		private void New_Click(object sender, EventArgs e)
		{
			// A new condition needs a supplier with a real ID. With the default of no address,
			// nothing happens.
			KontaktItemView lieferant = LieferantenTextBoxes.KontaktView;
			if (lieferant == null || lieferant.ID == Guid.Empty)
				return;

			// Price list and goods group are read before the edit is cancelled, so the new
			// condition takes over what is currently shown. The article starts as all articles.
			KonstanteItemView preisliste = ComboBoxPreisliste.SelectedKonstante;
			KonstanteItemView warengruppe = WarengruppeControl.Warengruppe;

			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleEinkaufskondition.New(lieferant, preisliste, warengruppe, TextBoxArtikelnummer.DefaultValue);
			SetupDataBindings();
			UpdateView();
			ComboBoxPreisliste.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuelleEinkaufskondition.Empty)
				return;

			// EndCurrentEdit, unlike CancelCurrentEdit, writes pending input into the record
			// before it is copied, so the copy carries the unsaved changes.
			EndCurrentEdit();
			ClearDataBindings();
			_AktuelleEinkaufskondition.Copy();
			SetupDataBindings();
			UpdateView();
			ComboBoxPreisliste.Focus();
		}

		private void ForwardLieferant_Click(object sender, EventArgs e)
		{
			ChangeLieferant(FetchDirection.next);
		}

		private void BackwardLieferant_Click(object sender, EventArgs e)
		{
			ChangeLieferant(FetchDirection.previous);
		}

		/// <summary>
		/// Zeigt die Konditionen des nächsten (vorigen, aktuellen) Lieferanten mit Konditionen.
		/// </summary>
		private void ChangeLieferant(FetchDirection FetchDir)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			// With no supplier shown (empty ID), the adapter gets -1 for next and int.MaxValue for
			// previous or fix. With supplier number 4711 shown, 4711 is passed in every direction.
			int lieferantennummer = (FetchDir == FetchDirection.next) ? -1 : int.MaxValue;
			if (LieferantenTextBoxes.KontaktView.ID != Guid.Empty)
				lieferantennummer = LieferantenTextBoxes.KontaktView.Nummer;
			// Clearing before loading means that an empty result leaves no old record behind for
			// BindToData.
			_AktuelleEinkaufskondition.Clear();

			ShowEinkaufskonditionen(lieferantennummer, FetchDir);
		}

		private void ShowEinkaufskonditionen(int Lieferantennummer, FetchDirection FetchDir)
		{
			EinkaufskonditionenListView.EinkaufskonditionViewList = new EinkaufskonditionViewList(
				new EinkaufskonditionViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen, Lieferantennummer, FetchDir));
			// With entries, the first one is selected. Without any, BindToData sees the cleared
			// record and UpdateView disables the edit fields.
			if (EinkaufskonditionenListView.ItemCount > 0)
				EinkaufskonditionenListView.SelectedItem = 0;
			else
			{
				BindToData();
				UpdateView();
			}
		}

		private void Save_Click(object sender, EventArgs e)
		{
			// Pending input goes into the record before Update. The list is then rebuilt for the
			// same supplier with fix, so it shows the stored state.
			EndCurrentEdit();
			_AktuelleEinkaufskondition.Update();
			EinkaufskonditionenListView.EinkaufskonditionViewList = new EinkaufskonditionViewList(
				new EinkaufskonditionViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen, LieferantenTextBoxes.KontaktView.Nummer, FetchDirection.fix));
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			if (_AktuelleEinkaufskondition.Empty)
				return;

			// The pending edit is discarded before deleting. The reload of the same supplier then
			// selects its first remaining entry or leaves the form empty.
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleEinkaufskondition.Delete();
			ShowEinkaufskonditionen(LieferantenTextBoxes.KontaktView.Nummer, FetchDirection.fix);
		}
		#endregion

		protected override bool ProcessDialogKey(Keys keyData)
		{
			switch (keyData)
			{
				// PageUp and PageDown page through suppliers like F3 and F4. Returning true marks
				// the key as handled, so the base class does not process it.
				case Keys.PageUp:
					BackwardLieferant_Click(null, null);
					return true;
				case Keys.PageDown:
					ForwardLieferant_Click(null, null);
					return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		private void LieferantChanged(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuelleEinkaufskondition.Clear();
			// The event arguments carry the newly chosen supplier, whose conditions are loaded
			// with fix.
			ShowEinkaufskonditionen(((KontaktChangedEventArgs)e).KontaktView.Nummer, FetchDirection.fix);
			ComboBoxPreisliste.Select();
		}

		private void EinkaufskonditionenListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();

			// Without a selected entry, the record keeps its current state, for example cleared,
			// but is bound again anyway.
			if (EinkaufskonditionenListView.SelectedEinkaufskonditionView != null)
				_AktuelleEinkaufskondition.Refresh(EinkaufskonditionenListView.SelectedEinkaufskonditionView);

			SetupDataBindings();
			UpdateView();
		}

		private void TextBoxArtikelnummer_ArtikelChanged(object sender, EventArgs e)
		{
			if (_AktuelleEinkaufskondition.Empty)
				return;

			// Ending the edit first pushes the chosen article into the record, so ek.Artikel is
			// already the new article. Its goods group then replaces the one shown in
			// WarengruppeControl.
			EndCurrentEdit();
			EinkaufskonditionItem ek = (EinkaufskonditionItem)_AktuelleEinkaufskondition;
			LabelArtikelbezeichnung.Text = ek.Artikel.Bezeichnung;
			WarengruppeControl.WarengruppeString = ek.Artikel.Warengruppe;
		}
	}
}
