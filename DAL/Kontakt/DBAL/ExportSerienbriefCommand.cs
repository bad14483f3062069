/*
 * Builds a command whose text is the ExportSerienbrief SQL script embedded in the assembly, with
 * its table placeholders replaced through Tabellennamen for the current company.
 */
using System.Data;
using System.Reflection;
using System.IO;
using System.Text;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Kontakt.DBAL
{
	public class ExportSerienbriefCommand : SqlCommand
	{
		public ExportSerienbriefCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			Connection = DbConnection;

			string sql = new StreamReader( Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Kontakt.SqlScripts.ExportSerienbrief.sql"), Encoding.Default).ReadToEnd();
			CommandText = Tabellennamen.ReplaceTablenames(sql);
		}
		
		public void Select()
		{
		}


	}
}
