/*
 * Takes over the article stock as inventory at a chosen cut-off date, for the ranges inherited
 * from InventurBereichControl. Übernehmen_Click passes those ranges, the date and the Ja/Nein flag
 * to ArtikelbestandCommand.Save. It then shows the returned row count together with the date.
 */
using System;
using System.Windows.Forms;

using DAL.Firmendaten;
using DAL.Inventur.DBAL;

using Teslab.YesNoControl;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Übernimmt den Bestand der Artikel in den Bereichen als Inventur zum Stichtag.
	/// </summary>
	public class ArtikelbestandControl : InventurBereichControl
	{
		private Label LabelStichtag;
		private DateTimePicker DateTimePickerStichtag;
		private Label LabelNurBewegteArtikel;
		private YesNoControl YesNoControlNurBewegteArtikel;

		public ArtikelbestandControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();
			AddMenuItem("Artikelbestand übernehmen", new EventHandler(Übernehmen_Click), Shortcut.F6);
		}

		private void Übernehmen_Click(object sender, EventArgs e)
		{
			ArtikelbestandCommand command = new ArtikelbestandCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen);
			// The range arguments are given in the order Artikel, Lager, Lagerplatz, Warengruppe.
			// This differs from the order InventurAbwertungSQLCommand takes.
			int anzahl = command.Save(ArtikelnummerVon, ArtikelnummerBis, DateTimePickerStichtag.Value,
				LagerVon, LagerBis, LagerplatzVon, LagerplatzBis, WarengruppeVon, WarengruppeBis, YesNoControlNurBewegteArtikel.Value);
			LabelErgebnis.Text = anzahl + " Zeilen zum " + DateTimePickerStichtag.Value.ToShortDateString() + " übernommen";
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.LabelStichtag = new System.Windows.Forms.Label();
			this.DateTimePickerStichtag = new System.Windows.Forms.DateTimePicker();
			this.LabelNurBewegteArtikel = new System.Windows.Forms.Label();
			this.YesNoControlNurBewegteArtikel = new Teslab.YesNoControl.YesNoControl();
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
			// DateTimePickerStichtag
			// 
			this.DateTimePickerStichtag.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DateTimePickerStichtag.Location = new System.Drawing.Point(144, 136);
			this.DateTimePickerStichtag.Name = "DateTimePickerStichtag";
			this.DateTimePickerStichtag.Size = new System.Drawing.Size(100, 20);
			this.DateTimePickerStichtag.TabIndex = 90;
			// 
			// LabelNurBewegteArtikel
			// 
			this.LabelNurBewegteArtikel.Location = new System.Drawing.Point(16, 160);
			this.LabelNurBewegteArtikel.Name = "LabelNurBewegteArtikel";
			this.LabelNurBewegteArtikel.Size = new System.Drawing.Size(120, 21);
			this.LabelNurBewegteArtikel.Text = "Nur bewegte Artikel";
			// 
			// YesNoControlNurBewegteArtikel
			// 
			this.YesNoControlNurBewegteArtikel.Auswahl1 = "&Ja";
			this.YesNoControlNurBewegteArtikel.Auswahl2 = "&Nein";
			this.YesNoControlNurBewegteArtikel.Location = new System.Drawing.Point(144, 160);
			this.YesNoControlNurBewegteArtikel.Name = "YesNoControlNurBewegteArtikel";
			this.YesNoControlNurBewegteArtikel.Size = new System.Drawing.Size(160, 24);
			this.YesNoControlNurBewegteArtikel.TabIndex = 100;
			this.YesNoControlNurBewegteArtikel.Value = false;
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelStichtag);
			this.Panel.Controls.Add(this.DateTimePickerStichtag);
			this.Panel.Controls.Add(this.LabelNurBewegteArtikel);
			this.Panel.Controls.Add(this.YesNoControlNurBewegteArtikel);
			this.Panel.Size = new System.Drawing.Size(704, 192);
			// 
			// ArtikelbestandControl
			// 
			this.HeaderText = "Inventur - Artikelbestand übernehmen";
			this.Name = "ArtikelbestandControl";
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
