/*
 * Screen for editing one article at a time, with a search panel and one tab page per data area.
 * OnCreateControl creates the Artikel item and shows the first one. Every navigation follows the
 * same path: Verlassen drops edits, unbinds and remembers the number; Refresh loads; Anzeigen
 * falls back to the remembered number if nothing was found, rebinds and refreshes the view. The
 * price list, purchase price and foreign language pages are bound to one sub-item picked by combo
 * box, supplier field or list. Before each switch, Übernehmen commits the edits and adds new
 * sub-items to their lists. Saving commits, updates, reloads the article and refreshes the search
 * lists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Stammdaten;
using DAL.Textbaustein.Forms;
using Teslab.DoubleTextBox;

namespace DAL.Artikel.Forms
{
	/// <summary>
	/// Artikelstamm: ein Artikel mit seinen Seiten (ArtikelControlControlMaske).
	/// Gesucht wird über Artikelnummer, Artikelcode oder EAN-Nummer; Preislisten, Einkaufspreise
	/// und Fremdsprachen gelten je für die gewählte Preisliste, den Lieferanten oder die Sprache.
	/// </summary>
	public class ArtikelControl : ControlBaseFirmenDaten
	{
		#region Members
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private TabControl TabControlMasken;
		private TabPage TabPageArtikeldaten, TabPageZusatzdaten, TabPagePreislisten, TabPageStaffelpreise, TabPageEinkaufspreise,
			TabPageDiverseKennzeichen, TabPageFremdsprachen, TabPageIndividuelleZusatzdaten, TabPageBemerkungen;
		// Panel
		private Label LabelArtikelnummer, LabelArtikelcodeSuche, LabelEAN, LabelBestand, LabelInBestellung, LabelRückstandMenge, LabelBestellt, LabelGeliefert;
		private TextBoxArtikel TextBoxArtikelnummer;
		private TextBoxArtikelCode TextBoxArtikelCode;
		private TextBox TextBoxEAN;
		private DoubleTextBox TextBoxBestand, TextBoxInBestellung, TextBoxRückstandMenge, TextBoxBestellt, TextBoxGeliefert;
		// Artikeldaten
		private Label LabelMatchCode, LabelBezeichnung, LabelArtikelcode, LabelWarengruppe, LabelLagerplatz, LabelVerpackungsmenge, LabelVerrechnungsmenge, LabelVerkaufspreis, LabelEinkaufspreis, LabelEinstandspreis, LabelUmsatzsteuerschlüssel, LabelErlöskonto, LabelText;
		private TextBox TextBoxMatchCode, TextBoxBezeichnung, TextBoxArtikelcodeWert, TextBoxLagerplatz;
		private ComboBoxKonstante ComboBoxWarengruppe, ComboBoxVerpackungsmengeEinheit, ComboBoxVerrechnungsmengeEinheit, ComboBoxUmsatzsteuerschlüssel, ComboBoxErlöskonto;
		private DoubleTextBox TextBoxVerpackungsmenge, TextBoxVerrechnungsmenge, TextBoxVerkaufspreis, TextBoxEinkaufspreis, TextBoxEinstandspreis;
		private ComboBoxTextbaustein ComboBoxText;
		// Zusatzdaten
		private Label LabelEANNummer, LabelTarifnummer, LabelGewicht, LabelMindestbestand, LabelHöchstbestand;
		private TextBox TextBoxEANNummer, TextBoxTarifnummer;
		private DoubleTextBox TextBoxGewicht, TextBoxMindestbestand, TextBoxHöchstbestand;
		// Preislisten
		private Label LabelPreisliste, LabelPreislistePreis, LabelGültigAb;
		private ComboBoxKonstante ComboBoxPreisliste;
		private DoubleTextBox TextBoxPreislistePreis;
		private DateTimePicker DateTimePickerGültigAb;
		// Staffelpreise
		private Label LabelAbMenge, LabelStaffelpreis;
		private DoubleTextBox TextBoxAbMenge1, TextBoxPreis1, TextBoxAbMenge2, TextBoxPreis2, TextBoxAbMenge3, TextBoxPreis3, TextBoxAbMenge4, TextBoxPreis4, TextBoxAbMenge5, TextBoxPreis5, TextBoxAbMenge6, TextBoxPreis6, TextBoxAbMenge7, TextBoxPreis7, TextBoxAbMenge8, TextBoxPreis8, TextBoxAbMenge9, TextBoxPreis9, TextBoxAbMenge10, TextBoxPreis10;
		// Einkaufspreise
		private Label LabelLieferant, LabelLieferantArtikelnummer, LabelLieferantBezeichnung, LabelLieferantPreis, LabelEinkaufsfaktor;
		private TextBoxKontakt TextBoxLieferant;
		private TextBox TextBoxLieferantArtikelnummer, TextBoxLieferantBezeichnung;
		private DoubleTextBox TextBoxLieferantPreis, TextBoxEinkaufsfaktor;
		private ListBox ListBoxLieferanten;
		// DiverseKennzeichen
		private CheckBox CheckBoxAktiv, CheckBoxLagerartikel, CheckBoxTeillieferung, CheckBoxRückstand, CheckBoxSeriennummer, CheckBoxEtikettendruck, CheckBoxRabatt, CheckBoxInternetartikel, CheckBoxEinzelstückVerwaltung;
		// Fremdsprachen
		private Label LabelSprache, LabelSpracheBezeichnung;
		private ComboBoxKonstante ComboBoxSprache;
		private TextBox TextBoxSpracheBezeichnung;
		// IndividuelleZusatzdaten
		private Label LabelMaterialart, LabelOberfläche, LabelAbriebgruppe;
		private ComboBoxKonstante ComboBoxMaterialart, ComboBoxOberfläche, ComboBoxAbriebgruppe;
		private CheckBox CheckBoxFrostbeständig;
		private ArtikelBemerkungenControl ArtikelBemerkungen;

		/// <summary>
		/// Null until OnCreateControl has run; the handlers that can fire earlier check for that.
		/// </summary>
		public Artikel _AktuellerArtikel = null;
		/// <summary>
		/// The sub-items currently bound on their pages. They can be new, detached items that are
		/// not in the article's lists yet; Übernehmen decides whether to add them.
		/// </summary>
		private PreislisteItem _AktuellePreisliste = null;
		private EinkaufspreisItem _AktuellerEinkaufspreis = null;
		private FremdSpracheItem _AktuelleFremdSprache = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds only the layout: no menu entries and no remarks page.
		/// </summary>
		public ArtikelControl() : base(null)
		{
			InitializeComponent();
		}

		public ArtikelControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			// Each menu entry gets a function-key shortcut. MainWindowFrame clones these entries
			// into its screen menu.
			AddMenuItem("Neuer Artikel", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Artikel kopieren", new EventHandler(Copy_Click), Shortcut.AltF2);
			AddMenuItem("Rückwärts", new EventHandler(Backward_Click), Shortcut.F3);
			AddMenuItem("Vorwärts", new EventHandler(Forward_Click), Shortcut.F4);
			AddMenuItem("Erster Artikel", new EventHandler(First_Click), Shortcut.CtrlF3);
			AddMenuItem("Letzter Artikel", new EventHandler(Last_Click), Shortcut.CtrlF4);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);

			// Die Seite Bemerkungen übernimmt die Menüpunkte dieser Maske
			ArtikelBemerkungen = new ArtikelBemerkungenControl(this);
			ArtikelBemerkungen.Dock = DockStyle.Fill;
			TabPageBemerkungen.Controls.Add(ArtikelBemerkungen);
		}
		#endregion

		#region Overrides
		protected override void OnCreateControl()
		{
			// The same object is also handed to the base class through _AktuellesDALStateItem.
			_AktuellerArtikel = new Artikel(_FirmenDaten);
			_AktuellesDALStateItem = _AktuellerArtikel;

			Standardwerte standardwerte = _FirmenDaten.Standardwerte;
			// The combo defaults are set before the first fetch below binds the pages.
			ComboBoxText.DefaultValue = Standardwerte.KeinText;
			ComboBoxPreisliste.DefaultValue = standardwerte[KonstanteKennung.Preisliste];
			ComboBoxSprache.DefaultValue = standardwerte[KonstanteKennung.Sprache];
			ComboBoxMaterialart.DefaultValue = KonstanteItemView.Leer;
			ComboBoxOberfläche.DefaultValue = KonstanteItemView.Leer;
			ComboBoxAbriebgruppe.DefaultValue = KonstanteItemView.Leer;

			base.OnCreateControl();
			// Verlassen returns "" here because the new item is still empty, so an empty result
			// stays empty.
			Blättern(FetchDirection.First);
		}

		public override void InitViewLists()
		{
			// Called by MainWindowFrame.SwitchTo each time this screen becomes the active one, so
			// the lookup lists follow changes made in other screens.
			ArtikellistenSetzen();
			TextBoxArtikelCode.FirmenDaten = _FirmenDaten;
			TextBoxLieferant.KontaktViewList = _FirmenDaten.LieferantenViewList;
			ComboBoxText.Textbausteine = _FirmenDaten.Textbausteine;

			Konstanten kons = _FirmenDaten.Konstanten;
			ComboBoxWarengruppe.Konstanten = kons.Warengruppen;
			ComboBoxVerpackungsmengeEinheit.Konstanten = kons.Mengeneinheit;
			ComboBoxVerrechnungsmengeEinheit.Konstanten = kons.Mengeneinheit;
			ComboBoxUmsatzsteuerschlüssel.Konstanten = kons.Umsatzsteuerschlüssel;
			ComboBoxErlöskonto.Konstanten = kons.Erlöskonto;
			ComboBoxPreisliste.Konstanten = kons.Preisliste;
			ComboBoxSprache.Konstanten = kons.Sprache;
			ComboBoxMaterialart.Konstanten = kons.Materialart;
			ComboBoxOberfläche.Konstanten = kons.ArtikelOberflaeche;
			ComboBoxAbriebgruppe.Konstanten = kons.ArtikelAbriebGruppe;
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.TabControlMasken = new TabControl();
			this.TabPageArtikeldaten = new TabPage();
			this.TabPageZusatzdaten = new TabPage();
			this.TabPagePreislisten = new TabPage();
			this.TabPageStaffelpreise = new TabPage();
			this.TabPageEinkaufspreise = new TabPage();
			this.TabPageDiverseKennzeichen = new TabPage();
			this.TabPageFremdsprachen = new TabPage();
			this.TabPageIndividuelleZusatzdaten = new TabPage();
			this.TabPageBemerkungen = new TabPage();
			this.LabelArtikelnummer = new Label();
			this.TextBoxArtikelnummer = new TextBoxArtikel();
			this.LabelArtikelcodeSuche = new Label();
			this.TextBoxArtikelCode = new TextBoxArtikelCode();
			this.LabelEAN = new Label();
			this.TextBoxEAN = new TextBox();
			this.LabelBestand = new Label();
			this.TextBoxBestand = new DoubleTextBox();
			this.LabelInBestellung = new Label();
			this.TextBoxInBestellung = new DoubleTextBox();
			this.LabelRückstandMenge = new Label();
			this.TextBoxRückstandMenge = new DoubleTextBox();
			this.LabelBestellt = new Label();
			this.TextBoxBestellt = new DoubleTextBox();
			this.LabelGeliefert = new Label();
			this.TextBoxGeliefert = new DoubleTextBox();
			this.LabelMatchCode = new Label();
			this.TextBoxMatchCode = new TextBox();
			this.LabelBezeichnung = new Label();
			this.TextBoxBezeichnung = new TextBox();
			this.LabelArtikelcode = new Label();
			this.TextBoxArtikelcodeWert = new TextBox();
			this.LabelWarengruppe = new Label();
			this.ComboBoxWarengruppe = new ComboBoxKonstante();
			this.LabelLagerplatz = new Label();
			this.TextBoxLagerplatz = new TextBox();
			this.LabelVerpackungsmenge = new Label();
			this.TextBoxVerpackungsmenge = new DoubleTextBox();
			this.ComboBoxVerpackungsmengeEinheit = new ComboBoxKonstante();
			this.LabelVerrechnungsmenge = new Label();
			this.TextBoxVerrechnungsmenge = new DoubleTextBox();
			this.ComboBoxVerrechnungsmengeEinheit = new ComboBoxKonstante();
			this.LabelVerkaufspreis = new Label();
			this.TextBoxVerkaufspreis = new DoubleTextBox();
			this.LabelEinkaufspreis = new Label();
			this.TextBoxEinkaufspreis = new DoubleTextBox();
			this.LabelEinstandspreis = new Label();
			this.TextBoxEinstandspreis = new DoubleTextBox();
			this.LabelUmsatzsteuerschlüssel = new Label();
			this.ComboBoxUmsatzsteuerschlüssel = new ComboBoxKonstante();
			this.LabelErlöskonto = new Label();
			this.ComboBoxErlöskonto = new ComboBoxKonstante();
			this.LabelText = new Label();
			this.ComboBoxText = new ComboBoxTextbaustein();
			this.LabelEANNummer = new Label();
			this.TextBoxEANNummer = new TextBox();
			this.LabelTarifnummer = new Label();
			this.TextBoxTarifnummer = new TextBox();
			this.LabelGewicht = new Label();
			this.TextBoxGewicht = new DoubleTextBox();
			this.LabelMindestbestand = new Label();
			this.TextBoxMindestbestand = new DoubleTextBox();
			this.LabelHöchstbestand = new Label();
			this.TextBoxHöchstbestand = new DoubleTextBox();
			this.LabelPreisliste = new Label();
			this.ComboBoxPreisliste = new ComboBoxKonstante();
			this.LabelPreislistePreis = new Label();
			this.TextBoxPreislistePreis = new DoubleTextBox();
			this.LabelGültigAb = new Label();
			this.DateTimePickerGültigAb = new DateTimePicker();
			this.LabelAbMenge = new Label();
			this.LabelStaffelpreis = new Label();
			this.TextBoxAbMenge1 = new DoubleTextBox();
			this.TextBoxPreis1 = new DoubleTextBox();
			this.TextBoxAbMenge2 = new DoubleTextBox();
			this.TextBoxPreis2 = new DoubleTextBox();
			this.TextBoxAbMenge3 = new DoubleTextBox();
			this.TextBoxPreis3 = new DoubleTextBox();
			this.TextBoxAbMenge4 = new DoubleTextBox();
			this.TextBoxPreis4 = new DoubleTextBox();
			this.TextBoxAbMenge5 = new DoubleTextBox();
			this.TextBoxPreis5 = new DoubleTextBox();
			this.TextBoxAbMenge6 = new DoubleTextBox();
			this.TextBoxPreis6 = new DoubleTextBox();
			this.TextBoxAbMenge7 = new DoubleTextBox();
			this.TextBoxPreis7 = new DoubleTextBox();
			this.TextBoxAbMenge8 = new DoubleTextBox();
			this.TextBoxPreis8 = new DoubleTextBox();
			this.TextBoxAbMenge9 = new DoubleTextBox();
			this.TextBoxPreis9 = new DoubleTextBox();
			this.TextBoxAbMenge10 = new DoubleTextBox();
			this.TextBoxPreis10 = new DoubleTextBox();
			this.LabelLieferant = new Label();
			this.TextBoxLieferant = new TextBoxKontakt();
			this.LabelLieferantArtikelnummer = new Label();
			this.TextBoxLieferantArtikelnummer = new TextBox();
			this.LabelLieferantBezeichnung = new Label();
			this.TextBoxLieferantBezeichnung = new TextBox();
			this.LabelLieferantPreis = new Label();
			this.TextBoxLieferantPreis = new DoubleTextBox();
			this.LabelEinkaufsfaktor = new Label();
			this.TextBoxEinkaufsfaktor = new DoubleTextBox();
			this.ListBoxLieferanten = new ListBox();
			this.CheckBoxAktiv = new CheckBox();
			this.CheckBoxLagerartikel = new CheckBox();
			this.CheckBoxTeillieferung = new CheckBox();
			this.CheckBoxRückstand = new CheckBox();
			this.CheckBoxSeriennummer = new CheckBox();
			this.CheckBoxEtikettendruck = new CheckBox();
			this.CheckBoxRabatt = new CheckBox();
			this.CheckBoxInternetartikel = new CheckBox();
			this.CheckBoxEinzelstückVerwaltung = new CheckBox();
			this.LabelSprache = new Label();
			this.ComboBoxSprache = new ComboBoxKonstante();
			this.LabelSpracheBezeichnung = new Label();
			this.TextBoxSpracheBezeichnung = new TextBox();
			this.LabelMaterialart = new Label();
			this.ComboBoxMaterialart = new ComboBoxKonstante();
			this.LabelOberfläche = new Label();
			this.ComboBoxOberfläche = new ComboBoxKonstante();
			this.LabelAbriebgruppe = new Label();
			this.ComboBoxAbriebgruppe = new ComboBoxKonstante();
			this.CheckBoxFrostbeständig = new CheckBox();
			this.Panel.SuspendLayout();
			this.TabControlMasken.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel: Panel: Suche und Mengen (nur lesbar)
			// 
			this.Panel.Controls.AddRange(new Control[] {
				this.LabelArtikelnummer, this.TextBoxArtikelnummer, this.LabelArtikelcodeSuche, this.TextBoxArtikelCode, this.LabelEAN, this.TextBoxEAN,
				this.LabelBestand, this.TextBoxBestand, this.LabelInBestellung, this.TextBoxInBestellung, this.LabelRückstandMenge, this.TextBoxRückstandMenge,
				this.LabelBestellt, this.TextBoxBestellt, this.LabelGeliefert, this.TextBoxGeliefert});
			this.Panel.Dock = DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new Size(720, 64);
			this.Panel.TabIndex = 0;
			this.LabelArtikelnummer.Location = new Point(8, 8);
			this.LabelArtikelnummer.Size = new Size(72, 20);
			this.LabelArtikelnummer.Text = "Artikel-Nr.";
			this.TextBoxArtikelnummer.Location = new Point(80, 8);
			this.TextBoxArtikelnummer.Name = "TextBoxArtikelnummer";
			this.TextBoxArtikelnummer.Size = new Size(96, 20);
			this.TextBoxArtikelnummer.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelnummer_ArtikelChanged);
			this.LabelArtikelcodeSuche.Location = new Point(192, 8);
			this.LabelArtikelcodeSuche.Size = new Size(72, 20);
			this.LabelArtikelcodeSuche.Text = "Artikelcode";
			this.TextBoxArtikelCode.Location = new Point(264, 8);
			this.TextBoxArtikelCode.Name = "TextBoxArtikelCode";
			this.TextBoxArtikelCode.Size = new Size(168, 20);
			this.TextBoxArtikelCode.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelCode_ArtikelChanged);
			this.LabelEAN.Location = new Point(448, 8);
			this.LabelEAN.Size = new Size(72, 20);
			this.LabelEAN.Text = "EAN-Nr.";
			this.TextBoxEAN.Location = new Point(520, 8);
			this.TextBoxEAN.Name = "TextBoxEAN";
			this.TextBoxEAN.Size = new Size(184, 20);
			this.TextBoxEAN.MaxLength = 20;
			this.TextBoxEAN.KeyDown += new KeyEventHandler(this.TextBoxEAN_KeyDown);
			this.LabelBestand.Location = new Point(8, 36);
			this.LabelBestand.Size = new Size(56, 20);
			this.LabelBestand.Text = "Bestand";
			this.TextBoxBestand.Location = new Point(64, 36);
			this.TextBoxBestand.Name = "TextBoxBestand";
			this.TextBoxBestand.Size = new Size(72, 20);
			this.TextBoxBestand.Decimal = 2;
			this.TextBoxBestand.ReadOnly = true;
			this.TextBoxBestand.TabStop = false;
			this.LabelInBestellung.Location = new Point(144, 36);
			this.LabelInBestellung.Size = new Size(80, 20);
			this.LabelInBestellung.Text = "In Bestellung";
			this.TextBoxInBestellung.Location = new Point(224, 36);
			this.TextBoxInBestellung.Name = "TextBoxInBestellung";
			this.TextBoxInBestellung.Size = new Size(72, 20);
			this.TextBoxInBestellung.Decimal = 2;
			this.TextBoxInBestellung.ReadOnly = true;
			this.TextBoxInBestellung.TabStop = false;
			this.LabelRückstandMenge.Location = new Point(304, 36);
			this.LabelRückstandMenge.Size = new Size(64, 20);
			this.LabelRückstandMenge.Text = "Rückstand";
			this.TextBoxRückstandMenge.Location = new Point(368, 36);
			this.TextBoxRückstandMenge.Name = "TextBoxRückstandMenge";
			this.TextBoxRückstandMenge.Size = new Size(72, 20);
			this.TextBoxRückstandMenge.Decimal = 2;
			this.TextBoxRückstandMenge.ReadOnly = true;
			this.TextBoxRückstandMenge.TabStop = false;
			this.LabelBestellt.Location = new Point(448, 36);
			this.LabelBestellt.Size = new Size(56, 20);
			this.LabelBestellt.Text = "Bestellt";
			this.TextBoxBestellt.Location = new Point(504, 36);
			this.TextBoxBestellt.Name = "TextBoxBestellt";
			this.TextBoxBestellt.Size = new Size(72, 20);
			this.TextBoxBestellt.Decimal = 2;
			this.TextBoxBestellt.ReadOnly = true;
			this.TextBoxBestellt.TabStop = false;
			this.LabelGeliefert.Location = new Point(584, 36);
			this.LabelGeliefert.Size = new Size(56, 20);
			this.LabelGeliefert.Text = "Geliefert";
			this.TextBoxGeliefert.Location = new Point(640, 36);
			this.TextBoxGeliefert.Name = "TextBoxGeliefert";
			this.TextBoxGeliefert.Size = new Size(64, 20);
			this.TextBoxGeliefert.Decimal = 2;
			this.TextBoxGeliefert.ReadOnly = true;
			this.TextBoxGeliefert.TabStop = false;
			// 
			// TabControlMasken: eine Seite je ArtikelControlControlMaske
			// 
			this.TabControlMasken.Controls.AddRange(new Control[] {
				this.TabPageArtikeldaten, this.TabPageZusatzdaten, this.TabPagePreislisten, this.TabPageStaffelpreise, this.TabPageEinkaufspreise,
				this.TabPageDiverseKennzeichen, this.TabPageFremdsprachen, this.TabPageIndividuelleZusatzdaten, this.TabPageBemerkungen});
			this.TabControlMasken.Dock = DockStyle.Fill;
			this.TabControlMasken.Name = "TabControlMasken";
			this.TabControlMasken.TabIndex = 1;
			this.TabPageArtikeldaten.Name = "TabPageArtikeldaten";
			this.TabPageArtikeldaten.Text = "Artikeldaten";
			this.TabPageZusatzdaten.Name = "TabPageZusatzdaten";
			this.TabPageZusatzdaten.Text = "Zusatzdaten";
			this.TabPagePreislisten.Name = "TabPagePreislisten";
			this.TabPagePreislisten.Text = "Preislisten";
			this.TabPageStaffelpreise.Name = "TabPageStaffelpreise";
			this.TabPageStaffelpreise.Text = "Staffelpreise";
			this.TabPageEinkaufspreise.Name = "TabPageEinkaufspreise";
			this.TabPageEinkaufspreise.Text = "Einkaufspreise";
			this.TabPageDiverseKennzeichen.Name = "TabPageDiverseKennzeichen";
			this.TabPageDiverseKennzeichen.Text = "Kennzeichen";
			this.TabPageFremdsprachen.Name = "TabPageFremdsprachen";
			this.TabPageFremdsprachen.Text = "Fremdsprachen";
			this.TabPageIndividuelleZusatzdaten.Name = "TabPageIndividuelleZusatzdaten";
			this.TabPageIndividuelleZusatzdaten.Text = "Individuell";
			this.TabPageBemerkungen.Name = "TabPageBemerkungen";
			this.TabPageBemerkungen.Text = "Bemerkungen";
			// 
			// TabPageArtikeldaten
			// 
			this.TabPageArtikeldaten.Controls.AddRange(new Control[] {
				this.LabelMatchCode, this.TextBoxMatchCode, this.LabelBezeichnung, this.TextBoxBezeichnung, this.LabelArtikelcode, this.TextBoxArtikelcodeWert,
				this.LabelWarengruppe, this.ComboBoxWarengruppe, this.LabelLagerplatz, this.TextBoxLagerplatz, this.LabelVerpackungsmenge,
				this.TextBoxVerpackungsmenge, this.ComboBoxVerpackungsmengeEinheit, this.LabelVerrechnungsmenge, this.TextBoxVerrechnungsmenge,
				this.ComboBoxVerrechnungsmengeEinheit, this.LabelVerkaufspreis, this.TextBoxVerkaufspreis, this.LabelEinkaufspreis, this.TextBoxEinkaufspreis,
				this.LabelEinstandspreis, this.TextBoxEinstandspreis, this.LabelUmsatzsteuerschlüssel, this.ComboBoxUmsatzsteuerschlüssel, this.LabelErlöskonto,
				this.ComboBoxErlöskonto, this.LabelText, this.ComboBoxText});
			this.LabelMatchCode.Location = new Point(8, 8);
			this.LabelMatchCode.Text = "Matchcode";
			this.TextBoxMatchCode.Location = new Point(136, 8);
			this.TextBoxMatchCode.Name = "TextBoxMatchCode";
			this.TextBoxMatchCode.Size = new Size(200, 20);
			this.TextBoxMatchCode.CharacterCasing = CharacterCasing.Upper;
			this.TextBoxMatchCode.MaxLength = 45;
			this.LabelBezeichnung.Location = new Point(8, 32);
			this.LabelBezeichnung.Text = "Bezeichnung";
			this.TextBoxBezeichnung.Location = new Point(136, 32);
			this.TextBoxBezeichnung.Name = "TextBoxBezeichnung";
			this.TextBoxBezeichnung.Size = new Size(248, 20);
			this.TextBoxBezeichnung.MaxLength = 1000;
			this.LabelArtikelcode.Location = new Point(8, 56);
			this.LabelArtikelcode.Text = "Artikelcode";
			this.TextBoxArtikelcodeWert.Location = new Point(136, 56);
			this.TextBoxArtikelcodeWert.Name = "TextBoxArtikelcodeWert";
			this.TextBoxArtikelcodeWert.Size = new Size(160, 20);
			this.TextBoxArtikelcodeWert.MaxLength = 20;
			this.LabelWarengruppe.Location = new Point(8, 80);
			this.LabelWarengruppe.Text = "Warengruppe";
			this.ComboBoxWarengruppe.Location = new Point(136, 80);
			this.ComboBoxWarengruppe.Name = "ComboBoxWarengruppe";
			this.ComboBoxWarengruppe.Size = new Size(200, 21);
			this.LabelLagerplatz.Location = new Point(8, 104);
			this.LabelLagerplatz.Text = "Lagerplatz";
			this.TextBoxLagerplatz.Location = new Point(136, 104);
			this.TextBoxLagerplatz.Name = "TextBoxLagerplatz";
			this.TextBoxLagerplatz.Size = new Size(80, 20);
			this.TextBoxLagerplatz.MaxLength = 6;
			this.LabelVerpackungsmenge.Location = new Point(8, 128);
			this.LabelVerpackungsmenge.Size = new Size(128, 20);
			this.LabelVerpackungsmenge.Text = "Verpackungsmenge";
			this.TextBoxVerpackungsmenge.Location = new Point(136, 128);
			this.TextBoxVerpackungsmenge.Name = "TextBoxVerpackungsmenge";
			this.TextBoxVerpackungsmenge.Size = new Size(80, 20);
			this.TextBoxVerpackungsmenge.Decimal = 2;
			this.ComboBoxVerpackungsmengeEinheit.Location = new Point(224, 128);
			this.ComboBoxVerpackungsmengeEinheit.Name = "ComboBoxVerpackungsmengeEinheit";
			this.ComboBoxVerpackungsmengeEinheit.Size = new Size(128, 21);
			this.LabelVerrechnungsmenge.Location = new Point(8, 152);
			this.LabelVerrechnungsmenge.Size = new Size(128, 20);
			this.LabelVerrechnungsmenge.Text = "Verrechnungsmenge";
			this.TextBoxVerrechnungsmenge.Location = new Point(136, 152);
			this.TextBoxVerrechnungsmenge.Name = "TextBoxVerrechnungsmenge";
			this.TextBoxVerrechnungsmenge.Size = new Size(80, 20);
			this.TextBoxVerrechnungsmenge.Decimal = 2;
			this.ComboBoxVerrechnungsmengeEinheit.Location = new Point(224, 152);
			this.ComboBoxVerrechnungsmengeEinheit.Name = "ComboBoxVerrechnungsmengeEinheit";
			this.ComboBoxVerrechnungsmengeEinheit.Size = new Size(128, 21);
			this.LabelVerkaufspreis.Location = new Point(400, 8);
			this.LabelVerkaufspreis.Text = "Verkaufspreis";
			this.TextBoxVerkaufspreis.Location = new Point(504, 8);
			this.TextBoxVerkaufspreis.Name = "TextBoxVerkaufspreis";
			this.TextBoxVerkaufspreis.Decimal = 2;
			this.LabelEinkaufspreis.Location = new Point(400, 32);
			this.LabelEinkaufspreis.Text = "Einkaufspreis";
			this.TextBoxEinkaufspreis.Location = new Point(504, 32);
			this.TextBoxEinkaufspreis.Name = "TextBoxEinkaufspreis";
			this.TextBoxEinkaufspreis.Decimal = 2;
			this.LabelEinstandspreis.Location = new Point(400, 56);
			this.LabelEinstandspreis.Text = "Einstandspreis";
			this.TextBoxEinstandspreis.Location = new Point(504, 56);
			this.TextBoxEinstandspreis.Name = "TextBoxEinstandspreis";
			this.TextBoxEinstandspreis.Decimal = 2;
			this.LabelUmsatzsteuerschlüssel.Location = new Point(400, 80);
			this.LabelUmsatzsteuerschlüssel.Text = "Umsatzsteuer";
			this.ComboBoxUmsatzsteuerschlüssel.Location = new Point(504, 80);
			this.ComboBoxUmsatzsteuerschlüssel.Name = "ComboBoxUmsatzsteuerschlüssel";
			this.LabelErlöskonto.Location = new Point(400, 104);
			this.LabelErlöskonto.Text = "Erlöskonto";
			this.ComboBoxErlöskonto.Location = new Point(504, 104);
			this.ComboBoxErlöskonto.Name = "ComboBoxErlöskonto";
			this.LabelText.Location = new Point(8, 184);
			this.LabelText.Text = "Textbaustein";
			this.ComboBoxText.Location = new Point(136, 184);
			this.ComboBoxText.Name = "ComboBoxText";
			this.ComboBoxText.Size = new Size(488, 20);
			// 
			// TabPageZusatzdaten
			// 
			this.TabPageZusatzdaten.Controls.AddRange(new Control[] {
				this.LabelEANNummer, this.TextBoxEANNummer, this.LabelTarifnummer, this.TextBoxTarifnummer, this.LabelGewicht, this.TextBoxGewicht,
				this.LabelMindestbestand, this.TextBoxMindestbestand, this.LabelHöchstbestand, this.TextBoxHöchstbestand});
			this.LabelEANNummer.Location = new Point(8, 8);
			this.LabelEANNummer.Text = "EAN-Nummer";
			this.TextBoxEANNummer.Location = new Point(136, 8);
			this.TextBoxEANNummer.Name = "TextBoxEANNummer";
			this.TextBoxEANNummer.Size = new Size(160, 20);
			this.TextBoxEANNummer.MaxLength = 20;
			this.LabelTarifnummer.Location = new Point(8, 32);
			this.LabelTarifnummer.Size = new Size(128, 20);
			this.LabelTarifnummer.Text = "Zolltarifnummer";
			this.TextBoxTarifnummer.Location = new Point(136, 32);
			this.TextBoxTarifnummer.Name = "TextBoxTarifnummer";
			this.TextBoxTarifnummer.Size = new Size(160, 20);
			this.TextBoxTarifnummer.MaxLength = 20;
			this.LabelGewicht.Location = new Point(400, 8);
			this.LabelGewicht.Text = "Gewicht";
			this.TextBoxGewicht.Location = new Point(504, 8);
			this.TextBoxGewicht.Name = "TextBoxGewicht";
			this.TextBoxGewicht.Decimal = 3;
			this.LabelMindestbestand.Location = new Point(400, 32);
			this.LabelMindestbestand.Text = "Mindestbestand";
			this.TextBoxMindestbestand.Location = new Point(504, 32);
			this.TextBoxMindestbestand.Name = "TextBoxMindestbestand";
			this.TextBoxMindestbestand.Decimal = 2;
			this.LabelHöchstbestand.Location = new Point(400, 56);
			this.LabelHöchstbestand.Text = "Höchstbestand";
			this.TextBoxHöchstbestand.Location = new Point(504, 56);
			this.TextBoxHöchstbestand.Name = "TextBoxHöchstbestand";
			this.TextBoxHöchstbestand.Decimal = 2;
			// 
			// TabPagePreislisten
			// 
			this.TabPagePreislisten.Controls.AddRange(new Control[] {
				this.LabelPreisliste, this.ComboBoxPreisliste, this.LabelPreislistePreis, this.TextBoxPreislistePreis, this.LabelGültigAb,
				this.DateTimePickerGültigAb});
			this.LabelPreisliste.Location = new Point(8, 8);
			this.LabelPreisliste.Text = "Preisliste";
			this.ComboBoxPreisliste.Location = new Point(136, 8);
			this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
			this.ComboBoxPreisliste.Size = new Size(200, 21);
			this.ComboBoxPreisliste.SelectedKonstanteChanged += new System.EventHandler(this.ComboBoxPreisliste_SelectedKonstanteChanged);
			this.LabelPreislistePreis.Location = new Point(8, 32);
			this.LabelPreislistePreis.Text = "Verkaufspreis";
			this.TextBoxPreislistePreis.Location = new Point(136, 32);
			this.TextBoxPreislistePreis.Name = "TextBoxPreislistePreis";
			this.TextBoxPreislistePreis.Decimal = 2;
			this.LabelGültigAb.Location = new Point(8, 56);
			this.LabelGültigAb.Text = "Gültig ab";
			this.DateTimePickerGültigAb.Location = new Point(136, 56);
			this.DateTimePickerGültigAb.Name = "DateTimePickerGültigAb";
			this.DateTimePickerGültigAb.Size = new Size(200, 20);
			this.DateTimePickerGültigAb.CustomFormat = "dddd dd.MM.yyyy";
			this.DateTimePickerGültigAb.Format = DateTimePickerFormat.Custom;
			// 
			// TabPageStaffelpreise: Staffel 1 bis 10
			// 
			this.TabPageStaffelpreise.Controls.AddRange(new Control[] {
				this.LabelAbMenge, this.LabelStaffelpreis, this.TextBoxAbMenge1, this.TextBoxPreis1, this.TextBoxAbMenge2, this.TextBoxPreis2,
				this.TextBoxAbMenge3, this.TextBoxPreis3, this.TextBoxAbMenge4, this.TextBoxPreis4, this.TextBoxAbMenge5, this.TextBoxPreis5,
				this.TextBoxAbMenge6, this.TextBoxPreis6, this.TextBoxAbMenge7, this.TextBoxPreis7, this.TextBoxAbMenge8, this.TextBoxPreis8,
				this.TextBoxAbMenge9, this.TextBoxPreis9, this.TextBoxAbMenge10, this.TextBoxPreis10});
			this.LabelAbMenge.Location = new Point(8, 8);
			this.LabelAbMenge.Text = "ab Menge";
			this.LabelStaffelpreis.Location = new Point(120, 8);
			this.LabelStaffelpreis.Text = "Preis";
			this.TextBoxAbMenge1.Location = new Point(8, 32);
			this.TextBoxAbMenge1.Name = "TextBoxAbMenge1";
			this.TextBoxAbMenge1.Decimal = 2;
			this.TextBoxPreis1.Location = new Point(120, 32);
			this.TextBoxPreis1.Name = "TextBoxPreis1";
			this.TextBoxPreis1.Decimal = 2;
			this.TextBoxAbMenge2.Location = new Point(8, 56);
			this.TextBoxAbMenge2.Name = "TextBoxAbMenge2";
			this.TextBoxAbMenge2.Decimal = 2;
			this.TextBoxPreis2.Location = new Point(120, 56);
			this.TextBoxPreis2.Name = "TextBoxPreis2";
			this.TextBoxPreis2.Decimal = 2;
			this.TextBoxAbMenge3.Location = new Point(8, 80);
			this.TextBoxAbMenge3.Name = "TextBoxAbMenge3";
			this.TextBoxAbMenge3.Decimal = 2;
			this.TextBoxPreis3.Location = new Point(120, 80);
			this.TextBoxPreis3.Name = "TextBoxPreis3";
			this.TextBoxPreis3.Decimal = 2;
			this.TextBoxAbMenge4.Location = new Point(8, 104);
			this.TextBoxAbMenge4.Name = "TextBoxAbMenge4";
			this.TextBoxAbMenge4.Decimal = 2;
			this.TextBoxPreis4.Location = new Point(120, 104);
			this.TextBoxPreis4.Name = "TextBoxPreis4";
			this.TextBoxPreis4.Decimal = 2;
			this.TextBoxAbMenge5.Location = new Point(8, 128);
			this.TextBoxAbMenge5.Name = "TextBoxAbMenge5";
			this.TextBoxAbMenge5.Decimal = 2;
			this.TextBoxPreis5.Location = new Point(120, 128);
			this.TextBoxPreis5.Name = "TextBoxPreis5";
			this.TextBoxPreis5.Decimal = 2;
			this.TextBoxAbMenge6.Location = new Point(8, 152);
			this.TextBoxAbMenge6.Name = "TextBoxAbMenge6";
			this.TextBoxAbMenge6.Decimal = 2;
			this.TextBoxPreis6.Location = new Point(120, 152);
			this.TextBoxPreis6.Name = "TextBoxPreis6";
			this.TextBoxPreis6.Decimal = 2;
			this.TextBoxAbMenge7.Location = new Point(8, 176);
			this.TextBoxAbMenge7.Name = "TextBoxAbMenge7";
			this.TextBoxAbMenge7.Decimal = 2;
			this.TextBoxPreis7.Location = new Point(120, 176);
			this.TextBoxPreis7.Name = "TextBoxPreis7";
			this.TextBoxPreis7.Decimal = 2;
			this.TextBoxAbMenge8.Location = new Point(8, 200);
			this.TextBoxAbMenge8.Name = "TextBoxAbMenge8";
			this.TextBoxAbMenge8.Decimal = 2;
			this.TextBoxPreis8.Location = new Point(120, 200);
			this.TextBoxPreis8.Name = "TextBoxPreis8";
			this.TextBoxPreis8.Decimal = 2;
			this.TextBoxAbMenge9.Location = new Point(8, 224);
			this.TextBoxAbMenge9.Name = "TextBoxAbMenge9";
			this.TextBoxAbMenge9.Decimal = 2;
			this.TextBoxPreis9.Location = new Point(120, 224);
			this.TextBoxPreis9.Name = "TextBoxPreis9";
			this.TextBoxPreis9.Decimal = 2;
			this.TextBoxAbMenge10.Location = new Point(8, 248);
			this.TextBoxAbMenge10.Name = "TextBoxAbMenge10";
			this.TextBoxAbMenge10.Decimal = 2;
			this.TextBoxPreis10.Location = new Point(120, 248);
			this.TextBoxPreis10.Name = "TextBoxPreis10";
			this.TextBoxPreis10.Decimal = 2;
			// 
			// TabPageEinkaufspreise: je Lieferant; die Liste zeigt die Lieferanten mit Einkaufspreis
			// 
			this.TabPageEinkaufspreise.Controls.AddRange(new Control[] {
				this.LabelLieferant, this.TextBoxLieferant, this.LabelLieferantArtikelnummer, this.TextBoxLieferantArtikelnummer, this.LabelLieferantBezeichnung,
				this.TextBoxLieferantBezeichnung, this.LabelLieferantPreis, this.TextBoxLieferantPreis, this.LabelEinkaufsfaktor, this.TextBoxEinkaufsfaktor,
				this.ListBoxLieferanten});
			this.LabelLieferant.Location = new Point(8, 8);
			this.LabelLieferant.Text = "Lieferant";
			this.TextBoxLieferant.Location = new Point(136, 8);
			this.TextBoxLieferant.Name = "TextBoxLieferant";
			this.TextBoxLieferant.Size = new Size(80, 20);
			this.TextBoxLieferant.KontaktChanged += new System.EventHandler(this.TextBoxLieferant_KontaktChanged);
			this.LabelLieferantArtikelnummer.Location = new Point(8, 32);
			this.LabelLieferantArtikelnummer.Text = "Artikel-Nr.";
			this.TextBoxLieferantArtikelnummer.Location = new Point(136, 32);
			this.TextBoxLieferantArtikelnummer.Name = "TextBoxLieferantArtikelnummer";
			this.TextBoxLieferantArtikelnummer.Size = new Size(160, 20);
			this.TextBoxLieferantArtikelnummer.MaxLength = 20;
			this.LabelLieferantBezeichnung.Location = new Point(8, 56);
			this.LabelLieferantBezeichnung.Text = "Bezeichnung";
			this.TextBoxLieferantBezeichnung.Location = new Point(136, 56);
			this.TextBoxLieferantBezeichnung.Name = "TextBoxLieferantBezeichnung";
			this.TextBoxLieferantBezeichnung.Size = new Size(248, 20);
			this.LabelLieferantPreis.Location = new Point(8, 80);
			this.LabelLieferantPreis.Text = "Einkaufspreis";
			this.TextBoxLieferantPreis.Location = new Point(136, 80);
			this.TextBoxLieferantPreis.Name = "TextBoxLieferantPreis";
			this.TextBoxLieferantPreis.Decimal = 2;
			this.LabelEinkaufsfaktor.Location = new Point(8, 104);
			this.LabelEinkaufsfaktor.Text = "Einkaufsfaktor";
			this.TextBoxEinkaufsfaktor.Location = new Point(136, 104);
			this.TextBoxEinkaufsfaktor.Name = "TextBoxEinkaufsfaktor";
			this.TextBoxEinkaufsfaktor.Decimal = 4;
			this.ListBoxLieferanten.Location = new Point(400, 8);
			this.ListBoxLieferanten.Name = "ListBoxLieferanten";
			this.ListBoxLieferanten.Size = new Size(224, 134);
			this.ListBoxLieferanten.SelectedIndexChanged += new System.EventHandler(this.ListBoxLieferanten_SelectedIndexChanged);
			// 
			// TabPageDiverseKennzeichen
			// 
			this.TabPageDiverseKennzeichen.Controls.AddRange(new Control[] {
				this.CheckBoxAktiv, this.CheckBoxLagerartikel, this.CheckBoxTeillieferung, this.CheckBoxRückstand, this.CheckBoxSeriennummer,
				this.CheckBoxEtikettendruck, this.CheckBoxRabatt, this.CheckBoxInternetartikel, this.CheckBoxEinzelstückVerwaltung});
			this.CheckBoxAktiv.Location = new Point(8, 8);
			this.CheckBoxAktiv.Name = "CheckBoxAktiv";
			this.CheckBoxAktiv.Size = new Size(200, 20);
			this.CheckBoxAktiv.Text = "Aktiv";
			this.CheckBoxLagerartikel.Location = new Point(8, 32);
			this.CheckBoxLagerartikel.Name = "CheckBoxLagerartikel";
			this.CheckBoxLagerartikel.Size = new Size(200, 20);
			this.CheckBoxLagerartikel.Text = "Lagerartikel";
			this.CheckBoxTeillieferung.Location = new Point(8, 56);
			this.CheckBoxTeillieferung.Name = "CheckBoxTeillieferung";
			this.CheckBoxTeillieferung.Size = new Size(200, 20);
			this.CheckBoxTeillieferung.Text = "Teillieferung erlaubt";
			this.CheckBoxRückstand.Location = new Point(8, 80);
			this.CheckBoxRückstand.Name = "CheckBoxRückstand";
			this.CheckBoxRückstand.Size = new Size(200, 20);
			this.CheckBoxRückstand.Text = "Rückstand führen";
			this.CheckBoxSeriennummer.Location = new Point(8, 104);
			this.CheckBoxSeriennummer.Name = "CheckBoxSeriennummer";
			this.CheckBoxSeriennummer.Size = new Size(200, 20);
			this.CheckBoxSeriennummer.Text = "Seriennummer";
			this.CheckBoxEtikettendruck.Location = new Point(400, 8);
			this.CheckBoxEtikettendruck.Name = "CheckBoxEtikettendruck";
			this.CheckBoxEtikettendruck.Size = new Size(200, 20);
			this.CheckBoxEtikettendruck.Text = "Etikettendruck";
			this.CheckBoxRabatt.Location = new Point(400, 32);
			this.CheckBoxRabatt.Name = "CheckBoxRabatt";
			this.CheckBoxRabatt.Size = new Size(200, 20);
			this.CheckBoxRabatt.Text = "Rabattfähig";
			this.CheckBoxInternetartikel.Location = new Point(400, 56);
			this.CheckBoxInternetartikel.Name = "CheckBoxInternetartikel";
			this.CheckBoxInternetartikel.Size = new Size(200, 20);
			this.CheckBoxInternetartikel.Text = "Internetartikel";
			this.CheckBoxEinzelstückVerwaltung.Location = new Point(400, 80);
			this.CheckBoxEinzelstückVerwaltung.Name = "CheckBoxEinzelstückVerwaltung";
			this.CheckBoxEinzelstückVerwaltung.Size = new Size(200, 20);
			this.CheckBoxEinzelstückVerwaltung.Text = "Einzelstückverwaltung";
			// 
			// TabPageFremdsprachen: je Sprache
			// 
			this.TabPageFremdsprachen.Controls.AddRange(new Control[] {
				this.LabelSprache, this.ComboBoxSprache, this.LabelSpracheBezeichnung, this.TextBoxSpracheBezeichnung});
			this.LabelSprache.Location = new Point(8, 8);
			this.LabelSprache.Text = "Sprache";
			this.ComboBoxSprache.Location = new Point(136, 8);
			this.ComboBoxSprache.Name = "ComboBoxSprache";
			this.ComboBoxSprache.Size = new Size(200, 21);
			this.ComboBoxSprache.SelectedKonstanteChanged += new System.EventHandler(this.ComboBoxSprache_SelectedKonstanteChanged);
			this.LabelSpracheBezeichnung.Location = new Point(8, 32);
			this.LabelSpracheBezeichnung.Text = "Bezeichnung";
			this.TextBoxSpracheBezeichnung.Location = new Point(136, 32);
			this.TextBoxSpracheBezeichnung.Name = "TextBoxSpracheBezeichnung";
			this.TextBoxSpracheBezeichnung.Size = new Size(488, 64);
			this.TextBoxSpracheBezeichnung.Multiline = true;
			// 
			// TabPageIndividuelleZusatzdaten
			// 
			this.TabPageIndividuelleZusatzdaten.Controls.AddRange(new Control[] {
				this.LabelMaterialart, this.ComboBoxMaterialart, this.LabelOberfläche, this.ComboBoxOberfläche, this.LabelAbriebgruppe,
				this.ComboBoxAbriebgruppe, this.CheckBoxFrostbeständig});
			this.LabelMaterialart.Location = new Point(8, 8);
			this.LabelMaterialart.Text = "Materialart";
			this.ComboBoxMaterialart.Location = new Point(136, 8);
			this.ComboBoxMaterialart.Name = "ComboBoxMaterialart";
			this.ComboBoxMaterialart.Size = new Size(200, 21);
			this.LabelOberfläche.Location = new Point(8, 32);
			this.LabelOberfläche.Text = "Oberfläche";
			this.ComboBoxOberfläche.Location = new Point(136, 32);
			this.ComboBoxOberfläche.Name = "ComboBoxOberfläche";
			this.ComboBoxOberfläche.Size = new Size(200, 21);
			this.LabelAbriebgruppe.Location = new Point(8, 56);
			this.LabelAbriebgruppe.Text = "Abriebgruppe";
			this.ComboBoxAbriebgruppe.Location = new Point(136, 56);
			this.ComboBoxAbriebgruppe.Name = "ComboBoxAbriebgruppe";
			this.ComboBoxAbriebgruppe.Size = new Size(200, 21);
			this.CheckBoxFrostbeständig.Location = new Point(136, 80);
			this.CheckBoxFrostbeständig.Name = "CheckBoxFrostbeständig";
			this.CheckBoxFrostbeständig.Size = new Size(200, 20);
			this.CheckBoxFrostbeständig.Text = "Frostbeständig";
			// 
			// ArtikelControl
			// 
			this.Controls.Add(this.TabControlMasken);
			this.Controls.Add(this.Panel);
			this.HeaderText = "Artikel";
			this.Name = "ArtikelControl";
			this.ProgID = "S200:";
			this.Size = new Size(720, 528);
			this.Panel.ResumeLayout(false);
			this.TabControlMasken.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Datenbindung
		public override bool BindToData()
		{
			// An empty article gets no bindings at all and returns false.
			if (_AktuellerArtikel == null || _AktuellerArtikel.Empty)
				return false;

			// The same article object is bound as ArtikelItem; its additional data and graduated
			// prices are separate items bound below.
			ArtikelItem artikel = (ArtikelItem)_AktuellerArtikel;
			TextBoxMatchCode.DataBindings.Add("Text", artikel, "MatchCode");
			TextBoxBezeichnung.DataBindings.Add("Text", artikel, "Bezeichnung");
			TextBoxArtikelcodeWert.DataBindings.Add("Text", artikel, "ArtikelCode");
			ComboBoxWarengruppe.DataBindings.Add("SelectedKonstante", artikel, "Warengruppe");
			TextBoxLagerplatz.DataBindings.Add("Text", artikel, "Lagerplatz");
			TextBoxVerpackungsmenge.DataBindings.Add("Value", artikel, "Verpackungsmenge");
			ComboBoxVerpackungsmengeEinheit.DataBindings.Add("SelectedKonstante", artikel, "VerpackungsmengeEinheit");
			TextBoxVerrechnungsmenge.DataBindings.Add("Value", artikel, "Verrechnungsmenge");
			ComboBoxVerrechnungsmengeEinheit.DataBindings.Add("SelectedKonstante", artikel, "VerrechnungsmengeEinheit");
			ComboBoxText.DataBindings.Add("SelectedTextbaustein", artikel, "Text");
			TextBoxVerkaufspreis.DataBindings.Add("Value", artikel, "Verkaufspreis");
			TextBoxEinkaufspreis.DataBindings.Add("Value", artikel, "Einkaufspreis");
			TextBoxEinstandspreis.DataBindings.Add("Value", artikel, "Einstandspreis");
			ComboBoxUmsatzsteuerschlüssel.DataBindings.Add("SelectedKonstante", artikel, "Umsatzsteuerschlüssel");
			ComboBoxErlöskonto.DataBindings.Add("SelectedKonstante", artikel, "Erlöskonto");

			CheckBoxAktiv.DataBindings.Add("Checked", artikel, "Aktiv");
			CheckBoxLagerartikel.DataBindings.Add("Checked", artikel, "Lagerartikel");
			CheckBoxTeillieferung.DataBindings.Add("Checked", artikel, "Teillieferung");
			CheckBoxRückstand.DataBindings.Add("Checked", artikel, "Rückstand");
			CheckBoxSeriennummer.DataBindings.Add("Checked", artikel, "Seriennummer");
			CheckBoxEtikettendruck.DataBindings.Add("Checked", artikel, "Etikettendruck");
			CheckBoxRabatt.DataBindings.Add("Checked", artikel, "Rabatt");
			CheckBoxInternetartikel.DataBindings.Add("Checked", artikel, "Internetartikel");
			CheckBoxEinzelstückVerwaltung.DataBindings.Add("Checked", artikel, "EinzelstückVerwaltung");

			ArtikelzusatzdatenItem zusatz = _AktuellerArtikel.Artikelzusatzdaten;
			TextBoxEANNummer.DataBindings.Add("Text", zusatz, "EAN_Nummer");
			TextBoxTarifnummer.DataBindings.Add("Text", zusatz, "Tarifnummer");
			TextBoxGewicht.DataBindings.Add("Value", zusatz, "Gewicht");
			TextBoxMindestbestand.DataBindings.Add("Value", zusatz, "Mindestbestand");
			TextBoxHöchstbestand.DataBindings.Add("Value", zusatz, "Höchstbestand");
			ComboBoxMaterialart.DataBindings.Add("SelectedKonstante", zusatz, "Materialart");
			ComboBoxOberfläche.DataBindings.Add("SelectedKonstante", zusatz, "Oberflaeche");
			ComboBoxAbriebgruppe.DataBindings.Add("SelectedKonstante", zusatz, "Abriebgruppe");
			CheckBoxFrostbeständig.DataBindings.Add("Checked", zusatz, "Frostbestaendig");

			ArtikelstaffelpreiseItem staffel = _AktuellerArtikel.Artikelstaffelpreise;
			// Ten pairs of quantity and price, row n to Ab_Menge n and Preis n.
			TextBoxAbMenge1.DataBindings.Add("Value", staffel, "Ab_Menge1");
			TextBoxPreis1.DataBindings.Add("Value", staffel, "Preis1");
			TextBoxAbMenge2.DataBindings.Add("Value", staffel, "Ab_Menge2");
			TextBoxPreis2.DataBindings.Add("Value", staffel, "Preis2");
			TextBoxAbMenge3.DataBindings.Add("Value", staffel, "Ab_Menge3");
			TextBoxPreis3.DataBindings.Add("Value", staffel, "Preis3");
			TextBoxAbMenge4.DataBindings.Add("Value", staffel, "Ab_Menge4");
			TextBoxPreis4.DataBindings.Add("Value", staffel, "Preis4");
			TextBoxAbMenge5.DataBindings.Add("Value", staffel, "Ab_Menge5");
			TextBoxPreis5.DataBindings.Add("Value", staffel, "Preis5");
			TextBoxAbMenge6.DataBindings.Add("Value", staffel, "Ab_Menge6");
			TextBoxPreis6.DataBindings.Add("Value", staffel, "Preis6");
			TextBoxAbMenge7.DataBindings.Add("Value", staffel, "Ab_Menge7");
			TextBoxPreis7.DataBindings.Add("Value", staffel, "Preis7");
			TextBoxAbMenge8.DataBindings.Add("Value", staffel, "Ab_Menge8");
			TextBoxPreis8.DataBindings.Add("Value", staffel, "Preis8");
			TextBoxAbMenge9.DataBindings.Add("Value", staffel, "Ab_Menge9");
			TextBoxPreis9.DataBindings.Add("Value", staffel, "Preis9");
			TextBoxAbMenge10.DataBindings.Add("Value", staffel, "Ab_Menge10");
			TextBoxPreis10.DataBindings.Add("Value", staffel, "Preis10");

			// The page items are chosen from the current combo selections. The purchase price page
			// starts on the first supplier in the list, or on none when the article has no
			// purchase prices.
			PreislisteBinden();
			EinkaufspreisBinden((_AktuellerArtikel.Einkaufspreise.Count == 0) ? null : ((EinkaufspreisItem)_AktuellerArtikel.Einkaufspreise[0]).Lieferant);
			FremdSpracheBinden();
			ArtikelBemerkungen.BindToData();
			return true;
		}

		public override void UpdateView()
		{
			SuspendLayout();

			bool leer = _AktuellerArtikel.Empty;
			ArtikelItem artikel = (ArtikelItem)_AktuellerArtikel;
			// An empty article disables all pages but leaves the search panel usable.
			TabControlMasken.Enabled = !leer;
			TextBoxArtikelnummer.ArtikelItemView = leer ? null : new ArtikelItemView(artikel);
			TextBoxArtikelCode.ArtikelItemView = TextBoxArtikelnummer.ArtikelItemView;
			TextBoxEAN.Text = leer ? "" : _AktuellerArtikel.Artikelzusatzdaten.EAN_Nummer;

			// Mengen gibt es nur zu gespeicherten Artikeln
			bool gespeichert = !leer && !artikel.Detached;
			MengeZeigen(TextBoxBestand, _AktuellerArtikel.Bestand, gespeichert);
			MengeZeigen(TextBoxInBestellung, _AktuellerArtikel.InBe_Menge, gespeichert);
			MengeZeigen(TextBoxRückstandMenge, _AktuellerArtikel.Rückstand_Menge, gespeichert);
			MengeZeigen(TextBoxBestellt, _AktuellerArtikel.Bestellte_Menge, gespeichert);
			MengeZeigen(TextBoxGeliefert, _AktuellerArtikel.Gelieferte_Menge, gespeichert);

			ArtikelBemerkungen.UpdateView();
			ResumeLayout();
		}

		private static void MengeZeigen(DoubleTextBox Feld, double Menge, bool Gespeichert)
		{
			// The value is assigned first and the text is then cleared, so an unsaved article
			// shows empty fields rather than 0.
			Feld.Value = Menge;
			if (!Gespeichert)
				Feld.Text = "";
		}

		private void ArtikellistenSetzen()
		{
			// One list is fetched and shared by both search boxes. It is reloaded after saving and
			// deleting so that new or removed articles show up.
			TextBoxArtikelnummer.ArtikelViewList = _FirmenDaten.ArtikelViewList();
			TextBoxArtikelCode.ArtikelViewList = TextBoxArtikelnummer.ArtikelViewList;
		}

		/// <summary>
		/// Verwirft die Eingaben und löst die Felder; gibt die Nummer des bisherigen Artikels zurück.
		/// </summary>
		private string Verlassen()
		{
			// Edits are dropped before unbinding, so leaving an article never writes pending input
			// into it.
			CancelCurrentEdit();
			ClearDataBindings();
			// "" for an empty article, which keeps Anzeigen from falling back.
			return _AktuellerArtikel.Empty ? "" : ((ArtikelItem)_AktuellerArtikel).ArtikelnummerDB;
		}

		/// <summary>
		/// Zeigt den geladenen Artikel; wurde keiner gefunden, wieder den Artikel Zurück.
		/// </summary>
		private void Anzeigen(string Zurück)
		{
			// Example: on the last article Forward finds nothing, so the article is empty and the
			// remembered number is loaded again exactly; the screen stays where it was.
			if (_AktuellerArtikel.Empty && Zurück != "")
				_AktuellerArtikel.Refresh(Zurück, FetchDirection.Exact);
			SetupDataBindings();
			UpdateView();
		}

		/// <summary>
		/// Übernimmt die Eingaben; neue Preislisten, Einkaufspreise und Fremdsprachen kommen in ihre Liste.
		/// </summary>
		private void Übernehmen()
		{
			// Writes the field contents into the bound items, so the checks below see the entered
			// values.
			EndCurrentEdit();
			// A new price list entry is kept only with a price other than 0; a new purchase price
			// is kept once it has any change; a new language text is kept only if it is not "".
			// Example: a new price list left at 0 is discarded when the combo moves on.
			if (_AktuellePreisliste != null && _AktuellePreisliste.Detached && _AktuellePreisliste.Verkaufspreis != 0)
				_AktuellerArtikel.Preislisten.Add(_AktuellePreisliste);
			if (_AktuellerEinkaufspreis != null && _AktuellerEinkaufspreis.Detached && _AktuellerEinkaufspreis.ItemState != DALItemState.Unchanged)
				_AktuellerArtikel.Einkaufspreise.Add(_AktuellerEinkaufspreis);
			if (_AktuelleFremdSprache != null && _AktuelleFremdSprache.Detached && _AktuelleFremdSprache.Bezeichnung != "")
				_AktuellerArtikel.FremdSprachen.Add(_AktuelleFremdSprache);
		}

		private static void SeiteLösen(TabPage Seite)
		{
			// Only the page's own controls are unbound, so the article's main bindings stay in
			// place.
			ClearDataBindings(Seite);
		}

		private void PreislisteBinden()
		{
			SeiteLösen(TabPagePreislisten);
			// Lookup by the selected price list; null leaves the page's fields unbound.
			_AktuellePreisliste = _AktuellerArtikel.Preisliste(ComboBoxPreisliste.SelectedKonstante);
			if (_AktuellePreisliste == null)
				return;
			TextBoxPreislistePreis.DataBindings.Add("Value", _AktuellePreisliste, "Verkaufspreis");
			DateTimePickerGültigAb.DataBindings.Add("Value", _AktuellePreisliste, "GültikkeitAb");
		}

		private void EinkaufspreisBinden(KontaktItemView Lieferant)
		{
			SeiteLösen(TabPageEinkaufspreise);
			// The list is rebuilt in the order of Einkaufspreise, so list index i matches
			// Einkaufspreise[i], which ListBoxLieferanten_SelectedIndexChanged relies on.
			ListBoxLieferanten.Items.Clear();
			foreach (EinkaufspreisItem e in _AktuellerArtikel.Einkaufspreise)
				ListBoxLieferanten.Items.Add(e.Lieferant.Nummer + "  " + e.Lieferant.Zuname);

			TextBoxLieferant.KontaktView = Lieferant;
			// Without a supplier nothing is bound.
			_AktuellerEinkaufspreis = (Lieferant == null) ? null : _AktuellerArtikel.Einkaufspreis(Lieferant);
			if (_AktuellerEinkaufspreis == null)
				return;
			TextBoxLieferantArtikelnummer.DataBindings.Add("Text", _AktuellerEinkaufspreis, "Lieferant_Artikelnummer");
			TextBoxLieferantBezeichnung.DataBindings.Add("Text", _AktuellerEinkaufspreis, "Lieferant_Bezeichnung");
			TextBoxLieferantPreis.DataBindings.Add("Value", _AktuellerEinkaufspreis, "Einkaufspreis");
			TextBoxEinkaufsfaktor.DataBindings.Add("Value", _AktuellerEinkaufspreis, "Einkaufsfaktor");
		}

		private void FremdSpracheBinden()
		{
			SeiteLösen(TabPageFremdsprachen);
			_AktuelleFremdSprache = _AktuellerArtikel.FremdSprache(ComboBoxSprache.SelectedKonstante);
			if (_AktuelleFremdSprache == null)
				return;
			TextBoxSpracheBezeichnung.DataBindings.Add("Text", _AktuelleFremdSprache, "Bezeichnung");
		}
		#endregion

		#region NewCopyDeleteSaveClicked
		private void New_Click(object sender, EventArgs e)
		{
			// The returned number is ignored; Anzeigen("") gives no fallback, so the new item is
			// shown even if it is empty.
			Verlassen();
			_AktuellerArtikel.New(_FirmenDaten.Standardwerte);
			Anzeigen("");
			// The tab index comes from the position of the page in ArtikelControlControlMaske.
			TabControlMasken.SelectedIndex = (int)ArtikelControlControlMaske.Artikeldaten;
			TextBoxMatchCode.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuellerArtikel.Empty)
				return;

			// Copy commits instead of cancelling, so unsaved input is carried into the copy.
			EndCurrentEdit();
			ClearDataBindings();
			_AktuellerArtikel.Copy();
			Anzeigen("");
			TextBoxBezeichnung.Focus();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			if (_AktuellerArtikel.Empty)
				return;

			// Übernehmen runs first, so new sub-items reach their lists before Update.
			Übernehmen();
			_AktuellerArtikel.Update();
			ClearDataBindings();
			// The article is loaded again from the database, so the screen shows its stored state.
			_AktuellerArtikel.Refresh(new ArtikelItemView((ArtikelItem)_AktuellerArtikel));
			ArtikellistenSetzen();
			Anzeigen("");
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			if (_AktuellerArtikel.Empty)
				return;

			Verlassen();
			_AktuellerArtikel.Delete();
			// After deleting, the next article is loaded. If there is none, the last one is loaded
			// instead; if nothing is left at all, the screen stays empty.
			_AktuellerArtikel.Refresh(FetchDirection.next);
			if (_AktuellerArtikel.Empty)
				_AktuellerArtikel.Refresh("", FetchDirection.Last);
			ArtikellistenSetzen();
			Anzeigen("");
		}

		private void Backward_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.previous);
		}

		private void Forward_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.next);
		}

		private void First_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.First);
		}

		private void Last_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.Last);
		}

		private void Blättern(FetchDirection Richtung)
		{
			// The current number is remembered so that a move past either end shows the same
			// article again.
			string nummer = Verlassen();
			_AktuellerArtikel.Refresh(Richtung);
			Anzeigen(nummer);
		}
		#endregion

		#region Suche und Seiten
		private void TextBoxArtikelnummer_ArtikelChanged(object sender, EventArgs e)
		{
			ArtikelItemView view = ((ArtikelChangedEventArgs)e).ArtikelView;
			// A null view, for example a number typed without a match, leaves the current article
			// untouched.
			if (view == null)
				return;
			string nummer = Verlassen();
			_AktuellerArtikel.Refresh(view.ArtikelnummerDB, FetchDirection.Exact);
			Anzeigen(nummer);
		}

		private void TextBoxArtikelCode_ArtikelChanged(object sender, EventArgs e)
		{
			ArtikelItemView view = ((ArtikelChangedEventArgs)e).ArtikelView;
			if (view == null)
				return;
			string nummer = Verlassen();
			_AktuellerArtikel.RefreshArtikelcode(view.ArtikelCode, FetchDirection.Exact);
			Anzeigen(nummer);
		}

		private void TextBoxEAN_KeyDown(object sender, KeyEventArgs e)
		{
			// The EAN search runs only on Enter, with the surrounding blanks trimmed.
			if (e.KeyCode != Keys.Return)
				return;
			string nummer = Verlassen();
			_AktuellerArtikel.RefreshArtikelEAN(TextBoxEAN.Text.Trim());
			Anzeigen(nummer);
		}

		private void ComboBoxPreisliste_SelectedKonstanteChanged(object sender, EventArgs e)
		{
			// _AktuellerArtikel is null until OnCreateControl has run, and an empty article has no
			// lists to bind to.
			if (_AktuellerArtikel == null || _AktuellerArtikel.Empty)
				return;
			// Commits the page of the previous price list before the newly selected one is bound.
			Übernehmen();
			PreislisteBinden();
		}

		private void ComboBoxSprache_SelectedKonstanteChanged(object sender, EventArgs e)
		{
			if (_AktuellerArtikel == null || _AktuellerArtikel.Empty)
				return;
			Übernehmen();
			FremdSpracheBinden();
		}

		private void TextBoxLieferant_KontaktChanged(object sender, EventArgs e)
		{
			if (_AktuellerArtikel.Empty)
				return;
			// Commits the previous supplier's input before the page is bound to the new supplier.
			Übernehmen();
			EinkaufspreisBinden(TextBoxLieferant.KontaktView);
		}

		private void ListBoxLieferanten_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = ListBoxLieferanten.SelectedIndex;
			// -1 when nothing is selected; nothing happens then.
			if (i < 0 || _AktuellerArtikel.Empty)
				return;
			Übernehmen();
			// Übernehmen can only append a new item at the end of Einkaufspreise, so index i still
			// refers to the entry shown at that position.
			EinkaufspreisBinden(((EinkaufspreisItem)_AktuellerArtikel.Einkaufspreise[i]).Lieferant);
		}
		#endregion
	}
}
