/*
 * Builds the SQL commands for invoice addresses (Rechnungsanschrift) and reads a contact's UID
 * number. GetUIDNummerCommand runs one scalar query per call against the contact extra-data table.
 * RechnungsanschriftDataAdapter loads its two fetch queries from embedded SQL resources and ties
 * its insert, update and delete parameters to row columns. It also maps the three result sets of a
 * fetch to the Rechnungsanschrift, Kunde and Anschrift tables, and callers choose a query with one
 * of the SetupFetch overloads before filling. RechnungsanschriftViewDataAdapter supplies the list
 * query and sort orders for the address list, and all SQL text passes through
 * Tabellennamen.ReplaceTablenames before use.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Reflection;


using DAL.Common;
using DAL.Common.DBAL;

using DBAL.SQL.Client;

namespace DAL.Rechnungsanschrift.DBAL
{
	/// <summary>
	/// Reads the UID number of a contact
	/// </summary>
	public class GetUIDNummerCommand : global::DBAL.SQL.Client.SqlCommand
	{
		/// <summary>
		/// Connection and query are fixed here and only the contact ID changes between calls, so
		/// one instance can be reused.
		/// </summary>
		public GetUIDNummerCommand (IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			Connection	= DbConnection;
			CommandText = "select UID_NR from $KUNDENZUSATZDATEN$ where KontaktID = @KontaktID";
			CommandText	= Tabellennamen.ReplaceTablenames (CommandText);
		}

		/// <summary>
		/// Returns the UID number for the contact, or an empty string when the result is null or
		/// anything throws, so an empty string stands for both a missing value and a failed query.
		/// </summary>
		public string GetUIDNummer  (Guid ID)
		{
			try
			{
				// Clearing first keeps repeated calls from piling up @KontaktID parameters.
				Parameters.Clear ();
				Parameters.Add	 (new SqlParameter("@KontaktID",	ID));
				object Value =	 ExecuteScalar();
				// A result that is not a string, such as DBNull, makes the cast throw, and the
				// catch below also turns that into an empty string.
				return Value == null ? "" : (string)Value;
			}
			catch	(Exception )
			{
				return "";
			}
		}
	}

	/// <summary>
	/// Zusammenfassung für RechnungsanschriftDataAdapter.
	/// </summary>
	public class RechnungsanschriftDataAdapter : DataAdapterBase
	{
		/// <summary>
		/// Query text for the number-and-direction fetch, loaded from an embedded resource in the
		/// constructor; sqlFetchID holds the fetch-by-ID query.
		/// </summary>
		string sqlFetch   = "";
		string sqlFetchID = "";

		public RechnungsanschriftDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base (DbConnection)
		{
			// Both resource names are built from the executing assembly's name, so the .sql files
			// must be embedded under that prefix; a missing resource yields a null stream and the
			// StreamReader constructor throws.
			Assembly Assembly	= Assembly.GetExecutingAssembly ();
			string SqlResourcesName = Assembly.GetName().Name + ".SqlScripts.Rechnungsanschrift.Fetch.sql";
			sqlFetch			= new StreamReader (Assembly.GetManifestResourceStream(SqlResourcesName), Encoding.Default).ReadToEnd();
			sqlFetch			= Tabellennamen.ReplaceTablenames (sqlFetch);

			SqlResourcesName	= Assembly.GetName().Name + ".SqlScripts.Rechnungsanschrift.FetchID.sql";
			sqlFetchID			= new StreamReader (Assembly.GetManifestResourceStream(SqlResourcesName), Encoding.Default).ReadToEnd();
			sqlFetchID			= Tabellennamen.ReplaceTablenames (sqlFetchID);

			// setup the standard DataAdapter operations
			this.SelectCommand.CommandText			= sqlFetch;
			// SetupFetch(Guid) replaces the text set just above with sqlFetchID and binds
			// Guid.Empty, so the adapter starts in fetch-by-ID mode.
			this.SetupFetch (Guid.Empty);

			this.InsertCommand.CommandText	= "INSERT INTO $RECHNUNGSANSCHRIFTEN$" +
				"(ID, KundenID, AnschriftID, Anrede, Zuname, Vorname, Name2, Name3, Strasse, Land, PLZ, Ort, UID_NR)" +
				" VALUES (@ID, @KundenID, @AnschriftID, @Anrede, @Zuname, @Vorname, @Name2, @Name3, @Strasse, @Land, @PLZ, @Ort, @UID_NR)";
			// The last argument ties each parameter to the same-named column of the row; the sizes
			// give the text widths, e.g. 3 for Land, 8 for PLZ and 15 for UID_NR.
			this.InsertCommand.Parameters.Add (new SqlParameter("@ID",				SqlDbType.UniqueIdentifier,	16,	"ID"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@KundenID",		SqlDbType.UniqueIdentifier,	16,	"KundenID"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@AnschriftID",		SqlDbType.UniqueIdentifier,	16,	"AnschriftID"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Anrede",			SqlDbType.NVarChar,			35,	"Anrede"));
            this.InsertCommand.Parameters.Add (new SqlParameter("@Zuname",			SqlDbType.NVarChar,			35,	"Zuname"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Vorname",			SqlDbType.NVarChar,			35,	"Vorname"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Name2",			SqlDbType.NVarChar,			35,	"Name2"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Name3",			SqlDbType.NVarChar,			35,	"Name3"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Strasse",			SqlDbType.NVarChar,			35,	"Strasse"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Land",			SqlDbType.NVarChar,			3,	"Land"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@PLZ",				SqlDbType.NVarChar,			8,	"PLZ"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@Ort",				SqlDbType.NVarChar,			30,	"Ort"));
			this.InsertCommand.Parameters.Add (new SqlParameter("@UID_NR",			SqlDbType.NVarChar,			15,	"UID_NR"));


			// ID is both assigned and used as the key, so the statement rewrites every column of
			// the row with that ID while the key keeps its value.
			this.UpdateCommand.CommandText	= "UPDATE $RECHNUNGSANSCHRIFTEN$ SET " +
				"ID = @ID, KundenID = @KundenID, AnschriftID = @AnschriftID, Anrede = @Anrede, Zuname = @Zuname, " +
				"Vorname = @Vorname, Name2 = @Name2, Name3 = @Name3, Strasse = @Strasse, Land = @Land, PLZ = @PLZ, " +
				"Ort = @Ort, UID_NR = @UID_NR " +
				"WHERE (ID = @ID)";
			this.UpdateCommand.Parameters.Add (new SqlParameter("@ID",				SqlDbType.UniqueIdentifier,	16,	"ID"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@KundenID",		SqlDbType.UniqueIdentifier,	16,	"KundenID"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@AnschriftID",		SqlDbType.UniqueIdentifier,	16,	"AnschriftID"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Anrede",			SqlDbType.NVarChar,			35,	"Anrede"));
            this.UpdateCommand.Parameters.Add (new SqlParameter("@Zuname",			SqlDbType.NVarChar,			35,	"Zuname"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Vorname",			SqlDbType.NVarChar,			35,	"Vorname"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Name2",			SqlDbType.NVarChar,			35,	"Name2"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Name3",			SqlDbType.NVarChar,			35,	"Name3"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Strasse",			SqlDbType.NVarChar,			35,	"Strasse"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Land",			SqlDbType.NVarChar,			3,	"Land"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@PLZ",				SqlDbType.NVarChar,			8,	"PLZ"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@Ort",				SqlDbType.NVarChar,			30,	"Ort"));
			this.UpdateCommand.Parameters.Add (new SqlParameter("@UID_NR",			SqlDbType.NVarChar,			15,	"UID_NR"));

			this.DeleteCommand.CommandText	= "DELETE FROM $RECHNUNGSANSCHRIFTEN$ WHERE (ID = @ID)";
			this.DeleteCommand.Parameters.Add (new SqlParameter("@ID",				SqlDbType.UniqueIdentifier,	16,	"ID"));

			this.InsertCommand.CommandText	= Tabellennamen.ReplaceTablenames (this.InsertCommand.CommandText);
			this.UpdateCommand.CommandText	= Tabellennamen.ReplaceTablenames (this.UpdateCommand.CommandText);
			this.DeleteCommand.CommandText	= Tabellennamen.ReplaceTablenames (this.DeleteCommand.CommandText);

			// Successive result sets of one fill are named Table, Table1 and Table2, so the fetch
			// scripts must return the address, then the customer, then the Anschrift row; Refresh
			// reads row 0 of Kunde and Anschrift by these names.
			_DbDataAdapter.
				TableMappings.Add (new DataTableMapping ("Table",  "Rechnungsanschrift"));
			_DbDataAdapter.
				TableMappings.Add (new DataTableMapping ("Table1", "Kunde"));
			_DbDataAdapter.
				TableMappings.Add (new DataTableMapping ("Table2", "Anschrift"));
		}

		/// <summary>
		/// Used by Refresh(Guid) before Fill. Clearing first means switching between the overloads
		/// never leaves the other overload's parameters bound.
		/// </summary>
		public void SetupFetch (Guid RechnungsanschriftID)
		{
			SelectCommand.Parameters.Clear();
			SelectCommand.CommandText = sqlFetchID;
			SelectCommand.Parameters.Add (new SqlParameter ("@RechnungsanschriftID", RechnungsanschriftID));
		}

		/// <summary>
		/// Refresh(FetchDirection) passes the current item's customer number, or 0 when no item is
		/// loaded; the direction reaches the SQL as the enum member's name.
		/// </summary>
		public void SetupFetch (int Anschriftnummer, FetchDirection Fetch)
		{
			SelectCommand.Parameters.Clear();
			SelectCommand.CommandText = sqlFetch;
			SelectCommand.Parameters.Add (new SqlParameter ("@RechnungsanschriftNr", Anschriftnummer));
			SelectCommand.Parameters.Add (new SqlParameter ("@FetchDirection", Fetch.ToString()));
		}
	}

	/// <summary>
	/// Contains the SQL-Statments required to lookup an RechnungsanschriftView entity
	/// </summary>
	public class RechnungsanschriftViewDataAdapter : DALItemViewDataAdapter
	{
		/// <summary>
		/// Column names of the view list, keyed by sort column
		/// </summary>
		public static readonly SortedList ColumnNames;
		/// <summary>
		/// ORDER BY lists keyed by the same enum. Each list starts with the chosen column and
		/// continues with tie-breakers, e.g. PLZ sorts equal postcodes by Ort, then Strasse.
		/// </summary>
		public static readonly SortedList SortColumns;

		static RechnungsanschriftViewDataAdapter()
		{
			ColumnNames	= new SortedList ();
			SortColumns = new SortedList ();
			ColumnNames[RechnungsanschriftViewListSortColumns.KontaktNummer]= "Kontaktnummer";
			ColumnNames[RechnungsanschriftViewListSortColumns.PLZ]	= "PLZ";
			ColumnNames[RechnungsanschriftViewListSortColumns.Ort]	= "Ort";
			ColumnNames[RechnungsanschriftViewListSortColumns.Zuname]	= "Zuname";
			ColumnNames[RechnungsanschriftViewListSortColumns.Vorname]	= "Vorname";

			SortColumns[RechnungsanschriftViewListSortColumns.KontaktNummer]= "Kontaktnummer, Zuname, Vorname, Strasse, Land, PLZ, Ort";
			SortColumns[RechnungsanschriftViewListSortColumns.PLZ]		= "PLZ, Ort, Strasse, Land, Kontaktnummer, Zuname, Vorname";
			SortColumns[RechnungsanschriftViewListSortColumns.Ort]		= "Ort, PLZ, Strasse, Land, Kontaktnummer, Zuname, Vorname";
			SortColumns[RechnungsanschriftViewListSortColumns.Zuname]	= "Zuname, Vorname, Kontaktnummer, Strasse, Land, PLZ, Ort";
			SortColumns[RechnungsanschriftViewListSortColumns.Vorname]	= "Vorname, Zuname, Kontaktnummer, Strasse, Land, PLZ, Ort";
		}

		/// <summary>
		/// The list query joins the address table twice: k supplies the customer number through
		/// KundenID and a supplies the address number through AnschriftID. Rows whose references
		/// find no match are left out, and Kontaktnummer is the column RechnungsanschriftViewList
		/// filters on.
		/// </summary>
		public RechnungsanschriftViewDataAdapter (IDbConnection DbConnection, Tabellennamen Tabellennamen) : base (DbConnection, Tabellennamen.Rechnungsanschriften, SortColumns)
		{
			da.SelectCommand.CommandText = 
				"SELECT r.ID, k.Nummer as Kontaktnummer, a.Nummer as Anschriftnummer, r.Zuname, r.Vorname, r.Strasse, r.Land, r.PLZ, r.Ort, r.UID_NR, k.ID as KontaktID, a.ID as AnschriftID " +
				"FROM $RECHNUNGSANSCHRIFTEN$ as r, $ADRESSEN$ as k, $ADRESSEN$ as a WHERE k.ID = r.KundenID AND a.ID = r.AnschriftID";
			da.SelectCommand.CommandText = Tabellennamen.ReplaceTablenames (da.SelectCommand.CommandText);
		}
	}
}
