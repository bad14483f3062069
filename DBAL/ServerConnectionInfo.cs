/*
 * Reads the server name, login and current database of an ADO.NET connection by parsing its
 * connection string, and builds a short status line from them. ConnectionStatusText first calls
 * ExtractFrom, then chooses the text by the connection's State.
 */
using System;
using System.Data;

namespace DBAL
{
	/// <summary>
	/// ServerConnectionInfo enthält alle Informationen um sich mit dem Server zu verbinden.
	/// </summary>
	public struct ServerConnectionInfo
	{
		public string Server;
		public LoginInfo LoginInfo;
		public string CurrentDatabase;

		public ServerConnectionInfo(string Server, LoginInfo LoginInfo)
		{
			this.Server = Server;
			this.LoginInfo = LoginInfo;
			this.CurrentDatabase = null;
		}

		// Extrahieren 
		public static ServerConnectionInfo ExtractFrom(IDbConnection DbConnection)
		{
			string _loginName = null;
			string _loginPassword = null;
			string _servername = null;
			string _current = null;

			// A null connection yields a value with every field null, though a LoginInfo is still
			// built from the null name and password.
			if (DbConnection != null)
			{
				System.Data.Common.DbConnectionStringBuilder csb = new System.Data.Common.DbConnectionStringBuilder();
				csb.ConnectionString = DbConnection.ConnectionString;
				// The builder matches keys without regard to case, but only these exact key names
				// are read; other spellings leave the field null.
				if (csb.ContainsKey("user id")) _loginName = csb["user id"].ToString();
				if (csb.ContainsKey("password")) _loginPassword = csb["password"].ToString();
				if (csb.ContainsKey("server")) _servername = csb["server"].ToString();
				_current = DbConnection.Database;
			}

			ServerConnectionInfo serverInfo = 
				new ServerConnectionInfo(_servername, new LoginInfo(_loginName, _loginPassword));
			// Set after construction because the constructor always resets CurrentDatabase to
			// null.
			serverInfo.CurrentDatabase = _current;
			return serverInfo;
		}

		/// <summary>
		/// Statustext über die Verbindung mit dem Server erzeugen
		/// </summary>
		public static string ConnectionStatusText(IDbConnection DbConnection)
		{
			string statusText = "Kein Datenbankobjekt.";
			if (DbConnection == null)
				return statusText;
			ServerConnectionInfo serverInfo = ExtractFrom(DbConnection);

			switch (DbConnection.State)
			{
				case ConnectionState.Open:
				{
					// Example: server "db1", database "Sales", login "sa" gives "db1/Sales: sa".
					statusText = serverInfo.Server + "/" + DbConnection.Database + ": " +
						serverInfo.LoginInfo.LoginName;
					break;
				}
				default:
				{
					// Empty parts are skipped, so a closed connection to "db1" with no login gives
					// "Keine Verbindung zu db1 (Closed)".
					statusText = "Keine Verbindung";
					if (serverInfo.Server != null && serverInfo.Server.Length > 0)
						statusText = statusText + " zu " + serverInfo.Server;
					if (serverInfo.LoginInfo != null && serverInfo.LoginInfo.LoginName != null 
						&& serverInfo.LoginInfo.LoginName.Length > 0)
						statusText = statusText + " als " + serverInfo.LoginInfo.LoginName;
					statusText = statusText + " (" + DbConnection.State.ToString() + ")";
					break;
				}
			}
			return statusText;
		}

	}

}
