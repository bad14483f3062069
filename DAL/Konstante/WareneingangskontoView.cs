/*
 * Picks an account number from a slash-separated Wert, using the Wert of another constant view as
 * the 1-based position.
 */
using System;

namespace DAL.Konstante
{
	public class WareneingangskontoView: KonstanteItemView
	{
		public WareneingangskontoView(KonstanteItemView kiv): base(kiv) {}

		public int this [KonstanteItemView Wareneingangskontogruppe]
		{
			get 
			{
				string [] WertTeile = Wert.Split('/');
				int WareneingangskontoNummer = 0;
				// With Wert "4000/4100" and a group view whose Wert is "2", this gives 4100; any
				// parse or index failure gives 0.
				try{WareneingangskontoNummer = Int32.Parse(WertTeile[Int32.Parse(Wareneingangskontogruppe.Wert)-1]);}catch(Exception){}
				return WareneingangskontoNummer;
			}
		}
	}
}
