// Stand-in für das Steuerelement Teslab.DoubleTextBox der Teslab-Bibliothek (nicht im Projekt).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Teslab.DoubleTextBox
{
	/// <summary>
	/// Eingabefeld für Zahlen. Nimmt deutsche ("1.234,5") und invariante ("1234.5") Eingaben an,
	/// rundet auf Decimal Nachkommastellen und zeigt die Zahl beim Verlassen deutsch formatiert.
	/// Value ist bindbar (ValueChanged).
	/// </summary>
	public class DoubleTextBox : TextBox
	{
		#region Attribute
		private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");
		private double _Value = 0;
		private int _Decimal = 0;
		private bool _AllowNegativeNumbers = false;
		#endregion

		public event EventHandler ValueChanged;

		public DoubleTextBox()
		{
			TextAlign = HorizontalAlignment.Right;
		}

		#region Properties
		public int Decimal
		{
			get { return _Decimal; }
			set { _Decimal = value; }
		}

		public bool AllowNegativeNumbers
		{
			get { return _AllowNegativeNumbers; }
			set { _AllowNegativeNumbers = value; }
		}

		public double Value
		{
			get { return _Value; }
			set
			{
				double v = Math.Round(value, _Decimal, MidpointRounding.AwayFromZero);
				bool changed = v != _Value;
				_Value = v;
				Text = v.ToString("F" + _Decimal, Deutsch);
				if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Liest die Zahl aus dem Text; false bei ungültiger oder nicht erlaubter negativer Eingabe.
		/// </summary>
		private bool Parse(string text, out double value)
		{
			value = 0;
			text = text.Trim().Replace(" ", "");
			if (text == "") return true;
			// Mit Komma: deutsch (Punkte trennen Tausender); sonst ist ein einzelner Punkt der Dezimalpunkt
			if (text.IndexOf(',') >= 0 || text.IndexOf('.') != text.LastIndexOf('.'))
				text = text.Replace(".", "").Replace(',', '.');
			if (!double.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value))
				return false;
			value = Math.Round(value, _Decimal, MidpointRounding.AwayFromZero);
			return value >= 0 || _AllowNegativeNumbers;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			double v;
			if (Parse(Text, out v) && v != _Value)
			{
				_Value = v;
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			e.Handled = !(char.IsDigit(c) || char.IsControl(c) || c == ',' || c == '.' || (c == '-' && _AllowNegativeNumbers));
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			Text = _Value.ToString("F" + _Decimal, Deutsch);
			base.OnLeave(e);
		}
		#endregion
	}
}
