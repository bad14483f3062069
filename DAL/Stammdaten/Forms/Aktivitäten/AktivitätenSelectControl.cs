/*
 * Filter panel for activities, with from/to ranges for date, responsible contact, address contact
 * and status. A change to any of the eight inputs raises AktivitätenSelectionChanged, but only
 * after InitViewLists has stored the company data. The owner then reads SelectedAktivitäten, which
 * asks the company data for the activities inside the current ranges. InitViewLists supplies the
 * contact list and status constants and selects the full status range.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DAL.Common;
using DAL.Konstante;
using DAL.Firmendaten;
using DAL.Konstante.Forms;
using Teslab.AutoScalePanel;
using DAL.Aktivität.Forms;
using DAL.Kontakt.Forms;		

namespace DAL.Stammdaten.Forms.Aktivitäten
{
	/// <summary>
	/// Zusammenfassung für AktivitätenSelectControl.
	/// </summary>
	public class AktivitätenSelectControl : System.Windows.Forms.UserControl
	{			                          
		private AutoScalePanel PanelAuswahl;
		private System.Windows.Forms.Label LabelDatumVon;
		private System.Windows.Forms.Label LabelStatus;
		private System.Windows.Forms.Label LabelVerantwortlicherVon;
		private System.Windows.Forms.Label LabelVerantwortlicherBis;
		private System.Windows.Forms.Label LabelDatumBis;
		private ComboBoxKonstante ComboBoxStatusVon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker DateTimePickerVon;
		private ComboBoxKonstante ComboBoxStatusBis;
		private System.Windows.Forms.DateTimePicker DateTimePickerBis;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxAdresseVon;
		private System.Windows.Forms.Label LabelAdresseVon;
		private System.Windows.Forms.Label label3;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxVerantwortlicherBis;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxVerantwortlicherVon;
		private DAL.Kontakt.Forms.TextBoxKontakt TextBoxAdresseBis;

        public event EventHandler AktivitätenSelectionChanged;

		public AktivitätenSelectControl()
		{
			InitializeComponent();
			
			// Default window runs from one month before today to one year after; the ValueChanged
			// events these raise are dropped because _FirmenDaten is still null.
			DateTimePickerBis.Value = DateTime.Today.AddYears(1);
			DateTimePickerVon.Value = DateTime.Today.AddMonths(-1);
		}

		public void InitViewLists(DAL.Firmendaten.FirmenDaten _FirmenDaten)
		{
            // Stored first so the SelectedIndex changes below can already raise the change event.
            this._FirmenDaten = _FirmenDaten;
			DAL.Kontakt.KontaktViewList KontaktViewList = _FirmenDaten.KontaktViewList;
				   
			// Empty contact fields fall back to KeineAdresse.
			TextBoxVerantwortlicherBis.DefaultValue = DAL.Kontakt.KontaktItemView.KeineAdresse;
			TextBoxVerantwortlicherVon.DefaultValue = DAL.Kontakt.KontaktItemView.KeineAdresse;
			TextBoxVerantwortlicherBis.KontaktViewList = KontaktViewList;
			TextBoxVerantwortlicherVon.KontaktViewList = KontaktViewList;

			TextBoxAdresseBis.DefaultValue = DAL.Kontakt.KontaktItemView.KeineAdresse;
			TextBoxAdresseVon.DefaultValue = DAL.Kontakt.KontaktItemView.KeineAdresse;
			TextBoxAdresseBis.KontaktViewList = KontaktViewList;
			TextBoxAdresseVon.KontaktViewList = KontaktViewList;
				  
			Konstanten Konstanten = _FirmenDaten.Konstanten;
			ComboBoxStatusVon.Konstanten = Konstanten.AktivitätStatus;
			ComboBoxStatusBis.Konstanten = Konstanten.AktivitätStatus;
			// First and last status selected so the range covers every status; with four statuses
			// this selects indexes 0 and 3.
			ComboBoxStatusVon.SelectedIndex = 0;
			ComboBoxStatusBis.SelectedIndex = ComboBoxStatusBis.Items.Count-1;
		}
        	  
		public DAL.Aktivität.AktivitätViewList SelectedAktivitäten
        {
            get 
			{
				// Null until InitViewLists has run.
				if (_FirmenDaten == null) return null;
				else
			        return _FirmenDaten.AktivitätViewList(DateTimePickerVon.Value, DateTimePickerBis.Value, TextBoxVerantwortlicherVon.KontaktView,
						TextBoxVerantwortlicherBis.KontaktView,TextBoxAdresseVon.KontaktView,TextBoxAdresseBis.KontaktView,ComboBoxStatusVon.SelectedKonstante,ComboBoxStatusBis.SelectedKonstante);
            }
        }                       

        #region Vom Windows Form-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.PanelAuswahl = new Teslab.AutoScalePanel.AutoScalePanel();
			this.LabelDatumVon = new System.Windows.Forms.Label();
			this.LabelStatus = new System.Windows.Forms.Label();
			this.LabelVerantwortlicherVon = new System.Windows.Forms.Label();
			this.LabelVerantwortlicherBis = new System.Windows.Forms.Label();
			this.TextBoxVerantwortlicherBis = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.LabelDatumBis = new System.Windows.Forms.Label();
			this.ComboBoxStatusVon = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.label1 = new System.Windows.Forms.Label();
			this.DateTimePickerVon = new System.Windows.Forms.DateTimePicker();
			this.ComboBoxStatusBis = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.TextBoxVerantwortlicherVon = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.DateTimePickerBis = new System.Windows.Forms.DateTimePicker();
			this.TextBoxAdresseVon = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.LabelAdresseVon = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.TextBoxAdresseBis = new DAL.Kontakt.Forms.TextBoxKontakt();
			this.PanelAuswahl.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelAuswahl
			// 
			this.PanelAuswahl.Controls.Add(this.LabelDatumVon);
			this.PanelAuswahl.Controls.Add(this.LabelStatus);
			this.PanelAuswahl.Controls.Add(this.LabelVerantwortlicherVon);
			this.PanelAuswahl.Controls.Add(this.LabelVerantwortlicherBis);
			this.PanelAuswahl.Controls.Add(this.TextBoxVerantwortlicherBis);
			this.PanelAuswahl.Controls.Add(this.LabelDatumBis);
			this.PanelAuswahl.Controls.Add(this.ComboBoxStatusVon);
			this.PanelAuswahl.Controls.Add(this.label1);
			this.PanelAuswahl.Controls.Add(this.DateTimePickerVon);
			this.PanelAuswahl.Controls.Add(this.ComboBoxStatusBis);
			this.PanelAuswahl.Controls.Add(this.TextBoxVerantwortlicherVon);
			this.PanelAuswahl.Controls.Add(this.DateTimePickerBis);
			this.PanelAuswahl.Controls.Add(this.TextBoxAdresseVon);
			this.PanelAuswahl.Controls.Add(this.LabelAdresseVon);
			this.PanelAuswahl.Controls.Add(this.label3);
			this.PanelAuswahl.Controls.Add(this.TextBoxAdresseBis);
			this.PanelAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelAuswahl.Name = "PanelAuswahl";
			this.PanelAuswahl.Size = new System.Drawing.Size(736, 112);
			this.PanelAuswahl.TabIndex = 19;
			// 
			// LabelDatumVon
			// 
			this.LabelDatumVon.Location = new System.Drawing.Point(8, 8);
			this.LabelDatumVon.Name = "LabelDatumVon";
			this.LabelDatumVon.Size = new System.Drawing.Size(160, 23);
			this.LabelDatumVon.TabIndex = 10;
			this.LabelDatumVon.Text = "Datum von";
			// 
			// LabelStatus
			// 
			this.LabelStatus.Location = new System.Drawing.Point(8, 80);
			this.LabelStatus.Name = "LabelStatus";
			this.LabelStatus.Size = new System.Drawing.Size(160, 23);
			this.LabelStatus.TabIndex = 16;
			this.LabelStatus.Text = "Status";
			// 
			// LabelVerantwortlicherVon
			// 
			this.LabelVerantwortlicherVon.Location = new System.Drawing.Point(8, 32);
			this.LabelVerantwortlicherVon.Name = "LabelVerantwortlicherVon";
			this.LabelVerantwortlicherVon.Size = new System.Drawing.Size(160, 23);
			this.LabelVerantwortlicherVon.TabIndex = 8;
			this.LabelVerantwortlicherVon.Text = "Verantwortlicher von";
			// 
			// LabelVerantwortlicherBis
			// 
			this.LabelVerantwortlicherBis.Location = new System.Drawing.Point(424, 32);
			this.LabelVerantwortlicherBis.Name = "LabelVerantwortlicherBis";
			this.LabelVerantwortlicherBis.Size = new System.Drawing.Size(48, 23);
			this.LabelVerantwortlicherBis.TabIndex = 9;
			this.LabelVerantwortlicherBis.Text = "bis";
			// 
			// TextBoxVerantwortlicherBis
			// 
			this.TextBoxVerantwortlicherBis.KontaktView = null;
			this.TextBoxVerantwortlicherBis.Location = new System.Drawing.Point(472, 32);
			this.TextBoxVerantwortlicherBis.MaxLength = 35;
			this.TextBoxVerantwortlicherBis.Name = "TextBoxVerantwortlicherBis";
			this.TextBoxVerantwortlicherBis.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.Zuname;
			this.TextBoxVerantwortlicherBis.Size = new System.Drawing.Size(232, 22);
			this.TextBoxVerantwortlicherBis.TabIndex = 15;
			this.TextBoxVerantwortlicherBis.Text = "";
			this.TextBoxVerantwortlicherBis.KontaktChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// LabelDatumBis
			// 
			this.LabelDatumBis.Location = new System.Drawing.Point(424, 8);
			this.LabelDatumBis.Name = "LabelDatumBis";
			this.LabelDatumBis.Size = new System.Drawing.Size(48, 23);
			this.LabelDatumBis.TabIndex = 11;
			this.LabelDatumBis.Text = "bis";
			// 
			// ComboBoxStatusVon
			// 
			this.ComboBoxStatusVon.DALItemViewList = null;
			this.ComboBoxStatusVon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxStatusVon.Location = new System.Drawing.Point(176, 80);
			this.ComboBoxStatusVon.Name = "ComboBoxStatusVon";
			this.ComboBoxStatusVon.SelectedDALItemView = null;
			this.ComboBoxStatusVon.SelectedKonstante = null;
			this.ComboBoxStatusVon.SelectedKonstanteWert = "";
			this.ComboBoxStatusVon.Size = new System.Drawing.Size(232, 24);
			this.ComboBoxStatusVon.TabIndex = 17;
			this.ComboBoxStatusVon.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(424, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 9;
			this.label1.Text = "bis";
			// 
			// DateTimePickerVon
			// 
			this.DateTimePickerVon.Location = new System.Drawing.Point(176, 8);
			this.DateTimePickerVon.Name = "DateTimePickerVon";
			this.DateTimePickerVon.Size = new System.Drawing.Size(232, 22);
			this.DateTimePickerVon.TabIndex = 12;
			this.DateTimePickerVon.ValueChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// ComboBoxStatusBis
			// 
			this.ComboBoxStatusBis.DALItemViewList = null;
			this.ComboBoxStatusBis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxStatusBis.Location = new System.Drawing.Point(472, 80);
			this.ComboBoxStatusBis.Name = "ComboBoxStatusBis";
			this.ComboBoxStatusBis.SelectedDALItemView = null;
			this.ComboBoxStatusBis.SelectedKonstante = null;
			this.ComboBoxStatusBis.SelectedKonstanteWert = "";
			this.ComboBoxStatusBis.Size = new System.Drawing.Size(232, 24);
			this.ComboBoxStatusBis.TabIndex = 17;
			this.ComboBoxStatusBis.SelectedIndexChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// TextBoxVerantwortlicherVon
			// 
			this.TextBoxVerantwortlicherVon.KontaktView = null;
			this.TextBoxVerantwortlicherVon.Location = new System.Drawing.Point(176, 32);
			this.TextBoxVerantwortlicherVon.MaxLength = 35;
			this.TextBoxVerantwortlicherVon.Name = "TextBoxVerantwortlicherVon";
			this.TextBoxVerantwortlicherVon.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.Zuname;
			this.TextBoxVerantwortlicherVon.Size = new System.Drawing.Size(232, 22);
			this.TextBoxVerantwortlicherVon.TabIndex = 14;
			this.TextBoxVerantwortlicherVon.Text = "";
			this.TextBoxVerantwortlicherVon.KontaktChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// DateTimePickerBis
			// 
			this.DateTimePickerBis.Location = new System.Drawing.Point(472, 8);
			this.DateTimePickerBis.Name = "DateTimePickerBis";
			this.DateTimePickerBis.Size = new System.Drawing.Size(232, 22);
			this.DateTimePickerBis.TabIndex = 13;
			this.DateTimePickerBis.ValueChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// TextBoxAdresseVon
			// 
			this.TextBoxAdresseVon.KontaktView = null;
			this.TextBoxAdresseVon.Location = new System.Drawing.Point(176, 56);
			this.TextBoxAdresseVon.MaxLength = 35;
			this.TextBoxAdresseVon.Name = "TextBoxAdresseVon";
			this.TextBoxAdresseVon.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.Zuname;
			this.TextBoxAdresseVon.Size = new System.Drawing.Size(232, 22);
			this.TextBoxAdresseVon.TabIndex = 14;
			this.TextBoxAdresseVon.Text = "";
			this.TextBoxAdresseVon.KontaktChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// LabelAdresseVon
			// 
			this.LabelAdresseVon.Location = new System.Drawing.Point(8, 56);
			this.LabelAdresseVon.Name = "LabelAdresseVon";
			this.LabelAdresseVon.Size = new System.Drawing.Size(160, 23);
			this.LabelAdresseVon.TabIndex = 8;
			this.LabelAdresseVon.Text = "Adresse von";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(424, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 23);
			this.label3.TabIndex = 9;
			this.label3.Text = "bis";
			// 
			// TextBoxAdresseBis
			// 
			this.TextBoxAdresseBis.KontaktView = null;
			this.TextBoxAdresseBis.Location = new System.Drawing.Point(472, 56);
			this.TextBoxAdresseBis.MaxLength = 35;
			this.TextBoxAdresseBis.Name = "TextBoxAdresseBis";
			this.TextBoxAdresseBis.SearchColumn = DAL.Kontakt.KontaktViewListSortColumns.Zuname;
			this.TextBoxAdresseBis.Size = new System.Drawing.Size(232, 22);
			this.TextBoxAdresseBis.TabIndex = 15;
			this.TextBoxAdresseBis.Text = "";
			this.TextBoxAdresseBis.KontaktChanged += new System.EventHandler(this.SelectionChanged);
			// 
			// AktivitätenSelectControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.PanelAuswahl});
			this.Name = "AktivitätenSelectControl";
			this.Size = new System.Drawing.Size(736, 112);
			this.PanelAuswahl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared handler for the value-change events of all eight inputs.
		/// </summary>
		private void SelectionChanged(object sender, EventArgs e)	  
		{
		    // Swallows changes made before InitViewLists, including the date defaults set in the
		    // constructor.
		    if (_FirmenDaten == null) return;
		    if (AktivitätenSelectionChanged != null)
                AktivitätenSelectionChanged(this, null);
		}
		
		/// <summary>
		/// Set only by InitViewLists; gates both SelectedAktivitäten and the change event.
		/// </summary>
		private DAL.Firmendaten.FirmenDaten _FirmenDaten;	
    }
}
