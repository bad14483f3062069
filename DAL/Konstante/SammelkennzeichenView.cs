/*
 * Reads a collective indicator out of a slash-separated Wert, using a 1-based group number: Wert
 * "3/5/9" with group "2" gives 5.
 */
using System;

namespace DAL.Konstante
{
	public class SammelkennzeichenView: KonstanteItemView
	{
		public SammelkennzeichenView(KonstanteItemView kiv): base(kiv) {}

		public int this[string Erlöskontogruppe] 
		{
			get 
			{
				string[] WertTeile = Wert.Split('/');
				int Index = 0;
				try{Index = Int32.Parse(Erlöskontogruppe);}catch(Exception){}
				int SammelKennzeichen = 0;
				// A non-numeric group parses as 0 and then indexes -1, so that case, an
				// out-of-range group or a non-numeric part all return 0.
				try{SammelKennzeichen = Int32.Parse(WertTeile[Index - 1]);}catch(Exception){}
				return SammelKennzeichen;
			}
		}
	}
}
