/*
 * Shows each company in the master data with its licensee and license expiry date, and lets the
 * user load a license file and apply its key to a chosen company. UpdateView fills the list from
 * _MasterDaten.Firmen, and selecting a row puts the company name into LabelAlteFirmenbezeichnung.
 * Loading a file builds _Lizenz and shows its licensee, designation and expiry. Both steps compare
 * the old and new designation to toggle the blinking mismatch label, so they can happen in either
 * order. Applying needs a loaded license and a selected name that matches a company.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using DAL.Master;
using DAL.Common.Forms;


namespace DAL.Masterdaten.Forms
{
	/// <summary>
	/// Zusammenfassung für LizensierungControl.
	/// </summary>
	public class LizensierungControl : ControlBaseMasterDaten
	{
		/// <summary>
		/// Stays null until a file has been loaded, and each new load replaces it; the apply
		/// handler does nothing while it is null.
		/// </summary>
		private Lizenz _Lizenz = null;	//Evt. einzuspielende Neulizenz

		private System.Windows.Forms.ListView ListViewFirmen;
		private System.Windows.Forms.ColumnHeader Firmen;
		private System.Windows.Forms.ColumnHeader Lizenznehmer;
		private System.Windows.Forms.Label LabelLizensnehmer;
		private System.Windows.Forms.Label LabelAblaufdatum;
		private System.Windows.Forms.Label LabelLizenznehmer1;
		private System.Windows.Forms.Label LabelAblaufdatum1;
		private System.Windows.Forms.LinkLabel LinkLabelLizenzErneuern;
		private System.Windows.Forms.LinkLabel LinkLabelLoadLizenz;
		private System.Windows.Forms.ColumnHeader Ablaufdatum;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label LabelAlteFirmenbezeichnung;
		private System.Windows.Forms.Label LabelNeueFirmenbezeichnung;
		private System.Windows.Forms.Label LabelAlteFirmenbezeichnung1;
		private System.Windows.Forms.Label LabelNeueFirmenbezeichnung1;
		private Teslab.BlinkLabel.BlinkLabel LabelLizError;


		/// <summary>
		/// Passes no master data and skips UpdateView, because UpdateView enumerates
		/// _MasterDaten.Firmen.
		/// </summary>
		public LizensierungControl() : base(null)
		{
			InitializeComponent();	
		}


		public LizensierungControl(MasterDaten MasterDaten) : base(MasterDaten)
		{
			InitializeComponent();	
			UpdateView();
		}

		public override void InitViewLists()
		{
			UpdateView();
		}


		private void InitializeComponent()
		{
			this.ListViewFirmen = new System.Windows.Forms.ListView();
			this.Firmen = new System.Windows.Forms.ColumnHeader();
			this.Lizenznehmer = new System.Windows.Forms.ColumnHeader();
			this.Ablaufdatum = new System.Windows.Forms.ColumnHeader();
			this.LabelLizensnehmer = new System.Windows.Forms.Label();
			this.LabelAlteFirmenbezeichnung = new System.Windows.Forms.Label();
			this.LabelAblaufdatum = new System.Windows.Forms.Label();
			this.LabelLizenznehmer1 = new System.Windows.Forms.Label();
			this.LabelNeueFirmenbezeichnung = new System.Windows.Forms.Label();
			this.LabelAblaufdatum1 = new System.Windows.Forms.Label();
			this.LinkLabelLizenzErneuern = new System.Windows.Forms.LinkLabel();
			this.LinkLabelLoadLizenz = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.LabelAlteFirmenbezeichnung1 = new System.Windows.Forms.Label();
			this.LabelLizError = new Teslab.BlinkLabel.BlinkLabel();
			this.LabelNeueFirmenbezeichnung1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ListViewFirmen
			// 
			this.ListViewFirmen.BackColor = System.Drawing.SystemColors.Info;
			this.ListViewFirmen.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ListViewFirmen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.Firmen,
			this.Lizenznehmer,
			this.Ablaufdatum});
			this.ListViewFirmen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ListViewFirmen.FullRowSelect = true;
			this.ListViewFirmen.Location = new System.Drawing.Point(8, 8);
			this.ListViewFirmen.Name = "ListViewFirmen";
			this.ListViewFirmen.Size = new System.Drawing.Size(776, 168);
			this.ListViewFirmen.TabIndex = 60;

            this.ListViewFirmen.View = System.Windows.Forms.View.Details;
			this.ListViewFirmen.SelectedIndexChanged += new System.EventHandler(this.ListViewFirmen_SelectedIndexChanged);
			// 
			// Firmen
			// 
			this.Firmen.Text = "Firmen in der Datenbank";
			this.Firmen.Width = 280;
			// 
			// Lizenznehmer
			// 
			this.Lizenznehmer.Text = "Lizenznehmer";
			this.Lizenznehmer.Width = 200;
			// 
			// Ablaufdatum
			// 
			this.Ablaufdatum.Text = "Ablaufdatum der Lizenz";
			this.Ablaufdatum.Width = 280;

			// 
			// LabelLizensnehmer
			// 
			this.LabelLizensnehmer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelLizensnehmer.Location = new System.Drawing.Point(24, 240);
			this.LabelLizensnehmer.Name = "LabelLizensnehmer";
			this.LabelLizensnehmer.Size = new System.Drawing.Size(168, 23);
			this.LabelLizensnehmer.TabIndex = 63;
			this.LabelLizensnehmer.Text = "Lizenznehmer:";
			// 
			// LabelAlteFirmenbezeichnung
			// 
			this.LabelAlteFirmenbezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelAlteFirmenbezeichnung.Location = new System.Drawing.Point(216, 192);
			this.LabelAlteFirmenbezeichnung.Name = "LabelAlteFirmenbezeichnung";
			this.LabelAlteFirmenbezeichnung.Size = new System.Drawing.Size(344, 20);
			this.LabelAlteFirmenbezeichnung.TabIndex = 65;


			// 
			// LabelAblaufdatum
			// 
			this.LabelAblaufdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelAblaufdatum.Location = new System.Drawing.Point(24, 288);
			this.LabelAblaufdatum.Name = "LabelAblaufdatum";
			this.LabelAblaufdatum.Size = new System.Drawing.Size(168, 23);
			this.LabelAblaufdatum.TabIndex = 63;
			this.LabelAblaufdatum.Text = "Ablaufdatum:";
			// 
			// LabelLizenznehmer1
			// 
			this.LabelLizenznehmer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelLizenznehmer1.Location = new System.Drawing.Point(216, 240);
			this.LabelLizenznehmer1.Name = "LabelLizenznehmer1";
			this.LabelLizenznehmer1.Size = new System.Drawing.Size(336, 23);
			this.LabelLizenznehmer1.TabIndex = 63;
			// 
			// LabelNeueFirmenbezeichnung
			// 
			this.LabelNeueFirmenbezeichnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelNeueFirmenbezeichnung.Location = new System.Drawing.Point(216, 264);
			this.LabelNeueFirmenbezeichnung.Name = "LabelNeueFirmenbezeichnung";
			this.LabelNeueFirmenbezeichnung.Size = new System.Drawing.Size(336, 23);
			this.LabelNeueFirmenbezeichnung.TabIndex = 63;
			// 
			// LabelAblaufdatum1
			// 
			this.LabelAblaufdatum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelAblaufdatum1.Location = new System.Drawing.Point(216, 288);
			this.LabelAblaufdatum1.Name = "LabelAblaufdatum1";
			this.LabelAblaufdatum1.Size = new System.Drawing.Size(336, 23);
			this.LabelAblaufdatum1.TabIndex = 63;
			// 
			// LinkLabelLizenzErneuern
			// 
			this.LinkLabelLizenzErneuern.Location = new System.Drawing.Point(328, 328);
			this.LinkLabelLizenzErneuern.Name = "LinkLabelLizenzErneuern";
			this.LinkLabelLizenzErneuern.Size = new System.Drawing.Size(224, 23);
			this.LinkLabelLizenzErneuern.TabIndex = 64;
			this.LinkLabelLizenzErneuern.TabStop = true;
			this.LinkLabelLizenzErneuern.Text = "Lizenzinformation übertragen";
			this.LinkLabelLizenzErneuern.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLizenzErneuern_LinkClicked);
			// 
			// LinkLabelLoadLizenz
			// 
			this.LinkLabelLoadLizenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LinkLabelLoadLizenz.Location = new System.Drawing.Point(24, 328);
			this.LinkLabelLoadLizenz.Name = "LinkLabelLoadLizenz";
			this.LinkLabelLoadLizenz.Size = new System.Drawing.Size(232, 23);
			this.LinkLabelLoadLizenz.TabIndex = 64;
			this.LinkLabelLoadLizenz.TabStop = true;
			this.LinkLabelLoadLizenz.Text = "Lizenzinformation laden";
			this.LinkLabelLoadLizenz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelLoadLizenz_LinkClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.TabIndex = 0;
			// 
			// LabelAlteFirmenbezeichnung1
			// 
			this.LabelAlteFirmenbezeichnung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelAlteFirmenbezeichnung1.Location = new System.Drawing.Point(24, 192);
			this.LabelAlteFirmenbezeichnung1.Name = "LabelAlteFirmenbezeichnung1";
			this.LabelAlteFirmenbezeichnung1.Size = new System.Drawing.Size(168, 23);
			this.LabelAlteFirmenbezeichnung1.TabIndex = 63;
			this.LabelAlteFirmenbezeichnung1.Text = "Alte Firmenbezeichnung:";

			// 
			// LabelLizError
			// 
			this.LabelLizError.Blinken = true;
			this.LabelLizError.BlinkFarbe = System.Drawing.Color.Red;
			this.LabelLizError.ForeColor = System.Drawing.Color.Red;
			this.LabelLizError.Location = new System.Drawing.Point(216, 216);
			this.LabelLizError.Name = "LabelLizError";
			this.LabelLizError.Size = new System.Drawing.Size(344, 23);
			this.LabelLizError.TabIndex = 66;
			this.LabelLizError.Text = "Firmenbezeichnung stimmt nicht mit der Lizenz überein.";
			// 
			// LabelNeueFirmenbezeichnung1
			// 
			this.LabelNeueFirmenbezeichnung1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabelNeueFirmenbezeichnung1.Location = new System.Drawing.Point(24, 264);
			this.LabelNeueFirmenbezeichnung1.Name = "LabelNeueFirmenbezeichnung1";
			this.LabelNeueFirmenbezeichnung1.Size = new System.Drawing.Size(168, 23);
			this.LabelNeueFirmenbezeichnung1.TabIndex = 67;
			this.LabelNeueFirmenbezeichnung1.Text = "Neue Firmenbezeichnung:";
			// 
			// LizensierungControl
			// 
			this.Controls.Add(this.LabelNeueFirmenbezeichnung1);
			this.Controls.Add(this.LabelLizError);
			this.Controls.Add(this.LinkLabelLizenzErneuern);
			this.Controls.Add(this.LabelLizensnehmer);
			this.Controls.Add(this.ListViewFirmen);
			this.Controls.Add(this.LabelAlteFirmenbezeichnung);
			this.Controls.Add(this.LabelAblaufdatum);
			this.Controls.Add(this.LabelLizenznehmer1);
			this.Controls.Add(this.LabelNeueFirmenbezeichnung);
			this.Controls.Add(this.LabelAblaufdatum1);
			this.Controls.Add(this.LinkLabelLoadLizenz);
			this.Controls.Add(this.LabelAlteFirmenbezeichnung1);
			this.HeaderText = "Firmen";
			this.Name = "LizensierungControl";
			this.Size = new System.Drawing.Size(808, 360);
			this.ResumeLayout(false);

		}


		public override void UpdateView()
		{
			//Firmen auflisten
			ListViewFirmen.Items.Clear();
			// The first column becomes the item text, which ListViewFirmen_SelectedIndexChanged
			// reads back as the company name.
			foreach (FirmaItemView Firma in _MasterDaten.Firmen)
			{
				string[] MyStrings = new string[3];
				MyStrings[0]=Firma.Bezeichnung;
				MyStrings[1]=Firma.Lizenz.Lizenznehmer;
				MyStrings[2]=Firma.Lizenz.Ablaufdatum.ToLongDateString();
				System.Windows.Forms.ListViewItem lvwitem = new System.Windows.Forms.ListViewItem(MyStrings);
				ListViewFirmen.Items.Add(lvwitem);
			}
		}


		private void FirmaControl_Enter(object sender, System.EventArgs e)
		{
			UpdateView();
		}

		private void LinkLabelLoadLizenz_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OpenFileDialog Dialog = new OpenFileDialog();
			Dialog.CheckFileExists = true;
			Dialog.InitialDirectory = @"c:\";
			Dialog.Filter = "lic Dateien (*.lic)|*.lic|txt Dateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*"; 
			Dialog.FilterIndex = 1;
			Dialog.RestoreDirectory = true; 
			if(DialogResult.OK != Dialog.ShowDialog()) return;
			string Buffer = "";

			//File öffnen, Dateitext auslesen
			StreamReader Reader;
			try
			{      
				// The file is read as UTF-16 text; if opening or reading fails, the exception is
				// swallowed and the Lizenz is built from whatever Buffer holds.
				Reader = new StreamReader(Dialog.OpenFile(), Encoding.Unicode);
				Buffer = Reader.ReadToEnd();
				Reader.Close();
			}
			catch (Exception)
			{
			}

			_Lizenz = new Lizenz(Buffer);
			LabelLizenznehmer1.Text = _Lizenz.Lizenznehmer;
			LabelNeueFirmenbezeichnung.Text = _Lizenz.Bezeichnung;
			LabelAblaufdatum1.Text = _Lizenz.Ablaufdatum.ToLongDateString();

			// The same comparison runs on row selection, e.g. a selected company 'A' with a loaded
			// license for 'B' shows the warning.
			LabelLizError.Visible = (LabelNeueFirmenbezeichnung.Text != LabelAlteFirmenbezeichnung.Text);

		
		}

		private void LinkLabelLizenzErneuern_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(_Lizenz == null) return;
			foreach (FirmaItemView Firma in _MasterDaten.Firmen)
			{
				// Only the first company whose designation equals the selected name is updated;
				// declining the confirmation returns without reaching the error message.
				if(Firma.Bezeichnung == LabelAlteFirmenbezeichnung.Text) 
				{
				if(DialogResult.Yes != MessageBox.Show(this,"Sollen die Lizenzinformationen für die Firma '"+LabelAlteFirmenbezeichnung.Text+"' tatsächlich übernommen werden?","Sicherheitsabfrage",MessageBoxButtons.YesNo,MessageBoxIcon.Question)) return;
					_MasterDaten.UpdateLizenz(Firma,_Lizenz.LizenzSchlüssel);
					UpdateView();
					return;
				}
			}
			MessageBox.Show(this,"Die Firma '"+_Lizenz.Bezeichnung+"' befindet sich nicht in der Datenbank.","Fehler",MessageBoxButtons.OK,MessageBoxIcon.Stop);
		}

		private void ListViewFirmen_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Deselecting fires this event with no selected items, and returning here keeps the
			// last chosen name.
			if(ListViewFirmen.SelectedItems.Count==0) return;
			LabelAlteFirmenbezeichnung.Text = ListViewFirmen.SelectedItems[0].Text;
			LabelLizError.Visible = (LabelAlteFirmenbezeichnung.Text != LabelNeueFirmenbezeichnung.Text);
		}
	}
}
