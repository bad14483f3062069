/*
 * Edits per-company document-number settings: the last number used for seven kinds of document and
 * the default counts for five of them, each stored as a Konfiguration record on the company
 * database. OnCreateControl creates eight Konfiguration objects from the company's connection and
 * table names, then sets up data bindings. InitViewLists reloads each record by key and sub-index,
 * creates a default record where none exists, and rebinds. BindToData wraps the records in item
 * objects whose properties the text boxes bind to. Save_Click commits the pending edit, writes all
 * eight records, then has the company data reload its configuration.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Konfiguration;
using DAL.Konfiguration.Forms;
using DAL.Stammdaten;
using DAL.Auftragsbearbeitung;
using DAL.Firmendaten;
using Galtaza = Teslab;

namespace DAL.Konfiguration.Forms
{
	/// <summary>
	/// The base class supplies _FirmenDaten, the menu, edit handling and binding helpers; this
	/// control only names the records and the fields bound to them.
	/// </summary>
	public class Belegnummern : ControlBaseFirmenDaten
	{
		#region Controls //////////////////////////////////////////////////////////////////////

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label LabelKundenAnzahlRechnungen;
		private System.Windows.Forms.Label LabelKundenAnzahlLieferscheine;
		private System.Windows.Forms.Label LabelKundenAnzahlAngebote;
		private System.Windows.Forms.Label LabelKundenAnzahlAuftragsbestätigungen;
		private Galtaza.AutoScalePanel.AutoScalePanel Panel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LabelKundenAnzahlBestellungen;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox TextBoxBelegnummer_BE;
		private System.Windows.Forms.TextBox TextBoxBelegnummer_AN;
		private System.Windows.Forms.TextBox TextBoxBelegnummer_AB;
		private System.Windows.Forms.TextBox TextBoxBelegnummer_LS;
		private System.Windows.Forms.TextBox TextBoxBelegnummer_RE;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBeleganzahl_BE;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBeleganzahl_AN;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBelegnummer_MS;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBeleganzahl_AB;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBeleganzahl_LS;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBeleganzahl_RE;
		private Galtaza.DoubleTextBox.DoubleTextBox TextBoxBelegnummer_AU;
		#endregion

		#region Fields ////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// A single record that holds the default counts for several document kinds at once;
		/// BeleganzahlKonfigurationItem exposes them as named properties.
		/// </summary>
		private Konfiguration _Beleganzahl;
		/// <summary>
		/// Each of these holds one Belegnummer record chosen by sub-index: BE 1, AN 2, AU 3, AB 4,
		/// LS 5, RE 6, MS 8. Sub-index 7 is not loaded by this control.
		/// </summary>
		private Konfiguration _Belegnummer_BE;
		private Konfiguration _Belegnummer_AN;
		private Konfiguration _Belegnummer_AU;
		private Konfiguration _Belegnummer_AB;
		private Konfiguration _Belegnummer_LS;
		private Konfiguration _Belegnummer_RE;
		private Konfiguration _Belegnummer_MS;

		#endregion

		#region Constructor ///////////////////////////////////////////////////////////////////

		/// <summary>
		/// Nicht verwendet, nur aus Kompatibilitätsgründen vorhanden.
		/// </summary>
		public Belegnummern(): base((FirmenDaten)null)
		{
			InitializeComponent();
			
		}

		public Belegnummern( FirmenDaten fd): base(fd)
		{
			InitializeComponent();

			// Only this constructor adds the save entry, so F6 saving exists only when company
			// data is passed in.
			AddMenuItem( "Speichern",   new System.EventHandler(this.Save_Click), Shortcut.F6);		
		}

		#endregion

		//!Content ///////////////////////////////////////////////////////////////////////

		#region Database Access Methods ///////////////////////////////////////////////////

		protected override void OnCreateControl()
		{
			// These are created here, not in a constructor, because both constructors may run
			// before _FirmenDaten is usable. InitViewLists and BindToData dereference all eight
			// fields, so they must be assigned before binding setup runs.
			_Beleganzahl = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_BE = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_AN = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_AU = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_AB = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_LS = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_RE = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			_Belegnummer_MS = new Konfiguration( ((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen );
			
			base.OnCreateControl();

			SetupDataBindings();
			// UpdateView is empty in this class, so this call has no effect here.
			UpdateView();
		}

		public override void InitViewLists()
		{
			// Pending edits are dropped and the old bindings removed before the records are
			// reloaded, so unsaved text box values are not carried into the refreshed data.
			this.CancelCurrentEdit();
			this.ClearDataBindings();

			// The count record is looked up by key alone, while each number record also needs the
			// sub-index that separates the document kinds.
			_Beleganzahl.Refresh( KonfigurationKennung.Beleganzahl );
			_Belegnummer_BE.Refresh( KonfigurationKennung.Belegnummer, 1 );
			_Belegnummer_AN.Refresh( KonfigurationKennung.Belegnummer, 2 );
			_Belegnummer_AU.Refresh( KonfigurationKennung.Belegnummer, 3 );
			_Belegnummer_AB.Refresh( KonfigurationKennung.Belegnummer, 4 );
			_Belegnummer_LS.Refresh( KonfigurationKennung.Belegnummer, 5 );
			_Belegnummer_RE.Refresh( KonfigurationKennung.Belegnummer, 6 );
			_Belegnummer_MS.Refresh( KonfigurationKennung.Belegnummer, 8 );
			
			// If no stored row exists, New creates one from a default. For the count record the
			// default comes from the company's configuration, using sub-index 0. For number
			// records it comes from the shared standard table: for example, a company with no
			// invoice row gets a new record with sub-index 6 built from the Belegnummer template.
			if ( _Beleganzahl.Empty ) _Beleganzahl.New( (KonfigurationItemView)((FirmenStammdaten)_FirmenDaten).Konfigurationen.Beleganzahl(), 0 );
			if ( _Belegnummer_BE.Empty ) _Belegnummer_BE.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 1 );
			if ( _Belegnummer_AN.Empty ) _Belegnummer_AN.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 2 );
			if ( _Belegnummer_AU.Empty ) _Belegnummer_AU.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 3 );
			if ( _Belegnummer_AB.Empty ) _Belegnummer_AB.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 4 );
			if ( _Belegnummer_LS.Empty ) _Belegnummer_LS.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 5 );
			if ( _Belegnummer_RE.Empty ) _Belegnummer_RE.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 6 );
			if ( _Belegnummer_MS.Empty ) _Belegnummer_MS.New( (KonfigurationItemView)KonfigurationItemView.StandardKonfigurationen[KonfigurationKennung.Belegnummer], 8 );

			// Rebinds so the text boxes show the reloaded or newly created records.
			SetupDataBindings();
		}
		#endregion

		#region Konstruktoren, Dekonstruktoren ////////////////////////////////////////////////

		#region Speicher-Allozierung

		#region Windows Forms Designer generated code

		#endregion
		#endregion

		/// <summary>
		/// The upper block (y 48 to 192, every 24 px) holds the last-used numbers. The lower block
		/// (y 264 to 360) holds the default counts. The count boxes and the AU and MS number boxes
		/// are DoubleTextBoxes with no decimals and no negative input; the other number boxes
		/// accept free text.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel = new Galtaza.AutoScalePanel.AutoScalePanel();
			this.TextBoxBeleganzahl_AB = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.TextBoxBeleganzahl_LS = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.TextBoxBeleganzahl_AN = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.TextBoxBeleganzahl_RE = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.LabelKundenAnzahlRechnungen = new System.Windows.Forms.Label();
			this.LabelKundenAnzahlLieferscheine = new System.Windows.Forms.Label();
			this.LabelKundenAnzahlAngebote = new System.Windows.Forms.Label();
			this.LabelKundenAnzahlAuftragsbestätigungen = new System.Windows.Forms.Label();
			this.TextBoxBelegnummer_AB = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TextBoxBelegnummer_AN = new System.Windows.Forms.TextBox();
			this.TextBoxBelegnummer_LS = new System.Windows.Forms.TextBox();
			this.TextBoxBelegnummer_RE = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.TextBoxBelegnummer_AU = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.LabelKundenAnzahlBestellungen = new System.Windows.Forms.Label();
			this.TextBoxBeleganzahl_BE = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.TextBoxBelegnummer_BE = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.TextBoxBelegnummer_MS = new Galtaza.DoubleTextBox.DoubleTextBox();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.TextBoxBeleganzahl_AB);
			this.Panel.Controls.Add(this.TextBoxBeleganzahl_LS);
			this.Panel.Controls.Add(this.TextBoxBeleganzahl_AN);
			this.Panel.Controls.Add(this.TextBoxBeleganzahl_RE);
			this.Panel.Controls.Add(this.LabelKundenAnzahlRechnungen);
			this.Panel.Controls.Add(this.LabelKundenAnzahlLieferscheine);
			this.Panel.Controls.Add(this.LabelKundenAnzahlAngebote);
			this.Panel.Controls.Add(this.LabelKundenAnzahlAuftragsbestätigungen);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_AB);
			this.Panel.Controls.Add(this.label1);
			this.Panel.Controls.Add(this.label9);
			this.Panel.Controls.Add(this.label10);
			this.Panel.Controls.Add(this.label11);
			this.Panel.Controls.Add(this.label2);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_AN);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_LS);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_RE);
			this.Panel.Controls.Add(this.label3);
			this.Panel.Controls.Add(this.label4);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_AU);
			this.Panel.Controls.Add(this.LabelKundenAnzahlBestellungen);
			this.Panel.Controls.Add(this.TextBoxBeleganzahl_BE);
			this.Panel.Controls.Add(this.label5);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_BE);
			this.Panel.Controls.Add(this.label6);
			this.Panel.Controls.Add(this.TextBoxBelegnummer_MS);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(376, 408);
			this.Panel.TabIndex = 60;
			// 
			// TextBoxBeleganzahl_AB
			// 
			this.TextBoxBeleganzahl_AB.AllowNegativeNumbers = false;
			this.TextBoxBeleganzahl_AB.Decimal = 0;
			this.TextBoxBeleganzahl_AB.Location = new System.Drawing.Point(224, 312);
			this.TextBoxBeleganzahl_AB.Name = "TextBoxBeleganzahl_AB";
			this.TextBoxBeleganzahl_AB.Size = new System.Drawing.Size(56, 20);
			this.TextBoxBeleganzahl_AB.TabIndex = 9;
			this.TextBoxBeleganzahl_AB.Text = "0";
			this.TextBoxBeleganzahl_AB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBeleganzahl_AB.Value = 0;
			// 
			// TextBoxBeleganzahl_LS
			// 
			this.TextBoxBeleganzahl_LS.AllowNegativeNumbers = false;
			this.TextBoxBeleganzahl_LS.Decimal = 0;
			this.TextBoxBeleganzahl_LS.Location = new System.Drawing.Point(224, 336);
			this.TextBoxBeleganzahl_LS.Name = "TextBoxBeleganzahl_LS";
			this.TextBoxBeleganzahl_LS.Size = new System.Drawing.Size(56, 20);
			this.TextBoxBeleganzahl_LS.TabIndex = 10;
			this.TextBoxBeleganzahl_LS.Text = "0";
			this.TextBoxBeleganzahl_LS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBeleganzahl_LS.Value = 0;
			// 
			// TextBoxBeleganzahl_AN
			// 
			this.TextBoxBeleganzahl_AN.AllowNegativeNumbers = false;
			this.TextBoxBeleganzahl_AN.Decimal = 0;
			this.TextBoxBeleganzahl_AN.Location = new System.Drawing.Point(224, 288);
			this.TextBoxBeleganzahl_AN.Name = "TextBoxBeleganzahl_AN";
			this.TextBoxBeleganzahl_AN.Size = new System.Drawing.Size(56, 20);
			this.TextBoxBeleganzahl_AN.TabIndex = 8;
			this.TextBoxBeleganzahl_AN.Text = "0";
			this.TextBoxBeleganzahl_AN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBeleganzahl_AN.Value = 0;
			// 
			// TextBoxBeleganzahl_RE
			// 
			this.TextBoxBeleganzahl_RE.AllowNegativeNumbers = false;
			this.TextBoxBeleganzahl_RE.Decimal = 0;
			this.TextBoxBeleganzahl_RE.Location = new System.Drawing.Point(224, 360);
			this.TextBoxBeleganzahl_RE.Name = "TextBoxBeleganzahl_RE";
			this.TextBoxBeleganzahl_RE.Size = new System.Drawing.Size(56, 20);
			this.TextBoxBeleganzahl_RE.TabIndex = 11;
			this.TextBoxBeleganzahl_RE.Text = "0";
			this.TextBoxBeleganzahl_RE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBeleganzahl_RE.Value = 0;
			// 
			// LabelKundenAnzahlRechnungen
			// 
			this.LabelKundenAnzahlRechnungen.Location = new System.Drawing.Point(40, 360);
			this.LabelKundenAnzahlRechnungen.Name = "LabelKundenAnzahlRechnungen";
			this.LabelKundenAnzahlRechnungen.Size = new System.Drawing.Size(168, 21);
			this.LabelKundenAnzahlRechnungen.TabIndex = 110;
			this.LabelKundenAnzahlRechnungen.Text = "Rechnungen";
			// 
			// LabelKundenAnzahlLieferscheine
			// 
			this.LabelKundenAnzahlLieferscheine.Location = new System.Drawing.Point(40, 336);
			this.LabelKundenAnzahlLieferscheine.Name = "LabelKundenAnzahlLieferscheine";
			this.LabelKundenAnzahlLieferscheine.Size = new System.Drawing.Size(168, 21);
			this.LabelKundenAnzahlLieferscheine.TabIndex = 111;
			this.LabelKundenAnzahlLieferscheine.Text = "Lieferscheine";
			// 
			// LabelKundenAnzahlAngebote
			// 
			this.LabelKundenAnzahlAngebote.Location = new System.Drawing.Point(40, 288);
			this.LabelKundenAnzahlAngebote.Name = "LabelKundenAnzahlAngebote";
			this.LabelKundenAnzahlAngebote.Size = new System.Drawing.Size(168, 21);
			this.LabelKundenAnzahlAngebote.TabIndex = 108;
			this.LabelKundenAnzahlAngebote.Text = "Angebote";
			// 
			// LabelKundenAnzahlAuftragsbestätigungen
			// 
			this.LabelKundenAnzahlAuftragsbestätigungen.Location = new System.Drawing.Point(40, 312);
			this.LabelKundenAnzahlAuftragsbestätigungen.Name = "LabelKundenAnzahlAuftragsbestätigungen";
			this.LabelKundenAnzahlAuftragsbestätigungen.Size = new System.Drawing.Size(168, 24);
			this.LabelKundenAnzahlAuftragsbestätigungen.TabIndex = 109;
			this.LabelKundenAnzahlAuftragsbestätigungen.Text = "Auftragsbestätigungen";
			// 
			// TextBoxBelegnummer_AB
			// 
			this.TextBoxBelegnummer_AB.Location = new System.Drawing.Point(224, 144);
			this.TextBoxBelegnummer_AB.Name = "TextBoxBelegnummer_AB";
			this.TextBoxBelegnummer_AB.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_AB.TabIndex = 4;
			this.TextBoxBelegnummer_AB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(360, 23);
			this.label1.TabIndex = 102;
			this.label1.Text = "Letzte verwendete Nummer für:";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(32, 144);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(184, 23);
			this.label9.TabIndex = 102;
			this.label9.Text = "Auftragsbestätigungen";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(32, 168);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(184, 23);
			this.label10.TabIndex = 102;
			this.label10.Text = "Lieferscheine";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(32, 192);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(184, 23);
			this.label11.TabIndex = 102;
			this.label11.Text = "Rechnungen";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(32, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 23);
			this.label2.TabIndex = 102;
			this.label2.Text = "Angebote";
			// 
			// TextBoxBelegnummer_AN
			// 
			this.TextBoxBelegnummer_AN.Location = new System.Drawing.Point(224, 72);
			this.TextBoxBelegnummer_AN.Name = "TextBoxBelegnummer_AN";
			this.TextBoxBelegnummer_AN.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_AN.TabIndex = 2;
			this.TextBoxBelegnummer_AN.Text = "0";
			this.TextBoxBelegnummer_AN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// TextBoxBelegnummer_LS
			// 
			this.TextBoxBelegnummer_LS.Location = new System.Drawing.Point(224, 168);
			this.TextBoxBelegnummer_LS.Name = "TextBoxBelegnummer_LS";
			this.TextBoxBelegnummer_LS.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_LS.TabIndex = 5;
			this.TextBoxBelegnummer_LS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// TextBoxBelegnummer_RE
			// 
			this.TextBoxBelegnummer_RE.Location = new System.Drawing.Point(224, 192);
			this.TextBoxBelegnummer_RE.Name = "TextBoxBelegnummer_RE";
			this.TextBoxBelegnummer_RE.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_RE.TabIndex = 6;
			this.TextBoxBelegnummer_RE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 232);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(328, 23);
			this.label3.TabIndex = 102;
			this.label3.Text = "Standardwerte für die Beleganzahl";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(32, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(184, 23);
			this.label4.TabIndex = 102;
			this.label4.Text = "Aufträge";
			// 
			// TextBoxBelegnummer_AU
			// 
			this.TextBoxBelegnummer_AU.AllowNegativeNumbers = false;
			this.TextBoxBelegnummer_AU.Decimal = 0;
			this.TextBoxBelegnummer_AU.Location = new System.Drawing.Point(224, 96);
			this.TextBoxBelegnummer_AU.Name = "TextBoxBelegnummer_AU";
			this.TextBoxBelegnummer_AU.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_AU.TabIndex = 3;
			this.TextBoxBelegnummer_AU.Text = "0";
			this.TextBoxBelegnummer_AU.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBelegnummer_AU.Value = 0;
			// 
			// LabelKundenAnzahlBestellungen
			// 
			this.LabelKundenAnzahlBestellungen.Location = new System.Drawing.Point(40, 264);
			this.LabelKundenAnzahlBestellungen.Name = "LabelKundenAnzahlBestellungen";
			this.LabelKundenAnzahlBestellungen.Size = new System.Drawing.Size(168, 21);
			this.LabelKundenAnzahlBestellungen.TabIndex = 108;
			this.LabelKundenAnzahlBestellungen.Text = "Bestellungen";
			// 
			// TextBoxBeleganzahl_BE
			// 
			this.TextBoxBeleganzahl_BE.AllowNegativeNumbers = false;
			this.TextBoxBeleganzahl_BE.Decimal = 0;
			this.TextBoxBeleganzahl_BE.Location = new System.Drawing.Point(224, 264);
			this.TextBoxBeleganzahl_BE.Name = "TextBoxBeleganzahl_BE";
			this.TextBoxBeleganzahl_BE.Size = new System.Drawing.Size(56, 20);
			this.TextBoxBeleganzahl_BE.TabIndex = 7;
			this.TextBoxBeleganzahl_BE.Text = "0";
			this.TextBoxBeleganzahl_BE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBeleganzahl_BE.Value = 0;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(32, 48);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(184, 23);
			this.label5.TabIndex = 102;
			this.label5.Text = "Bestellungen";
			// 
			// TextBoxBelegnummer_BE
			// 
			this.TextBoxBelegnummer_BE.Location = new System.Drawing.Point(224, 48);
			this.TextBoxBelegnummer_BE.Name = "TextBoxBelegnummer_BE";
			this.TextBoxBelegnummer_BE.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_BE.TabIndex = 1;
			this.TextBoxBelegnummer_BE.Text = "0";
			this.TextBoxBelegnummer_BE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(32, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(184, 23);
			this.label6.TabIndex = 102;
			this.label6.Text = "Materialscheine";
			// 
			// TextBoxBelegnummer_MS
			// 
			this.TextBoxBelegnummer_MS.AllowNegativeNumbers = false;
			this.TextBoxBelegnummer_MS.Decimal = 0;
			this.TextBoxBelegnummer_MS.Location = new System.Drawing.Point(224, 120);
			this.TextBoxBelegnummer_MS.Name = "TextBoxBelegnummer_MS";
			this.TextBoxBelegnummer_MS.Size = new System.Drawing.Size(112, 20);
			this.TextBoxBelegnummer_MS.TabIndex = 3;
			this.TextBoxBelegnummer_MS.Text = "0";
			this.TextBoxBelegnummer_MS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TextBoxBelegnummer_MS.Value = 0;
			// 
			// Belegnummern
			// 
			this.Controls.Add(this.Panel);
			this.HeaderText = "Konfiguration - Belegnummern";
			this.Name = "Belegnummern";
			this.ProgID = "S132:";
			this.Size = new System.Drawing.Size(376, 408);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Zugriff (Datenbindungen) //////////////////////////////////////////////////////////

		/// <summary>
		/// One wrapper serves all five count boxes, each bound to its own property. Each number
		/// record gets its own IntegerKonfigurationItem bound through Value. New wrappers are built
		/// every time this runs, and it always returns true.
		/// </summary>
		public override bool BindToData()
		{
			BeleganzahlKonfigurationItem bzo = new BeleganzahlKonfigurationItem( _Beleganzahl );

			// Aufträge and Materialscheine get no count box, so only five of the count properties
			// are bound here.
			TextBoxBeleganzahl_AB.DataBindings.Add("Text", bzo,	"Auftragsbestätigungen");
			TextBoxBeleganzahl_AN.DataBindings.Add("Text", bzo,	"Angebote");
			TextBoxBeleganzahl_RE.DataBindings.Add("Text", bzo,	"Rechnungen");
			TextBoxBeleganzahl_LS.DataBindings.Add("Text", bzo,	"Lieferscheine");
			TextBoxBeleganzahl_BE.DataBindings.Add("Text", bzo,	"Bestellungen");

			IntegerKonfigurationItem BZO_BE = new IntegerKonfigurationItem( _Belegnummer_BE );
			IntegerKonfigurationItem BZO_AN = new IntegerKonfigurationItem( _Belegnummer_AN );
			IntegerKonfigurationItem BZO_AU = new IntegerKonfigurationItem( _Belegnummer_AU );
			IntegerKonfigurationItem BZO_AB = new IntegerKonfigurationItem( _Belegnummer_AB );
			IntegerKonfigurationItem BZO_RE = new IntegerKonfigurationItem( _Belegnummer_RE );
			IntegerKonfigurationItem BZO_LS = new IntegerKonfigurationItem( _Belegnummer_LS );
			IntegerKonfigurationItem BZO_MS = new IntegerKonfigurationItem( _Belegnummer_MS );

			TextBoxBelegnummer_BE.DataBindings.Add("Text", BZO_BE, "Value");
			TextBoxBelegnummer_AN.DataBindings.Add("Text", BZO_AN, "Value");
			TextBoxBelegnummer_AU.DataBindings.Add("Text", BZO_AU, "Value");
			TextBoxBelegnummer_AB.DataBindings.Add("Text", BZO_AB, "Value");
			TextBoxBelegnummer_RE.DataBindings.Add("Text", BZO_RE, "Value");
			TextBoxBelegnummer_LS.DataBindings.Add("Text", BZO_LS, "Value");
			TextBoxBelegnummer_MS.DataBindings.Add("Text", BZO_MS, "Value");
			
			return true;
		}

		#endregion

		#region Anzeige der Daten /////////////////////////////////////////////////////////////////

		/// <summary>
		/// Nothing is drawn by hand; every value reaches the screen through the bindings set up in
		/// BindToData.
		/// </summary>
		public override void UpdateView()
		{
		}
		#endregion

		#region EventHandler //////////////////////////////////////////////////////////////////////

		#region View Events

		/// <summary>
		/// Saves all records in one step and then refreshes the shared company configuration, so
		/// other views see the new numbers and counts.
		/// </summary>
		private void Save_Click(object sender, System.EventArgs e)
		{
			//
			// Zunächst editierten Datensatz speichern, damit die Änderungen beim Datenbank-Refresh nicht verloren gehen
			//
			EndCurrentEdit();

			// The records are written one after another. If one Update throws, the records before
			// it are already written and the company refresh is skipped.
			_Beleganzahl.Update();
			_Belegnummer_BE.Update();
			_Belegnummer_AB.Update();
			_Belegnummer_AU.Update();
			_Belegnummer_AN.Update();
			_Belegnummer_LS.Update();
			_Belegnummer_RE.Update();
			_Belegnummer_MS.Update();

			//
			// Aktualisierung der Firmendaten
			//
			((FirmenStammdaten)_FirmenDaten).RefreshKonfigurationen();
		}

		#endregion

		#endregion

	}
}
