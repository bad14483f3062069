/*
 * Holds a SqlClient parameter and exposes only its Value and Direction. The constructors mirror
 * SqlClient's constructor overloads and pass their arguments through unchanged. Unlike the command
 * and connection wrappers, the class implements no data interface and takes no part in the
 * error-retry loop.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBAL.SQL.Client
{
	/// <summary>
	/// Zusammenfassung für SqlParameters.
	/// </summary>
	public class SqlParameter
	{
		internal System.Data.SqlClient.SqlParameter _SqlParameter;
		
		#region Konstruktoren
		
		public SqlParameter() 
		{
			_SqlParameter = new System.Data.SqlClient.SqlParameter();
		}

		/// <summary>
		/// Keeps the given object rather than copying it, so changes made through this wrapper
		/// appear on the original parameter.
		/// </summary>
		public SqlParameter(System.Data.SqlClient.SqlParameter Param) 
		{
			_SqlParameter = Param;
		}

		public SqlParameter(string parameterName, object value) 
		{
			// SqlClient infers the parameter's database type from the runtime type of value.
			_SqlParameter = new System.Data.SqlClient.SqlParameter(parameterName, value);
		}

		public SqlParameter(string parameterName, SqlDbType dbType) 
		{
			_SqlParameter = new System.Data.SqlClient.SqlParameter(parameterName, dbType);
		}

		public SqlParameter(string parameterName, SqlDbType dbType, int size) 
		{
			_SqlParameter = new System.Data.SqlClient.SqlParameter(parameterName, dbType, size);
		}

		public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn) 
		{
			_SqlParameter = new System.Data.SqlClient.SqlParameter(parameterName, dbType, size, sourceColumn);
		}

		public SqlParameter(string parameterName, SqlDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value) 
		{
			_SqlParameter = new System.Data.SqlClient.SqlParameter(parameterName, dbType, size, direction, isNullable, precision, scale, sourceColumn, sourceVersion, value);
		}

		#endregion

		#region Properties

		public object Value
		{
			get{return _SqlParameter.Value;}
			set{_SqlParameter.Value = value;}
		}
		
		public ParameterDirection Direction
		{
			get{return _SqlParameter.Direction;}
			set{_SqlParameter.Direction = value;}
		}
		#endregion
	}
}
