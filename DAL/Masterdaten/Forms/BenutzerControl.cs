using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Master;

namespace DAL.Masterdaten.Forms
{
	/// <summary>
	/// Master-data control that lists the database users and edits the selected one; the selection
	/// is kept in _AktuellerBenutzer across list rebuilds.
	/// </summary>
	public class BenutzerControl : ControlBaseMasterDaten
	{
		private TextBox TextBoxPassword;
		private TextBox TextBoxBenutzername;
		private Label LabelPassword;
		private Label LabelBenutzername;
		/// <summary>
		/// Null while no user is selected; Save and Delete then stop without touching the master
		/// data.
		/// </summary>
		private BenutzerItemView _AktuellerBenutzer = null;
		private ColumnHeader columnHeader1;
		private ListView ListViewBenutzer;

		public BenutzerControl() : base((MasterDaten)null)
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		/// <summary>
		/// Der Konstruktor übernimmt die Initalisierung der Masterklasse.
		/// </summary>
		/// <remarks>Die Initalisierung der Masterklasse muß vor der eigeiteln Initalisierung stattfinden</remarks> 
		public BenutzerControl(MasterDaten MasterDaten) : base (MasterDaten)
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			// Each entry is registered with its function key: F2 new, F6 save, F7 delete.
			AddMenuItem("Neuer Benutzer", new EventHandler(NewBenutzer_Click), Shortcut.F2);
			AddMenuItem("Speichern", new EventHandler(SaveBenutzer_Click), Shortcut.F6);
			AddMenuItem("Benutzer löschen", new EventHandler(DeleteBenutzer_Click), Shortcut.F7);
			SetupDataBindings();
			UpdateView();
		}
		private void InitializeComponent()
		{
			this.TextBoxPassword = new System.Windows.Forms.TextBox();
			this.TextBoxBenutzername = new System.Windows.Forms.TextBox();
			this.LabelPassword = new System.Windows.Forms.Label();
			this.LabelBenutzername = new System.Windows.Forms.Label();
			this.ListViewBenutzer = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// TextBoxPassword
			// 
			this.TextBoxPassword.Location = new System.Drawing.Point(112, 264);
			this.TextBoxPassword.Name = "TextBoxPassword";
			this.TextBoxPassword.Size = new System.Drawing.Size(152, 22);
			this.TextBoxPassword.TabIndex = 59;
			this.TextBoxPassword.PasswordChar = '*';
			this.TextBoxPassword.Text = "Name";
			// 
			// TextBoxBenutzername
			// 
			this.TextBoxBenutzername.Location = new System.Drawing.Point(112, 240);
			this.TextBoxBenutzername.Name = "TextBoxBenutzername";
			this.TextBoxBenutzername.Size = new System.Drawing.Size(152, 22);
			this.TextBoxBenutzername.TabIndex = 58;
			this.TextBoxBenutzername.Text = "Name";
			// 
			// LabelPassword
			// 
			this.LabelPassword.Location = new System.Drawing.Point(8, 264);
			this.LabelPassword.Name = "LabelPassword";
			this.LabelPassword.TabIndex = 57;
			this.LabelPassword.Text = "Passwort";
			// 
			// LabelBenutzername
			// 
			this.LabelBenutzername.Location = new System.Drawing.Point(8, 240);
			this.LabelBenutzername.Name = "LabelBenutzername";
			this.LabelBenutzername.TabIndex = 56;
			this.LabelBenutzername.Text = "Benutzername";
			// 
			// ListViewBenutzer
			// 
			this.ListViewBenutzer.BackColor = System.Drawing.SystemColors.Info;
			this.ListViewBenutzer.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ListViewBenutzer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeader1});
			this.ListViewBenutzer.FullRowSelect = true;
			this.ListViewBenutzer.HideSelection = false;
			this.ListViewBenutzer.Location = new System.Drawing.Point(8, 8);
			this.ListViewBenutzer.Name = "ListViewBenutzer";
			this.ListViewBenutzer.Size = new System.Drawing.Size(480, 216);
			this.ListViewBenutzer.TabIndex = 60;
			this.ListViewBenutzer.Text = "benutzerListView1";
			this.ListViewBenutzer.View = System.Windows.Forms.View.Details;
			this.ListViewBenutzer.SelectedIndexChanged += new System.EventHandler(this.ListViewBenutzer_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Benutzername";
			this.columnHeader1.Width = 300;
			// 
			// BenutzerControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ListViewBenutzer,
																		  this.TextBoxPassword,
																		  this.TextBoxBenutzername,
																		  this.LabelPassword,
																		  this.LabelBenutzername});
			this.HeaderText = "Datenbankbenutzer";
			this.Name = "BenutzerControl";
			this.Size = new System.Drawing.Size(496, 464);
			this.Enter += new System.EventHandler(this.BenutzerControl_Enter);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Die Funktion stellt sicher das die Kontrollliste aktuell ist und setzt den Fokus wieder auf den alten Benutzer. 
		/// Das Control wird aktualisiert, die Kontrollliste geleert und mit Werten aus der Masterklasse gefüllt.
		/// </summary> 
		public override void UpdateView()
		{ 
			ListViewBenutzer.Items.Clear();
			//Füllen
			foreach (BenutzerItemView aBenutzer in _MasterDaten.Benutzer)
     			ListViewBenutzer.Items.Add(new BenutzerListViewItem(aBenutzer));

			// The list was just rebuilt, so the previous user is found again by ID, not by item
			// reference.
			if (_AktuellerBenutzer != null)
				for (int i = 0; i < ListViewBenutzer.Items.Count; i++)
				{
					BenutzerListViewItem aListViewItem = (BenutzerListViewItem)ListViewBenutzer.Items[i]; 
					if (aListViewItem.BenutzerItemView.ID != _AktuellerBenutzer.ID)
						continue;
					// Setting Selected raises SelectedIndexChanged, which refills the text boxes
					// from this user; the handler acts only on exactly one selected item.
					ListViewBenutzer.SelectedItems.Clear();
					ListViewBenutzer.Items[i].Selected = true;
					break;
				}

			TextBoxBenutzername.Focus();
		}
		/// <summary>
		/// Event zum Anlegen eines neuen Benutzer.
		/// </summary>
		///<remarks>
		/// Alle Datenbindungen werden gelöscht und ein neuer Benutzer in der Masterklasse angelegt.
		/// </remarks> 
		private void NewBenutzer_Click(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();
			// The new user takes the names currently in the text boxes and becomes current, so
			// UpdateView selects it.
			_AktuellerBenutzer = _MasterDaten.AddBenutzer(TextBoxBenutzername.Text, TextBoxPassword.Text);
			UpdateView(); 
		}
		/// <summary>
		/// Event zum Speichern eines nuen Benutzer.
		/// </summary>
		///<remarks>
		/// Daten aus den Textboxen werden in den Datenpool übertragen und die Ansicht aktualisiert.
		/// </remarks>
		private void SaveBenutzer_Click(object sender, EventArgs e)
		{
			// Pending binding edits are committed even when no user is selected.
			EndCurrentEdit();
			if (_AktuellerBenutzer == null)
				return;
			_MasterDaten.UpdateBenutzer(_AktuellerBenutzer.ID, TextBoxBenutzername.Text, TextBoxPassword.Text);
			UpdateView(); 
		} 
		/// <summary>
		/// Event zum löschen eines Benutzers.
		/// </summary>
		///<remarks>
		/// Der Datenpool führt die Löschungen aus, Control wird aktualisiert.
		/// </remarks>
		private void DeleteBenutzer_Click(object sender, EventArgs e)
		{
			CancelCurrentEdit();
			ClearDataBindings();
			if (_AktuellerBenutzer == null)
				return;
			_MasterDaten.DeleteBenutzer(_AktuellerBenutzer.ID);
			// Reset so UpdateView does not search for the deleted ID.
			_AktuellerBenutzer = null;
			UpdateView(); 
		}
		/// <summary>
		/// Event welches bei änderung der Auswahl greift.
		/// </summary>
		///<remarks>
		/// Setzt bei einem ausgewählten Element die Textboxen auf die Werte des Benutzers.
		/// </remarks>
		private void ListViewBenutzer_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No selection or a multiple selection, for example while the list is cleared, leaves
			// the current user and the text boxes unchanged.
			if (ListViewBenutzer.SelectedItems.Count != 1)
				return;
			ClearDataBindings();
			BenutzerListViewItem aListViewItem = (BenutzerListViewItem)ListViewBenutzer.SelectedItems[0];
			_AktuellerBenutzer = aListViewItem.BenutzerItemView;
			if (_AktuellerBenutzer != null)
			{
				TextBoxBenutzername.Text = _AktuellerBenutzer.Benutzername;
				TextBoxPassword.Text = _AktuellerBenutzer.Passwort;
			} 
			else 
			{
				TextBoxBenutzername.Text = "";
				TextBoxPassword.Text = "";
			}
		}
		/// <summary>
		/// Aktualisiert das Control beim Betreten.
		/// </summary>
		private void BenutzerControl_Enter(object sender, EventArgs e)
		{
			UpdateView();
		}
	}
}
