/*
 * Prints the orders created from the suggestion, each starting on a new page with its number, date
 * and supplier, followed by its positions. _Bestellung and _Zeile together record where printing
 * continues. A long order spills onto further pages, and each of those pages repeats the order's
 * header lines.
 */
using System;
using DAL.Common.Reports;
using DAL.Firmendaten;

namespace DAL.Bestellwesen.Reports
{
	/// <summary>
	/// Die aus dem Bestellvorschlag erzeugten Bestellungen, jede auf eigener Seite.
	/// </summary>
	public class ErzeugteBestellungen : MLReport
	{
		private static readonly string[] Spalten = { "Pos.", "Artikelnummer", "Bezeichnung", "Menge", "Einkaufspreis" };
		private static readonly float[] Breiten = { 12f, 28f, 80f, 30f, 30f };

		private readonly BestellKopfzeile[] _Bestellungen;
		private int _Bestellung;
		private int _Zeile;

		public ErzeugteBestellungen(FirmenDaten FirmenDaten, BestellKopfzeile[] Bestellungen) : base(Drucker.WordPad)
		{
			_Bestellungen = Bestellungen;
			Überschrift = "Erzeugte Bestellungen";
		}

		protected override bool Print(int Pagenumber)
		{
			if (Pagenumber == 1) _Bestellung = _Zeile = 0;
			// With an empty array, the first call prints nothing and returns false.
			if (_Bestellung >= _Bestellungen.Length) return false;

			BestellKopfzeile b = _Bestellungen[_Bestellung];
			float y = DrawTextLine("Bestellung Nr. " + b.Verwaltungsnummer, ÜberschriftFont, 15f, 15f);
			y = DrawTextLine("vom " + b.Datum.ToShortDateString(), StandardFont, 15f, y);
			y = DrawTextLine("an " + b.LieferantNummer + " " + b.Lieferant, StandardFont, 15f, y) + 3f;
			y = DrawTableLine(Spalten, Breiten, StandardFontBold, 15f, y);
			y = DrawHorizontalLine(15f, y, 180f);

			for (; _Zeile < b.Positionen.Count && y < Seitenende; _Zeile++)
			{
				BestellvorschlagItemView p = (BestellvorschlagItemView)b.Positionen[_Zeile];
				// Position numbers printed as _Zeile + 1 match the 1, 2, 3 numbering that
				// CreateBestellungCommand.Insert gives in the same order.
				y = DrawTableLine(new string[] { (_Zeile + 1).ToString(), p.Artikelnummer, p.Bezeichnung,
					p.VorschlagsmengeMitEinheit, p.EinkaufspreisMitWährung }, Breiten, StandardFont, 15f, y);
			}
			// The order did not fit on this page, so the next page resumes it at _Zeile.
			if (_Zeile < b.Positionen.Count) return true;

			// The next page starts the next order at its first position. For example, two short
			// orders print on pages 1 and 2, and page 2 returns false.
			_Bestellung++;
			_Zeile = 0;
			return _Bestellung < _Bestellungen.Length;
		}
	}
}
