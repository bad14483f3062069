using System;
using System.Data;
using DAL.Common;
using DBAL.SQL.Client;

namespace DAL.Kontakt.DBAL
{
	/// <summary>
	/// Gibt die nächste gültige Kontaktnummer zurück.
	/// </summary>
	public class GetNextKontaktNummerCommand : SqlCommand
	{
		/// <summary>
		/// Konstruktor erstellt den String und ersetzt Tabnlennamen
		/// </summary>
		public GetNextKontaktNummerCommand(IDbConnection DbConnection, Tabellennamen Tabellennamen)
		{
			Connection = DbConnection;
			// Finds the first free number directly above a used one. With numbers 1, 2, 3, 5 this
			// gives 4; with 3, 4 it gives 5, so gaps below the lowest number are never returned.
			string sql = @"select min(Nummer + 1) from $ADRESSEN$ where Nummer + 1 NOT IN (select Nummer from $ADRESSEN$)";
			CommandText = Tabellennamen.ReplaceTablenames(sql);
		}

		/// <summary>
		/// Führt das Kommando aus
		/// </summary>
		public int GetNextKontaktNummer()
		{
			try
			{
				object nummer = ExecuteScalar();
				// A null result gives -1, while any exception gives 1.
				return nummer == null ? -1 : (int)nummer;
			}
			catch (Exception )
			{
				return 1;
			}
		}
	}
}
