/*
 * Loads, edits and saves the order-processing settings as configuration records in the company
 * database. Each setting lives in its own Konfiguration object, and all of them share the
 * company's server connection and table names. BindToData wraps these objects in items and binds
 * the yes/no controls to them. Picking an order type cancels pending edits, clears the bindings,
 * reloads every record, seeds any empty one from the company's current configuration values and
 * binds again. Saving (menu entry or F6) commits the edits, writes all nine records and then
 * refreshes the company's cached configurations.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Stammdaten;
using DAL.Firmendaten;
using DAL.Firmendaten.Forms;
using DAL.Auftragsbearbeitung;
using DAL.Auftragsbearbeitung.Forms;
using DAL.Common;
using DAL.Konstante;
using DAL.Konstante.Forms;
using DAL.Common.Forms;
using Teslab.Controls;
using Teslab.Controls.Forms;

namespace DAL.Konfiguration.Forms {
	/// <summary>
	/// Konfiguration der Auftragsbearbeitung.
	/// </summary>
	public class Auftragsbearbeitung : DAL.Common.Forms.ControlBaseFirmenDaten {
		#region Designer-Variablen
		private System.Windows.Forms.Label LabelBelege;
		private System.Windows.Forms.Label LabelSofortdruck;
		private Teslab.YesNoControl.YesNoControl YesNoAuftragsbestätigung;
		private System.Windows.Forms.Label LabelAuftragsbestätigung;
		private System.Windows.Forms.Label LabelLieferschein;
		private System.Windows.Forms.Label LabelRechnung;
		private Teslab.YesNoControl.YesNoControl YesNoLieferschein;
		private Teslab.YesNoControl.YesNoControl YesNoRechnung;
		private Teslab.YesNoControl.YesNoControl YesNoSofortdruck;
		private System.Windows.Forms.Label LabelAuftragsart;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxAuftragsart;
		private System.Windows.Forms.Label label1;
		private Teslab.YesNoControl.YesNoControl YesNoDatumAlsLieferdatumVorschlagen;
		private Teslab.YesNoControl.YesNoControl YesNoGedruckteRechnungÄnderbar;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label LabelWeitereStandardeinstellungen;
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		#endregion
		private System.Windows.Forms.Label label3;
		private Teslab.YesNoControl.YesNoControl YesNoControlValutadatum;
		private Teslab.YesNoControl.YesNoControl YesNoControlLagerabbuchungbeiLSDruck;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LabelEinzelstückverwaltung;
		private Teslab.YesNoControl.YesNoControl YesNoEinzelstückverwaltung;
		#region Datenbankvariablen
		/// <summary>
		/// One record per setting. The first five are reloaded under the selected order type's
		/// number, while the four lower down are always reloaded under key 0.
		/// </summary>
		private Konfiguration _Belege;
		private Konfiguration _Sofortdruck;
		private Konfiguration _DatAlsLiDat;
		private Konfiguration _GedruckteRechÄnderbar;
		private Konfiguration _Valutadatum;
		private Konfiguration _Einzelstückverwaltung;
		private Konfiguration _LagerabbuchungbeiLSDruck;
		private Teslab.YesNoControl.YesNoControl ynPreisPositionAnfang;
		private System.Windows.Forms.Label label5;
		private Konfiguration _PreisAnfangPos;
		#endregion
		private Teslab.YesNoControl.YesNoControl YesNoControlVertreterAndrucken;
		private System.Windows.Forms.Label label6;
		private Konfiguration _VertreterAndrucken;
		#region Konstruktor und Destruktor
		/// <summary>
		/// Konstruktor
		/// </summary>
		public Auftragsbearbeitung()
			: base(null) {
			// Required for Windows Form Designer support
			InitializeComponent();
		}
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="fd">Die Firmendaten</param>
		public Auftragsbearbeitung(FirmenDaten fd)
			: base(fd) {
			// Required for Windows Form Designer support
			InitializeComponent();

			// The save entry is registered before the records exist. The parameterless constructor
			// skips all of this, so there the records stay null.
			AddMenuItem("Speichern", new EventHandler(Save_Click), Shortcut.F6);
			
			// Every record is built from the same connection and table names, reached by casting
			// the company data to FirmenStammdaten. If that cast fails, it throws here.
			_Belege=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_Sofortdruck=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_DatAlsLiDat=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_GedruckteRechÄnderbar=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_Valutadatum=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_LagerabbuchungbeiLSDruck=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_Einzelstückverwaltung=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_PreisAnfangPos=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_VertreterAndrucken=new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
		}
		#endregion
		#region Überschriebene Methoden - OnCreateControl
		protected override void OnCreateControl() {
			base.OnCreateControl ();

			// Only the designer stops here, because it has no company data to load from.
			if (DesignMode)
				return;

			// The selection handler is called directly, with null event args, to run the first
			// load for whatever order type the combo box currently shows.
			ComboBoxAuftragsart_SelectedIndexChanged(this, null);
		}
		#endregion
		#region Überschriebene Methoden - InitViewList
		public override void InitViewLists() {
			Konstanten konstanten=((FirmenStammdaten)_FirmenDaten).Konstanten;
			
			ComboBoxAuftragsart.Konstanten=konstanten.Auftragsart;
			// The combo box gets a default entry named Standard with number 0, and constant number
			// 1 is preselected.
			ComboBoxAuftragsart.DefaultValue=new KonstanteItemView("Standard", "", 0);
			ComboBoxAuftragsart.SelectedKonstanteNummer = 1;
		}
		#endregion
		#region Designer-generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.label6 = new System.Windows.Forms.Label();
			this.YesNoControlVertreterAndrucken = new Teslab.YesNoControl.YesNoControl();
			this.ynPreisPositionAnfang = new Teslab.YesNoControl.YesNoControl();
			this.label5 = new System.Windows.Forms.Label();
			this.LabelAuftragsart = new System.Windows.Forms.Label();
			this.ComboBoxAuftragsart = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.YesNoAuftragsbestätigung = new Teslab.YesNoControl.YesNoControl();
			this.LabelBelege = new System.Windows.Forms.Label();
			this.LabelSofortdruck = new System.Windows.Forms.Label();
			this.LabelAuftragsbestätigung = new System.Windows.Forms.Label();
			this.LabelLieferschein = new System.Windows.Forms.Label();
			this.LabelRechnung = new System.Windows.Forms.Label();
			this.YesNoLieferschein = new Teslab.YesNoControl.YesNoControl();
			this.YesNoRechnung = new Teslab.YesNoControl.YesNoControl();
			this.YesNoSofortdruck = new Teslab.YesNoControl.YesNoControl();
			this.label1 = new System.Windows.Forms.Label();
			this.YesNoDatumAlsLieferdatumVorschlagen = new Teslab.YesNoControl.YesNoControl();
			this.YesNoGedruckteRechnungÄnderbar = new Teslab.YesNoControl.YesNoControl();
			this.label2 = new System.Windows.Forms.Label();
			this.LabelWeitereStandardeinstellungen = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.YesNoControlValutadatum = new Teslab.YesNoControl.YesNoControl();
			this.YesNoControlLagerabbuchungbeiLSDruck = new Teslab.YesNoControl.YesNoControl();
			this.label4 = new System.Windows.Forms.Label();
			this.LabelEinzelstückverwaltung = new System.Windows.Forms.Label();
			this.YesNoEinzelstückverwaltung = new Teslab.YesNoControl.YesNoControl();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.label6);
			this.Panel.Controls.Add(this.YesNoControlVertreterAndrucken);
			this.Panel.Controls.Add(this.ynPreisPositionAnfang);
			this.Panel.Controls.Add(this.label5);
			this.Panel.Controls.Add(this.LabelAuftragsart);
			this.Panel.Controls.Add(this.ComboBoxAuftragsart);
			this.Panel.Controls.Add(this.YesNoAuftragsbestätigung);
			this.Panel.Controls.Add(this.LabelBelege);
			this.Panel.Controls.Add(this.LabelSofortdruck);
			this.Panel.Controls.Add(this.LabelAuftragsbestätigung);
			this.Panel.Controls.Add(this.LabelLieferschein);
			this.Panel.Controls.Add(this.LabelRechnung);
			this.Panel.Controls.Add(this.YesNoLieferschein);
			this.Panel.Controls.Add(this.YesNoRechnung);
			this.Panel.Controls.Add(this.YesNoSofortdruck);
			this.Panel.Controls.Add(this.label1);
			this.Panel.Controls.Add(this.YesNoDatumAlsLieferdatumVorschlagen);
			this.Panel.Controls.Add(this.YesNoGedruckteRechnungÄnderbar);
			this.Panel.Controls.Add(this.label2);
			this.Panel.Controls.Add(this.LabelWeitereStandardeinstellungen);
			this.Panel.Controls.Add(this.label3);
			this.Panel.Controls.Add(this.YesNoControlValutadatum);
			this.Panel.Controls.Add(this.YesNoControlLagerabbuchungbeiLSDruck);
			this.Panel.Controls.Add(this.label4);
			this.Panel.Controls.Add(this.LabelEinzelstückverwaltung);
			this.Panel.Controls.Add(this.YesNoEinzelstückverwaltung);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(440, 440);
			this.Panel.TabIndex = 60;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 312);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(248, 23);
			this.label6.TabIndex = 110;
			this.label6.Text = "Vertreter andrucken";
			// 
			// YesNoControlVertreterAndrucken
			// 
			this.YesNoControlVertreterAndrucken.Auswahl1 = "&Ja";
			this.YesNoControlVertreterAndrucken.Auswahl2 = "&Nein";
			this.YesNoControlVertreterAndrucken.Location = new System.Drawing.Point(280, 312);
			this.YesNoControlVertreterAndrucken.Name = "YesNoControlVertreterAndrucken";
			this.YesNoControlVertreterAndrucken.Size = new System.Drawing.Size(160, 24);
			this.YesNoControlVertreterAndrucken.TabIndex = 104;
			this.YesNoControlVertreterAndrucken.Value = true;
			// 
			// ynPreisPositionAnfang
			// 
			this.ynPreisPositionAnfang.Auswahl1 = "&Ja";
			this.ynPreisPositionAnfang.Auswahl2 = "&Nein";
			this.ynPreisPositionAnfang.Location = new System.Drawing.Point(280, 408);
			this.ynPreisPositionAnfang.Name = "ynPreisPositionAnfang";
			this.ynPreisPositionAnfang.Size = new System.Drawing.Size(160, 24);
			this.ynPreisPositionAnfang.TabIndex = 108;
			this.ynPreisPositionAnfang.Value = true;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 408);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(248, 23);
			this.label5.TabIndex = 107;
			this.label5.Text = "Preis/Betrag Anfang der Position drucken";
			// 
			// LabelAuftragsart
			// 
			this.LabelAuftragsart.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelAuftragsart.Location = new System.Drawing.Point(8, 8);
			this.LabelAuftragsart.Name = "LabelAuftragsart";
			this.LabelAuftragsart.Size = new System.Drawing.Size(112, 23);
			this.LabelAuftragsart.TabIndex = 106;
			this.LabelAuftragsart.Text = "Auftragsart";
			// 
			// ComboBoxAuftragsart
			// 
			this.ComboBoxAuftragsart.DefaultValue = null;
			this.ComboBoxAuftragsart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxAuftragsart.Konstanten = null;
			this.ComboBoxAuftragsart.Location = new System.Drawing.Point(120, 8);
			this.ComboBoxAuftragsart.Name = "ComboBoxAuftragsart";
			this.ComboBoxAuftragsart.SelectedKonstante = null;
			this.ComboBoxAuftragsart.SelectedKonstanteNummer = -1;
			this.ComboBoxAuftragsart.SelectedKonstanteWert = "";
			this.ComboBoxAuftragsart.Size = new System.Drawing.Size(224, 21);
			this.ComboBoxAuftragsart.TabIndex = 105;
			this.ComboBoxAuftragsart.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAuftragsart_SelectedIndexChanged);
			// 
			// YesNoAuftragsbestätigung
			// 
			this.YesNoAuftragsbestätigung.Auswahl1 = "&Ja";
			this.YesNoAuftragsbestätigung.Auswahl2 = "&Nein";
			this.YesNoAuftragsbestätigung.Location = new System.Drawing.Point(280, 80);
			this.YesNoAuftragsbestätigung.Name = "YesNoAuftragsbestätigung";
			this.YesNoAuftragsbestätigung.Size = new System.Drawing.Size(160, 24);
			this.YesNoAuftragsbestätigung.TabIndex = 104;
			this.YesNoAuftragsbestätigung.Value = true;
			// 
			// LabelBelege
			// 
			this.LabelBelege.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelBelege.Location = new System.Drawing.Point(8, 56);
			this.LabelBelege.Name = "LabelBelege";
			this.LabelBelege.Size = new System.Drawing.Size(360, 23);
			this.LabelBelege.TabIndex = 102;
			this.LabelBelege.Text = "Zu druckende Belege:";
			// 
			// LabelSofortdruck
			// 
			this.LabelSofortdruck.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelSofortdruck.Location = new System.Drawing.Point(8, 168);
			this.LabelSofortdruck.Name = "LabelSofortdruck";
			this.LabelSofortdruck.Size = new System.Drawing.Size(112, 23);
			this.LabelSofortdruck.TabIndex = 102;
			this.LabelSofortdruck.Text = "Sofortdruck";
			// 
			// LabelAuftragsbestätigung
			// 
			this.LabelAuftragsbestätigung.Location = new System.Drawing.Point(40, 80);
			this.LabelAuftragsbestätigung.Name = "LabelAuftragsbestätigung";
			this.LabelAuftragsbestätigung.Size = new System.Drawing.Size(168, 23);
			this.LabelAuftragsbestätigung.TabIndex = 102;
			this.LabelAuftragsbestätigung.Text = "Auftragsbestätigung";
			// 
			// LabelLieferschein
			// 
			this.LabelLieferschein.Location = new System.Drawing.Point(40, 104);
			this.LabelLieferschein.Name = "LabelLieferschein";
			this.LabelLieferschein.Size = new System.Drawing.Size(168, 23);
			this.LabelLieferschein.TabIndex = 102;
			this.LabelLieferschein.Text = "Lieferschein";
			// 
			// LabelRechnung
			// 
			this.LabelRechnung.Location = new System.Drawing.Point(40, 128);
			this.LabelRechnung.Name = "LabelRechnung";
			this.LabelRechnung.Size = new System.Drawing.Size(168, 23);
			this.LabelRechnung.TabIndex = 102;
			this.LabelRechnung.Text = "Rechnung";
			// 
			// YesNoLieferschein
			// 
			this.YesNoLieferschein.Auswahl1 = "&Ja";
			this.YesNoLieferschein.Auswahl2 = "&Nein";
			this.YesNoLieferschein.Location = new System.Drawing.Point(280, 104);
			this.YesNoLieferschein.Name = "YesNoLieferschein";
			this.YesNoLieferschein.Size = new System.Drawing.Size(160, 24);
			this.YesNoLieferschein.TabIndex = 104;
			this.YesNoLieferschein.Value = true;
			// 
			// YesNoRechnung
			// 
			this.YesNoRechnung.Auswahl1 = "&Ja";
			this.YesNoRechnung.Auswahl2 = "&Nein";
			this.YesNoRechnung.Location = new System.Drawing.Point(280, 128);
			this.YesNoRechnung.Name = "YesNoRechnung";
			this.YesNoRechnung.Size = new System.Drawing.Size(160, 24);
			this.YesNoRechnung.TabIndex = 104;
			this.YesNoRechnung.Value = true;
			// 
			// YesNoSofortdruck
			// 
			this.YesNoSofortdruck.Auswahl1 = "&Ja";
			this.YesNoSofortdruck.Auswahl2 = "&Nein";
			this.YesNoSofortdruck.Location = new System.Drawing.Point(280, 168);
			this.YesNoSofortdruck.Name = "YesNoSofortdruck";
			this.YesNoSofortdruck.Size = new System.Drawing.Size(160, 24);
			this.YesNoSofortdruck.TabIndex = 104;
			this.YesNoSofortdruck.Value = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 240);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(248, 23);
			this.label1.TabIndex = 102;
			this.label1.Text = "Datum als Lieferdatum vorschlagen";
			// 
			// YesNoDatumAlsLieferdatumVorschlagen
			// 
			this.YesNoDatumAlsLieferdatumVorschlagen.Auswahl1 = "&Ja";
			this.YesNoDatumAlsLieferdatumVorschlagen.Auswahl2 = "&Nein";
			this.YesNoDatumAlsLieferdatumVorschlagen.Location = new System.Drawing.Point(280, 240);
			this.YesNoDatumAlsLieferdatumVorschlagen.Name = "YesNoDatumAlsLieferdatumVorschlagen";
			this.YesNoDatumAlsLieferdatumVorschlagen.Size = new System.Drawing.Size(160, 24);
			this.YesNoDatumAlsLieferdatumVorschlagen.TabIndex = 104;
			this.YesNoDatumAlsLieferdatumVorschlagen.Value = true;
			// 
			// YesNoGedruckteRechnungÄnderbar
			// 
			this.YesNoGedruckteRechnungÄnderbar.Auswahl1 = "&Ja";
			this.YesNoGedruckteRechnungÄnderbar.Auswahl2 = "&Nein";
			this.YesNoGedruckteRechnungÄnderbar.Location = new System.Drawing.Point(280, 264);
			this.YesNoGedruckteRechnungÄnderbar.Name = "YesNoGedruckteRechnungÄnderbar";
			this.YesNoGedruckteRechnungÄnderbar.Size = new System.Drawing.Size(160, 24);
			this.YesNoGedruckteRechnungÄnderbar.TabIndex = 104;
			this.YesNoGedruckteRechnungÄnderbar.Value = true;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 264);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(248, 23);
			this.label2.TabIndex = 102;
			this.label2.Text = "Gedruckte Rechnung änderbar";
			// 
			// LabelWeitereStandardeinstellungen
			// 
			this.LabelWeitereStandardeinstellungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelWeitereStandardeinstellungen.Location = new System.Drawing.Point(8, 208);
			this.LabelWeitereStandardeinstellungen.Name = "LabelWeitereStandardeinstellungen";
			this.LabelWeitereStandardeinstellungen.Size = new System.Drawing.Size(248, 23);
			this.LabelWeitereStandardeinstellungen.TabIndex = 102;
			this.LabelWeitereStandardeinstellungen.Text = "Weitere Standardeinstellungen";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 288);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(248, 23);
			this.label3.TabIndex = 102;
			this.label3.Text = "Valutadatum";
			// 
			// YesNoControlValutadatum
			// 
			this.YesNoControlValutadatum.Auswahl1 = "&Ja";
			this.YesNoControlValutadatum.Auswahl2 = "&Nein";
			this.YesNoControlValutadatum.Location = new System.Drawing.Point(280, 288);
			this.YesNoControlValutadatum.Name = "YesNoControlValutadatum";
			this.YesNoControlValutadatum.Size = new System.Drawing.Size(160, 24);
			this.YesNoControlValutadatum.TabIndex = 104;
			this.YesNoControlValutadatum.Value = true;
			// 
			// YesNoControlLagerabbuchungbeiLSDruck
			// 
			this.YesNoControlLagerabbuchungbeiLSDruck.Auswahl1 = "&Ja";
			this.YesNoControlLagerabbuchungbeiLSDruck.Auswahl2 = "&Nein";
			this.YesNoControlLagerabbuchungbeiLSDruck.Location = new System.Drawing.Point(280, 384);
			this.YesNoControlLagerabbuchungbeiLSDruck.Name = "YesNoControlLagerabbuchungbeiLSDruck";
			this.YesNoControlLagerabbuchungbeiLSDruck.Size = new System.Drawing.Size(160, 24);
			this.YesNoControlLagerabbuchungbeiLSDruck.TabIndex = 104;
			this.YesNoControlLagerabbuchungbeiLSDruck.Value = true;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 384);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(248, 23);
			this.label4.TabIndex = 102;
			this.label4.Text = "Lagerabbuchung bei LS Druck";
			// 
			// LabelEinzelstückverwaltung
			// 
			this.LabelEinzelstückverwaltung.Location = new System.Drawing.Point(8, 360);
			this.LabelEinzelstückverwaltung.Name = "LabelEinzelstückverwaltung";
			this.LabelEinzelstückverwaltung.Size = new System.Drawing.Size(248, 23);
			this.LabelEinzelstückverwaltung.TabIndex = 102;
			this.LabelEinzelstückverwaltung.Text = "Stücklängen für Einzelstücke";
			// 
			// YesNoEinzelstückverwaltung
			// 
			this.YesNoEinzelstückverwaltung.Auswahl1 = "&Ja";
			this.YesNoEinzelstückverwaltung.Auswahl2 = "&Nein";
			this.YesNoEinzelstückverwaltung.Location = new System.Drawing.Point(280, 360);
			this.YesNoEinzelstückverwaltung.Name = "YesNoEinzelstückverwaltung";
			this.YesNoEinzelstückverwaltung.Size = new System.Drawing.Size(160, 24);
			this.YesNoEinzelstückverwaltung.TabIndex = 104;
			this.YesNoEinzelstückverwaltung.Value = true;
			// 
			// Auftragsbearbeitung
			// 
			this.Controls.Add(this.Panel);
			this.HeaderText = "Konfiguration - Auftragsbearbeitung";
			this.Name = "Auftragsbearbeitung";
			this.ProgID = "S131:";
			this.Size = new System.Drawing.Size(440, 440);
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Überschriebene Methoden - BindToData
		/// <summary>
		/// All three document switches bind to one shared BelegeKonfigurationItem, each to its own
		/// property. Every other switch binds to the Value property of its own
		/// JaNeinKonfigurationItem. The items are locals and are held only through these bindings.
		/// Always returns true.
		/// </summary>
		public override bool BindToData() {
			BelegeKonfigurationItem belege=new BelegeKonfigurationItem(_Belege);
			JaNeinKonfigurationItem sofortdruck=new JaNeinKonfigurationItem(_Sofortdruck);
			JaNeinKonfigurationItem datAlsLiDat=new JaNeinKonfigurationItem(_DatAlsLiDat);
			JaNeinKonfigurationItem gedRechÄnderbar=new JaNeinKonfigurationItem(_GedruckteRechÄnderbar);
			JaNeinKonfigurationItem valutadatum=new JaNeinKonfigurationItem(_Valutadatum);
			JaNeinKonfigurationItem lagerabbuchungbeilsdruck=new JaNeinKonfigurationItem(_LagerabbuchungbeiLSDruck);
			JaNeinKonfigurationItem einzelstückverwaltung=new JaNeinKonfigurationItem(_Einzelstückverwaltung);
			JaNeinKonfigurationItem preispositionanfang = new JaNeinKonfigurationItem(_PreisAnfangPos);
			JaNeinKonfigurationItem vertreterandrucken = new JaNeinKonfigurationItem(_VertreterAndrucken);

			YesNoAuftragsbestätigung.DataBindings.Add("Value", belege, "Auftragsbestätigung");
			YesNoLieferschein.DataBindings.Add("Value", belege, "Lieferschein");
			YesNoRechnung.DataBindings.Add("Value", belege, "Rechnung");
			YesNoSofortdruck.DataBindings.Add("Value", sofortdruck, "Value");
			YesNoDatumAlsLieferdatumVorschlagen.DataBindings.Add("Value", datAlsLiDat, "Value");
			YesNoGedruckteRechnungÄnderbar.DataBindings.Add("Value", gedRechÄnderbar, "Value");
			YesNoControlValutadatum.DataBindings.Add("Value", valutadatum, "Value");
			YesNoControlVertreterAndrucken.DataBindings.Add("Value", vertreterandrucken, "Value");
			YesNoControlLagerabbuchungbeiLSDruck.DataBindings.Add("Value", lagerabbuchungbeilsdruck, "Value");
			YesNoEinzelstückverwaltung.DataBindings.Add("Value", einzelstückverwaltung, "Value");
			ynPreisPositionAnfang.DataBindings.Add("Value", preispositionanfang, "Value");
				
			
			return true;
		}
		#endregion
		#region Überschriebene Methoden - UpdateView
		/// <summary>
		/// Only suspends and resumes layout; no values are pushed to the controls here.
		/// </summary>
		public override void UpdateView() {
			SuspendLayout ();

			ResumeLayout ();
		}
		#endregion
		#region Menu-Events
		private void Save_Click(object sender, System.EventArgs e) {
			// Pushes the controls' current values into the bound items first; without this, the
			// last change in a control could be missing from what Update writes.
			EndCurrentEdit();

			// Each record is written on its own, in this order. The company-wide refresh comes
			// last so that it reads the values just saved.
			_Belege.Update();
			_Sofortdruck.Update();
			_GedruckteRechÄnderbar.Update();
			_DatAlsLiDat.Update();
			_Valutadatum.Update();
			_LagerabbuchungbeiLSDruck.Update();
			_Einzelstückverwaltung.Update();
			_PreisAnfangPos.Update();
			_VertreterAndrucken.Update();
			
			((FirmenStammdaten)_FirmenDaten).RefreshKonfigurationen();
		}
		#endregion

		private void ComboBoxAuftragsart_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Any unsaved edit is cancelled and the bindings are removed before the records are
			// reloaded. This way a change made under the old order type is not carried into the
			// records of the new one.
			CancelCurrentEdit();
			ClearDataBindings();
			
			KonstanteItemView kiv=ComboBoxAuftragsart.SelectedKonstante;
			
			// The first five settings are read for the selected type. For example, choosing type 3
			// loads the Belege record stored under 3.
			_Belege.Refresh(KonfigurationKennung.Belege, kiv.Nummer);
			_Sofortdruck.Refresh(KonfigurationKennung.Sofortdruck, kiv.Nummer);
			_DatAlsLiDat.Refresh(KonfigurationKennung.DatumAlsLieferdatum, kiv.Nummer);
			_GedruckteRechÄnderbar.Refresh(KonfigurationKennung.GedruckteRechnungÄnderbar, kiv.Nummer);
			_Valutadatum.Refresh(KonfigurationKennung.ValutadatumJN, kiv.Nummer);
			// These four settings are read under key 0 whatever type is selected, so every order
			// type shows and saves the same record.
			_LagerabbuchungbeiLSDruck.Refresh(KonfigurationKennung.LagerabbuchungBeiLSDruck, 0);
			_Einzelstückverwaltung.Refresh(KonfigurationKennung.Einzelstückverwaltung, 0);
			_PreisAnfangPos.Refresh(KonfigurationKennung.PreisAnfangPos, 0);
			_VertreterAndrucken.Refresh(KonfigurationKennung.VertreterAndrucken, 0);

			// When no record exists for the key, New creates one from the company's configured
			// value for the selected type, under the same key. For example, an empty Belege record
			// for type 3 is created from Belege(kiv) with number 3.
			if(_Belege.Empty)
				_Belege.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Belege(kiv), kiv.Nummer);
			if(_Sofortdruck.Empty)
				_Sofortdruck.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Sofortdruck(kiv), kiv.Nummer);
			if(_DatAlsLiDat.Empty)
				_DatAlsLiDat.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.DatumAlsLieferdatumVorschlagen(kiv), kiv.Nummer);
			if(_GedruckteRechÄnderbar.Empty)
				_GedruckteRechÄnderbar.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.GedruckteRechnungÄnderbar(kiv), kiv.Nummer);
			if(_Valutadatum.Empty)
				_Valutadatum.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Valutadatum(kiv), kiv.Nummer);
			// Here the defaults come from properties that do not depend on the type, and the key
			// is again 0.
			if (_LagerabbuchungbeiLSDruck.Empty)
				_LagerabbuchungbeiLSDruck.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.LagerabbuchungBeiLSDruck, 0);
			if (_Einzelstückverwaltung.Empty)
				_Einzelstückverwaltung.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.Einzelstückverwaltung, 0);
			if (_PreisAnfangPos.Empty)
				_PreisAnfangPos.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.PreisAnfangPos, 0);
			if (_VertreterAndrucken.Empty)
				_VertreterAndrucken.New(((FirmenStammdaten)_FirmenDaten).Konfigurationen.VertreterAndrucken(kiv), 0);
			
			// Binds the controls again, this time to the records just loaded or created.
			SetupDataBindings();
		}
	}
}
