using System;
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
		private System.Windows.Forms.Label LabelArtikelnummer;
		private TextBoxArtikel TextBoxArtikelnummer;
		private System.Windows.Forms.Label LabelArtikelcodeSuche;
		private TextBoxArtikelCode TextBoxArtikelCode;
		private System.Windows.Forms.Label LabelEAN;
		private System.Windows.Forms.TextBox TextBoxEAN;
		private System.Windows.Forms.Label LabelBestand;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBestand;
		private System.Windows.Forms.Label LabelInBestellung;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxInBestellung;
		private System.Windows.Forms.Label LabelRückstandMenge;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxRückstandMenge;
		private System.Windows.Forms.Label LabelBestellt;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBestellt;
		private System.Windows.Forms.Label LabelGeliefert;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxGeliefert;
		private System.Windows.Forms.TabControl TabControlMasken;
		private System.Windows.Forms.TabPage TabPageArtikeldaten;
		private System.Windows.Forms.TabPage TabPageZusatzdaten;
		private System.Windows.Forms.TabPage TabPagePreislisten;
		private System.Windows.Forms.TabPage TabPageStaffelpreise;
		private System.Windows.Forms.TabPage TabPageEinkaufspreise;
		private System.Windows.Forms.TabPage TabPageDiverseKennzeichen;
		private System.Windows.Forms.TabPage TabPageFremdsprachen;
		private System.Windows.Forms.TabPage TabPageIndividuelleZusatzdaten;
		private System.Windows.Forms.TabPage TabPageBemerkungen;
		// Artikeldaten
		private System.Windows.Forms.Label LabelMatchCode;
		private System.Windows.Forms.TextBox TextBoxMatchCode;
		private System.Windows.Forms.Label LabelBezeichnung;
		private System.Windows.Forms.TextBox TextBoxBezeichnung;
		private System.Windows.Forms.Label LabelArtikelcode;
		private System.Windows.Forms.TextBox TextBoxArtikelcodeWert;
		private System.Windows.Forms.Label LabelWarengruppe;
		private ComboBoxKonstante ComboBoxWarengruppe;
		private System.Windows.Forms.Label LabelLager;
		private ComboBoxKonstante ComboBoxLager;
		private System.Windows.Forms.Label LabelLagerplatz;
		private System.Windows.Forms.TextBox TextBoxLagerplatz;
		private System.Windows.Forms.Label LabelVerpackungsmenge;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerpackungsmenge;
		private ComboBoxKonstante ComboBoxVerpackungsmengeEinheit;
		private System.Windows.Forms.Label LabelVerrechnungsmenge;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerrechnungsmenge;
		private ComboBoxKonstante ComboBoxVerrechnungsmengeEinheit;
		private System.Windows.Forms.Label LabelText;
		private ComboBoxTextbaustein ComboBoxText;
		private System.Windows.Forms.Label LabelVerkaufspreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufspreis;
		private System.Windows.Forms.Label LabelEinkaufspreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufspreis;
		private System.Windows.Forms.Label LabelEinstandspreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinstandspreis;
		private System.Windows.Forms.Label LabelWährung;
		private ComboBoxKonstante ComboBoxWährung;
		private System.Windows.Forms.Label LabelUmsatzsteuerschlüssel;
		private ComboBoxKonstante ComboBoxUmsatzsteuerschlüssel;
		private System.Windows.Forms.Label LabelErlöskonto;
		private ComboBoxKonstante ComboBoxErlöskonto;
		private System.Windows.Forms.Label LabelPreiscode;
		private ComboBoxKonstante ComboBoxPreiscode;
		// Zusatzdaten
		private System.Windows.Forms.Label LabelEANNummer;
		private System.Windows.Forms.TextBox TextBoxEANNummer;
		private System.Windows.Forms.Label LabelTarifnummer;
		private System.Windows.Forms.TextBox TextBoxTarifnummer;
		private System.Windows.Forms.Label LabelUrsprung;
		private System.Windows.Forms.TextBox TextBoxUrsprung;
		private System.Windows.Forms.Label LabelGewicht;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxGewicht;
		private System.Windows.Forms.Label LabelMindestbestand;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxMindestbestand;
		private System.Windows.Forms.Label LabelHöchstbestand;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxHöchstbestand;
		// Preislisten
		private System.Windows.Forms.Label LabelPreisliste;
		private ComboBoxKonstante ComboBoxPreisliste;
		private System.Windows.Forms.Label LabelPreislistePreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreislistePreis;
		private System.Windows.Forms.Label LabelPreislisteMenge;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreislisteMenge;
		private System.Windows.Forms.Label LabelGültigAb;
		private System.Windows.Forms.DateTimePicker DateTimePickerGültigAb;
		// Staffelpreise
		private System.Windows.Forms.Label LabelAbMenge;
		private System.Windows.Forms.Label LabelStaffelpreis;
		private System.Windows.Forms.Label LabelAbMenge2;
		private System.Windows.Forms.Label LabelStaffelpreis2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis1;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis2;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis3;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis4;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge5;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis5;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge6;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis6;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge7;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis7;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge8;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis8;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge9;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis9;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAbMenge10;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreis10;
		// Einkaufspreise
		private System.Windows.Forms.Label LabelLieferant;
		private TextBoxKontakt TextBoxLieferant;
		private System.Windows.Forms.ListBox ListBoxLieferanten;
		private System.Windows.Forms.Label LabelLieferantArtikelnummer;
		private System.Windows.Forms.TextBox TextBoxLieferantArtikelnummer;
		private System.Windows.Forms.Label LabelLieferantBezeichnung;
		private System.Windows.Forms.TextBox TextBoxLieferantBezeichnung;
		private System.Windows.Forms.Label LabelLieferantPreis;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxLieferantPreis;
		private System.Windows.Forms.Label LabelLieferantWährung;
		private ComboBoxKonstante ComboBoxLieferantWährung;
		private System.Windows.Forms.Label LabelEinkaufsfaktor;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxEinkaufsfaktor;
		// Diverse Kennzeichen
		private System.Windows.Forms.CheckBox CheckBoxAktiv;
		private System.Windows.Forms.CheckBox CheckBoxLagerartikel;
		private System.Windows.Forms.CheckBox CheckBoxHersteller;
		private System.Windows.Forms.CheckBox CheckBoxTeillieferung;
		private System.Windows.Forms.CheckBox CheckBoxRückstand;
		private System.Windows.Forms.CheckBox CheckBoxSeriennummer;
		private System.Windows.Forms.CheckBox CheckBoxEtikettendruck;
		private System.Windows.Forms.CheckBox CheckBoxRabatt;
		private System.Windows.Forms.CheckBox CheckBoxInternetartikel;
		private System.Windows.Forms.CheckBox CheckBoxEinzelstückVerwaltung;
		private System.Windows.Forms.CheckBox CheckBoxBNVerkaufspreis;
		private System.Windows.Forms.CheckBox CheckBoxBNEinkaufspreis;
		// Fremdsprachen
		private System.Windows.Forms.Label LabelSprache;
		private ComboBoxKonstante ComboBoxSprache;
		private System.Windows.Forms.Label LabelSpracheBezeichnung;
		private System.Windows.Forms.TextBox TextBoxSpracheBezeichnung;
		private System.Windows.Forms.Label LabelSpracheVerpackungseinheit;
		private System.Windows.Forms.TextBox TextBoxSpracheVerpackungseinheit;
		private System.Windows.Forms.Label LabelSpracheVerrechnungseinheit;
		private System.Windows.Forms.TextBox TextBoxSpracheVerrechnungseinheit;
		// Individuelle Zusatzdaten
		private System.Windows.Forms.Label LabelMaterialart;
		private ComboBoxKonstante ComboBoxMaterialart;
		private System.Windows.Forms.Label LabelOberfläche;
		private ComboBoxKonstante ComboBoxOberfläche;
		private System.Windows.Forms.Label LabelAbriebgruppe;
		private ComboBoxKonstante ComboBoxAbriebgruppe;
		private System.Windows.Forms.Label LabelGiftklasse;
		private System.Windows.Forms.TextBox TextBoxGiftklasse;
		private System.Windows.Forms.CheckBox CheckBoxFrostbeständig;
		// Bemerkungen
		private ArtikelBemerkungenControl ArtikelBemerkungen;

		public Artikel _AktuellerArtikel = null;
		private PreislisteItem _AktuellePreisliste = null;
		private EinkaufspreisItem _AktuellerEinkaufspreis = null;
		private FremdSpracheItem _AktuelleFremdSprache = null;
		#endregion

		#region Constructor
		public ArtikelControl() : base(null)
		{
			InitializeComponent();
		}

		public ArtikelControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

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
			_AktuellerArtikel = new Artikel(_FirmenDaten);
			_AktuellesDALStateItem = _AktuellerArtikel;

			Standardwerte standardwerte = _FirmenDaten.Standardwerte;
			ComboBoxText.DefaultValue = Standardwerte.KeinText;
			ComboBoxPreisliste.DefaultValue = standardwerte[KonstanteKennung.Preisliste];
			ComboBoxSprache.DefaultValue = standardwerte[KonstanteKennung.Sprache];
			ComboBoxMaterialart.DefaultValue = KonstanteItemView.Leer;
			ComboBoxOberfläche.DefaultValue = KonstanteItemView.Leer;
			ComboBoxAbriebgruppe.DefaultValue = KonstanteItemView.Leer;

			base.OnCreateControl();
			Blättern(FetchDirection.First);
		}

		public override void InitViewLists()
		{
			ArtikellistenSetzen();
			TextBoxArtikelCode.FirmenDaten = _FirmenDaten;
			TextBoxLieferant.KontaktViewList = _FirmenDaten.LieferantenViewList;
			ComboBoxText.Textbausteine = _FirmenDaten.Textbausteine;

			Konstanten kons = _FirmenDaten.Konstanten;
			ComboBoxWarengruppe.Konstanten = kons.Warengruppen;
			ComboBoxLager.Konstanten = kons.Lagernummer;
			ComboBoxVerpackungsmengeEinheit.Konstanten = kons.Mengeneinheit;
			ComboBoxVerrechnungsmengeEinheit.Konstanten = kons.Mengeneinheit;
			ComboBoxWährung.Konstanten = kons.Währung;
			ComboBoxUmsatzsteuerschlüssel.Konstanten = kons.Umsatzsteuerschlüssel;
			ComboBoxErlöskonto.Konstanten = kons.Erlöskonto;
			ComboBoxPreiscode.Konstanten = kons.Preiscode;
			ComboBoxPreisliste.Konstanten = kons.Preisliste;
			ComboBoxLieferantWährung.Konstanten = kons.Währung;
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
			this.LabelArtikelnummer = new System.Windows.Forms.Label();
			this.TextBoxArtikelnummer = new DAL.Artikel.Forms.TextBoxArtikel();
			this.LabelArtikelcodeSuche = new System.Windows.Forms.Label();
			this.TextBoxArtikelCode = new DAL.Artikel.Forms.TextBoxArtikelCode();
			this.LabelEAN = new System.Windows.Forms.Label();
			this.TextBoxEAN = new System.Windows.Forms.TextBox();
			this.LabelBestand = new System.Windows.Forms.Label();
			this.TextBoxBestand = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelInBestellung = new System.Windows.Forms.Label();
			this.TextBoxInBestellung = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelRückstandMenge = new System.Windows.Forms.Label();
			this.TextBoxRückstandMenge = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBestellt = new System.Windows.Forms.Label();
			this.TextBoxBestellt = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelGeliefert = new System.Windows.Forms.Label();
			this.TextBoxGeliefert = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TabControlMasken = new System.Windows.Forms.TabControl();
			this.TabPageArtikeldaten = new System.Windows.Forms.TabPage();
			this.TabPageZusatzdaten = new System.Windows.Forms.TabPage();
			this.TabPagePreislisten = new System.Windows.Forms.TabPage();
			this.TabPageStaffelpreise = new System.Windows.Forms.TabPage();
			this.TabPageEinkaufspreise = new System.Windows.Forms.TabPage();
			this.TabPageDiverseKennzeichen = new System.Windows.Forms.TabPage();
			this.TabPageFremdsprachen = new System.Windows.Forms.TabPage();
			this.TabPageIndividuelleZusatzdaten = new System.Windows.Forms.TabPage();
			this.TabPageBemerkungen = new System.Windows.Forms.TabPage();
			this.LabelMatchCode = new System.Windows.Forms.Label();
			this.TextBoxMatchCode = new System.Windows.Forms.TextBox();
			this.LabelBezeichnung = new System.Windows.Forms.Label();
			this.TextBoxBezeichnung = new System.Windows.Forms.TextBox();
			this.LabelArtikelcode = new System.Windows.Forms.Label();
			this.TextBoxArtikelcodeWert = new System.Windows.Forms.TextBox();
			this.LabelWarengruppe = new System.Windows.Forms.Label();
			this.ComboBoxWarengruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelLager = new System.Windows.Forms.Label();
			this.ComboBoxLager = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelLagerplatz = new System.Windows.Forms.Label();
			this.TextBoxLagerplatz = new System.Windows.Forms.TextBox();
			this.LabelVerpackungsmenge = new System.Windows.Forms.Label();
			this.TextBoxVerpackungsmenge = new Teslab.DoubleTextBox.DoubleTextBox();
			this.ComboBoxVerpackungsmengeEinheit = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelVerrechnungsmenge = new System.Windows.Forms.Label();
			this.TextBoxVerrechnungsmenge = new Teslab.DoubleTextBox.DoubleTextBox();
			this.ComboBoxVerrechnungsmengeEinheit = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelText = new System.Windows.Forms.Label();
			this.ComboBoxText = new DAL.Textbaustein.Forms.ComboBoxTextbaustein();
			this.LabelVerkaufspreis = new System.Windows.Forms.Label();
			this.TextBoxVerkaufspreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelEinkaufspreis = new System.Windows.Forms.Label();
			this.TextBoxEinkaufspreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelEinstandspreis = new System.Windows.Forms.Label();
			this.TextBoxEinstandspreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelWährung = new System.Windows.Forms.Label();
			this.ComboBoxWährung = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelUmsatzsteuerschlüssel = new System.Windows.Forms.Label();
			this.ComboBoxUmsatzsteuerschlüssel = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelErlöskonto = new System.Windows.Forms.Label();
			this.ComboBoxErlöskonto = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelPreiscode = new System.Windows.Forms.Label();
			this.ComboBoxPreiscode = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelEANNummer = new System.Windows.Forms.Label();
			this.TextBoxEANNummer = new System.Windows.Forms.TextBox();
			this.LabelTarifnummer = new System.Windows.Forms.Label();
			this.TextBoxTarifnummer = new System.Windows.Forms.TextBox();
			this.LabelUrsprung = new System.Windows.Forms.Label();
			this.TextBoxUrsprung = new System.Windows.Forms.TextBox();
			this.LabelGewicht = new System.Windows.Forms.Label();
			this.TextBoxGewicht = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelMindestbestand = new System.Windows.Forms.Label();
			this.TextBoxMindestbestand = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelHöchstbestand = new System.Windows.Forms.Label();
			this.TextBoxHöchstbestand = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelPreisliste = new System.Windows.Forms.Label();
			this.ComboBoxPreisliste = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelPreislistePreis = new System.Windows.Forms.Label();
			this.TextBoxPreislistePreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelPreislisteMenge = new System.Windows.Forms.Label();
			this.TextBoxPreislisteMenge = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelGültigAb = new System.Windows.Forms.Label();
			this.DateTimePickerGültigAb = new System.Windows.Forms.DateTimePicker();
			this.LabelAbMenge = new System.Windows.Forms.Label();
			this.LabelStaffelpreis = new System.Windows.Forms.Label();
			this.LabelAbMenge2 = new System.Windows.Forms.Label();
			this.LabelStaffelpreis2 = new System.Windows.Forms.Label();
			this.TextBoxAbMenge1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis1 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis2 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis3 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis4 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis5 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge6 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis6 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge7 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis7 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge8 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis8 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge9 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis9 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAbMenge10 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreis10 = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelLieferant = new System.Windows.Forms.Label();
			this.TextBoxLieferant = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.ListBoxLieferanten = new System.Windows.Forms.ListBox();
			this.LabelLieferantArtikelnummer = new System.Windows.Forms.Label();
			this.TextBoxLieferantArtikelnummer = new System.Windows.Forms.TextBox();
			this.LabelLieferantBezeichnung = new System.Windows.Forms.Label();
			this.TextBoxLieferantBezeichnung = new System.Windows.Forms.TextBox();
			this.LabelLieferantPreis = new System.Windows.Forms.Label();
			this.TextBoxLieferantPreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelLieferantWährung = new System.Windows.Forms.Label();
			this.ComboBoxLieferantWährung = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelEinkaufsfaktor = new System.Windows.Forms.Label();
			this.TextBoxEinkaufsfaktor = new Teslab.DoubleTextBox.DoubleTextBox();
			this.CheckBoxAktiv = new System.Windows.Forms.CheckBox();
			this.CheckBoxLagerartikel = new System.Windows.Forms.CheckBox();
			this.CheckBoxHersteller = new System.Windows.Forms.CheckBox();
			this.CheckBoxTeillieferung = new System.Windows.Forms.CheckBox();
			this.CheckBoxRückstand = new System.Windows.Forms.CheckBox();
			this.CheckBoxSeriennummer = new System.Windows.Forms.CheckBox();
			this.CheckBoxEtikettendruck = new System.Windows.Forms.CheckBox();
			this.CheckBoxRabatt = new System.Windows.Forms.CheckBox();
			this.CheckBoxInternetartikel = new System.Windows.Forms.CheckBox();
			this.CheckBoxEinzelstückVerwaltung = new System.Windows.Forms.CheckBox();
			this.CheckBoxBNVerkaufspreis = new System.Windows.Forms.CheckBox();
			this.CheckBoxBNEinkaufspreis = new System.Windows.Forms.CheckBox();
			this.LabelSprache = new System.Windows.Forms.Label();
			this.ComboBoxSprache = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelSpracheBezeichnung = new System.Windows.Forms.Label();
			this.TextBoxSpracheBezeichnung = new System.Windows.Forms.TextBox();
			this.LabelSpracheVerpackungseinheit = new System.Windows.Forms.Label();
			this.TextBoxSpracheVerpackungseinheit = new System.Windows.Forms.TextBox();
			this.LabelSpracheVerrechnungseinheit = new System.Windows.Forms.Label();
			this.TextBoxSpracheVerrechnungseinheit = new System.Windows.Forms.TextBox();
			this.LabelMaterialart = new System.Windows.Forms.Label();
			this.ComboBoxMaterialart = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelOberfläche = new System.Windows.Forms.Label();
			this.ComboBoxOberfläche = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelAbriebgruppe = new System.Windows.Forms.Label();
			this.ComboBoxAbriebgruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelGiftklasse = new System.Windows.Forms.Label();
			this.TextBoxGiftklasse = new System.Windows.Forms.TextBox();
			this.CheckBoxFrostbeständig = new System.Windows.Forms.CheckBox();
			this.Panel.SuspendLayout();
			this.TabControlMasken.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel: Suche und Mengen
			// 
			this.Panel.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelArtikelnummer, this.TextBoxArtikelnummer, this.LabelArtikelcodeSuche, this.TextBoxArtikelCode, this.LabelEAN, this.TextBoxEAN,
				this.LabelBestand, this.TextBoxBestand, this.LabelInBestellung, this.TextBoxInBestellung, this.LabelRückstandMenge, this.TextBoxRückstandMenge,
				this.LabelBestellt, this.TextBoxBestellt, this.LabelGeliefert, this.TextBoxGeliefert});
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(720, 64);
			this.Panel.TabIndex = 0;
			this.LabelArtikelnummer.Location = new System.Drawing.Point(8, 8);
			this.LabelArtikelnummer.Name = "LabelArtikelnummer";
			this.LabelArtikelnummer.Size = new System.Drawing.Size(72, 20);
			this.LabelArtikelnummer.Text = "Artikel-Nr.";
			this.TextBoxArtikelnummer.Location = new System.Drawing.Point(80, 8);
			this.TextBoxArtikelnummer.Name = "TextBoxArtikelnummer";
			this.TextBoxArtikelnummer.Size = new System.Drawing.Size(96, 20);
			this.TextBoxArtikelnummer.TabIndex = 0;
			this.TextBoxArtikelnummer.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelnummer_ArtikelChanged);
			this.LabelArtikelcodeSuche.Location = new System.Drawing.Point(192, 8);
			this.LabelArtikelcodeSuche.Name = "LabelArtikelcodeSuche";
			this.LabelArtikelcodeSuche.Size = new System.Drawing.Size(72, 20);
			this.LabelArtikelcodeSuche.Text = "Artikelcode";
			this.TextBoxArtikelCode.Location = new System.Drawing.Point(264, 8);
			this.TextBoxArtikelCode.Name = "TextBoxArtikelCode";
			this.TextBoxArtikelCode.Size = new System.Drawing.Size(168, 20);
			this.TextBoxArtikelCode.TabIndex = 1;
			this.TextBoxArtikelCode.ArtikelChanged += new System.EventHandler(this.TextBoxArtikelCode_ArtikelChanged);
			this.LabelEAN.Location = new System.Drawing.Point(448, 8);
			this.LabelEAN.Name = "LabelEAN";
			this.LabelEAN.Size = new System.Drawing.Size(72, 20);
			this.LabelEAN.Text = "EAN-Nummer";
			this.TextBoxEAN.Location = new System.Drawing.Point(520, 8);
			this.TextBoxEAN.MaxLength = 20;
			this.TextBoxEAN.Name = "TextBoxEAN";
			this.TextBoxEAN.Size = new System.Drawing.Size(184, 20);
			this.TextBoxEAN.TabIndex = 2;
			this.TextBoxEAN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxEAN_KeyDown);
			this.LabelBestand.Location = new System.Drawing.Point(8, 36);
			this.LabelBestand.Name = "LabelBestand";
			this.LabelBestand.Size = new System.Drawing.Size(56, 20);
			this.LabelBestand.Text = "Bestand";
			this.TextBoxBestand.Decimal = 2;
			this.TextBoxBestand.Location = new System.Drawing.Point(64, 36);
			this.TextBoxBestand.Name = "TextBoxBestand";
			this.TextBoxBestand.ReadOnly = true;
			this.TextBoxBestand.Size = new System.Drawing.Size(72, 20);
			this.TextBoxBestand.TabStop = false;
			this.LabelInBestellung.Location = new System.Drawing.Point(144, 36);
			this.LabelInBestellung.Name = "LabelInBestellung";
			this.LabelInBestellung.Size = new System.Drawing.Size(80, 20);
			this.LabelInBestellung.Text = "In Bestellung";
			this.TextBoxInBestellung.Decimal = 2;
			this.TextBoxInBestellung.Location = new System.Drawing.Point(224, 36);
			this.TextBoxInBestellung.Name = "TextBoxInBestellung";
			this.TextBoxInBestellung.ReadOnly = true;
			this.TextBoxInBestellung.Size = new System.Drawing.Size(72, 20);
			this.TextBoxInBestellung.TabStop = false;
			this.LabelRückstandMenge.Location = new System.Drawing.Point(304, 36);
			this.LabelRückstandMenge.Name = "LabelRückstandMenge";
			this.LabelRückstandMenge.Size = new System.Drawing.Size(64, 20);
			this.LabelRückstandMenge.Text = "Rückstand";
			this.TextBoxRückstandMenge.Decimal = 2;
			this.TextBoxRückstandMenge.Location = new System.Drawing.Point(368, 36);
			this.TextBoxRückstandMenge.Name = "TextBoxRückstandMenge";
			this.TextBoxRückstandMenge.ReadOnly = true;
			this.TextBoxRückstandMenge.Size = new System.Drawing.Size(72, 20);
			this.TextBoxRückstandMenge.TabStop = false;
			this.LabelBestellt.Location = new System.Drawing.Point(448, 36);
			this.LabelBestellt.Name = "LabelBestellt";
			this.LabelBestellt.Size = new System.Drawing.Size(56, 20);
			this.LabelBestellt.Text = "Bestellt";
			this.TextBoxBestellt.Decimal = 2;
			this.TextBoxBestellt.Location = new System.Drawing.Point(504, 36);
			this.TextBoxBestellt.Name = "TextBoxBestellt";
			this.TextBoxBestellt.ReadOnly = true;
			this.TextBoxBestellt.Size = new System.Drawing.Size(72, 20);
			this.TextBoxBestellt.TabStop = false;
			this.LabelGeliefert.Location = new System.Drawing.Point(584, 36);
			this.LabelGeliefert.Name = "LabelGeliefert";
			this.LabelGeliefert.Size = new System.Drawing.Size(56, 20);
			this.LabelGeliefert.Text = "Geliefert";
			this.TextBoxGeliefert.Decimal = 2;
			this.TextBoxGeliefert.Location = new System.Drawing.Point(640, 36);
			this.TextBoxGeliefert.Name = "TextBoxGeliefert";
			this.TextBoxGeliefert.ReadOnly = true;
			this.TextBoxGeliefert.Size = new System.Drawing.Size(64, 20);
			this.TextBoxGeliefert.TabStop = false;
			// 
			// TabControlMasken: eine Seite je ArtikelControlControlMaske
			// 
			this.TabControlMasken.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.TabPageArtikeldaten, this.TabPageZusatzdaten, this.TabPagePreislisten, this.TabPageStaffelpreise, this.TabPageEinkaufspreise,
				this.TabPageDiverseKennzeichen, this.TabPageFremdsprachen, this.TabPageIndividuelleZusatzdaten, this.TabPageBemerkungen});
			this.TabControlMasken.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControlMasken.Name = "TabControlMasken";
			this.TabControlMasken.SelectedIndex = 0;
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
			this.TabPageDiverseKennzeichen.Text = "Diverse Kennzeichen";
			this.TabPageFremdsprachen.Name = "TabPageFremdsprachen";
			this.TabPageFremdsprachen.Text = "Fremdsprachen";
			this.TabPageIndividuelleZusatzdaten.Name = "TabPageIndividuelleZusatzdaten";
			this.TabPageIndividuelleZusatzdaten.Text = "Individuelle Zusatzdaten";
			this.TabPageBemerkungen.Name = "TabPageBemerkungen";
			this.TabPageBemerkungen.Text = "Bemerkungen";
			// 
			// TabPageArtikeldaten
			// 
			this.TabPageArtikeldaten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelMatchCode, this.TextBoxMatchCode, this.LabelBezeichnung, this.TextBoxBezeichnung, this.LabelArtikelcode, this.TextBoxArtikelcodeWert,
				this.LabelWarengruppe, this.ComboBoxWarengruppe, this.LabelLager, this.ComboBoxLager, this.LabelLagerplatz, this.TextBoxLagerplatz,
				this.LabelVerpackungsmenge, this.TextBoxVerpackungsmenge, this.ComboBoxVerpackungsmengeEinheit,
				this.LabelVerrechnungsmenge, this.TextBoxVerrechnungsmenge, this.ComboBoxVerrechnungsmengeEinheit, this.LabelText, this.ComboBoxText,
				this.LabelVerkaufspreis, this.TextBoxVerkaufspreis, this.LabelEinkaufspreis, this.TextBoxEinkaufspreis, this.LabelEinstandspreis, this.TextBoxEinstandspreis,
				this.LabelWährung, this.ComboBoxWährung, this.LabelUmsatzsteuerschlüssel, this.ComboBoxUmsatzsteuerschlüssel,
				this.LabelErlöskonto, this.ComboBoxErlöskonto, this.LabelPreiscode, this.ComboBoxPreiscode});
			this.LabelMatchCode.Location = new System.Drawing.Point(8, 8);
			this.LabelMatchCode.Name = "LabelMatchCode";
			this.LabelMatchCode.Size = new System.Drawing.Size(112, 20);
			this.LabelMatchCode.Text = "Matchcode";
			this.TextBoxMatchCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextBoxMatchCode.Location = new System.Drawing.Point(120, 8);
			this.TextBoxMatchCode.MaxLength = 45;
			this.TextBoxMatchCode.Name = "TextBoxMatchCode";
			this.TextBoxMatchCode.Size = new System.Drawing.Size(200, 20);
			this.TextBoxMatchCode.TabIndex = 0;
			this.LabelBezeichnung.Location = new System.Drawing.Point(8, 32);
			this.LabelBezeichnung.Name = "LabelBezeichnung";
			this.LabelBezeichnung.Size = new System.Drawing.Size(112, 20);
			this.LabelBezeichnung.Text = "Bezeichnung";
			this.TextBoxBezeichnung.Location = new System.Drawing.Point(120, 32);
			this.TextBoxBezeichnung.MaxLength = 1000;
			this.TextBoxBezeichnung.Name = "TextBoxBezeichnung";
			this.TextBoxBezeichnung.Size = new System.Drawing.Size(264, 20);
			this.TextBoxBezeichnung.TabIndex = 1;
			this.LabelArtikelcode.Location = new System.Drawing.Point(8, 56);
			this.LabelArtikelcode.Name = "LabelArtikelcode";
			this.LabelArtikelcode.Size = new System.Drawing.Size(112, 20);
			this.LabelArtikelcode.Text = "Artikelcode";
			this.TextBoxArtikelcodeWert.Location = new System.Drawing.Point(120, 56);
			this.TextBoxArtikelcodeWert.MaxLength = 20;
			this.TextBoxArtikelcodeWert.Name = "TextBoxArtikelcodeWert";
			this.TextBoxArtikelcodeWert.Size = new System.Drawing.Size(160, 20);
			this.TextBoxArtikelcodeWert.TabIndex = 2;
			this.LabelWarengruppe.Location = new System.Drawing.Point(8, 80);
			this.LabelWarengruppe.Name = "LabelWarengruppe";
			this.LabelWarengruppe.Size = new System.Drawing.Size(112, 20);
			this.LabelWarengruppe.Text = "Warengruppe";
			this.ComboBoxWarengruppe.Location = new System.Drawing.Point(120, 80);
			this.ComboBoxWarengruppe.Name = "ComboBoxWarengruppe";
			this.ComboBoxWarengruppe.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxWarengruppe.TabIndex = 3;
			this.LabelLager.Location = new System.Drawing.Point(8, 104);
			this.LabelLager.Name = "LabelLager";
			this.LabelLager.Size = new System.Drawing.Size(112, 20);
			this.LabelLager.Text = "Lager";
			this.ComboBoxLager.Location = new System.Drawing.Point(120, 104);
			this.ComboBoxLager.Name = "ComboBoxLager";
			this.ComboBoxLager.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxLager.TabIndex = 4;
			this.LabelLagerplatz.Location = new System.Drawing.Point(8, 128);
			this.LabelLagerplatz.Name = "LabelLagerplatz";
			this.LabelLagerplatz.Size = new System.Drawing.Size(112, 20);
			this.LabelLagerplatz.Text = "Lagerplatz";
			this.TextBoxLagerplatz.Location = new System.Drawing.Point(120, 128);
			this.TextBoxLagerplatz.MaxLength = 6;
			this.TextBoxLagerplatz.Name = "TextBoxLagerplatz";
			this.TextBoxLagerplatz.Size = new System.Drawing.Size(80, 20);
			this.TextBoxLagerplatz.TabIndex = 5;
			this.LabelVerpackungsmenge.Location = new System.Drawing.Point(8, 152);
			this.LabelVerpackungsmenge.Name = "LabelVerpackungsmenge";
			this.LabelVerpackungsmenge.Size = new System.Drawing.Size(112, 20);
			this.LabelVerpackungsmenge.Text = "Verpackungsmenge";
			this.TextBoxVerpackungsmenge.Decimal = 2;
			this.TextBoxVerpackungsmenge.Location = new System.Drawing.Point(120, 152);
			this.TextBoxVerpackungsmenge.Name = "TextBoxVerpackungsmenge";
			this.TextBoxVerpackungsmenge.Size = new System.Drawing.Size(80, 20);
			this.TextBoxVerpackungsmenge.TabIndex = 6;
			this.ComboBoxVerpackungsmengeEinheit.Location = new System.Drawing.Point(208, 152);
			this.ComboBoxVerpackungsmengeEinheit.Name = "ComboBoxVerpackungsmengeEinheit";
			this.ComboBoxVerpackungsmengeEinheit.Size = new System.Drawing.Size(112, 21);
			this.ComboBoxVerpackungsmengeEinheit.TabIndex = 7;
			this.LabelVerrechnungsmenge.Location = new System.Drawing.Point(8, 176);
			this.LabelVerrechnungsmenge.Name = "LabelVerrechnungsmenge";
			this.LabelVerrechnungsmenge.Size = new System.Drawing.Size(112, 20);
			this.LabelVerrechnungsmenge.Text = "Verrechnungsmenge";
			this.TextBoxVerrechnungsmenge.Decimal = 2;
			this.TextBoxVerrechnungsmenge.Location = new System.Drawing.Point(120, 176);
			this.TextBoxVerrechnungsmenge.Name = "TextBoxVerrechnungsmenge";
			this.TextBoxVerrechnungsmenge.Size = new System.Drawing.Size(80, 20);
			this.TextBoxVerrechnungsmenge.TabIndex = 8;
			this.ComboBoxVerrechnungsmengeEinheit.Location = new System.Drawing.Point(208, 176);
			this.ComboBoxVerrechnungsmengeEinheit.Name = "ComboBoxVerrechnungsmengeEinheit";
			this.ComboBoxVerrechnungsmengeEinheit.Size = new System.Drawing.Size(112, 21);
			this.ComboBoxVerrechnungsmengeEinheit.TabIndex = 9;
			this.LabelText.Location = new System.Drawing.Point(8, 208);
			this.LabelText.Name = "LabelText";
			this.LabelText.Size = new System.Drawing.Size(112, 20);
			this.LabelText.Text = "Textbaustein";
			this.ComboBoxText.Location = new System.Drawing.Point(120, 208);
			this.ComboBoxText.Name = "ComboBoxText";
			this.ComboBoxText.Size = new System.Drawing.Size(504, 24);
			this.ComboBoxText.TabIndex = 17;
			this.LabelVerkaufspreis.Location = new System.Drawing.Point(400, 8);
			this.LabelVerkaufspreis.Name = "LabelVerkaufspreis";
			this.LabelVerkaufspreis.Size = new System.Drawing.Size(104, 20);
			this.LabelVerkaufspreis.Text = "Verkaufspreis";
			this.TextBoxVerkaufspreis.Decimal = 2;
			this.TextBoxVerkaufspreis.Location = new System.Drawing.Point(504, 8);
			this.TextBoxVerkaufspreis.Name = "TextBoxVerkaufspreis";
			this.TextBoxVerkaufspreis.Size = new System.Drawing.Size(120, 20);
			this.TextBoxVerkaufspreis.TabIndex = 10;
			this.LabelEinkaufspreis.Location = new System.Drawing.Point(400, 32);
			this.LabelEinkaufspreis.Name = "LabelEinkaufspreis";
			this.LabelEinkaufspreis.Size = new System.Drawing.Size(104, 20);
			this.LabelEinkaufspreis.Text = "Einkaufspreis";
			this.TextBoxEinkaufspreis.Decimal = 2;
			this.TextBoxEinkaufspreis.Location = new System.Drawing.Point(504, 32);
			this.TextBoxEinkaufspreis.Name = "TextBoxEinkaufspreis";
			this.TextBoxEinkaufspreis.Size = new System.Drawing.Size(120, 20);
			this.TextBoxEinkaufspreis.TabIndex = 11;
			this.LabelEinstandspreis.Location = new System.Drawing.Point(400, 56);
			this.LabelEinstandspreis.Name = "LabelEinstandspreis";
			this.LabelEinstandspreis.Size = new System.Drawing.Size(104, 20);
			this.LabelEinstandspreis.Text = "Einstandspreis";
			this.TextBoxEinstandspreis.Decimal = 2;
			this.TextBoxEinstandspreis.Location = new System.Drawing.Point(504, 56);
			this.TextBoxEinstandspreis.Name = "TextBoxEinstandspreis";
			this.TextBoxEinstandspreis.Size = new System.Drawing.Size(120, 20);
			this.TextBoxEinstandspreis.TabIndex = 12;
			this.LabelWährung.Location = new System.Drawing.Point(400, 80);
			this.LabelWährung.Name = "LabelWährung";
			this.LabelWährung.Size = new System.Drawing.Size(104, 20);
			this.LabelWährung.Text = "Währung";
			this.ComboBoxWährung.Location = new System.Drawing.Point(504, 80);
			this.ComboBoxWährung.Name = "ComboBoxWährung";
			this.ComboBoxWährung.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxWährung.TabIndex = 13;
			this.LabelUmsatzsteuerschlüssel.Location = new System.Drawing.Point(400, 104);
			this.LabelUmsatzsteuerschlüssel.Name = "LabelUmsatzsteuerschlüssel";
			this.LabelUmsatzsteuerschlüssel.Size = new System.Drawing.Size(104, 20);
			this.LabelUmsatzsteuerschlüssel.Text = "Umsatzsteuer";
			this.ComboBoxUmsatzsteuerschlüssel.Location = new System.Drawing.Point(504, 104);
			this.ComboBoxUmsatzsteuerschlüssel.Name = "ComboBoxUmsatzsteuerschlüssel";
			this.ComboBoxUmsatzsteuerschlüssel.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxUmsatzsteuerschlüssel.TabIndex = 14;
			this.LabelErlöskonto.Location = new System.Drawing.Point(400, 128);
			this.LabelErlöskonto.Name = "LabelErlöskonto";
			this.LabelErlöskonto.Size = new System.Drawing.Size(104, 20);
			this.LabelErlöskonto.Text = "Erlöskonto";
			this.ComboBoxErlöskonto.Location = new System.Drawing.Point(504, 128);
			this.ComboBoxErlöskonto.Name = "ComboBoxErlöskonto";
			this.ComboBoxErlöskonto.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxErlöskonto.TabIndex = 15;
			this.LabelPreiscode.Location = new System.Drawing.Point(400, 152);
			this.LabelPreiscode.Name = "LabelPreiscode";
			this.LabelPreiscode.Size = new System.Drawing.Size(104, 20);
			this.LabelPreiscode.Text = "Preiscode";
			this.ComboBoxPreiscode.Location = new System.Drawing.Point(504, 152);
			this.ComboBoxPreiscode.Name = "ComboBoxPreiscode";
			this.ComboBoxPreiscode.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxPreiscode.TabIndex = 16;
			// 
			// TabPageZusatzdaten
			// 
			this.TabPageZusatzdaten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelEANNummer, this.TextBoxEANNummer, this.LabelTarifnummer, this.TextBoxTarifnummer, this.LabelUrsprung, this.TextBoxUrsprung,
				this.LabelGewicht, this.TextBoxGewicht, this.LabelMindestbestand, this.TextBoxMindestbestand, this.LabelHöchstbestand, this.TextBoxHöchstbestand});
			this.LabelEANNummer.Location = new System.Drawing.Point(8, 8);
			this.LabelEANNummer.Name = "LabelEANNummer";
			this.LabelEANNummer.Size = new System.Drawing.Size(112, 20);
			this.LabelEANNummer.Text = "EAN-Nummer";
			this.TextBoxEANNummer.Location = new System.Drawing.Point(120, 8);
			this.TextBoxEANNummer.MaxLength = 20;
			this.TextBoxEANNummer.Name = "TextBoxEANNummer";
			this.TextBoxEANNummer.Size = new System.Drawing.Size(160, 20);
			this.TextBoxEANNummer.TabIndex = 0;
			this.LabelTarifnummer.Location = new System.Drawing.Point(8, 32);
			this.LabelTarifnummer.Name = "LabelTarifnummer";
			this.LabelTarifnummer.Size = new System.Drawing.Size(112, 20);
			this.LabelTarifnummer.Text = "Zolltarifnummer";
			this.TextBoxTarifnummer.Location = new System.Drawing.Point(120, 32);
			this.TextBoxTarifnummer.MaxLength = 20;
			this.TextBoxTarifnummer.Name = "TextBoxTarifnummer";
			this.TextBoxTarifnummer.Size = new System.Drawing.Size(160, 20);
			this.TextBoxTarifnummer.TabIndex = 1;
			this.LabelUrsprung.Location = new System.Drawing.Point(8, 56);
			this.LabelUrsprung.Name = "LabelUrsprung";
			this.LabelUrsprung.Size = new System.Drawing.Size(112, 20);
			this.LabelUrsprung.Text = "Ursprung";
			this.TextBoxUrsprung.Location = new System.Drawing.Point(120, 56);
			this.TextBoxUrsprung.MaxLength = 20;
			this.TextBoxUrsprung.Name = "TextBoxUrsprung";
			this.TextBoxUrsprung.Size = new System.Drawing.Size(160, 20);
			this.TextBoxUrsprung.TabIndex = 2;
			this.LabelGewicht.Location = new System.Drawing.Point(400, 8);
			this.LabelGewicht.Name = "LabelGewicht";
			this.LabelGewicht.Size = new System.Drawing.Size(104, 20);
			this.LabelGewicht.Text = "Gewicht";
			this.TextBoxGewicht.Decimal = 3;
			this.TextBoxGewicht.Location = new System.Drawing.Point(504, 8);
			this.TextBoxGewicht.Name = "TextBoxGewicht";
			this.TextBoxGewicht.Size = new System.Drawing.Size(120, 20);
			this.TextBoxGewicht.TabIndex = 3;
			this.LabelMindestbestand.Location = new System.Drawing.Point(400, 32);
			this.LabelMindestbestand.Name = "LabelMindestbestand";
			this.LabelMindestbestand.Size = new System.Drawing.Size(104, 20);
			this.LabelMindestbestand.Text = "Mindestbestand";
			this.TextBoxMindestbestand.Decimal = 2;
			this.TextBoxMindestbestand.Location = new System.Drawing.Point(504, 32);
			this.TextBoxMindestbestand.Name = "TextBoxMindestbestand";
			this.TextBoxMindestbestand.Size = new System.Drawing.Size(120, 20);
			this.TextBoxMindestbestand.TabIndex = 4;
			this.LabelHöchstbestand.Location = new System.Drawing.Point(400, 56);
			this.LabelHöchstbestand.Name = "LabelHöchstbestand";
			this.LabelHöchstbestand.Size = new System.Drawing.Size(104, 20);
			this.LabelHöchstbestand.Text = "Höchstbestand";
			this.TextBoxHöchstbestand.Decimal = 2;
			this.TextBoxHöchstbestand.Location = new System.Drawing.Point(504, 56);
			this.TextBoxHöchstbestand.Name = "TextBoxHöchstbestand";
			this.TextBoxHöchstbestand.Size = new System.Drawing.Size(120, 20);
			this.TextBoxHöchstbestand.TabIndex = 5;
			// 
			// TabPagePreislisten
			// 
			this.TabPagePreislisten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelPreisliste, this.ComboBoxPreisliste, this.LabelPreislistePreis, this.TextBoxPreislistePreis,
				this.LabelPreislisteMenge, this.TextBoxPreislisteMenge, this.LabelGültigAb, this.DateTimePickerGültigAb});
			this.LabelPreisliste.Location = new System.Drawing.Point(8, 8);
			this.LabelPreisliste.Name = "LabelPreisliste";
			this.LabelPreisliste.Size = new System.Drawing.Size(112, 20);
			this.LabelPreisliste.Text = "Preisliste";
			this.ComboBoxPreisliste.Location = new System.Drawing.Point(120, 8);
			this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
			this.ComboBoxPreisliste.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxPreisliste.TabIndex = 0;
			this.ComboBoxPreisliste.SelectedKonstanteChanged += new System.EventHandler(this.ComboBoxPreisliste_SelectedKonstanteChanged);
			this.LabelPreislistePreis.Location = new System.Drawing.Point(8, 32);
			this.LabelPreislistePreis.Name = "LabelPreislistePreis";
			this.LabelPreislistePreis.Size = new System.Drawing.Size(112, 20);
			this.LabelPreislistePreis.Text = "Verkaufspreis";
			this.TextBoxPreislistePreis.Decimal = 2;
			this.TextBoxPreislistePreis.Location = new System.Drawing.Point(120, 32);
			this.TextBoxPreislistePreis.Name = "TextBoxPreislistePreis";
			this.TextBoxPreislistePreis.Size = new System.Drawing.Size(120, 20);
			this.TextBoxPreislistePreis.TabIndex = 1;
			this.LabelPreislisteMenge.Location = new System.Drawing.Point(8, 56);
			this.LabelPreislisteMenge.Name = "LabelPreislisteMenge";
			this.LabelPreislisteMenge.Size = new System.Drawing.Size(112, 20);
			this.LabelPreislisteMenge.Text = "Verrechnungsmenge";
			this.TextBoxPreislisteMenge.Decimal = 2;
			this.TextBoxPreislisteMenge.Location = new System.Drawing.Point(120, 56);
			this.TextBoxPreislisteMenge.Name = "TextBoxPreislisteMenge";
			this.TextBoxPreislisteMenge.Size = new System.Drawing.Size(120, 20);
			this.TextBoxPreislisteMenge.TabIndex = 2;
			this.LabelGültigAb.Location = new System.Drawing.Point(8, 80);
			this.LabelGültigAb.Name = "LabelGültigAb";
			this.LabelGültigAb.Size = new System.Drawing.Size(112, 20);
			this.LabelGültigAb.Text = "Gültig ab";
			this.DateTimePickerGültigAb.CustomFormat = "dddd dd.MM.yyyy";
			this.DateTimePickerGültigAb.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateTimePickerGültigAb.Location = new System.Drawing.Point(120, 80);
			this.DateTimePickerGültigAb.Name = "DateTimePickerGültigAb";
			this.DateTimePickerGültigAb.Size = new System.Drawing.Size(200, 20);
			this.DateTimePickerGültigAb.TabIndex = 3;
			// 
			// TabPageStaffelpreise: Staffel 1 bis 5 links, 6 bis 10 rechts
			// 
			this.TabPageStaffelpreise.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelAbMenge, this.LabelStaffelpreis, this.LabelAbMenge2, this.LabelStaffelpreis2,
				this.TextBoxAbMenge1, this.TextBoxPreis1, this.TextBoxAbMenge2, this.TextBoxPreis2, this.TextBoxAbMenge3, this.TextBoxPreis3,
				this.TextBoxAbMenge4, this.TextBoxPreis4, this.TextBoxAbMenge5, this.TextBoxPreis5, this.TextBoxAbMenge6, this.TextBoxPreis6,
				this.TextBoxAbMenge7, this.TextBoxPreis7, this.TextBoxAbMenge8, this.TextBoxPreis8, this.TextBoxAbMenge9, this.TextBoxPreis9,
				this.TextBoxAbMenge10, this.TextBoxPreis10});
			this.LabelAbMenge.Location = new System.Drawing.Point(8, 8);
			this.LabelAbMenge.Name = "LabelAbMenge";
			this.LabelAbMenge.Size = new System.Drawing.Size(104, 20);
			this.LabelAbMenge.Text = "ab Menge";
			this.LabelStaffelpreis.Location = new System.Drawing.Point(120, 8);
			this.LabelStaffelpreis.Name = "LabelStaffelpreis";
			this.LabelStaffelpreis.Size = new System.Drawing.Size(104, 20);
			this.LabelStaffelpreis.Text = "Preis";
			this.LabelAbMenge2.Location = new System.Drawing.Point(400, 8);
			this.LabelAbMenge2.Name = "LabelAbMenge2";
			this.LabelAbMenge2.Size = new System.Drawing.Size(104, 20);
			this.LabelAbMenge2.Text = "ab Menge";
			this.LabelStaffelpreis2.Location = new System.Drawing.Point(512, 8);
			this.LabelStaffelpreis2.Name = "LabelStaffelpreis2";
			this.LabelStaffelpreis2.Size = new System.Drawing.Size(104, 20);
			this.LabelStaffelpreis2.Text = "Preis";
			this.TextBoxAbMenge1.Decimal = 2;
			this.TextBoxAbMenge1.Location = new System.Drawing.Point(8, 32);
			this.TextBoxAbMenge1.Name = "TextBoxAbMenge1";
			this.TextBoxAbMenge1.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge1.TabIndex = 0;
			this.TextBoxPreis1.Decimal = 2;
			this.TextBoxPreis1.Location = new System.Drawing.Point(120, 32);
			this.TextBoxPreis1.Name = "TextBoxPreis1";
			this.TextBoxPreis1.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis1.TabIndex = 1;
			this.TextBoxAbMenge2.Decimal = 2;
			this.TextBoxAbMenge2.Location = new System.Drawing.Point(8, 56);
			this.TextBoxAbMenge2.Name = "TextBoxAbMenge2";
			this.TextBoxAbMenge2.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge2.TabIndex = 2;
			this.TextBoxPreis2.Decimal = 2;
			this.TextBoxPreis2.Location = new System.Drawing.Point(120, 56);
			this.TextBoxPreis2.Name = "TextBoxPreis2";
			this.TextBoxPreis2.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis2.TabIndex = 3;
			this.TextBoxAbMenge3.Decimal = 2;
			this.TextBoxAbMenge3.Location = new System.Drawing.Point(8, 80);
			this.TextBoxAbMenge3.Name = "TextBoxAbMenge3";
			this.TextBoxAbMenge3.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge3.TabIndex = 4;
			this.TextBoxPreis3.Decimal = 2;
			this.TextBoxPreis3.Location = new System.Drawing.Point(120, 80);
			this.TextBoxPreis3.Name = "TextBoxPreis3";
			this.TextBoxPreis3.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis3.TabIndex = 5;
			this.TextBoxAbMenge4.Decimal = 2;
			this.TextBoxAbMenge4.Location = new System.Drawing.Point(8, 104);
			this.TextBoxAbMenge4.Name = "TextBoxAbMenge4";
			this.TextBoxAbMenge4.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge4.TabIndex = 6;
			this.TextBoxPreis4.Decimal = 2;
			this.TextBoxPreis4.Location = new System.Drawing.Point(120, 104);
			this.TextBoxPreis4.Name = "TextBoxPreis4";
			this.TextBoxPreis4.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis4.TabIndex = 7;
			this.TextBoxAbMenge5.Decimal = 2;
			this.TextBoxAbMenge5.Location = new System.Drawing.Point(8, 128);
			this.TextBoxAbMenge5.Name = "TextBoxAbMenge5";
			this.TextBoxAbMenge5.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge5.TabIndex = 8;
			this.TextBoxPreis5.Decimal = 2;
			this.TextBoxPreis5.Location = new System.Drawing.Point(120, 128);
			this.TextBoxPreis5.Name = "TextBoxPreis5";
			this.TextBoxPreis5.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis5.TabIndex = 9;
			this.TextBoxAbMenge6.Decimal = 2;
			this.TextBoxAbMenge6.Location = new System.Drawing.Point(400, 32);
			this.TextBoxAbMenge6.Name = "TextBoxAbMenge6";
			this.TextBoxAbMenge6.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge6.TabIndex = 10;
			this.TextBoxPreis6.Decimal = 2;
			this.TextBoxPreis6.Location = new System.Drawing.Point(512, 32);
			this.TextBoxPreis6.Name = "TextBoxPreis6";
			this.TextBoxPreis6.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis6.TabIndex = 11;
			this.TextBoxAbMenge7.Decimal = 2;
			this.TextBoxAbMenge7.Location = new System.Drawing.Point(400, 56);
			this.TextBoxAbMenge7.Name = "TextBoxAbMenge7";
			this.TextBoxAbMenge7.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge7.TabIndex = 12;
			this.TextBoxPreis7.Decimal = 2;
			this.TextBoxPreis7.Location = new System.Drawing.Point(512, 56);
			this.TextBoxPreis7.Name = "TextBoxPreis7";
			this.TextBoxPreis7.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis7.TabIndex = 13;
			this.TextBoxAbMenge8.Decimal = 2;
			this.TextBoxAbMenge8.Location = new System.Drawing.Point(400, 80);
			this.TextBoxAbMenge8.Name = "TextBoxAbMenge8";
			this.TextBoxAbMenge8.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge8.TabIndex = 14;
			this.TextBoxPreis8.Decimal = 2;
			this.TextBoxPreis8.Location = new System.Drawing.Point(512, 80);
			this.TextBoxPreis8.Name = "TextBoxPreis8";
			this.TextBoxPreis8.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis8.TabIndex = 15;
			this.TextBoxAbMenge9.Decimal = 2;
			this.TextBoxAbMenge9.Location = new System.Drawing.Point(400, 104);
			this.TextBoxAbMenge9.Name = "TextBoxAbMenge9";
			this.TextBoxAbMenge9.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge9.TabIndex = 16;
			this.TextBoxPreis9.Decimal = 2;
			this.TextBoxPreis9.Location = new System.Drawing.Point(512, 104);
			this.TextBoxPreis9.Name = "TextBoxPreis9";
			this.TextBoxPreis9.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis9.TabIndex = 17;
			this.TextBoxAbMenge10.Decimal = 2;
			this.TextBoxAbMenge10.Location = new System.Drawing.Point(400, 128);
			this.TextBoxAbMenge10.Name = "TextBoxAbMenge10";
			this.TextBoxAbMenge10.Size = new System.Drawing.Size(104, 20);
			this.TextBoxAbMenge10.TabIndex = 18;
			this.TextBoxPreis10.Decimal = 2;
			this.TextBoxPreis10.Location = new System.Drawing.Point(512, 128);
			this.TextBoxPreis10.Name = "TextBoxPreis10";
			this.TextBoxPreis10.Size = new System.Drawing.Size(104, 20);
			this.TextBoxPreis10.TabIndex = 19;
			// 
			// TabPageEinkaufspreise: je Lieferant
			// 
			this.TabPageEinkaufspreise.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelLieferant, this.TextBoxLieferant, this.ListBoxLieferanten, this.LabelLieferantArtikelnummer, this.TextBoxLieferantArtikelnummer,
				this.LabelLieferantBezeichnung, this.TextBoxLieferantBezeichnung, this.LabelLieferantPreis, this.TextBoxLieferantPreis,
				this.LabelLieferantWährung, this.ComboBoxLieferantWährung, this.LabelEinkaufsfaktor, this.TextBoxEinkaufsfaktor});
			this.LabelLieferant.Location = new System.Drawing.Point(8, 8);
			this.LabelLieferant.Name = "LabelLieferant";
			this.LabelLieferant.Size = new System.Drawing.Size(112, 20);
			this.LabelLieferant.Text = "Lieferant";
			this.TextBoxLieferant.Location = new System.Drawing.Point(120, 8);
			this.TextBoxLieferant.Name = "TextBoxLieferant";
			this.TextBoxLieferant.Size = new System.Drawing.Size(80, 20);
			this.TextBoxLieferant.TabIndex = 0;
			this.TextBoxLieferant.KontaktChanged += new System.EventHandler(this.TextBoxLieferant_KontaktChanged);
			this.ListBoxLieferanten.Location = new System.Drawing.Point(400, 8);
			this.ListBoxLieferanten.Name = "ListBoxLieferanten";
			this.ListBoxLieferanten.Size = new System.Drawing.Size(224, 134);
			this.ListBoxLieferanten.TabIndex = 6;
			this.ListBoxLieferanten.SelectedIndexChanged += new System.EventHandler(this.ListBoxLieferanten_SelectedIndexChanged);
			this.LabelLieferantArtikelnummer.Location = new System.Drawing.Point(8, 32);
			this.LabelLieferantArtikelnummer.Name = "LabelLieferantArtikelnummer";
			this.LabelLieferantArtikelnummer.Size = new System.Drawing.Size(112, 20);
			this.LabelLieferantArtikelnummer.Text = "Artikel-Nr.";
			this.TextBoxLieferantArtikelnummer.Location = new System.Drawing.Point(120, 32);
			this.TextBoxLieferantArtikelnummer.MaxLength = 20;
			this.TextBoxLieferantArtikelnummer.Name = "TextBoxLieferantArtikelnummer";
			this.TextBoxLieferantArtikelnummer.Size = new System.Drawing.Size(160, 20);
			this.TextBoxLieferantArtikelnummer.TabIndex = 1;
			this.LabelLieferantBezeichnung.Location = new System.Drawing.Point(8, 56);
			this.LabelLieferantBezeichnung.Name = "LabelLieferantBezeichnung";
			this.LabelLieferantBezeichnung.Size = new System.Drawing.Size(112, 20);
			this.LabelLieferantBezeichnung.Text = "Bezeichnung";
			this.TextBoxLieferantBezeichnung.Location = new System.Drawing.Point(120, 56);
			this.TextBoxLieferantBezeichnung.Name = "TextBoxLieferantBezeichnung";
			this.TextBoxLieferantBezeichnung.Size = new System.Drawing.Size(264, 20);
			this.TextBoxLieferantBezeichnung.TabIndex = 2;
			this.LabelLieferantPreis.Location = new System.Drawing.Point(8, 80);
			this.LabelLieferantPreis.Name = "LabelLieferantPreis";
			this.LabelLieferantPreis.Size = new System.Drawing.Size(112, 20);
			this.LabelLieferantPreis.Text = "Einkaufspreis";
			this.TextBoxLieferantPreis.Decimal = 2;
			this.TextBoxLieferantPreis.Location = new System.Drawing.Point(120, 80);
			this.TextBoxLieferantPreis.Name = "TextBoxLieferantPreis";
			this.TextBoxLieferantPreis.Size = new System.Drawing.Size(120, 20);
			this.TextBoxLieferantPreis.TabIndex = 3;
			this.LabelLieferantWährung.Location = new System.Drawing.Point(8, 104);
			this.LabelLieferantWährung.Name = "LabelLieferantWährung";
			this.LabelLieferantWährung.Size = new System.Drawing.Size(112, 20);
			this.LabelLieferantWährung.Text = "Währung";
			this.ComboBoxLieferantWährung.Location = new System.Drawing.Point(120, 104);
			this.ComboBoxLieferantWährung.Name = "ComboBoxLieferantWährung";
			this.ComboBoxLieferantWährung.Size = new System.Drawing.Size(120, 21);
			this.ComboBoxLieferantWährung.TabIndex = 4;
			this.LabelEinkaufsfaktor.Location = new System.Drawing.Point(8, 128);
			this.LabelEinkaufsfaktor.Name = "LabelEinkaufsfaktor";
			this.LabelEinkaufsfaktor.Size = new System.Drawing.Size(112, 20);
			this.LabelEinkaufsfaktor.Text = "Einkaufsfaktor";
			this.TextBoxEinkaufsfaktor.Decimal = 4;
			this.TextBoxEinkaufsfaktor.Location = new System.Drawing.Point(120, 128);
			this.TextBoxEinkaufsfaktor.Name = "TextBoxEinkaufsfaktor";
			this.TextBoxEinkaufsfaktor.Size = new System.Drawing.Size(120, 20);
			this.TextBoxEinkaufsfaktor.TabIndex = 5;
			// 
			// TabPageDiverseKennzeichen
			// 
			this.TabPageDiverseKennzeichen.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.CheckBoxAktiv, this.CheckBoxLagerartikel, this.CheckBoxHersteller, this.CheckBoxTeillieferung, this.CheckBoxRückstand, this.CheckBoxSeriennummer,
				this.CheckBoxEtikettendruck, this.CheckBoxRabatt, this.CheckBoxInternetartikel, this.CheckBoxEinzelstückVerwaltung, this.CheckBoxBNVerkaufspreis, this.CheckBoxBNEinkaufspreis});
			this.CheckBoxAktiv.Location = new System.Drawing.Point(8, 8);
			this.CheckBoxAktiv.Name = "CheckBoxAktiv";
			this.CheckBoxAktiv.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxAktiv.TabIndex = 0;
			this.CheckBoxAktiv.Text = "Aktiv";
			this.CheckBoxLagerartikel.Location = new System.Drawing.Point(8, 32);
			this.CheckBoxLagerartikel.Name = "CheckBoxLagerartikel";
			this.CheckBoxLagerartikel.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxLagerartikel.TabIndex = 1;
			this.CheckBoxLagerartikel.Text = "Lagerartikel";
			this.CheckBoxHersteller.Location = new System.Drawing.Point(8, 56);
			this.CheckBoxHersteller.Name = "CheckBoxHersteller";
			this.CheckBoxHersteller.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxHersteller.TabIndex = 2;
			this.CheckBoxHersteller.Text = "Eigenproduktion";
			this.CheckBoxTeillieferung.Location = new System.Drawing.Point(8, 80);
			this.CheckBoxTeillieferung.Name = "CheckBoxTeillieferung";
			this.CheckBoxTeillieferung.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxTeillieferung.TabIndex = 3;
			this.CheckBoxTeillieferung.Text = "Teillieferung erlaubt";
			this.CheckBoxRückstand.Location = new System.Drawing.Point(8, 104);
			this.CheckBoxRückstand.Name = "CheckBoxRückstand";
			this.CheckBoxRückstand.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxRückstand.TabIndex = 4;
			this.CheckBoxRückstand.Text = "Rückstand führen";
			this.CheckBoxSeriennummer.Location = new System.Drawing.Point(8, 128);
			this.CheckBoxSeriennummer.Name = "CheckBoxSeriennummer";
			this.CheckBoxSeriennummer.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxSeriennummer.TabIndex = 5;
			this.CheckBoxSeriennummer.Text = "Seriennummer";
			this.CheckBoxEtikettendruck.Location = new System.Drawing.Point(400, 8);
			this.CheckBoxEtikettendruck.Name = "CheckBoxEtikettendruck";
			this.CheckBoxEtikettendruck.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxEtikettendruck.TabIndex = 6;
			this.CheckBoxEtikettendruck.Text = "Etikettendruck";
			this.CheckBoxRabatt.Location = new System.Drawing.Point(400, 32);
			this.CheckBoxRabatt.Name = "CheckBoxRabatt";
			this.CheckBoxRabatt.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxRabatt.TabIndex = 7;
			this.CheckBoxRabatt.Text = "Rabattfähig";
			this.CheckBoxInternetartikel.Location = new System.Drawing.Point(400, 56);
			this.CheckBoxInternetartikel.Name = "CheckBoxInternetartikel";
			this.CheckBoxInternetartikel.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxInternetartikel.TabIndex = 8;
			this.CheckBoxInternetartikel.Text = "Internetartikel";
			this.CheckBoxEinzelstückVerwaltung.Location = new System.Drawing.Point(400, 80);
			this.CheckBoxEinzelstückVerwaltung.Name = "CheckBoxEinzelstückVerwaltung";
			this.CheckBoxEinzelstückVerwaltung.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxEinzelstückVerwaltung.TabIndex = 9;
			this.CheckBoxEinzelstückVerwaltung.Text = "Einzelstückverwaltung";
			this.CheckBoxBNVerkaufspreis.Location = new System.Drawing.Point(400, 104);
			this.CheckBoxBNVerkaufspreis.Name = "CheckBoxBNVerkaufspreis";
			this.CheckBoxBNVerkaufspreis.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxBNVerkaufspreis.TabIndex = 10;
			this.CheckBoxBNVerkaufspreis.Text = "Verkaufspreis brutto";
			this.CheckBoxBNEinkaufspreis.Location = new System.Drawing.Point(400, 128);
			this.CheckBoxBNEinkaufspreis.Name = "CheckBoxBNEinkaufspreis";
			this.CheckBoxBNEinkaufspreis.Size = new System.Drawing.Size(240, 20);
			this.CheckBoxBNEinkaufspreis.TabIndex = 11;
			this.CheckBoxBNEinkaufspreis.Text = "Einkaufspreis brutto";
			// 
			// TabPageFremdsprachen: je Sprache
			// 
			this.TabPageFremdsprachen.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelSprache, this.ComboBoxSprache, this.LabelSpracheBezeichnung, this.TextBoxSpracheBezeichnung,
				this.LabelSpracheVerpackungseinheit, this.TextBoxSpracheVerpackungseinheit, this.LabelSpracheVerrechnungseinheit, this.TextBoxSpracheVerrechnungseinheit});
			this.LabelSprache.Location = new System.Drawing.Point(8, 8);
			this.LabelSprache.Name = "LabelSprache";
			this.LabelSprache.Size = new System.Drawing.Size(112, 20);
			this.LabelSprache.Text = "Sprache";
			this.ComboBoxSprache.Location = new System.Drawing.Point(120, 8);
			this.ComboBoxSprache.Name = "ComboBoxSprache";
			this.ComboBoxSprache.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxSprache.TabIndex = 0;
			this.ComboBoxSprache.SelectedKonstanteChanged += new System.EventHandler(this.ComboBoxSprache_SelectedKonstanteChanged);
			this.LabelSpracheBezeichnung.Location = new System.Drawing.Point(8, 32);
			this.LabelSpracheBezeichnung.Name = "LabelSpracheBezeichnung";
			this.LabelSpracheBezeichnung.Size = new System.Drawing.Size(112, 20);
			this.LabelSpracheBezeichnung.Text = "Bezeichnung";
			this.TextBoxSpracheBezeichnung.Location = new System.Drawing.Point(120, 32);
			this.TextBoxSpracheBezeichnung.Multiline = true;
			this.TextBoxSpracheBezeichnung.Name = "TextBoxSpracheBezeichnung";
			this.TextBoxSpracheBezeichnung.Size = new System.Drawing.Size(504, 64);
			this.TextBoxSpracheBezeichnung.TabIndex = 1;
			this.LabelSpracheVerpackungseinheit.Location = new System.Drawing.Point(8, 104);
			this.LabelSpracheVerpackungseinheit.Name = "LabelSpracheVerpackungseinheit";
			this.LabelSpracheVerpackungseinheit.Size = new System.Drawing.Size(112, 20);
			this.LabelSpracheVerpackungseinheit.Text = "Verpackungseinheit";
			this.TextBoxSpracheVerpackungseinheit.Location = new System.Drawing.Point(120, 104);
			this.TextBoxSpracheVerpackungseinheit.MaxLength = 20;
			this.TextBoxSpracheVerpackungseinheit.Name = "TextBoxSpracheVerpackungseinheit";
			this.TextBoxSpracheVerpackungseinheit.Size = new System.Drawing.Size(120, 20);
			this.TextBoxSpracheVerpackungseinheit.TabIndex = 2;
			this.LabelSpracheVerrechnungseinheit.Location = new System.Drawing.Point(8, 128);
			this.LabelSpracheVerrechnungseinheit.Name = "LabelSpracheVerrechnungseinheit";
			this.LabelSpracheVerrechnungseinheit.Size = new System.Drawing.Size(112, 20);
			this.LabelSpracheVerrechnungseinheit.Text = "Verrechnungseinheit";
			this.TextBoxSpracheVerrechnungseinheit.Location = new System.Drawing.Point(120, 128);
			this.TextBoxSpracheVerrechnungseinheit.MaxLength = 20;
			this.TextBoxSpracheVerrechnungseinheit.Name = "TextBoxSpracheVerrechnungseinheit";
			this.TextBoxSpracheVerrechnungseinheit.Size = new System.Drawing.Size(120, 20);
			this.TextBoxSpracheVerrechnungseinheit.TabIndex = 3;
			// 
			// TabPageIndividuelleZusatzdaten
			// 
			this.TabPageIndividuelleZusatzdaten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelMaterialart, this.ComboBoxMaterialart, this.LabelOberfläche, this.ComboBoxOberfläche, this.LabelAbriebgruppe, this.ComboBoxAbriebgruppe,
				this.LabelGiftklasse, this.TextBoxGiftklasse, this.CheckBoxFrostbeständig});
			this.LabelMaterialart.Location = new System.Drawing.Point(8, 8);
			this.LabelMaterialart.Name = "LabelMaterialart";
			this.LabelMaterialart.Size = new System.Drawing.Size(112, 20);
			this.LabelMaterialart.Text = "Materialart";
			this.ComboBoxMaterialart.Location = new System.Drawing.Point(120, 8);
			this.ComboBoxMaterialart.Name = "ComboBoxMaterialart";
			this.ComboBoxMaterialart.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxMaterialart.TabIndex = 0;
			this.LabelOberfläche.Location = new System.Drawing.Point(8, 32);
			this.LabelOberfläche.Name = "LabelOberfläche";
			this.LabelOberfläche.Size = new System.Drawing.Size(112, 20);
			this.LabelOberfläche.Text = "Oberfläche";
			this.ComboBoxOberfläche.Location = new System.Drawing.Point(120, 32);
			this.ComboBoxOberfläche.Name = "ComboBoxOberfläche";
			this.ComboBoxOberfläche.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxOberfläche.TabIndex = 1;
			this.LabelAbriebgruppe.Location = new System.Drawing.Point(8, 56);
			this.LabelAbriebgruppe.Name = "LabelAbriebgruppe";
			this.LabelAbriebgruppe.Size = new System.Drawing.Size(112, 20);
			this.LabelAbriebgruppe.Text = "Abriebgruppe";
			this.ComboBoxAbriebgruppe.Location = new System.Drawing.Point(120, 56);
			this.ComboBoxAbriebgruppe.Name = "ComboBoxAbriebgruppe";
			this.ComboBoxAbriebgruppe.Size = new System.Drawing.Size(200, 21);
			this.ComboBoxAbriebgruppe.TabIndex = 2;
			this.LabelGiftklasse.Location = new System.Drawing.Point(8, 80);
			this.LabelGiftklasse.Name = "LabelGiftklasse";
			this.LabelGiftklasse.Size = new System.Drawing.Size(112, 20);
			this.LabelGiftklasse.Text = "Giftklasse";
			this.TextBoxGiftklasse.Location = new System.Drawing.Point(120, 80);
			this.TextBoxGiftklasse.MaxLength = 10;
			this.TextBoxGiftklasse.Name = "TextBoxGiftklasse";
			this.TextBoxGiftklasse.Size = new System.Drawing.Size(80, 20);
			this.TextBoxGiftklasse.TabIndex = 3;
			this.CheckBoxFrostbeständig.Location = new System.Drawing.Point(120, 104);
			this.CheckBoxFrostbeständig.Name = "CheckBoxFrostbeständig";
			this.CheckBoxFrostbeständig.Size = new System.Drawing.Size(200, 20);
			this.CheckBoxFrostbeständig.TabIndex = 4;
			this.CheckBoxFrostbeständig.Text = "Frostbeständig";
			// 
			// ArtikelControl
			// 
			this.Controls.Add(this.TabControlMasken);
			this.Controls.Add(this.Panel);
			this.HeaderText = "Artikel";
			this.Name = "ArtikelControl";
			this.ProgID = "S200:";
			this.Size = new System.Drawing.Size(720, 528);
			this.Panel.ResumeLayout(false);
			this.TabControlMasken.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Datenbindung
		public override bool BindToData()
		{
			if (_AktuellerArtikel == null || _AktuellerArtikel.Empty)
				return false;

			ArtikelItem artikel = (ArtikelItem)_AktuellerArtikel;
			TextBoxMatchCode.DataBindings.Add("Text", artikel, "MatchCode");
			TextBoxBezeichnung.DataBindings.Add("Text", artikel, "Bezeichnung");
			TextBoxArtikelcodeWert.DataBindings.Add("Text", artikel, "ArtikelCode");
			ComboBoxWarengruppe.DataBindings.Add("SelectedKonstante", artikel, "Warengruppe");
			ComboBoxLager.DataBindings.Add("SelectedKonstante", artikel, "Lager");
			TextBoxLagerplatz.DataBindings.Add("Text", artikel, "Lagerplatz");
			TextBoxVerpackungsmenge.DataBindings.Add("Value", artikel, "Verpackungsmenge");
			ComboBoxVerpackungsmengeEinheit.DataBindings.Add("SelectedKonstante", artikel, "VerpackungsmengeEinheit");
			TextBoxVerrechnungsmenge.DataBindings.Add("Value", artikel, "Verrechnungsmenge");
			ComboBoxVerrechnungsmengeEinheit.DataBindings.Add("SelectedKonstante", artikel, "VerrechnungsmengeEinheit");
			ComboBoxText.DataBindings.Add("SelectedTextbaustein", artikel, "Text");
			TextBoxVerkaufspreis.DataBindings.Add("Value", artikel, "Verkaufspreis");
			TextBoxEinkaufspreis.DataBindings.Add("Value", artikel, "Einkaufspreis");
			TextBoxEinstandspreis.DataBindings.Add("Value", artikel, "Einstandspreis");
			ComboBoxWährung.DataBindings.Add("SelectedKonstante", artikel, "Währung");
			ComboBoxUmsatzsteuerschlüssel.DataBindings.Add("SelectedKonstante", artikel, "Umsatzsteuerschlüssel");
			ComboBoxErlöskonto.DataBindings.Add("SelectedKonstante", artikel, "Erlöskonto");
			ComboBoxPreiscode.DataBindings.Add("SelectedKonstante", artikel, "Preiscode");

			CheckBoxAktiv.DataBindings.Add("Checked", artikel, "Aktiv");
			CheckBoxLagerartikel.DataBindings.Add("Checked", artikel, "Lagerartikel");
			CheckBoxHersteller.DataBindings.Add("Checked", artikel, "Hersteller");
			CheckBoxTeillieferung.DataBindings.Add("Checked", artikel, "Teillieferung");
			CheckBoxRückstand.DataBindings.Add("Checked", artikel, "Rückstand");
			CheckBoxSeriennummer.DataBindings.Add("Checked", artikel, "Seriennummer");
			CheckBoxEtikettendruck.DataBindings.Add("Checked", artikel, "Etikettendruck");
			CheckBoxRabatt.DataBindings.Add("Checked", artikel, "Rabatt");
			CheckBoxInternetartikel.DataBindings.Add("Checked", artikel, "Internetartikel");
			CheckBoxEinzelstückVerwaltung.DataBindings.Add("Checked", artikel, "EinzelstückVerwaltung");
			CheckBoxBNVerkaufspreis.DataBindings.Add("Checked", artikel, "BN_Verkaufspreis");
			CheckBoxBNEinkaufspreis.DataBindings.Add("Checked", artikel, "BN_Einkaufspreis");

			ArtikelzusatzdatenItem zusatz = _AktuellerArtikel.Artikelzusatzdaten;
			TextBoxEANNummer.DataBindings.Add("Text", zusatz, "EAN_Nummer");
			TextBoxTarifnummer.DataBindings.Add("Text", zusatz, "Tarifnummer");
			TextBoxUrsprung.DataBindings.Add("Text", zusatz, "Ursprung");
			TextBoxGewicht.DataBindings.Add("Value", zusatz, "Gewicht");
			TextBoxMindestbestand.DataBindings.Add("Value", zusatz, "Mindestbestand");
			TextBoxHöchstbestand.DataBindings.Add("Value", zusatz, "Höchstbestand");
			ComboBoxMaterialart.DataBindings.Add("SelectedKonstante", zusatz, "Materialart");
			ComboBoxOberfläche.DataBindings.Add("SelectedKonstante", zusatz, "Oberflaeche");
			ComboBoxAbriebgruppe.DataBindings.Add("SelectedKonstante", zusatz, "Abriebgruppe");
			TextBoxGiftklasse.DataBindings.Add("Text", zusatz, "GiftKlasse");
			CheckBoxFrostbeständig.DataBindings.Add("Checked", zusatz, "Frostbestaendig");

			ArtikelstaffelpreiseItem staffel = _AktuellerArtikel.Artikelstaffelpreise;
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

		private static void MengeZeigen(Teslab.DoubleTextBox.DoubleTextBox Feld, double Menge, bool Gespeichert)
		{
			Feld.Value = Menge;
			if (!Gespeichert)
				Feld.Text = "";
		}

		private void ArtikellistenSetzen()
		{
			TextBoxArtikelnummer.ArtikelViewList = _FirmenDaten.ArtikelViewList();
			TextBoxArtikelCode.ArtikelViewList = TextBoxArtikelnummer.ArtikelViewList;
		}

		/// <summary>
		/// Verwirft die Eingaben und löst die Felder; gibt die Nummer des bisherigen Artikels zurück.
		/// </summary>
		private string Verlassen()
		{
			CancelCurrentEdit();
			ClearDataBindings();
			return _AktuellerArtikel.Empty ? "" : ((ArtikelItem)_AktuellerArtikel).ArtikelnummerDB;
		}

		/// <summary>
		/// Zeigt den geladenen Artikel; wurde keiner gefunden, wieder den Artikel Zurück.
		/// </summary>
		private void Anzeigen(string Zurück)
		{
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
			EndCurrentEdit();
			if (_AktuellePreisliste != null && _AktuellePreisliste.Detached && _AktuellePreisliste.Verkaufspreis != 0)
				_AktuellerArtikel.Preislisten.Add(_AktuellePreisliste);
			if (_AktuellerEinkaufspreis != null && _AktuellerEinkaufspreis.Detached && _AktuellerEinkaufspreis.ItemState != DALItemState.Unchanged)
				_AktuellerArtikel.Einkaufspreise.Add(_AktuellerEinkaufspreis);
			if (_AktuelleFremdSprache != null && _AktuelleFremdSprache.Detached && _AktuelleFremdSprache.Bezeichnung != "")
				_AktuellerArtikel.FremdSprachen.Add(_AktuelleFremdSprache);
		}

		private static void SeiteLösen(TabPage Seite)
		{
			foreach (Control c in Seite.Controls)
				c.DataBindings.Clear();
		}

		private void PreislisteBinden()
		{
			SeiteLösen(TabPagePreislisten);
			_AktuellePreisliste = _AktuellerArtikel.Preisliste(ComboBoxPreisliste.SelectedKonstante);
			if (_AktuellePreisliste == null)
				return;
			TextBoxPreislistePreis.DataBindings.Add("Value", _AktuellePreisliste, "Verkaufspreis");
			TextBoxPreislisteMenge.DataBindings.Add("Value", _AktuellePreisliste, "Verrechnungsmenge");
			DateTimePickerGültigAb.DataBindings.Add("Value", _AktuellePreisliste, "GültikkeitAb");
		}

		private void EinkaufspreisBinden(KontaktItemView Lieferant)
		{
			SeiteLösen(TabPageEinkaufspreise);
			ListBoxLieferanten.Items.Clear();
			foreach (EinkaufspreisItem e in _AktuellerArtikel.Einkaufspreise)
				ListBoxLieferanten.Items.Add(e.Lieferant.Nummer + "  " + e.Lieferant.Zuname);

			TextBoxLieferant.KontaktView = Lieferant;
			_AktuellerEinkaufspreis = (Lieferant == null) ? null : _AktuellerArtikel.Einkaufspreis(Lieferant);
			if (_AktuellerEinkaufspreis == null)
				return;
			TextBoxLieferantArtikelnummer.DataBindings.Add("Text", _AktuellerEinkaufspreis, "Lieferant_Artikelnummer");
			TextBoxLieferantBezeichnung.DataBindings.Add("Text", _AktuellerEinkaufspreis, "Lieferant_Bezeichnung");
			TextBoxLieferantPreis.DataBindings.Add("Value", _AktuellerEinkaufspreis, "Einkaufspreis");
			ComboBoxLieferantWährung.DataBindings.Add("SelectedKonstante", _AktuellerEinkaufspreis, "Währung");
			TextBoxEinkaufsfaktor.DataBindings.Add("Value", _AktuellerEinkaufspreis, "Einkaufsfaktor");
		}

		private void FremdSpracheBinden()
		{
			SeiteLösen(TabPageFremdsprachen);
			_AktuelleFremdSprache = _AktuellerArtikel.FremdSprache(ComboBoxSprache.SelectedKonstante);
			if (_AktuelleFremdSprache == null)
				return;
			TextBoxSpracheBezeichnung.DataBindings.Add("Text", _AktuelleFremdSprache, "Bezeichnung");
			TextBoxSpracheVerpackungseinheit.DataBindings.Add("Text", _AktuelleFremdSprache, "VerpackungsmengeEinheit");
			TextBoxSpracheVerrechnungseinheit.DataBindings.Add("Text", _AktuelleFremdSprache, "VerrechnungsmengeEinheit");
		}
		#endregion

		#region NewCopyDeleteSaveClicked
		private void New_Click(object sender, EventArgs e)
		{
			Verlassen();
			_AktuellerArtikel.New(_FirmenDaten.Standardwerte);
			Anzeigen("");
			TabControlMasken.SelectedIndex = (int)ArtikelControlControlMaske.Artikeldaten;
			TextBoxMatchCode.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuellerArtikel.Empty)
				return;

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

			Übernehmen();
			_AktuellerArtikel.Update();
			ClearDataBindings();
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
			_AktuellerArtikel.Refresh(FetchDirection.next);
			if (_AktuellerArtikel.Empty)
				_AktuellerArtikel.Refresh("", FetchDirection.Last);
			ArtikellistenSetzen();
			Anzeigen("");
		}

		private void Backward_Click(object sender, EventArgs e)
		{
			Blättern(FetchDirection.prev);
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
			string nummer = Verlassen();
			_AktuellerArtikel.Refresh(Richtung);
			Anzeigen(nummer);
		}
		#endregion

		#region Suche und Seiten
		private void TextBoxArtikelnummer_ArtikelChanged(object sender, EventArgs e)
		{
			ArtikelItemView view = ((ArtikelChangedEventArgs)e).ArtikelView;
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
			if (e.KeyCode != Keys.Return)
				return;
			string nummer = Verlassen();
			_AktuellerArtikel.RefreshArtikelEAN(TextBoxEAN.Text.Trim());
			Anzeigen(nummer);
		}

		private void ComboBoxPreisliste_SelectedKonstanteChanged(object sender, EventArgs e)
		{
			if (_AktuellerArtikel == null || _AktuellerArtikel.Empty)
				return;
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
			Übernehmen();
			EinkaufspreisBinden(TextBoxLieferant.KontaktView);
		}

		private void ListBoxLieferanten_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = ListBoxLieferanten.SelectedIndex;
			if (i < 0 || _AktuellerArtikel.Empty)
				return;
			Übernehmen();
			EinkaufspreisBinden(((EinkaufspreisItem)_AktuellerArtikel.Einkaufspreise[i]).Lieferant);
		}
		#endregion
	}
}
