/*
 * Prints an OffeneLieferungen list with its heading, a line describing the chosen restrictions,
 * and one table row per open position. Printing continues across pages from where the last page
 * ended.
 */
using System;
using DAL.Common.Reports;
using DAL.Firmendaten;

namespace DAL.Bestellwesen.Reports
{
	/// <summary>
	/// Die offenen Bestellpositionen in der Auswahl der BestellListenControl.
	/// </summary>
	public class OffeneLieferungenReport : MLReport
	{
		private static readonly string[] Spalten = { "Lief.-Nr.", "Lieferant", "Best.-Nr.", "Lieferdatum", "Pos.", "Artikel-Nr.", "Bezeichnung", "Bestellt", "Offen" };
		private static readonly float[] Breiten = { 15f, 30f, 17f, 21f, 10f, 20f, 31f, 18f, 18f };

		private readonly OffeneLieferungen _Lieferungen;
		private readonly string _Auswahl;
		private int _Zeile;

		public OffeneLieferungenReport(FirmenDaten FirmenDaten, OffeneLieferungen Lieferungen, OffeneLieferungRestrictions Restrictions) : base(Drucker.WordPad)
		{
			_Lieferungen = Lieferungen;
			Überschrift = Lieferungen.Description;
			// The selection text is built once from the restrictions, and "\n" places the sort key
			// on its own line within the string.
			_Auswahl = "Lieferant von " + Restrictions.LieferantVon + " bis " + Restrictions.LieferantBis +
				", Bestellung von " + Restrictions.AuftragVon + " bis " + Restrictions.AuftragBis +
				", Lieferdatum von " + Restrictions.DatumVon.ToShortDateString() + " bis " + Restrictions.DatumBis.ToShortDateString() +
				"\nsortiert nach " + Restrictions.Sortierkriterium;
		}

		protected override bool Print(int Pagenumber)
		{
			// Resetting on page 1 lets the report be printed again from its first row.
			if (Pagenumber == 1) _Zeile = 0;

			float y = DrawTextLine(Überschrift, ÜberschriftFont, 15f, 15f);
			y = DrawTextLine(_Auswahl, StandardFont, 15f, y) + 3f;
			y = DrawTableLine(Spalten, Breiten, StandardFontBold, 15f, y);
			y = DrawHorizontalLine(15f, y, 180f);

			for (; _Zeile < _Lieferungen.Count && y < Seitenende; _Zeile++)
			{
				OffeneLieferungItemView l = (OffeneLieferungItemView)_Lieferungen[_Zeile];
				y = DrawTableLine(new string[] { l.Lieferantennummer.ToString(), l.Lieferant, l.Verwaltungsnummer.ToString(),
					l.Lieferdatum.ToShortDateString(), l.Positionsnummer.ToString(), l.Artikelnummer, l.Bezeichnung,
					l.Bestellmenge.ToString("#,##0.###"), l.OffeneMenge.ToString("#,##0.###") + " " + l.Einheit }, Breiten, StandardFont, 15f, y);
			}
			// Returning true asks for another page while positions remain.
			return _Zeile < _Lieferungen.Count;
		}
	}
}
