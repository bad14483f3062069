/*
 * Deletes the inventory of one chosen Stichtag after a Yes/No question. InitViewLists fills the
 * combo box from InventurBereichControl.Stichtage. Löschen_Click runs InventurLöschenSQLCommand
 * for the selected date, reports the result in LabelErgebnis and then reloads the date list.
 */
using System;
using System.Windows.Forms;

using DAL.Firmendaten;
using DAL.Inventur.DBAL;

using Teslab.AutoScalePanel;

namespace DAL.Inventur.Forms
{
	/// <summary>
	/// Löscht die Inventur eines Stichtags, nach einer Frage.
	/// </summary>
	public class InventurLöschenControl : DAL.Common.Forms.ControlBaseFirmenDaten
	{
		private AutoScalePanel Panel;
		private Label LabelStichtag;
		private ComboBox ComboBoxStichtag;
		private Label LabelErgebnis;

		public InventurLöschenControl(FirmenDaten fd) : base(fd)
		{
			InitializeComponent();
			AddMenuItem("Inventur löschen", new EventHandler(Löschen_Click), Shortcut.F7);
		}

		public override void InitViewLists()
		{
			ComboBoxStichtag.DataSource = InventurBereichControl.Stichtage(_FirmenDaten);
		}

		private void Löschen_Click(object sender, EventArgs e)
		{
			// Does nothing when no date is selected, for example when there are no dates at all.
			if (ComboBoxStichtag.SelectedItem == null)
				return;

			DateTime stichtag = (DateTime)ComboBoxStichtag.SelectedItem;
			// Any answer other than Yes cancels without touching the database.
			if (DialogResult.Yes != MessageBox.Show(this, "Soll die Inventur vom " + stichtag.ToShortDateString() + " gelöscht werden?", "Inventur löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			new InventurLöschenSQLCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen, stichtag).ExecuteNonQuery();
			LabelErgebnis.Text = "Die Inventur vom " + stichtag.ToShortDateString() + " ist gelöscht";
			// Reloads the dates from the database after the delete.
			InitViewLists();
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelStichtag = new System.Windows.Forms.Label();
			this.ComboBoxStichtag = new System.Windows.Forms.ComboBox();
			this.LabelErgebnis = new System.Windows.Forms.Label();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.LabelStichtag);
			this.Panel.Controls.Add(this.ComboBoxStichtag);
			this.Panel.Controls.Add(this.LabelErgebnis);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(704, 72);
			this.Panel.TabIndex = 0;
			// 
			// LabelStichtag
			// 
			this.LabelStichtag.Location = new System.Drawing.Point(16, 16);
			this.LabelStichtag.Name = "LabelStichtag";
			this.LabelStichtag.Size = new System.Drawing.Size(120, 21);
			this.LabelStichtag.Text = "Stichtag";
			// 
			// ComboBoxStichtag
			// 
			this.ComboBoxStichtag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxStichtag.FormatString = "d";
			this.ComboBoxStichtag.FormattingEnabled = true;
			this.ComboBoxStichtag.Location = new System.Drawing.Point(144, 16);
			this.ComboBoxStichtag.Name = "ComboBoxStichtag";
			this.ComboBoxStichtag.Size = new System.Drawing.Size(100, 21);
			this.ComboBoxStichtag.TabIndex = 10;
			// 
			// LabelErgebnis
			// 
			this.LabelErgebnis.Location = new System.Drawing.Point(16, 44);
			this.LabelErgebnis.Name = "LabelErgebnis";
			this.LabelErgebnis.Size = new System.Drawing.Size(400, 21);
			// 
			// InventurLöschenControl
			// 
			this.Controls.Add(this.Panel);
			this.HeaderText = "Inventur löschen";
			this.Name = "InventurLöschenControl";
			this.Size = new System.Drawing.Size(704, 408);
			this.Panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
