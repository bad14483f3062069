// Stand-in for SQL Server's client (System.Data.SqlClient.SqlDataReader): the result sets of a batch,
// read in full from SQLite, with the .NET types SQL Server returns (Int32 for int and integer
// expressions, Boolean for bit, Guid, DateTime, Double, String), the primary key for KeyInfo,
// and RecordsAffected for DbDataAdapter.Update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	public sealed class SqlDataReader : DbDataReader
	{
		readonly DataTableReader _Reader;
		readonly int _RecordsAffected;
		readonly SqlConnection _Close;

		internal SqlDataReader(List<DataTable> Tables, int RecordsAffected, SqlConnection Close)
		{
			if (Tables.Count == 0) Tables.Add(new DataTable());
			_Reader = new DataTableReader(Tables.ToArray());
			_RecordsAffected = RecordsAffected;
			_Close = Close;
		}

		#region Ergebnis lesen

		// Liest eine Ergebnismenge von SQLite als Tabelle mit den Typen von SQL Server
		internal static DataTable Table(SqliteDataReader r, bool KeyInfo, string Sql)
		{
			int n = r.VisibleFieldCount;
			DataTable dt = new DataTable(), schema = KeyInfo ? r.GetSchemaTable() : null;
			Type[] types = new Type[n];
			for (int i = 0; i < n; i++)
				types[i] = Declared(r.GetDataTypeName(i));
			List<object[]> rows = new List<object[]>();
			while (r.Read())
			{
				object[] v = new object[n];
				for (int i = 0; i < n; i++) v[i] = r.GetValue(i);
				rows.Add(v);
			}
			List<string> items = null;
			for (int i = 0; i < n; i++)
			{
				// Ausdrücke ohne Namen heißen wie bei SQL Server ColumnN, doppelte Namen Name1 …
				string name = r.GetName(i), unique = Regex.IsMatch(name, @"^(?!\d)[\w ]+$") ? name : "";
				for (int k = 1; unique != "" && dt.Columns.Contains(unique); k++) unique = name + k;
				Type t = types[i] ?? FromValues(rows, i) ?? Guess(i, items ?? (items = TSql.SelectItems(Sql) ?? new List<string>()));
				dt.Columns.Add(unique, t);
			}
			foreach (object[] v in rows)
			{
				for (int i = 0; i < n; i++) v[i] = Convert(v[i], dt.Columns[i].DataType);
				dt.Rows.Add(v);
			}
			if (schema != null) Keys(dt, schema, n, TSql.SingleTable(Sql));
			dt.AcceptChanges();
			return dt;
		}

		// NOT NULL und Primärschlüssel wie FillSchema bei SQL Server: der Schlüssel nur bei Abfragen einer Tabelle, die alle Schlüsselspalten zeigen
		static void Keys(DataTable dt, DataTable Schema, int n, bool SingleTable)
		{
			List<DataColumn> pk = new List<DataColumn>();
			string table = null;
			bool ok = true;
			foreach (DataRow s in Schema.Rows)
			{
				int o = System.Convert.ToInt32(s["ColumnOrdinal"]);
				if (o < n && false.Equals(s["AllowDBNull"]))
					try { dt.Columns[o].AllowDBNull = false; } catch (DataException) { }
				if (!true.Equals(s["IsKey"])) continue;
				string bt = s["BaseTableName"] as string;
				ok &= o < n && (table == null || table == bt);
				table = bt;
				if (o < n) pk.Add(dt.Columns[o]);
			}
			if (ok && SingleTable && pk.Count > 0)
				try { dt.PrimaryKey = pk.ToArray(); } catch (ArgumentException) { }	// doppelte Werte: ohne Schlüssel
		}

		// Typ aus dem deklarierten Spaltentyp
		static Type Declared(string Type)
		{
			string d = (Type ?? "").ToLowerInvariant();
			if (d == "") return null;
			if (d.Contains("char") || d.Contains("text")) return typeof(string);
			if (d.Contains("unique") || d == "guid") return typeof(Guid);
			if (d.StartsWith("bit") || d.StartsWith("bool")) return typeof(bool);
			// Every date or time type gives DateTime here; SqlClient returns time as TimeSpan and
			// datetimeoffset as DateTimeOffset.
			if (d.Contains("date") || d.Contains("time")) return typeof(DateTime);
			// Every declared type that contains int gives Int32 here, bigint, smallint and tinyint
			// included; SqlClient returns these three as Int64, Int16 and Byte.
			if (d.Contains("int")) return typeof(int);
			// decimal, numeric and money give Double here, and so does real; SqlClient returns
			// Decimal for the first three and Single for real.
			if (Regex.IsMatch(d, "float|real|double|dec|num|money")) return typeof(double);
			if (Regex.IsMatch(d, "binary|image|blob")) return typeof(byte[]);
			return null;
		}

		// Typ eines Ausdrucks aus seinen Werten: ganze Zahlen → Int32, gemischt mit Kommazahlen → Double
		static Type FromValues(List<object[]> Rows, int i)
		{
			Type t = null;
			foreach (object[] v in Rows)
			{
				if (v[i] is DBNull) continue;
				Type x = v[i] is long ? ((long)v[i] >= int.MinValue && (long)v[i] <= int.MaxValue ? typeof(int) : typeof(long)) : v[i].GetType();
				if (t == null || t == x) t = x;
				else if ((t == typeof(int) || t == typeof(long) || t == typeof(double)) && (x == typeof(int) || x == typeof(long) || x == typeof(double)))
					t = t == typeof(double) || x == typeof(double) ? typeof(double) : typeof(long);
				else t = typeof(string);
			}
			return t;
		}

		// Typ eines Ausdrucks ohne Werte aus seinem Text
		static Type Guess(int i, List<string> Items)
		{
			string e = i < Items.Count ? Items[i].ToLowerInvariant() : "'";
			if (e.Contains("'") || e.Contains("||") || Regex.IsMatch(e, @"^(str|ltrim|rtrim|substr\w*|upper|lower|replace|left|right)\s*\(")) return typeof(string);
			return Regex.IsMatch(e, @"^(count|len|charindex)\s*\(") ? typeof(int) : typeof(double);
		}

		internal static object Convert(object v, Type t)
		{
			if (v == null || v is DBNull || v.GetType() == t) return v ?? DBNull.Value;
			if (t == typeof(Guid)) return new Guid(v.ToString());
			if (t == typeof(string)) return System.Convert.ToString(v, CultureInfo.InvariantCulture);
			return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}

		#endregion

		#region DbDataReader

		public override int RecordsAffected { get { return _RecordsAffected; } }

		public override void Close()
		{
			_Reader.Close();
			if (_Close != null) _Close.Close();
		}

		public override int Depth { get { return _Reader.Depth; } }
		public override int FieldCount { get { return _Reader.FieldCount; } }
		public override bool HasRows { get { return _Reader.HasRows; } }
		public override bool IsClosed { get { return _Reader.IsClosed; } }
		public override object this[int ordinal] { get { return _Reader[ordinal]; } }
		public override object this[string name] { get { return _Reader[name]; } }
		public override bool GetBoolean(int ordinal) { return _Reader.GetBoolean(ordinal); }
		public override byte GetByte(int ordinal) { return _Reader.GetByte(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _Reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override char GetChar(int ordinal) { return _Reader.GetChar(ordinal); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _Reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		/// <summary>
		/// The .NET type name comes from DataTableReader here, such as Int32; SqlClient gives the
		/// SQL Server type name, such as int.
		/// </summary>
		public override string GetDataTypeName(int ordinal) { return _Reader.GetDataTypeName(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return _Reader.GetDateTime(ordinal); }
		public override decimal GetDecimal(int ordinal) { return _Reader.GetDecimal(ordinal); }
		public override double GetDouble(int ordinal) { return _Reader.GetDouble(ordinal); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override Type GetFieldType(int ordinal) { return _Reader.GetFieldType(ordinal); }
		public override float GetFloat(int ordinal) { return _Reader.GetFloat(ordinal); }
		public override Guid GetGuid(int ordinal) { return _Reader.GetGuid(ordinal); }
		public override short GetInt16(int ordinal) { return _Reader.GetInt16(ordinal); }
		public override int GetInt32(int ordinal) { return _Reader.GetInt32(ordinal); }
		public override long GetInt64(int ordinal) { return _Reader.GetInt64(ordinal); }
		public override string GetName(int ordinal) { return _Reader.GetName(ordinal); }
		public override int GetOrdinal(string name) { return _Reader.GetOrdinal(name); }
		public override DataTable GetSchemaTable() { return _Reader.GetSchemaTable(); }
		public override string GetString(int ordinal) { return _Reader.GetString(ordinal); }
		public override object GetValue(int ordinal) { return _Reader.GetValue(ordinal); }
		public override int GetValues(object[] values) { return _Reader.GetValues(values); }
		public override bool IsDBNull(int ordinal) { return _Reader.IsDBNull(ordinal); }
		public override bool NextResult() { return _Reader.NextResult(); }
		public override bool Read() { return _Reader.Read(); }

		#endregion
	}
}
