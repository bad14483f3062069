// Stand-in for SQL Server's client (System.Data.SqlClient.SqlDataAdapter): DbDataAdapter does the work
// (Fill of Table, Table1, … with TableMappings, FillSchema, Update row by row through the Insert/Update/
// Delete commands and their source-column parameters) on the stand-in's SqlCommand.
using System;
using System.Data.Common;

namespace System.Data.SqlClient
{
	public sealed class SqlDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		public SqlDataAdapter() { }

		public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }

		public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) : this(new SqlCommand(selectCommandText, selectConnection)) { }

		public SqlDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new SqlConnection(selectConnectionString)) { }
	}
}
