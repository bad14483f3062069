/*
 * Writes the addresses chosen by a KontaktSelektion to a semicolon-separated text file.
 * Exportieren copies every von/bis control into one KontaktSelektion and loads the matching
 * contacts into a KontaktViewList. It then reads all rows of ExportSerienbriefCommand and writes
 * only those whose ID is in that list. Durchsuchen fills TextBoxDatei through a save dialog, and
 * Exportieren calls it first when no path is set. InitViewLists must run before an export, because
 * it fills the Adressart combo boxes and the Werbecode list that the selection reads.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Konstante;
using DAL.Kontakt;
using DAL.Kontakt.DBAL;

namespace DAL.ImportExport.Forms
{
	/// <summary>
	/// Export einer Serienbriefdatei: die Anschriften der nach KontaktSelektion gewählten Adressen,
	/// eine Kopfzeile mit den Feldnamen und eine Zeile je Adresse, durch ';' getrennt.
	/// </summary>
	public class ExportSerienbriefControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		#region Declarations
		/// <summary>
		/// Each criterion is a von/bis pair. The designer sets the von side to 0 or empty and the
		/// bis side to 999999, "zzzzzz" or "99999999", so a mask left untouched spans the whole
		/// range.
		/// </summary>
		private System.Windows.Forms.Label LabelAdresse;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAdresseVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxAdresseBis;
		private System.Windows.Forms.Label LabelAdressart;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxAdressartVon;
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxAdressartBis;
		private System.Windows.Forms.Label LabelAdressgruppe;
		private System.Windows.Forms.TextBox TextBoxAdressgruppeVon;
		private System.Windows.Forms.TextBox TextBoxAdressgruppeBis;
		private System.Windows.Forms.Label LabelPLZ;
		private System.Windows.Forms.TextBox TextBoxPLZVon;
		private System.Windows.Forms.TextBox TextBoxPLZBis;
		private System.Windows.Forms.Label LabelVertreter;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVertreterVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVertreterBis;
		private System.Windows.Forms.Label LabelPreisliste;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreislisteVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxPreislisteBis;
		private System.Windows.Forms.Label LabelBranche;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBrancheVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxBrancheBis;
		private System.Windows.Forms.Label LabelKundengruppe;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundengruppeVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxKundengruppeBis;
		private System.Windows.Forms.Label LabelVerkaufsgebiet;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufsgebietVon;
		private Teslab.DoubleTextBox.DoubleTextBox TextBoxVerkaufsgebietBis;
		private System.Windows.Forms.Label LabelWerbeCodes;
		private DAL.Konstante.Forms.KonstantenSelectControl ListViewWerbeCodes;
		private System.Windows.Forms.Label LabelDatei;
		private System.Windows.Forms.TextBox TextBoxDatei;
		private System.Windows.Forms.Button ButtonDurchsuchen;
		private System.Windows.Forms.Label LabelErgebnis;
		#endregion

		public ExportSerienbriefControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			// Both actions can be reached by menu item and shortcut. The browse button is also
			// wired to Durchsuchen in InitializeComponent.
			AddMenuItem("Serienbriefdatei exportieren", new EventHandler(this.Exportieren), Shortcut.F6);
			AddMenuItem("Datei wählen", new EventHandler(this.Durchsuchen), Shortcut.F4);
		}

		#region Initialisierung
		public override void InitViewLists()
		{
			ComboBoxAdressartVon.Konstanten = _FirmenDaten.Konstanten.Adressart;
			ComboBoxAdressartBis.Konstanten = _FirmenDaten.Konstanten.Adressart;
			// Index 0 and the last index give the widest Adressart range by default, for example 0
			// to 4 when there are five entries.
			ComboBoxAdressartVon.SelectedIndex = 0;
			ComboBoxAdressartBis.SelectedIndex = ComboBoxAdressartBis.Items.Count - 1;
			ListViewWerbeCodes.KonstanteViewList = _FirmenDaten.Konstanten[KonstanteKennung.Werbecode];
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.LabelAdresse = new System.Windows.Forms.Label();
			this.TextBoxAdresseVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxAdresseBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelAdressart = new System.Windows.Forms.Label();
			this.ComboBoxAdressartVon = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.ComboBoxAdressartBis = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.LabelAdressgruppe = new System.Windows.Forms.Label();
			this.TextBoxAdressgruppeVon = new System.Windows.Forms.TextBox();
			this.TextBoxAdressgruppeBis = new System.Windows.Forms.TextBox();
			this.LabelPLZ = new System.Windows.Forms.Label();
			this.TextBoxPLZVon = new System.Windows.Forms.TextBox();
			this.TextBoxPLZBis = new System.Windows.Forms.TextBox();
			this.LabelVertreter = new System.Windows.Forms.Label();
			this.TextBoxVertreterVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVertreterBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelPreisliste = new System.Windows.Forms.Label();
			this.TextBoxPreislisteVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxPreislisteBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBranche = new System.Windows.Forms.Label();
			this.TextBoxBrancheVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxBrancheBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelKundengruppe = new System.Windows.Forms.Label();
			this.TextBoxKundengruppeVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxKundengruppeBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelVerkaufsgebiet = new System.Windows.Forms.Label();
			this.TextBoxVerkaufsgebietVon = new Teslab.DoubleTextBox.DoubleTextBox();
			this.TextBoxVerkaufsgebietBis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelWerbeCodes = new System.Windows.Forms.Label();
			this.ListViewWerbeCodes = new DAL.Konstante.Forms.KonstantenSelectControl();
			this.LabelDatei = new System.Windows.Forms.Label();
			this.TextBoxDatei = new System.Windows.Forms.TextBox();
			this.ButtonDurchsuchen = new System.Windows.Forms.Button();
			this.LabelErgebnis = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.LabelAdresse.Location = new System.Drawing.Point(8, 8);
			this.LabelAdresse.Name = "LabelAdresse";
			this.LabelAdresse.Size = new System.Drawing.Size(144, 20);
			this.LabelAdresse.TabIndex = 0;
			this.LabelAdresse.Text = "Adresse von/bis";
			this.TextBoxAdresseVon.Location = new System.Drawing.Point(152, 8);
			this.TextBoxAdresseVon.Name = "TextBoxAdresseVon";
			this.TextBoxAdresseVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxAdresseVon.TabIndex = 1;
			this.TextBoxAdresseVon.Decimal = 0;
			this.TextBoxAdresseVon.Text = "0";
			this.TextBoxAdresseBis.Location = new System.Drawing.Point(300, 8);
			this.TextBoxAdresseBis.Name = "TextBoxAdresseBis";
			this.TextBoxAdresseBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxAdresseBis.TabIndex = 2;
			this.TextBoxAdresseBis.Decimal = 0;
			this.TextBoxAdresseBis.Text = "999999";
			this.LabelAdressart.Location = new System.Drawing.Point(8, 32);
			this.LabelAdressart.Name = "LabelAdressart";
			this.LabelAdressart.Size = new System.Drawing.Size(144, 20);
			this.LabelAdressart.TabIndex = 3;
			this.LabelAdressart.Text = "Adressart von/bis";
			this.ComboBoxAdressartVon.Location = new System.Drawing.Point(152, 32);
			this.ComboBoxAdressartVon.Name = "ComboBoxAdressartVon";
			this.ComboBoxAdressartVon.Size = new System.Drawing.Size(140, 20);
			this.ComboBoxAdressartVon.TabIndex = 4;
			this.ComboBoxAdressartBis.Location = new System.Drawing.Point(300, 32);
			this.ComboBoxAdressartBis.Name = "ComboBoxAdressartBis";
			this.ComboBoxAdressartBis.Size = new System.Drawing.Size(140, 20);
			this.ComboBoxAdressartBis.TabIndex = 5;
			this.LabelAdressgruppe.Location = new System.Drawing.Point(8, 56);
			this.LabelAdressgruppe.Name = "LabelAdressgruppe";
			this.LabelAdressgruppe.Size = new System.Drawing.Size(144, 20);
			this.LabelAdressgruppe.TabIndex = 6;
			this.LabelAdressgruppe.Text = "Adressgruppe von/bis";
			this.TextBoxAdressgruppeVon.Location = new System.Drawing.Point(152, 56);
			this.TextBoxAdressgruppeVon.Name = "TextBoxAdressgruppeVon";
			this.TextBoxAdressgruppeVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxAdressgruppeVon.TabIndex = 7;
			this.TextBoxAdressgruppeVon.Text = "";
			this.TextBoxAdressgruppeBis.Location = new System.Drawing.Point(300, 56);
			this.TextBoxAdressgruppeBis.Name = "TextBoxAdressgruppeBis";
			this.TextBoxAdressgruppeBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxAdressgruppeBis.TabIndex = 8;
			this.TextBoxAdressgruppeBis.Text = "zzzzzz";
			this.LabelPLZ.Location = new System.Drawing.Point(8, 80);
			this.LabelPLZ.Name = "LabelPLZ";
			this.LabelPLZ.Size = new System.Drawing.Size(144, 20);
			this.LabelPLZ.TabIndex = 9;
			this.LabelPLZ.Text = "Postleitzahl von/bis";
			this.TextBoxPLZVon.Location = new System.Drawing.Point(152, 80);
			this.TextBoxPLZVon.Name = "TextBoxPLZVon";
			this.TextBoxPLZVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPLZVon.TabIndex = 10;
			this.TextBoxPLZVon.Text = "";
			this.TextBoxPLZBis.Location = new System.Drawing.Point(300, 80);
			this.TextBoxPLZBis.Name = "TextBoxPLZBis";
			this.TextBoxPLZBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPLZBis.TabIndex = 11;
			this.TextBoxPLZBis.Text = "99999999";
			this.LabelVertreter.Location = new System.Drawing.Point(8, 104);
			this.LabelVertreter.Name = "LabelVertreter";
			this.LabelVertreter.Size = new System.Drawing.Size(144, 20);
			this.LabelVertreter.TabIndex = 12;
			this.LabelVertreter.Text = "Vertreter von/bis";
			this.TextBoxVertreterVon.Location = new System.Drawing.Point(152, 104);
			this.TextBoxVertreterVon.Name = "TextBoxVertreterVon";
			this.TextBoxVertreterVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVertreterVon.TabIndex = 13;
			this.TextBoxVertreterVon.Decimal = 0;
			this.TextBoxVertreterVon.Text = "0";
			this.TextBoxVertreterBis.Location = new System.Drawing.Point(300, 104);
			this.TextBoxVertreterBis.Name = "TextBoxVertreterBis";
			this.TextBoxVertreterBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVertreterBis.TabIndex = 14;
			this.TextBoxVertreterBis.Decimal = 0;
			this.TextBoxVertreterBis.Text = "999999";
			this.LabelPreisliste.Location = new System.Drawing.Point(8, 128);
			this.LabelPreisliste.Name = "LabelPreisliste";
			this.LabelPreisliste.Size = new System.Drawing.Size(144, 20);
			this.LabelPreisliste.TabIndex = 15;
			this.LabelPreisliste.Text = "Preisliste von/bis";
			this.TextBoxPreislisteVon.Location = new System.Drawing.Point(152, 128);
			this.TextBoxPreislisteVon.Name = "TextBoxPreislisteVon";
			this.TextBoxPreislisteVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPreislisteVon.TabIndex = 16;
			this.TextBoxPreislisteVon.Decimal = 0;
			this.TextBoxPreislisteVon.Text = "0";
			this.TextBoxPreislisteBis.Location = new System.Drawing.Point(300, 128);
			this.TextBoxPreislisteBis.Name = "TextBoxPreislisteBis";
			this.TextBoxPreislisteBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxPreislisteBis.TabIndex = 17;
			this.TextBoxPreislisteBis.Decimal = 0;
			this.TextBoxPreislisteBis.Text = "999999";
			this.LabelBranche.Location = new System.Drawing.Point(8, 152);
			this.LabelBranche.Name = "LabelBranche";
			this.LabelBranche.Size = new System.Drawing.Size(144, 20);
			this.LabelBranche.TabIndex = 18;
			this.LabelBranche.Text = "Branche von/bis";
			this.TextBoxBrancheVon.Location = new System.Drawing.Point(152, 152);
			this.TextBoxBrancheVon.Name = "TextBoxBrancheVon";
			this.TextBoxBrancheVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxBrancheVon.TabIndex = 19;
			this.TextBoxBrancheVon.Decimal = 0;
			this.TextBoxBrancheVon.Text = "0";
			this.TextBoxBrancheBis.Location = new System.Drawing.Point(300, 152);
			this.TextBoxBrancheBis.Name = "TextBoxBrancheBis";
			this.TextBoxBrancheBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxBrancheBis.TabIndex = 20;
			this.TextBoxBrancheBis.Decimal = 0;
			this.TextBoxBrancheBis.Text = "999999";
			this.LabelKundengruppe.Location = new System.Drawing.Point(8, 176);
			this.LabelKundengruppe.Name = "LabelKundengruppe";
			this.LabelKundengruppe.Size = new System.Drawing.Size(144, 20);
			this.LabelKundengruppe.TabIndex = 21;
			this.LabelKundengruppe.Text = "Kundengruppe von/bis";
			this.TextBoxKundengruppeVon.Location = new System.Drawing.Point(152, 176);
			this.TextBoxKundengruppeVon.Name = "TextBoxKundengruppeVon";
			this.TextBoxKundengruppeVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundengruppeVon.TabIndex = 22;
			this.TextBoxKundengruppeVon.Decimal = 0;
			this.TextBoxKundengruppeVon.Text = "0";
			this.TextBoxKundengruppeBis.Location = new System.Drawing.Point(300, 176);
			this.TextBoxKundengruppeBis.Name = "TextBoxKundengruppeBis";
			this.TextBoxKundengruppeBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxKundengruppeBis.TabIndex = 23;
			this.TextBoxKundengruppeBis.Decimal = 0;
			this.TextBoxKundengruppeBis.Text = "999999";
			this.LabelVerkaufsgebiet.Location = new System.Drawing.Point(8, 200);
			this.LabelVerkaufsgebiet.Name = "LabelVerkaufsgebiet";
			this.LabelVerkaufsgebiet.Size = new System.Drawing.Size(144, 20);
			this.LabelVerkaufsgebiet.TabIndex = 24;
			this.LabelVerkaufsgebiet.Text = "Verkaufsgebiet von/bis";
			this.TextBoxVerkaufsgebietVon.Location = new System.Drawing.Point(152, 200);
			this.TextBoxVerkaufsgebietVon.Name = "TextBoxVerkaufsgebietVon";
			this.TextBoxVerkaufsgebietVon.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVerkaufsgebietVon.TabIndex = 25;
			this.TextBoxVerkaufsgebietVon.Decimal = 0;
			this.TextBoxVerkaufsgebietVon.Text = "0";
			this.TextBoxVerkaufsgebietBis.Location = new System.Drawing.Point(300, 200);
			this.TextBoxVerkaufsgebietBis.Name = "TextBoxVerkaufsgebietBis";
			this.TextBoxVerkaufsgebietBis.Size = new System.Drawing.Size(140, 20);
			this.TextBoxVerkaufsgebietBis.TabIndex = 26;
			this.TextBoxVerkaufsgebietBis.Decimal = 0;
			this.TextBoxVerkaufsgebietBis.Text = "999999";
			this.LabelWerbeCodes.Location = new System.Drawing.Point(8, 224);
			this.LabelWerbeCodes.Name = "LabelWerbeCodes";
			this.LabelWerbeCodes.Size = new System.Drawing.Size(144, 20);
			this.LabelWerbeCodes.TabIndex = 27;
			this.LabelWerbeCodes.Text = "Werbecodes";
			this.ListViewWerbeCodes.Location = new System.Drawing.Point(152, 224);
			this.ListViewWerbeCodes.Name = "ListViewWerbeCodes";
			this.ListViewWerbeCodes.Size = new System.Drawing.Size(288, 68);
			this.ListViewWerbeCodes.TabIndex = 28;
			this.LabelDatei.Location = new System.Drawing.Point(8, 304);
			this.LabelDatei.Name = "LabelDatei";
			this.LabelDatei.Size = new System.Drawing.Size(144, 20);
			this.LabelDatei.TabIndex = 29;
			this.LabelDatei.Text = "Datei";
			this.TextBoxDatei.Location = new System.Drawing.Point(152, 304);
			this.TextBoxDatei.Name = "TextBoxDatei";
			this.TextBoxDatei.Size = new System.Drawing.Size(288, 20);
			this.TextBoxDatei.TabIndex = 30;
			this.ButtonDurchsuchen.Location = new System.Drawing.Point(448, 304);
			this.ButtonDurchsuchen.Name = "ButtonDurchsuchen";
			this.ButtonDurchsuchen.Size = new System.Drawing.Size(100, 23);
			this.ButtonDurchsuchen.TabIndex = 31;
			this.ButtonDurchsuchen.Text = "Durchsuchen";
			this.ButtonDurchsuchen.Click += new System.EventHandler(this.Durchsuchen);
			this.LabelErgebnis.Location = new System.Drawing.Point(152, 328);
			this.LabelErgebnis.Name = "LabelErgebnis";
			this.LabelErgebnis.Size = new System.Drawing.Size(288, 20);
			this.LabelErgebnis.TabIndex = 32;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.LabelAdresse,
			this.TextBoxAdresseVon,
			this.TextBoxAdresseBis,
			this.LabelAdressart,
			this.ComboBoxAdressartVon,
			this.ComboBoxAdressartBis,
			this.LabelAdressgruppe,
			this.TextBoxAdressgruppeVon,
			this.TextBoxAdressgruppeBis,
			this.LabelPLZ,
			this.TextBoxPLZVon,
			this.TextBoxPLZBis,
			this.LabelVertreter,
			this.TextBoxVertreterVon,
			this.TextBoxVertreterBis,
			this.LabelPreisliste,
			this.TextBoxPreislisteVon,
			this.TextBoxPreislisteBis,
			this.LabelBranche,
			this.TextBoxBrancheVon,
			this.TextBoxBrancheBis,
			this.LabelKundengruppe,
			this.TextBoxKundengruppeVon,
			this.TextBoxKundengruppeBis,
			this.LabelVerkaufsgebiet,
			this.TextBoxVerkaufsgebietVon,
			this.TextBoxVerkaufsgebietBis,
			this.LabelWerbeCodes,
			this.ListViewWerbeCodes,
			this.LabelDatei,
			this.TextBoxDatei,
			this.ButtonDurchsuchen,
			this.LabelErgebnis});
			this.HeaderText = "Export Serienbriefdatei";
			this.Name = "ExportSerienbriefControl";
			this.Size = new System.Drawing.Size(576, 360);
			this.ResumeLayout(false);
		}
		#endregion

		#region Export
		private void Durchsuchen(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "Textdatei (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
			// The current path prefills the dialog. On Cancel the text box keeps its old value,
			// and Exportieren relies on that to detect an abort.
			dlg.FileName = TextBoxDatei.Text;
			if (dlg.ShowDialog() == DialogResult.OK) TextBoxDatei.Text = dlg.FileName;
		}

		/// <summary>
		/// Wählt die Adressen nach den Eingrenzungen und schreibt deren Zeilen aus ExportSerienbriefCommand.
		/// </summary>
		private void Exportieren(object sender, EventArgs e)
		{
			// With no path the dialog opens. If it is cancelled, the path stays empty and the
			// export stops before any query runs.
			if (TextBoxDatei.Text == "") Durchsuchen(sender, e);
			if (TextBoxDatei.Text == "") return;

			KontaktSelektion s = new KontaktSelektion();
			s.AdresseVon = (int)TextBoxAdresseVon.Value;
			s.AdresseBis = (int)TextBoxAdresseBis.Value;
			s.AdressartVon = ComboBoxAdressartVon.SelectedKonstante;
			s.AdressartBis = ComboBoxAdressartBis.SelectedKonstante;
			s.AdressgruppeVon = TextBoxAdressgruppeVon.Text;
			s.AdressgruppeBis = TextBoxAdressgruppeBis.Text;
			s.PLZVon = TextBoxPLZVon.Text;
			s.PLZBis = TextBoxPLZBis.Text;
			s.VertreterVon = (int)TextBoxVertreterVon.Value;
			s.VertreterBis = (int)TextBoxVertreterBis.Value;
			// These four criteria are passed as KonstanteItemView objects built only from the
			// number typed, with empty strings for the other two arguments. The (int) cast drops
			// any fraction, although the boxes are set to Decimal = 0.
			s.PreislisteVon = new KonstanteItemView("", "", (int)TextBoxPreislisteVon.Value);
			s.PreislisteBis = new KonstanteItemView("", "", (int)TextBoxPreislisteBis.Value);
			s.BrancheVon = new KonstanteItemView("", "", (int)TextBoxBrancheVon.Value);
			s.BrancheBis = new KonstanteItemView("", "", (int)TextBoxBrancheBis.Value);
			s.KundengruppeVon = new KonstanteItemView("", "", (int)TextBoxKundengruppeVon.Value);
			s.KundengruppeBis = new KonstanteItemView("", "", (int)TextBoxKundengruppeBis.Value);
			s.VerkaufsgebietVon = new KonstanteItemView("", "", (int)TextBoxVerkaufsgebietVon.Value);
			s.VerkaufsgebietBis = new KonstanteItemView("", "", (int)TextBoxVerkaufsgebietBis.Value);
			// ohne angehakten Werbecode gilt jede Adresse
			if (ListViewWerbeCodes.CheckedItems.Count > 0) s.WerbeCodes = ListViewWerbeCodes.CheckedItems;

			Cursor = Cursors.WaitCursor;
			IDataReader rdr = null;
			StreamWriter sw = null;
			int anzahl = 0;
			try
			{
				// gewählt serves only as a lookup of the selected contacts. Its selection list
				// holds the single KontaktSelektion s.
				KontaktViewList gewählt = new KontaktViewList(new KontaktViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen,
					new ArrayList(new object[] { s }), _FirmenDaten.Konstanten.Adressart), Adressart.Alle);
				// This reader is not limited by the selection. Rows are filtered one by one
				// against gewählt in the loop below.
				rdr = new ExportSerienbriefCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen).ExecuteReader();
				// Passing false overwrites an existing file. Encoding.Default writes in the
				// system's default code page.
				sw = new StreamWriter(TextBoxDatei.Text, false, Encoding.Default);
				string[] werte = new string[rdr.FieldCount];
				for (int i = 0; i < werte.Length; i++) werte[i] = rdr.GetName(i);
				// Column 0 is left out of the header and of every row. With FieldCount 5, the
				// names of columns 1 to 4 are joined as four fields separated by three ';'.
				sw.WriteLine(string.Join(";", werte, 1, werte.Length - 1));
				while (rdr.Read())
				{
					// The ID is read by column name. Rows whose ID is not in gewählt are skipped
					// and not counted.
					if (gewählt[(Guid)rdr["ID"]] == null) continue;
					// Convert.ToString turns DBNull into an empty string, so an empty field stays
					// between its semicolons.
					for (int i = 0; i < werte.Length; i++) werte[i] = Convert.ToString(rdr[i]);
					sw.WriteLine(string.Join(";", werte, 1, werte.Length - 1));
					anzahl++;
				}
			}
			finally
			{
				// The reader and the file are closed and the cursor restored even when the query
				// or a write throws. In that case the result label is not updated.
				if (rdr != null) rdr.Close();
				if (sw != null) sw.Close();
				Cursor = Cursors.Default;
			}
			LabelErgebnis.Text = "Exportierte Adressen: " + anzahl;
		}
		#endregion
	}
}
