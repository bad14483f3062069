/*
 * Exports delivery quantities per article and customer as a semicolon-separated text file. The
 * control collects range filters, a date span, the statistic, the sort order and two flags, copies
 * them into a CocaColaStatistikRestrictions object, and lets CocaCola compute the rows from it.
 * Each row is written with its month, year and prior-year quantities converted to litres through
 * the article's litre amount. The F6 menu entry runs the export, and F4 or the button picks the
 * target file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DAL.Artikel;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Konstante;

namespace DAL.Statistik.Forms
{
	/// <summary>
	/// Export der Coca-Cola-Statistik: Liefermengen (Fertigliter) je Artikel und Kunde im laufenden Monat,
	/// im laufenden Jahr und im Vergleichszeitraum des Vorjahres, eine Zeile je Artikel und Kunde in einer Textdatei.
	/// </summary>
	public class CocaColaStatistik : ControlBaseFirmenDaten
	{
		#region Declarations
		private System.Windows.Forms.Label LabelKunde;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundeVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundeBis;
		private System.Windows.Forms.Label LabelVertreter;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVertreterVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVertreterBis;
		private System.Windows.Forms.Label LabelKundengruppe;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundengruppeVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundengruppeBis;
		private System.Windows.Forms.Label LabelBranche;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBrancheVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBrancheBis;
		private System.Windows.Forms.Label LabelVerkaufsgebiet;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufsgebietVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufsgebietBis;
		private System.Windows.Forms.Label LabelPLZ;
		private System.Windows.Forms.TextBox TextBoxPLZVon;
		private System.Windows.Forms.TextBox TextBoxPLZBis;
		private System.Windows.Forms.Label LabelDatum;
		private System.Windows.Forms.DateTimePicker DateTimePickerDatumVon;
		private System.Windows.Forms.DateTimePicker DateTimePickerDatumBis;
		private System.Windows.Forms.Label LabelWarengruppe;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxWarengruppeVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxWarengruppeBis;
		private System.Windows.Forms.Label LabelArtikel;
		private System.Windows.Forms.TextBox TextBoxArtikelVon;
		private System.Windows.Forms.TextBox TextBoxArtikelBis;
		private System.Windows.Forms.Label LabelStatistik;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxStatistik;
		private System.Windows.Forms.Label LabelSortierung;
		private System.Windows.Forms.ComboBox ComboBoxSortierung;
		private System.Windows.Forms.CheckBox CheckBoxAuftraege;
		private System.Windows.Forms.CheckBox CheckBoxWarenempfaenger;
		private System.Windows.Forms.Label LabelDatei;
		private System.Windows.Forms.TextBox TextBoxDatei;
		private System.Windows.Forms.Button ButtonDurchsuchen;
		private System.Windows.Forms.Label LabelErgebnis;
		#endregion

		public CocaColaStatistik(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			AddMenuItem("Statistik exportieren", new EventHandler(this.Exportieren), Shortcut.F6);
			AddMenuItem("Datei wählen", new EventHandler(this.Durchsuchen), Shortcut.F4);
		}

		#region Initialisierung
		/// <summary>
		/// Fills the statistic choices from the firm's constants, preselects sorting by customer,
		/// and sets the span from 1 January of the current year to today.
		/// </summary>
		public override void InitViewLists()
		{
			ComboBoxStatistik.Konstanten = _FirmenDaten.Konstanten[KonstanteKennung.Statistik];
			ComboBoxStatistik.DefaultValue = new KonstanteItemView("alle", "");
			ComboBoxSortierung.SelectedItem = "Kunde";
			DateTimePickerDatumVon.Value = new DateTime(DateTime.Today.Year, 1, 1);
			DateTimePickerDatumBis.Value = DateTime.Today;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Lower bounds start at 0 or empty and upper bounds at runs of nines, so an untouched form
		/// covers every customer, group, postal code and article.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelKunde = new System.Windows.Forms.Label();
			this.TextBoxKundeVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxKundeBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelVertreter = new System.Windows.Forms.Label();
			this.TextBoxVertreterVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVertreterBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelKundengruppe = new System.Windows.Forms.Label();
			this.TextBoxKundengruppeVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxKundengruppeBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBranche = new System.Windows.Forms.Label();
			this.TextBoxBrancheVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBrancheBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelVerkaufsgebiet = new System.Windows.Forms.Label();
			this.TextBoxVerkaufsgebietVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufsgebietBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelPLZ = new System.Windows.Forms.Label();
			this.TextBoxPLZVon = new System.Windows.Forms.TextBox();
			this.TextBoxPLZBis = new System.Windows.Forms.TextBox();
			this.LabelDatum = new System.Windows.Forms.Label();
			this.DateTimePickerDatumVon = new System.Windows.Forms.DateTimePicker();
			this.DateTimePickerDatumBis = new System.Windows.Forms.DateTimePicker();
			this.LabelWarengruppe = new System.Windows.Forms.Label();
			this.TextBoxWarengruppeVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxWarengruppeBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelArtikel = new System.Windows.Forms.Label();
			this.TextBoxArtikelVon = new System.Windows.Forms.TextBox();
			this.TextBoxArtikelBis = new System.Windows.Forms.TextBox();
			this.LabelStatistik = new System.Windows.Forms.Label();
			this.ComboBoxStatistik = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelSortierung = new System.Windows.Forms.Label();
			this.ComboBoxSortierung = new System.Windows.Forms.ComboBox();
			this.CheckBoxAuftraege = new System.Windows.Forms.CheckBox();
			this.CheckBoxWarenempfaenger = new System.Windows.Forms.CheckBox();
			this.LabelDatei = new System.Windows.Forms.Label();
			this.TextBoxDatei = new System.Windows.Forms.TextBox();
			this.ButtonDurchsuchen = new System.Windows.Forms.Button();
			this.LabelErgebnis = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.LabelKunde.Location = new System.Drawing.Point(8, 8);
			this.LabelKunde.Name = "LabelKunde";
			this.LabelKunde.Size = new System.Drawing.Size(144, 20);
			this.LabelKunde.TabIndex = 0;
			this.LabelKunde.Text = "Kunde von/bis";
			this.TextBoxKundeVon.Location = new System.Drawing.Point(152, 8);
			this.TextBoxKundeVon.Name = "TextBoxKundeVon";
			this.TextBoxKundeVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundeVon.TabIndex = 1;
			this.TextBoxKundeVon.Decimal = 0;
			this.TextBoxKundeVon.Text = "0";
			this.TextBoxKundeBis.Location = new System.Drawing.Point(300, 8);
			this.TextBoxKundeBis.Name = "TextBoxKundeBis";
			this.TextBoxKundeBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundeBis.TabIndex = 2;
			this.TextBoxKundeBis.Decimal = 0;
			this.TextBoxKundeBis.Text = "999999";
			this.LabelVertreter.Location = new System.Drawing.Point(8, 32);
			this.LabelVertreter.Name = "LabelVertreter";
			this.LabelVertreter.Size = new System.Drawing.Size(144, 20);
			this.LabelVertreter.TabIndex = 3;
			this.LabelVertreter.Text = "Vertreter von/bis";
			this.TextBoxVertreterVon.Location = new System.Drawing.Point(152, 32);
			this.TextBoxVertreterVon.Name = "TextBoxVertreterVon";
			this.TextBoxVertreterVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVertreterVon.TabIndex = 4;
			this.TextBoxVertreterVon.Decimal = 0;
			this.TextBoxVertreterVon.Text = "0";
			this.TextBoxVertreterBis.Location = new System.Drawing.Point(300, 32);
			this.TextBoxVertreterBis.Name = "TextBoxVertreterBis";
			this.TextBoxVertreterBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVertreterBis.TabIndex = 5;
			this.TextBoxVertreterBis.Decimal = 0;
			this.TextBoxVertreterBis.Text = "999999";
			this.LabelKundengruppe.Location = new System.Drawing.Point(8, 56);
			this.LabelKundengruppe.Name = "LabelKundengruppe";
			this.LabelKundengruppe.Size = new System.Drawing.Size(144, 20);
			this.LabelKundengruppe.TabIndex = 6;
			this.LabelKundengruppe.Text = "Kundengruppe von/bis";
			this.TextBoxKundengruppeVon.Location = new System.Drawing.Point(152, 56);
			this.TextBoxKundengruppeVon.Name = "TextBoxKundengruppeVon";
			this.TextBoxKundengruppeVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundengruppeVon.TabIndex = 7;
			this.TextBoxKundengruppeVon.Decimal = 0;
			this.TextBoxKundengruppeVon.Text = "0";
			this.TextBoxKundengruppeBis.Location = new System.Drawing.Point(300, 56);
			this.TextBoxKundengruppeBis.Name = "TextBoxKundengruppeBis";
			this.TextBoxKundengruppeBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundengruppeBis.TabIndex = 8;
			this.TextBoxKundengruppeBis.Decimal = 0;
			this.TextBoxKundengruppeBis.Text = "999999";
			this.LabelBranche.Location = new System.Drawing.Point(8, 80);
			this.LabelBranche.Name = "LabelBranche";
			this.LabelBranche.Size = new System.Drawing.Size(144, 20);
			this.LabelBranche.TabIndex = 9;
			this.LabelBranche.Text = "Branche von/bis";
			this.TextBoxBrancheVon.Location = new System.Drawing.Point(152, 80);
			this.TextBoxBrancheVon.Name = "TextBoxBrancheVon";
			this.TextBoxBrancheVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxBrancheVon.TabIndex = 10;
			this.TextBoxBrancheVon.Decimal = 0;
			this.TextBoxBrancheVon.Text = "0";
			this.TextBoxBrancheBis.Location = new System.Drawing.Point(300, 80);
			this.TextBoxBrancheBis.Name = "TextBoxBrancheBis";
			this.TextBoxBrancheBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxBrancheBis.TabIndex = 11;
			this.TextBoxBrancheBis.Decimal = 0;
			this.TextBoxBrancheBis.Text = "999999";
			this.LabelVerkaufsgebiet.Location = new System.Drawing.Point(8, 104);
			this.LabelVerkaufsgebiet.Name = "LabelVerkaufsgebiet";
			this.LabelVerkaufsgebiet.Size = new System.Drawing.Size(144, 20);
			this.LabelVerkaufsgebiet.TabIndex = 12;
			this.LabelVerkaufsgebiet.Text = "Verkaufsgebiet von/bis";
			this.TextBoxVerkaufsgebietVon.Location = new System.Drawing.Point(152, 104);
			this.TextBoxVerkaufsgebietVon.Name = "TextBoxVerkaufsgebietVon";
			this.TextBoxVerkaufsgebietVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVerkaufsgebietVon.TabIndex = 13;
			this.TextBoxVerkaufsgebietVon.Decimal = 0;
			this.TextBoxVerkaufsgebietVon.Text = "0";
			this.TextBoxVerkaufsgebietBis.Location = new System.Drawing.Point(300, 104);
			this.TextBoxVerkaufsgebietBis.Name = "TextBoxVerkaufsgebietBis";
			this.TextBoxVerkaufsgebietBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVerkaufsgebietBis.TabIndex = 14;
			this.TextBoxVerkaufsgebietBis.Decimal = 0;
			this.TextBoxVerkaufsgebietBis.Text = "999999";
			this.LabelPLZ.Location = new System.Drawing.Point(8, 128);
			this.LabelPLZ.Name = "LabelPLZ";
			this.LabelPLZ.Size = new System.Drawing.Size(144, 20);
			this.LabelPLZ.TabIndex = 15;
			this.LabelPLZ.Text = "Postleitzahl von/bis";
			this.TextBoxPLZVon.Location = new System.Drawing.Point(152, 128);
			this.TextBoxPLZVon.Name = "TextBoxPLZVon";
			this.TextBoxPLZVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPLZVon.TabIndex = 16;
			this.TextBoxPLZVon.MaxLength = 8;
			this.TextBoxPLZVon.Text = "";
			this.TextBoxPLZBis.Location = new System.Drawing.Point(300, 128);
			this.TextBoxPLZBis.Name = "TextBoxPLZBis";
			this.TextBoxPLZBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPLZBis.TabIndex = 17;
			this.TextBoxPLZBis.MaxLength = 8;
			this.TextBoxPLZBis.Text = "99999999";
			this.LabelDatum.Location = new System.Drawing.Point(8, 152);
			this.LabelDatum.Name = "LabelDatum";
			this.LabelDatum.Size = new System.Drawing.Size(144, 20);
			this.LabelDatum.TabIndex = 18;
			this.LabelDatum.Text = "Datum von/bis";
			this.DateTimePickerDatumVon.Location = new System.Drawing.Point(152, 152);
			this.DateTimePickerDatumVon.Name = "DateTimePickerDatumVon";
			this.DateTimePickerDatumVon.Size = new System.Drawing.Size(140, 20);
			this.DateTimePickerDatumVon.TabIndex = 19;
			this.DateTimePickerDatumVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateTimePickerDatumBis.Location = new System.Drawing.Point(300, 152);
			this.DateTimePickerDatumBis.Name = "DateTimePickerDatumBis";
			this.DateTimePickerDatumBis.Size = new System.Drawing.Size(140, 20);
			this.DateTimePickerDatumBis.TabIndex = 20;
			this.DateTimePickerDatumBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.LabelWarengruppe.Location = new System.Drawing.Point(8, 176);
			this.LabelWarengruppe.Name = "LabelWarengruppe";
			this.LabelWarengruppe.Size = new System.Drawing.Size(144, 20);
			this.LabelWarengruppe.TabIndex = 21;
			this.LabelWarengruppe.Text = "Warengruppe von/bis";
			this.TextBoxWarengruppeVon.Location = new System.Drawing.Point(152, 176);
			this.TextBoxWarengruppeVon.Name = "TextBoxWarengruppeVon";
			this.TextBoxWarengruppeVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxWarengruppeVon.TabIndex = 22;
			this.TextBoxWarengruppeVon.Decimal = 0;
			this.TextBoxWarengruppeVon.Text = "0";
			this.TextBoxWarengruppeBis.Location = new System.Drawing.Point(300, 176);
			this.TextBoxWarengruppeBis.Name = "TextBoxWarengruppeBis";
			this.TextBoxWarengruppeBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxWarengruppeBis.TabIndex = 23;
			this.TextBoxWarengruppeBis.Decimal = 0;
			this.TextBoxWarengruppeBis.Text = "999999";
			this.LabelArtikel.Location = new System.Drawing.Point(8, 200);
			this.LabelArtikel.Name = "LabelArtikel";
			this.LabelArtikel.Size = new System.Drawing.Size(144, 20);
			this.LabelArtikel.TabIndex = 24;
			this.LabelArtikel.Text = "Artikel von/bis";
			this.TextBoxArtikelVon.Location = new System.Drawing.Point(152, 200);
			this.TextBoxArtikelVon.Name = "TextBoxArtikelVon";
			this.TextBoxArtikelVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxArtikelVon.TabIndex = 25;
			this.TextBoxArtikelVon.MaxLength = 20;
			this.TextBoxArtikelVon.Text = "";
			this.TextBoxArtikelBis.Location = new System.Drawing.Point(300, 200);
			this.TextBoxArtikelBis.Name = "TextBoxArtikelBis";
			this.TextBoxArtikelBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxArtikelBis.TabIndex = 26;
			this.TextBoxArtikelBis.MaxLength = 20;
			this.TextBoxArtikelBis.Text = "99999999999999999999";
			this.LabelStatistik.Location = new System.Drawing.Point(8, 224);
			this.LabelStatistik.Name = "LabelStatistik";
			this.LabelStatistik.Size = new System.Drawing.Size(144, 20);
			this.LabelStatistik.TabIndex = 27;
			this.LabelStatistik.Text = "Statistik";
			this.ComboBoxStatistik.Location = new System.Drawing.Point(152, 224);
			this.ComboBoxStatistik.Name = "ComboBoxStatistik";
			this.ComboBoxStatistik.Size = new System.Drawing.Size(288, 20);
			this.ComboBoxStatistik.TabIndex = 28;
			this.LabelSortierung.Location = new System.Drawing.Point(8, 248);
			this.LabelSortierung.Name = "LabelSortierung";
			this.LabelSortierung.Size = new System.Drawing.Size(144, 20);
			this.LabelSortierung.TabIndex = 29;
			this.LabelSortierung.Text = "Sortierung";
			this.ComboBoxSortierung.Location = new System.Drawing.Point(152, 248);
			this.ComboBoxSortierung.Name = "ComboBoxSortierung";
			this.ComboBoxSortierung.Size = new System.Drawing.Size(288, 20);
			this.ComboBoxSortierung.TabIndex = 30;
			this.ComboBoxSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxSortierung.Items.AddRange(new object[] {"Artikelnummer", "Kunde", "Vertreter", "Branche", "Kundengruppe", "Verkaufsgebiet", "Postleitzahl"});
			this.CheckBoxAuftraege.Location = new System.Drawing.Point(152, 272);
			this.CheckBoxAuftraege.Name = "CheckBoxAuftraege";
			this.CheckBoxAuftraege.Size = new System.Drawing.Size(288, 20);
			this.CheckBoxAuftraege.TabIndex = 31;
			this.CheckBoxAuftraege.Text = "inkl. aktuelle Aufträge";
			this.CheckBoxWarenempfaenger.Location = new System.Drawing.Point(152, 296);
			this.CheckBoxWarenempfaenger.Name = "CheckBoxWarenempfaenger";
			this.CheckBoxWarenempfaenger.Size = new System.Drawing.Size(288, 20);
			this.CheckBoxWarenempfaenger.TabIndex = 32;
			this.CheckBoxWarenempfaenger.Text = "Warenempfänger statt Rechnungsempfänger";
			this.LabelDatei.Location = new System.Drawing.Point(8, 320);
			this.LabelDatei.Name = "LabelDatei";
			this.LabelDatei.Size = new System.Drawing.Size(144, 20);
			this.LabelDatei.TabIndex = 33;
			this.LabelDatei.Text = "Datei";
			this.TextBoxDatei.Location = new System.Drawing.Point(152, 320);
			this.TextBoxDatei.Name = "TextBoxDatei";
			this.TextBoxDatei.Size = new System.Drawing.Size(288, 20);
			this.TextBoxDatei.TabIndex = 34;
			this.ButtonDurchsuchen.Location = new System.Drawing.Point(448, 320);
			this.ButtonDurchsuchen.Name = "ButtonDurchsuchen";
			this.ButtonDurchsuchen.Size = new System.Drawing.Size(100, 23);
			this.ButtonDurchsuchen.TabIndex = 35;
			this.ButtonDurchsuchen.Text = "Durchsuchen";
			this.ButtonDurchsuchen.Click += new System.EventHandler(this.Durchsuchen);
			this.LabelErgebnis.Location = new System.Drawing.Point(152, 344);
			this.LabelErgebnis.Name = "LabelErgebnis";
			this.LabelErgebnis.Size = new System.Drawing.Size(288, 20);
			this.LabelErgebnis.TabIndex = 36;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.LabelKunde,
			this.TextBoxKundeVon,
			this.TextBoxKundeBis,
			this.LabelVertreter,
			this.TextBoxVertreterVon,
			this.TextBoxVertreterBis,
			this.LabelKundengruppe,
			this.TextBoxKundengruppeVon,
			this.TextBoxKundengruppeBis,
			this.LabelBranche,
			this.TextBoxBrancheVon,
			this.TextBoxBrancheBis,
			this.LabelVerkaufsgebiet,
			this.TextBoxVerkaufsgebietVon,
			this.TextBoxVerkaufsgebietBis,
			this.LabelPLZ,
			this.TextBoxPLZVon,
			this.TextBoxPLZBis,
			this.LabelDatum,
			this.DateTimePickerDatumVon,
			this.DateTimePickerDatumBis,
			this.LabelWarengruppe,
			this.TextBoxWarengruppeVon,
			this.TextBoxWarengruppeBis,
			this.LabelArtikel,
			this.TextBoxArtikelVon,
			this.TextBoxArtikelBis,
			this.LabelStatistik,
			this.ComboBoxStatistik,
			this.LabelSortierung,
			this.ComboBoxSortierung,
			this.CheckBoxAuftraege,
			this.CheckBoxWarenempfaenger,
			this.LabelDatei,
			this.TextBoxDatei,
			this.ButtonDurchsuchen,
			this.LabelErgebnis});
			this.HeaderText = "Export Coca-Cola-Statistik";
			this.Name = "CocaColaStatistik";
			this.Size = new System.Drawing.Size(576, 376);
			this.ResumeLayout(false);
		}
		#endregion

		#region Export
		/// <summary>
		/// The dialog proposes the current path; on cancel the text box keeps its value.
		/// </summary>
		private void Durchsuchen(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Textdatei (*.csv)|*.csv|Alle Dateien (*.*)|*.*";
			dlg.FileName = TextBoxDatei.Text;
			if (dlg.ShowDialog() == DialogResult.OK) TextBoxDatei.Text = dlg.FileName;
		}

		/// <summary>
		/// Rechnet die Statistik über die Eingrenzungen und schreibt je Artikel und Kunde eine Zeile;
		/// die Mengen in Fertigliter (Liefermenge mal Litermenge des Artikels).
		/// </summary>
		private void Exportieren(object sender, EventArgs e)
		{
			// Without a file name the dialog opens first; if it is cancelled, the name is still
			// empty and nothing is exported.
			if (TextBoxDatei.Text == "") Durchsuchen(sender, e);
			if (TextBoxDatei.Text == "") return;

			CocaColaStatistikRestrictions r = new CocaColaStatistikRestrictions();
			// The cast to int drops any fraction typed into the number boxes.
			r.KundeVon = (int)TextBoxKundeVon.Value;
			r.KundeBis = (int)TextBoxKundeBis.Value;
			r.VertreterVon = (int)TextBoxVertreterVon.Value;
			r.VertreterBis = (int)TextBoxVertreterBis.Value;
			r.KundengruppeVon = (int)TextBoxKundengruppeVon.Value;
			r.KundengruppeBis = (int)TextBoxKundengruppeBis.Value;
			r.BrancheVon = (int)TextBoxBrancheVon.Value;
			r.BrancheBis = (int)TextBoxBrancheBis.Value;
			r.VerkaufsgebietVon = (int)TextBoxVerkaufsgebietVon.Value;
			r.VerkaufsgebietBis = (int)TextBoxVerkaufsgebietBis.Value;
			r.PLZVon = TextBoxPLZVon.Text;
			r.PLZBis = TextBoxPLZBis.Text;
			r.DatumVon = DateTimePickerDatumVon.Value.Date;
			// The end date is pushed to the last second of the chosen day, so 31.03. 00:00 becomes
			// 31.03. 23:59:59 and that day's deliveries are included.
			r.DatumBis = DateTimePickerDatumBis.Value.Date.AddDays(1).AddSeconds(-1);
			r.WarengruppeVon = (int)TextBoxWarengruppeVon.Value;
			r.WarengruppeBis = (int)TextBoxWarengruppeBis.Value;
			// Article numbers are passed on in database form and turned back with ToView on
			// output.
			r.ArtikelVon = ArtikelnummerConverter.ToDBValue(TextBoxArtikelVon.Text);
			r.ArtikelBis = ArtikelnummerConverter.ToDBValue(TextBoxArtikelBis.Text);
			r.Statistik = ComboBoxStatistik.SelectedKonstante.ID;
			r.Sortierkriterium = (string)ComboBoxSortierung.SelectedItem;
			r.InklAktuelleAuftraege = CheckBoxAuftraege.Checked;
			r.WarenEmpfaenger = CheckBoxWarenempfaenger.Checked;
			r.Artikelnummerliste = r.ArtikelnummerlisteDB = "";

			// The wait cursor covers both the query and the file write.
			Cursor = Cursors.WaitCursor;
			System.Collections.Generic.List<CocaColaStatistikData> daten = new CocaCola(_FirmenDaten, r).Data;
			// Overwrites an existing file and writes in the platform's default encoding.
			StreamWriter sw = new StreamWriter(TextBoxDatei.Text, false, Encoding.Default);
			sw.WriteLine("Kundennummer;Name;Adresse;PLZ;Ort;Vertreternummer;Vertreter;Branche;Kundengruppe;Verkaufsgebiet;Warengruppe;"
				+ "Artikelnummer;Artikelbezeichnung;EAN;Einheit;Packungsart;Monat;Jahr;Vorjahr");
			// Fields follow the header order; the three quantities are multiplied by LiterMenge,
			// so 24 units of a 0.5 litre article give 12.
			foreach (CocaColaStatistikData d in daten)
				sw.WriteLine(string.Join(";", new object[] { d.Kundennummer, d.Name.Trim(), d.Adresse, d.PLZBezeichnung, d.Ort,
					d.Vertreternummer, d.Vertretername.Trim(), d.Branchebezeichnung, d.Kundengruppebezeichnung, d.Verkaufsgebietbezeichnung,
					d.Warengruppebezeichnung, ArtikelnummerConverter.ToView(d.Artikelnummer), d.Artikelbezeichnung, d.EAN, d.Einheit, d.Packungsart,
					d.laufenderMonatMenge * d.LiterMenge, d.laufendesJahrMenge * d.LiterMenge, d.VorjahresvergleichMenge * d.LiterMenge }));
			sw.Close();
			Cursor = Cursors.Default;
			// Shows the number of exported rows.
			LabelErgebnis.Text = "Exportierte Zeilen: " + daten.Count;
		}
		#endregion
	}
}
