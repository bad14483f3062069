/*
 * Wraps System.Data.SqlClient.SqlConnection behind IDbConnection and routes every failure through
 * the error handling of ServerErrorProcessingBase. Each member runs its call in a loop: an
 * exception goes to FireServerError, and the call is tried again as long as _processing is
 * PROCESSING.RETRY afterwards. Otherwise the member gives up with a fallback such as null, -1 or
 * ConnectionState.Broken. Commands are wrapped in this namespace's SqlCommand, and the Disposed
 * and StateChange events of the inner connection are passed on through the public handlers.
 */
using System;
using System.Data;
using SQLServer=System.Data.SqlClient;

namespace DBAL.SQL.Client {
	/// <summary>
	/// Zusammenfassung für SqlConnection.
	/// </summary>
	public class SqlConnection : ServerErrorProcessingBase, IDbConnection, ICloneable
	{
		internal SQLServer.SqlConnection _SqlConnection=null;

		#region Konstruktoren

		public SqlConnection()
		{
			// Erzeuge ein neues Connectionobjekt.
			_SqlConnection = new SQLServer.SqlConnection();
			_SqlConnection.Disposed += new EventHandler(DisposedHandler);
			_SqlConnection.StateChange += new StateChangeEventHandler(StateChangeHandler);
		}

		public SqlConnection(string connectionString)
		{
			// Erzeuge ein neues Connectionobjekt.
			 _SqlConnection = new SQLServer.SqlConnection(connectionString);
			_SqlConnection.Disposed += new EventHandler(DisposedHandler);
			_SqlConnection.StateChange += new StateChangeEventHandler(StateChangeHandler);
		}

		internal SqlConnection(IDbConnection _SqlConnection) 
		{
			// Only casts, so any other connection type throws InvalidCastException. Unlike the
			// public constructors, it subscribes no handlers, so the inner connection does not
			// raise the Disposed and StateChange events of a wrapper built here.
			this._SqlConnection = (SQLServer.SqlConnection)_SqlConnection;
		}

		#endregion
		#region Properties
		
		// Verbindungszeichenfolge
		public string ConnectionString 
		{
			get 
			{
				do
				{
					try 
					{
						return(_SqlConnection.ConnectionString);
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				return null;
			}
			set 
			{
				do
				{
					try 
					{
						_SqlConnection.ConnectionString = value;
						// Leaves the loop after a successful set; without it, the value would be
						// set again and again while _processing still says RETRY from an earlier
						// failure.
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}

		// Verzögerung; 15 Sek
		public int ConnectionTimeout
		{
			get	
			{ 
				do
				{
					try 
					{
						return(_SqlConnection.ConnectionTimeout);
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				// A timeout of -1 marks a read that failed and was not retried.
				return -1;
			}
		}

		// Database
		public string Database
		{
			get 
			{
				do
				{
					try 
					{
						return( _SqlConnection.Database);
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				return null;
			}
		}
		
		// Verbindungszustand
		public ConnectionState State
		{
			get 
			{
				do
				{
					try 
					{
						return(_SqlConnection.State);
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				return ConnectionState.Broken;
			}
		}

		#endregion

		#region Methoden

		// Transaktion anlegen
		public IDbTransaction BeginTransaction() 
		{
			do
			{
				try 
				{
					// The transaction of the inner connection is returned as is, not wrapped like
					// the command in CreateCommand.
					return _SqlConnection.BeginTransaction();
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}
		public IDbTransaction BeginTransaction(IsolationLevel IsolationLevel) 
		{
			do
			{
				try 
				{
					return _SqlConnection.BeginTransaction(IsolationLevel);
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}
		
		// Datenbank ändern
		public void ChangeDatabase(string databaseName)
		{
			do
			{
				try 
				{
					_SqlConnection.ChangeDatabase(databaseName);
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}
		
		// Verbindung schließen
		public void Close() 
		{
			do
			{
				try 
				{
					_SqlConnection.Close();
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}
		
		// Command erstellen
		public IDbCommand CreateCommand() 
		{
			do
			{
				try 
				{
					return new SqlCommand(_SqlConnection.CreateCommand());
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		// Verbindung öffnen
		public void Open() 
		{
			do
			{
				try
				{
					_SqlConnection.Open();
					break;
				}
				catch (System.Threading.ThreadAbortException e)
				{
					FireServerError(e);
				}
				catch (Exception e) 
				{
					// Only the exact type ArgumentException, not a subclass such as
					// ArgumentNullException, ends the loop, and it is not passed to
					// FireServerError.
					if (e.GetType() == typeof(ArgumentException))
						break;
					else
						FireServerError(e);
				}
				finally
				{
					// Runs after every attempt, whether it succeeded, failed or is about to be
					// retried.
					DisposeTimer();
				}
			} while (_processing == PROCESSING.RETRY);
		}

		// Löschen
		public void Dispose() 
		{
			do
			{
				try 
				{
					_SqlConnection.Dispose();
					break;
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
		}

		// Verbindung klonen
		public object Clone() 
		{
			do
			{
				try 
				{
					// The inner connection is cloned and wrapped through the internal constructor.
					return new SqlConnection((IDbConnection)((ICloneable)_SqlConnection).Clone());
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		#endregion

		#region EventHandling
		public event EventHandler Disposed;
		public event StateChangeEventHandler StateChange;

		public void DisposedHandler(object sender, EventArgs e) 
		{
			// Passes on the inner connection as sender, not this wrapper.
			if (Disposed != null)
				Disposed(sender, e);
		}
		public void StateChangeHandler(object sender, StateChangeEventArgs e) 
		{
			if (StateChange != null)
				StateChange(sender, e);
		}

		#endregion
	}
}
