/*
 * Turns selected order-proposal rows into purchase orders, one per supplier.
 * BestellvorschlagItemView wraps one proposal row and sorts by Nummer. CreateBestellungen sorts
 * the selection and groups rows by LieferantID into BestellKopfzeile objects. It numbers them
 * after the highest known order number, inserts each through CreateBestellungCommand and writes
 * the last number back to the Belegnummer setting when that setting exists.
 */
namespace DAL.Bestellwesen
{
	using System;
	using System.Collections;
	using System.Data;

	using DAL.Common;
	using DAL.Firmendaten;
	using DAL.Konfiguration;
	using DAL.Bestellwesen.DBAL;

	#region BestellvorschlagItemView
	/// <summary>
	/// Eine Zeile des Bestellvorschlags: Artikel, Lieferant, Menge bis zum Höchstbestand und Einkaufspreis.
	/// LieferantNummer 0: der Artikel hat keinen Lieferanten und kann nicht bestellt werden.
	/// </summary>
	public class BestellvorschlagItemView : DALItemView, IComparable
	{
		public readonly int		Nummer;
		public readonly Guid	ArtikelID;
		public readonly string	Artikelnummer;
		public readonly string	Bezeichnung;
		public readonly Guid	LieferantID;
		/// <summary>
		/// 0 marks a row without a supplier; CreateBestellungen skips such rows.
		/// </summary>
		public readonly int		LieferantNummer;
		public readonly string	Lieferant;
		public readonly double	Vorschlagsmenge;
		public readonly string	Einheit;
		public readonly double	Einkaufspreis;
		public readonly Guid	WährungID;
		public readonly string	Währung;
		public readonly string	VorschlagsmengeMitEinheit;
		public readonly string	EinkaufspreisMitWährung;

		public BestellvorschlagItemView(DataRow drBestellvorschlag): base(drBestellvorschlag)
		{
			Nummer			= (int)drBestellvorschlag["Nummer"];
			ArtikelID		= (Guid)drBestellvorschlag["ArtikelID"];
			// The article number is converted to its display form when the row is loaded.
			Artikelnummer	= DAL.Artikel.ArtikelnummerConverter.ToView((string)drBestellvorschlag["Artikelnummer"]);
			Bezeichnung		= (string)drBestellvorschlag["Bezeichnung"];
			LieferantID		= (Guid)drBestellvorschlag["LieferantID"];
			LieferantNummer	= (int)drBestellvorschlag["LieferantNummer"];
			Lieferant		= (string)drBestellvorschlag["Lieferant"];
			Vorschlagsmenge	= (double)drBestellvorschlag["Vorschlagsmenge"];
			Einheit			= (string)drBestellvorschlag["Einheit"];
			Einkaufspreis	= (double)drBestellvorschlag["Einkaufspreis"];
			// WährungID comes from the column "Währung", and the symbol from "Währungszeichen".
			WährungID		= (Guid)drBestellvorschlag["Währung"];
			Währung			= (string)drBestellvorschlag["Währungszeichen"];
			// Example: 1234.5 with unit "Stk" gives "1.234,5 Stk" under a German culture;
			// separators follow the current culture.
			VorschlagsmengeMitEinheit	= Vorschlagsmenge.ToString("#,##0.###") + " " + Einheit;
			EinkaufspreisMitWährung		= Einkaufspreis.ToString("#,##0.00") + " " + Währung;
		}

		public int CompareTo(object other)
		{
			// The comparison sets the grouping order and thus the numbering; other must be a
			// BestellvorschlagItemView or the cast throws.
			return Nummer.CompareTo(((BestellvorschlagItemView)other).Nummer);
		}
	}
	#endregion

	#region BestellvorschlagViewList
	public class BestellvorschlagViewList : DALItemViewList
	{
		/// <summary>
		/// Built directly from a DataTable rather than through a data adapter.
		/// </summary>
		public BestellvorschlagViewList(DataTable Bestellvorschläge) : base(Bestellvorschläge, typeof(BestellvorschlagItemView))
		{
			this.Description = "Bestellvorschlagsliste";
		}
	}
	#endregion

	#region BestellKopfzeile
	/// <summary>
	/// Eine erzeugte Bestellung: Kopfzeile an einen Lieferanten mit ihren Positionen (BestellvorschlagItemViews).
	/// </summary>
	public class BestellKopfzeile
	{
		/// <summary>
		/// The ID and today's date are fixed at creation; Verwaltungsnummer stays writable so
		/// CreateBestellungen can assign it.
		/// </summary>
		public readonly Guid		ID = Guid.NewGuid();
		public int					Verwaltungsnummer;
		public readonly DateTime	Datum = DateTime.Today;
		public readonly Guid		LieferantID;
		public readonly int			LieferantNummer;
		public readonly string		Lieferant;
		public readonly ArrayList	Positionen = new ArrayList();

		/// <summary>
		/// Supplier data is taken from the first row that opens this order.
		/// </summary>
		public BestellKopfzeile(BestellvorschlagItemView Vorschlag)
		{
			LieferantID		= Vorschlag.LieferantID;
			LieferantNummer	= Vorschlag.LieferantNummer;
			Lieferant		= Vorschlag.Lieferant;
		}
	}
	#endregion

	#region Bestellvorschlag
	public class Bestellvorschlag
	{
		/////////////////////////////////////////////////////////////
		/// <summary>
		/// Erzeugt aus den ausgewählten Zeilen des Bestellvorschlags je Lieferant eine Bestellung.
		/// Die Nummern folgen auf die letzte verwendete Bestellnummer (Belegnummer 1) oder die höchste der Tabelle.
		/// </summary>
		public static BestellKopfzeile[] CreateBestellungen(FirmenDaten FirmenDaten, IList Auswahl)
		{
			// Copying before sorting leaves the caller's list order unchanged; Sort uses
			// CompareTo, so the list must hold only BestellvorschlagItemViews.
			ArrayList zeilen = new ArrayList(Auswahl);
			zeilen.Sort();

			ArrayList bestellungen = new ArrayList();
			Hashtable jeLieferant = new Hashtable();
			foreach (BestellvorschlagItemView zeile in zeilen)
			{
				if (zeile.LieferantNummer == 0)
					continue;
				// The Hashtable finds the open order per supplier, while bestellungen keeps
				// first-appearance order. Example: rows 1 (supplier A), 2 (B), 3 (A) give order A
				// with rows 1 and 3, then order B with row 2.
				BestellKopfzeile kopfzeile = (BestellKopfzeile)jeLieferant[zeile.LieferantID];
				if (kopfzeile == null)
				{
					kopfzeile = new BestellKopfzeile(zeile);
					jeLieferant[zeile.LieferantID] = kopfzeile;
					bestellungen.Add(kopfzeile);
				}
				kopfzeile.Positionen.Add(zeile);
			}

			CreateBestellungCommand command = new CreateBestellungCommand(FirmenDaten.Database.ServerConnection, FirmenDaten.Tabellennamen);
			Konfiguration belegnummer = new Konfiguration(FirmenDaten.Database.ServerConnection, FirmenDaten.Tabellennamen);
			// Loads the Belegnummer setting with the argument 1; when it is Empty, the table's
			// last order number alone decides.
			belegnummer.Refresh(KonfigurationKennung.Belegnummer, 1);

			// Example: table maximum 500 and setting 510 give a start of 510, so two suppliers
			// receive 511 and 512.
			int nummer = command.GetLetzteBestellnummer();
			if (!belegnummer.Empty)
				nummer = Math.Max(nummer, new IntegerKonfigurationItem(belegnummer).Value);

			foreach (BestellKopfzeile kopfzeile in bestellungen)
			{
				// The pre-increment gives every order a number one above the previous one.
				kopfzeile.Verwaltungsnummer = ++nummer;
				command.Insert(kopfzeile);
			}

			// The setting is written back only when it exists and at least one order was created,
			// storing the last number used (512 in the example).
			if (!belegnummer.Empty && bestellungen.Count > 0)
			{
				new IntegerKonfigurationItem(belegnummer).Value = nummer;
				belegnummer.Update();
			}
			// Returns an empty array when the selection is empty or every row lacks a supplier.
			return (BestellKopfzeile[])bestellungen.ToArray(typeof(BestellKopfzeile));
		}
	}
	#endregion
}
