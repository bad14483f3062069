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
		public Belegdruck():base((FirmenDaten)null)
        {
			InitializeComponent();
		}

		public Belegdruck(FirmenDaten fd):base(fd)
		{
			InitializeComponent(); 

            AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);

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

            ComboBoxAuftragsart.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            ComboBoxBestellart.SelectedIndexChanged -= new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);

            ComboBoxAuftragsart.Konstanten = konstanten.Auftragsart;
            ComboBoxBestellart.Konstanten = konstanten.Bestellart;
            ComboBoxAuftragsart.DefaultValue = new DAL.Konstante.KonstanteItemView("Standard", "", 0);
            ComboBoxAuftragsart.SelectedKonstanteNummer = 1;            

            ComboBoxBestellart.DefaultValue = new DAL.Konstante.KonstanteItemView("Standard", "", 0);
            ComboBoxBestellart.SelectedKonstanteNummer = 1;

            ComboBoxAuftragsart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
            ComboBoxBestellart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);  
        }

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

            if (DesignMode) return;

            ComboBoxAuftragsart_SelectedIndexChanged(this, null);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            EndCurrentEdit();

            KonfigurationItem FirmenlogoItem = new KonfigurationItem(_Firmenlogo);
            KonfigurationItem Firmenlogo2Item = new KonfigurationItem(_Firmenlogo2);
            BelegKonfigurationItem AngebotItem = new BelegKonfigurationItem(_Angebot);
            BelegKonfigurationItem AuftragsbestätigungItem = new BelegKonfigurationItem(_Auftragsbestätigung);
            BelegKonfigurationItem LieferscheinItem = new BelegKonfigurationItem(_Lieferschein);
            BelegKonfigurationItem RechnungItem = new BelegKonfigurationItem(_Rechnung);
            BelegKonfigurationItem BestellungItem = new BelegKonfigurationItem(_Bestellung);  

            AngebotItem[BelegKonfigId.AB_Nummer] = YesNoAuftragsnummerAufAN.Value;                                    
            AngebotItem[BelegKonfigId.KunnummDruck] = ynKundennummerdruckAN.Value;
            AngebotItem[BelegKonfigId.Zahlungsbedingung] = YesNoZahlungsbedingungAufAN.Value;
            AngebotItem[BelegKonfigId.Lieferbedingung] = YesNoLieferbedingungAufAN.Value;
            AngebotItem[BelegKonfigId.Angebot_Versandart] = YesNoVersandartAufAN.Value;
            AngebotItem[BelegKonfigId.BVT] = YesNoBVTAufAN.Value;
            AngebotItem[BelegKonfigId.KdTelefon] = YesNoKdTelAufAN.Value;

            AngebotItem[BelegKonfigId.AngPreis] = YesNoPreisAufAN.Value;
            AngebotItem.LeerzeilenZwischenPositionen = (int)TextBoxLZAN.Value;

            AngebotItem[BelegKonfigId.FirmenLogo] = YesNoFirmenLogoAN.Value;
            AngebotItem[BelegKonfigId.KopieAuf2] = YesNoKopieAufZweitemAngebot.Value;
 
            AuftragsbestätigungItem[BelegKonfigId.AB_Nummer] = YesNoAuftragsnummerAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.AB_Datum] = YesNoAuftragsdatumAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.KunnummDruck] = ynKundennummerdruck.Value;
            AuftragsbestätigungItem[BelegKonfigId.Zahlungsbedingung] = YesNoZahlungsbedingungAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Lieferbedingung] = YesNoLieferbedingungAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.Angebot_Versandart] = YesNoVersandartAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.BVT] = YesNoBVTAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.KdTelefon] = YesNoKdTelAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.AngPreis] = YesNoPreisAufAB.Value;
            AuftragsbestätigungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.FirmenLogo] = YesNoFirmenLogoAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.AB_Liefertermin] = YesNoLieferdatumAufAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.AB_LiefertermiAlsDatum] = YesNoControlAlsLieferdatumDruckenAB.Value;
            AuftragsbestätigungItem[BelegKonfigId.KopieAuf2] = YesNoKopieAufZweiterAB.Value;

            LieferscheinItem[BelegKonfigId.AB_Nummer] = YesNoAuftragsnummerAufLS.Value;
            LieferscheinItem[BelegKonfigId.AB_Datum] = YesNoAuftragsdatumAufLS.Value;
            LieferscheinItem[BelegKonfigId.KunnummDruck] = ynLSKundennummerdruck.Value;
            LieferscheinItem[BelegKonfigId.Zahlungsbedingung] = YesNoZahlungsbedingungAufLS.Value;
            LieferscheinItem[BelegKonfigId.Lieferbedingung] = YesNoLieferbedingungAufLS.Value;
            LieferscheinItem[BelegKonfigId.Angebot_Versandart] = YesNoVersandartAufLS.Value;
            LieferscheinItem[BelegKonfigId.Gegenschein] = YesNoGegenscheinAufZweitenLieferschein.Value;
            LieferscheinItem[BelegKonfigId.BVT] = YesNoBVTAufLS.Value;
            LieferscheinItem[BelegKonfigId.KdTelefon] = YesNoKdTelAufLS.Value;
            LieferscheinItem[BelegKonfigId.AngPreis] = YesNoPreisAufLS.Value;
            LieferscheinItem.LeerzeilenZwischenPositionen = (int)TextBoxLZLS.Value;
            LieferscheinItem[BelegKonfigId.FirmenLogo] = YesNoFirmenLogoLS.Value;
            LieferscheinItem[BelegKonfigId.Gewicht] = YesNoGewichtLS.Value;
            
            RechnungItem[BelegKonfigId.AB_Nummer] = YesNoAuftragsnummerAufRE.Value;
            RechnungItem[BelegKonfigId.Rechnung_Datum] = YesNoBestelldatumAufRE.Value;
            RechnungItem[BelegKonfigId.AB_Liefertermin] = YesNoLieferdatumAufRE.Value;
            RechnungItem[BelegKonfigId.KunnummDruck] = ynREKundennummerdruck.Value;
            RechnungItem[BelegKonfigId.Zahlungsbedingung] = YesNoZahlungsbedingungAufRE.Value;
            RechnungItem[BelegKonfigId.Lieferbedingung] = YesNoLieferbedingungAufRE.Value;
            RechnungItem[BelegKonfigId.Angebot_Versandart] = YesNoVersandartAufRE.Value;
            RechnungItem[BelegKonfigId.KopieAuf2] = YesNoKopieAufZweiteRechnung.Value;
            RechnungItem[BelegKonfigId.BVT] = YesNoBVTAufRE.Value;
            RechnungItem[BelegKonfigId.KdTelefon] = YesNoKdTelAufRE.Value;
            RechnungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZRE.Value;
            RechnungItem[BelegKonfigId.FirmenLogo] = YesNoFirmenLogoRE.Value;
            RechnungItem[BelegKonfigId.AB_LiefertermiAlsDatum] = YesNoControlAlsLieferdatumDruckenRE.Value;
            
            BestellungItem[BelegKonfigId.KunnummDruck] = ynBEKundennummerdruck.Value;
            BestellungItem[BelegKonfigId.AB_Liefertermin] = YesNoLieferdatumAufBE.Value;
            BestellungItem[BelegKonfigId.AB_LiefertermiAlsDatum] = YesNoControlAlsLieferdatumDruckenBE.Value;
            BestellungItem[BelegKonfigId.Zahlungsbedingung] = YesNoZahlungsbedingungAufBE.Value;
            BestellungItem[BelegKonfigId.Lieferbedingung] = YesNoLieferbedingungAufBE.Value;
            BestellungItem[BelegKonfigId.Angebot_Versandart] = YesNoVersandartAufBE.Value;
            BestellungItem[BelegKonfigId.KdTelefon] = YesNoKdTelAufBE.Value;
            BestellungItem[BelegKonfigId.KopieAuf2] = YesNoKopieAufZweiteBestellung.Value;
            BestellungItem.LeerzeilenZwischenPositionen = (int)TextBoxLZBE.Value;
            BestellungItem[BelegKonfigId.FirmenLogo] = YesNoFirmenLogoBE.Value;

            FirmenlogoItem.Wert = txtLogoPfadAB.Text;
            Firmenlogo2Item.Wert = txtLogo2PfadAB.Text;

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
            CancelCurrentEdit();
            ClearDataBindings();            

            DAL.Konstante.KonstanteItemView Auftragsart = ComboBoxAuftragsart.SelectedKonstante;
            DAL.Konstante.KonstanteItemView Bestellart = ComboBoxBestellart.SelectedKonstante;

            _Angebot.Refresh(KonfigurationKennung.AngebotSpalten, Auftragsart.Nummer);
            _Auftragsbestätigung.Refresh(KonfigurationKennung.AB_Spalten, Auftragsart.Nummer);
            _Rechnung.Refresh(KonfigurationKennung.RechnungSpalten, Auftragsart.Nummer);
            _Lieferschein.Refresh(KonfigurationKennung.LieferscheinSpalten, Auftragsart.Nummer);
            _Bestellung.Refresh(KonfigurationKennung.BestellungSpalten, Bestellart.Nummer);
            _Firmenlogo.Refresh(KonfigurationKennung.FirmenLogoSpalten, 0);
            _Firmenlogo2.Refresh(KonfigurationKennung.FirmenLogo2Spalten, 0);
            
            int Länge = ((KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.AB_Spalten]).Wert.Length;

            if (_Auftragsbestätigung.Empty)
                _Auftragsbestätigung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Auftragsbestätigung(
                    Auftragsart), Auftragsart.Nummer);
            else
            {
                if(((KonfigurationItem)_Auftragsbestätigung).Wert.Length != Länge)
                {
                    _Auftragsbestätigung.Delete();
                    _Auftragsbestätigung.Update();
                    _Auftragsbestätigung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Auftragsbestätigung(
                    Auftragsart), Auftragsart.Nummer);
                }
            }
            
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
            if (_Firmenlogo.Empty)
            {
                _Firmenlogo.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.FirmenLogo, 0);
            }
            if (_Firmenlogo2.Empty)
            {
                _Firmenlogo2.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.FirmenLogo2, 0);
            }

            BelegKonfigurationItem AngebotItem = new BelegKonfigurationItem(_Angebot);
            BelegKonfigurationItem AuftragsbestätigungItem = new BelegKonfigurationItem(_Auftragsbestätigung);
            BelegKonfigurationItem LieferscheinItem = new BelegKonfigurationItem(_Lieferschein);
            BelegKonfigurationItem RechnungItem = new BelegKonfigurationItem(_Rechnung);
            BelegKonfigurationItem BestellungItem = new BelegKonfigurationItem(_Bestellung);

            YesNoFirmenLogoAN.Value = AngebotItem[BelegKonfigId.FirmenLogo];                       
            YesNoAuftragsnummerAufAN.Value = AngebotItem[BelegKonfigId.AB_Nummer];  
            ynKundennummerdruckAN.Value = AngebotItem[BelegKonfigId.KunnummDruck];
            YesNoZahlungsbedingungAufAN.Value = AngebotItem[BelegKonfigId.Zahlungsbedingung];
            YesNoLieferbedingungAufAN.Value = AngebotItem[BelegKonfigId.Lieferbedingung];
            YesNoVersandartAufAN.Value = AngebotItem[BelegKonfigId.Angebot_Versandart];
            YesNoBVTAufAN.Value = AngebotItem[BelegKonfigId.BVT];
            YesNoKdTelAufAN.Value = AngebotItem[BelegKonfigId.KdTelefon];
            YesNoPreisAufAN.Value = AngebotItem[BelegKonfigId.AngPreis];
            YesNoKopieAufZweitemAngebot.Value = AngebotItem[BelegKonfigId.KopieAuf2];
            TextBoxLZAN.Value = AngebotItem.LeerzeilenZwischenPositionen;

            YesNoFirmenLogoAB.Value = AuftragsbestätigungItem[BelegKonfigId.FirmenLogo];         
            YesNoAuftragsnummerAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.AB_Nummer];
            YesNoAuftragsdatumAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.AB_Datum];
            ynKundennummerdruck.Value = AuftragsbestätigungItem[BelegKonfigId.KunnummDruck];
            YesNoZahlungsbedingungAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Zahlungsbedingung];
            YesNoLieferbedingungAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Lieferbedingung];
            YesNoVersandartAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.Angebot_Versandart];
            YesNoBVTAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.BVT];
            YesNoKdTelAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.KdTelefon];
            YesNoPreisAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.AngPreis];
            TextBoxLZAB.Value = AuftragsbestätigungItem.LeerzeilenZwischenPositionen;
            YesNoLieferdatumAufAB.Value = AuftragsbestätigungItem[BelegKonfigId.AB_Liefertermin];
            YesNoControlAlsLieferdatumDruckenAB.Value = AuftragsbestätigungItem[BelegKonfigId.AB_LiefertermiAlsDatum];
            YesNoKopieAufZweiterAB.Value = AuftragsbestätigungItem[BelegKonfigId.KopieAuf2];

            YesNoFirmenLogoLS.Value = LieferscheinItem[BelegKonfigId.FirmenLogo];            
            YesNoAuftragsnummerAufLS.Value = LieferscheinItem[BelegKonfigId.AB_Nummer];
            ynLSKundennummerdruck.Value = LieferscheinItem[BelegKonfigId.KunnummDruck];
            YesNoAuftragsdatumAufLS.Value = LieferscheinItem[BelegKonfigId.AB_Datum];
            YesNoZahlungsbedingungAufLS.Value = LieferscheinItem[BelegKonfigId.Zahlungsbedingung];
            YesNoLieferbedingungAufLS.Value = LieferscheinItem[BelegKonfigId.Lieferbedingung];
            YesNoVersandartAufLS.Value = LieferscheinItem[BelegKonfigId.Angebot_Versandart];
            YesNoGegenscheinAufZweitenLieferschein.Value = LieferscheinItem[BelegKonfigId.Gegenschein];
            YesNoBVTAufLS.Value = LieferscheinItem[BelegKonfigId.BVT];
            YesNoKdTelAufLS.Value = LieferscheinItem[BelegKonfigId.KdTelefon];
            YesNoPreisAufLS.Value = LieferscheinItem[BelegKonfigId.AngPreis];
            TextBoxLZLS.Value = LieferscheinItem.LeerzeilenZwischenPositionen;
            YesNoGewichtLS.Value = LieferscheinItem[BelegKonfigId.Gewicht];

            YesNoFirmenLogoRE.Value = RechnungItem[BelegKonfigId.FirmenLogo];            
            YesNoAuftragsnummerAufRE.Value = RechnungItem[BelegKonfigId.AB_Nummer];
            YesNoBestelldatumAufRE.Value = RechnungItem[BelegKonfigId.Rechnung_Datum];
            YesNoLieferdatumAufRE.Value = RechnungItem[BelegKonfigId.AB_Liefertermin];
            YesNoControlAlsLieferdatumDruckenRE.Value = RechnungItem[BelegKonfigId.AB_LiefertermiAlsDatum];
            ynREKundennummerdruck.Value = RechnungItem[BelegKonfigId.KunnummDruck];
            YesNoZahlungsbedingungAufRE.Value = RechnungItem[BelegKonfigId.Zahlungsbedingung];
            YesNoLieferbedingungAufRE.Value = RechnungItem[BelegKonfigId.Lieferbedingung];
            YesNoVersandartAufRE.Value = RechnungItem[BelegKonfigId.Angebot_Versandart];
            YesNoKopieAufZweiteRechnung.Value = RechnungItem[BelegKonfigId.KopieAuf2];
            YesNoBVTAufRE.Value = RechnungItem[BelegKonfigId.BVT];
            YesNoKdTelAufRE.Value = RechnungItem[BelegKonfigId.KdTelefon];
            TextBoxLZRE.Value = RechnungItem.LeerzeilenZwischenPositionen;

            YesNoFirmenLogoBE.Value = BestellungItem[BelegKonfigId.FirmenLogo];
            ynBEKundennummerdruck.Value = BestellungItem[BelegKonfigId.KunnummDruck];
            YesNoLieferdatumAufBE.Value = BestellungItem[BelegKonfigId.AB_Liefertermin];
            YesNoControlAlsLieferdatumDruckenBE.Value = BestellungItem[BelegKonfigId.AB_LiefertermiAlsDatum];
            YesNoZahlungsbedingungAufBE.Value = BestellungItem[BelegKonfigId.Zahlungsbedingung];
            YesNoLieferbedingungAufBE.Value = BestellungItem[BelegKonfigId.Lieferbedingung];
            YesNoVersandartAufBE.Value = BestellungItem[BelegKonfigId.Angebot_Versandart];
            YesNoKdTelAufBE.Value = BestellungItem[BelegKonfigId.KdTelefon];
            YesNoKopieAufZweiteBestellung.Value = BestellungItem[BelegKonfigId.KopieAuf2];
            TextBoxLZBE.Value = BestellungItem.LeerzeilenZwischenPositionen;
           
            KonfigurationItem FirmenlogoItem = new KonfigurationItem(_Firmenlogo);
            KonfigurationItem Firmenlogo2Item = new KonfigurationItem(_Firmenlogo2);

            txtLogoPfadAB.Text = FirmenlogoItem.Wert;
            txtLogo2PfadAB.Text = Firmenlogo2Item.Wert;
        }

        #endregion

        private void btnFileViewAB_Click_1(object sender, EventArgs e)
        {
            if (dlgOpenLogo.ShowDialog() == DialogResult.OK)
            {
                txtLogoPfadAB.Text = dlgOpenLogo.FileName;
            }
        }

        private void btnFile2ViewAB_Click_1(object sender, EventArgs e)
        {
            if (dlgOpenLogo.ShowDialog() == DialogResult.OK)
            {
                txtLogo2PfadAB.Text = dlgOpenLogo.FileName;
            }
        }

        private void TabControlFormulare_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPageIndex == 4)//Bestellung
            {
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
