/*
 * Reads a CS1504 scanner file through ArtikelBewegungDatei record by record and shows each message
 * in a read-only log box. The path comes from the text box or from an open-file dialog. F6 starts
 * reading, and F4 or the button picks the file.
 */
using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Firmendaten;

namespace DAL.Artikel.Forms
{
	/// <summary>
	/// Liest die Datei des Barcodescanners CS1504 mit ArtikelBewegungDatei ein: je Zeile Menge und EAN oder
	/// Artikelnummer; das Protokoll (auch als CS1504_&lt;Zeit&gt;.log neben der Datei) wird angezeigt.
	/// </summary>
	public class BarcodeCS1504Einlesen : ControlBaseFirmenDaten
	{
		#region Declarations
		private System.Windows.Forms.Label LabelDatei;
		private System.Windows.Forms.TextBox TextBoxDatei;
		private System.Windows.Forms.Button ButtonDurchsuchen;
		private System.Windows.Forms.TextBox TextBoxProtokoll;
		#endregion

		public BarcodeCS1504Einlesen(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();

			AddMenuItem("Scannerdatei einlesen", new EventHandler(this.Einlesen), Shortcut.F6);
			AddMenuItem("Datei wählen", new EventHandler(this.Durchsuchen), Shortcut.F4);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.LabelDatei = new System.Windows.Forms.Label();
			this.TextBoxDatei = new System.Windows.Forms.TextBox();
			this.ButtonDurchsuchen = new System.Windows.Forms.Button();
			this.TextBoxProtokoll = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			this.LabelDatei.Location = new System.Drawing.Point(8, 8);
			this.LabelDatei.Name = "LabelDatei";
			this.LabelDatei.Size = new System.Drawing.Size(144, 20);
			this.LabelDatei.TabIndex = 0;
			this.LabelDatei.Text = "Scannerdatei";
			this.TextBoxDatei.Location = new System.Drawing.Point(152, 8);
			this.TextBoxDatei.Name = "TextBoxDatei";
			this.TextBoxDatei.Size = new System.Drawing.Size(288, 20);
			this.TextBoxDatei.TabIndex = 1;
			this.ButtonDurchsuchen.Location = new System.Drawing.Point(448, 8);
			this.ButtonDurchsuchen.Name = "ButtonDurchsuchen";
			this.ButtonDurchsuchen.Size = new System.Drawing.Size(100, 23);
			this.ButtonDurchsuchen.TabIndex = 2;
			this.ButtonDurchsuchen.Text = "Durchsuchen";
			this.ButtonDurchsuchen.Click += new System.EventHandler(this.Durchsuchen);
			this.TextBoxProtokoll.Location = new System.Drawing.Point(8, 40);
			this.TextBoxProtokoll.Multiline = true;
			this.TextBoxProtokoll.Name = "TextBoxProtokoll";
			this.TextBoxProtokoll.ReadOnly = true;
			this.TextBoxProtokoll.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.TextBoxProtokoll.Size = new System.Drawing.Size(540, 248);
			this.TextBoxProtokoll.TabIndex = 3;
			this.TextBoxProtokoll.WordWrap = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.LabelDatei,
			this.TextBoxDatei,
			this.ButtonDurchsuchen,
			this.TextBoxProtokoll});
			this.HeaderText = "Barcodescanner CS1504 einlesen";
			this.Name = "BarcodeCS1504Einlesen";
			this.Size = new System.Drawing.Size(556, 296);
			this.ResumeLayout(false);
		}
		#endregion

		#region Einlesen
		private void Durchsuchen(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Scannerdatei (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
			dlg.FileName = TextBoxDatei.Text;
			if (dlg.ShowDialog() == DialogResult.OK) TextBoxDatei.Text = dlg.FileName;
		}

		/// <summary>
		/// Liest Satz für Satz bis zum Dateiende; jede Meldung kommt ins Protokoll.
		/// </summary>
		private void Einlesen(object sender, EventArgs e)
		{
			// An empty path opens the file dialog first; if the user cancels, the path stays empty
			// and the second check returns without reading.
			if (TextBoxDatei.Text == "") Durchsuchen(sender, e);
			if (TextBoxDatei.Text == "") return;

			Cursor = Cursors.WaitCursor;
			TextBoxProtokoll.Clear();
			// The opening message is logged even when OK is false, so a failure to open the file
			// still appears in the log.
			ArtikelBewegungDatei datei = new ArtikelBewegungDatei(_FirmenDaten, TextBoxDatei.Text, "CS1504_", true);
			TextBoxProtokoll.AppendText(datei.Meldung + Environment.NewLine);
			// Because this is a do-while, an opened file gets at least one LeseSatz call even when
			// it is already at its end; the loop stops once EndOfStream is true after a read.
			if (datei.OK)
				do
				{
					datei.LeseSatz();
					TextBoxProtokoll.AppendText(datei.Meldung + Environment.NewLine);
				} while (!datei.EndOfStream);
			Cursor = Cursors.Default;
		}
		#endregion
	}
}
