/*
 * Builds the list-view adapter for one customer's sales conditions. A static constructor first
 * fills two lookup tables keyed by sort constant: one with display column names and one with ORDER
 * BY column lists, the latter handed to the base class. The instance constructor writes a batch
 * that picks one customer by number and direction and then selects that customer's conditions with
 * price list, product group and article columns. The customer number and direction are spliced
 * into the text before the table placeholders are resolved.
 */
using System;

namespace DAL.Verkaufskondition.DBAL
{
	using System.Data;
	using global::DBAL.SQL.Client;
	using System.Collections;
	using DAL.Konstante;
	using DAL.Common;
	using DAL.Common.DBAL;

	/// <summary>
	/// DataAdapter für die Listenansicht der Verkaufskonditionen.
	/// </summary>
	public class VerkaufskonditionViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
        /// Endergebnistabelle in der der DataAdapter die Kurzbezeichnungen der
		/// Spaltenintegerkonstanten findet.
		/// </summary>
        public readonly static SortedList ColumnNames;

		/// <summary>
        /// Endergebnistabelle in der der DataAdapter die Kurzbezeichnungen der
		/// Sortierspalten der unterstützten SortOrder-Konstanten findet.
		/// </summary>
        public readonly static SortedList SortColumns;

		/// <summary>
		/// Statischer Konstruktor initialisiert die statischen Felder der Klasse.
		/// </summary>
		static VerkaufskonditionViewDataAdapter()
		{
			// Maps each sort constant to the column name in the view result. Because the static
			// constructor runs before the first instance constructor, both lists are filled before
			// SortColumns is passed to the base constructor.
			ColumnNames = new SortedList();
            ColumnNames[VerkaufskonditionViewListSortColumns.Preisliste]             = "Preisliste";
			ColumnNames[VerkaufskonditionViewListSortColumns.Warengruppe]			 = "Warengruppe";
			ColumnNames[VerkaufskonditionViewListSortColumns.Artikelnummer]          = "Artikelnummer";
			ColumnNames[VerkaufskonditionViewListSortColumns.Artikelbezeichnung]     = "Artikelbezeichnung";
			ColumnNames[VerkaufskonditionViewListSortColumns.Artikelcode]			 = "Artikelcode";

			// Each entry leads with the chosen column and follows with the others as tie-breakers.
			// For example, sorting by Warengruppe orders by Warengruppe, then Preisliste,
			// Artikelnummer and Artikelbezeichnung.
			SortColumns = new SortedList();
			SortColumns[VerkaufskonditionViewListSortColumns.Preisliste]				  = "Preisliste, Warengruppe, Artikelnummer, Artikelbezeichnung";
			SortColumns[VerkaufskonditionViewListSortColumns.Warengruppe]			      = "Warengruppe, Preisliste, Artikelnummer, Artikelbezeichnung";
			SortColumns[VerkaufskonditionViewListSortColumns.Artikelnummer]               = "Artikelnummer, Preisliste, Warengruppe, Artikelbezeichnung";
			SortColumns[VerkaufskonditionViewListSortColumns.Artikelbezeichnung]          = "Artikelbezeichnung, Preisliste, Warengruppe, Artikelnummer";
			SortColumns[VerkaufskonditionViewListSortColumns.Artikelcode]				   = "Artikelcode, Preisliste, Warengruppe, Artikelbezeichnung";
		}

		/// <summary>
		/// Erzeugt einen DataAdapter für die Listenansicht der Verkaufskonditionen.
		/// </summary>
		/// <param name="DbConnection">DbConnection für die Datenquelle.</param>
		public VerkaufskonditionViewDataAdapter(
			IDbConnection DbConnection, Tabellennamen Tabellennamen, int Kundennummer, FetchDirection FetchDir)
		: base(DbConnection, Tabellennamen.Verkaufskonditionen, SortColumns)
		{
			// With 'fix', the batch takes the non-deleted address whose number equals the given
			// one. With 'next' or 'previous', it takes the nearest number above or below that has
			// at least one condition. If next or previous finds none, it wraps: next restarts
			// above 0, and previous restarts below 2147483647, the largest int. For example, with
			// conditions at numbers 5, 9 and 14, next from 14 yields 5. A NULL result is finally
			// replaced by a fixed GUID literal. Warengruppe is STR(Nummer, 4) + ' ' + Wert, so 12
			// and Obst give "  12 Obst".
			da.SelectCommand.CommandText = 
                "DECLARE @KontatktID uniqueidentifier\n" +
                "IF '$FETCHDIR$' = 'fix' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a where a.Nummer = $KONTAKTNUMMER$ and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                "IF '$FETCHDIR$' = 'next' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERKAUFSKONDITIONEN$ as vk where a.Nummer > $KONTAKTNUMMER$ and vk.KundeID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                "IF '$FETCHDIR$' = 'previous' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERKAUFSKONDITIONEN$ as vk where a.Nummer < $KONTAKTNUMMER$ and vk.KundeID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
                "IF(@KontatktID IS NULL OR @KontatktID = '{00000000-0000-0000-0000-000000000000}')\n" +
                "BEGIN\n" +
                "	IF '$FETCHDIR$' = 'next' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERKAUFSKONDITIONEN$ as vk where a.Nummer > 0 and vk.KundeID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                "	IF '$FETCHDIR$' = 'previous' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERKAUFSKONDITIONEN$ as vk where a.Nummer < 2147483647 and vk.KundeID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
                "END\n" +
                "IF(@KontatktID IS NULL)\n" +
                "BEGIN\n" +
                "SET @KontatktID = '{00000000-0000-0000-0000-000000000000}'\n" +
                "END\n" +
                "SELECT $VERKAUFSKONDITIONEN$.ID, KonstantePreisliste.Bezeichnung as Preisliste, Warengruppe = STR(KonstanteWarengruppe.Nummer, 4) + ' ' + KonstanteWarengruppe.Wert, Artikel.Artikelnummer as Artikelnummer, Artikel.Bezeichnung as Artikelbezeichnung, Artikel.Artikelcode as Artikelcode\n" +
                "FROM $VERKAUFSKONDITIONEN$, $ARTIKEL$ as Artikel, $KONSTANTEN$ as KonstantePreisliste, $KONSTANTEN$ as KonstanteWarengruppe\n" +
                "WHERE ArtikelID = Artikel.ID AND PreislisteID = KonstantePreisliste.ID AND WarengruppeID = KonstanteWarengruppe.ID AND KundeID = @KontatktID\n";
			// The number is inserted as literal text rather than as a parameter, so changing it
			// later means rebuilding the command text.
			da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$KONTAKTNUMMER$", Kundennummer.ToString());
			// The enum member name is compared with the literals 'fix', 'next' and 'previous'. A
			// name equal to none of them assigns no customer, and the batch then uses the fixed
			// GUID literal.
			da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FETCHDIR$", FetchDir.ToString());
            // Runs after the two custom replacements. It is left to resolve the table placeholders
            // such as $ADRESSEN$, $ARTIKEL$ and $KONSTANTEN$.
            da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}
	}
}
