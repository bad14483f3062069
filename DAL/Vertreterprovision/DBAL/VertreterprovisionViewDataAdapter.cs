/*
 * Builds the list view of one representative's commission rows with a hand-written T-SQL batch.
 * Static tables map each sort key to a display column name and to an ORDER BY column list, and the
 * sort list is handed to the base class. The constructor fills in the contact number and fetch
 * direction as text, then resolves table placeholders through Tabellennamen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Vertreterprovision.DBAL
{
	public class VertreterprovisionViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
		/// Both lists are keyed by the enum values, which SortedList keeps ordered by their
		/// underlying numbers.
		/// </summary>
		public static readonly SortedList ColumnNames;
		public static readonly SortedList SortColumns;
		
		static VertreterprovisionViewDataAdapter()
		{
			ColumnNames = new SortedList();
			SortColumns = new SortedList();
			
			ColumnNames[VertreterprovisionViewListSortColumns.Kunde] = "Kunde";
			ColumnNames[VertreterprovisionViewListSortColumns.Preisliste] = "Preisliste";
			ColumnNames[VertreterprovisionViewListSortColumns.Warengruppe] = "Warengruppe";
			ColumnNames[VertreterprovisionViewListSortColumns.Artikelnummer] = "Artikelnummer";
			ColumnNames[VertreterprovisionViewListSortColumns.Artikelbezeichnung] = "Artikelbezeichnung";
			ColumnNames[VertreterprovisionViewListSortColumns.Artikelcode] = "Artikelcode";

			// Each list starts with the chosen column and adds the others as tie-breakers;
			// choosing Warengruppe sorts by Warengruppe, then Preisliste, Artikelnummer,
			// Artikelbezeichnung and Kunde.
			SortColumns[VertreterprovisionViewListSortColumns.Kunde] = "Kunde, Preisliste, Warengruppe, Artikelnummer, Artikelbezeichnung";
			SortColumns[VertreterprovisionViewListSortColumns.Preisliste] = "Preisliste, Warengruppe, Artikelnummer, Artikelbezeichnung, Kunde";
			SortColumns[VertreterprovisionViewListSortColumns.Warengruppe] = "Warengruppe, Preisliste, Artikelnummer, Artikelbezeichnung, Kunde";
			SortColumns[VertreterprovisionViewListSortColumns.Artikelnummer] = "Artikelnummer, Preisliste, Warengruppe, Artikelbezeichnung, Kunde";
			SortColumns[VertreterprovisionViewListSortColumns.Artikelbezeichnung] = "Artikelbezeichnung, Preisliste, Warengruppe, Artikelnummer, Kunde";
			SortColumns[VertreterprovisionViewListSortColumns.Artikelcode] = "Artikelcode, Preisliste, Warengruppe, Artikelbezeichnung, Kunde";
		}

		public VertreterprovisionViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen, int Vertreternummer, FetchDirection FetchDir)
					: base(DbConnection, Tabellennamen.Vertreterprovisionen, SortColumns)
		{
			// The batch first picks @VertreterID among undeleted addresses that have commission
			// rows. With number 120 and such addresses 100, 150 and 200, 'next' picks 150 and
			// 'previous' picks 100, while 'fix' needs exactly 120. If nothing is found, 'next'
			// wraps to the lowest number above 0 and 'previous' to the highest below 2147483647;
			// 'fix' has no fallback, so @VertreterID stays NULL and no row matches. STR(wg.Nummer,
			// 4) pads the group number to four characters, so 7 shows as three spaces, then "7",
			// then a space and the group text. The joins are inner, so rows lacking any joined
			// record are left out.
			da.SelectCommand.CommandText =
			"DECLARE @VertreterID uniqueidentifier\n" +
			
			"IF '$FETCHDIR$' = 'fix' BEGIN SET @VertreterID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERTRETERPROVISIONEN$ as vp where a.Nummer = $KONTAKTNUMMER$ and vp.VertreterID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
			"IF '$FETCHDIR$' = 'next' BEGIN SET @VertreterID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERTRETERPROVISIONEN$ as vp where a.Nummer > $KONTAKTNUMMER$ and vp.VertreterID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
			"IF '$FETCHDIR$' = 'previous' BEGIN SET @VertreterID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERTRETERPROVISIONEN$ as vp where a.Nummer < $KONTAKTNUMMER$ and vp.VertreterID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
			
			"IF(@VertreterID IS NULL OR @VertreterID = '{00000000-0000-0000-0000-000000000000}')\n" +
			"BEGIN\n" +
			"	IF '$FETCHDIR$' = 'next' BEGIN SET @VertreterID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERTRETERPROVISIONEN$ as vp where a.Nummer > 0 and vp.VertreterID = a.ID and a.Gelöscht = 0 order by a.Nummer ASC) END\n" +
			"	IF '$FETCHDIR$' = 'previous' BEGIN SET @VertreterID = (select TOP 1 a.ID from $ADRESSEN$ as a, $VERTRETERPROVISIONEN$ as vp where a.Nummer < 2147483647 and vp.VertreterID = a.ID and a.Gelöscht = 0 order by a.Nummer DESC) END\n" +
			"END\n" +

			"SELECT v.ID, pl.Bezeichnung as Preisliste, Warengruppe = STR(wg.Nummer, 4) + ' ' + wg.Wert, a.Artikelnummer as Artikelnummer, a.Bezeichnung as Artikelbezeichnung, a.Artikelcode as Artikelcode, Kunde = ak.Zuname + ' ' + ak.Vorname\n" +
			"FROM $VERTRETERPROVISIONEN$ as v, $ADRESSEN$ as ak, $ARTIKEL$ as a, $KONSTANTEN$ as pl, $KONSTANTEN$ as wg\n" +
			"WHERE ArtikelID = a.ID AND PreislisteID = pl.ID AND WarengruppeID = wg.ID AND KundeID = ak.ID AND v.VertreterID = @VertreterID";

			// The number and direction are pasted into the SQL as text; the direction tests above
			// match only when the enum member name spells fix, next or previous.
			da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$KONTAKTNUMMER$", Vertreternummer.ToString());
			da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$FETCHDIR$", FetchDir.ToString());
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);

		}
	}
}
