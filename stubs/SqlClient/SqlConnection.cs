// Stand-in for SQL Server's client (System.Data.SqlClient.SqlConnection, SqlTransaction, SqlException).
// "server=" names a folder on this machine that holds the databases; each database is one SQLite
// file <name>.db in it (master is created on demand). USE/ChangeDatabase switch files,
// CREATE DATABASE makes one, BACKUP and RESTORE copy them.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	public sealed class SqlConnection : DbConnection, ICloneable
	{
		string _ConnectionString = "", _Folder, _Catalog, _Database;
		ConnectionState _State = ConnectionState.Closed;
		Dictionary<string, HashSet<string>> _TextColumns;
		internal SqliteConnection Lite;
		internal SqlTransaction Tx;

		static SqlConnection()
		{
			foreach (Type t in new Type[] { typeof(StrFunction), typeof(LenFunction), typeof(CharindexFunction), typeof(NewidFunction), typeof(YearFunction), typeof(MonthFunction), typeof(Latin1Collation) })
				SqliteFunction.RegisterFunction(t);
		}

		#region Konstruktoren

		public SqlConnection() { }

		public SqlConnection(string connectionString) { ConnectionString = connectionString; }

		#endregion

		#region Properties

		// user id=…;password=…;server=<Ordner> oder integrated security=true;server=…; [database=…]
		public override string ConnectionString
		{
			get { return _ConnectionString; }
			// Any keyword is accepted, and the value may be set while the connection is open. SQL
			// Server's SqlConnection throws ArgumentException for unknown keywords and
			// InvalidOperationException when the connection is open.
			set
			{
				_ConnectionString = value ?? "";
				_Folder = _Catalog = null;
				DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = _ConnectionString };
				foreach (string s in b.Keys)
				{
					string k = s.ToLowerInvariant(), v = b[s].ToString();
					if (k == "server" || k == "data source" || k == "address") _Folder = v;
					if (k == "database" || k == "initial catalog") _Catalog = v;
				}
			}
		}

		/// <summary>
		/// Always 15 in this stub; the real class reads Connect Timeout from the connection string
		/// and uses 15 only as the default.
		/// </summary>
		public override int ConnectionTimeout { get { return 15; } }
		public override string Database { get { return _State == ConnectionState.Open ? _Database : _Catalog ?? ""; } }
		public override string DataSource { get { return _Folder ?? ""; } }
		/// <summary>
		/// A fixed value, even while closed. The real property reports the server's version and
		/// throws InvalidOperationException on a closed connection.
		/// </summary>
		public override string ServerVersion { get { return "10.00.0000"; } }
		public override ConnectionState State { get { return _State; } }

		// Textspalten je Tabelle (für '+' → '||')
		internal Dictionary<string, HashSet<string>> TextColumns
		{
			get
			{
				if (_TextColumns != null) return _TextColumns;
				Dictionary<string, HashSet<string>> h = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
				using (SqliteCommand c = new SqliteCommand("SELECT m.name, p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'", Lite))
				using (SqliteDataReader r = c.ExecuteReader())
					while (r.Read())
					{
						if (!h.ContainsKey(r.GetString(0))) h[r.GetString(0)] = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
						if (Regex.IsMatch(r.GetString(2), "char|text", RegexOptions.IgnoreCase)) h[r.GetString(0)].Add(r.GetString(1));
					}
				return _TextColumns = h;
			}
			set { _TextColumns = value; }
		}

		#endregion

		#region Methoden

		public override void Open()
		{
			if (_State == ConnectionState.Open) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			if (string.IsNullOrEmpty(_Folder) || !Directory.Exists(_Folder))
				throw new SqlException("A network-related or instance-specific error occurred while establishing a connection to SQL Server. The server was not found or was not accessible: no folder of databases '" + _Folder + "'.", 53);
			Attach(_Catalog ?? "master");
			_State = ConnectionState.Open;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
		}

		public override void Close()
		{
			if (_State != ConnectionState.Open) return;
			Tx = null;
			Lite.Dispose();
			Lite = null;
			_State = ConnectionState.Closed;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
		}

		public override void ChangeDatabase(string databaseName)
		{
			if (_State != ConnectionState.Open) throw new InvalidOperationException("Invalid operation. The connection is closed.");
			Attach(databaseName);
		}

		public new SqlTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }

		public new SqlTransaction BeginTransaction(IsolationLevel iso) { return (SqlTransaction)BeginDbTransaction(iso); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			if (Tx != null) throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
			return Tx = new SqlTransaction(this, isolationLevel);
		}

		public new SqlCommand CreateCommand() { return new SqlCommand(null, this); }

		protected override DbCommand CreateDbCommand() { return CreateCommand(); }

		object ICloneable.Clone() { return new SqlConnection(_ConnectionString); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}

		#endregion

		#region Datenbankdateien

		// Datei der Datenbank; SQL Server vergleicht Namen ohne Groß-/Kleinschreibung
		string File(string Name)
		{
			if (Name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
				foreach (string f in Directory.GetFiles(_Folder, "*.db"))
					if (string.Equals(Path.GetFileNameWithoutExtension(f), Name, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}

		string Existing(string Name)
		{
			string f = File(Name);
			if (f == null) throw new SqlException("Cannot open database \"" + Name + "\" requested by the login. The login failed.", 4060);
			return f;
		}

		static SqliteConnection OpenFile(string File)
		{
			SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = File, BinaryGUID = false }.ToString());
			c.Open();
			return c;
		}

		void Attach(string Name)
		{
			string f = File(Name) ?? (Name.Equals("master", StringComparison.OrdinalIgnoreCase) ? Path.Combine(_Folder, "master.db") : Existing(Name));
			SqliteConnection c = OpenFile(f);
			if (Lite != null) Lite.Dispose();
			Lite = c;
			Tx = null;
			_Database = Path.GetFileNameWithoutExtension(f);
			_TextColumns = null;
		}

		internal void CreateDatabase(string Name)
		{
			if (File(Name) != null) throw new SqlException("Database '" + Name + "' already exists. Choose a different database name.", 1801);
			if (Name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlException("Invalid database name '" + Name + "'.", 102);
			OpenFile(Path.Combine(_Folder, Name + ".db")).Dispose();
		}

		// BACKUP DATABASE [x] TO DISK = 'Pfad' WITH INIT
		internal void Backup(string Name, string Disk)
		{
			string f = Existing(Name);
			if (System.IO.File.Exists(Disk)) System.IO.File.Delete(Disk);
			using (SqliteConnection c = OpenFile(f))
			using (SqliteCommand cmd = new SqliteCommand("VACUUM INTO @Path", c))
			{
				cmd.Parameters.Add(new SqliteParameter("@Path", Disk));
				cmd.ExecuteNonQuery();
			}
		}

		// RESTORE DATABASE [x] FROM DISK = 'Pfad' WITH REPLACE; die Datei wird an Ort und Stelle überschrieben
		internal void Restore(string Name, string Disk)
		{
			if (!System.IO.File.Exists(Disk)) throw new SqlException("Cannot open backup device '" + Disk + "'. Operating system error 2(The system cannot find the file specified.).", 3201);
			if (string.Equals(Name, _Database, StringComparison.OrdinalIgnoreCase))
				throw new SqlException("Exclusive access could not be obtained because the database is in use.", 3101);
			System.IO.File.WriteAllBytes(File(Name) ?? Path.Combine(_Folder, Name + ".db"), System.IO.File.ReadAllBytes(Disk));
		}

		#endregion
	}

	public sealed class SqlTransaction : DbTransaction
	{
		readonly SqlConnection _Connection;
		readonly IsolationLevel _IsolationLevel;
		internal SqliteTransaction Lite;

		internal SqlTransaction(SqlConnection Connection, IsolationLevel IsolationLevel)
		{
			_Connection = Connection;
			_IsolationLevel = IsolationLevel;
			// The isolation level is only kept for the property and not applied to the SQLite
			// transaction, unlike SQL Server. On a closed connection Lite is null, so this throws
			// NullReferenceException where SqlClient throws InvalidOperationException.
			Lite = Connection.Lite.BeginTransaction();
		}

		public new SqlConnection Connection { get { return _Connection; } }
		protected override DbConnection DbConnection { get { return _Connection; } }
		public override IsolationLevel IsolationLevel { get { return _IsolationLevel; } }

		public override void Commit() { Lite.Commit(); _Connection.Tx = null; }

		public override void Rollback() { Lite.Rollback(); _Connection.Tx = null; }

		protected override void Dispose(bool disposing)
		{
			if (disposing && _Connection.Tx == this) Rollback();
			base.Dispose(disposing);
		}
	}

	/// <summary>Fehler des Servers; Number wie bei SQL Server, wo bekannt.</summary>
	public sealed class SqlException : DbException
	{
		public int Number { get; private set; }

		internal SqlException(string Message, int Number, Exception Inner = null) : base(Message, Inner) { this.Number = Number; }
	}
}
