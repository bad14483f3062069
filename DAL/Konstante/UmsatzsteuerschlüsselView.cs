/*
 * Reads a percentage from a slash-separated Wert by 1-based group number and returns it as a
 * fraction: Wert "19/7" with group "2" gives 0.07.
 */
using System;

namespace DAL.Konstante
{
	public class UmsatzsteuerschlüsselView: KonstanteItemView
	{
		public UmsatzsteuerschlüsselView(KonstanteItemView kiv): base(kiv) {}

		public double this[string Umsatzsteuergruppe] 
		{
			get 
			{
				string[] WertTeile = Wert.Split('/');
				int Index = 0;
				try{Index = Int32.Parse(Umsatzsteuergruppe);}catch(Exception){}
				int Prozent = 0;
				// Any parse failure or out-of-range group leaves Prozent at 0, so the result is
				// 0.0.
				try{Prozent = Int32.Parse(WertTeile[Index - 1]);}catch(Exception){}
				return (double)Prozent/100;
			}
		}
	}
}
