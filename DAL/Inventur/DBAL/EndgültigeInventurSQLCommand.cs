/*
 * Builds, but does not run, a command for the embedded final-inventory script. The constructor
 * binds the filter ranges, the key date and the Differenzwert value once. The caller executes it
 * and needs a new instance for different values.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Inventur.DBAL
{
	public class EndgültigeInventurSQLCommand : SqlCommand
	{
		public EndgültigeInventurSQLCommand(IDbConnection DBConnection,
			Tabellennamen Tabellennamen,
			int LagerVon, int LagerBis, int WarengruppeVon, int WarengruppeBis,
			string LagerplatzVon, string LagerplatzBis,
			string ArtikelnummerVon, string ArtikelnummerBis,
			DateTime InventurStichtag, double Differenzwert)
		{
			this.Connection = DBConnection;
			this.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Inventur.SqlScripts.EndgültigeInventur.sql"), Encoding.Default).ReadToEnd();
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
			
			// Parameters are added only here and never cleared, so a reused instance keeps these
			// values. The casts to object make each call pick the name-and-value constructor.
			this.Parameters.Add(new SqlParameter("@LagerVon", (object)LagerVon));
			this.Parameters.Add(new SqlParameter("@LagerBis", (object)LagerBis));
			this.Parameters.Add(new SqlParameter("@WarengruppeVon", (object)WarengruppeVon));
			this.Parameters.Add(new SqlParameter("@WarengruppeBis", (object)WarengruppeBis));
			this.Parameters.Add(new SqlParameter("@LagerplatzVon", (object)LagerplatzVon));
			this.Parameters.Add(new SqlParameter("@LagerplatzBis", (object)LagerplatzBis));
			this.Parameters.Add(new SqlParameter("@ArtikelnummerVon", (object)ArtikelnummerVon));
			this.Parameters.Add(new SqlParameter("@ArtikelnummerBis", (object)ArtikelnummerBis));
			// Only the date part is bound, so any time of day on InventurStichtag is dropped.
			this.Parameters.Add(new SqlParameter("@InventurStichtag", (object)InventurStichtag.Date));
			this.Parameters.Add(new SqlParameter("@Differenzwert", (object)Differenzwert));
		}
	}
}
