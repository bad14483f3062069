/*
 * Sets up the list adapter for Berechtigungen, whose select joins each entry to its contact's
 * address and to the constant describing its role. The static lists map the sort key Benutzername
 * to its column name, and SortColumns is handed to the base class.
 */
using System.Data;
using System.Collections;
using DAL.Common;
using DAL.Common.DBAL;

namespace DAL.Berechtigung.DBAL
{
	public class BerechtigungViewDataAdapter : DALItemViewDataAdapter
	{
		#region static
		public static readonly SortedList ColumnNames;
		public static readonly SortedList SortColumns;

		static BerechtigungViewDataAdapter()
		{
			ColumnNames = new SortedList();
			ColumnNames.Add(BerechtigungViewListSortColumns.Benutzername, "Benutzername");
			SortColumns = new SortedList();
			SortColumns.Add(BerechtigungViewListSortColumns.Benutzername, "Benutzername");
		}
		#endregion
		public BerechtigungViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) :
			base(DbConnection, Tabellennamen.Berechtigungen, SortColumns)
		{
			// The joins are written as WHERE conditions, so an entry without a matching address,
			// or without a BROLLE constant whose Wert equals its Benutzerrolle, is left out of the
			// list.
			da.SelectCommand.CommandText =
				"SELECT $BERECHTIGUNGEN$.ID, Benutzername, Benutzerrolle, Rollenbezeichnung = Konstanten.Bezeichnung, Kontakt = AdresseKontakt.Zuname + ' ' + AdresseKontakt.Vorname " +
				"FROM $BERECHTIGUNGEN$, $ADRESSEN$ as AdresseKontakt, $KONSTANTEN$ as Konstanten " +
				"WHERE AdresseKontakt.ID = Kontakt AND Konstanten.Kennung = 'BROLLE' AND Konstanten.Wert = Benutzerrolle" ;
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames(da.SelectCommand.CommandText);
		}
	}
}
