// Stand-in for SQL Server's client (System.Data.SqlClient.SqlCommand): runs a T-SQL batch statement by
// statement on SQLite. DECLARE, SET @v, IF … BEGIN … END, USE, CREATE DATABASE/TRIGGER, BACKUP and RESTORE are
// done here; every other statement is rewritten (TSql) and run with its @parameters and variables.
using System;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	public sealed class SqlCommand : DbCommand
	{
		string _CommandText = "";
		SqlConnection _Connection;
		SqlTransaction _Transaction;
		readonly SqlParameterCollection _Parameters = new SqlParameterCollection();

		// Zustand eines Laufs
		Dictionary<string, object> _Variables;
		List<DataTable> _Results;
		int _RecordsAffected;
		bool _Rows, _SchemaOnly, _KeyInfo;
		List<string> _Tables;

		#region Konstruktoren

		public SqlCommand() { }

		public SqlCommand(string cmdText) { CommandText = cmdText; }

		public SqlCommand(string cmdText, SqlConnection connection) : this(cmdText) { _Connection = connection; }

		public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction) : this(cmdText, connection) { _Transaction = transaction; }

		#endregion

		#region Properties

		public override string CommandText { get { return _CommandText; } set { _CommandText = value ?? ""; } }
		/// <summary>
		/// The timeout is stored but never enforced here; SqlClient stops a command that runs
		/// longer and throws a SqlException.
		/// </summary>
		public override int CommandTimeout { get; set; } = 30;
		/// <summary>
		/// CommandType is never read here, so CommandText is always parsed as a batch; SqlClient
		/// treats it as the name of a stored procedure when the type is StoredProcedure.
		/// </summary>
		public override CommandType CommandType { get; set; } = CommandType.Text;
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
		public new SqlConnection Connection { get { return _Connection; } set { _Connection = value; } }
		public new SqlParameterCollection Parameters { get { return _Parameters; } }
		public new SqlTransaction Transaction { get { return _Transaction; } set { _Transaction = value; } }
		protected override DbConnection DbConnection { get { return _Connection; } set { _Connection = (SqlConnection)value; } }
		protected override DbParameterCollection DbParameterCollection { get { return _Parameters; } }
		protected override DbTransaction DbTransaction { get { return _Transaction; } set { _Transaction = (SqlTransaction)value; } }

		#endregion

		#region Methoden

		/// <summary>
		/// Does nothing here; SqlClient tries to cancel a command that is running.
		/// </summary>
		public override void Cancel() { }

		/// <summary>
		/// Does nothing here; SqlClient prepares the statement on the server.
		/// </summary>
		public override void Prepare() { }

		public new SqlParameter CreateParameter() { return new SqlParameter(); }

		protected override DbParameter CreateDbParameter() { return CreateParameter(); }

		// Zeilen betroffen: Summe der INSERT/UPDATE/DELETE, sonst -1
		public override int ExecuteNonQuery()
		{
			Run(false, CommandBehavior.Default);
			return _RecordsAffected;
		}

		public override object ExecuteScalar()
		{
			Run(true, CommandBehavior.Default);
			return _Results.Count > 0 && _Results[0].Rows.Count > 0 ? _Results[0].Rows[0][0] : null;
		}

		public new SqlDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		public new SqlDataReader ExecuteReader(CommandBehavior behavior)
		{
			Run(true, behavior);
			if (_SchemaOnly) _Results.ForEach(t => t.Clear());
			return new SqlDataReader(_Results, _RecordsAffected, (behavior & CommandBehavior.CloseConnection) != 0 ? _Connection : null);
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

		#endregion

		#region Stapel ausführen

		void Run(bool Rows, CommandBehavior Behavior)
		{
			if (_Connection == null || _Connection.State != ConnectionState.Open)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
			_Variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			_Results = new List<DataTable>();
			_RecordsAffected = -1;
			_Rows = Rows;
			_SchemaOnly = (Behavior & CommandBehavior.SchemaOnly) != 0;
			_KeyInfo = (Behavior & CommandBehavior.KeyInfo) != 0;
			List<List<Token>> l = TSql.Split(TSql.Tokens(_CommandText));
			for (int i = 0; i < l.Count; )
				Run(TSql.Parse(l, ref i));
		}

		void Run(Stmt s)
		{
			List<Token> t = s.T;
			int a = TSql.Next(t, -1), b = TSql.Next(t, a), c = TSql.Next(t, b);
			switch (s.Kw)
			{
				case "BEGIN":
					s.Block.ForEach(Run);
					return;
				case "IF":
					if (Convert.ToInt64(Scalar("CASE WHEN " + TSql.Text(t, b) + " THEN 1 ELSE 0 END")) == 1) { if (s.Body != null) Run(s.Body); }
					else if (s.Else != null) Run(s.Else);
					return;
				case "DECLARE":	// DECLARE @a Typ [= Wert], @b Typ …
					foreach (List<Token> p in TSql.Items(t, b))
					{
						int eq = p.FindIndex(k => k.K == 'o' && k.T == "=");
						_Variables[p[TSql.Next(p, -1)].T] = eq < 0 ? DBNull.Value : Scalar(TSql.Text(p, eq + 1));
					}
					return;
				case "SET":	// SET @v = Ausdruck; SET NOCOUNT ON usw. bleiben ohne Wirkung
					// Unlike SqlClient, where SET NOCOUNT ON makes ExecuteNonQuery return -1, the
					// counts of INSERT, UPDATE and DELETE are still summed here.
					if (b < t.Count && t[b].T.StartsWith("@")) Assign(t[b].T, Scalar(TSql.Text(t, c + 1)));
					return;
				case "USE":
					_Connection.ChangeDatabase(TSql.Unquote(t[b].T));
					return;
				case "BACKUP":	// BACKUP DATABASE x TO DISK = 'Pfad' …, RESTORE DATABASE x FROM DISK = 'Pfad' …
				case "RESTORE":
					string disk = t.Find(k => k.K == 's').T;
					disk = disk.Substring(1, disk.Length - 2).Replace("''", "'");
					if (s.Kw == "BACKUP") _Connection.Backup(TSql.Unquote(t[c].T), disk);
					else _Connection.Restore(TSql.Unquote(t[c].T), disk);
					return;
				case "CREATE":
					if (t[b].Is("DATABASE")) { _Connection.CreateDatabase(TSql.Unquote(t[c].T)); return; }
					if (t[b].Is("TRIGGER")) { Trigger(t, c); return; }
					break;
				case "SELECT":
					if (b < t.Count && t[b].T.StartsWith("@") && c < t.Count && t[c].T == "=") SelectAssign(t);
					else if (_Rows) _Results.Add(Query(t, _KeyInfo));
					return;
			}
			// With SchemaOnly, the statements handled in the switch above still take effect and
			// SELECTs still run, their rows cleared afterwards; SqlClient returns only column
			// information, without processing rows.
			if (_SchemaOnly) return;
			bool dml = s.Kw == "INSERT" || s.Kw == "UPDATE" || s.Kw == "DELETE";
			List<string> names = new List<string>();
			string sql = Rewrite(t, names);
			using (SqliteCommand cmd = Lite(sql, names))
			{
				int n = Try(sql, () => cmd.ExecuteNonQuery());
				if (dml) _RecordsAffected = Math.Max(_RecordsAffected, 0) + n;
				else _Connection.TextColumns = null;
			}
		}

		// CREATE TRIGGER n ON t {AFTER|FOR} INSERT, UPDATE, DELETE AS Anweisung: ein SQLite-Trigger je Ereignis
		void Trigger(List<Token> t, int Name)
		{
			int on = TSql.Next(t, Name), table = TSql.Next(t, on), a = t.FindIndex(k => k.Is("AS"));
			List<string> names = new List<string>();
			string body = Rewrite(t.GetRange(a + 1, t.Count - a - 1), names);
			foreach (Token e in t.GetRange(table + 1, a - table - 1))
				if (e.In(" INSERT UPDATE DELETE "))
					using (SqliteCommand cmd = Lite("CREATE TRIGGER \"" + TSql.Unquote(t[Name].T) + "_" + e.T + "\" AFTER " + e.T + " ON \"" + TSql.Unquote(t[table].T) + "\" BEGIN " + body + "; END", names))
						Try(cmd.CommandText, () => cmd.ExecuteNonQuery());
			_Connection.TextColumns = null;
		}

		// SELECT @a = Ausdruck, @b = … FROM …: die letzte Zeile setzt die Variablen
		void SelectAssign(List<Token> Source)
		{
			List<Token> t = new List<Token>(Source);
			List<string> names = new List<string>();
			List<int[]> items = TSql.SelectList(t, TSql.Next(t, -1));
			for (int x = items.Count - 1; x >= 0; x--)
			{
				int a = TSql.Next(t, items[x][0] - 1), e = TSql.Next(t, a);
				names.Insert(0, t[a].T);
				t.RemoveRange(a, e - a + 1);
			}
			DataTable r = Query(t, false);
			if (r.Rows.Count > 0)
				for (int i = 0; i < names.Count; i++) Assign(names[i], r.Rows[r.Rows.Count - 1][i]);
		}

		// Variable setzen; ein Ausgabeparameter gleichen Namens erhält den Wert
		void Assign(string Name, object Value)
		{
			_Variables[Name] = Value;
			SqlParameter p = _Parameters.Find(Name);
			if (p != null && p.Direction != ParameterDirection.Input) p.Value = SqlDataReader.Convert(Value, p.Type);
		}

		object Scalar(string Expression)
		{
			DataTable r = Query(TSql.Tokens("SELECT " + Expression), false);
			return r.Rows.Count > 0 ? r.Rows[0][0] : DBNull.Value;
		}

		DataTable Query(List<Token> t, bool KeyInfo)
		{
			List<string> names = new List<string>();
			string sql = Rewrite(t, names);
			using (SqliteCommand cmd = Lite(sql, names))
				return Try(sql, () => { using (SqliteDataReader r = cmd.ExecuteReader(KeyInfo ? CommandBehavior.KeyInfo : CommandBehavior.Default)) return SqlDataReader.Table(r, KeyInfo, sql); });
		}

		// Umschreiben mit den Tabellen, die die Anweisung nennt
		string Rewrite(List<Token> t, List<string> Names)
		{
			_Tables = TSql.Tables(t);
			return TSql.Rewrite(t, IsText, Names);
		}

		// ob ein Name Text ist: Textspalte einer Tabelle der Anweisung oder @Variable mit Text
		bool IsText(Token k)
		{
			object v;
			HashSet<string> c;
			if (k.T.StartsWith("@")) return (_Variables.TryGetValue(k.T, out v) ? v : _Parameters.Find(k.T)?.Value) is string;
			string n = TSql.Unquote(k.T.Substring(k.T.LastIndexOf('.') + 1));
			return _Tables.Exists(x => _Connection.TextColumns.TryGetValue(x, out c) && c.Contains(n));
		}

		// Wert einer Variablen oder eines Parameters; ein nicht übergebener Parameter ist NULL
		object Value(string Name)
		{
			object v;
			if (_Variables.TryGetValue(Name, out v)) return SqlParameter.Lite(v);
			SqlParameter p = _Parameters.Find(Name);
			return p == null ? DBNull.Value : p.LiteValue;
		}

		SqliteCommand Lite(string Sql, List<string> Names)
		{
			SqliteCommand c = new SqliteCommand(Sql, _Connection.Lite);
			if (_Connection.Tx != null) c.Transaction = _Connection.Tx.Lite;
			foreach (string n in Names)
				c.Parameters.Add(new SqliteParameter(n, Value(n)));
			return c;
		}

		static T Try<T>(string Sql, Func<T> f)
		{
			try { return f(); }
			catch (SqliteException e) { throw new SqlException(e.Message.Replace("SQLite error", "").Trim() + "\n" + Sql, 0, e); }
		}

		#endregion
	}
}
