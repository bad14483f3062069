/*
 * Defines the list of open deliveries. A restrictions object selects suppliers, order numbers and
 * delivery dates. GetOffeneLieferungen turns it into an OffeneLieferungenViewDataAdapter and a
 * list whose rows are read as OffeneLieferungItemView. The list is then sorted by the key held in
 * Sortierkriterium.
 */
namespace DAL.Bestellwesen
{
	using System;
	using System.Data;

	using DAL.Common;
	using DAL.Common.DBAL;
	using DAL.Firmendaten;
	using DAL.Bestellwesen.DBAL;

	#region OffeneLieferungRestrictions
	/// <summary>
	/// Auswahl der offenen Lieferungen: Lieferanten-, Bestellnummern- und Lieferdatumsbereich, Sortierung
	/// ("Lieferantennummer" oder "Lieferdatum").
	/// </summary>
	public class OffeneLieferungRestrictions
	{
		public int		LieferantVon, LieferantBis;
		/// <summary>
		/// This pair is compared with the header's Verwaltungsnummer, the order number.
		/// </summary>
		public int		AuftragVon, AuftragBis;
		public DateTime	DatumVon, DatumBis;
		/// <summary>
		/// Matches one of the two keys of OffeneLieferungenViewDataAdapter.SortColumns;
		/// "Lieferantennummer" is the default.
		/// </summary>
		public string	Sortierkriterium = "Lieferantennummer";
	}
	#endregion

	#region OffeneLieferungItemView
	/// <summary>
	/// Eine Bestellposition, die noch nicht ganz geliefert ist.
	/// </summary>
	public class OffeneLieferungItemView : DALItemView
	{
		public readonly int			Lieferantennummer;
		public readonly string		Lieferant;
		public readonly int			Verwaltungsnummer;
		public readonly DateTime	Lieferdatum;
		public readonly int			Positionsnummer;
		public readonly string		Artikelnummer;
		public readonly string		Bezeichnung;
		public readonly double		Bestellmenge;
		public readonly double		Liefermenge;
		public readonly string		Einheit;

		/// <summary>
		/// Columns are read by the aliases of the adapter's query. The unboxing casts need each
		/// value to be non-null and of exactly the cast type, so Bestellmenge and Liefermenge must
		/// arrive as double.
		/// </summary>
		public OffeneLieferungItemView(DataRow drPosition): base(drPosition)
		{
			Lieferantennummer	= (int)drPosition["Lieferantennummer"];
			Lieferant			= (string)drPosition["Lieferant"];
			Verwaltungsnummer	= (int)drPosition["Verwaltungsnummer"];
			Lieferdatum			= (DateTime)drPosition["Lieferdatum"];
			Positionsnummer		= (int)drPosition["Positionsnummer"];
			Artikelnummer		= DAL.Artikel.ArtikelnummerConverter.ToView((string)drPosition["Artikelnummer"]);
			Bezeichnung			= (string)drPosition["Bezeichnung"];
			Bestellmenge		= (double)drPosition["Bestellmenge"];
			Liefermenge			= (double)drPosition["Liefermenge"];
			Einheit				= (string)drPosition["Einheit"];
		}

		/// <summary>
		/// For rows of this list the value is above zero, because the query only returns positions
		/// with Bestellmenge &gt; Liefermenge. For example, 10 ordered and 4 delivered gives 6.
		/// </summary>
		public double OffeneMenge
		{
			get { return Bestellmenge - Liefermenge; }
		}
	}
	#endregion

	#region OffeneLieferungen
	/// <summary>
	/// Die offenen Bestellpositionen in der Auswahl, sortiert nach ihrem Sortierkriterium.
	/// </summary>
	public class OffeneLieferungen : DALItemViewList
	{
		/// <summary>
		/// The constructor is private, so instances are created through GetOffeneLieferungen.
		/// </summary>
		private OffeneLieferungen(OffeneLieferungenViewDataAdapter da) : base(new DALItemViewReader(da), typeof(OffeneLieferungItemView))
		{
			this.Description = "Offene Lieferungen";
		}

		public static OffeneLieferungen GetOffeneLieferungen(FirmenDaten FirmenDaten, OffeneLieferungRestrictions Restrictions)
		{
			OffeneLieferungen liste = new OffeneLieferungen(new OffeneLieferungenViewDataAdapter(FirmenDaten.Database.ServerConnection, FirmenDaten.Tabellennamen, Restrictions));
			// The sort key is applied after construction.
			liste.SortColumn = Restrictions.Sortierkriterium;
			return liste;
		}
	}
	#endregion
}
