// Stand-in für das Steuerelement Teslab.BlinkLabel der Teslab-Bibliothek (nicht im Projekt).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teslab.BlinkLabel
{
	/// <summary>
	/// Label, dessen Text blinkt, solange Blinken gesetzt ist: die Schrift wechselt
	/// im Takt zwischen ForeColor und BlinkFarbe.
	/// </summary>
	public class BlinkLabel : Label
	{
		#region Attribute
		private Timer _Timer = new Timer();
		private Color _BlinkFarbe = Color.Red;
		private bool _An = false;
		#endregion

		public BlinkLabel()
		{
			_Timer.Interval = 500;
			_Timer.Tick += new EventHandler(Timer_Tick);
		}

		#region Properties
		public bool Blinken
		{
			get { return _Timer.Enabled; }
			set
			{
				_Timer.Enabled = value;
				if (!value && _An) Timer_Tick(this, EventArgs.Empty);
			}
		}

		public Color BlinkFarbe
		{
			get { return _BlinkFarbe; }
			set { _BlinkFarbe = value; }
		}

		public override Color ForeColor
		{
			get { return _An ? _BlinkFarbe : base.ForeColor; }
			set { base.ForeColor = value; }
		}
		#endregion

		private void Timer_Tick(object sender, EventArgs e)
		{
			_An = !_An;
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _Timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
