/*
 * Hosts an activity list below a filter panel and keeps the two in step. When the panel raises
 * AktivitätenSelectionChanged, or the company data's user filter changes, the control reads the
 * filtered list from the panel and shows it. Menu entries with function keys move the selection,
 * delete the selected activity, and print or preview a report of the shown list. Double-click or
 * Enter on the list, and the extern forward/backward methods when the selection really moves,
 * switch to the addresses menu item and raise AktivitätSelected. InitViewLists must pass company
 * data to the panel before any list appears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DAL.Common;
using DAL.Common.Forms;
using DAL.Common.Reports;

using DAL.Firmendaten;

using DAL.Stammdaten;
using DAL.Stammdaten.DBAL;
using DAL.Stammdaten.Forms;
using DAL.Stammdaten.Forms.Aktivitäten;

using DAL.Stammdaten.Reports;

using DAL.Kontakt;
using DAL.Kontakt.Forms;
using DAL.Kontakt.DBAL;

using DAL.Konstante;
using DAL.Konstante.Forms;

using DAL.Artikel;
using DAL.Artikel.Forms;

using DAL.Aktivität;
using DAL.Aktivität.Forms;
using DAL.Aktivität.DBAL;
using DAL.Aktivität.Reports;

namespace DAL.Aktivität.Forms
{
	/// <summary>
	/// Zusammenfassung für Aktivitätendialog.
	/// </summary>																
	public class AktivitätenControl : ControlBaseFirmenDaten, DAL.Common.Forms.ControlPrint
	{
	    
		private DAL.Aktivität.Forms.AktivitätListView AktivitätListView;
		private DAL.Stammdaten.Forms.Aktivitäten.AktivitätenSelectControl AktivitätenSelectControl;
		
		/// <summary>
		/// Registers no menu entries.
		/// </summary>
		public AktivitätenControl() : base(null)
		{
			InitializeComponent();
		}



		public AktivitätenControl(DAL.Firmendaten.FirmenDaten fd) : base(fd)
		{												  
			InitializeComponent();

		    AddMenuItem("Vorige Aktivität", new EventHandler(BackwardActivity_Click), Shortcut.F3);
		    AddMenuItem("Nächste Aktivität", new EventHandler(ForwardActivity_Click), Shortcut.F4);
			AddMenuItem("Aktivität Löschen", new EventHandler(DeleteActivity_Click), Shortcut.F7);
			// Print and preview both build a fresh report from whatever list is currently shown.
			AddMenuItem("Drucken", new EventHandler(Print), Shortcut.F8);
			AddMenuItem("Druckvorschau", new EventHandler(PrintPreview), Shortcut.F9);
		}
		
        protected override void OnCreateControl()
        {
            base.OnCreateControl ();
			_FirmenDaten.BenutzerfilterChanged += new EventHandler(BenutzerfilterChangedHandler);            
            AktivitätListView.LButtonDblClick+= new EventHandler (FireActivitätSelected);
            // Set before the initial load so the next call copies Status onto the first list.
            AktivitätListView.SortColumn = AktivitätViewListSortColumns.Status;

            // Initial fill; stays empty if InitViewLists has not yet given the panel its company
            // data.
            AktivitätenSelectionChanged (this, null);
        }

		public override void InitViewLists()
		{
			// Until this runs the panel suppresses its change event and returns no list.
			AktivitätenSelectControl.InitViewLists(_FirmenDaten);
		}								

		private void BenutzerfilterChangedHandler(object sender, EventArgs e)
		{
			// Unlike AktivitätenSelectionChanged, this path does not copy the list view's sort
			// column onto the new list.
			this.AktivitätListView.AktivitätViewList = AktivitätenSelectControl.SelectedAktivitäten;
		}                                           

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.AktivitätListView = new DAL.Aktivität.Forms.AktivitätListView();
            this.AktivitätenSelectControl = new DAL.Stammdaten.Forms.Aktivitäten.AktivitätenSelectControl();
            this.SuspendLayout();
            // 
            // AktivitätListView
            // 
            this.AktivitätListView.AktivitätViewList = null;
            this.AktivitätListView.BkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(225)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.AktivitätListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AktivitätListView.ImageList = null;
            this.AktivitätListView.ItemCount = 0;
            this.AktivitätListView.Location = new System.Drawing.Point(0, 112);
            this.AktivitätListView.Name = "AktivitätListView";
            this.AktivitätListView.SelectedItem = -1;
            this.AktivitätListView.Size = new System.Drawing.Size(820, 336);
            this.AktivitätListView.SortColumn = null;
            this.AktivitätListView.TabIndex = 0;
            this.AktivitätListView.Text = "AktivitätListView";
            // 
            // AktivitätenSelectControl
            // 
            this.AktivitätenSelectControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.AktivitätenSelectControl.Location = new System.Drawing.Point(0, 0);
            this.AktivitätenSelectControl.Name = "AktivitätenSelectControl";
            this.AktivitätenSelectControl.Size = new System.Drawing.Size(820, 112);
            this.AktivitätenSelectControl.TabIndex = 1;
            this.AktivitätenSelectControl.AktivitätenSelectionChanged += new System.EventHandler(this.AktivitätenSelectionChanged);
            // 
            // AktivitätenControl
            // 
            this.Controls.Add(this.AktivitätListView);
            this.Controls.Add(this.AktivitätenSelectControl);
            this.HeaderText = "Aktivitäten";
            this.Name = "AktivitätenControl";
            this.ProgID = "Z100:";
            this.Size = new System.Drawing.Size(820, 448);
            this.ResumeLayout(false);

        }
		#endregion

		// KeyDown für ListViews
		protected override bool ProcessDialogKey(Keys keyData)
		{
	                        
			// Enter is taken over only while the list has focus; returning true consumes the key
			// so base dialog handling skips it.
			if (keyData == Keys.Return)
				if (this.ActiveControl == AktivitätListView)
				{
					FireActivitätSelected(null, null);
					return true;
				}
			
			return base.ProcessDialogKey (keyData);
		}

	
        public void DeleteActivity_Click(object sender, EventArgs e) 
        {
            // No selection makes this a no-op.
            if (AktivitätListView.SelectedAktivitätView == null) return;
            DeleteAktivitätCommand _DeleteAktivitätCommand = new DeleteAktivitätCommand(_FirmenDaten.Database.ServerConnection, _FirmenDaten.Tabellennamen);
            _DeleteAktivitätCommand.Delete(AktivitätListView.SelectedAktivitätView.ID);
            // Reloads from the panel so the deleted row leaves the list.
            AktivitätenSelectionChanged(this, null);
        }

		public void ForwardActivity_Click(object sender, EventArgs e) 
		{
			// Movement past either end is left to the list view's SelectedItem setter.
			AktivitätListView.SelectedItem++;
		}

		public void BackwardActivity_Click(object sender, EventArgs e) 
		{
			AktivitätListView.SelectedItem--;
		}

		/// <summary>
		/// Ruft aus anderem Control, z.B. AktivitätenEditControl auf, um Aktivität vorzuspulen.
		/// Unterscheidet sich von ForwardActivity_Click durch Raisen des Events AktivitätSelected,
		/// wenn das SelectedItem wechselt.
		/// </summary>
		public void ExternForwardActivity_Click(object sender, EventArgs e) 
		{
			int oldSelectedItem = AktivitätListView.SelectedItem;
			AktivitätListView.SelectedItem++;
 			// The event fires only if the setter accepted the new index; if it keeps the index at
 			// the last row, nothing is raised.
 			if (oldSelectedItem != AktivitätListView.SelectedItem) 
				FireActivitätSelected(null, null);
		}

		/// <summary>
		/// Ruft aus anderem Control, z.B. AktivitätenEditControl auf, um Aktivität zurückzuspulen.
		/// Unterscheidet sich von BackwardActivity_Click durch Raisen des Events AktivitätSelected,
		/// wenn das SelectedItem wechselt.
		/// </summary>
		public void ExternBackwardActivity_Click(object sender, EventArgs e) 
		{
			int oldSelectedItem = AktivitätListView.SelectedItem;
			AktivitätListView.SelectedItem--;
			if (oldSelectedItem != AktivitätListView.SelectedItem) 
				FireActivitätSelected(null, null);
		}                                         

		private void FireActivitätSelected(object sender, EventArgs e)
		{				  	
			// Without a selection neither the menu switch nor the event happens.
			if (this.AktivitätListView.SelectedAktivitätView == null) return;
			// Switches to the addresses entry first, so subscribers run after that view is active.
			PerformMenuItemClick("Stammdaten.Adressen");
			if (AktivitätSelected != null) 
                AktivitätSelected(this.AktivitätListView.SelectedAktivitätView, null);
		}                                  

		/// <summary>
		/// Raised with the selected AktivitätItemView as sender and null arguments, not with this
		/// control.
		/// </summary>
		public event EventHandler AktivitätSelected;

        #region Print
        public void Print(object sender, EventArgs e)
        {
            AktivitätenReport _AktivitätenReport = new AktivitätenReport(this.AktivitätListView.AktivitätViewList, this._FirmenDaten.Benutzerfilter);
            // Sends one copy to the printer.
            _AktivitätenReport.PrintToPrinter(1);
        }

        public void PrintPreview(object sender, EventArgs e)
        {
            AktivitätenReport _AktivitätenReport = new AktivitätenReport(this.AktivitätListView.AktivitätViewList, this._FirmenDaten.Benutzerfilter);
            MLReportPreview.Show(_AktivitätenReport);
        }

		public void AktivitätenSelectionChanged(object sender, EventArgs e)
		{
		    // Null when the panel has no company data; the list view then gets null.
		    AktivitätViewList aktivitäten = AktivitätenSelectControl.SelectedAktivitäten;
			if (aktivitäten != null)
		        aktivitäten.SortColumn = this.AktivitätListView.SortColumn;

		    this.AktivitätListView.AktivitätViewList = aktivitäten;
		}
        #endregion         		
	}
}
