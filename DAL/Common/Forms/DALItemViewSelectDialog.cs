/*
 * A modal pick list: the DALItemListView is created from a given type by reflection. OK, Enter and
 * double-click close the dialog only when a row is selected.
 */
using System;
using System.Windows.Forms;

namespace DAL.Common.Forms
{
	/// <summary>
	/// Auswahldialog über einer DALItemListView des gegebenen Typs: Doppelklick, Eingabetaste
	/// oder "OK" wählen die markierte Zeile (DialogResult.OK), Escape oder "Abbrechen" nicht.
	/// </summary>
	public class DALItemViewSelectDialog : Form
	{
		private DALItemListView _DALItemListView;
		private Panel PanelButtons;
		private Button ButtonOK;
		private Button ButtonAbbrechen;

		public DALItemViewSelectDialog(Type ListViewType)
		{
			// The type needs a parameterless constructor, and the list view must exist before
			// InitializeComponent docks it.
			_DALItemListView = (DALItemListView)Activator.CreateInstance(ListViewType);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.PanelButtons = new Panel();
			this.ButtonOK = new Button();
			this.ButtonAbbrechen = new Button();
			this.PanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// _DALItemListView
			// 
			this._DALItemListView.Dock = DockStyle.Fill;
			this._DALItemListView.Name = "DALItemListView";
			this._DALItemListView.TabIndex = 0;
			this._DALItemListView.LButtonDblClick += new EventHandler(this.ButtonOK_Click);
			// 
			// ButtonOK
			// 
			this.ButtonOK.Location = new System.Drawing.Point(8, 8);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.TabIndex = 1;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
			// 
			// ButtonAbbrechen
			// 
			this.ButtonAbbrechen.DialogResult = DialogResult.Cancel;
			this.ButtonAbbrechen.Location = new System.Drawing.Point(96, 8);
			this.ButtonAbbrechen.Name = "ButtonAbbrechen";
			this.ButtonAbbrechen.TabIndex = 2;
			this.ButtonAbbrechen.Text = "Abbrechen";
			// 
			// PanelButtons
			// 
			this.PanelButtons.Controls.Add(this.ButtonOK);
			this.PanelButtons.Controls.Add(this.ButtonAbbrechen);
			this.PanelButtons.Dock = DockStyle.Bottom;
			this.PanelButtons.Height = 40;
			this.PanelButtons.Name = "PanelButtons";
			// 
			// DALItemViewSelectDialog
			// 
			this.AcceptButton = this.ButtonOK;
			this.CancelButton = this.ButtonAbbrechen;
			this.ClientSize = new System.Drawing.Size(640, 400);
			this.Controls.Add(this._DALItemListView);
			this.Controls.Add(this.PanelButtons);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Auswahl";
			this.PanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Properties
		public DALItemListView DALItemListView
		{
			get { return _DALItemListView; }
		}

		/// <summary>
		/// Die beim Öffnen markierte Zeile.
		/// </summary>
		public int SelectedRow
		{
			set { _DALItemListView.SelectedItem = value; }
		}
		#endregion

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// An empty Description keeps the title "Auswahl".
			if (_DALItemListView.DALItemViewList != null && _DALItemListView.DALItemViewList.Description != "") Text = _DALItemListView.DALItemViewList.Description;
			_DALItemListView.Focus();
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// With no selection, the dialog stays open.
			if (_DALItemListView.SelectedItem == -1) return;
			DialogResult = DialogResult.OK;
		}
	}
}
