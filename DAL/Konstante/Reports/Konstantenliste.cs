/*
 * Prints the constants of a KonstanteViewList as a four-column table and spreads the rows over as
 * many pages as needed.
 */
using System;
using DAL.Common.Reports;

namespace DAL.Konstante.Reports
{
	/// <summary>
	/// Liste der Konstanten mit den Spalten der KonstanteListView.
	/// </summary>
	public class Konstantenliste : MLReport
	{
		private static readonly string[] Spalten = { "Kennung", "Nummer", "Bezeichnung", "Wert" };
		private static readonly float[] Breiten = { 38f, 16f, 63f, 63f };

		private readonly KonstanteViewList _Konstanten;
		private int _Zeile;

		public Konstantenliste(KonstanteViewList Konstanten) : base(Drucker.WordPad)
		{
			_Konstanten = Konstanten;
			Überschrift = "Konstantenliste";
		}

		/// <summary>
		/// Each page redraws the title, description and column header. _Zeile carries the next row
		/// from one call to the next and is reset on page 1. A row is drawn while y is still above
		/// Seitenende, and the method returns true while rows remain.
		/// </summary>
		protected override bool Print(int Pagenumber)
		{
			if (Pagenumber == 1) _Zeile = 0;

			float y = DrawTextLine(Überschrift, ÜberschriftFont, 15f, 15f);
			y = DrawTextLine(_Konstanten.Description, StandardFont, 15f, y) + 3f;
			y = DrawTableLine(Spalten, Breiten, StandardFontBold, 15f, y);
			y = DrawHorizontalLine(15f, y, 180f);

			for (; _Zeile < _Konstanten.Count && y < Seitenende; _Zeile++)
			{
				KonstanteItemView k = _Konstanten[_Zeile];
				y = DrawTableLine(new string[] { k.Kennung, k.Nummer.ToString(), k.bezeichnung, k.wert }, Breiten, StandardFont, 15f, y);
			}
			return _Zeile < _Konstanten.Count;
		}
	}
}
