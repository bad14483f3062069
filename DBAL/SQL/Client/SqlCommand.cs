/*
 * Wraps a SqlClient command so callers work through IDbCommand and this library's connection and
 * parameter types. Properties pass straight through to the inner command. Each method runs the
 * inner call in a loop and hands any exception to FireServerError, where the static ServerError
 * handler picks Retry, Ignore or Abort. Retry repeats the call. Ignore leaves the loop and returns
 * a fallback value. Abort, which is set anew for each error, rethrows the exception.
 */
using System;
using System.Data;
using SQLServer=System.Data.SqlClient;


namespace DBAL.SQL.Client {
	/// <summary>
	/// summary für SqlCommand.
	/// </summary>
	public class SqlCommand : ServerErrorProcessingBase, IDbCommand
	{
		/// <summary>
		/// Every member delegates to this inner command; the internal constructors adopt an
		/// existing command instead of creating one.
		/// </summary>
		internal SQLServer.SqlCommand _SqlCommand = null;

		#region Konstruktoren

		public SqlCommand()
		{
			// Erzeuge ein neues Commandobjekt.
			_SqlCommand = new SQLServer.SqlCommand();
		}

		public SqlCommand(string cmdText)
		{
			// Erzeuge ein neues Commandobjekt.
			_SqlCommand = new SQLServer.SqlCommand(cmdText);
		}

		public SqlCommand(string cmdText, SqlConnection connection)
		{
			// Erzeuge ein neues Commandobjekt.
			_SqlCommand = new SQLServer.SqlCommand(cmdText,connection._SqlConnection);
		}

		public SqlCommand(string cmdText, SqlConnection connection, IDbTransaction transaction)
		{
			// Erzeuge ein neues Commandobjekt.
			_SqlCommand = new SQLServer.SqlCommand(cmdText,connection._SqlConnection,(SQLServer.SqlTransaction)transaction);
		}

		internal SqlCommand(IDbCommand cmd)
		{
			// This is a plain cast: a command that is not a SqlClient SqlCommand throws
			// InvalidCastException, and null gives a wrapper with a null inner command.
			_SqlCommand = (SQLServer.SqlCommand)cmd;
		}

		internal SqlCommand(SQLServer.SqlCommand cmd)
		{
			_SqlCommand = cmd;
		}

		#endregion
		#region Properties

		// Kommandotext
		public string CommandText 
		{
			get { return(_SqlCommand.CommandText); }
			set { _SqlCommand.CommandText=value; }
		}

		// Timeout
		public int CommandTimeout
		{
			get { return (_SqlCommand.CommandTimeout); }
			set { _SqlCommand.CommandTimeout = value; }
		}

		// Kommandotyp
		public CommandType CommandType
		{ 
			get{return(_SqlCommand.CommandType);}
			set{_SqlCommand.CommandType = value; }
		}
		
		// Verbindung 
		public IDbConnection Connection
		{
			// Each read builds a new wrapper through the internal constructor, so the result is a
			// different object every time and forwards no Disposed or StateChange events.
			get{return (new SqlConnection(_SqlCommand.Connection));}
			set{
				// Only a ServerConnection is accepted; its _DbConnection supplies the SqlClient
				// connection, and any other IDbConnection fails the cast.
				ServerConnection _DBConnection = (ServerConnection) value;
				_SqlCommand.Connection =  _DBConnection._DbConnection._SqlConnection;
			}
		}

		// Serverparameter Collection
		public IDataParameterCollection Parameters
		{
			get{return (new SqlParameterCollection(_SqlCommand.Parameters));}
		}

		// Transaktion
		public IDbTransaction Transaction 
		{
			// The getter returns the raw SqlClient transaction, and the setter casts back to that
			// type, so it accepts what SqlConnection.BeginTransaction returns.
			get{return(_SqlCommand.Transaction);}
			set{_SqlCommand.Transaction = (SQLServer.SqlTransaction) value; }
		}
		public UpdateRowSource UpdatedRowSource
		{
			get{return(_SqlCommand.UpdatedRowSource);}
			set{_SqlCommand.UpdatedRowSource = value; }
		}
		#endregion

		#region Methoden

		// Methode um das Kommando abzubrechen
		public void Cancel() 
		{
			// break ends the loop after a successful call; after an error the loop repeats only if
			// the handler chose Retry.
			do
			{
				try 
				{
					_SqlCommand.Cancel();
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}
		
		// Erzeugen eines neuen Parameters
		public IDbDataParameter CreateParameter() 
		{
			do
			{
				try 
				{
					// Returns the raw SqlClient parameter, not this library's SqlParameter
					// wrapper.
					return _SqlCommand.CreateParameter();
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		//  Execunte Non Query
		public int ExecuteNonQuery()
		{
			do
			{
				try 
				{
					return(_SqlCommand.ExecuteNonQuery());
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			// An ignored error returns 0, which looks the same as a statement that affected no
			// rows.
			return 0;
		}
		
		// ExecuteReader
		public IDataReader ExecuteReader() 
		{
			do
			{
				try 
				{
					// The reader is the raw SqlClient reader, so errors raised while reading rows
					// do not pass through FireServerError.
					return _SqlCommand.ExecuteReader();
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		// ExecuteReader mit Kommozusatz 
		public IDataReader ExecuteReader(CommandBehavior CommandBehavior) 
		{
			do
			{
				try 
				{
					return _SqlCommand.ExecuteReader(CommandBehavior);
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}
		
		// ExecuteScalar
		// Liefert den Wert der ersten Spalte des ersten Datensatzes;
		public object ExecuteScalar() 
		{
			do
			{
				
				try 
				{
					return _SqlCommand.ExecuteScalar();
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			// An ignored error yields a boxed int 0 here, while the reader and parameter methods
			// yield null.
			return 0;
		}

		// Prepare
		public void Prepare() 
		{
			do
			{
				try 
				{
					_SqlCommand.Prepare();
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}

		// Dispose
		// Löschen
		public void Dispose() 
		{
			do
			{
				try 
				{
					_SqlCommand.Dispose();
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}

		#endregion
	}

}
