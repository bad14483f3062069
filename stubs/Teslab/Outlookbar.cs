// Stand-in for the Outlookbar of the Teslab control library: bands with a header button each;
// the current band shows its child control, a click on a header makes that band current.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Teslab.Outlookbar
{
	public class OutlookBarBand
	{
		public readonly string Name;
		public readonly string Security;
		public readonly Control ChildControl;

		public OutlookBarBand(string Name, string Security, Control ChildControl)
		{
			this.Name = Name;
			this.Security = Security;
			this.ChildControl = ChildControl;
		}
	}

	public class OutlookBar : Panel
	{
		public class BandCollection : CollectionBase
		{
			private readonly OutlookBar _Bar;
			internal BandCollection(OutlookBar Bar) { _Bar = Bar; }
			public OutlookBarBand this[int Index] { get { return (OutlookBarBand)List[Index]; } }
			public void Add(OutlookBarBand Band)
			{
				List.Add(Band);
				_Bar.BandAdded(Band);
			}
		}

		public readonly BandCollection Bands;
		private readonly ArrayList _Buttons = new ArrayList();
		private int _CurrentBand = -1;

		/// <summary>
		/// Die aktuelle Band wurde gewechselt.
		/// </summary>
		public event EventHandler CurrentBandChanged;

		public OutlookBar()
		{
			Bands = new BandCollection(this);
		}

		public int CurrentBand
		{
			get { return _CurrentBand; }
		}

		public int GetCurrentBand()
		{
			return _CurrentBand;
		}

		public void SetCurrentBand(int Index)
		{
			if (Index == _CurrentBand) return;
			_CurrentBand = Index;
			for (int i = 0; i < Bands.Count; i++)
				Bands[i].ChildControl.Visible = i == Index;
			PerformLayout();
			if (CurrentBandChanged != null) CurrentBandChanged(this, EventArgs.Empty);
		}

		private void BandAdded(OutlookBarBand Band)
		{
			Button b = new Button();
			b.Text = Band.Name;
			b.FlatStyle = FlatStyle.Flat;
			b.Click += new EventHandler(Button_Click);
			_Buttons.Add(b);
			Controls.Add(b);
			Band.ChildControl.Dock = DockStyle.None;
			Band.ChildControl.Visible = false;
			Controls.Add(Band.ChildControl);
			if (_CurrentBand == -1) SetCurrentBand(0);
			PerformLayout();
		}

		private void Button_Click(object sender, EventArgs e)
		{
			SetCurrentBand(_Buttons.IndexOf(sender));
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			const int h = 24;
			int oben = 0, unten = ClientSize.Height - (_Buttons.Count - 1 - _CurrentBand) * h;
			for (int i = 0; i < _Buttons.Count; i++)
			{
				Button b = (Button)_Buttons[i];
				b.SetBounds(0, i <= _CurrentBand ? oben : unten, ClientSize.Width, h);
				if (i <= _CurrentBand) oben += h; else unten += h;
			}
			if (_CurrentBand >= 0)
				Bands[_CurrentBand].ChildControl.SetBounds(0, oben, ClientSize.Width, Math.Max(0, ClientSize.Height - oben - (_Buttons.Count - 1 - _CurrentBand) * h));
		}
	}
}
