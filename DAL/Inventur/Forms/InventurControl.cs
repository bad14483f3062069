/*
 * Lets the user pick a Stichtag, load the inventory rows inside the ranges inherited from
 * InventurBereichControl, and edit the counted stock, price and remark of the selected row.
 * Suchen_Click builds a new InventurViewList for the chosen date and ranges, then refreshes the
 * edit fields. Selecting a row loads it into the shared _Inventur object, and Speichern_Click
 * writes that object back. Buchen_Click reloads the list, sums the Differenzwert of all rows,
 * passes the sum with the date and ranges to EndgültigeInventurSQLCommand, then reloads again.
 */
using System;
using System.Windows.Forms;

using DAL.Common.Forms;
using DAL.Firmendaten;
using DAL.Inventur.DBAL;

using Teslab.DoubleTextBox;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Erfassung der Inventur eines Stichtags: die Zeilen der Bereiche in der Liste, für die gewählte Zeile
	/// gezählter Bestand, Preis und Bemerkung; am Ende die endgültige Inventur buchen.
	/// </summary>
	public class InventurControl : InventurBereichControl
	{
		/// <summary>
		/// Record of the currently selected list row, or empty when none is selected; the edit
		/// fields and Speichern_Click both read it.
		/// </summary>
		private Inventur _Inventur;

		private Label LabelStichtag;
		private ComboBox ComboBoxStichtag;
		private Label LabelInventurbestand;
		private DoubleTextBox TextBoxInventurbestand;
		private Label LabelInventurPreis;
		private DoubleTextBox TextBoxInventurPreis;
		private Label LabelBemerkung;
		private TextBox TextBoxBemerkung;
		private DALItemListView ListViewInventur;

		public InventurControl(FirmenDaten fd) : base(fd)
		{
			_Inventur = new Inventur(fd);

			InitializeComponent();
			AddMenuItem("Suchen", new EventHandler(Suchen_Click), Shortcut.F10);
			AddMenuItem("Speichern", new EventHandler(Speichern_Click), Shortcut.F6);
			AddMenuItem("Endgültige Inventur buchen", new EventHandler(Buchen_Click), Shortcut.F12);
		}

		public override void InitViewLists()
		{
			base.InitViewLists();
			ComboBoxStichtag.DataSource = Stichtage(_FirmenDaten);
			// Preselects the last date; with an empty list Count - 1 is -1, which leaves nothing
			// selected.
			ComboBoxStichtag.SelectedIndex = ComboBoxStichtag.Items.Count - 1;
		}

		private void Suchen_Click(object sender, EventArgs e)
		{
			if (ComboBoxStichtag.SelectedItem == null)
				return;

			// Each search replaces the whole list. The selected item is cast to DateTime, so the
			// data source from Stichtage must hold DateTime values.
			ListViewInventur.DALItemViewList = new InventurViewList(new InventurViewDataAdapter(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen,
				LagerVon, LagerBis, WarengruppeVon, WarengruppeBis, LagerplatzVon, LagerplatzBis, ArtikelnummerVon, ArtikelnummerBis,
				(DateTime)ComboBoxStichtag.SelectedItem));
			// Keeps the edit fields in step with the new list instead of leaving them on the
			// previous row.
			ListViewInventur_SelectedIndexChanged(sender, e);
		}

		private void ListViewInventur_SelectedIndexChanged(object sender, EventArgs e)
		{
			_Inventur.Refresh((InventurItemView)ListViewInventur.SelectedDALItemView);
			// When _Inventur is empty, the fields fall back to 0, 0 and an empty remark.
			InventurItem ii = _Inventur.Empty ? null : (InventurItem)_Inventur;
			TextBoxInventurbestand.Value = (ii == null) ? 0 : ii.Inventurbestand;
			TextBoxInventurPreis.Value = (ii == null) ? 0 : ii.InventurPreis;
			TextBoxBemerkung.Text = (ii == null) ? "" : ii.Bemerkung;
		}

		private void Speichern_Click(object sender, EventArgs e)
		{
			if (_Inventur.Empty)
				return;

			InventurItem ii = _Inventur;
			ii.Inventurbestand = TextBoxInventurbestand.Value;
			ii.InventurPreis = TextBoxInventurPreis.Value;
			ii.Bemerkung = TextBoxBemerkung.Text;
			_Inventur.Update();

			// Suchen_Click rebuilds the list, so the row index is remembered and restored; row 5
			// stays selected after saving.
			int zeile = ListViewInventur.SelectedItem;
			Suchen_Click(sender, e);
			ListViewInventur.SelectedItem = zeile;
			LabelErgebnis.Text = "Gespeichert";
		}

		private void Buchen_Click(object sender, EventArgs e)
		{
			// Reloads first so the total is taken from the current data, not from a stale list.
			Suchen_Click(sender, e);
			if (ListViewInventur.DALItemViewList == null)
				return;

			// Totals Differenzwert over every loaded row; rows with -12.50 and 4.00 give -8.50,
			// shown with two decimals by N2.
			double differenzwert = 0;
			foreach (InventurItemView iiv in ListViewInventur.DALItemViewList)
				differenzwert += iiv.Differenzwert;

			DateTime stichtag = (DateTime)ComboBoxStichtag.SelectedItem;
			new EndgültigeInventurSQLCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen,
				LagerVon, LagerBis, WarengruppeVon, WarengruppeBis, LagerplatzVon, LagerplatzBis, ArtikelnummerVon, ArtikelnummerBis,
				stichtag, differenzwert).ExecuteNonQuery();
			// Reloads so the list shows the rows as they are after booking.
			Suchen_Click(sender, e);
			LabelErgebnis.Text = "Inventur vom " + stichtag.ToShortDateString() + " gebucht, Differenzwert " + differenzwert.ToString("N2");
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			Type iiv = typeof(InventurItemView);
			HorizontalAlignment r = System.Windows.Forms.HorizontalAlignment.Right;
			this.LabelStichtag = new System.Windows.Forms.Label();
			this.ComboBoxStichtag = new System.Windows.Forms.ComboBox();
			this.LabelInventurbestand = new System.Windows.Forms.Label();
			this.TextBoxInventurbestand = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelInventurPreis = new System.Windows.Forms.Label();
			this.TextBoxInventurPreis = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBemerkung = new System.Windows.Forms.Label();
			this.TextBoxBemerkung = new System.Windows.Forms.TextBox();
			this.ListViewInventur = new DAL.Common.Forms.DALItemListView(new DAL.Common.Forms.DALItemListViewColumn[] {
				new DALItemListViewColumn("Lager", 50, null, r, iiv, "Lager"),
				new DALItemListViewColumn("Lagerplatz", 70, InventurViewListSortColumns.LP_Artikelnummer, iiv, "Lagerplatz"),
				new DALItemListViewColumn("Artikel", 70, InventurViewListSortColumns.WGR_Artikelnummer, r, iiv, "Artikelnummer"),
				new DALItemListViewColumn("Bezeichnung", 160, InventurViewListSortColumns.WGR_MatchCode, iiv, "Bezeichnung"),
				new DALItemListViewColumn("Bestand", 70, null, r, iiv, "Bestand"),
				new DALItemListViewColumn("Einstandspreis", 90, null, r, iiv, "Einstandspreis"),
				new DALItemListViewColumn("Gezählt", 70, null, r, iiv, "Inventurbestand"),
				new DALItemListViewColumn("Inventurpreis", 90, null, r, iiv, "InventurPreis"),
				new DALItemListViewColumn("Abwertung %", 80, null, r, iiv, "Abwertung"),
				new DALItemListViewColumn("Bemerkung", 120, null, iiv, "Bemerkung")});
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelStichtag
			// 
			this.LabelStichtag.Location = new System.Drawing.Point(16, 136);
			this.LabelStichtag.Name = "LabelStichtag";
			this.LabelStichtag.Size = new System.Drawing.Size(120, 21);
			this.LabelStichtag.Text = "Stichtag";
			// 
			// ComboBoxStichtag
			// 
			this.ComboBoxStichtag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxStichtag.FormatString = "d";
			this.ComboBoxStichtag.FormattingEnabled = true;
			this.ComboBoxStichtag.Location = new System.Drawing.Point(144, 136);
			this.ComboBoxStichtag.Name = "ComboBoxStichtag";
			this.ComboBoxStichtag.Size = new System.Drawing.Size(100, 21);
			this.ComboBoxStichtag.TabIndex = 90;
			// 
			// LabelInventurbestand
			// 
			this.LabelInventurbestand.Location = new System.Drawing.Point(16, 160);
			this.LabelInventurbestand.Name = "LabelInventurbestand";
			this.LabelInventurbestand.Size = new System.Drawing.Size(120, 21);
			this.LabelInventurbestand.Text = "Gezählter Bestand";
			// 
			// TextBoxInventurbestand
			// 
			this.TextBoxInventurbestand.AllowNegativeNumbers = false;
			this.TextBoxInventurbestand.Decimal = 3;
			this.TextBoxInventurbestand.Location = new System.Drawing.Point(144, 160);
			this.TextBoxInventurbestand.Name = "TextBoxInventurbestand";
			this.TextBoxInventurbestand.Size = new System.Drawing.Size(100, 20);
			this.TextBoxInventurbestand.TabIndex = 100;
			this.TextBoxInventurbestand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelInventurPreis
			// 
			this.LabelInventurPreis.Location = new System.Drawing.Point(264, 160);
			this.LabelInventurPreis.Name = "LabelInventurPreis";
			this.LabelInventurPreis.Size = new System.Drawing.Size(72, 21);
			this.LabelInventurPreis.Text = "Preis";
			// 
			// TextBoxInventurPreis
			// 
			this.TextBoxInventurPreis.AllowNegativeNumbers = false;
			this.TextBoxInventurPreis.Decimal = 2;
			this.TextBoxInventurPreis.Location = new System.Drawing.Point(344, 160);
			this.TextBoxInventurPreis.Name = "TextBoxInventurPreis";
			this.TextBoxInventurPreis.Size = new System.Drawing.Size(100, 20);
			this.TextBoxInventurPreis.TabIndex = 110;
			this.TextBoxInventurPreis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// LabelBemerkung
			// 
			this.LabelBemerkung.Location = new System.Drawing.Point(16, 184);
			this.LabelBemerkung.Name = "LabelBemerkung";
			this.LabelBemerkung.Size = new System.Drawing.Size(120, 21);
			this.LabelBemerkung.Text = "Bemerkung";
			// 
			// TextBoxBemerkung
			// 
			this.TextBoxBemerkung.Location = new System.Drawing.Point(144, 184);
			this.TextBoxBemerkung.MaxLength = 20;
			this.TextBoxBemerkung.Name = "TextBoxBemerkung";
			this.TextBoxBemerkung.Size = new System.Drawing.Size(184, 20);
			this.TextBoxBemerkung.TabIndex = 120;
			// 
			// ListViewInventur
			// 
			this.ListViewInventur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewInventur.Name = "ListViewInventur";
			this.ListViewInventur.TabIndex = 130;
			this.ListViewInventur.SelectedIndexChanged += new System.EventHandler(this.ListViewInventur_SelectedIndexChanged);
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelStichtag);
			this.Panel.Controls.Add(this.ComboBoxStichtag);
			this.Panel.Controls.Add(this.LabelInventurbestand);
			this.Panel.Controls.Add(this.TextBoxInventurbestand);
			this.Panel.Controls.Add(this.LabelInventurPreis);
			this.Panel.Controls.Add(this.TextBoxInventurPreis);
			this.Panel.Controls.Add(this.LabelBemerkung);
			this.Panel.Controls.Add(this.TextBoxBemerkung);
			this.Panel.Size = new System.Drawing.Size(704, 216);
			// 
			// InventurControl
			// 
			this.Controls.Add(this.ListViewInventur);
			this.Controls.SetChildIndex(this.ListViewInventur, 0);
			this.HeaderText = "Inventur - Erfassung";
			this.Name = "InventurControl";
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
