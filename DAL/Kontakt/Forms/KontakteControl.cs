/*
 * Edits addresses one at a time: the single Kontakt in _AktuellerKontakt is loaded by number and
 * direction, by ID, or as new or copied data, then bound to the header, the tab pages and the
 * child controls. Every switch keeps the same order: cancel or end the pending edit,
 * ClearDataBindings, load, then Anzeigen, which sets up the bindings, selects an activity and
 * calls UpdateView. BindToData picks the Zusatzdaten by Adressart, and UpdateView shows or hides
 * the matching fields. The child pages receive this instance and read its _FirmenDaten and
 * _AktuellerKontakt.
 */
using System;
using System.Windows.Forms;
using DAL.Aktivität;
using DAL.Common;
using DAL.Common.DBAL;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Kontakt.Forms
{
	/// <summary>
	/// Adressen: eine Adresse nach der anderen über DAL.Kontakt.Kontakt. Neu (nächste freie Nummer), kopieren,
	/// speichern, löschen (als gelöscht markiert), blättern und suchen nach Nummer oder Matchcode.
	/// Die Seiten nach KontakteControlMaske: Kontaktdaten mit den Ansprechpartnern, Zusatzdaten nach der Adressart
	/// (Kunde/Interessent, Lieferant, Mitarbeiter/Vertreter), Aktivitäten, Bemerkungen und Kundeninfo.
	/// </summary>
	public class KontakteControl : ControlBaseFirmenDaten
	{
		#region Members
		private Teslab.AutoScalePanel.AutoScalePanel PanelKopf;
		private System.Windows.Forms.Label LabelNummer;
		private TextBoxKontakt TextBoxNummer;
		private System.Windows.Forms.Label LabelMatchcodeSuche;
		private TextBoxKontakt TextBoxMatchcodeSuche;
		private System.Windows.Forms.Label LabelGelöscht;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage TabPageKontaktdaten;
		private System.Windows.Forms.TabPage TabPageZusatzdaten;
		private System.Windows.Forms.TabPage TabPageAktivitäten;
		private System.Windows.Forms.TabPage TabPageBemerkungen;
		private System.Windows.Forms.TabPage TabPageKundeninfo;
		private System.Windows.Forms.Label LabelAdressart;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxAdressart;
		private System.Windows.Forms.Label LabelAdressgruppe;
		private System.Windows.Forms.TextBox TextBoxAdressgruppe;
		private System.Windows.Forms.Label LabelMatchCode;
		private System.Windows.Forms.TextBox TextBoxMatchCode;
		private System.Windows.Forms.Label LabelAnrede;
		private System.Windows.Forms.TextBox TextBoxAnrede;
		private System.Windows.Forms.Label LabelTitel;
		private System.Windows.Forms.TextBox TextBoxTitel;
		private System.Windows.Forms.Label LabelZuname;
		private System.Windows.Forms.TextBox TextBoxZuname;
		private System.Windows.Forms.Label LabelVorname;
		private System.Windows.Forms.TextBox TextBoxVorname;
		private System.Windows.Forms.Label LabelName2;
		private System.Windows.Forms.TextBox TextBoxName2;
		private System.Windows.Forms.Label LabelName3;
		private System.Windows.Forms.TextBox TextBoxName3;
		private System.Windows.Forms.Label LabelPersönlicheAnrede;
		private System.Windows.Forms.TextBox TextBoxPersönlicheAnrede;
		private System.Windows.Forms.Label LabelWerbeCodes;
		private DAL.Konstante.Forms.KonstantenSelectControl ListViewWerbeCodes;
		private System.Windows.Forms.Label LabelStrasse;
		private System.Windows.Forms.TextBox TextBoxStrasse;
		private System.Windows.Forms.Label LabelLand;
		private System.Windows.Forms.TextBox TextBoxLand;
		private System.Windows.Forms.Label LabelPLZ;
		private System.Windows.Forms.TextBox TextBoxPLZ;
		private System.Windows.Forms.Label LabelOrt;
		private System.Windows.Forms.TextBox TextBoxOrt;
		private System.Windows.Forms.Label LabelTelefon;
		private System.Windows.Forms.TextBox TextBoxTelefon;
		private System.Windows.Forms.Label LabelTelefon2;
		private System.Windows.Forms.TextBox TextBoxTelefon2;
		private System.Windows.Forms.Label LabelMobiltelefon;
		private System.Windows.Forms.TextBox TextBoxMobiltelefon;
		private System.Windows.Forms.Label LabelFax;
		private System.Windows.Forms.TextBox TextBoxFax;
		private System.Windows.Forms.Label LabeleMail;
		private System.Windows.Forms.TextBox TextBoxeMail;
		private System.Windows.Forms.Label LabelHomepage;
		private System.Windows.Forms.TextBox TextBoxHomepage;
		private System.Windows.Forms.Label LabelPreisliste;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxPreisliste;
		private System.Windows.Forms.Label LabelZahlungsbedingung;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxZahlungsbedingung;
		private System.Windows.Forms.Label LabelLieferbedingung;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxLieferbedingung;
		private System.Windows.Forms.Label LabelVersandart;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxVersandart;
		private System.Windows.Forms.Label LabelWährung;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxWährung;
		private System.Windows.Forms.Label LabelSprache;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxSprache;
		private System.Windows.Forms.Label LabelBranche;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxBranche;
		private System.Windows.Forms.Label LabelUmsatzsteuergruppe;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxUmsatzsteuergruppe;
		private System.Windows.Forms.Label LabelGruppe;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxGruppe;
		private System.Windows.Forms.Label LabelVerkaufsgebiet;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxVerkaufsgebiet;
		private System.Windows.Forms.Label LabelVertreter;
		private TextBoxKontakt TextBoxVertreter;
		private System.Windows.Forms.Label LabelUIDNummer;
		private System.Windows.Forms.TextBox TextBoxUIDNummer;
		private System.Windows.Forms.Label LabelAnsprechpartner;
		private TextBoxKontakt TextBoxAnsprechpartner;
		private KontaktListView ListViewAnsprechpartner;
		private System.Windows.Forms.Panel PanelKundeLieferant;
		private System.Windows.Forms.CheckBox CheckBoxWichtigeBemerkung;
		private System.Windows.Forms.TextBox TextBoxBemerkung;
		private KontaktMitarbeiterzusatzdatenControl MitarbeiterzusatzdatenControl;
		private KundeninfoControl KundeninfoControl;
		private JoinedKontaktTextBoxes KopfTextBoxes;

		public AktivitätenEditControl AktivitätenControl;
		/// <summary>
		/// Created once in the constructor and reused for every address. Refresh, New and Copy
		/// replace its contents, and Empty means nothing is loaded. It is public because the child
		/// pages read it.
		/// </summary>
		public Kontakt _AktuellerKontakt = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds only the designer layout: it creates no menu items, no Kontakt and no child
		/// pages.
		/// </summary>
		public KontakteControl() : base(null)
		{
			InitializeComponent();
		}

		public KontakteControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			// Menu entries with their shortcuts. The paging handlers below go through
			// ChangeKontakt, and every handler that shows an address ends in Anzeigen.
			AddMenuItem("Neue Adresse", new EventHandler(New_Click), Shortcut.F2);
			AddMenuItem("Adresse kopieren", new EventHandler(Copy_Click), Shortcut.AltF2);
			AddMenuItem("Erste Adresse", new EventHandler(First_Click), Shortcut.ShiftF3);
			AddMenuItem("Vorige Adresse", new EventHandler(Backward_Click), Shortcut.F3);
			AddMenuItem("Nächste Adresse", new EventHandler(Forward_Click), Shortcut.F4);
			AddMenuItem("Letzte Adresse", new EventHandler(Last_Click), Shortcut.ShiftF4);
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			AddMenuItem("Löschen", new EventHandler(Delete_Click), Shortcut.F7);

			_AktuellerKontakt = new Kontakt(fd);
			// The base class gets the same object, so both refer to the address on screen.
			_AktuellesDALStateItem = _AktuellerKontakt;
			// The number and matchcode search boxes are handled together; their KontaktChanged
			// event loads the chosen address.
			KopfTextBoxes = new JoinedKontaktTextBoxes(TextBoxNummer, TextBoxMatchcodeSuche);
			KopfTextBoxes.KontaktChanged += new EventHandler(KontaktChanged);

			// Die Seiten, die auf die Maske zugreifen
			AktivitätenControl = new AktivitätenEditControl(this);
			AktivitätenControl.Dock = DockStyle.Fill;
			TabPageAktivitäten.Controls.Add(AktivitätenControl);
			// Goes through this class so the Aktivitäten tab is selected before the new activity
			// is created.
			AddMenuItem("Neue Aktivität", new EventHandler(NewActivity_Click), Shortcut.CtrlF2);
			AddMenuItem("Vorige Aktivität", new EventHandler(AktivitätenControl.BackwardActivity_Click), Shortcut.CtrlF3);
			AddMenuItem("Nächste Aktivität", new EventHandler(AktivitätenControl.ForwardActivity_Click), Shortcut.CtrlF4);

			// The Mitarbeiter page shares the Zusatzdaten tab with the Kunde/Lieferant panel;
			// UpdateView shows at most one of them.
			MitarbeiterzusatzdatenControl = new KontaktMitarbeiterzusatzdatenControl(this);
			MitarbeiterzusatzdatenControl.Location = new System.Drawing.Point(8, 8);
			TabPageZusatzdaten.Controls.Add(MitarbeiterzusatzdatenControl);
			KundeninfoControl = new KundeninfoControl(this);
			KundeninfoControl.Dock = DockStyle.Fill;
			TabPageKundeninfo.Controls.Add(KundeninfoControl);
		}
		#endregion

		#region Overrides
		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// Loads the first address once the control has been created.
			ChangeKontakt(FetchDirection.First);
		}

		public override void InitViewLists()
		{
			Konstanten kons = _FirmenDaten.Konstanten;
			// The header search and the contact person search use all addresses, while the
			// Vertreter box uses only the Vertreter list. ComboBoxGruppe is left out here because
			// its constants depend on the Adressart and are set in BindToData.
			KopfTextBoxes.KontaktViewList = _FirmenDaten.KontaktViewList;
			TextBoxAnsprechpartner.KontaktViewList = _FirmenDaten.KontaktViewList;
			TextBoxVertreter.KontaktViewList = _FirmenDaten.VertreterViewList;

			ComboBoxAdressart.Konstanten = kons.Adressart;
			ListViewWerbeCodes.KonstanteViewList = kons.Werbecode;
			ComboBoxPreisliste.Konstanten = kons.Preisliste;
			ComboBoxZahlungsbedingung.Konstanten = kons.Zahlungsbedingung;
			ComboBoxLieferbedingung.Konstanten = kons.Lieferbedingung;
			ComboBoxVersandart.Konstanten = kons.Versandart;
			ComboBoxWährung.Konstanten = kons.Währung;
			ComboBoxSprache.Konstanten = kons.Sprache;
			ComboBoxBranche.Konstanten = kons.Branche;
			ComboBoxUmsatzsteuergruppe.Konstanten = kons.Umsatzsteuergruppe;
			ComboBoxVerkaufsgebiet.Konstanten = kons.Verkaufsgebiet;
			AktivitätenControl.InitViewLists();
		}

		public override bool BindToData()
		{
			// With no address nothing is bound and the contact person list is emptied; UpdateView
			// then blanks the text boxes.
			if (_AktuellerKontakt.Empty)
			{
				ListViewAnsprechpartner.DALItemViewList = null;
				return false;
			}

			KontaktItem item = _AktuellerKontakt;
			// The header boxes are set to a view of the item rather than bound to it.
			KopfTextBoxes.KontaktView = new KontaktItemView(item);
			// Adressart is bound by the constant's value, which is what the Kunde, Lieferant and
			// Mitarbeiter checks compare against.
			ComboBoxAdressart.DataBindings.Add("SelectedKonstanteWert", item, "Adressart");
			TextBoxAdressgruppe.DataBindings.Add("Text", item, "Adressgruppe");
			TextBoxMatchCode.DataBindings.Add("Text", item, "MatchCode");
			TextBoxAnrede.DataBindings.Add("Text", item, "Anrede");
			TextBoxTitel.DataBindings.Add("Text", item, "Titel");
			TextBoxZuname.DataBindings.Add("Text", item, "Zuname");
			TextBoxVorname.DataBindings.Add("Text", item, "Vorname");
			TextBoxName2.DataBindings.Add("Text", item, "Name2");
			TextBoxName3.DataBindings.Add("Text", item, "Name3");
			TextBoxPersönlicheAnrede.DataBindings.Add("Text", item, "PersönlicheAnrede");
			ListViewWerbeCodes.DataBindings.Add("CheckedItemsText", item, "WerbeCodes");
			TextBoxStrasse.DataBindings.Add("Text", item, "Strasse");
			TextBoxLand.DataBindings.Add("Text", item, "Land");
			TextBoxPLZ.DataBindings.Add("Text", item, "PLZ");
			TextBoxOrt.DataBindings.Add("Text", item, "Ort");
			TextBoxTelefon.DataBindings.Add("Text", item, "Telefon");
			TextBoxTelefon2.DataBindings.Add("Text", item, "Telefon2");
			TextBoxMobiltelefon.DataBindings.Add("Text", item, "Mobiltelefon");
			TextBoxFax.DataBindings.Add("Text", item, "Fax");
			TextBoxeMail.DataBindings.Add("Text", item, "eMail");
			TextBoxHomepage.DataBindings.Add("Text", item, "Homepage");
			TextBoxBemerkung.DataBindings.Add("Text", item, "Bemerkung");
			CheckBoxWichtigeBemerkung.DataBindings.Add("Checked", item, "WichtigeBemerkung");
			ListViewAnsprechpartner.DALItemViewList = _AktuellerKontakt.AnsprechKontakte;

			// Zusatzdaten nach der Adressart: Kunden und Lieferanten teilen sich die Felder
			DALItemRow zusatzdaten = null;
			// Kunde covers the codes K and I. The group list is swapped before binding so the
			// stored group is looked up in the right constants. Lieferanten reuse the UID box for
			// Kundennummer and get no Verkaufsgebiet or Vertreter binding. Mitarbeiter leave
			// zusatzdaten null and bind their own control, and any other Adressart binds no
			// Zusatzdaten.
			if (Kunde)
			{
				zusatzdaten = _AktuellerKontakt.Kundenzusatzdaten;
				ComboBoxGruppe.Konstanten = _FirmenDaten.Konstanten.Kundengruppe;
				ComboBoxGruppe.DataBindings.Add("SelectedKonstante", zusatzdaten, "Kundengruppe");
				ComboBoxVerkaufsgebiet.DataBindings.Add("SelectedKonstante", zusatzdaten, "Verkaufsgebiet");
				TextBoxVertreter.DataBindings.Add("KontaktView", zusatzdaten, "Vertreter1");
				TextBoxUIDNummer.DataBindings.Add("Text", zusatzdaten, "UID_NR");
			}
			else if (Lieferant)
			{
				zusatzdaten = _AktuellerKontakt.Lieferantenzusatzdaten;
				ComboBoxGruppe.Konstanten = _FirmenDaten.Konstanten.Lieferantengruppe;
				ComboBoxGruppe.DataBindings.Add("SelectedKonstante", zusatzdaten, "Lieferantengruppe");
				TextBoxUIDNummer.DataBindings.Add("Text", zusatzdaten, "Kundennummer");
			}
			else if (Mitarbeiter)
				MitarbeiterzusatzdatenControl.BindToData();

			// Fields shared by Kunden and Lieferanten, bound to whichever set was chosen above.
			if (zusatzdaten != null)
			{
				ComboBoxPreisliste.DataBindings.Add("SelectedKonstante", zusatzdaten, "Preisliste");
				ComboBoxZahlungsbedingung.DataBindings.Add("SelectedKonstante", zusatzdaten, "Zahlungsbedingung");
				ComboBoxLieferbedingung.DataBindings.Add("SelectedKonstante", zusatzdaten, "Lieferbedingung");
				ComboBoxVersandart.DataBindings.Add("SelectedKonstante", zusatzdaten, "Versandart");
				ComboBoxWährung.DataBindings.Add("SelectedKonstante", zusatzdaten, "Währung");
				ComboBoxSprache.DataBindings.Add("SelectedKonstante", zusatzdaten, "Sprache");
				ComboBoxBranche.DataBindings.Add("SelectedKonstante", zusatzdaten, "Branche");
				ComboBoxUmsatzsteuergruppe.DataBindings.Add("SelectedKonstante", zusatzdaten, "Umsatzsteuergruppe");
			}
			return true;
		}

		public override void UpdateView()
		{
			SuspendLayout();
			bool leer = _AktuellerKontakt.Empty;
			TabControl.Enabled = !leer;
			LabelGelöscht.Visible = !leer && ((KontaktItem)_AktuellerKontakt).Gelöscht;
			// Without bindings the text boxes would keep the previous address's values, so direct
			// TextBox children of the Kontaktdaten page are blanked.
			if (leer)
				foreach (Control c in TabPageKontaktdaten.Controls)
					if (c is TextBox) c.Text = "";

			// Labels follow Kunde. The panel is hidden unless the address is Kunde or Lieferant,
			// so for other Adressarten the Lieferant texts are set but not shown.
			PanelKundeLieferant.Visible = Kunde || Lieferant;
			LabelGruppe.Text = Kunde ? "Kundengruppe" : "Lieferantengruppe";
			LabelUIDNummer.Text = Kunde ? "UID-Nummer" : "Kundennummer";
			LabelVerkaufsgebiet.Visible = ComboBoxVerkaufsgebiet.Visible = LabelVertreter.Visible = TextBoxVertreter.Visible = Kunde;
			MitarbeiterzusatzdatenControl.Visible = Mitarbeiter;

			// The activities page is redrawn on every UpdateView, whichever tab is open.
			AktivitätenControl.UpdateView();
			// Kundeninfo is refreshed only while its tab is open; TabControl_SelectedIndexChanged
			// calls UpdateView, so opening the tab refreshes it.
			if (!leer && TabControl.SelectedIndex == (int)KontakteControlMaske.Kundeninfo)
			{
				KundeninfoControl.UpdateView();
				KundeninfoControl.Invalidate();
			}
			ResumeLayout();
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		private void InitializeComponent()
		{
			this.PanelKopf = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelNummer = new System.Windows.Forms.Label();
			this.TextBoxNummer = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.LabelMatchcodeSuche = new System.Windows.Forms.Label();
			this.TextBoxMatchcodeSuche = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.LabelGelöscht = new System.Windows.Forms.Label();
			this.TabControl = new System.Windows.Forms.TabControl();
			this.TabPageKontaktdaten = new System.Windows.Forms.TabPage();
			this.TabPageZusatzdaten = new System.Windows.Forms.TabPage();
			this.TabPageAktivitäten = new System.Windows.Forms.TabPage();
			this.TabPageBemerkungen = new System.Windows.Forms.TabPage();
			this.TabPageKundeninfo = new System.Windows.Forms.TabPage();
			this.LabelAdressart = new System.Windows.Forms.Label();
			this.ComboBoxAdressart = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelAdressgruppe = new System.Windows.Forms.Label();
			this.TextBoxAdressgruppe = new System.Windows.Forms.TextBox();
			this.LabelMatchCode = new System.Windows.Forms.Label();
			this.TextBoxMatchCode = new System.Windows.Forms.TextBox();
			this.LabelAnrede = new System.Windows.Forms.Label();
			this.TextBoxAnrede = new System.Windows.Forms.TextBox();
			this.LabelTitel = new System.Windows.Forms.Label();
			this.TextBoxTitel = new System.Windows.Forms.TextBox();
			this.LabelZuname = new System.Windows.Forms.Label();
			this.TextBoxZuname = new System.Windows.Forms.TextBox();
			this.LabelVorname = new System.Windows.Forms.Label();
			this.TextBoxVorname = new System.Windows.Forms.TextBox();
			this.LabelName2 = new System.Windows.Forms.Label();
			this.TextBoxName2 = new System.Windows.Forms.TextBox();
			this.LabelName3 = new System.Windows.Forms.Label();
			this.TextBoxName3 = new System.Windows.Forms.TextBox();
			this.LabelPersönlicheAnrede = new System.Windows.Forms.Label();
			this.TextBoxPersönlicheAnrede = new System.Windows.Forms.TextBox();
			this.LabelWerbeCodes = new System.Windows.Forms.Label();
			this.ListViewWerbeCodes = new DAL.Konstante.Forms.KonstantenSelectControl();
			this.LabelStrasse = new System.Windows.Forms.Label();
			this.TextBoxStrasse = new System.Windows.Forms.TextBox();
			this.LabelLand = new System.Windows.Forms.Label();
			this.TextBoxLand = new System.Windows.Forms.TextBox();
			this.LabelPLZ = new System.Windows.Forms.Label();
			this.TextBoxPLZ = new System.Windows.Forms.TextBox();
			this.LabelOrt = new System.Windows.Forms.Label();
			this.TextBoxOrt = new System.Windows.Forms.TextBox();
			this.LabelTelefon = new System.Windows.Forms.Label();
			this.TextBoxTelefon = new System.Windows.Forms.TextBox();
			this.LabelTelefon2 = new System.Windows.Forms.Label();
			this.TextBoxTelefon2 = new System.Windows.Forms.TextBox();
			this.LabelMobiltelefon = new System.Windows.Forms.Label();
			this.TextBoxMobiltelefon = new System.Windows.Forms.TextBox();
			this.LabelFax = new System.Windows.Forms.Label();
			this.TextBoxFax = new System.Windows.Forms.TextBox();
			this.LabeleMail = new System.Windows.Forms.Label();
			this.TextBoxeMail = new System.Windows.Forms.TextBox();
			this.LabelHomepage = new System.Windows.Forms.Label();
			this.TextBoxHomepage = new System.Windows.Forms.TextBox();
			this.LabelPreisliste = new System.Windows.Forms.Label();
			this.ComboBoxPreisliste = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelZahlungsbedingung = new System.Windows.Forms.Label();
			this.ComboBoxZahlungsbedingung = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelLieferbedingung = new System.Windows.Forms.Label();
			this.ComboBoxLieferbedingung = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelVersandart = new System.Windows.Forms.Label();
			this.ComboBoxVersandart = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelWährung = new System.Windows.Forms.Label();
			this.ComboBoxWährung = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelSprache = new System.Windows.Forms.Label();
			this.ComboBoxSprache = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelBranche = new System.Windows.Forms.Label();
			this.ComboBoxBranche = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelUmsatzsteuergruppe = new System.Windows.Forms.Label();
			this.ComboBoxUmsatzsteuergruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelGruppe = new System.Windows.Forms.Label();
			this.ComboBoxGruppe = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelVerkaufsgebiet = new System.Windows.Forms.Label();
			this.ComboBoxVerkaufsgebiet = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelVertreter = new System.Windows.Forms.Label();
			this.TextBoxVertreter = new TextBoxKontakt();
			this.LabelUIDNummer = new System.Windows.Forms.Label();
			this.TextBoxUIDNummer = new System.Windows.Forms.TextBox();
			this.LabelAnsprechpartner = new System.Windows.Forms.Label();
			this.TextBoxAnsprechpartner = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.ListViewAnsprechpartner = new DAL.Kontakt.Forms.KontaktListView();
			this.PanelKundeLieferant = new System.Windows.Forms.Panel();
			this.CheckBoxWichtigeBemerkung = new System.Windows.Forms.CheckBox();
			this.TextBoxBemerkung = new System.Windows.Forms.TextBox();
			this.PanelKopf.SuspendLayout();
			this.TabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelKopf
			// 
			this.LabelNummer.Location = new System.Drawing.Point(8, 10);
			this.LabelNummer.Name = "LabelNummer";
			this.LabelNummer.Size = new System.Drawing.Size(96, 21);
			this.LabelNummer.Text = "Adresse";
			this.TextBoxNummer.Location = new System.Drawing.Point(112, 8);
			this.TextBoxNummer.MaxLength = 10;
			this.TextBoxNummer.Name = "TextBoxNummer";
			this.TextBoxNummer.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxNummer.Size = new System.Drawing.Size(96, 22);
			this.TextBoxNummer.TabIndex = 0;
			this.LabelMatchcodeSuche.Location = new System.Drawing.Point(232, 10);
			this.LabelMatchcodeSuche.Name = "LabelMatchcodeSuche";
			this.LabelMatchcodeSuche.Size = new System.Drawing.Size(80, 21);
			this.LabelMatchcodeSuche.Text = "Matchcode";
			this.TextBoxMatchcodeSuche.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TextBoxMatchcodeSuche.Location = new System.Drawing.Point(320, 8);
			this.TextBoxMatchcodeSuche.MaxLength = 45;
			this.TextBoxMatchcodeSuche.Name = "TextBoxMatchcodeSuche";
			this.TextBoxMatchcodeSuche.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.MatchCode;
			this.TextBoxMatchcodeSuche.Size = new System.Drawing.Size(200, 22);
			this.TextBoxMatchcodeSuche.TabIndex = 1;
			this.LabelGelöscht.ForeColor = System.Drawing.Color.Red;
			this.LabelGelöscht.Location = new System.Drawing.Point(544, 10);
			this.LabelGelöscht.Name = "LabelGelöscht";
			this.LabelGelöscht.Size = new System.Drawing.Size(160, 21);
			this.LabelGelöscht.Text = "gelöscht";
			this.LabelGelöscht.Visible = false;
			this.PanelKopf.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelNummer, this.TextBoxNummer, this.LabelMatchcodeSuche, this.TextBoxMatchcodeSuche, this.LabelGelöscht});
			this.PanelKopf.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelKopf.Name = "PanelKopf";
			this.PanelKopf.Size = new System.Drawing.Size(720, 40);
			this.PanelKopf.TabIndex = 0;
			// 
			// TabPageKontaktdaten
			// 
			this.LabelAdressart.Location = new System.Drawing.Point(8, 8);
			this.LabelAdressart.Name = "LabelAdressart";
			this.LabelAdressart.Size = new System.Drawing.Size(96, 21);
			this.LabelAdressart.Text = "Adressart";
			this.ComboBoxAdressart.Location = new System.Drawing.Point(112, 8);
			this.ComboBoxAdressart.Name = "ComboBoxAdressart";
			this.ComboBoxAdressart.Size = new System.Drawing.Size(232, 24);
			this.ComboBoxAdressart.TabIndex = 0;
			this.ComboBoxAdressart.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxAdressart_SelectionChangeCommitted);
			this.LabelAdressgruppe.Location = new System.Drawing.Point(8, 32);
			this.LabelAdressgruppe.Name = "LabelAdressgruppe";
			this.LabelAdressgruppe.Size = new System.Drawing.Size(96, 21);
			this.LabelAdressgruppe.Text = "Gruppe";
			this.TextBoxAdressgruppe.Location = new System.Drawing.Point(112, 32);
			this.TextBoxAdressgruppe.MaxLength = 20;
			this.TextBoxAdressgruppe.Name = "TextBoxAdressgruppe";
			this.TextBoxAdressgruppe.Size = new System.Drawing.Size(232, 22);
			this.TextBoxAdressgruppe.TabIndex = 1;
			this.LabelMatchCode.Location = new System.Drawing.Point(8, 56);
			this.LabelMatchCode.Name = "LabelMatchCode";
			this.LabelMatchCode.Size = new System.Drawing.Size(96, 21);
			this.LabelMatchCode.Text = "Matchcode";
			this.TextBoxMatchCode.Location = new System.Drawing.Point(112, 56);
			this.TextBoxMatchCode.MaxLength = 45;
			this.TextBoxMatchCode.Name = "TextBoxMatchCode";
			this.TextBoxMatchCode.Size = new System.Drawing.Size(232, 22);
			this.TextBoxMatchCode.TabIndex = 2;
			this.LabelAnrede.Location = new System.Drawing.Point(8, 80);
			this.LabelAnrede.Name = "LabelAnrede";
			this.LabelAnrede.Size = new System.Drawing.Size(96, 21);
			this.LabelAnrede.Text = "Anrede";
			this.TextBoxAnrede.Location = new System.Drawing.Point(112, 80);
			this.TextBoxAnrede.MaxLength = 35;
			this.TextBoxAnrede.Name = "TextBoxAnrede";
			this.TextBoxAnrede.Size = new System.Drawing.Size(232, 22);
			this.TextBoxAnrede.TabIndex = 3;
			this.LabelTitel.Location = new System.Drawing.Point(8, 104);
			this.LabelTitel.Name = "LabelTitel";
			this.LabelTitel.Size = new System.Drawing.Size(96, 21);
			this.LabelTitel.Text = "Titel";
			this.TextBoxTitel.Location = new System.Drawing.Point(112, 104);
			this.TextBoxTitel.MaxLength = 35;
			this.TextBoxTitel.Name = "TextBoxTitel";
			this.TextBoxTitel.Size = new System.Drawing.Size(232, 22);
			this.TextBoxTitel.TabIndex = 4;
			this.LabelZuname.Location = new System.Drawing.Point(8, 128);
			this.LabelZuname.Name = "LabelZuname";
			this.LabelZuname.Size = new System.Drawing.Size(96, 21);
			this.LabelZuname.Text = "Zuname";
			this.TextBoxZuname.Location = new System.Drawing.Point(112, 128);
			this.TextBoxZuname.MaxLength = 35;
			this.TextBoxZuname.Name = "TextBoxZuname";
			this.TextBoxZuname.Size = new System.Drawing.Size(232, 22);
			this.TextBoxZuname.TabIndex = 5;
			this.LabelVorname.Location = new System.Drawing.Point(8, 152);
			this.LabelVorname.Name = "LabelVorname";
			this.LabelVorname.Size = new System.Drawing.Size(96, 21);
			this.LabelVorname.Text = "Vorname";
			this.TextBoxVorname.Location = new System.Drawing.Point(112, 152);
			this.TextBoxVorname.MaxLength = 35;
			this.TextBoxVorname.Name = "TextBoxVorname";
			this.TextBoxVorname.Size = new System.Drawing.Size(232, 22);
			this.TextBoxVorname.TabIndex = 6;
			this.LabelName2.Location = new System.Drawing.Point(8, 176);
			this.LabelName2.Name = "LabelName2";
			this.LabelName2.Size = new System.Drawing.Size(96, 21);
			this.LabelName2.Text = "Name 2";
			this.TextBoxName2.Location = new System.Drawing.Point(112, 176);
			this.TextBoxName2.MaxLength = 35;
			this.TextBoxName2.Name = "TextBoxName2";
			this.TextBoxName2.Size = new System.Drawing.Size(232, 22);
			this.TextBoxName2.TabIndex = 7;
			this.LabelName3.Location = new System.Drawing.Point(8, 200);
			this.LabelName3.Name = "LabelName3";
			this.LabelName3.Size = new System.Drawing.Size(96, 21);
			this.LabelName3.Text = "Name 3";
			this.TextBoxName3.Location = new System.Drawing.Point(112, 200);
			this.TextBoxName3.MaxLength = 35;
			this.TextBoxName3.Name = "TextBoxName3";
			this.TextBoxName3.Size = new System.Drawing.Size(232, 22);
			this.TextBoxName3.TabIndex = 8;
			this.LabelPersönlicheAnrede.Location = new System.Drawing.Point(8, 224);
			this.LabelPersönlicheAnrede.Name = "LabelPersönlicheAnrede";
			this.LabelPersönlicheAnrede.Size = new System.Drawing.Size(96, 21);
			this.LabelPersönlicheAnrede.Text = "Briefanrede";
			this.TextBoxPersönlicheAnrede.Location = new System.Drawing.Point(112, 224);
			this.TextBoxPersönlicheAnrede.MaxLength = 40;
			this.TextBoxPersönlicheAnrede.Name = "TextBoxPersönlicheAnrede";
			this.TextBoxPersönlicheAnrede.Size = new System.Drawing.Size(232, 22);
			this.TextBoxPersönlicheAnrede.TabIndex = 9;
			this.LabelWerbeCodes.Location = new System.Drawing.Point(8, 248);
			this.LabelWerbeCodes.Name = "LabelWerbeCodes";
			this.LabelWerbeCodes.Size = new System.Drawing.Size(96, 21);
			this.LabelWerbeCodes.Text = "Werbecodes";
			this.ListViewWerbeCodes.Location = new System.Drawing.Point(112, 248);
			this.ListViewWerbeCodes.Name = "ListViewWerbeCodes";
			this.ListViewWerbeCodes.Size = new System.Drawing.Size(584, 48);
			this.ListViewWerbeCodes.TabIndex = 10;
			this.LabelStrasse.Location = new System.Drawing.Point(360, 8);
			this.LabelStrasse.Name = "LabelStrasse";
			this.LabelStrasse.Size = new System.Drawing.Size(96, 21);
			this.LabelStrasse.Text = "Straße";
			this.TextBoxStrasse.Location = new System.Drawing.Point(464, 8);
			this.TextBoxStrasse.MaxLength = 35;
			this.TextBoxStrasse.Name = "TextBoxStrasse";
			this.TextBoxStrasse.Size = new System.Drawing.Size(232, 22);
			this.TextBoxStrasse.TabIndex = 11;
			this.LabelLand.Location = new System.Drawing.Point(360, 32);
			this.LabelLand.Name = "LabelLand";
			this.LabelLand.Size = new System.Drawing.Size(96, 21);
			this.LabelLand.Text = "Land";
			this.TextBoxLand.Location = new System.Drawing.Point(464, 32);
			this.TextBoxLand.MaxLength = 3;
			this.TextBoxLand.Name = "TextBoxLand";
			this.TextBoxLand.Size = new System.Drawing.Size(48, 22);
			this.TextBoxLand.TabIndex = 12;
			this.LabelPLZ.Location = new System.Drawing.Point(360, 56);
			this.LabelPLZ.Name = "LabelPLZ";
			this.LabelPLZ.Size = new System.Drawing.Size(96, 21);
			this.LabelPLZ.Text = "PLZ";
			this.TextBoxPLZ.Location = new System.Drawing.Point(464, 56);
			this.TextBoxPLZ.MaxLength = 8;
			this.TextBoxPLZ.Name = "TextBoxPLZ";
			this.TextBoxPLZ.Size = new System.Drawing.Size(80, 22);
			this.TextBoxPLZ.TabIndex = 13;
			this.LabelOrt.Location = new System.Drawing.Point(360, 80);
			this.LabelOrt.Name = "LabelOrt";
			this.LabelOrt.Size = new System.Drawing.Size(96, 21);
			this.LabelOrt.Text = "Ort";
			this.TextBoxOrt.Location = new System.Drawing.Point(464, 80);
			this.TextBoxOrt.MaxLength = 30;
			this.TextBoxOrt.Name = "TextBoxOrt";
			this.TextBoxOrt.Size = new System.Drawing.Size(232, 22);
			this.TextBoxOrt.TabIndex = 14;
			this.LabelTelefon.Location = new System.Drawing.Point(360, 104);
			this.LabelTelefon.Name = "LabelTelefon";
			this.LabelTelefon.Size = new System.Drawing.Size(96, 21);
			this.LabelTelefon.Text = "Telefon";
			this.TextBoxTelefon.Location = new System.Drawing.Point(464, 104);
			this.TextBoxTelefon.MaxLength = 35;
			this.TextBoxTelefon.Name = "TextBoxTelefon";
			this.TextBoxTelefon.Size = new System.Drawing.Size(232, 22);
			this.TextBoxTelefon.TabIndex = 15;
			this.LabelTelefon2.Location = new System.Drawing.Point(360, 128);
			this.LabelTelefon2.Name = "LabelTelefon2";
			this.LabelTelefon2.Size = new System.Drawing.Size(96, 21);
			this.LabelTelefon2.Text = "Telefon 2";
			this.TextBoxTelefon2.Location = new System.Drawing.Point(464, 128);
			this.TextBoxTelefon2.MaxLength = 35;
			this.TextBoxTelefon2.Name = "TextBoxTelefon2";
			this.TextBoxTelefon2.Size = new System.Drawing.Size(232, 22);
			this.TextBoxTelefon2.TabIndex = 16;
			this.LabelMobiltelefon.Location = new System.Drawing.Point(360, 152);
			this.LabelMobiltelefon.Name = "LabelMobiltelefon";
			this.LabelMobiltelefon.Size = new System.Drawing.Size(96, 21);
			this.LabelMobiltelefon.Text = "Mobiltelefon";
			this.TextBoxMobiltelefon.Location = new System.Drawing.Point(464, 152);
			this.TextBoxMobiltelefon.MaxLength = 35;
			this.TextBoxMobiltelefon.Name = "TextBoxMobiltelefon";
			this.TextBoxMobiltelefon.Size = new System.Drawing.Size(232, 22);
			this.TextBoxMobiltelefon.TabIndex = 17;
			this.LabelFax.Location = new System.Drawing.Point(360, 176);
			this.LabelFax.Name = "LabelFax";
			this.LabelFax.Size = new System.Drawing.Size(96, 21);
			this.LabelFax.Text = "Fax";
			this.TextBoxFax.Location = new System.Drawing.Point(464, 176);
			this.TextBoxFax.MaxLength = 35;
			this.TextBoxFax.Name = "TextBoxFax";
			this.TextBoxFax.Size = new System.Drawing.Size(232, 22);
			this.TextBoxFax.TabIndex = 18;
			this.LabeleMail.Location = new System.Drawing.Point(360, 200);
			this.LabeleMail.Name = "LabeleMail";
			this.LabeleMail.Size = new System.Drawing.Size(96, 21);
			this.LabeleMail.Text = "E-Mail";
			this.TextBoxeMail.Location = new System.Drawing.Point(464, 200);
			this.TextBoxeMail.MaxLength = 50;
			this.TextBoxeMail.Name = "TextBoxeMail";
			this.TextBoxeMail.Size = new System.Drawing.Size(232, 22);
			this.TextBoxeMail.TabIndex = 19;
			this.LabelHomepage.Location = new System.Drawing.Point(360, 224);
			this.LabelHomepage.Name = "LabelHomepage";
			this.LabelHomepage.Size = new System.Drawing.Size(96, 21);
			this.LabelHomepage.Text = "Homepage";
			this.TextBoxHomepage.Location = new System.Drawing.Point(464, 224);
			this.TextBoxHomepage.MaxLength = 50;
			this.TextBoxHomepage.Name = "TextBoxHomepage";
			this.TextBoxHomepage.Size = new System.Drawing.Size(232, 22);
			this.TextBoxHomepage.TabIndex = 20;
			this.LabelPreisliste.Location = new System.Drawing.Point(8, 8);
			this.LabelPreisliste.Name = "LabelPreisliste";
			this.LabelPreisliste.Size = new System.Drawing.Size(144, 21);
			this.LabelPreisliste.Text = "Preisliste";
			this.ComboBoxPreisliste.Location = new System.Drawing.Point(160, 8);
			this.ComboBoxPreisliste.Name = "ComboBoxPreisliste";
			this.ComboBoxPreisliste.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxPreisliste.TabIndex = 0;
			this.LabelZahlungsbedingung.Location = new System.Drawing.Point(8, 32);
			this.LabelZahlungsbedingung.Name = "LabelZahlungsbedingung";
			this.LabelZahlungsbedingung.Size = new System.Drawing.Size(144, 21);
			this.LabelZahlungsbedingung.Text = "Zahlungsbedingung";
			this.ComboBoxZahlungsbedingung.Location = new System.Drawing.Point(160, 32);
			this.ComboBoxZahlungsbedingung.Name = "ComboBoxZahlungsbedingung";
			this.ComboBoxZahlungsbedingung.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxZahlungsbedingung.TabIndex = 1;
			this.LabelLieferbedingung.Location = new System.Drawing.Point(8, 56);
			this.LabelLieferbedingung.Name = "LabelLieferbedingung";
			this.LabelLieferbedingung.Size = new System.Drawing.Size(144, 21);
			this.LabelLieferbedingung.Text = "Lieferbedingung";
			this.ComboBoxLieferbedingung.Location = new System.Drawing.Point(160, 56);
			this.ComboBoxLieferbedingung.Name = "ComboBoxLieferbedingung";
			this.ComboBoxLieferbedingung.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxLieferbedingung.TabIndex = 2;
			this.LabelVersandart.Location = new System.Drawing.Point(8, 80);
			this.LabelVersandart.Name = "LabelVersandart";
			this.LabelVersandart.Size = new System.Drawing.Size(144, 21);
			this.LabelVersandart.Text = "Versandart";
			this.ComboBoxVersandart.Location = new System.Drawing.Point(160, 80);
			this.ComboBoxVersandart.Name = "ComboBoxVersandart";
			this.ComboBoxVersandart.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxVersandart.TabIndex = 3;
			this.LabelWährung.Location = new System.Drawing.Point(8, 104);
			this.LabelWährung.Name = "LabelWährung";
			this.LabelWährung.Size = new System.Drawing.Size(144, 21);
			this.LabelWährung.Text = "Währung";
			this.ComboBoxWährung.Location = new System.Drawing.Point(160, 104);
			this.ComboBoxWährung.Name = "ComboBoxWährung";
			this.ComboBoxWährung.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxWährung.TabIndex = 4;
			this.LabelSprache.Location = new System.Drawing.Point(8, 128);
			this.LabelSprache.Name = "LabelSprache";
			this.LabelSprache.Size = new System.Drawing.Size(144, 21);
			this.LabelSprache.Text = "Sprache";
			this.ComboBoxSprache.Location = new System.Drawing.Point(160, 128);
			this.ComboBoxSprache.Name = "ComboBoxSprache";
			this.ComboBoxSprache.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxSprache.TabIndex = 5;
			this.LabelBranche.Location = new System.Drawing.Point(8, 152);
			this.LabelBranche.Name = "LabelBranche";
			this.LabelBranche.Size = new System.Drawing.Size(144, 21);
			this.LabelBranche.Text = "Branche";
			this.ComboBoxBranche.Location = new System.Drawing.Point(160, 152);
			this.ComboBoxBranche.Name = "ComboBoxBranche";
			this.ComboBoxBranche.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxBranche.TabIndex = 6;
			this.LabelUmsatzsteuergruppe.Location = new System.Drawing.Point(8, 176);
			this.LabelUmsatzsteuergruppe.Name = "LabelUmsatzsteuergruppe";
			this.LabelUmsatzsteuergruppe.Size = new System.Drawing.Size(144, 21);
			this.LabelUmsatzsteuergruppe.Text = "Umsatzsteuergruppe";
			this.ComboBoxUmsatzsteuergruppe.Location = new System.Drawing.Point(160, 176);
			this.ComboBoxUmsatzsteuergruppe.Name = "ComboBoxUmsatzsteuergruppe";
			this.ComboBoxUmsatzsteuergruppe.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxUmsatzsteuergruppe.TabIndex = 7;
			this.LabelGruppe.Location = new System.Drawing.Point(8, 200);
			this.LabelGruppe.Name = "LabelGruppe";
			this.LabelGruppe.Size = new System.Drawing.Size(144, 21);
			this.LabelGruppe.Text = "Kundengruppe";
			this.ComboBoxGruppe.Location = new System.Drawing.Point(160, 200);
			this.ComboBoxGruppe.Name = "ComboBoxGruppe";
			this.ComboBoxGruppe.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxGruppe.TabIndex = 8;
			this.LabelVerkaufsgebiet.Location = new System.Drawing.Point(8, 248);
			this.LabelVerkaufsgebiet.Name = "LabelVerkaufsgebiet";
			this.LabelVerkaufsgebiet.Size = new System.Drawing.Size(144, 21);
			this.LabelVerkaufsgebiet.Text = "Verkaufsgebiet";
			this.ComboBoxVerkaufsgebiet.Location = new System.Drawing.Point(160, 248);
			this.ComboBoxVerkaufsgebiet.Name = "ComboBoxVerkaufsgebiet";
			this.ComboBoxVerkaufsgebiet.Size = new System.Drawing.Size(240, 24);
			this.ComboBoxVerkaufsgebiet.TabIndex = 10;
			this.LabelVertreter.Location = new System.Drawing.Point(8, 272);
			this.LabelVertreter.Name = "LabelVertreter";
			this.LabelVertreter.Size = new System.Drawing.Size(144, 21);
			this.LabelVertreter.Text = "Vertreter";
			this.TextBoxVertreter.Location = new System.Drawing.Point(160, 272);
			this.TextBoxVertreter.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxVertreter.Name = "TextBoxVertreter";
			this.TextBoxVertreter.Size = new System.Drawing.Size(96, 22);
			this.TextBoxVertreter.TabIndex = 11;
			this.LabelUIDNummer.Location = new System.Drawing.Point(8, 224);
			this.LabelUIDNummer.Name = "LabelUIDNummer";
			this.LabelUIDNummer.Size = new System.Drawing.Size(144, 21);
			this.LabelUIDNummer.Text = "UID-Nummer";
			this.TextBoxUIDNummer.Location = new System.Drawing.Point(160, 224);
			this.TextBoxUIDNummer.MaxLength = 15;
			this.TextBoxUIDNummer.Name = "TextBoxUIDNummer";
			this.TextBoxUIDNummer.Size = new System.Drawing.Size(240, 22);
			this.TextBoxUIDNummer.TabIndex = 9;
			this.LabelAnsprechpartner.Location = new System.Drawing.Point(8, 304);
			this.LabelAnsprechpartner.Name = "LabelAnsprechpartner";
			this.LabelAnsprechpartner.Size = new System.Drawing.Size(96, 21);
			this.LabelAnsprechpartner.Text = "Ansprechpartner";
			this.TextBoxAnsprechpartner.Location = new System.Drawing.Point(112, 304);
			this.TextBoxAnsprechpartner.MaxLength = 10;
			this.TextBoxAnsprechpartner.Name = "TextBoxAnsprechpartner";
			this.TextBoxAnsprechpartner.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
			this.TextBoxAnsprechpartner.Size = new System.Drawing.Size(96, 22);
			this.TextBoxAnsprechpartner.TabIndex = 21;
			this.TextBoxAnsprechpartner.KontaktChanged += new System.EventHandler(this.TextBoxAnsprechpartner_KontaktChanged);
			this.ListViewAnsprechpartner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ListViewAnsprechpartner.Location = new System.Drawing.Point(8, 328);
			this.ListViewAnsprechpartner.Name = "ListViewAnsprechpartner";
			this.ListViewAnsprechpartner.Size = new System.Drawing.Size(680, 116);
			this.ListViewAnsprechpartner.TabIndex = 22;
			this.ListViewAnsprechpartner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewAnsprechpartner_KeyDown);
			this.TabPageKontaktdaten.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelAdressart, this.ComboBoxAdressart, this.LabelAdressgruppe, this.TextBoxAdressgruppe, this.LabelMatchCode, this.TextBoxMatchCode,
				this.LabelAnrede, this.TextBoxAnrede, this.LabelTitel, this.TextBoxTitel, this.LabelZuname, this.TextBoxZuname,
				this.LabelVorname, this.TextBoxVorname, this.LabelName2, this.TextBoxName2, this.LabelName3, this.TextBoxName3,
				this.LabelPersönlicheAnrede, this.TextBoxPersönlicheAnrede, this.LabelWerbeCodes, this.ListViewWerbeCodes, this.LabelStrasse, this.TextBoxStrasse,
				this.LabelLand, this.TextBoxLand, this.LabelPLZ, this.TextBoxPLZ, this.LabelOrt, this.TextBoxOrt,
				this.LabelTelefon, this.TextBoxTelefon, this.LabelTelefon2, this.TextBoxTelefon2, this.LabelMobiltelefon, this.TextBoxMobiltelefon,
				this.LabelFax, this.TextBoxFax, this.LabeleMail, this.TextBoxeMail, this.LabelHomepage, this.TextBoxHomepage,
				this.LabelAnsprechpartner, this.TextBoxAnsprechpartner, this.ListViewAnsprechpartner});
			this.TabPageKontaktdaten.Name = "TabPageKontaktdaten";
			this.TabPageKontaktdaten.Text = "Kontaktdaten";
			// 
			// TabPageZusatzdaten
			// 
			this.PanelKundeLieferant.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.LabelPreisliste, this.ComboBoxPreisliste, this.LabelZahlungsbedingung, this.ComboBoxZahlungsbedingung, this.LabelLieferbedingung, this.ComboBoxLieferbedingung,
				this.LabelVersandart, this.ComboBoxVersandart, this.LabelWährung, this.ComboBoxWährung, this.LabelSprache, this.ComboBoxSprache,
				this.LabelBranche, this.ComboBoxBranche, this.LabelUmsatzsteuergruppe, this.ComboBoxUmsatzsteuergruppe, this.LabelGruppe, this.ComboBoxGruppe,
				this.LabelVerkaufsgebiet, this.ComboBoxVerkaufsgebiet, this.LabelVertreter, this.TextBoxVertreter, this.LabelUIDNummer, this.TextBoxUIDNummer});
			this.PanelKundeLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelKundeLieferant.Name = "PanelKundeLieferant";
			this.TabPageZusatzdaten.Controls.Add(this.PanelKundeLieferant);
			this.TabPageZusatzdaten.Name = "TabPageZusatzdaten";
			this.TabPageZusatzdaten.Text = "Zusatzdaten";
			// 
			// TabPageAktivitäten
			// 
			this.TabPageAktivitäten.Name = "TabPageAktivitäten";
			this.TabPageAktivitäten.Text = "Aktivitäten";
			// 
			// TabPageBemerkungen
			// 
			this.CheckBoxWichtigeBemerkung.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckBoxWichtigeBemerkung.Name = "CheckBoxWichtigeBemerkung";
			this.CheckBoxWichtigeBemerkung.Size = new System.Drawing.Size(712, 24);
			this.CheckBoxWichtigeBemerkung.TabIndex = 0;
			this.CheckBoxWichtigeBemerkung.Text = "Wichtige Bemerkung";
			this.TextBoxBemerkung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TextBoxBemerkung.Multiline = true;
			this.TextBoxBemerkung.Name = "TextBoxBemerkung";
			this.TextBoxBemerkung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextBoxBemerkung.TabIndex = 1;
			this.TabPageBemerkungen.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.TextBoxBemerkung, this.CheckBoxWichtigeBemerkung});
			this.TabPageBemerkungen.Name = "TabPageBemerkungen";
			this.TabPageBemerkungen.Text = "Bemerkungen";
			// 
			// TabPageKundeninfo
			// 
			this.TabPageKundeninfo.Name = "TabPageKundeninfo";
			this.TabPageKundeninfo.Text = "Kundeninfo";
			// 
			// TabControl
			// 
			this.TabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.TabPageKontaktdaten, this.TabPageZusatzdaten, this.TabPageAktivitäten, this.TabPageBemerkungen, this.TabPageKundeninfo});
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.Size = new System.Drawing.Size(720, 488);
			this.TabControl.TabIndex = 1;
			this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
			// 
			// KontakteControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.TabControl,
				this.PanelKopf});
			this.HeaderText = "Adressen";
			this.Name = "KontakteControl";
			this.ProgID = "S200:";
			this.Size = new System.Drawing.Size(720, 528);
			this.PanelKopf.ResumeLayout(false);
			this.TabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Adressart
		/// <summary>
		/// Empty string when no address is loaded, so Kunde, Lieferant and Mitarbeiter are then all
		/// false.
		/// </summary>
		private string Adressart
		{
			get { return _AktuellerKontakt.Empty ? "" : ((KontaktItem)_AktuellerKontakt).Adressart; }
		}

		private bool Kunde
		{
			get { return Adressart == "K" || Adressart == "I"; }
		}

		private bool Lieferant
		{
			get { return Adressart == "L"; }
		}

		private bool Mitarbeiter
		{
			get { return Adressart == "M" || Adressart == "V"; }
		}
		#endregion

		#region NewCopySaveDelete
		private void New_Click(object sender, EventArgs e)
		{
			// Pending edits of the shown address are discarded, not saved.
			CancelCurrentEdit();
			ClearDataBindings();
			_AktuellerKontakt.New();
			// The Kontaktdaten tab is opened first so the focused Zuname box is visible.
			TabControl.SelectedIndex = (int)KontakteControlMaske.Kontaktdaten;
			Anzeigen(Guid.Empty);
			TextBoxZuname.Focus();
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			if (_AktuellerKontakt.Empty) return;

			// Ending the edit first writes typed values into the item, so Copy starts from them.
			EndCurrentEdit();
			ClearDataBindings();
			_AktuellerKontakt.Copy();
			Anzeigen(Guid.Empty);
			TextBoxZuname.Focus();
		}

		private void Save_Click(object sender, EventArgs e)
		{
			if (_AktuellerKontakt.Empty) return;

			// The selected activity's ID is taken before saving and reloading so that Anzeigen can
			// select it again; without a match the first activity is shown.
			Guid aktivität = AktivitätenControl.AktivitätID;
			EndCurrentEdit();
			// The address is updated first, then its activities, and then it is reloaded by its
			// ID.
			_AktuellerKontakt.Update();
			_AktuellerKontakt.UpdateAktivitäten();

			ClearDataBindings();
			_AktuellerKontakt.Refresh(_AktuellerKontakt.ID);
			// The view lists are assigned again before the address is shown.
			InitViewLists();
			Anzeigen(aktivität);
		}

		private void NewActivity_Click(object sender, EventArgs e)
		{
			// The tab is switched first so the new activity appears on its page once selected.
			TabControl.SelectedIndex = (int)KontakteControlMaske.Aktivitäten;
			AktivitätenControl.NewActivity_Click(sender, e);
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			if (_AktuellerKontakt.Empty) return;

			// Pending edits are discarded, the address is deleted, the lists are reassigned and
			// the previous address is loaded, with the same fallbacks as in ChangeKontakt.
			CancelCurrentEdit();
			_AktuellerKontakt.Delete();
			InitViewLists();
			ChangeKontakt(FetchDirection.previous);
		}
		#endregion

		#region Blättern und Suchen
		private void First_Click(object sender, EventArgs e)
		{
			ChangeKontakt(FetchDirection.First);
		}

		private void Backward_Click(object sender, EventArgs e)
		{
			ChangeKontakt(FetchDirection.previous);
		}

		private void Forward_Click(object sender, EventArgs e)
		{
			ChangeKontakt(FetchDirection.next);
		}

		private void Last_Click(object sender, EventArgs e)
		{
			ChangeKontakt(FetchDirection.Last);
		}

		private void ChangeKontakt(FetchDirection FetchDir)
		{
			// Number of the shown address, or 0 when none is loaded.
			int nummer = _AktuellerKontakt.Empty ? 0 : ((KontaktItem)_AktuellerKontakt).Kontaktnummer;
			CancelCurrentEdit();
			ClearDataBindings();
			// Example: when 57 is the last address, next leaves the Kontakt empty, and the fix
			// refresh below reloads 57.
			_AktuellerKontakt.Refresh(nummer, FetchDir);
			// Am Anfang und am Ende bleibt die Adresse stehen
			if (_AktuellerKontakt.Empty) _AktuellerKontakt.Refresh(nummer, FetchDirection.fix);
			// Last resort when the number itself loads nothing, as with 0 before any address has
			// been shown.
			if (_AktuellerKontakt.Empty) _AktuellerKontakt.Refresh(FetchDirection.First);
			Anzeigen(Guid.Empty);
		}

		private void KontaktChanged(object sender, EventArgs e)
		{
			// The event args are cast to KontaktChangedEventArgs; their KontaktView is the address
			// chosen in a search box.
			KontaktItemView kontakt = ((KontaktChangedEventArgs)e).KontaktView;
			CancelCurrentEdit();
			ClearDataBindings();
			// Loads by ID, unlike the paging handlers, which load by number.
			_AktuellerKontakt.Refresh(kontakt.ID);
			Anzeigen(Guid.Empty);
		}

		/// <summary>
		/// Öffnet die Adresse der gewählten Aktivität (sender ist deren AktivitätItemView) auf der Seite Aktivitäten.
		/// </summary>
		public void AktivitätSelected(object sender, EventArgs e)
		{
			AktivitätItemView aktivität = sender as AktivitätItemView;
			if (aktivität == null) return;

			CancelCurrentEdit();
			ClearDataBindings();
			// The address is loaded by the activity's Kontaktnummer and the tab is switched before
			// Anzeigen selects the activity by its ID.
			_AktuellerKontakt.Refresh(aktivität.Kontaktnummer, FetchDirection.fix);
			TabControl.SelectedIndex = (int)KontakteControlMaske.Aktivitäten;
			Anzeigen(aktivität.ID);
		}

		/// <summary>
		/// Bindet die geladene Adresse und wählt auf der Seite Aktivitäten die mit der ID.
		/// </summary>
		private void Anzeigen(Guid AktivitätID)
		{
			// The address is bound first. The activities page then reads the loaded address, and
			// UpdateView runs last and uses both.
			SetupDataBindings();
			AktivitätenControl.Anzeigen(AktivitätID);
			UpdateView();
		}
		#endregion

		#region Ereignisse der Felder
		private void ComboBoxAdressart_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Ending the edit writes the changed Adressart into the item, and rebuilding the
			// bindings makes the Zusatzdaten and visible fields follow the new type. The selected
			// activity is kept.
			Guid aktivität = AktivitätenControl.AktivitätID;
			EndCurrentEdit();
			ClearDataBindings();
			Anzeigen(aktivität);
		}

		private void TextBoxAnsprechpartner_KontaktChanged(object sender, EventArgs e)
		{
			KontaktItemView ansprechpartner = ((KontaktChangedEventArgs)e).KontaktView;
			// Ignores an empty address, a cleared box and the address named as its own contact
			// person.
			if (_AktuellerKontakt.Empty || ansprechpartner == null || ansprechpartner.ID == _AktuellerKontakt.ID) return;
			_AktuellerKontakt.AnsprechKontakte.Add(ansprechpartner);
			// The list is assigned again to show the change, and the search box is cleared for the
			// next entry.
			ListViewAnsprechpartner.DALItemViewList = _AktuellerKontakt.AnsprechKontakte;
			TextBoxAnsprechpartner.KontaktView = null;
		}

		private void ListViewAnsprechpartner_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the Delete key with a selected row removes a contact person.
			if (e.KeyCode != Keys.Delete || ListViewAnsprechpartner.SelectedDALItemView == null) return;
			_AktuellerKontakt.AnsprechKontakte.Remove((KontaktItemView)ListViewAnsprechpartner.SelectedDALItemView);
			ListViewAnsprechpartner.DALItemViewList = _AktuellerKontakt.AnsprechKontakte;
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateView();
		}
		#endregion
	}
}
