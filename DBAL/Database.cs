/*
 * Runs SQL for one named database through a shared ServerConnection: single statements, scripts
 * split at GO, and backup and restore to a disk file. The overloads without a transaction pass
 * null. Names are bracket-quoted and quotes in paths are doubled before they go into the BACKUP
 * and RESTORE text.
 */
using System;
using System.Data;

namespace DBAL
{
	/// <summary>
	/// Database: Hält alle Informationen über eine Datenbank
	/// </summary>
	public class Database
	{
		public readonly ServerConnection ServerConnection;

		public string DatabaseName;

		public Database(ServerConnection ServerConnection, string DatabaseName)
		{
			this.ServerConnection = ServerConnection;
			this.DatabaseName = DatabaseName;
		}
		
		// SQL Ausdruck ausführen
		public void ExecuteSQLQuery(string sSqlCommand)
		{
			ExecuteSQLQuery(sSqlCommand, null);
		}
		public void ExecuteSQLQuery(string sSqlCommand, object Transaction)
		{
			// The transaction arrives as object; anything that is not an IDbTransaction is passed
			// on as null.
			this.ServerConnection.ExecuteSQLQuery(sSqlCommand, Transaction as IDbTransaction);
		}

		// SQL Script ausführen
		public void ExecuteSQLScript(string SQLScript)
		{
			ExecuteSQLScript(SQLScript, null);
		}

		public void ExecuteSQLScript(string SQLScript, object Transaction)
		{
			int Pos;

			// Sends the text before each GO and drops the GO. For "A GO B GO" it runs "A " and
			// then " B ". The loop ends once no GO is found after position 0.
			while ((Pos = SQLScript.IndexOf("GO")) > 0)
			{
				string Query = SQLScript.Substring(0, Pos);
				if (Pos + 2 < SQLScript.Length - 1)
					SQLScript = SQLScript.Substring(Pos+2);
				else
					SQLScript = "";
				ExecuteSQLQuery(Query, Transaction);
			}
		}

		// Namen für SQL in eckige Klammern setzen
		private static string QuoteName(string Name)
		{
			if (Name == null)
				return null;
			// Closing brackets are doubled so the name stays one identifier: a]b becomes [a]]b].
			return "[" + Name.Replace("]", "]]") + "]";
		}

		// Hochkommas in SQL-Zeichenketten verdoppeln
		private static string QuoteString(string Value)
		{
			if (Value == null)
				return null;
			// Doubling quotes keeps the path inside one SQL string literal: O'Neil becomes
			// O''Neil.
			return Value.Replace("'", "''");
		}
	
		public void Backup(string Filename)
		{
			string sSqlCommand = "BACKUP DATABASE $DATABASENAME$ TO DISK = '$PATH$' WITH INIT";
			sSqlCommand = sSqlCommand.Replace("$PATH$", QuoteString(Filename));
			sSqlCommand = sSqlCommand.Replace("$DATABASENAME$", QuoteName(DatabaseName));

			this.ServerConnection.ExecuteSQLQuery(sSqlCommand);
		}
		
		public void Restore(string Filename)
		{
			// Datenbank temporär auf master setzen
			string CurrentDB = this.ServerConnection.Database;
			// The connection leaves the target database for master before RESTORE WITH REPLACE
			// overwrites that database.
			try
			{
				string sSqlCommand = "USE master";
				this.ServerConnection.ExecuteSQLQuery(sSqlCommand);

				sSqlCommand = "RESTORE DATABASE $DATABASENAME$ FROM DISK = '$PATH$' WITH REPLACE";
				sSqlCommand = sSqlCommand.Replace("$PATH$", QuoteString(Filename));
				sSqlCommand = sSqlCommand.Replace("$DATABASENAME$", QuoteName(DatabaseName));

				this.ServerConnection.ExecuteSQLQuery(sSqlCommand);
			}
			finally
			{
				// Runs even when the restore fails, so the connection returns to the database it
				// was using before.
				this.ServerConnection.ExecuteSQLQuery("USE " + QuoteName(CurrentDB));
			}

		}

	}

}
