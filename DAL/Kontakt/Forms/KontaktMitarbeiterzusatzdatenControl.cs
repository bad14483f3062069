/*
 * Edits the short code of the staff extra data belonging to the contact currently selected in the
 * owning KontakteControl, by binding a text box to it. The second constructor stores the owner and
 * merges its menu before the controls are built. BindToData reads the owner's current contact, so
 * it needs that constructor and a selected contact.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAL.Stammdaten.Forms;
using DAL.Common.Forms;

namespace DAL.Kontakt.Forms
{
	/// <summary>
	/// Summary description for KontaktMitarbeiterzusatzdatenControl.
	/// </summary>
	public class KontaktMitarbeiterzusatzdatenControl : DAL.Common.Forms.ControlBase
	{
		private System.Windows.Forms.Label LabelMitarbeiterKürzel;
		private System.Windows.Forms.TextBox TextBoxMitarbeiterKürzel;
		private DAL.Kontakt.Forms.KontakteControl _KontakteControl =null;

		public KontaktMitarbeiterzusatzdatenControl()
		{
			InitializeComponent();
		}
		public KontaktMitarbeiterzusatzdatenControl(DAL.Kontakt.Forms.KontakteControl _KontakteControl)
		{
			this._KontakteControl=_KontakteControl;
			MergeMenu(_KontakteControl);
			InitializeComponent();
		}
		public override bool BindToData()
		{			
			DAL.Kontakt.MitarbeiterzusatzdatenItem KontaktMitarbeiterzusatzdatenItem=_KontakteControl._AktuellerKontakt.Mitarbeiterzusatzdaten;
			// The text box Text is bound to the item's Kürzel property. A second call would add
			// another binding for Text, which WinForms rejects with ArgumentException.
			TextBoxMitarbeiterKürzel.DataBindings.Add("Text",KontaktMitarbeiterzusatzdatenItem,"Kürzel");
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.LabelMitarbeiterKürzel = new System.Windows.Forms.Label();
			this.TextBoxMitarbeiterKürzel = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			LabelMitarbeiterKürzel.Name = "LabelMitarbeiterKürzel";
			LabelMitarbeiterKürzel.TabIndex = 7;
			LabelMitarbeiterKürzel.Text = "Kürzel";
			TextBoxMitarbeiterKürzel.Location = new System.Drawing.Point(104, 0);
			TextBoxMitarbeiterKürzel.MaxLength = 10;
			TextBoxMitarbeiterKürzel.Name = "TextBoxMitarbeiterKürzel";
			TextBoxMitarbeiterKürzel.Size = new System.Drawing.Size(96, 22);
			TextBoxMitarbeiterKürzel.TabIndex = 0;
			TextBoxMitarbeiterKürzel.Text = "";
			base.Controls.AddRange(new System.Windows.Forms.Control[]
			{
			   TextBoxMitarbeiterKürzel,
			   LabelMitarbeiterKürzel
			});
			this.Name = "KontaktMitarbeiterzusatzdatenControl";
			this.Size = new System.Drawing.Size(208, 32);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
