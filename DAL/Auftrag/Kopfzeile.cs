/*
 * Display types for headers: the sort-column enum, an immutable item view built from one data row,
 * and a list filled through a KopfzeileViewDataAdapter.
 */
namespace DAL.Auftrag
{
	using System;
	using System.Data;

	using DAL.Common;
	using DAL.Common.DBAL;

	/// <summary>
	///  Liste der Spalten des Anzeige-Views
	/// </summary>
	public enum KopfzeileViewListSortColumns
	{
		Verwaltungsnummer
	}

	#region KopfzeileItemView
	/// <summary>
	/// Kopfzeile eines Belegs (Angebot, Auftrag, Bestellung, Materialschein) mit ihrer Adresse.
	/// </summary>
	public class KopfzeileItemView : DALItemView
	{
		public readonly int			Verwaltungsnummer;
		public readonly DateTime	Datum;
		public readonly DateTime	Lieferdatum;
		public readonly int			Adressnummer;
		public readonly string		Name;

		public KopfzeileItemView(DataRow drKopfzeile): base(drKopfzeile)
		{
			// The direct casts require non-null values under the aliases from
			// KopfzeileViewDataAdapter's select; DBNull would throw InvalidCastException.
			Verwaltungsnummer	= (int)drKopfzeile["Verwaltungsnummer"];
			Datum				= (DateTime)drKopfzeile["Datum"];
			Lieferdatum			= (DateTime)drKopfzeile["Lieferdatum"];
			Adressnummer		= (int)drKopfzeile["Adressnummer"];
			Name				= (string)drKopfzeile["Name"];
		}

		public override string ToString()
		{
			// Two lines: the number with "vom" and the short date, then address number and name.
			// TextBoxKopfzeile shows this as the tooltip, with the date formatted by the current
			// culture.
			return Verwaltungsnummer + " vom " + Datum.ToShortDateString() + "\n" + Adressnummer + " " + Name;
		}
	}
	#endregion

	#region KopfzeileViewList
	public class KopfzeileViewList : DALItemViewList
	{
		/// <summary>
		/// Rows are read from the adapter through DALItemViewReader, and each becomes a
		/// KopfzeileItemView.
		/// </summary>
		public KopfzeileViewList(DAL.Auftrag.DBAL.KopfzeileViewDataAdapter da) : base(new DALItemViewReader(da), typeof(KopfzeileItemView))
		{
			this.Description = "Kopfzeilen";
		}
	}
	#endregion
}
