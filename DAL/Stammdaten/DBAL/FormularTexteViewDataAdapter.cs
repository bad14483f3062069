/*
 * Loads the form and advertising text entries of the settings table into a table named
 * FormularTexte, sorted first by Nummer % 1000 and then by the rounded thousands part.
 */
using System.Data;
using System.Data.SqlClient;
using DAL.Common;
using DAL.Common.DBAL;
using DBAL.SQL.Client;

namespace DAL.Stammdaten.DBAL
{
	/// <summary>
	/// Zusammenfassung für FormularTexteViewDataAdapter.
	/// </summary>
	public class FormularTexteViewDataAdapter : DataAdapterBase
	{
		public FormularTexteViewDataAdapter(IDbConnection DbConnection, Tabellennamen Tabellennamen)
			: base(DbConnection)
		{
			// setup the standard DataAdapter operations
			this.SelectCommand.CommandText			= "SELECT * FROM $PROGRAMMEINSTELLUNGEN$ WHERE KENNUNG = 'FORMULARTEXT' OR KENNUNG = 'WERBETEXT' order by Nummer % 1000, round(Nummer / 1000,0)";
			// Example: 2003 (remainder 3) comes before 1005 (remainder 5), while 1003 and 2003 tie
			// on 3 and then sort by 1 before 2.
			this.SelectCommand.CommandText			= Tabellennamen.ReplaceTablenames (this.SelectCommand.CommandText);

			_DbDataAdapter.
				TableMappings.Add (new System.Data.Common.DataTableMapping ("Table",  "FormularTexte"));
		}
	}
}
