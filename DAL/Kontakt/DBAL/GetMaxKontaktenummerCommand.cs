using System;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Kontakt.DBAL
{
	/// <summary>
	/// Gibt die höchste vergebene Kontaktnummer zurück.
	/// </summary>
	public class GetMaxKontaktNummerCommand : SqlCommand
	{
		/// <summary>
		/// Konstruktor erstellt den String und ersetzt Tabnlennamen
		/// </summary>
		public GetMaxKontaktNummerCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			// Returns the highest contact number in use.
			Connection = DbConnection;
			string sql = @"select MAX(Nummer) from $ADRESSEN$";
			CommandText = Tabellennamen.ReplaceTablenames(sql);
		}

		/// <summary>
		/// Führt das Kommando aus
		/// </summary>
		public int GetMaxKontaktNummer()
		{
			try
			{
				// On an empty table MAX yields no number.
				object nummer = ExecuteScalar();
				// A null result and any exception both give 1, so callers always get a positive
				// number.
				if( nummer ==  null)
					return 1;
				
				return (int)nummer;
			}
			catch (Exception )
			{
				return 1;
			}
		}
	}
}
