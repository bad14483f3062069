/*
 * Loads the embedded devaluation script and resolves its table names. It binds Abwertung and
 * Bemerkung together with the same Lager, Warengruppe, Lagerplatz, Artikelnummer and Stichtag
 * ranges that the other inventory commands use. Nothing runs here; the caller executes the
 * finished command.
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
	public class InventurAbwertungSQLCommand : SqlCommand
	{
		public InventurAbwertungSQLCommand(IDbConnection DBConnection,
			Tabellennamen Tabellennamen,
			int LagerVon, int LagerBis, int WarengruppeVon, int WarengruppeBis,
			string LagerplatzVon, string LagerplatzBis,
			string ArtikelnummerVon, string ArtikelnummerBis,
			DateTime InventurStichtag, double Abwertung, string Bemerkung)
		{
			this.Connection = DBConnection;
			this.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Inventur.SqlScripts.InventurAbwertung.sql"), Encoding.Default).ReadToEnd();
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
			
			// All eleven parameters are fixed at construction and never cleared, so one instance
			// carries one set of values. Build a new one for other ranges.
			this.Parameters.Add(new SqlParameter("@Abwertung", (object)Abwertung));
			this.Parameters.Add(new SqlParameter("@Bemerkung", (object)Bemerkung));
			this.Parameters.Add(new SqlParameter("@LagerVon", (object)LagerVon));
			this.Parameters.Add(new SqlParameter("@LagerBis", (object)LagerBis));
			this.Parameters.Add(new SqlParameter("@WarengruppeVon", (object)WarengruppeVon));
			this.Parameters.Add(new SqlParameter("@WarengruppeBis", (object)WarengruppeBis));
			this.Parameters.Add(new SqlParameter("@LagerplatzVon", (object)LagerplatzVon));
			this.Parameters.Add(new SqlParameter("@LagerplatzBis", (object)LagerplatzBis));
			this.Parameters.Add(new SqlParameter("@ArtikelnummerVon", (object)ArtikelnummerVon));
			this.Parameters.Add(new SqlParameter("@ArtikelnummerBis", (object)ArtikelnummerBis));
			// Passing .Date keeps only the key day, so a value of 09:15 on that day is bound as
			// its midnight.
			this.Parameters.Add(new SqlParameter("@InventurStichtag", (object)InventurStichtag.Date));
		}
	}
}
