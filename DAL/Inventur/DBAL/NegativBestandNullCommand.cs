/*
 * Works like ArtikelbestandCommand, minus the NurBewegteArtikel parameter. The constructor loads
 * and resolves the embedded script once; Start binds the ranges, runs it and returns its scalar as
 * an int.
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
	public class NegativBestandNullCommand : SqlCommand
	{
		public NegativBestandNullCommand(IDbConnection DbConnection,
			Tabellennamen Tabellennamen)
		{
			this.Connection = DbConnection;

			this.CommandText = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("DAL.Inventur.SqlScripts.NegativBestandNull.sql"), Encoding.Default).ReadToEnd();
			this.CommandText = Tabellennamen.ReplaceTablenames(this.CommandText);
		}

		public int Start(string ArtikelnummerVon, string ArtikelnummerBis,
			DateTime Stichtag,
			int LagerVon, int LagerBis,
			string LagerplatzVon, string LagerplatzBis,
			int WarengruppeVon, int WarengruppeBis)
		{
			// Cleared each time so Start can be called repeatedly on one instance.
			this.Parameters.Clear();

			this.Parameters.Add(new SqlParameter("@ArtikelnummerVon", ArtikelnummerVon));
			this.Parameters.Add(new SqlParameter("@ArtikelnummerBis", ArtikelnummerBis));

			// @Stichtag carries only the date of the key day, while @Datum is always today's date.
			this.Parameters.Add(new SqlParameter("@Stichtag", Stichtag.Date));
			this.Parameters.Add(new SqlParameter("@Datum", DateTime.Today.Date));

			this.Parameters.Add(new SqlParameter("@LagerVon", LagerVon));
			this.Parameters.Add(new SqlParameter("@LagerBis", LagerBis));

			this.Parameters.Add(new SqlParameter("@LagerplatzVon", LagerplatzVon));
			this.Parameters.Add(new SqlParameter("@LagerplatzBis", LagerplatzBis));

			this.Parameters.Add(new SqlParameter("@WarengruppeVon", WarengruppeVon));
			this.Parameters.Add(new SqlParameter("@WarengruppeBis", WarengruppeBis));

			// The first value returned is cast to int, so the script must return an integer.
			return((int)this.ExecuteScalar());
		}
	}
}
