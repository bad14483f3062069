// Stand-in für das Steuerelement Teslab.YesNoControl der Teslab-Bibliothek (nicht im Projekt).
using System;
using System.Windows.Forms;

namespace Teslab.YesNoControl
{
	/// <summary>
	/// Ja/Nein-Auswahl aus zwei Optionsfeldern; Value ist true, wenn die erste gewählt ist.
	/// Value ist bindbar (ValueChanged).
	/// </summary>
	public class YesNoControl : UserControl
	{
		private RadioButton RadioButton1;
		private RadioButton RadioButton2;

		public event EventHandler ValueChanged;

		public YesNoControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.RadioButton1 = new RadioButton();
			this.RadioButton2 = new RadioButton();
			this.SuspendLayout();
			// 
			// RadioButton1
			// 
			this.RadioButton1.Checked = true;
			this.RadioButton1.Dock = DockStyle.Left;
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Text = "&Ja";
			this.RadioButton1.Width = 80;
			this.RadioButton1.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
			// 
			// RadioButton2
			// 
			this.RadioButton2.Dock = DockStyle.Fill;
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Text = "&Nein";
			// 
			// YesNoControl
			// 
			this.Controls.Add(this.RadioButton2);
			this.Controls.Add(this.RadioButton1);
			this.Name = "YesNoControl";
			this.Size = new System.Drawing.Size(160, 24);
			this.ResumeLayout(true);	// ordnet die Optionsfelder an, auch wenn die Maske die Größe nicht ändert
		}

		#region Properties
		public string Auswahl1
		{
			get { return RadioButton1.Text; }
			set { RadioButton1.Text = value; }
		}

		public string Auswahl2
		{
			get { return RadioButton2.Text; }
			set { RadioButton2.Text = value; }
		}

		public bool Value
		{
			get { return RadioButton1.Checked; }
			set
			{
				RadioButton1.Checked = value;
				RadioButton2.Checked = !value;
			}
		}
		#endregion

		protected override void OnResize(EventArgs e)
		{
			RadioButton1.Width = Width / 2;
			base.OnResize(e);
		}

		private void RadioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
		}
	}
}
