/*
 * Edits the remark text and the "important remark" flag of the article currently held by an owning
 * ArtikelControl. BindToData ties the checkbox and text box to that article's WichtigeBemerkung
 * and Bemerkung properties. UpdateView enables the panel only for an article with a non-empty
 * ArtikelnummerDB and clears the text otherwise. Both do nothing when there is no owner or the
 * current article is empty.
 */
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
using DAL.Artikel.DBAL;	

namespace DAL.Artikel.Forms
{
	/// <summary>
	/// Zusammenfassung für ArtikelBemerkungenDialog.
	/// </summary>
	public class ArtikelBemerkungenControl : ControlBaseFirmenDaten
	{
		private Teslab.AutoScalePanel.AutoScalePanel Panel;
		private System.Windows.Forms.TextBox TextBoxBemerkungen;
		private System.Windows.Forms.CheckBox CheckBoxWichtigeBemerkung;

		private ArtikelControl _ArtikelControl = null;
 
		public ArtikelBemerkungenControl() : base(null)
		{
			InitializeComponent();
		}        
		
		/// <summary>
		/// Merges the owner's menu before the designer code builds the child controls.
		/// </summary>
		public ArtikelBemerkungenControl(ArtikelControl _ArtikelControl)
		{
			this._ArtikelControl = _ArtikelControl;
			MergeMenu(_ArtikelControl);
		
			InitializeComponent();
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.Panel = new Teslab.AutoScalePanel.AutoScalePanel();
			this.TextBoxBemerkungen = new System.Windows.Forms.TextBox();
			this.CheckBoxWichtigeBemerkung = new System.Windows.Forms.CheckBox();
			this.Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel
			// 
			this.Panel.Controls.Add(this.CheckBoxWichtigeBemerkung);
			this.Panel.Controls.Add(this.TextBoxBemerkungen);
			this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel.Location = new System.Drawing.Point(0, 0);
			this.Panel.Name = "Panel";
			this.Panel.Size = new System.Drawing.Size(680, 208);
			this.Panel.TabIndex = 0;
			// 
			// TextBoxBemerkungen
			// 
			this.TextBoxBemerkungen.Location = new System.Drawing.Point(16, 33);
			this.TextBoxBemerkungen.Multiline = true;
			this.TextBoxBemerkungen.Name = "TextBoxBemerkungen";
			this.TextBoxBemerkungen.Size = new System.Drawing.Size(656, 167);
			this.TextBoxBemerkungen.TabIndex = 1;
			// 
			// CheckBoxWichtigeBemerkung
			// 
			this.CheckBoxWichtigeBemerkung.Location = new System.Drawing.Point(16, 3);
			this.CheckBoxWichtigeBemerkung.Name = "CheckBoxWichtigeBemerkung";
			this.CheckBoxWichtigeBemerkung.Size = new System.Drawing.Size(576, 24);
			this.CheckBoxWichtigeBemerkung.TabIndex = 2;
			this.CheckBoxWichtigeBemerkung.Text = "Hinweis in der Auftragsbearbeitung";
			// 
			// ArtikelBemerkungenControl
			// 
			this.Controls.Add(this.Panel);
			this.Name = "ArtikelBemerkungenControl";
			this.Size = new System.Drawing.Size(680, 208);
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public override bool BindToData()
		{
            // False tells the caller that nothing was bound.
            if (_ArtikelControl == null || _ArtikelControl._AktuellerArtikel.Empty) return false;

			ArtikelItem Artikel = (ArtikelItem) _ArtikelControl._AktuellerArtikel;
             // Two-way bindings: edits in the controls are written back to the article's
             // properties.
             CheckBoxWichtigeBemerkung.DataBindings.Add("Checked", Artikel, "WichtigeBemerkung");
			TextBoxBemerkungen.DataBindings.Add("Text", Artikel, "Bemerkung");

            return true;

		}
		
		public override void UpdateView()
		{
            if (_ArtikelControl == null || _ArtikelControl._AktuellerArtikel.Empty) return;
			SuspendLayout();
			ArtikelItem Artikel = (ArtikelItem) _ArtikelControl._AktuellerArtikel;
			// An article with an empty ArtikelnummerDB leaves the panel disabled, and the next
			// line blanks the text box.
			Panel.Enabled = Artikel != null && Artikel.ArtikelnummerDB != "";
			if (Artikel == null || Artikel.ArtikelnummerDB == "") TextBoxBemerkungen.Text = "";
			ResumeLayout();
		}
	}
}
