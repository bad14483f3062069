/*
 * Supplies the list view of purchase conditions for one supplier at a time. A static constructor
 * fills two SortedLists keyed by EinkaufskonditionViewListSortColumns: display column names and
 * the ORDER BY text for each sort choice, the latter passed to the base class. The instance
 * constructor builds a T-SQL batch that first resolves a supplier address ID, then lists that
 * supplier's conditions joined with article and constant data.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;

using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

namespace DAL.Einkaufskondition.DBAL
{
    public class EinkaufskonditionViewDataAdapter : DALItemViewDataAdapter
    {
        public static readonly SortedList ColumnNames;
        public static readonly SortedList SortColumns;

        static EinkaufskonditionViewDataAdapter()
        {
            ColumnNames = new SortedList();
	        SortColumns = new SortedList();
            ColumnNames[EinkaufskonditionViewListSortColumns.Preisliste] = "Preisliste";
            ColumnNames[EinkaufskonditionViewListSortColumns.Warengruppe] = "Warengruppe";
            ColumnNames[EinkaufskonditionViewListSortColumns.Artikelnummer] = "Artikelnummer";
            ColumnNames[EinkaufskonditionViewListSortColumns.Artikelbezeichnung] = "Artikelbezeichnung";
            ColumnNames[EinkaufskonditionViewListSortColumns.Artikelcode] = "Artikelcode";

            // Each sort choice puts its own column first and the others after it as tie-breakers,
            // e.g. Warengruppe sorts by Warengruppe, Preisliste, Artikelnummer,
            // Artikelbezeichnung.
            SortColumns[EinkaufskonditionViewListSortColumns.Preisliste] = "Preisliste, Warengruppe, Artikelnummer, Artikelbezeichnung";
            SortColumns[EinkaufskonditionViewListSortColumns.Warengruppe] = "Warengruppe, Preisliste, Artikelnummer, Artikelbezeichnung";
            SortColumns[EinkaufskonditionViewListSortColumns.Artikelnummer] = "Artikelnummer, Preisliste, Warengruppe, Artikelbezeichnung";
            SortColumns[EinkaufskonditionViewListSortColumns.Artikelbezeichnung] = "Artikelbezeichnung, Preisliste, Warengruppe, Artikelnummer";
            SortColumns[EinkaufskonditionViewListSortColumns.Artikelcode] = "Artikelcode, Preisliste, Warengruppe, Artikelbezeichnung";
        }

        /// <summary>
        /// The batch picks one supplier: 'fix' takes the address whose Nummer equals the given
        /// number, 'next' the lowest greater one, 'previous' the highest smaller one. Only
        /// addresses with Gelöscht = 0 that have at least one condition row qualify.
        /// </summary>
        public EinkaufskonditionViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen, Int32 Lieferantennummer, FetchDirection FetchDir): 
            base(DbConnection, Tabellennamen.Einkaufskonditionen, SortColumns)
        {

            // If no supplier is found, next wraps to the lowest positive number and previous to
            // the highest below 2147483647, the Int32 maximum. 'fix' has no fallback, so
            // LieferantID = NULL matches nothing and the list is empty. STR(Nummer, 4)
            // right-aligns to four characters: Nummer 7 with Wert Holz gives "   7 Holz".
            da.SelectCommand.CommandText =
                "DECLARE @KontatktID uniqueidentifier\n" +
                "IF '$FETCHDIR$' = 'fix' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $EINKAUFSKONDITIONEN$ as ek where a.Nummer = $KONTAKTNUMMER$ and ek.LieferantID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                "IF '$FETCHDIR$' = 'next' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $EINKAUFSKONDITIONEN$ as ek where a.Nummer > $KONTAKTNUMMER$ and ek.LieferantID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                "IF '$FETCHDIR$' = 'previous' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $EINKAUFSKONDITIONEN$ as ek where a.Nummer < $KONTAKTNUMMER$ and ek.LieferantID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
                "IF(@KontatktID IS NULL OR @KontatktID = '{00000000-0000-0000-0000-000000000000}')\n" +
                "BEGIN\n" +
                	"\tIF '$FETCHDIR$' = 'next' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $EINKAUFSKONDITIONEN$ as ek where a.Nummer > 0 and ek.LieferantID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
                	"\tIF '$FETCHDIR$' = 'previous' BEGIN SET @KontatktID = (select TOP 1 a.ID from $ADRESSEN$ as a, $EINKAUFSKONDITIONEN$ as ek where a.Nummer < 2147483647 and ek.LieferantID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
                "END\n" +
            	"SELECT " +
            	"$EINKAUFSKONDITIONEN$.ID, KonstantePreisliste.Bezeichnung as Preisliste, " +
            	"Warengruppe = STR(KonstanteWarengruppe.Nummer, 4) + ' ' + KonstanteWarengruppe.Wert, " +
            	"Artikel.Artikelnummer as Artikelnummer, Artikel.Bezeichnung as Artikelbezeichnung, Artikel.Artikelcode as Artikelcode\n" +
            	"FROM $EINKAUFSKONDITIONEN$, $ARTIKEL$ as Artikel, $KONSTANTEN$ as KonstantePreisliste, $KONSTANTEN$ as KonstanteWarengruppe\n" +
            	"WHERE ArtikelID = Artikel.ID AND PreislisteID = KonstantePreisliste.ID AND WarengruppeID = KonstanteWarengruppe.ID AND LieferantID = @KontatktID";

            // Number and direction are pasted in as text, not parameters, so each instance is tied
            // to one position; 1005 with next yields a.Nummer > 1005.
            da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$KONTAKTNUMMER$", Lieferantennummer.ToString());
            // A direction whose name matches none of 'fix', 'next' or 'previous' leaves the
            // supplier ID NULL and the list empty.
            da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FETCHDIR$", FetchDir.ToString());
            da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);

        }

    }

}
