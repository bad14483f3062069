/*
 * Lowers the inventory of one cut-off date by a percentage within the inherited ranges and stores
 * a remark with it. InitViewLists fills the ranges through the base class and then loads the dates
 * of existing inventories. Abwerten_Click sends everything in one InventurAbwertungSQLCommand and
 * reports the affected row count.
 */
using System;
using System.Windows.Forms;

using DAL.Firmendaten;
using DAL.Inventur.DBAL;

using Teslab.DoubleTextBox;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Wertet die Inventur eines Stichtags in den Bereichen um einen Prozentsatz ab, mit Bemerkung.
	/// </summary>
	public class InventurAbwertungControl : InventurBereichControl
	{
		private Label LabelStichtag;
		private ComboBox ComboBoxStichtag;
		private Label LabelAbwertung;
		private DoubleTextBox TextBoxAbwertung;
		private Label LabelBemerkung;
		private TextBox TextBoxBemerkung;

		public InventurAbwertungControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();
			AddMenuItem("Abwerten", new EventHandler(Abwerten_Click), Shortcut.F6);
		}

		public override void InitViewLists()
		{
			base.InitViewLists();
			ComboBoxStichtag.DataSource = Stichtage(_FirmenDaten);
			// The last date returned is preselected. When no inventory exists, the index becomes
			// -1, nothing is selected, and Abwerten_Click returns without a query.
			ComboBoxStichtag.SelectedIndex = ComboBoxStichtag.Items.Count - 1;
		}

		private void Abwerten_Click(object sender, EventArgs e)
		{
			if (ComboBoxStichtag.SelectedItem == null)
				return;

			// The argument order here is Lager, Warengruppe, Lagerplatz, Artikel. The percentage
			// allows two decimals and no negative values, and the remark is limited to 20
			// characters.
			InventurAbwertungSQLCommand command = new InventurAbwertungSQLCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen,
				LagerVon, LagerBis, WarengruppeVon, WarengruppeBis, LagerplatzVon, LagerplatzBis, ArtikelnummerVon, ArtikelnummerBis,
				(DateTime)ComboBoxStichtag.SelectedItem, TextBoxAbwertung.Value, TextBoxBemerkung.Text);
			LabelErgebnis.Text = command.ExecuteNonQuery() + " Zeilen um " + TextBoxAbwertung.Text + " % abgewertet";
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.LabelStichtag = new System.Windows.Forms.Label();
			this.ComboBoxStichtag = new System.Windows.Forms.ComboBox();
			this.LabelAbwertung = new System.Windows.Forms.Label();
			this.TextBoxAbwertung = new Teslab.DoubleTextBox.DoubleTextBox();
			this.LabelBemerkung = new System.Windows.Forms.Label();
			this.TextBoxBemerkung = new System.Windows.Forms.TextBox();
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
			// LabelAbwertung
			// 
			this.LabelAbwertung.Location = new System.Drawing.Point(16, 160);
			this.LabelAbwertung.Name = "LabelAbwertung";
			this.LabelAbwertung.Size = new System.Drawing.Size(120, 21);
			this.LabelAbwertung.Text = "Abwertung in %";
			// 
			// TextBoxAbwertung
			// 
			this.TextBoxAbwertung.AllowNegativeNumbers = false;
			this.TextBoxAbwertung.Decimal = 2;
			this.TextBoxAbwertung.Location = new System.Drawing.Point(144, 160);
			this.TextBoxAbwertung.Name = "TextBoxAbwertung";
			this.TextBoxAbwertung.Size = new System.Drawing.Size(100, 20);
			this.TextBoxAbwertung.TabIndex = 100;
			this.TextBoxAbwertung.Text = "0";
			this.TextBoxAbwertung.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			this.TextBoxBemerkung.TabIndex = 110;
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelStichtag);
			this.Panel.Controls.Add(this.ComboBoxStichtag);
			this.Panel.Controls.Add(this.LabelAbwertung);
			this.Panel.Controls.Add(this.TextBoxAbwertung);
			this.Panel.Controls.Add(this.LabelBemerkung);
			this.Panel.Controls.Add(this.TextBoxBemerkung);
			this.Panel.Size = new System.Drawing.Size(704, 216);
			// 
			// InventurAbwertungControl
			// 
			this.HeaderText = "Inventur - Abwertung";
			this.Name = "InventurAbwertungControl";
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
