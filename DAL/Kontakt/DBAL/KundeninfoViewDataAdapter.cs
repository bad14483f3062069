/*
 * Builds the select command that lists one customer's invoice positions from the Kundeninfo table.
 * The rows are joined with order type, invoice type and article code and restricted to invoices
 * dated from the global start date onward. A static table supplies the sort orders passed to the
 * base adapter.
 */
using System;
using System.Collections;
using System.Data;
using DBAL.SQL.Client;

namespace DAL.Kontakt.DBAL
{
	/// <summary>
	/// Der DataAdapter für die Datenbankinteraktionen der Klasse View 
	/// (KundeninfoView)
	/// </summary>
	public class KundeninfoViewDataAdapter : DAL.Common.DBAL.DALItemViewDataAdapter
	{
		/// <summary>SQL-Sortieranweisung, welche für die entsprechenden Sortierkriterien sorgen.</summary>
		protected static readonly System.Collections.SortedList SortColumns;
		/// <summary>Zuordnung zwischen Sortierkriterien und SQL-Spaltennamen.</summary>
		public static readonly System.Collections.SortedList ColumnNames;
		/// <summary>
		/// Indexer assignment overwrites an existing key instead of throwing as Add does. Except
		/// for Bezeichnung, each sort list ends with Rechnungsnummer, Lieferscheinnummer and
		/// Positionsnummer as tie-breakers.
		/// </summary>
		static KundeninfoViewDataAdapter()
		{
			SortColumns = new SortedList();
			ColumnNames = new SortedList();
			ColumnNames[KundeninfoViewListSortColumns.Bezeichnung] = "Bezeichnung";
			ColumnNames[KundeninfoViewListSortColumns.Menge] = "Menge";
			ColumnNames[KundeninfoViewListSortColumns.Positionswert] = "Positionswert";
			ColumnNames[KundeninfoViewListSortColumns.Preis] = "Einzelpreis";
			ColumnNames[KundeninfoViewListSortColumns.Rechnungsdatum] = "Rechnungsdatum";
			ColumnNames[KundeninfoViewListSortColumns.Rechnungsnummer] = "Rechnungsnummer";
			ColumnNames[KundeninfoViewListSortColumns.Währung] = "Währung";
			SortColumns[KundeninfoViewListSortColumns.Bezeichnung] = "Bezeichnung";
			SortColumns[KundeninfoViewListSortColumns.Menge] = "Menge, Rechnungsnummer, Lieferscheinnummer, Positionsnummer";
			SortColumns[KundeninfoViewListSortColumns.Positionswert] = "Positionswert, Rechnungsnummer, Lieferscheinnummer, Positionsnummer";
			SortColumns[KundeninfoViewListSortColumns.Preis] = "Einzelpreis, Rechnungsnummer, Lieferscheinnummer, Positionsnummer";
			// Sorts the newest invoice dates and highest invoice numbers first, while delivery
			// note and position stay ascending.
			SortColumns[KundeninfoViewListSortColumns.Rechnungsdatum] = "Rechnungsdatum DESC, Rechnungsnummer DESC, Lieferscheinnummer, Positionsnummer";
			SortColumns[KundeninfoViewListSortColumns.Rechnungsnummer] = "Rechnungsnummer, Lieferscheinnummer, Positionsnummer";
			SortColumns[KundeninfoViewListSortColumns.Währung] = "Währung, Rechnungsnummer, Lieferscheinnummer, Positionsnummer";
		}

		/// <summary>Der Konstruktor ist für die in Stammdaten.Kunden in OrganisationID erklärt worden.</summary>
		/// <param name="DbConnection">Die <see cref="IDbConnection"/> zur Datenbank als Parameter.</param>
        /// <param name="Tabellennamen">Layoutabhängige Verweise auf Tabellennamen</param>
		public KundeninfoViewDataAdapter( IDbConnection DbConnection, Common.Tabellennamen Tabellennamen, Guid KundeID)  : 
            base (DbConnection, Tabellennamen.Kundeninfo, SortColumns) 
		{
			// The constant joins also check Kennung, so an ID only matches constants of type
			// 'AUFTRAGART' or 'RECH_ART', and the article join ignores deleted articles. All joins
			// are left outer, so positions without a matching constant or article still appear
			// with NULL in those columns.
			da.SelectCommand.CommandText =
                "SELECT kdinfo.*" +
                ", aufart.Nummer as aufartNummer" +
                ", aufart.Wert as Auftragsbezeichnung" +
                ",rechart.Nummer as RechnungsartNummer" +
                ", rechart.Bezeichnung as Rechnungsartbezeichnung" +
                ", artik.Artikelcode as Artikelcode " +
                "FROM $KUNDENINFO$ kdinfo " +
                "LEFT OUTER JOIN $KONSTANTEN$ aufart " +
                "ON aufart.Kennung = 'AUFTRAGART' " +
                "AND kdinfo.Auftragsart = aufart.ID " +
                "LEFT OUTER JOIN $KONSTANTEN$ rechart " +
                "ON rechart.Kennung = 'RECH_ART' " +
                "AND kdinfo.Rechnungsart = rechart.ID " +
                "LEFT OUTER JOIN $ARTIKEL$ artik " +
                "ON kdinfo.artikelnummer = artik.artikelnummer " +
                "and artik.gelöscht = 0 " +
                "WHERE KundenID = '$KUNDENID$' " +
				"AND kdinfo.Rechnungsdatum >= @AbDatum";
			// The Guid is written into the quoted text in its standard hyphenated form, which
			// contains only hexadecimal digits and hyphens.
			da.SelectCommand.CommandText = da.SelectCommand.CommandText.Replace("$KUNDENID$", KundeID.ToString());
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);

			// @AbDatum is filled from Stammdaten.Datenbegrenzung.Datum.Ab at construction time, so
			// positions with an earlier Rechnungsdatum are left out.
			da.SelectCommand.Parameters.Add(new SqlParameter("@AbDatum", Stammdaten.Datenbegrenzung.Datum.Ab));
		}
	}
}
