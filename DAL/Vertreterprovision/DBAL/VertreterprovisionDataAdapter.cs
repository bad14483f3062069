/*
 * Sets up the SQL commands that read and write representative commission rows. The constructor
 * loads two select scripts from embedded resources, writes insert, update and delete statements
 * with $…$ table placeholders, then resolves every placeholder through Tabellennamen and maps the
 * returned result sets to named tables. The three SetupFetch overloads choose which select command
 * becomes SelectCommand and refill its parameters, so one is called before each fill; the
 * constructor calls the ID overload with Guid.Empty so a select command is set from the start.
 * Insert, update and delete bind their parameters to row columns of the same name.
 */
using System;
using System.Data.Common;
using System.Data;
using DBAL.SQL.Client;
using DAL.Common;
using DAL.Common.DBAL;
using System.IO;
using System.Reflection;
using System.Text;

namespace DAL.Vertreterprovision.DBAL
{
	/// <summary>
	/// Holds two prepared select commands and swaps the inherited SelectCommand between them; the
	/// inherited insert, update and delete commands are filled in once by the constructor.
	/// </summary>
	public class VertreterprovisionDataAdapter : DataAdapterBase
	{
		//declare sql commands here
		IDbCommand SelectCommandFetch;
		/// <summary>
		/// Serves only the date-based SetupFetch; SelectCommandFetch above is shared by the ID and
		/// navigation overloads, so both keep their own text and only their parameters change per
		/// call.
		/// </summary>
		IDbCommand SelectCommandAktuell;

		/// <summary>
		/// The order of steps matters: every CommandText is assigned first and placeholder
		/// replacement runs afterwards, so a command text set after the replacement block would
		/// keep its $…$ table placeholders.
		/// </summary>
		public VertreterprovisionDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen) : base(DbConnection)
		{
			//setup of the sqlcommands
			SelectCommandFetch = new SqlCommand();
			SelectCommandFetch.Connection = DbConnection;
			// The script is read from an embedded resource and decoded with Encoding.Default, so
			// any non-ASCII characters in it depend on that encoding; if the resource name is not
			// embedded, the stream is null and the StreamReader constructor throws.
			SelectCommandFetch.CommandText =
					new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Stammdaten.SqlScripts.Vertreterprovision.Fetch.sql"),
									 Encoding.Default).ReadToEnd();

			SelectCommandAktuell = new SqlCommand();
			SelectCommandAktuell.Connection = DbConnection;
			SelectCommandAktuell.CommandText =
					new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Stammdaten.SqlScripts.Vertreterprovision.FetchAktuelle.sql"),
					                 Encoding.Default).ReadToEnd();
			
			// Gives SelectCommand a value and a full parameter set before any caller picks a
			// fetch; the placeholders in SelectCommandFetch are replaced later on the same object,
			// so this early assignment still sees the final text.
			this.SetupFetch(Guid.Empty);

			//insert command generation
			
			InsertCommand.CommandText = "INSERT INTO $VERTRETERPROVISIONEN$(ID, VertreterID, KundeID, PreislisteID, WarengruppeID, ArtikelID, GültigVon, GültigBis, Bis_Menge_1, Bis_Menge_2, Bis_Menge_3, Bis_Menge_4, Bis_Menge_5, Provision_1, Provision_2, Provision_3, Provision_4, Provision_5) VALUES (@ID, @VertreterID, @KundeID, @PreislisteID, @WarengruppeID, @ArtikelID, @GültigVon, @GültigBis, @Bis_Menge_1, @Bis_Menge_2, @Bis_Menge_3, @Bis_Menge_4, @Bis_Menge_5, @Provision_1, @Provision_2, @Provision_3, @Provision_4, @Provision_5)";
			// Each parameter names its source column, so on update the adapter copies the value
			// from the DataRow column of that name; sizes follow the SQL types: 16 bytes for
			// uniqueidentifier, 8 for datetime and float, covering the five Bis_Menge and five
			// Provision columns.
			InsertCommand.Parameters.Add(
			new SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@VertreterID", System.Data.SqlDbType.UniqueIdentifier, 16, "VertreterID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@KundeID", System.Data.SqlDbType.UniqueIdentifier, 16, "KundeID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@PreislisteID", System.Data.SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@WarengruppeID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@GültigVon", System.Data.SqlDbType.DateTime, 8, "GültigVon"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@GültigBis", System.Data.SqlDbType.DateTime, 8, "GültigBis"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_1", System.Data.SqlDbType.Float, 8, "Bis_Menge_1"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_2", System.Data.SqlDbType.Float, 8, "Bis_Menge_2"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_3", System.Data.SqlDbType.Float, 8, "Bis_Menge_3"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_4", System.Data.SqlDbType.Float, 8, "Bis_Menge_4"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_5", System.Data.SqlDbType.Float, 8, "Bis_Menge_5"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Provision_1", System.Data.SqlDbType.Float, 8, "Provision_1"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Provision_2", System.Data.SqlDbType.Float, 8, "Provision_2"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Provision_3", System.Data.SqlDbType.Float, 8, "Provision_3"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Provision_4", System.Data.SqlDbType.Float, 8, "Provision_4"));
			InsertCommand.Parameters.Add(
			new SqlParameter("@Provision_5", System.Data.SqlDbType.Float, 8, "Provision_5"));
			
			// Rewrites every column of the row and matches it by ID; the parameter list mirrors
			// the insert one, column by column.
			UpdateCommand.CommandText = "UPDATE $VERTRETERPROVISIONEN$ SET ID = @ID, VertreterID = @VertreterID, KundeID = @KundeID, PreislisteID = @PreislisteID, WarengruppeID = @WarengruppeID, ArtikelID = @ArtikelID, GültigVon = @GültigVon, GültigBis = @GültigBis, Bis_Menge_1 = @Bis_Menge_1, Bis_Menge_2 = @Bis_Menge_2, Bis_Menge_3 = @Bis_Menge_3, Bis_Menge_4 = @Bis_Menge_4, Bis_Menge_5 = @Bis_Menge_5, Provision_1 = @Provision_1, Provision_2 = @Provision_2, Provision_3 = @Provision_3, Provision_4 = @Provision_4, Provision_5 = @Provision_5 WHERE ID = @ID";
			UpdateCommand.Parameters.Add(
			new SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@VertreterID", System.Data.SqlDbType.UniqueIdentifier, 16, "VertreterID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@KundeID", System.Data.SqlDbType.UniqueIdentifier, 16, "KundeID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@PreislisteID", System.Data.SqlDbType.UniqueIdentifier, 16, "PreislisteID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@WarengruppeID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarengruppeID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@ArtikelID", System.Data.SqlDbType.UniqueIdentifier, 16, "ArtikelID"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@GültigVon", System.Data.SqlDbType.DateTime, 8, "GültigVon"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@GültigBis", System.Data.SqlDbType.DateTime, 8, "GültigBis"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_1", System.Data.SqlDbType.Float, 8, "Bis_Menge_1"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_2", System.Data.SqlDbType.Float, 8, "Bis_Menge_2"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_3", System.Data.SqlDbType.Float, 8, "Bis_Menge_3"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_4", System.Data.SqlDbType.Float, 8, "Bis_Menge_4"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Bis_Menge_5", System.Data.SqlDbType.Float, 8, "Bis_Menge_5"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Provision_1", System.Data.SqlDbType.Float, 8, "Provision_1"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Provision_2", System.Data.SqlDbType.Float, 8, "Provision_2"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Provision_3", System.Data.SqlDbType.Float, 8, "Provision_3"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Provision_4", System.Data.SqlDbType.Float, 8, "Provision_4"));
			UpdateCommand.Parameters.Add(
			new SqlParameter("@Provision_5", System.Data.SqlDbType.Float, 8, "Provision_5"));
			
			// Removes a row by its ID alone, so only the @ID parameter is bound.
			DeleteCommand.CommandText = "DELETE FROM $VERTRETERPROVISIONEN$ WHERE (ID = @ID)";
			DeleteCommand.Parameters.Add(
			new SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			
			//insert tablename into sql commands

			SelectCommandFetch.CommandText = Tabellennamen.ReplaceTablenames(SelectCommandFetch.CommandText);
			// Both select scripts get the same table name resolution as the write commands below.
			SelectCommandAktuell.CommandText = Tabellennamen.ReplaceTablenames(SelectCommandAktuell.CommandText);
			
			InsertCommand.CommandText = Tabellennamen.ReplaceTablenames(InsertCommand.CommandText);
			UpdateCommand.CommandText = Tabellennamen.ReplaceTablenames(UpdateCommand.CommandText);
			DeleteCommand.CommandText = Tabellennamen.ReplaceTablenames(DeleteCommand.CommandText);

			//add tablemappings
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table", "Vertreterprovision"));
			// A batch returning several result sets names them Table, Table1 and so on; these
			// mappings rename them so Vertreterprovision can read the Vertreter, Kunde and Artikel
			// tables by name.
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table1", "Vertreter"));
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table2", "Kunde"));
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table3", "Artikel"));
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table4", "Preisliste"));
			_DbDataAdapter.TableMappings.Add(new System.Data.Common.DataTableMapping("Table5", "Warengruppe"));
		}

		/// <summary>
		/// Looks up the rows valid on a date for a representative, customer, price list and article
		/// number. Parameter types are inferred from the values: Guid gives uniqueidentifier,
		/// DateTime gives datetime, string gives nvarchar.
		/// </summary>
		public void SetupFetch(Guid VertreterID, Guid KundeID, Guid PreislisteID, string Artikelnummer, DateTime Datum)
		{
			SelectCommand = SelectCommandAktuell;

			// The command object is reused across calls, so without clearing, a second call would
			// add the same parameter names again.
			SelectCommand.Parameters.Clear();
			
			SelectCommand.Parameters.Add(
			new SqlParameter("@VertreterID", VertreterID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@KundeID", KundeID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@PreislisteID", PreislisteID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@Artikelnummer", Artikelnummer));
			SelectCommand.Parameters.Add(
			new SqlParameter("@Datum", Datum));
		}

		public void SetupFetch(int VertreterKontaktnummer, FetchDirection FetchDirection, Guid KundeID, Guid PreislisteID, Guid WarengruppeID, Guid ArtikelID)
		{
			SelectCommand = SelectCommandFetch;

			SelectCommand.Parameters.Clear();
			
			SelectCommand.Parameters.Add(
			new SqlParameter("@VertreterprovisionID", Guid.Empty));
			SelectCommand.Parameters.Add(
			new SqlParameter("@VertreterKontaktnummer", VertreterKontaktnummer));
			// ToString on an enum yields the member name, so the script receives text rather than
			// a number.
			SelectCommand.Parameters.Add(
			new SqlParameter("@FetchDirection", FetchDirection.ToString()));
			SelectCommand.Parameters.Add(
			new SqlParameter("@KundenID", KundeID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@PreislisteID", PreislisteID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@WarengruppeID", WarengruppeID));
			SelectCommand.Parameters.Add(
			new SqlParameter("@ArtikelID", ArtikelID));
		}

		/// <summary>
		/// Fetches one row by ID through the same script as navigation; the remaining six
		/// parameters get neutral values so the script always receives all seven.
		/// </summary>
		public void SetupFetch(Guid VertreterprovisionID)
		{
			SelectCommand = SelectCommandFetch;

			SelectCommand.Parameters.Clear();
			SelectCommand.Parameters.Add(
			new SqlParameter("@VertreterprovisionID", VertreterprovisionID));
			// A literal 0 would bind to the SqlParameter(string, SqlDbType) overload, because
			// constant 0 converts implicitly to any enum, and would set a type instead of a value;
			// the int variable forces the (string, object) overload.
			int Kontaktnummer = 0;
			SelectCommand.Parameters.Add(
			new SqlParameter("@VertreterKontaktnummer", Kontaktnummer));
			SelectCommand.Parameters.Add(
			new SqlParameter("@FetchDirection", ""));
			SelectCommand.Parameters.Add(
			new SqlParameter("@KundenID", Guid.Empty));
			SelectCommand.Parameters.Add(
			new SqlParameter("@PreislisteID", Guid.Empty));
			SelectCommand.Parameters.Add(
			new SqlParameter("@WarengruppeID", Guid.Empty));
			SelectCommand.Parameters.Add(
			new SqlParameter("@ArtikelID", Guid.Empty));
			
		}
	}
}
