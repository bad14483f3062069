using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using SqlClient = global::DBAL.SQL.Client;

namespace DAL.Common.DBAL
{
	/// <summary>
	/// Richtung beim Lesen eines Datensatzes; der Name geht als Text an das SQL
	/// ('First', 'Last', 'next', 'previous', 'fix', 'Exact', 'Actual').
	/// </summary>
	public enum FetchDirection
	{
		First,
		Last,
		/// <summary>
		/// Sent as text, so renaming or recasing a member changes the SQL argument.
		/// </summary>
		next,
		previous,
		fix,
		Exact,
		Actual
	}

	/// <summary>
	/// Wonach ein Artikel gesucht wird.
	/// </summary>
	public enum FetchType
	{
		NORMAL,
		ARTIKELCODE,
		EAN
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// DataAdapter eines DALItems: Select-, Insert-, Update- und Delete-Befehl
	/// über dem SqlDataAdapter der DBAL; die TableMappings benennen die Tabellen.
	/// </summary>
	public class DataAdapterBase
	{
		protected SqlClient.SqlDataAdapter _DbDataAdapter = new SqlClient.SqlDataAdapter();

		public DataAdapterBase(IDbConnection DbConnection)
		{
			// All four commands use the same connection.
			SelectCommand = NewCommand(DbConnection);
			InsertCommand = NewCommand(DbConnection);
			UpdateCommand = NewCommand(DbConnection);
			DeleteCommand = NewCommand(DbConnection);
		}

		private static IDbCommand NewCommand(IDbConnection DbConnection)
		{
			SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
			cmd.Connection = DbConnection;
			return cmd;
		}

		#region Properties
		public IDbCommand SelectCommand
		{
			get { return _DbDataAdapter.SelectCommand; }
			set { _DbDataAdapter.SelectCommand = value; }
		}
		public IDbCommand InsertCommand
		{
			get { return _DbDataAdapter.InsertCommand; }
			set { _DbDataAdapter.InsertCommand = value; }
		}
		public IDbCommand UpdateCommand
		{
			get { return _DbDataAdapter.UpdateCommand; }
			set { _DbDataAdapter.UpdateCommand = value; }
		}
		public IDbCommand DeleteCommand
		{
			get { return _DbDataAdapter.DeleteCommand; }
			set { _DbDataAdapter.DeleteCommand = value; }
		}

		/// <summary>
		/// Name der Haupttabelle im DataSet (Zuordnung von "Table").
		/// </summary>
		public string DefaultTableName
		{
			get
			{
				// The mapping of source "Table" names the main table; without one, Fill uses the
				// name "Table" itself.
				foreach (DataTableMapping m in _DbDataAdapter.TableMappings)
					if (m.SourceTable == "Table") return m.DataSetTable;
				return "Table";
			}
		}
		#endregion

		#region Methoden
		public int Fill(DataSet ds)
		{
			return _DbDataAdapter.Fill(ds);
		}

		public void FillSchema(DataSet ds)
		{
			// Mapped applies the TableMappings, so schema tables get the same names as Fill.
			_DbDataAdapter.FillSchema(ds, SchemaType.Mapped);
		}

		public int Update(DataSet ds)
		{
			// Update(DataSet) writes only the table mapped from "Table"; side tables need their
			// own adapter.
			return _DbDataAdapter.Update(ds);
		}
		#endregion
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Liest eine Liste einer Tabelle der Firma und hält sie zwischengespeichert,
	/// bis Clear gerufen wird (FirmenStammdaten prüft dazu die Tabellenversion).
	/// </summary>
	public class DALItemViewDataAdapter
	{
		protected IDbDataAdapter da = new SqlClient.SqlDataAdapter();
		public readonly string Tabellenname;
		public readonly SortedList SortColumns;
		/// <summary>
		/// -1 until a version is recorded.
		/// </summary>
		public int Tabellenversion = -1;
		private DataTable _Table;

		public DALItemViewDataAdapter(IDbConnection DbConnection, string Tabellenname, SortedList SortColumns)
		{
			SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
			cmd.Connection = DbConnection;
			da.SelectCommand = cmd;
			this.Tabellenname = Tabellenname;
			this.SortColumns = SortColumns;
		}

		public DataTable Table
		{
			get
			{
				// The first access queries the database; later ones return the cached table until
				// Clear.
				if (_Table == null)
				{
					DataSet ds = new DataSet();
					da.Fill(ds);
					// Only the first result table is kept.
					_Table = ds.Tables[0];
				}
				return _Table;
			}
		}

		public void Clear()
		{
			// Existing DataViews still refer to the old table.
			_Table = null;
		}
	}

	/////////////////////////////////////////////////////////////
	/// <summary>
	/// Sicht einer DALItemViewList auf die Tabelle ihres DataAdapters.
	/// </summary>
	public class DALItemViewReader
	{
		public readonly DALItemViewDataAdapter DataAdapter;
		private string _RowFilter = "";
		internal event EventHandler RowFilterChanged;

		public DALItemViewReader(DALItemViewDataAdapter da)
		{
			DataAdapter = da;
		}

		public string RowFilter
		{
			get { return _RowFilter; }
			set
			{
				_RowFilter = value;
				// Raised even for an unchanged value; lists drop their cached views.
				if (RowFilterChanged != null) RowFilterChanged(this, null);
			}
		}

		internal DataView CreateView(object SortColumn)
		{
			// The value stored under the key is the DataView sort expression.
			string sort = (SortColumn == null || DataAdapter.SortColumns == null) ? "" : DataAdapter.SortColumns[SortColumn] as string;
			// CurrentRows hides deleted rows.
			return new DataView(DataAdapter.Table, _RowFilter, sort, DataViewRowState.CurrentRows);
		}
	}
}
