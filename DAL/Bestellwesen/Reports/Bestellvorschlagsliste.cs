/*
 * Prints the current order suggestion as a table, page by page. Each Print call draws the heading
 * and column titles, then as many suggestion rows as fit above Seitenende. Each page continues
 * from the row where the previous page stopped.
 */
using System;
using DAL.Common.Reports;
using DAL.Firmendaten;

namespace DAL.Bestellwesen.Reports
{
	/// <summary>
	/// Der Bestellvorschlag mit den Spalten der BestellvorschlagListView.
	/// </summary>
	public class Bestellvorschlagsliste : MLReport
	{
		private static readonly string[] Spalten = { "Lfd.Nr.", "Artikelnummer", "Lieferant", "Bezeichnung", "Menge", "Einkaufspreis" };
		private static readonly float[] Breiten = { 14f, 27f, 38f, 52f, 24f, 25f };

		private readonly BestellvorschlagViewList _Bestellvorschläge;
		private int _Zeile;

		public Bestellvorschlagsliste(FirmenDaten FirmenDaten, BestellvorschlagViewList Bestellvorschläge) : base(Drucker.WordPad)
		{
			_Bestellvorschläge = Bestellvorschläge;
			Überschrift = Bestellvorschläge.Description;
		}

		protected override bool Print(int Pagenumber)
		{
			// _Zeile carries the position across pages. Resetting it on page 1 lets the same
			// report object print again from the start.
			if (Pagenumber == 1) _Zeile = 0;

			float y = DrawTextLine(Überschrift, ÜberschriftFont, 15f, 15f) + 3f;
			y = DrawTableLine(Spalten, Breiten, StandardFontBold, 15f, y);
			y = DrawHorizontalLine(15f, y, 180f);

			// The column widths in Breiten pair with Spalten by index, so both arrays must keep
			// the same length and order.
			for (; _Zeile < _Bestellvorschläge.Count && y < Seitenende; _Zeile++)
			{
				BestellvorschlagItemView v = (BestellvorschlagItemView)_Bestellvorschläge[_Zeile];
				y = DrawTableLine(new string[] { v.Nummer.ToString(), v.Artikelnummer, v.Lieferant, v.Bezeichnung,
					v.VorschlagsmengeMitEinheit, v.EinkaufspreisMitWährung }, Breiten, StandardFont, 15f, y);
			}
			// Returning true asks for another page, which happens while rows remain.
			return _Zeile < _Bestellvorschläge.Count;
		}
	}
}
