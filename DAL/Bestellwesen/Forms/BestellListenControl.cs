/*
 * Lets the user filter open deliveries by supplier number, delivery date and order number ranges
 * and pick a sort order, then prints or previews a report of the matches. The FirmenDaten
 * constructor adds "Drucken" (F8) and "Vorschau" (F9) menu entries bound to Print and
 * PrintPreview. InitViewLists fills the inputs with default ranges and attaches the supplier and
 * order lookup lists from the company data. Print and PrintPreview each call PrepareRestrictions,
 * fetch the rows from OffeneLieferungen with those restrictions and build an
 * OffeneLieferungenReport from the rows and restrictions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DAL;
using DAL.Auftrag;
using DAL.Auftrag.Forms;
using DAL.Common;
using DAL.Common.Forms;
using DAL.Common.Reports;
using DAL.Firmendaten;
using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Stammdaten;
using Teslab.Controls;

using DAL.Bestellwesen.Reports;

namespace DAL.Bestellwesen.Forms
{
	/// <summary>
    /// Zusammenfassung für BestellListenControl
	/// </summary>
    public class BestellListenControl : DAL.Common.Forms.ControlBaseFirmenDaten, ControlPrint
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxLieferantBis;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxLieferantVon;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker DateTimeLieferdatumBis;
		private System.Windows.Forms.DateTimePicker DateTimeLieferdatumVon;
        protected DAL.Auftrag.Forms.TextBoxKopfzeile TextBoxBestellauftragBis;
        protected DAL.Auftrag.Forms.TextBoxKopfzeile TextBoxBestellauftragVon;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox ComboBoxSortierung;
		private System.Windows.Forms.Label label7;
        private Teslab.AutoScalePanel.AutoScalePanel Panel;

        public BestellListenControl() : 
            base((FirmenDaten)null)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }

		/// <summary>
		/// Unlike the parameterless constructor, this one keeps the company data and registers the
		/// print and preview menu entries.
		/// </summary>
		public BestellListenControl(FirmenDaten fd) : 
			base(fd)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            AddMenuItem("Drucken", new EventHandler(Print), Shortcut.F8);
            AddMenuItem("Vorschau", new EventHandler(PrintPreview), Shortcut.F9);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
		/// nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ComboBoxSortierung = new System.Windows.Forms.ComboBox();
            this.TextBoxBestellauftragBis = new DAL.Auftrag.Forms.TextBoxKopfzeile();
            this.TextBoxBestellauftragVon = new DAL.Auftrag.Forms.TextBoxKopfzeile();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.DateTimeLieferdatumBis = new System.Windows.Forms.DateTimePicker();
            this.DateTimeLieferdatumVon = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxLieferantBis = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.TextBoxLieferantVon = new DAL.Kontakt.Forms.TextBoxKontakt();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.label7);
            this.Panel.Controls.Add(this.label6);
            this.Panel.Controls.Add(this.label5);
            this.Panel.Controls.Add(this.ComboBoxSortierung);
            this.Panel.Controls.Add(this.TextBoxBestellauftragBis);
            this.Panel.Controls.Add(this.TextBoxBestellauftragVon);
            this.Panel.Controls.Add(this.label4);
            this.Panel.Controls.Add(this.label3);
            this.Panel.Controls.Add(this.DateTimeLieferdatumBis);
            this.Panel.Controls.Add(this.DateTimeLieferdatumVon);
            this.Panel.Controls.Add(this.label2);
            this.Panel.Controls.Add(this.label1);
            this.Panel.Controls.Add(this.TextBoxLieferantBis);
            this.Panel.Controls.Add(this.TextBoxLieferantVon);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(615, 119);
            this.Panel.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 231;
            this.label7.Text = "Sortierung";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(381, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 13);
            this.label6.TabIndex = 230;
            this.label6.Text = "bis";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 229;
            this.label5.Text = "Auftragsnummer von";
            // 
            // ComboBoxSortierung
            // 
            this.ComboBoxSortierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSortierung.Items.AddRange(new object[] {
            "Lieferantennummer",
            "Lieferdatum"});
            this.ComboBoxSortierung.Location = new System.Drawing.Point(150, 86);
            this.ComboBoxSortierung.Name = "ComboBoxSortierung";
            this.ComboBoxSortierung.Size = new System.Drawing.Size(184, 21);
            this.ComboBoxSortierung.TabIndex = 228;
            // 
            // TextBoxBestellauftragBis
            // 
            this.TextBoxBestellauftragBis.DefaultValue = null;
            this.TextBoxBestellauftragBis.KopfzeileItemView = null;
            this.TextBoxBestellauftragBis.Location = new System.Drawing.Point(416, 60);
            this.TextBoxBestellauftragBis.MaxLength = 8;
            this.TextBoxBestellauftragBis.Name = "TextBoxBestellauftragBis";
            this.TextBoxBestellauftragBis.SearchColumn = DAL.Auftrag.KopfzeileViewListSortColumns.Verwaltungsnummer;
            this.TextBoxBestellauftragBis.Size = new System.Drawing.Size(184, 20);
            this.TextBoxBestellauftragBis.TabIndex = 62;
            this.TextBoxBestellauftragBis.Text = "-1";
            this.TextBoxBestellauftragBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBestellauftragBis.Verwaltungsnummer = -1;
            // 
            // TextBoxBestellauftragVon
            // 
            this.TextBoxBestellauftragVon.DefaultValue = null;
            this.TextBoxBestellauftragVon.KopfzeileItemView = null;
            this.TextBoxBestellauftragVon.Location = new System.Drawing.Point(150, 60);
            this.TextBoxBestellauftragVon.MaxLength = 8;
            this.TextBoxBestellauftragVon.Name = "TextBoxBestellauftragVon";
            this.TextBoxBestellauftragVon.SearchColumn = DAL.Auftrag.KopfzeileViewListSortColumns.Verwaltungsnummer;
            this.TextBoxBestellauftragVon.Size = new System.Drawing.Size(184, 20);
            this.TextBoxBestellauftragVon.TabIndex = 61;
            this.TextBoxBestellauftragVon.Text = "-1";
            this.TextBoxBestellauftragVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TextBoxBestellauftragVon.Verwaltungsnummer = -1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(381, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 48;
            this.label4.Text = "bis";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Lieferdatum von";
            // 
            // DateTimeLieferdatumBis
            // 
            this.DateTimeLieferdatumBis.Location = new System.Drawing.Point(416, 34);
            this.DateTimeLieferdatumBis.Name = "DateTimeLieferdatumBis";
            this.DateTimeLieferdatumBis.Size = new System.Drawing.Size(184, 20);
            this.DateTimeLieferdatumBis.TabIndex = 46;
            // 
            // DateTimeLieferdatumVon
            // 
            this.DateTimeLieferdatumVon.Location = new System.Drawing.Point(150, 34);
            this.DateTimeLieferdatumVon.Name = "DateTimeLieferdatumVon";
            this.DateTimeLieferdatumVon.Size = new System.Drawing.Size(184, 20);
            this.DateTimeLieferdatumVon.TabIndex = 45;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(381, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "bis";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Lieferantennummer von";
            // 
            // TextBoxLieferantBis
            // 
            this.TextBoxLieferantBis.DefaultValue = null;
            this.TextBoxLieferantBis.KontaktView = null;
            this.TextBoxLieferantBis.Location = new System.Drawing.Point(416, 8);
            this.TextBoxLieferantBis.MaxLength = 6;
            this.TextBoxLieferantBis.Name = "TextBoxLieferantBis";
            this.TextBoxLieferantBis.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
            this.TextBoxLieferantBis.Size = new System.Drawing.Size(184, 20);
            this.TextBoxLieferantBis.TabIndex = 42;
            this.TextBoxLieferantBis.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TextBoxLieferantVon
            // 
            this.TextBoxLieferantVon.DefaultValue = null;
            this.TextBoxLieferantVon.KontaktView = null;
            this.TextBoxLieferantVon.Location = new System.Drawing.Point(150, 8);
            this.TextBoxLieferantVon.MaxLength = 6;
            this.TextBoxLieferantVon.Name = "TextBoxLieferantVon";
            this.TextBoxLieferantVon.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.KontaktNummer;
            this.TextBoxLieferantVon.Size = new System.Drawing.Size(184, 20);
            this.TextBoxLieferantVon.TabIndex = 41;
            this.TextBoxLieferantVon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BestellListenControl
            // 
            this.Controls.Add(this.Panel);
            this.HeaderText = "offenen Bestellungen";
            this.Name = "BestellListenControl";
            this.ProgID = "P560";
            this.Size = new System.Drawing.Size(615, 119);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
			
		#region Methoden

		/// <summary>
		/// Returns early in the designer so the lookups on _FirmenDaten are not reached there;
		/// otherwise sets each range to span 0 to 999999 and defaults the sort to its first entry,
		/// "Lieferantennummer".
		/// </summary>
		public override void InitViewLists()
		{
            if (this.DesignMode)
                return;

            this.TextBoxLieferantVon.Text = "0";
            // Both supplier boxes search the same supplier list, and new numbers are accepted so a
            // bound need not be an existing supplier.
            this.TextBoxLieferantVon.KontaktViewList = this._FirmenDaten.LieferantenViewList;
            this.TextBoxLieferantVon.AllowNewKontaktnummer = true;

            this.TextBoxLieferantBis.Text = "999999";
            this.TextBoxLieferantBis.KontaktViewList = this._FirmenDaten.LieferantenViewList;
            this.TextBoxLieferantBis.AllowNewKontaktnummer = true;

            this.TextBoxBestellauftragVon.Text = "0";
            this.TextBoxBestellauftragVon.KopfzeileViewList = this._FirmenDaten.KopfzeileViewList(Kopfzeilenart.Bestellung);
            this.TextBoxBestellauftragBis.Text = "999999";
            this.TextBoxBestellauftragBis.KopfzeileViewList = this._FirmenDaten.KopfzeileViewList(Kopfzeilenart.Bestellung);

            // The string is parsed with the current culture's date format, so the result depends
            // on the machine's locale.
            this.DateTimeLieferdatumVon.Value = DateTime.Parse("01.01.2000");
            this.DateTimeLieferdatumBis.Value = DateTime.Now.Date;

            this.ComboBoxSortierung.SelectedIndex = 0;
		}

        /// <summary>
        /// Sends one copy straight to the printer without showing it first.
        /// </summary>
        public void Print(object sender, System.EventArgs e)
        {
            OffeneLieferungRestrictions res = this.PrepareRestrictions();
            OffeneLieferungenReport rp = new OffeneLieferungenReport(_FirmenDaten, OffeneLieferungen.GetOffeneLieferungen(_FirmenDaten, res), res);
            rp.PrintToPrinter(1);
        }

        /// <summary>
        /// Builds the same report as Print but shows it in a preview window instead.
        /// </summary>
        public void PrintPreview(object sender, System.EventArgs e)
        {
            OffeneLieferungRestrictions res = this.PrepareRestrictions();
            OffeneLieferungenReport rp = new OffeneLieferungenReport(_FirmenDaten, OffeneLieferungen.GetOffeneLieferungen(_FirmenDaten, res), res);
            MLReportPreview.Show(rp);
        }

        /// <summary>
        /// Empty range boxes are written back with their defaults, so the user sees the range
        /// actually used; int.Parse throws FormatException on text that is not a whole number.
        /// </summary>
        public OffeneLieferungRestrictions PrepareRestrictions()
        {
            OffeneLieferungRestrictions restrictions = new OffeneLieferungRestrictions();

            if (this.TextBoxLieferantVon.Text == "")
                this.TextBoxLieferantVon.Text = "0";
            if (this.TextBoxLieferantBis.Text == "")
                this.TextBoxLieferantBis.Text = "999999";

            if (this.TextBoxBestellauftragVon.Text == "")
                this.TextBoxBestellauftragVon.Text = "0";
            if (this.TextBoxBestellauftragBis.Text == "")
                this.TextBoxBestellauftragBis.Text = "999999";

            restrictions.LieferantVon = int.Parse(this.TextBoxLieferantVon.Text);
            restrictions.LieferantBis = int.Parse(this.TextBoxLieferantBis.Text);

            restrictions.AuftragVon = int.Parse(this.TextBoxBestellauftragVon.Text);
            restrictions.AuftragBis = int.Parse(this.TextBoxBestellauftragBis.Text);

            restrictions.DatumVon = DateTimeLieferdatumVon.Value;
            restrictions.DatumBis = DateTimeLieferdatumBis.Value;

            // Widens the dates to whole days: picking 5 March 14:30 as the end gives 5 March
            // 23:59:59, so deliveries at any time on the last day are included.
            restrictions.DatumVon = new DateTime(restrictions.DatumVon.Year, restrictions.DatumVon.Month, restrictions.DatumVon.Day, 0, 0, 0);
            restrictions.DatumBis = new DateTime(restrictions.DatumBis.Year, restrictions.DatumBis.Month, restrictions.DatumBis.Day, 23, 59, 59);

            // An empty selection text falls back to "Lieferantennummer"; otherwise the item's text
            // is passed on unchanged as the sort criterion.
            if (this.ComboBoxSortierung.SelectedItem.ToString() == "")
                restrictions.Sortierkriterium = "Lieferantennummer";
            else
                restrictions.Sortierkriterium = this.ComboBoxSortierung.SelectedItem.ToString();

            return restrictions;
        }
		#endregion
	}
}
