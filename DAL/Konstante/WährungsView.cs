/*
 * Parses a fixed-width currency string into codes and rates: each entry is a 4-character code
 * padded with spaces and then an 8-digit rate scaled by 1,000,000, so "EUR 01000000USD 00900000"
 * gives EUR 1.0 and USD 0.9. The first code becomes Hauptwährung. PreislistenKonstanteView links a
 * price list constant to the currency constant whose Nummer equals its Wert.
 */
using System;
using System.Collections;

namespace DAL.Konstante
{
	public class WährungsView
	{
		public string Hauptwährung="";
		public ArrayList Währungen = new ArrayList();
		public ArrayList Umrechnungskurse = new ArrayList();

		public WährungsView(string sUmrechnungskurse)
		{
			int i = 0;

			while (i < sUmrechnungskurse.Length)
			{
				try
				{
					// Substring throws once fewer than 4 characters remain; the catch then ends
					// parsing and keeps the entries read so far.
					string szWährung = sUmrechnungskurse.Substring(i, 4).TrimEnd(' ');
					Währungen.Add(szWährung);

					if (i == 0) Hauptwährung = szWährung;
					
					i = i + 4;
					// If the rate fails to parse, its code has already been added, so Währungen
					// can hold one more entry than Umrechnungskurse.
					int nUmrechnungskurs = Int32.Parse(sUmrechnungskurse.Substring(i, 8));
					i = i + 8;
					
					Umrechnungskurse.Add(nUmrechnungskurs/1000000.0);
				}
				catch (Exception)
				{
					return;
				}
			}
		}

		public WährungsView(KonstanteItemView kiv): this(kiv.Wert){}

		/// <summary>
		/// Multiplies by the rate of the first matching code and returns 0 when the code is not in
		/// the list.
		/// </summary>
		public double Umrechnen(double Wert, string NeueWährung) 
		{
			for (int i = 0; i < Währungen.Count; i++)
				if ((string)Währungen[i] == NeueWährung) return Wert*(double)Umrechnungskurse[i];

			return 0;
		}
	}

	public class PreislistenKonstanteView: KonstanteItemView
	{
		public readonly KonstanteItemView Währung;

		public PreislistenKonstanteView(KonstanteItemView kiv, KonstanteViewList Währungen): base(kiv)
		{
			int Nummer = -1;

			// Nummer stays -1 if Wert is not numeric, so no currency matches unless one has Nummer
			// -1.
			try{Nummer = Int32.Parse(kiv.Wert);}catch(Exception){}

			// The first currency with the same Nummer wins; with no match, Währung stays null.
			foreach(KonstanteItemView k in Währungen)
			{
				if (k.Nummer == Nummer) 
				{
					Währung = k;
					break;
				}
			}
		}
	}
}
