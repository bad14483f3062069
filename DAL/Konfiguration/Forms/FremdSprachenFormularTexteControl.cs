/*
 * Edits foreign-language form texts. The user picks a language and a text slot in the two combo
 * boxes, or picks a row in the list view. The matching configuration record is then loaded, or
 * created new, and its Wert is bound to the multiline text box. The record number holds both
 * choices as language * 1000 + slot: slot 0 is the Werbetext, slots 1 to 7 are form texts, and
 * slots from 100 upward are form blocks. Every selection handler runs the same sequence under the
 * NoUpdateEvent guard. Speichern (F6) and Löschen (F7) write or remove the record, then reload the
 * list from the refreshed company data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Teslab.AutoScalePanel;
using Teslab.Globalisierung;

using DAL.Common;
using DAL.Common.Forms;
using DAL.Stammdaten;

namespace DAL.Konfiguration.Forms
{
	public class FremdSprachenFormularTexteControl : ControlBaseFirmenDaten
	{
		private DAL.Konstante.Forms.ComboBoxKonstante ComboBoxSprache;
		private Label LabelSprache;
		private TextBox TextBoxValue;
		private Label LabelTableValue;
		private Label LabelTextblock;
		private AutoScalePanel Panel;
		private FremdSprachenFormularTexteListView ListViewFremdSprachenTexte;
		private Konfiguration _AktuelleKonfiguration = null;
		/// <summary>
		/// Combo index at which the form blocks start. InitViewLists sets it to 8 after adding the
		/// Werbetext and the seven form texts, so combo index 8 stands for block number 100.
		/// </summary>
		private int FormularIndex = 0;
		/// <summary>
		/// Re-entry guard. While one handler runs, setting combo selections in code can raise
		/// SelectedIndexChanged again, and the nonzero value makes those nested calls do nothing.
		/// </summary>
		private int NoUpdateEvent = 0;
		private ComboBox ComboBoxFormularTextNummer;
	
		public FremdSprachenFormularTexteControl() : base(null)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		public FremdSprachenFormularTexteControl(DAL.Firmendaten.FirmenDaten fd) : base(fd)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			base.AddMenuItem("Speichern", new System.EventHandler(SaveConfig_Click), Shortcut.F6);
			base.AddMenuItem("Löschen", new System.EventHandler(DeleteConfig_Click), Shortcut.F7);
		}
	
		protected override void OnCreateControl()
		{
			// The record needs the database connection from the company data. Before this point
			// the field is null, which UpdateView treats as nothing loaded.
			_AktuelleKonfiguration = new Konfiguration(((FirmenStammdaten)_FirmenDaten).Database.ServerConnection, ((FirmenStammdaten)_FirmenDaten).Tabellennamen);
			_AktuellesDALStateItem = _AktuelleKonfiguration;
			base.OnCreateControl();
			UpdateView();
		}

		private void InitializeComponent()
		{
			this.LabelSprache = new System.Windows.Forms.Label();
			this.TextBoxValue = new System.Windows.Forms.TextBox();
			this.LabelTableValue = new System.Windows.Forms.Label();
			this.LabelTextblock = new System.Windows.Forms.Label();
			this.ComboBoxSprache = new DAL.Konstante.Forms.ComboBoxKonstante();
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.ComboBoxFormularTextNummer = new System.Windows.Forms.ComboBox();
			this.ListViewFremdSprachenTexte = new DAL.Konfiguration.Forms.FremdSprachenFormularTexteListView();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelSprache
			// 
			this.LabelSprache.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelSprache.Location = new System.Drawing.Point(8, 8);
			this.LabelSprache.Name = "LabelSprache";
			this.LabelSprache.Size = new System.Drawing.Size(100, 23);
			this.LabelSprache.TabIndex = 50;
			this.LabelSprache.Text = "Sprache";
			// 
			// TextBoxValue
			// 
			this.TextBoxValue.Location = new System.Drawing.Point(120, 57);
			this.TextBoxValue.MaxLength = 4000;
			this.TextBoxValue.Multiline = true;
			this.TextBoxValue.Name = "TextBoxValue";
			this.TextBoxValue.Size = new System.Drawing.Size(584, 104);
			this.TextBoxValue.TabIndex = 4;
			// 
			// LabelTableValue
			// 
			this.LabelTableValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelTableValue.Location = new System.Drawing.Point(8, 80);
			this.LabelTableValue.Name = "LabelTableValue";
			this.LabelTableValue.Size = new System.Drawing.Size(100, 23);
			this.LabelTableValue.TabIndex = 51;
			this.LabelTableValue.Text = "Wert";
			// 
			// LabelTextblock
			// 
			this.LabelTextblock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelTextblock.Location = new System.Drawing.Point(8, 32);
			this.LabelTextblock.Name = "LabelTextblock";
			this.LabelTextblock.Size = new System.Drawing.Size(100, 23);
			this.LabelTextblock.TabIndex = 57;
			this.LabelTextblock.Text = "Textblock";
			// 
			// ComboBoxSprache
			// 
			this.ComboBoxSprache.DefaultValue = null;
			this.ComboBoxSprache.Konstanten = null;
			this.ComboBoxSprache.Location = new System.Drawing.Point(120, 3);
			this.ComboBoxSprache.Name = "ComboBoxSprache";
			this.ComboBoxSprache.SelectedKonstante = null;
            this.ComboBoxSprache.SelectedKonstanteWert = "";
			this.ComboBoxSprache.Size = new System.Drawing.Size(367, 21);
			this.ComboBoxSprache.TabIndex = 1;
			this.ComboBoxSprache.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSprache_SelectedIndexChanged);
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.ComboBoxFormularTextNummer);
			this.Panel.Controls.Add(this.LabelSprache);
			this.Panel.Controls.Add(this.TextBoxValue);
			this.Panel.Controls.Add(this.LabelTableValue);
			this.Panel.Controls.Add(this.LabelTextblock);
			this.Panel.Controls.Add(this.ComboBoxSprache);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(720, 169);
			this.Panel.TabIndex = 60;
			// 
			// ComboBoxFormularTextNummer
			// 
			this.ComboBoxFormularTextNummer.FormattingEnabled = true;
			this.ComboBoxFormularTextNummer.Location = new System.Drawing.Point(120, 30);
			this.ComboBoxFormularTextNummer.Name = "ComboBoxFormularTextNummer";
			this.ComboBoxFormularTextNummer.Size = new System.Drawing.Size(367, 21);
			this.ComboBoxFormularTextNummer.TabIndex = 58;
			this.ComboBoxFormularTextNummer.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFormularTextNummer_SelectedIndexChanged);
			// 
			// ListViewFremdSprachenTexte
			// 
			this.ListViewFremdSprachenTexte.BackColor = System.Drawing.SystemColors.Info;
			this.ListViewFremdSprachenTexte.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ListViewFremdSprachenTexte.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListViewFremdSprachenTexte.FullRowSelect = true;
			this.ListViewFremdSprachenTexte.KonfigurationViewList = null;
			this.ListViewFremdSprachenTexte.Location = new System.Drawing.Point(0, 169);
			this.ListViewFremdSprachenTexte.Name = "ListViewFremdSprachenTexte";
			this.ListViewFremdSprachenTexte.SelectedFormularText = null;
			this.ListViewFremdSprachenTexte.Size = new System.Drawing.Size(720, 335);
			this.ListViewFremdSprachenTexte.TabIndex = 4;
			this.ListViewFremdSprachenTexte.UseCompatibleStateImageBehavior = false;
			this.ListViewFremdSprachenTexte.View = System.Windows.Forms.View.Details;
			this.ListViewFremdSprachenTexte.SelectedIndexChanged += new System.EventHandler(this.KonfigurationListView_SelectedKonfigurationChange);
			// 
			// FremdSprachenFormularTexteControl
			// 
			this.Controls.Add(this.ListViewFremdSprachenTexte);
			this.Controls.Add(this.Panel);
			this.HeaderText = "Fremdsprachen Formulartexte";
			this.Name = "FremdSprachenFormularTexteControl";
			this.ProgID = "S135:";
			this.Size = new System.Drawing.Size(720, 504);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);
		}
		
		public override void InitViewLists()
		{
			ListViewFremdSprachenTexte.KonfigurationViewList = ((FirmenStammdaten)_FirmenDaten).Konfigurationen.FormularTextItemViews;
			
			// In the designer only the list is assigned, because the languages and combo entries
			// need live company data.
			if (DesignMode) return;

	 		DAL.Stammdaten.Konstanten konstanten = ((FirmenStammdaten)_FirmenDaten).Konstanten;
			ComboBoxSprache.Konstanten = konstanten.Sprache;

			ListViewFremdSprachenTexte.Firmendaten = _FirmenDaten;
			
			int i = 0;
			KonfigurationItemView konfigurationView = new KonfigurationItemView(KonfigurationKennung.Formulartext,"Formulartext",0);
			string formularText;
			ComboBoxFormularTextNummer.Items.Clear();
			
			formularText = konfigurationView.StandardFormularText(i); 
			ComboBoxFormularTextNummer.Items.Add(formularText);
			
			// Adds form texts 1 to 7. After the loop i is 8, which becomes FormularIndex.
			for (i = 1; i < 8; i++) 
			{
				formularText = konfigurationView.StandardFormularText(i);
				ComboBoxFormularTextNummer.Items.Add("Formulartext bei " + formularText);
			}

			FormularIndex = i;
			// Blocks are numbered from 100 and read until StandardFormularText returns an empty
			// string, so they follow the form texts in the combo without gaps.
			for (i = 100; ; i++) 
			{
				formularText = konfigurationView.StandardFormularText(i);
				if (formularText != "" ) ComboBoxFormularTextNummer.Items.Add("Formularblock \"" + formularText + "\"");
				else break;
			}
		}
		
		public override bool BindToData()
		{		
			KonfigurationItem konfiguration = _AktuelleKonfiguration;
			if (konfiguration == null) return false;
			// An empty record gets no binding, so the text box stays unbound.
			if (_AktuelleKonfiguration.Empty) return false;

			TextBoxValue.DataBindings.Add("Text", konfiguration, "Wert");
			
			return true;
		}

		public override void UpdateView()
		{
			this.SuspendLayout();
			KonfigurationItem konfiguration = _AktuelleKonfiguration;
			
			if (konfiguration == null)
			{
				ComboBoxSprache.Enabled = true; 
				ComboBoxFormularTextNummer.Enabled = true; 
				
				TextBoxValue.Enabled = false;
				TextBoxValue.Text = "";
			}
			else
			{
				TextBoxValue.Enabled = true;
			}
			
			this.ResumeLayout();
		}
		
		private void SaveConfig_Click(object sender, System.EventArgs e)
		{
			// Pushes the text box content into the bound record before it is written. The Empty
			// check then skips saving when nothing is loaded.
			EndCurrentEdit();
			
			if (_AktuelleKonfiguration.Empty) return;
			
			KonfigurationItem konfi = _AktuelleKonfiguration;
			
			_AktuelleKonfiguration.Update();
			((FirmenStammdaten)_FirmenDaten).RefreshKonfigurationen();
			// Rebuilding the list drops the selection, so the saved record is selected again. The
			// list matches rows by ID, which the new view built from the item carries.
			ListViewFremdSprachenTexte.KonfigurationViewList = ((FirmenStammdaten)_FirmenDaten).Konfigurationen.FormularTextItemViews;
			ListViewFremdSprachenTexte.SelectedFormularText = new KonfigurationItemView(konfi);
		}
		
		private void DeleteConfig_Click(object sender, System.EventArgs e)
		{
			// Pending edits are discarded and bindings removed before deleting, so the text box
			// cannot write back into the deleted record.
			CancelCurrentEdit();
			ClearDataBindings();
			
			if (_AktuelleKonfiguration.Empty) return;

			_AktuelleKonfiguration.Delete();
			SetupDataBindings();
			UpdateView();
			((FirmenStammdaten)_FirmenDaten).RefreshKonfigurationen();
			ListViewFremdSprachenTexte.KonfigurationViewList = ((FirmenStammdaten)_FirmenDaten).Konfigurationen.FormularTextItemViews;
		}
		
		private void KonfigurationListView_SelectedKonfigurationChange(object sender, System.EventArgs e)
		{
			if ( ListViewFremdSprachenTexte.SelectedFormularText == null ) return;
			
			if ( NoUpdateEvent == 0 )
			{
				NoUpdateEvent = 1;
				CancelCurrentEdit();
				ClearDataBindings();
						
				// Example: Nummer 2102 gives language 2 and slot 102. Because 102 is a block, it
				// becomes combo index 102 - 100 + 8 = 10. Slots below 100 are used directly as the
				// combo index, with 0 being the Werbetext.
				int nummer = ListViewFremdSprachenTexte.SelectedFormularText.Nummer%1000;
				int sprache = ListViewFremdSprachenTexte.SelectedFormularText.Nummer/1000;
				if ( nummer > 99 ) nummer = nummer - 100 + FormularIndex;
				
				// These assignments can raise the combo handlers, which do nothing while
				// NoUpdateEvent is 1, so the record is loaded once below.
				ComboBoxSprache.SelectedKonstanteNummer = sprache;
				ComboBoxFormularTextNummer.SelectedIndex = nummer;
				
				UpdateKonfiguration();
				SetupDataBindings();
				UpdateView();
				NoUpdateEvent = 0;
			}
		}
		
		private void ComboBoxSprache_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( NoUpdateEvent == 0 )
			{
				NoUpdateEvent = 1;
				CancelCurrentEdit();
				ClearDataBindings();
				UpdateKonfiguration();
				SetupDataBindings();
				UpdateView();
				NoUpdateEvent = 0;
			}
		}

		private void ComboBoxFormularTextNummer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( NoUpdateEvent == 0 )
			{
				NoUpdateEvent = 1;
				CancelCurrentEdit();
				ClearDataBindings();
				UpdateKonfiguration();
				SetupDataBindings();
				UpdateView();
				NoUpdateEvent = 0;
			}
		}

		/// <summary>
		/// Maps the combo selections to a record number and loads that record, creating a new one
		/// when none exists. It returns without changes when no slot or language is selected.
		/// Example: language 2 and combo index 10 give 10 - 8 + 100 = 102 and number 2102; index 3
		/// gives 2003; index 0 switches to Werbetext and gives 2000.
		/// </summary>
		private void UpdateKonfiguration()
		{
			int i = ComboBoxFormularTextNummer.SelectedIndex;
			KonfigurationKennung formularKennung = KonfigurationKennung.Formulartext ;
			string formularOrt = "Formulartext";
			
			if ( i < 0 ) return;
			
			if ( ComboBoxSprache.SelectedKonstante == null ) return;
			int sprache = ComboBoxSprache.SelectedKonstante.Nummer;
			
			if ( sprache < 0 ) return;
			
			if ( i == 0 ) 
			{
				formularKennung = KonfigurationKennung.Werbetext;
				formularOrt = "Werbetext";
			}
			else
			{
				if ( i >= FormularIndex ) i = i - FormularIndex + 100;
			}
			
			i = sprache * 1000 + i;
			
			_AktuelleKonfiguration.Refresh(formularKennung, i);
			
			// A missing record becomes a new one with the same kennung and number, so the next
			// save creates it.
			if ( _AktuelleKonfiguration.Empty ) _AktuelleKonfiguration.New(new KonfigurationItemView(formularKennung, formularOrt, i), i); 
		}
	}
}
