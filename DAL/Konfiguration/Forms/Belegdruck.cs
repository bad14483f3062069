/*
 * Lets the user choose, for five document forms shown as tabs (Angebot, Auftragsbestätigung,
 * Lieferschein, Rechnung, Bestellung), which details are printed and how many blank lines separate
 * positions, and also set the paths of two company logo files. The constructor creates seven
 * Konfiguration objects that hold the stored settings. Five of them are document records, reloaded
 * whenever the Auftragsart or Bestellart selection changes; the other two hold logo paths that
 * don't depend on any selection. ComboBoxAuftragsart_SelectedIndexChanged loads or creates the
 * records and copies their flags into the Ja/Nein controls, and Save_Click copies the controls
 * back and writes all seven records. The Bestellung tab is keyed by Bestellart, the other four by
 * Auftragsart, and TabControlFormulare_Selected switches which of the two overlapping combo boxes
 * is visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DAL.Common;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Stammdaten;

namespace DAL.Konfiguration.Forms
{
	public partial class Belegdruck : ControlBaseFirmenDaten
	{
		/// <summary>
		/// Builds only the controls and passes a null FirmenDaten. The seven Konfiguration fields
		/// stay null, and OnCreateControl returns before loading when DesignMode is set.
		/// </summary>
		public Belegdruck():base((FirmenDaten)null)
        {
			InitializeComponent();
		}

		public Belegdruck(FirmenDaten fd):base(fd)
		{
			InitializeComponent(); 

            // Registers the save command, bound to F6, which runs Save_Click.
            AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);

            // Seven separate Konfiguration objects share the same connection and table names. Each
            // is refreshed with its own Kennung and number in
            // ComboBoxAuftragsart_SelectedIndexChanged and holds one record, so one object can't
            // serve two of them. All seven must exist before the first load runs from
            // InitViewLists or OnCreateControl.
            _Auftragsbestätigung = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Rechnung = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Lieferschein = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Firmenlogo = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Firmenlogo2 = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Angebot = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
            _Bestellung = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);            
		}

        #region Daten Binden
        /// <summary>
        /// Dieser Fall wird aufgerufen, wenn die Datenansichtsquellen immer wieder refreshed werden.
        /// </summary>
        public override void InitViewLists()
        {
            Konstanten konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten;

            // The handlers are detached while the lists and selections are assigned, so setup
            // doesn't run the reload handler. The single explicit call at the end then loads the
            // records once.
            ComboBoxAuftragsart.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            ComboBoxBestellart.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);

            ComboBoxAuftragsart.Konstanten = konstanten.Auftragsart;
            ComboBoxBestellart.Konstanten = konstanten.Bestellart;
            // Both lists get a Standard default entry with number 0 and start with entry number 1
            // selected. The selected entry's Nummer is the key the handler uses to refresh the
            // records.
            ComboBoxAuftragsart.DefaultValue = new DAL.Konstante.KonstanteItemView("Standard", "", 0);
            ComboBoxAuftragsart.SelectedKonstanteNummer = 1;            

            ComboBoxBestellart.DefaultValue = new DAL.Konstante.KonstanteItemView("Standard", "", 0);
            ComboBoxBestellart.SelectedKonstanteNummer = 1;

            // Both combo boxes share one handler, so changing either one reloads all five document
            // records, not only the records tied to that list.
            ComboBoxAuftragsart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            ComboBoxBestellart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);  
            // Loads the records for the initial selections, because the handlers were detached
            // while those selections were set. The handler ignores its sender and event arguments.
            ComboBoxAuftragsart_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Always returns true. The controls get their values from
        /// ComboBoxAuftragsart_SelectedIndexChanged, not from data binding.
        /// </summary>
        public override bool BindToData()
        {
            BelegKonfigurationItem AngebotItem = new BelegKonfigurationItem(_Angebot);
            BelegKonfigurationItem AuftragsbestätigungItem = new BelegKonfigurationItem(_Auftragsbestätigung);
            BelegKonfigurationItem LieferscheinItem = new BelegKonfigurationItem(_Lieferschein);
            BelegKonfigurationItem RechnungItem = new BelegKonfigurationItem(_Rechnung);
            BelegKonfigurationItem BestellungItem = new BelegKonfigurationItem(_Bestellung);  

            return true;
        }

        public override void  UpdateView()
        {
            SuspendLayout();
                             
            ResumeLayout();
        }

        #endregion

        #region Events

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // At design time there is no FirmenDaten and the Konfiguration fields are null, so
            // loading is skipped.
            if (DesignMode) return;

            // Loads the records for the current selections when the control is created at run
            // time.
            ComboBoxAuftragsart_SelectedIndexChanged(this, null);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Ends the current edit before any control value is read.
            EndCurrentEdit();

            // The item objects wrap the seven Konfiguration records. Values assigned through them
            // reach storage only through the Update calls further down.
            KonfigurationItem FirmenlogoItem = new KonfigurationItem(_Firmenlogo);
            KonfigurationItem Firmenlogo2Item = new KonfigurationItem(_Firmenlogo2);
            BelegKonfigurationItem AngebotItem = new BelegKonfigurationItem(_Angebot);
            BelegKonfigurationItem AuftragsbestätigungItem = new BelegKonfigurationItem(_Auftragsbestätigung);
            BelegKonfigurationItem LieferscheinItem = new BelegKonfigurationItem(_Lieferschein);
            BelegKonfigurationItem RechnungItem = new BelegKonfigurationItem(_Rechnung);
            BelegKonfigurationItem BestellungItem = new BelegKonfigurationItem(_Bestellung);  

            // The set of flags differs per tab. Angebot has no date flags, Rechnung writes no
            // Preis flag, and Bestellung has no Auftragsnummer, Bankverbindungstext or Preis flag.
            // A flag not assigned here is left as the record held it.
            AngebotItem[BelegKonfigId.Auftragsnummer_andrucken] = YesNoAuftragsnummerAufAN.Value;                                    
            AngebotItem[BelegKonfigId.Kundennummer_andrucken] = ynKundennummerdruckAN.Value;
            AngebotItem[BelegKonfigId.Zahlungsbedingung_andrucken] = YesNoZahlungsbedingungAufAN.Value;
            AngebotItem[BelegKonfigId.Lieferbedingung_andrucken] = YesNoLieferbedingungAufAN.Value;
            AngebotItem[BelegKonfigId.Versandart_andrucken] = YesNoVersandartAufAN.Value;
            AngebotItem[BelegKonfigId.Bankverbindungstext_andrucken] = YesNoBVTAufAN.Value;
            AngebotItem[BelegKonfigId.KundenTelefon_andrucken] = YesNoKdTelAufAN.Value;

            AngebotItem[BelegKonfigId.Preis_andrucken] = YesNoPreisAufAN.Value;
            // The DoubleTextBox holds a double. The box is set to Decimal = 0 and allows no
            // negative numbers, and the cast to int drops any fraction, so a value of 2.0 is
            // stored as 2.
            AngebotItem.LeerzeilenZwischenPositionen = (int)TextBoxLZAN.Value;

            AngebotItem[BelegKonfigId.FirmenLogo_andrucken] = YesNoFirmenLogoAN.Value;
            AngebotItem[BelegKonfigId.Kopie_andrucken] = YesNoKopieAufZweitemAngebot.Value;
 
            AuftragsbestätigungItem[BelegKonfigId.Auftragsnummer_andrucken] = YesNoAuftragsnummerAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Auftragsdatum_andrucken] = YesNoAuftragsdatumAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Kundennummer_andrucken] = ynKundennummerdruck.Value;
            AuftragsbestätigungItem[BelegKonfigId.Zahlungsbedingung_andrucken] = YesNoZahlungsbedingungAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Lieferbedingung_andrucken] = YesNoLieferbedingungAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Versandart_andrucken] = YesNoVersandartAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Bankverbindungstext_andrucken] = YesNoBVTAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.KundenTelefon_andrucken] = YesNoKdTelAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Preis_andrucken] = YesNoPreisAufAB.Value;
            AuftragsbestätigungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.FirmenLogo_andrucken] = YesNoFirmenLogoAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Lieferdatum_andrucken] = YesNoLieferdatumAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.AlsLieferDatum_drucken] = YesNoControlAlsLieferdatumDruckenAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Kopie_andrucken] = YesNoKopieAufZweiterAB.Value;

            LieferscheinItem[BelegKonfigId.Auftragsnummer_andrucken] = YesNoAuftragsnummerAufLS.Value;
            LieferscheinItem[BelegKonfigId.Auftragsdatum_andrucken] = YesNoAuftragsdatumAufLS.Value;
            LieferscheinItem[BelegKonfigId.Kundennummer_andrucken] = ynLSKundennummerdruck.Value;
            LieferscheinItem[BelegKonfigId.Zahlungsbedingung_andrucken] = YesNoZahlungsbedingungAufLS.Value;
            LieferscheinItem[BelegKonfigId.Lieferbedingung_andrucken] = YesNoLieferbedingungAufLS.Value;
            LieferscheinItem[BelegKonfigId.Versandart_andrucken] = YesNoVersandartAufLS.Value;
            LieferscheinItem[BelegKonfigId.Gegenschein_andrucken] = YesNoGegenscheinAufZweitenLieferschein.Value;
            LieferscheinItem[BelegKonfigId.Bankverbindungstext_andrucken] = YesNoBVTAufLS.Value;
            LieferscheinItem[BelegKonfigId.KundenTelefon_andrucken] = YesNoKdTelAufLS.Value;
            LieferscheinItem[BelegKonfigId.Preis_andrucken] = YesNoPreisAufLS.Value;
            LieferscheinItem.LeerzeilenZwischenPositionen = (int)TextBoxLZLS.Value;
            LieferscheinItem[BelegKonfigId.FirmenLogo_andrucken] = YesNoFirmenLogoLS.Value;
            LieferscheinItem[BelegKonfigId.TotalGewicht_andrucken] = YesNoGewichtLS.Value;
            
            RechnungItem[BelegKonfigId.Auftragsnummer_andrucken] = YesNoAuftragsnummerAufRE.Value;
            RechnungItem[BelegKonfigId.Bestelldatum_andrucken] = YesNoBestelldatumAufRE.Value;
            RechnungItem[BelegKonfigId.Lieferdatum_andrucken] = YesNoLieferdatumAufRE.Value;
            RechnungItem[BelegKonfigId.Kundennummer_andrucken] = ynREKundennummerdruck.Value;
            RechnungItem[BelegKonfigId.Zahlungsbedingung_andrucken] = YesNoZahlungsbedingungAufRE.Value;
            RechnungItem[BelegKonfigId.Lieferbedingung_andrucken] = YesNoLieferbedingungAufRE.Value;
            RechnungItem[BelegKonfigId.Versandart_andrucken] = YesNoVersandartAufRE.Value;
            RechnungItem[BelegKonfigId.Kopie_andrucken] = YesNoKopieAufZweiteRechnung.Value;
            RechnungItem[BelegKonfigId.Bankverbindungstext_andrucken] = YesNoBVTAufRE.Value;
            RechnungItem[BelegKonfigId.KundenTelefon_andrucken] = YesNoKdTelAufRE.Value;
            RechnungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZRE.Value;
            RechnungItem[BelegKonfigId.FirmenLogo_andrucken] = YesNoFirmenLogoRE.Value;
            RechnungItem[BelegKonfigId.AlsLieferDatum_drucken] = YesNoControlAlsLieferdatumDruckenRE.Value;
            
            BestellungItem[BelegKonfigId.Kundennummer_andrucken] = ynBEKundennummerdruck.Value;
            BestellungItem[BelegKonfigId.Lieferdatum_andrucken] = YesNoLieferdatumAufBE.Value;
            BestellungItem[BelegKonfigId.AlsLieferDatum_drucken] = YesNoControlAlsLieferdatumDruckenBE.Value;
            BestellungItem[BelegKonfigId.Zahlungsbedingung_andrucken] = YesNoZahlungsbedingungAufBE.Value;
            BestellungItem[BelegKonfigId.Lieferbedingung_andrucken] = YesNoLieferbedingungAufBE.Value;
            BestellungItem[BelegKonfigId.Versandart_andrucken] = YesNoVersandartAufBE.Value;
            BestellungItem[BelegKonfigId.KundenTelefon_andrucken] = YesNoKdTelAufBE.Value;
            BestellungItem[BelegKonfigId.Kopie_andrucken] = YesNoKopieAufZweiteBestellung.Value;
            BestellungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZBE.Value;
            BestellungItem[BelegKonfigId.FirmenLogo_andrucken] = YesNoFirmenLogoBE.Value;

            // The logo paths are stored as plain Wert text, exactly as typed or chosen in the
            // dialog. Nothing here checks that the file exists.
            FirmenlogoItem.Wert = txtLogoPfadAB.Text;
            Firmenlogo2Item.Wert = txtLogo2PfadAB.Text;

            // The seven records are written one after another. If one Update throws, the records
            // before it are already written and the RefreshKonfigurationen call after them is not
            // reached; that call runs last so the company data reloads its configurations after
            // all writes.
            _Firmenlogo.Update();
            _Firmenlogo2.Update();
            _Auftragsbestätigung.Update();
            _Lieferschein.Update();      
            _Rechnung.Update();
            _Angebot.Update();
            _Bestellung.Update();

            ((FirmenStammdaten)_FirmenDaten).RefreshKonfigurationen();
        }

        private void ComboBoxAuftragsart_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Discards the current edit and the bindings before reloading. Every control below is
            // overwritten from the reloaded records, so switching Auftragsart or Bestellart
            // without saving loses the changes made on all five tabs and in the logo fields.
            CancelCurrentEdit();
            ClearDataBindings();            

            // Nummer is read from both selected entries below, so both lists must have a selected
            // entry whenever this handler runs.
            DAL.Konstante.KonstanteItemView Auftragsart = ComboBoxAuftragsart.SelectedKonstante;
            DAL.Konstante.KonstanteItemView Bestellart = ComboBoxBestellart.SelectedKonstante;

            // Each document record is keyed by its Kennung plus the selected entry's Nummer, and
            // Bestellung uses the Bestellart number. The logo paths use 0, so they are the same
            // for every selection.
            _Angebot.Refresh(KonfigurationKennung.Angebot, Auftragsart.Nummer);
            _Auftragsbestätigung.Refresh(KonfigurationKennung.Auftragsbestätigung, Auftragsart.Nummer);
            _Rechnung.Refresh(KonfigurationKennung.Rechnung, Auftragsart.Nummer);
            _Lieferschein.Refresh(KonfigurationKennung.Lieferschein, Auftragsart.Nummer);
            _Bestellung.Refresh(KonfigurationKennung.Bestellung, Bestellart.Nummer);
            _Firmenlogo.Refresh(KonfigurationKennung.FirmenlogoPfad, 0);
            _Firmenlogo2.Refresh(KonfigurationKennung.Firmenlogo2Pfad, 0);
            
            // The reference length is the length of the standard Auftragsbestätigung value string.
            // All five document records are checked against this one length, so their stored
            // strings are expected to match it.
            int Länge = ((KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Auftragsbestätigung]).Wert.Length;

            // A missing record is created from the company's default for the selected Auftragsart.
            if (_Auftragsbestätigung.Empty)
                _Auftragsbestätigung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Auftragsbestätigung(
                    Auftragsart), Auftragsart.Nummer);
            else
            {
                // A stored string of any other length is replaced. The record is deleted, the
                // deletion is written with Update, and a new record is built from the defaults.
                // For example, with a reference length of 20 and a stored string of 18 characters,
                // the stored flags are dropped and the defaults are shown instead.
                if(((KonfigurationItem)_Auftragsbestätigung).Wert.Length != Länge)
                {
                    _Auftragsbestätigung.Delete();
                    _Auftragsbestätigung.Update();
                    _Auftragsbestätigung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Auftragsbestätigung(
                    Auftragsart), Auftragsart.Nummer);
                }
            }
            
            // The same empty or length check applies to Rechnung, Lieferschein and Angebot, each
            // using its own default for the selected Auftragsart.
            if (_Rechnung.Empty)
                _Rechnung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Rechnung(Auftragsart), Auftragsart.Nummer);
            else
            {
                if (((KonfigurationItem)_Rechnung).Wert.Length != Länge)
                {
                    _Rechnung.Delete();
                    _Rechnung.Update();
                    _Rechnung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Rechnung(
                    Auftragsart), Auftragsart.Nummer);
                }
            }
            if (_Lieferschein.Empty)
                _Lieferschein.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Lieferschein(
                    Auftragsart), Auftragsart.Nummer);
            else
            {
                if (((KonfigurationItem)_Lieferschein).Wert.Length != Länge)
                {
                    _Lieferschein.Delete();
                    _Lieferschein.Update();
                    _Lieferschein.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Lieferschein(
                    Auftragsart), Auftragsart.Nummer);
                }
            }
            if (_Angebot.Empty)
                _Angebot.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Angebot(
                    Auftragsart), Auftragsart.Nummer);
            else
            {
                if (((KonfigurationItem)_Angebot).Wert.Length != Länge)
                {
                    _Angebot.Delete();
                    _Angebot.Update();
                    _Angebot.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Angebot(
                     Auftragsart), Auftragsart.Nummer);
                }
            }
            // Bestellung takes its defaults and its record number from the Bestellart entry. It is
            // still compared against the Auftragsbestätigung reference length.
            if (_Bestellung.Empty)
                _Bestellung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Bestellung(
                    Bestellart), Bestellart.Nummer);
            else
            {
                if (((KonfigurationItem)_Bestellung).Wert.Length != Länge)
                {
                    _Bestellung.Delete();
                    _Bestellung.Update();
                    _Bestellung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Bestellung(
                     Bestellart), Bestellart.Nummer);
                }
            }
            // The logo records are only created when missing. Their Wert is a file path, so no
            // length check applies to them.
            if (_Firmenlogo.Empty)
            {
                _Firmenlogo.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.FirmenLogo, 0);
            }
            if (_Firmenlogo2.Empty)
            {
                _Firmenlogo2.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.FirmenLogo2, 0);
            }

            // New wrappers on the records as they are now, loaded or freshly created. The values
            // read through them are what the controls will show.
            BelegKonfigurationItem AngebotItem = new BelegKonfigurationItem(_Angebot);
            BelegKonfigurationItem AuftragsbestätigungItem = new BelegKonfigurationItem(_Auftragsbestätigung);
            BelegKonfigurationItem LieferscheinItem = new BelegKonfigurationItem(_Lieferschein);
            BelegKonfigurationItem RechnungItem = new BelegKonfigurationItem(_Rechnung);
            BelegKonfigurationItem BestellungItem = new BelegKonfigurationItem(_Bestellung);

            YesNoFirmenLogoAN.Value = AngebotItem[BelegKonfigId.FirmenLogo_andrucken];                       
            YesNoAuftragsnummerAufAN.Value = AngebotItem[BelegKonfigId.Auftragsnummer_andrucken];  
            ynKundennummerdruckAN.Value = AngebotItem[BelegKonfigId.Kundennummer_andrucken];
            YesNoZahlungsbedingungAufAN.Value = AngebotItem[BelegKonfigId.Zahlungsbedingung_andrucken];
            YesNoLieferbedingungAufAN.Value = AngebotItem[BelegKonfigId.Lieferbedingung_andrucken];
            YesNoVersandartAufAN.Value = AngebotItem[BelegKonfigId.Versandart_andrucken];
            YesNoBVTAufAN.Value = AngebotItem[BelegKonfigId.Bankverbindungstext_andrucken];
            YesNoKdTelAufAN.Value = AngebotItem[BelegKonfigId.KundenTelefon_andrucken];
            YesNoPreisAufAN.Value = AngebotItem[BelegKonfigId.Preis_andrucken];
            YesNoKopieAufZweitemAngebot.Value = AngebotItem[BelegKonfigId.Kopie_andrucken];
            // LeerzeilenZwischenPositionen is read from the record and placed into the numeric
            // box, which Save_Click casts back to int.
            TextBoxLZAN.Value = AngebotItem.LeerzeilenZwischenPositionen;

            YesNoFirmenLogoAB.Value = AuftragsbestätigungItem[BelegKonfigId.FirmenLogo_andrucken];         
            YesNoAuftragsnummerAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Auftragsnummer_andrucken];
            YesNoAuftragsdatumAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Auftragsdatum_andrucken];
            ynKundennummerdruck.Value = AuftragsbestätigungItem[BelegKonfigId.Kundennummer_andrucken];
            YesNoZahlungsbedingungAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Zahlungsbedingung_andrucken];
            YesNoLieferbedingungAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Lieferbedingung_andrucken];
            YesNoVersandartAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Versandart_andrucken];
            YesNoBVTAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Bankverbindungstext_andrucken];
            YesNoKdTelAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.KundenTelefon_andrucken];
            YesNoPreisAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Preis_andrucken];
            TextBoxLZAB.Value = AuftragsbestätigungItem.LeerzeilenZwischenPositionen;
            YesNoLieferdatumAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Lieferdatum_andrucken];
            YesNoControlAlsLieferdatumDruckenAB.Value = AuftragsbestätigungItem[BelegKonfigId.AlsLieferDatum_drucken];
            YesNoKopieAufZweiterAB.Value = AuftragsbestätigungItem[BelegKonfigId.Kopie_andrucken];

            YesNoFirmenLogoLS.Value = LieferscheinItem[BelegKonfigId.FirmenLogo_andrucken];            
            YesNoAuftragsnummerAufLS.Value = LieferscheinItem[BelegKonfigId.Auftragsnummer_andrucken];
            ynLSKundennummerdruck.Value = LieferscheinItem[BelegKonfigId.Kundennummer_andrucken];
            YesNoAuftragsdatumAufLS.Value = LieferscheinItem[BelegKonfigId.Auftragsdatum_andrucken];
            YesNoZahlungsbedingungAufLS.Value = LieferscheinItem[BelegKonfigId.Zahlungsbedingung_andrucken];
            YesNoLieferbedingungAufLS.Value = LieferscheinItem[BelegKonfigId.Lieferbedingung_andrucken];
            YesNoVersandartAufLS.Value = LieferscheinItem[BelegKonfigId.Versandart_andrucken];
            YesNoGegenscheinAufZweitenLieferschein.Value = LieferscheinItem[BelegKonfigId.Gegenschein_andrucken];
            YesNoBVTAufLS.Value = LieferscheinItem[BelegKonfigId.Bankverbindungstext_andrucken];
            YesNoKdTelAufLS.Value = LieferscheinItem[BelegKonfigId.KundenTelefon_andrucken];
            YesNoPreisAufLS.Value = LieferscheinItem[BelegKonfigId.Preis_andrucken];
            TextBoxLZLS.Value = LieferscheinItem.LeerzeilenZwischenPositionen;
            YesNoGewichtLS.Value = LieferscheinItem[BelegKonfigId.TotalGewicht_andrucken];

            YesNoFirmenLogoRE.Value = RechnungItem[BelegKonfigId.FirmenLogo_andrucken];            
            YesNoAuftragsnummerAufRE.Value = RechnungItem[BelegKonfigId.Auftragsnummer_andrucken];
            YesNoBestelldatumAufRE.Value = RechnungItem[BelegKonfigId.Bestelldatum_andrucken];
            YesNoLieferdatumAufRE.Value = RechnungItem[BelegKonfigId.Lieferdatum_andrucken];
            YesNoControlAlsLieferdatumDruckenRE.Value = RechnungItem[BelegKonfigId.AlsLieferDatum_drucken];
            ynREKundennummerdruck.Value = RechnungItem[BelegKonfigId.Kundennummer_andrucken];
            YesNoZahlungsbedingungAufRE.Value = RechnungItem[BelegKonfigId.Zahlungsbedingung_andrucken];
            YesNoLieferbedingungAufRE.Value = RechnungItem[BelegKonfigId.Lieferbedingung_andrucken];
            YesNoVersandartAufRE.Value = RechnungItem[BelegKonfigId.Versandart_andrucken];
            YesNoKopieAufZweiteRechnung.Value = RechnungItem[BelegKonfigId.Kopie_andrucken];
            YesNoBVTAufRE.Value = RechnungItem[BelegKonfigId.Bankverbindungstext_andrucken];
            YesNoKdTelAufRE.Value = RechnungItem[BelegKonfigId.KundenTelefon_andrucken];
            TextBoxLZRE.Value = RechnungItem.LeerzeilenZwischenPositionen;

            // Bestellung has no Auftragsnummer, Bankverbindungstext or Preis controls, so only
            // these flags are shown for it.
            YesNoFirmenLogoBE.Value = BestellungItem[BelegKonfigId.FirmenLogo_andrucken];
            ynBEKundennummerdruck.Value = BestellungItem[BelegKonfigId.Kundennummer_andrucken];
            YesNoLieferdatumAufBE.Value = BestellungItem[BelegKonfigId.Lieferdatum_andrucken];
            YesNoControlAlsLieferdatumDruckenBE.Value = BestellungItem[BelegKonfigId.AlsLieferDatum_drucken];
            YesNoZahlungsbedingungAufBE.Value = BestellungItem[BelegKonfigId.Zahlungsbedingung_andrucken];
            YesNoLieferbedingungAufBE.Value = BestellungItem[BelegKonfigId.Lieferbedingung_andrucken];
            YesNoVersandartAufBE.Value = BestellungItem[BelegKonfigId.Versandart_andrucken];
            YesNoKdTelAufBE.Value = BestellungItem[BelegKonfigId.KundenTelefon_andrucken];
            YesNoKopieAufZweiteBestellung.Value = BestellungItem[BelegKonfigId.Kopie_andrucken];
            TextBoxLZBE.Value = BestellungItem.LeerzeilenZwischenPositionen;
           
            KonfigurationItem FirmenlogoItem = new KonfigurationItem(_Firmenlogo);
            KonfigurationItem Firmenlogo2Item = new KonfigurationItem(_Firmenlogo2);

            // Shows the stored paths. The browse buttons only change these text boxes, and
            // Save_Click stores whatever text they hold.
            txtLogoPfadAB.Text = FirmenlogoItem.Wert;
            txtLogo2PfadAB.Text = Firmenlogo2Item.Wert;
        }

        #endregion

        private void btnFileViewAB_Click_1(object sender, EventArgs e)
        {
            // Both browse buttons share dlgOpenLogo. If the user cancels, the path box keeps its
            // text. The dialog's filter offers image files or all files, so any file can be
            // chosen.
            if (dlgOpenLogo.ShowDialog() == DialogResult.OK)
            {
                txtLogoPfadAB.Text = dlgOpenLogo.FileName;
            }
        }

        private void btnFile2ViewAB_Click_1(object sender, EventArgs e)
        {
            if (dlgOpenLogo.ShowDialog() == DialogResult.OK)
            {
                // Fills the second logo path from the same shared dialog.
                txtLogo2PfadAB.Text = dlgOpenLogo.FileName;
            }
        }

        private void TabControlFormulare_Selected(object sender, TabControlEventArgs e)
        {
            // TabPageIndex is the tab's position in the TabPages collection, where Bestellung is
            // added fifth and so has index 4. The page's own TabIndex property of 5 plays no part,
            // so reordering the tabs requires changing this number.
            if (e.TabPageIndex == 4)//Bestellung
            {
                // Both combo boxes sit at the same spot, so exactly one is visible, and the shared
                // label names the list that applies to the open tab. Switching tabs does not
                // reload anything, because the records for both selections are already loaded.
                ComboBoxAuftragsart.Visible = false;
                LabelAuftragsart.Text = "Bestellart";
                ComboBoxBestellart.Visible = true;
            }
            else
            {
                ComboBoxBestellart.Visible = false;
                LabelAuftragsart.Text = "Auftragsart";
                ComboBoxAuftragsart.Visible = true;
            }
        }        
	}
}
