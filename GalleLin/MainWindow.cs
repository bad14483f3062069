/*
 * Builds the main window for several companies (Firmen). For each company item it creates a
 * FirmaControls collection of screens and stores it under the company's Bezeichnung. It then adds
 * one Outlookbar band per collection, whose tree menu is filtered by that company's user role.
 * Menu and tree IDs reach MenuItem_Click, which maps each ID to a FirmaControl key and switches
 * the current company's view there. Selecting a band runs ChangeFirma, which makes that company
 * current (_AktuelleControls), copies its licence data into report settings, applies its role to
 * the toolbar and shows its last active screen.
 */
using ApplicationBase;
namespace GalleLin
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;

	using DAL.Common;
	using DAL.Common.Forms;
	using DAL.Common.Reports;
	using DAL.Auftragsbearbeitung;
	using DAL.Bestellwesen;
	using DAL.Bestellwesen.Forms;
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

		/// <summary>
		/// The base constructor stores the database, master data and user first. This body then
		/// loads menu icons from the entry assembly, and the main menu and Outlookbar XML from
		/// resources embedded in the executing assembly. InitializeOutlookbar reads
		/// OutlookBarXML.DocumentElement, so that document has to be loaded before the bands are
		/// built. The resource names must match the embedded names exactly, including the namespace
		/// prefix.
		/// </summary>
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

		/// <summary>
		/// Casts to FirmaControls, so any other ApplicationControls subtype throws
		/// InvalidCastException. Returns the company's user role string, which filters both the
		/// Outlookbar tree items and the toolbar through ApplySecurity.
		/// </summary>
		protected override string GetSecurity(ApplicationBase.ApplicationControls ac)
		{
			FirmaControls fc = (FirmaControls) ac;

			FirmenDaten FirmenDaten = fc.FirmenDaten;
			string Security = fc.FirmenDaten.Benutzerrolle;

			return Security;
		}

		/// <summary>
		/// Appends the current company's name and licence text to the base header, even when c
		/// belongs to another collection. For example, base "Artikel", company "Filiale A" and
		/// licence text "Demo" give "Artikel - Filiale A Demo". An empty licence text leaves a
		/// trailing space.
		/// </summary>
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


		/// <summary>
		/// Builds the table-name set from the item's prefix and table names, then the company's
		/// FirmenDaten for the logged-in user. If the role is "*" the method returns before
		/// anything is registered. Such a company never enters FirmenControls, so it gets no band
		/// and ChangeFirma cannot select it.
		/// </summary>
		protected override void InitializeApplicationControls(FirmaItemView item)
		{
			FirmaControls fc = new FirmaControls();
			Tabellennamen T = new Tabellennamen(item.TabellenPräfix, item.Adresstabelle, item.Artikeltabelle, item.Konstantentabelle, item.Textbausteintabelle); 
		
			fc.FirmenDaten = new FirmenDaten(_Database, item, T, _MasterDaten, _BenutzerItemView.Benutzername);

			if(fc.FirmenDaten.Benutzerrolle == "*") return;

			DatenbankBereinigen(fc.FirmenDaten);

			// Each screen is stored under its FirmaControl key. MenuItem_Click switches only to
			// these keys, so any new menu case needs a matching entry here.
			fc[FirmaControl.Kontakte] = new KontakteControl(fc.FirmenDaten);
			fc[FirmaControl.Konstanten] = new KonstanteControl(fc.FirmenDaten);
			fc[FirmaControl.Konstantenliste] = new KonstanteDruckControl(fc.FirmenDaten);
			fc[FirmaControl.ArtikelEtiketten] = new Etikettendrucken(fc.FirmenDaten);
			fc[FirmaControl.Berechtigungen] = new BerechtigungenControl(fc.FirmenDaten);
			fc[FirmaControl.Textbausteine] = new TextbausteinControl(fc.FirmenDaten);
			fc[FirmaControl.Artikel] = new ArtikelControl(fc.FirmenDaten);
			fc[FirmaControl.Aktivitäten] = new AktivitätenControl(fc.FirmenDaten);
			fc[FirmaControl.Einkaufskonditionen] = new EinkaufskonditionControl(fc.FirmenDaten);
			fc[FirmaControl.Verkaufskonditionen] = new VerkaufskonditionControl(fc.FirmenDaten);
			fc[FirmaControl.Vertreterprovisionen] = new VertreterprovisionControl(fc.FirmenDaten);
			fc[FirmaControl.Rechnungsanschriften] = new RechnungsanschriftControl(fc.FirmenDaten);
			fc[FirmaControl.Bestelllisten] = new BestellListenControl(fc.FirmenDaten);
			fc[FirmaControl.Bestellvorschlag] = new BestellvorschlagControl(fc.FirmenDaten);

			fc[FirmaControl.ExportSerienbriefdatei] = new ExportSerienbriefControl(fc.FirmenDaten);
			fc[FirmaControl.ExportScannerArtikeldatei] = new ExportScannerArtikelstammControl(fc.FirmenDaten);

			// The backup screen is built from the database and master data alone, not from the
			// company's FirmenDaten.
			fc[FirmaControl.Sicherung] = new DAL.Masterdaten.Forms.SicherungControl(fc.FirmenDaten.Database, fc.FirmenDaten.MasterDaten);



			fc[FirmaControl.Inventur_Artikelbestand] = new ArtikelbestandControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_Erfassung] = new InventurControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_NegativBestandNull] = new NegativBestandNullControl(fc.FirmenDaten); 
			fc[FirmaControl.Inventur_Abwertung] = new InventurAbwertungControl(fc.FirmenDaten);
			fc[FirmaControl.Inventur_Löschen] = new InventurLöschenControl(fc.FirmenDaten);

			fc[FirmaControl.BelegnummernEinstellungen] = new DAL.Konfiguration.Forms.Belegnummern(fc.FirmenDaten);
			fc[FirmaControl.BelegdruckEinstellungen] = new DAL.Konfiguration.Forms.Belegdruck(fc.FirmenDaten);
			fc[FirmaControl.AuftragsbearbeitungEinstellungen] = new DAL.Konfiguration.Forms.Auftragsbearbeitung(fc.FirmenDaten);
			fc[FirmaControl.FremdsprachenFormulartexteEinstellungen] = new DAL.Konfiguration.Forms.FremdSprachenFormularTexteControl(fc.FirmenDaten);





			fc[FirmaControl.Datenservice_BarcodeCS1504lesen]      = new BarcodeCS1504Einlesen(fc.FirmenDaten);

			fc[FirmaControl.CocaColaStatistik] = new CocaColaStatistik(fc.FirmenDaten);

			// Contacts is the starting screen. ChangeFirma redisplays CurrentActiveControlKey, so
			// the first switch to a company opens its contacts.
			fc.CurrentActiveControlKey = FirmaControl.Kontakte;

			// Runs only after every screen is registered, so each one gets the window's common
			// setup.
			foreach(ControlBase cb in fc.AllControls) this.SetupControl(cb);

			// Ereignishandler verknüpfen
			AktivitätenControl AktControl = (AktivitätenControl) fc[FirmaControl.Aktivitäten];
			// These casts depend on the Aktivitäten and Kontakte keys holding exactly the types
			// assigned above.
			KontakteControl KontControl = (KontakteControl) fc[FirmaControl.Kontakte];

			// Choosing an activity in the activity screen notifies the contact screen. The forward
			// and backward buttons of the activity list embedded in the contact screen drive the
			// main activity screen.
			AktControl.AktivitätSelected += new EventHandler(KontControl.AktivitätSelected);
			KontControl.AktivitätenControl.ForwardActivity  += new EventHandler(AktControl.ExternForwardActivity_Click);
			KontControl.AktivitätenControl.BackwardActivity += new EventHandler(AktControl.ExternBackwardActivity_Click);


			// Keyed by the company's Bezeichnung, the same text that ChangeFirma compares to find
			// a company.
			FirmenControls[item.Bezeichnung] = fc;
		}

		private void DatenbankBereinigen(FirmenDaten fd)
		{
		}

		/// <summary>
		/// Adds one band per registered company, in the order FirmenControls.Values yields them.
		/// Companies skipped for role "*" get no band.
		/// </summary>
		protected override void InitializeOutlookbar()
		{
			base.InitializeOutlookbar();

			EventHandler eventhandler = new EventHandler(this.MenuItem_Click);

			foreach(FirmaControls fc in FirmenControls.Values)
			{

				// Each band gets its own tree, filling the band and borderless.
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

				// Builds the nodes from the Outlookbar XML under the "GALLELIN" root, keeping only
				// items allowed for this company's role string.
				TreeNode[] t = MenuReader.CreateTreeViewItems (tree, this.OutlookBarXML.DocumentElement, security);

				treeView.Nodes.AddRange(t);

				treeView.AfterSelect += new TreeViewEventHandler(this.TreeViewTreeViewAfterSelectHandler);
				treeView.Click += new EventHandler(this.TreeViewClickHandler);

				// Bands start with all nodes collapsed.
				treeView.CollapseAll(); 

				// The band carries the company's Bezeichnung and its role string.
				OutlookBarBand band = new OutlookBarBand(fc.FirmenDaten.Bezeichnung, security, treeView); 

				OutlookBar.Bands.Add(band);
			}
		}

		/// <summary>
		/// The ID comes from a menu or tree item. Most cases switch the current company's
		/// collection to the screen registered under the matching FirmaControl key. The first few
		/// act on the current screen or open dialogs, and unknown IDs go to the base class.
		/// </summary>
		protected override void MenuItem_Click(string ID, EventArgs e)
		{
			switch (ID)
			{
				case "MainWindow.Load" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Kontakte, e);
					break;

				case "Datei.Drucken" : 
					// The Printable check guards the cast: only printable screens are treated as
					// ControlPrint.
					if(_AktuelleControls.CurrentActiveControl.Printable) ((ControlPrint) _AktuelleControls.CurrentActiveControl).Print(this, null);
					break;

				case "Datei.Seitenansicht" : 
					if(_AktuelleControls.CurrentActiveControl.Printable) ((ControlPrint) _AktuelleControls.CurrentActiveControl).PrintPreview(this, null);
					break;

				case "Datei.Drucker" : 
					// The printer dialog is opened for the current company's name.
					PrinterSelectDialog psd = new PrinterSelectDialog(((FirmaControls) _AktuelleControls).FirmenDaten.Bezeichnung); 
					psd.ShowDialog();
					break;

				case "Datei.Lokal"	:
					LocalSettingsDialog lsd = new LocalSettingsDialog(((FirmaControls) this._AktuelleControls).FirmenDaten); 
					lsd.ShowDialog();
					break;

				case "Ansicht.Aktivitäten" :
					// Toggles the menu check. Checked widens the contact filter to all addresses,
					// and unchecked limits it to the current user.
					MenuItem mi1 = (MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(ID);
					mi1.Checked = ! mi1.Checked;

					FirmenDaten fd = ((FirmaControls) this._AktuelleControls).FirmenDaten;
					if(mi1.Checked) fd.Benutzerfilter = KontaktItemView.AlleAdressen; else fd.Benutzerfilter = fd.Benutzer; 
					break;

				case "Ansicht.Navigationsleiste" :
					MenuItem mi2 = (MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(ID);
					mi2.Checked = ! mi2.Checked;

					// The navigation bar's visibility follows the new check state.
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

				case "Stammdaten.Konfiguration.Programmeinstellungen.FremdSprachenFormulartexte" :
					this.SwitchTo(_AktuelleControls, FirmaControl.FremdsprachenFormulartexteEinstellungen, e);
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


				case "Bestellwesen.Bestellvorschlag" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestellvorschlag, e); 
					break;
					
				case "Bestellwesen.Listendruck" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Bestelllisten, e); 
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

				case "Daten.ExportSerienbriefdatei" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ExportSerienbriefdatei, e); 
					break;

				case "Daten.ExportScannerArtikeldatei" :
					this.SwitchTo(_AktuelleControls, FirmaControl.ExportScannerArtikeldatei, e); 
					break;

				case "Daten.ExportCocaCola" :
					this.SwitchTo(_AktuelleControls, FirmaControl.CocaColaStatistik, e); 
					break;

				case "Daten.Sicherung" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Sicherung, e); 
					break;

				case "Datenservice.BarcodeCS1504Einlesen" :
					this.SwitchTo(_AktuelleControls, FirmaControl.Datenservice_BarcodeCS1504lesen, e); 
					break;

				default : 
					base.MenuItem_Click (ID, e);
					break;
			}
		}

		/// <summary>
		/// The band name is the company's Bezeichnung, so a band change becomes a company change.
		/// </summary>
		protected override void OutlookbarChanged(string BandName)
		{
			ChangeFirma(BandName);
		}
		
		/// <summary>
		/// Ignores senders that are not ComboBoxes and switches to the company whose name is the
		/// selected item's text.
		/// </summary>
		private void ChangeFirma(object sender, EventArgs e)
		{
			ComboBox cb = sender as ComboBox;

			if(cb == null) return;
			
			this.ChangeFirma(cb.SelectedItem.ToString() );					
		}

		/// <summary>
		/// Only an entry whose Bezeichnung matches exactly is acted on. With no match, nothing
		/// changes.
		/// </summary>
		public void ChangeFirma(string Bezeichnung)
		{
			foreach(FirmaControls fc in FirmenControls.Values)
			{
				if(fc.FirmenDaten.Bezeichnung != Bezeichnung) continue;

				// Report headers read these static values, so they are set before any report of
				// this company is printed.
				MLReport.Firmenbezeichnung = fc.FirmenDaten.Bezeichnung;				
				MLReport.Lizenznehmer = fc.FirmenDaten.Lizenz.Lizenznehmer;
				MLReport.Lizensiert = fc.FirmenDaten.Lizenz.Lizensiert;

				Datenbegrenzung.Datum.Ab = fc.FirmenDaten.DatenAnzeigenAb;

				// Must come before the security and SwitchTo steps below, which read
				// _AktuelleControls.
				this._AktuelleControls = fc;

				Lizenz Lizenz = fc.FirmenDaten.Lizenz;	

				// A licence notice is shown only when a licence text exists, and it is shown on
				// every switch to this company.
				if(Lizenz.LizenzText != "")
				{
					string s = Lizenz.Firmenbezeichnung + "\n" + Lizenz.LizenzText; 
					MessageBox.Show(s, "Lizenzinformation", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				((VSNetToolBar) this.MainMenuToolBar).ApplySecurity(this.GetSecurity(_AktuelleControls));

				// Shows the screen the company had open last, or contacts on the first visit.
				this.SwitchTo(_AktuelleControls, _AktuelleControls.CurrentActiveControlKey, null);

				// When the visible band already belongs to this company, the method ends here.
				// Otherwise the loop selects the first band with that name.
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

		/// <summary>
		/// Runs with the newly active screen. Print and preview follow its Printable flag. Three
		/// optional menu entries are shown only when the company's special-function project switch
		/// contains a marker word.
		/// </summary>
		protected override void UpdateMenuBarView(DAL.Common.Forms.ControlBase CurrentActiveControl)
		{
			((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datei.Drucken"))).Enabled = CurrentActiveControl.Printable;
			((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datei.Seitenansicht"))).Enabled = CurrentActiveControl.Printable;

			FirmenDaten fd = ((FirmaControls) _AktuelleControls).FirmenDaten;

			// IndexOf is case-sensitive. For example, a switch value "SCANNER" shows the scanner
			// article export and hides the other two entries, because neither of their markers
			// occurs in it.
			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("SCANNER") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Daten.ExportScannerArtikeldatei"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Daten.ExportScannerArtikeldatei"))).Visible = false;
			}

			// Same substring test with a second marker, controlling the Excel processing entry.
			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("MOOSBURGER") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.MoosburgerExcelVerarbeitung"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.MoosburgerExcelVerarbeitung"))).Visible = false;
			}

			// Same test with a third marker, controlling the barcode reading entry that
			// MenuItem_Click maps to Datenservice_BarcodeCS1504lesen.
			if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.SonderfunktionFenster).IndexOf("CS1504") != -1)
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.BarcodeCS1504Einlesen"))).Visible = true;
			}
			else
			{
				((MenuItem) ((VSNetToolBar) this.MainMenuToolBar).FindItem(("Datenservice.BarcodeCS1504Einlesen"))).Visible = false;
			}

		}

		/// <summary>
		/// Walks from the sender up its parent chain until some control has a ContextMenu. For
		/// example, a text box without a menu inside a panel with one yields the panel's menu. That
		/// menu, or null when no ancestor has one, becomes the context menu of the current band's
		/// tree before the base update runs.
		/// </summary>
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
