/*
 * Two read-only list adapters for article data, one for articles and one for article batch
 * numbers. Each has a static constructor that fills two lookup tables keyed by a sort-column enum
 * value. ColumnNames maps each value to a column or display name. SortColumns maps each value to a
 * comma-separated column list, which the constructor hands to the base view adapter. Each instance
 * constructor then sets a SELECT text containing $...$ table placeholders, which
 * Tabellennamen.ReplaceTablenames swaps for the real table names.
 */
using System.Collections;
using System.Data;

using DAL.Common;
using DAL.Common.Collections;
using DAL.Common.DBAL;
using DAL.Common.Exceptions;
using DAL.Common.Util;
using DAL.Common.Interface;
using DAL.Common.DALEvents;

using DBAL;
using DBAL.SQL.Client;
using DBAL.SQL.Server;
using DBAL.Util;
using DAL.Warengruppe;
using DAL.Artikel.DBAL;

namespace DAL.Artikel.DBAL
{
	#region ArtikelViewDataAdapter
	public class ArtikelViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
		/// Maps each ArtikelViewListSortColumns value to the name of a column returned by the
		/// SELECT below.
		/// </summary>
		public static readonly SortedList ColumnNames;
		/// <summary>
		/// Maps each sort value to a column list that starts with the chosen column and continues
		/// with tie-breakers, so rows with equal primary values still come out in a fixed order.
		/// </summary>
		public static readonly SortedList SortColumns;

		/// <summary>
		/// Runs once, before the first instance is built, so SortColumns is already complete when
		/// the instance constructor passes it to the base.
		/// </summary>
		static ArtikelViewDataAdapter()
		{
			ColumnNames = new SortedList();
			SortColumns = new SortedList();

			ColumnNames[ArtikelViewListSortColumns.ArtikelNummer] = "Artikelnummer";
			ColumnNames[ArtikelViewListSortColumns.MatchCode] = "MatchCode";
			ColumnNames[ArtikelViewListSortColumns.Bezeichnung] = "Bezeichnung";
			ColumnNames[ArtikelViewListSortColumns.Verkaufspreis] = "Verkaufspreis";
			ColumnNames[ArtikelViewListSortColumns.Warengruppe] = "Warengruppe";
			ColumnNames[ArtikelViewListSortColumns.ArtikelCode] = "ArtikelCode";
			ColumnNames[ArtikelViewListSortColumns.ArtikelCodeNummer] = "ArtikelCodeNummer";
			ColumnNames[ArtikelViewListSortColumns.ArtikelCodeSize] = "ArtikelCodeSize";
			ColumnNames[ArtikelViewListSortColumns.ArtikelCodeColorit] = "ArtikelCodeColorit";

			SortColumns[ArtikelViewListSortColumns.ArtikelNummer] = "Artikelnummer, Bezeichnung, MatchCode, Warengruppe, ArtikelCode";
			SortColumns[ArtikelViewListSortColumns.MatchCode] = "MatchCode, Artikelnummer, Bezeichnung, Warengruppe, ArtikelCode";
			SortColumns[ArtikelViewListSortColumns.Bezeichnung] = "Bezeichnung, Artikelnummer, MatchCode, Warengruppe, ArtikelCode";
			// Sorting by price uses Warengruppe as its first tie-breaker instead of Artikelnummer,
			// so equally priced articles are grouped by Warengruppe before name.
			SortColumns[ArtikelViewListSortColumns.Verkaufspreis] = "Verkaufspreis, Warengruppe, Bezeichnung, MatchCode, ArtikelCode";
			SortColumns[ArtikelViewListSortColumns.Warengruppe] = "Warengruppe, Artikelnummer, MatchCode, Bezeichnung, ArtikelCode";
			SortColumns[ArtikelViewListSortColumns.ArtikelCode] = "ArtikelCode, Artikelnummer, Bezeichnung, MatchCode, Warengruppe";
			// The three derived ArtikelCode columns fall back to the full ArtikelCode first, then
			// the usual article columns.
			SortColumns[ArtikelViewListSortColumns.ArtikelCodeNummer] = "ArtikelCodeNummer, ArtikelCode, Artikelnummer, Bezeichnung, MatchCode, Warengruppe";
			SortColumns[ArtikelViewListSortColumns.ArtikelCodeSize] = "ArtikelCodeSize, ArtikelCode, Artikelnummer, Bezeichnung, MatchCode, Warengruppe";
			SortColumns[ArtikelViewListSortColumns.ArtikelCodeColorit] = "ArtikelCodeColorit, ArtikelCode, Artikelnummer, Bezeichnung, MatchCode, Warengruppe";
		}

		/// <summary>
		/// SortColumns is the static list above, so every instance shares the same sort
		/// definitions.
		/// </summary>
		public ArtikelViewDataAdapter( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( DbConnection, Tabellennamen.Artikel, SortColumns )
		{
			// Warengruppe is built from the joined constants row. STR(k.Nummer, 4) right-aligns
			// the number in four characters, so Nummer 12 with Wert "Stoffe" gives "  12 Stoffe".
			// ArtikelCode is cut at 1-based positions: characters 1–10 become ArtikelCodeNummer,
			// 11–15 ArtikelCodeSize and 16–20 ArtikelCodeColorit. Bestand sums all Lagermengen
			// rows of the article, and ISNULL turns the NULL sum of an article without stock rows
			// into 0. The inner join drops articles whose Warengruppe has no matching constants
			// row.
			da.SelectCommand.CommandText = "SELECT a.ID, a.Artikelnummer, a.MatchCode, a.Bezeichnung, a.Verkaufspreis, Warengruppe = STR(k.Nummer, 4) + ' ' + k.Wert, a.EinzelstueckVerwaltung, a.Aktiv, a.ArtikelCode, Substring(a.ArtikelCode,1,10) as ArtikelCodeNummer, Substring(a.ArtikelCode,11,5) as ArtikelCodeSize, Substring(a.ArtikelCode,16,5) as ArtikelCodeColorit, ISNULL((select sum(lm.bestand) from $LAGERMENGEN$ as lm where lm.ArtikelID = a.ID), 0) as Bestand FROM $ARTIKEL$ As a, $KONSTANTEN$ AS k WHERE a.ID <> '{00000000-0000-0000-0000-000000000000}' AND Gelöscht = 0 AND Warengruppe = k.ID";
			// Must run after the text is assigned, because it rewrites the stored text with the
			// real table names.
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames( da.SelectCommand.CommandText );
		}
	}
	#endregion ArtikelViewDataAdapter

	#region ArtikelBatchnummerViewDataAdapter
	public class ArtikelBatchnummerViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
		/// ColumnNames holds display text here: the ErstelltAm entry contains a space, so it is not
		/// the SQL column name.
		/// </summary>
		public static readonly SortedList ColumnNames;
		public static readonly SortedList SortColumns;

		/// <summary>
		/// Fills both tables once before any instance exists, for the same reason as the article
		/// adapter.
		/// </summary>
		static ArtikelBatchnummerViewDataAdapter()
		{
			ColumnNames = new SortedList();
			SortColumns = new SortedList();

			ColumnNames[ArtikelBatchnummerViewListSortColumns.Batchnummer] = "Batchnummer";
			ColumnNames[ArtikelBatchnummerViewListSortColumns.ArtikelNummer] = "Artikelnummer";
			ColumnNames[ArtikelBatchnummerViewListSortColumns.MatchCode] = "MatchCode";
			ColumnNames[ArtikelBatchnummerViewListSortColumns.Bezeichnung] = "Bezeichnung";
			ColumnNames[ArtikelBatchnummerViewListSortColumns.ErstelltAm] = "Erstellt am";

			SortColumns[ArtikelBatchnummerViewListSortColumns.Batchnummer] = "Batchnummer, Artikelnummer, Bezeichnung, MatchCode, ErstelltAm";
			SortColumns[ArtikelBatchnummerViewListSortColumns.ArtikelNummer] = "Artikelnummer, Bezeichnung, MatchCode, Batchnummer, ErstelltAm";
			SortColumns[ArtikelBatchnummerViewListSortColumns.MatchCode] = "MatchCode, Artikelnummer, Bezeichnung, Batchnummer, ErstelltAm";
			SortColumns[ArtikelBatchnummerViewListSortColumns.Bezeichnung] = "Bezeichnung, Artikelnummer, MatchCode, Batchnummer, ErstelltAm";
			// Sorting by creation time uses Batchnummer as its first tie-breaker.
			SortColumns[ArtikelBatchnummerViewListSortColumns.ErstelltAm] = "ErstelltAm, Batchnummer, Artikelnummer, Bezeichnung, MatchCode";
		}

		public ArtikelBatchnummerViewDataAdapter( IDbConnection DbConnection, Tabellennamen Tabellennamen ) : base( DbConnection, Tabellennamen.Artikel, SortColumns )
		{
			// Reads the batch columns directly from the batch table, with no join.
			da.SelectCommand.CommandText = "SELECT abn.ID, abn.Batchnummer, abn.Artikelnummer, abn.MatchCode, abn.Bezeichnung, abn.ErstelltAm FROM $ARTIKELBATCHNUMMER$ As abn WHERE abn.ID <> '{00000000-0000-0000-0000-000000000000}'";
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames( da.SelectCommand.CommandText );
		}
	}
	#endregion ArtikelBatchnummerViewDataAdapter
}
