/*
 * Prints the activity list as a table across as many pages as needed. Print is called once per
 * page with its number and repeats the heading, description, user line and column headers on each
 * page. _Zeile carries the next row from one call to the next. The return value true asks for
 * another page.
 */
using System;
using DAL.Common.Reports;
using DAL.Kontakt;

namespace DAL.Aktivität.Reports
{
	/// <summary>
	/// Liste der Aktivitäten mit den Spalten der AktivitätListView.
	/// </summary>
	public class AktivitätenReport : MLReport
	{
		/// <summary>
		/// Columns and widths match by position: seven of each.
		/// </summary>
		private static readonly string[] Spalten = { "Termin", "KW", "Aktivität", "Verantwortlicher", "Adresse", "Bemerkung", "Status" };
		private static readonly float[] Breiten = { 20f, 8f, 26f, 31f, 32f, 42f, 21f };

		private readonly AktivitätViewList _Aktivitäten;
		private readonly string _Benutzer;
		private int _Zeile;

		public AktivitätenReport(AktivitätViewList Aktivitäten, KontaktItemView Benutzerfilter) : base(Drucker.WordPad)
		{
			_Aktivitäten = Aktivitäten;
			_Benutzer = (Benutzerfilter == null) ? "" : "Benutzer: " + Benutzerfilter.Name;
			Überschrift = "Aktivitäten";
		}

		protected override bool Print(int Pagenumber)
		{
			// Resetting on page 1 lets the report be printed again from its first row.
			if (Pagenumber == 1) _Zeile = 0;

			float y = DrawTextLine(Überschrift, ÜberschriftFont, 15f, 15f);
			y = DrawTextLine(_Aktivitäten.Description, StandardFont, 15f, y);
			y = DrawTextLine(_Benutzer, StandardFont, 15f, y) + 3f;
			y = DrawTableLine(Spalten, Breiten, StandardFontBold, 15f, y);
			y = DrawHorizontalLine(15f, y, 180f);

			// Seitenende is checked before each row. The last row drawn on a page therefore starts
			// above the limit but may end past it.
			for (; _Zeile < _Aktivitäten.Count && y < Seitenende; _Zeile++)
			{
				AktivitätItemView a = (AktivitätItemView)_Aktivitäten[_Zeile];
				y = DrawTableLine(new string[] { a.Termin.ToShortDateString(), a.TerminKalenderWoche.ToString(), a.Beschreibung,
					a.Verantwortlicher, a.Kontakt, a.Bemerkung, a.Status }, Breiten, StandardFont, 15f, y);
			}
			return _Zeile < _Aktivitäten.Count;
		}
	}
}

// Von den Masken importiert, ohne dass sie einen Typ daraus nutzen.
namespace DAL.Stammdaten.Reports { }
