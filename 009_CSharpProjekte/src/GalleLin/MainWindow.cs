namespace GalleLin
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;

	using ApplicationBase;
	using DAL.Common;
	using DAL.Common.Forms;
	using DAL.Common.Reports;
	using DAL.Auftragsbearbeitung;
	using DAL.Auftragsbearbeitung.Reports;
	using DAL.Bestellwesen;
	using DAL.Bestellwesen.Reports;
	using DAL.Stammdaten;
	using DAL.Kontakt;
	using DAL.Kontakt.Forms;
	using DAL.Konstante;
	using DAL.Konstante.Forms;
	using DAL.Berechtigung;
	using DAL.Berechtigung.Forms;
	using DAL.Textbaustein;
	using DAL.Textbaustein.Forms;
	using DAL.Artikel;
	using DAL.Artikel.Forms;
	using DAL.Aktivität;
	using DAL.Aktivität.Forms;
	using DAL.Einkaufskondition;
	using DAL.Einkaufskondition.Forms;
	using DAL.Verkaufskondition;
	using DAL.Verkaufskondition.Forms;
	using DAL.Vertreterprovision;
	using DAL.Vertreterprovision.Forms;
	using DAL.Rechnungsanschrift;
	using DAL.Rechnungsanschrift.Forms;
	using DAL.Masterdaten;
	using DAL.Masterdaten.Forms;
	using DAL.Lagerbuchhaltung;
	using DAL.Lagerbuchhaltung.Forms;
	using DAL.Inventur;
	using DAL.Inventur.Forms;
	using DAL.Firmendaten;
	using DAL.Firmendaten.Forms;
	using DAL.Statistik;
	using DAL.Statistik.Forms;
	using DAL.ImportExport;
	using DAL.ImportExport.Forms;
	using DAL.Konfiguration;
	using DAL.Konfiguration.Forms;
	using DAL.Auftrag;
	using DAL.Auftrag.Forms;
	using DAL.Rechnungsjournal;
	using DAL.Rechnungsjournal.Forms;
	using DAL.Verwaltung;
	using DAL.Verwaltung.Forms;
	using DBAL;

	using Teslab.VSNetToolBar;
	using Teslab.Outlookbar;
	using Teslab.Controls.Reporting;

	public class MainWindow : ApplicationBase.MainWindowFrame
	{
		#region Konstruktoren

		public MainWindow()
		{
		}

		public MainWindow(Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView) : base (Database, MasterDaten, BenutzerItemView)
		{
			string _MainMenuPath = "ML_Soft.MainMenu.xml";
			string _OutlookbarPath = "ML_Soft.Outlookbar.xml";
			string _IconResourcePath = "ML_Soft.MenuIcons";

			this.IconResourceManager = new ResourceManager(_IconResourcePath, Assembly.GetEntryAssembly());
			this.MenuXML.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream(_MainMenuPath));
			this.OutlookBarXML.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream(_OutlookbarPath));
		}

		#endregion

		#region Override-Methoden

		protected override string GetSecurity(ApplicationBase.ApplicationControls ac)
		{
			FirmaControls fc = (FirmaControls) ac;

			FirmenDaten FirmenDaten = fc.FirmenDaten;
			string Security = fc.FirmenDaten.Benutzerrolle;

			return Security;
		}

		protected override string GetHeaderText(ControlBase c)
		{
			FirmaControls fc = (FirmaControls) _AktuelleControls;
			FirmenDaten fd = fc.FirmenDaten;

			string text = base.GetHeaderText(c);

			text = text + " - " + fd.Bezeichnung ;

			Lizenz l = fd.Lizenz ;

			text =  text + " " + l.LizenzText ; 

			return text;
		}


		protected override void InitializeApplicationControls(FirmaItemView item)
		{
			FirmaControls fc = new FirmaControls();
			Tabellennamen T = new Tabellennamen(item.TabellenPräfix, item.Adresstabelle, item.Artikeltabelle, item.Konstantentabelle, item.Textbausteintabelle); 
		
			fc.FirmenDaten = new FirmenDaten(_Database, item, T, _MasterDaten, _BenutzerItemView.Benutzername);

			if(fc.FirmenDaten.Benutzerrolle == "*") return;

			DatenbankBereinigen(fc.FirmenDaten);

			fc[FirmaControl.Kontakte] = new KontakteControl(fc.FirmenDaten);
			fc[FirmaControl.Konstanten] = new KonstanteControl(fc.FirmenDaten);
			fc[FirmaControl.Konstantenliste] = new KonstanteDruckControl(fc.FirmenDaten);
			fc[FirmaControl.ArtikelVerkaufspreisliste] = new Verkaufspreisliste(fc.FirmenDaten);
			fc[FirmaControl.ArtikelEtiketten] = new Etikettendrucken(fc.FirmenDaten);
			fc[FirmaControl.Berechtigungen] = new BerechtigungenControl(fc.FirmenDaten);
			fc[FirmaControl.Textbausteine] = new TextbausteinControl(fc.FirmenDaten);
			fc[FirmaControl.Artikel] = new ArtikelControl(fc.FirmenDaten);
			fc[FirmaControl.Aktivitäten] = new AktivitätenControl(fc.FirmenDaten);
			fc[FirmaControl.Einkaufskonditionen] = new EinkaufskonditionControl(fc.FirmenDaten);
			fc[FirmaControl.Verkaufskonditionen] = new VerkaufskonditionControl(fc.FirmenDaten);
			fc[FirmaControl.Vertreterprovisionen] = new VertreterprovisionControl(fc.FirmenDaten);
			fc[FirmaControl.Rechnungsanschriften] = new RechnungsanschriftControl(fc.FirmenDaten);
			fc[FirmaControl.Angebotsbearbeitung] = new AuftragControl(fc.FirmenDaten, Kopfzeilenart.Angebot);
			fc[FirmaControl.RESchnellerfassung] = new RESchnellerfassungControl(fc.FirmenDaten);
			fc[FirmaControl.Angebot_Schnellerfassung] = new AngebotSchnellerfassungControl(fc.FirmenDaten);
			fc[FirmaControl.Angebotkopieren] = new DAL.Auftrag.Forms.KopfzeileKopierenControl(fc.FirmenDaten, Kopfzeilenart.Angebot);	
			fc[FirmaControl.AngebotArchivieren] = new DAL.Auftrag.Forms.KopfzeileArchivierenControl(fc.FirmenDaten, Kopfzeilenart.Angebot);	
			fc[FirmaControl.Angebotslisten] = new AngebotsListenControl(fc.FirmenDaten);
			fc[FirmaControl.Auftragserstellung] = new AngebotAuftragserstellungControl(fc.FirmenDaten);
			fc[FirmaControl.Auftragsbearbeitung] = new AuftragControl(fc.FirmenDaten, Kopfzeilenart.Auftrag);
			fc[FirmaControl.Auftragkopieren] = new DAL.Auftrag.Forms.KopfzeileKopierenControl(fc.FirmenDaten, Kopfzeilenart.Auftrag);	
			fc[FirmaControl.AuftragArchivieren] = new DAL.Auftrag.Forms.KopfzeileArchivierenControl(fc.FirmenDaten, Kopfzeilenart.Auftrag);	
			fc[FirmaControl.Fakturierungsfreigabe] = new FakturierungsfreigabeControl(fc.FirmenDaten);
			fc[FirmaControl.Materialerfassung_Bearbeiten] = new AuftragControl(fc.FirmenDaten, DAL.Common.Kopfzeilenart.Materialschein);
			fc[FirmaControl.Materialerfassung_PreiseAktualisieren] = new MaterialPreiseAktualisierenControl(fc.FirmenDaten);
			fc[FirmaControl.Materialerfassung_Auftragserstellung] = new MaterialscheinAuftragserstellungControl(fc.FirmenDaten);
			fc[FirmaControl.Materialerfassung_Drucken] = new MaterialListenControl(fc.FirmenDaten);
			fc[FirmaControl.Bestellinformationen] = new ArtikelinfoControl(fc.FirmenDaten);
			fc[FirmaControl.Bestelllisten] = new BestellListenControl(fc.FirmenDaten);
			fc[FirmaControl.Bestellvorschlag] = new BestellvorschlagControl(fc.FirmenDaten);
			fc[FirmaControl.Bestellbearbeitung] = new AuftragControl(fc.FirmenDaten, Kopfzeilenart.Bestellung);
			fc[FirmaControl.Rechnungsjournal] = new RechnungsjournalControl(fc.FirmenDaten);
			fc[FirmaControl.OffenePosten] = new OffenePostenControl(fc.FirmenDaten);
			fc[FirmaControl.Mahnungsdruck] = new MahnungDruckControl(fc.FirmenDaten);
			fc[FirmaControl.Auftragslisten] = new AuftragsListenControl(fc.FirmenDaten);
			fc[FirmaControl.Tagesabschluss] = new DAL.Auftrag.Forms.TagesabschlussControl(fc.FirmenDaten);
			fc[FirmaControl.Fibu] = new FibuControl(fc.FirmenDaten);

			fc[FirmaControl.Export] = new ExportControl(fc.FirmenDaten);
			fc[FirmaControl.ExportSerienbriefdatei] = new ExportSerienbriefControl(fc.FirmenDaten);
			fc[FirmaControl.ExportAdressendatei] = new ExportAdressendateiControl(fc.FirmenDaten);
			fc[FirmaControl.ExportScannerArtikeldatei] = new ExportScannerArtikelstammControl(fc.FirmenDaten);
			fc[FirmaControl.Import] = new ImportControl(fc.FirmenDaten);

			fc[FirmaControl.Sicherung] = new DAL.Masterdaten.Forms.SicherungControl(fc.FirmenDaten.Database, fc.FirmenDaten.MasterDaten);

			fc[FirmaControl.Wiederholungsdruck] = new WiederholungsdruckControl(fc.FirmenDaten);
			fc[FirmaControl.Stapeldruck] = new StapeldruckControl(fc.FirmenDaten);
			fc[FirmaControl.ZusammenfassendeRechnungDrucken] = new DAL.Auftragsbearbeitung.ZusammenfassendeRechnungDruckControl(fc.FirmenDaten);

			fc[FirmaControl.Lagerbewegungen] = new LagerbewegungsControl(fc.FirmenDaten); 
			fc[FirmaControl.Stücklängen] = new DAL.Lagerbuchhaltung.Forms.StücklängenControl(fc.FirmenDaten); 

			fc[FirmaControl.Inventur_Artikelbestand] = new ArtikelbestandControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_Erfassung] = new InventurControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_NegativBestandNull] = new NegativBestandNullControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_Artikelbestandliste] = new ArtikelbestandlisteControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_Inventurliste] = new InventurlisteControl(fc.FirmenDaten);
			fc[FirmaControl.Inventur_Abwertung] = new InventurAbwertungControl(fc.FirmenDaten);
			fc[FirmaControl.Inventur_Löschen] = new InventurLöschenControl(fc.FirmenDaten);

			fc[FirmaControl.BelegnummernEinstellungen] = new DAL.Konfiguration.Forms.Belegnummern(fc.FirmenDaten);
			fc[FirmaControl.BelegdruckEinstellungen] = new DAL.Konfiguration.Forms.Belegdruck(fc.FirmenDaten);
			fc[FirmaControl.AuftragsbearbeitungEinstellungen] = new DAL.Konfiguration.Forms.Auftragsbearbeitung(fc.FirmenDaten);
			fc[FirmaControl.FormulartexteEinstellungen] = new DAL.Konfiguration.Forms.FormulartexteControl(fc.FirmenDaten);
			fc[FirmaControl.FremdsprachenFormulartexteEinstellungen] = new DAL.Konfiguration.Forms.FremdSprachenFormularTexteControl(fc.FirmenDaten);
			fc[FirmaControl.TagesabschlussEinstellungen] = new DAL.Konfiguration.Forms.TagesabschlussControl(fc.FirmenDaten);

			fc[FirmaControl.ÜbersichtRechnungsjournal] = new RechnungsjournalÜbersichtControl(fc.FirmenDaten);
			fc[FirmaControl.ÜbersichtKundenkonten] = new KundenkontenÜbersichtControl(fc.FirmenDaten);
			fc[FirmaControl.ÜbersichtOffenePosten] = new OffenePostenÜbersichtControl(fc.FirmenDaten);
			fc[FirmaControl.ÜbersichtProvisionen] = new ProvisionenÜbersichtControl(fc.FirmenDaten);
			fc[FirmaControl.ÜbersichtLagerbewegungen] = new LagerbewegungenÜbersichtControl(fc.FirmenDaten);
			fc[FirmaControl.ÜbersichtInventur] = new InventurÜbersichtControl(fc.FirmenDaten);

			fc[FirmaControl.Provisionsabrechnung] = new ProvisionsabrechnungControl(fc.FirmenDaten);

			fc[FirmaControl.Verwaltung_CheckDatabase] = new CheckDatabaseControl(fc.FirmenDaten);

			fc[FirmaControl.Statistik_Export] = new CSVExportControl(fc.FirmenDaten);
			fc[FirmaControl.Kundenstatistik] = new Kundenstatistik(fc.FirmenDaten);
			fc[FirmaControl.Artikelstatistik] = new Artikelstatistik(fc.FirmenDaten);
			fc[FirmaControl.Lagerliste] = new LagerlisteControl(fc.FirmenDaten);
			fc[FirmaControl.Lagerbewegungsliste] = new Lagerbewegungsliste(fc.FirmenDaten);

			fc[FirmaControl.Datenservice_PreisListenAenderung]     = new PreisListenAenderung(fc.FirmenDaten);
			fc[FirmaControl.Datenservice_MoosburgerExcelVerarbeitung] = new MoosburgerExcelVerarbeitung(fc.FirmenDaten);
			fc[FirmaControl.Datenservice_BarcodeCS1504lesen]      = new BarcodeCS1504Einlesen(fc.FirmenDaten);

			fc[FirmaControl.CocaColaStatistik] = new CocaColaStatistik(fc.FirmenDaten);

			fc.CurrentActiveControlKey = FirmaControl.Kontakte;

			foreach(ControlBase cb in fc.AllControls) this.SetupControl(cb);

			// Ereignishandler verknüpfen
			AktivitätenControl AktControl = (AktivitätenControl) fc[FirmaControl.Aktivitäten];
			KontakteControl KontControl = (KontakteControl) fc[FirmaControl.Kontakte];

			AktControl.AktivitätSelected += new EventHandler(KontControl.AktivitätSelected);
			KontControl.AktivitätenControl.ForwardActivity  += new EventHandler(AktControl.ExternForwardActivity_Click);
			KontControl.AktivitätenControl.BackwardActivity += new EventHandler(AktControl.ExternBackwardActivity_Click);


			FirmenControls[item.Bezeichnung] = fc;
		}

		private void DatenbankBereinigen(FirmenDaten fd)
		{
		}

		protected override void InitializeOutlookbar()
		{
			base.InitializeOutlookbar();

			EventHandler eventhandler = new EventHandler(this.MenuItem_Click);

			foreach(FirmaControls fc in FirmenControls.Values)
			{

				TreeView treeView = new TreeView();

				treeView.BorderStyle = BorderStyle.None;
				treeView.Dock = DockStyle.Fill;
				treeView.ImageIndex = -1;
				treeView.Name = "TreeView";
				treeView.SelectedImageIndex = -1;
				treeView.Size = new Size(292, 266);
				treeView.TabIndex = 0;

				TreeNode tree = new TreeNode("GALLELIN");
				tree.ImageIndex = 0;
				tree.SelectedImageIndex = 0;

				string security = GetSecurity(fc); 

				TreeNode[] t = MenuReader.CreateTreeViewItems (tree, this.OutlookBarXML.DocumentElement, security);

				treeView.Nodes.AddRange(t);

				treeView.AfterSelect += new TreeViewEventHandler(this.TreeViewTreeViewAfterSelectHandler);
				treeView.Click += new EventHandler(this.TreeViewClickHandler);

				treeView.CollapseAll(); 

				OutlookBarBand band = new OutlookBarBand(fc.FirmenDaten.Bezeichnung, security, treeView); 

				OutlookBar.Bands.Add(band);
			}
		}

		protected override void MenuItem_Click(string ID, EventArgs e)
		{
			switch (ID)
			{
				case "MainWindow.Load" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Kontakte, e);
					break;

				case "Datei.Drucken" : 
					if(_AktuelleControls.CurrentActiveControl.Printable) ((ControlPrint) _AktuelleControls.CurrentActiveControl).Print(this, null);
					break;

				case "Datei.Seitenansicht" : 
					if(_AktuelleControls.CurrentActiveControl.Printable) ((ControlPrint) _AktuelleControls.CurrentActiveControl).PrintPreview(this, null);
					break;

				case "Datei.Drucker" : 
					PrinterSelectDialog psd = new PrinterSelectDialog(((FirmaControls) _AktuelleControls).FirmenDaten.Bezeichnung); 
					psd.ShowDialog();
					break;

				case "Datei.Lokal"	:
					LocalSettingsDialog lsd = new LocalSettingsDialog(((FirmaControls) this._AktuelleControls).FirmenDaten); 
					lsd.ShowDialog();
					break;

				case "Ansicht.Aktivitäten" :
					MenuItem mi1 = (MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(ID);
					mi1.Checked = ! mi1.Checked;

					FirmenDaten fd = ((FirmaControls) this._AktuelleControls).FirmenDaten;
					if(mi1.Checked) fd.Benutzerfilter = KontaktItemView.AlleAdressen; else fd.Benutzerfilter = fd.Benutzer; 
					break;

				case "Ansicht.Navigationsleiste" :
					MenuItem mi2 = (MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(ID);
					mi2.Checked = ! mi2.Checked;

					OutlookBar.Visible = mi2.Checked;

					break;

				//	Stammdaten

				case "Stammdaten.Konfiguration.Berechtigungen"	:
					this.SwitchTo(_AktuelleControls, FirmaControl.Berechtigungen, e);
					break;

				case "Stammdaten.Konfiguration.Konstanten" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Konstanten, e);
					break;

				case "Stammdaten.Druck.Konstantenliste" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Konstantenliste, e);
					break;


				case "Stammdaten.Druck.Verkaufspreisliste" :
				this.SwitchTo(_AktuelleControls, FirmaControl.ArtikelVerkaufspreisliste, e);
					break;

				case "Stammdaten.Druck.ArtikelEtiketten" :
 							this.SwitchTo(_AktuelleControls, FirmaControl.ArtikelEtiketten, e);
					break;


				case "Stammdaten.Konfiguration.Programmeinstellungen.Auftragsbearbeitung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.AuftragsbearbeitungEinstellungen, e);
					break;

				case "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck" :
					this.SwitchTo(_AktuelleControls, FirmaControl.BelegdruckEinstellungen, e);
					break;

				case "Stammdaten.Konfiguration.Programmeinstellungen.Belegnummern" :
					this.SwitchTo(_AktuelleControls, FirmaControl.BelegnummernEinstellungen, e);
					break;

				case "Stammdaten.Konfiguration.Programmeinstellungen.Formulartexte" :
					this.SwitchTo(_AktuelleControls, FirmaControl.FormulartexteEinstellungen, e);
					break;

				case "Stammdaten.Konfiguration.Programmeinstellungen.FremdSprachenFormulartexte" :
					this.SwitchTo(_AktuelleControls, FirmaControl.FremdsprachenFormulartexteEinstellungen, e);
					break;

				case "Stammdaten.Konfiguration.Programmeinstellungen.Tagesabschluss" :
					this.SwitchTo(_AktuelleControls, FirmaControl.TagesabschlussEinstellungen, e);
					break;

				case "Stammdaten.Adressen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Kontakte, e);
					break;

				case "Stammdaten.Artikel" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Artikel, e);
					break;
			
				case "Stammdaten.Textbausteine" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Textbausteine, e);
					break;

				case "Stammdaten.Einkaufskonditionen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Einkaufskonditionen, e);
					break;

				case "Stammdaten.Verkaufskonditionen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Verkaufskonditionen, e);
					break;

				case "Stammdaten.Vertreterprovisionen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Vertreterprovisionen, e);
					break;

				case "Stammdaten.Rechnungsanschriften" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Rechnungsanschriften, e);
					break;


				case "Aktivitätenverwaltung" : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Aktivitäten, e); 
					break;


				// Angebote

				case "Angebote"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Angebotsbearbeitung, e); 
					break;


				case "Angebote.Bearbeitung"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Angebotsbearbeitung, e); 
					break;

				case "Angebote.Schnellerfassung"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Angebot_Schnellerfassung, e); 
					break;

				case "Angebote.Kopieren"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Angebotkopieren, e); 
					break;

				case "Angebote.Archivieren"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.AngebotArchivieren, e); 
					break;


				case "Angebote.Auftragserstellung"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Auftragserstellung, e); 
					break;

				case "Angebote.Listendruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Angebotslisten, e); 
					break;

				case "Angebote.Stapeldruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Stapeldruck, e); 
					break;

				case "Angebote.Wiederholungsdruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg(Belegart.Angebot)); 
					break;

				// Aufträge

				case "Aufträge"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Auftragsbearbeitung, e); 
					break;

				case "Aufträge.Bearbeitung"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Auftragsbearbeitung, e); 
					break;

				case "Aufträge.Schnellerfassung.Rechnung"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.RESchnellerfassung, e); 
					break;

				case "Aufträge.Kopieren"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Auftragkopieren, e); 
					break;

				case "Aufträge.Archivieren"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.AuftragArchivieren, e); 
					break;

				case "Aufträge.Rechnungsjournal"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Rechnungsjournal, e); 
					break;

				case "Aufträge.OffenePosten"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.OffenePosten, e); 
					break;

				case "Aufträge.Mahnungsdruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Mahnungsdruck, e); 
					break;

				case "Aufträge.Listendruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Auftragslisten, e); 
					break;

				case "Aufträge.Tagesabschluss"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Tagesabschluss, e); 
					break;

				case "Aufträge.Fibu"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Fibu, e); 
					break;

				case "Aufträge.Stapeldruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Stapeldruck, e); 
					break;

				case "Aufträge.Wiederholungsdruck"	 :
					this.SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg(Belegart.Rechnung)); 
					break;

				case "Aufträge.Fakturierungsfreigabe" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Fakturierungsfreigabe, e); 
					break;

				case "Aufträge.ZusammenfassendeRechnungdruck" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ZusammenfassendeRechnungDrucken, e); 
					break;

				// Materialerfassung

				case "Materialerfassung.Bearbeitung"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Bearbeiten, e); 
					break;

				case "Materialerfassung.PreiseAktualisieren"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_PreiseAktualisieren, e); 
					break;

					case "Materialerfassung.Auftragserstellung"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Auftragserstellung, e); 
					break;

					case "Materialerfassung.Listendruck"	 : 
					this.SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Drucken, e); 
					break;

				case "Bestellwesen.Artikelinfo" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestellinformationen, e); 
					break;

				case "Bestellwesen.Bestellvorschlag" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestellvorschlag, e); 
					break;
					
				case "Bestellwesen.Bearbeitung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestellbearbeitung, e); 
					break;

				case "Bestellwesen.Listendruck" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestelllisten, e); 
					break;

				case "Bestellwesen.Wiederholungsdruck" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new WiederholungsdruckEventArg(Belegart.Lieferschein)); 
					break;

				case "Lagerbuchhaltung.Erfassen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Lagerbewegungen, e); 
					break;

				case "Stücklängen.Bearbeitung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Stücklängen, e); 
					break;

				case "Inventur.Artikelbestand" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Artikelbestand, e); 
					break;

				case "Inventur.Erfassung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Erfassung, e); 
					break;

				case "Inventur.NegativBestandNull" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_NegativBestandNull, e); 
					break;

				case "Inventur.Abwertung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Abwertung, e); 
					break;

				case "Inventur.Löschen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Löschen, e); 
					break;

				case "Inventur.Druck.Artikelbestand" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Artikelbestandliste, e); 
					break;

				case "Inventur.Druck.Inventurliste" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Inventur_Inventurliste, e); 
					break;

				case "Statistik.Provisionsabrechnung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Provisionsabrechnung, e); 
					break;

				case "Statistik.KundenStatistik" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Kundenstatistik, e); 
					break;

				case "Statistik.ArtikelStatistik" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Artikelstatistik, e); 
					break;

				case "Statistik.Lagerliste" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Lagerliste, e); 
					break;

				case "Statistik.Lagerbewegungsliste" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Lagerbewegungsliste, e); 
					break;

				case "Statistik.Export" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Statistik_Export, e); 
					break;

				case "Daten.Export" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Export, e); 
					break;

				case "Daten.ExportSerienbriefdatei" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ExportSerienbriefdatei, e); 
					break;

				case "Daten.ExportAdressendatei" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ExportAdressendatei, e); 
					break;

				case "Daten.ExportScannerArtikeldatei" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ExportScannerArtikeldatei, e); 
					break;

				case "Daten.ExportCocaCola" :
					this.SwitchTo(_AktuelleControls, FirmaControl.CocaColaStatistik, e); 
					break;

				case "Daten.Import" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Import, e); 
					break;

				case "Daten.Sicherung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Sicherung, e); 
					break;

				case "Übersicht.Rechnungsjournal" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtRechnungsjournal, e); 
					break;

				case "Übersicht.Kundenkonten" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtKundenkonten, e); 
					break;

				case "Übersicht.OffenePosten" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtOffenePosten, e); 
					break;

				case "Übersicht.Provisionen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtProvisionen, e); 
					break;

				case "Übersicht.Lagerbewegungen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtLagerbewegungen, e); 
					break;

				case "Übersicht.Inventur" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtInventur, e); 
					break;

				case "Verwaltung.CheckDatabase" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Verwaltung_CheckDatabase, e); 
					break;

				case "Datenservice.PreisListenAenderung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Datenservice_PreisListenAenderung, e); 
					break;

				case "Datenservice.MoosburgerExcelVerarbeitung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Datenservice_MoosburgerExcelVerarbeitung, e); 
					break;

				case "Datenservice.BarcodeCS1504Einlesen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Datenservice_BarcodeCS1504lesen, e); 
					break;

				default : 
					base.MenuItem_Click (ID, e);
					break;
			}
		}

		protected override void OutlookbarChanged(string BandName)
		{
			ChangeFirma(BandName);
		}
		
		private void ChangeFirma(object sender, EventArgs e)
		{
			ComboBox cb = sender as ComboBox;

			if(cb == null) return;
			
			this.ChangeFirma(cb.SelectedItem.ToString() );					
		}

		public void ChangeFirma(string Bezeichnung)
		{
			foreach(FirmaControls fc in FirmenControls.Values)
			{
				if(fc.FirmenDaten.Bezeichnung != Bezeichnung) continue;

				MLReport.Firmenbezeichnung = fc.FirmenDaten.Bezeichnung;				
				MLReport.Lizenznehmer = fc.FirmenDaten.Lizenz.Lizenznehmer;
				MLReport.Lizensiert = fc.FirmenDaten.Lizenz.Lizensiert;

				Datenbegrenzung.Datum.Ab = fc.FirmenDaten.DatenAnzeigenAb;

				this._AktuelleControls = fc;

				Lizenz Lizenz = fc.FirmenDaten.Lizenz;	

				if(Lizenz.LizenzText != "")
				{
					string s = Lizenz.Firmenbezeichnung + "\n" + Lizenz.LizenzText; 
					MessageBox.Show(s, "Lizenzinformation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				((VSNetToolBar) this.MainMenuToolBar).ApplySecurity(this.GetSecurity(_AktuelleControls));

				this.SwitchTo(_AktuelleControls, _AktuelleControls.CurrentActiveControlKey, null);

				if(OutlookBar.Bands[OutlookBar.GetCurrentBand()].Name == Bezeichnung ) return;

				for(int i=0; i<OutlookBar.Bands.Count; i++)
				{
					if(OutlookBar.Bands[i].Name == Bezeichnung)
					{
						OutlookBar.SetCurrentBand(i); 
						break;
					}
				}
			}
		}

		protected override void UpdateMenuBarView(DAL.Common.Forms.ControlBase CurrentActiveControl)
		{
			((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datei.Drucken"))).Enabled = CurrentActiveControl.Printable;
			((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datei.Seitenansicht"))).Enabled = CurrentActiveControl.Printable;

			FirmenDaten fd = ((FirmaControls) _AktuelleControls).FirmenDaten;

			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("SCANNER") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Daten.ExportScannerArtikeldatei"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Daten.ExportScannerArtikeldatei"))).Visible = false;
			}

			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("MOOSBURGER") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.MoosburgerExcelVerarbeitung"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.MoosburgerExcelVerarbeitung"))).Visible = false;
			}

			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("CS1504") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.BarcodeCS1504Einlesen"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.BarcodeCS1504Einlesen"))).Visible = false;
			}

		}

		protected override void UpdateStatusToolBar(object sender, EventArgs e)
		{
			Control c = sender as Control; 
			ContextMenu cm = null; 
			while(cm == null & c != null) {cm = c.ContextMenu; c = c.Parent;}			
			OutlookBar.Bands[OutlookBar.CurrentBand].ChildControl.ContextMenu = cm;

			base.UpdateStatusToolBar (sender, e);
		}

		#endregion 
	}
}
