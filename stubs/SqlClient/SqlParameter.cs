// Stand-in for SQL Server's client (System.Data.SqlClient.SqlParameter, SqlParameterCollection):
// parameters with SqlDbType, size, source column and version, direction; their values are handed to
// SQLite as SQL Server stores them (GUIDs as lower-case text, bit as 0/1, datetime as ISO text).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlClient
{
	public sealed class SqlParameter : DbParameter
	{
		// SqlDbType ↔ DbType ↔ .NET-Typ
		static readonly SqlDbType[] S = { SqlDbType.UniqueIdentifier, SqlDbType.Bit, SqlDbType.Float, SqlDbType.Int, SqlDbType.DateTime, SqlDbType.NVarChar, SqlDbType.VarChar, SqlDbType.BigInt, SqlDbType.Real, SqlDbType.Decimal, SqlDbType.VarBinary, SqlDbType.SmallInt, SqlDbType.TinyInt, SqlDbType.NText, SqlDbType.NChar };
		static readonly DbType[] D = { DbType.Guid, DbType.Boolean, DbType.Double, DbType.Int32, DbType.DateTime, DbType.String, DbType.AnsiString, DbType.Int64, DbType.Single, DbType.Decimal, DbType.Binary, DbType.Int16, DbType.Byte, DbType.String, DbType.StringFixedLength };
		static readonly Type[] N = { typeof(Guid), typeof(bool), typeof(double), typeof(int), typeof(DateTime), typeof(string), typeof(string), typeof(long), typeof(float), typeof(decimal), typeof(byte[]), typeof(short), typeof(byte), typeof(string), typeof(string) };

		SqlDbType? _SqlDbType;
		string _ParameterName = "", _SourceColumn = "";

		#region Konstruktoren

		public SqlParameter() { }

		public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

		public SqlParameter(string parameterName, SqlDbType dbType) { ParameterName = parameterName; SqlDbType = dbType; }

		public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType) { Size = size; }

		public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn) : this(parameterName, dbType, size) { SourceColumn = sourceColumn; }

		/// <summary>
		/// The precision and scale arguments are ignored in this stub, unlike SqlClient, which
		/// stores them in Precision and Scale.
		/// </summary>
		public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
			: this(parameterName, dbType, size, sourceColumn)
		{
			Direction = direction;
			IsNullable = isNullable;
			SourceVersion = sourceVersion;
			Value = value;
		}

		#endregion

		#region Properties

		// ohne Angabe aus dem Wert abgeleitet, wie bei SQL Server
		public SqlDbType SqlDbType
		{
			get
			{
				if (_SqlDbType.HasValue) return _SqlDbType.Value;
				// Short and byte values infer Int here, unlike SqlClient, which infers SmallInt
				// and TinyInt. A value of an unmapped type gives NVarChar in this stub, while
				// SqlClient throws for it.
				int i = Value == null || Value is DBNull ? -1 : Array.IndexOf(N, Value is int || Value is short || Value is byte ? typeof(int) : Value.GetType());
				return i < 0 ? SqlDbType.NVarChar : S[i];
			}
			set { _SqlDbType = value; }
		}

		public override DbType DbType
		{
			get { int i = Array.IndexOf(S, SqlDbType); return i < 0 ? DbType.String : D[i]; }
			// An unmapped DbType, such as SByte or UInt32, gives NVarChar in this stub, unlike
			// SqlClient, which throws ArgumentException.
			set { int i = Array.IndexOf(D, value); SqlDbType = i < 0 ? SqlDbType.NVarChar : S[i]; }
		}

		public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
		public override bool IsNullable { get; set; }
		public override string ParameterName { get { return _ParameterName; } set { _ParameterName = value ?? ""; } }
		public override int Size { get; set; }
		public override string SourceColumn { get { return _SourceColumn; } set { _SourceColumn = value ?? ""; } }
		public override bool SourceColumnNullMapping { get; set; }
		public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
		public override object Value { get; set; }

		#endregion

		#region Methoden

		public override void ResetDbType() { _SqlDbType = null; }

		public override string ToString() { return ParameterName; }

		// .NET-Typ, den SQL Server für diesen Parameter liefert (Ausgabeparameter)
		internal Type Type { get { int i = Array.IndexOf(S, SqlDbType); return i < 0 ? typeof(string) : N[i]; } }

		// Wert für SQLite, wie SQL Server ihn speichert
		internal object LiteValue { get { return Lite(Value is string && SqlDbType == SqlDbType.UniqueIdentifier ? new Guid((string)Value) : Value); } }

		internal static object Lite(object v)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			if (v is Guid) return v.ToString();
			if (v is bool) return (bool)v ? 1L : 0L;
			if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.FFF", CultureInfo.InvariantCulture);
			if (v is Enum) return Convert.ToInt64(v);
			if (v is decimal) return (double)(decimal)v;
			if (v is char) return v.ToString();
			return v;
		}

		#endregion
	}

	public sealed class SqlParameterCollection : DbParameterCollection
	{
		readonly List<SqlParameter> _List = new List<SqlParameter>();

		// Namen wie bei SQL Server ohne Groß-/Kleinschreibung, '@' darf fehlen
		internal SqlParameter Find(string Name) { int i = IndexOf(Name); return i < 0 ? null : _List[i]; }

		public SqlParameter Add(SqlParameter value) { _List.Add(value); return value; }
		/// <summary>
		/// A null value is added in this stub, unlike SqlClient, which throws
		/// ArgumentNullException.
		/// </summary>
		public override int Add(object value) { _List.Add((SqlParameter)value); return _List.Count - 1; }
		public override void AddRange(Array values) { foreach (object v in values) Add(v); }
		public override void Clear() { _List.Clear(); }
		public override bool Contains(object value) { return IndexOf(value) >= 0; }
		public override bool Contains(string value) { return IndexOf(value) >= 0; }
		public override void CopyTo(Array array, int index) { ((ICollection)_List).CopyTo(array, index); }
		public override int Count { get { return _List.Count; } }
		public override IEnumerator GetEnumerator() { return _List.GetEnumerator(); }
		public override int IndexOf(object value) { return _List.IndexOf(value as SqlParameter); }
		public override int IndexOf(string parameterName) { return _List.FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), (parameterName ?? "").TrimStart('@'), StringComparison.OrdinalIgnoreCase)); }
		public override void Insert(int index, object value) { _List.Insert(index, (SqlParameter)value); }
		public override bool IsFixedSize { get { return false; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool IsSynchronized { get { return false; } }
		/// <summary>
		/// Removing a parameter that is not in the list does nothing here, unlike SqlClient, which
		/// throws ArgumentException.
		/// </summary>
		public override void Remove(object value) { _List.Remove((SqlParameter)value); }
		public override void RemoveAt(int index) { _List.RemoveAt(index); }
		public override void RemoveAt(string parameterName) { _List.RemoveAt(Index(parameterName)); }
		public override object SyncRoot { get { return ((ICollection)_List).SyncRoot; } }
		protected override DbParameter GetParameter(int index) { return _List[index]; }
		protected override DbParameter GetParameter(string parameterName) { return _List[Index(parameterName)]; }
		protected override void SetParameter(int index, DbParameter value) { _List[index] = (SqlParameter)value; }
		protected override void SetParameter(string parameterName, DbParameter value) { _List[Index(parameterName)] = (SqlParameter)value; }

		int Index(string Name)
		{
			int i = IndexOf(Name);
			if (i < 0) throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + Name + "' is not contained by this SqlParameterCollection.");
			return i;
		}
	}
}
