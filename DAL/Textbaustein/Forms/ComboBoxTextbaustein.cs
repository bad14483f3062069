using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DAL.Common.Forms;

namespace DAL.Textbaustein.Forms
{
	/// <summary>
	/// Auswahlbox für Textbausteine.
	/// </summary>
	public class ComboBoxTextbaustein : UserControl
	{
        #region Designer

        private ComboBoxKeySelect ComboBoxTextbausteinKennungen;
        private ComboBoxKeySelect ComboBoxZusatztext;

        private void InitializeComponent()
        {
            this.ComboBoxTextbausteinKennungen = new DAL.Common.Forms.ComboBoxKeySelect();
            this.ComboBoxZusatztext = new DAL.Common.Forms.ComboBoxKeySelect();
            this.SuspendLayout();
            // 
            // ComboBoxTextbausteinKennungen
            // 
            this.ComboBoxTextbausteinKennungen.Dock = System.Windows.Forms.DockStyle.Left;
            this.ComboBoxTextbausteinKennungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxTextbausteinKennungen.Name = "ComboBoxTextbausteinKennungen";
            this.ComboBoxTextbausteinKennungen.Size = new System.Drawing.Size(120, 21);
            this.ComboBoxTextbausteinKennungen.TabIndex = 2;
            this.ComboBoxTextbausteinKennungen.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTextbausteinKennungen_SelectedIndexChanged);
            // 
            // ComboBoxZusatztext
            // 
            this.ComboBoxZusatztext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBoxZusatztext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxZusatztext.Location = new System.Drawing.Point(120, 0);
            this.ComboBoxZusatztext.Name = "ComboBoxZusatztext";
            this.ComboBoxZusatztext.Size = new System.Drawing.Size(344, 21);
            this.ComboBoxZusatztext.TabIndex = 2;
            this.ComboBoxZusatztext.SelectedIndexChanged += new System.EventHandler(this.ComboBoxZusatztext_SelectedIndexChanged);
            // 
            // ComboBoxTextbaustein
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ComboBoxZusatztext,
            this.ComboBoxTextbausteinKennungen});
            this.Name = "ComboBoxTextbaustein";
            this.Size = new System.Drawing.Size(464, 24);
            this.ResumeLayout(false);

        }
        #endregion

		#region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ComboBoxTextbaustein()
        {
            InitializeComponent();
        }
		#endregion

        #region Methoden

        /// <summary>
        /// Standardmäßig ausgewählter Textbaustein
        /// </summary>
        public TextbausteinItemView DefaultValue = null;

        private TextbausteinViewList _Textbausteine = null;
        /// <summary>
        /// Liste von Textbausteinen, die in der Auswahlbox angezeigt werden sollen
        /// </summary>
        public TextbausteinViewList Textbausteine
        {
            get
            {
                return _Textbausteine;
            }
            set
            {
                // Gibt es ein Änderung?
                if (_Textbausteine == value) return;

                // Änderungen warten
                this.SuspendLayout();

                // Liste setzen
                _Textbausteine = value;

                // Aktuell ausgewählten Textbaustein merken
                TextbausteinItemView selValue = this.SelectedTextbaustein;

                // Alle Kennungen löschen
                ComboBoxTextbausteinKennungen.Items.Clear();
                if (_Textbausteine == null)
                {
                    this.ResumeLayout();
                    return;
                }

                // Kennungen setzen
                foreach (string s in _Textbausteine.Kennungen)
                    ComboBoxTextbausteinKennungen.Items.Add(s);

                // Alten Textbaustein wieder auswählen
                this.SelectedTextbaustein = selValue;
                this.ResumeLayout();
            }
        }
        /// <summary>
        /// Ereignis das ausgelöst wird, wenn ein Zusatztext geändert wird
        /// </summary>
        public event EventHandler TextbausteinChanged;


        /// <summary>
        /// Neue Kennung wurde ausgewählt
        /// </summary>
        private void ComboBoxTextbausteinKennungen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Die aktuell ausgewählte Kennung ermitteln
            string kennung = (string)ComboBoxTextbausteinKennungen.SelectedItem;
            
            // Liste der Zusatztexte über neu erstellen
            this.ComboBoxZusatztext.Items.Clear();
            if (_Textbausteine == null) return;

            // Zusatztexte setzen
            foreach (TextbausteinItemView tbv in _Textbausteine)
                if (tbv.Kennung.CompareTo(kennung) == 0) 
                    ComboBoxZusatztext.Items.Add(tbv);
                
            // den ersten Eintrag auswählen
            if (ComboBoxZusatztext.Items.Count > 0)
                ComboBoxZusatztext.SelectedIndex = 0;
        }

        /// <summary>
        /// Neuer Zusatztext wurde ausgewählt
        /// </summary>
        private void ComboBoxZusatztext_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ereignis auslösen
            if (this.TextbausteinChanged != null)
                this.TextbausteinChanged(this, null);
        }
        #endregion

        #region Properties
        
        /// <summary>
        /// Der aktuelle Textbaustein.
        /// Wird hier null übergeben oder ist nichts ausgewählt, so wird der Default-Wert zurückgegeben.
        /// </summary>
        public TextbausteinItemView SelectedTextbaustein
        {
            get
            {
                // DefaultValue may itself be null.
                if (this.ComboBoxZusatztext.SelectedIndex == -1)
                    return this.DefaultValue;
                else
                    return this.ComboBoxZusatztext.SelectedItem as TextbausteinItemView;
            }
            set
            {
                // Die beiden Comboboxen auf -1 stellen, wenn nichts übergeben wurde
                if (value == null  || value.ID == Guid.Empty)
                {
                    this.ComboBoxTextbausteinKennungen.SelectedIndex = -1;
                    this.ComboBoxZusatztext.SelectedIndex = -1;
                    return;
                }
                
                // Passende Kennung auswählen
                this.ComboBoxTextbausteinKennungen.SelectedItem = value.Kennung;
                    
                // Passenden Zusatztext auswählen
                for (int i = 0; i < ComboBoxZusatztext.Items.Count; i++)
                {
                    TextbausteinItemView tempview = this.ComboBoxZusatztext.Items[i] as TextbausteinItemView;
                    if (tempview == null) continue;
                    if (tempview.ID == value.ID)
                    {
                        ComboBoxZusatztext.SelectedIndex = i;
                        return;
                    }
                }
                // Wenn kein passender Eintrag gefunden wurde  
                // -1 setzen
                this.ComboBoxZusatztext.SelectedIndex = -1;
            }
        }

        #endregion

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Bei Eingabe von Entf alle Einträge löschen
            if (keyData == Keys.Delete && DefaultValue != null)
            {
                this.SelectedTextbaustein = null;
                return true;
            }
            // Zum Zusatztext springen, wenn eine Kennung ausgewählt wird
            if (keyData == Keys.Enter && this.ActiveControl == ComboBoxTextbausteinKennungen)
            {
                ComboBoxZusatztext.Select();
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }
}
}
