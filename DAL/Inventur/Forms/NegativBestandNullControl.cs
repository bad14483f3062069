/*
 * Sets negative stock quantities to 0 inside the inherited ranges for Lager, Warengruppe,
 * Lagerplatz and Artikelnummer, using the date from the picker. Start_Click passes these values to
 * NegativBestandNullCommand.Start and shows the count it returns.
 */
using System;
using System.Windows.Forms;

using DAL.Firmendaten;
using DAL.Inventur.DBAL;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Setzt die negativen Lagermengen in den Bereichen auf 0.
	/// </summary>
	public class NegativBestandNullControl : InventurBereichControl
	{
		private Label LabelStichtag;
		private DateTimePicker DateTimePickerStichtag;

		public NegativBestandNullControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();
			AddMenuItem("Negativen Bestand auf 0 setzen", new EventHandler(Start_Click), Shortcut.F6);
		}

		private void Start_Click(object sender, EventArgs e)
		{
			NegativBestandNullCommand command = new NegativBestandNullCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen);
			// The argument order differs from the other inventory commands: the article range and
			// date come first, then the Lager, Lagerplatz and Warengruppe ranges.
			int anzahl = command.Start(ArtikelnummerVon, ArtikelnummerBis, DateTimePickerStichtag.Value,
				LagerVon, LagerBis, LagerplatzVon, LagerplatzBis, WarengruppeVon, WarengruppeBis);
			LabelErgebnis.Text = anzahl + " Lagermengen auf 0 gesetzt";
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.LabelStichtag = new System.Windows.Forms.Label();
			this.DateTimePickerStichtag = new System.Windows.Forms.DateTimePicker();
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
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelStichtag);
			this.Panel.Controls.Add(this.DateTimePickerStichtag);
			this.Panel.Size = new System.Drawing.Size(704, 168);
			// 
			// NegativBestandNullControl
			// 
			this.HeaderText = "Inventur - negativen Bestand auf 0 setzen";
			this.Name = "NegativBestandNullControl";
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
