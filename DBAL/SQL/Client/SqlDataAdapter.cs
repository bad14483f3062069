/*
 * Wraps a SqlClient data adapter behind IDbDataAdapter, so Fill, FillSchema, Update and the
 * mapping and command properties go through the shared error loop. An exception goes to
 * FireServerError, whose handler picks retry, ignore or abort. The constructors take this
 * library's SqlCommand and SqlConnection and hand their inner SqlClient objects to the adapter.
 * The command properties wrap the adapter's raw command in a new SqlCommand on each read and
 * unwrap a SqlCommand on each write.
 */
using System;
using System.Data;
using SQLServer=System.Data.SqlClient;

namespace DBAL.SQL.Client {
	/// <summary>
	/// Zusammenfassung für SqlDataAdapter.
	/// </summary>
	public class SqlDataAdapter : ServerErrorProcessingBase, IDbDataAdapter
	{
		/// <summary>
		/// Typed as the interface, but every constructor stores a SqlClient adapter here.
		/// </summary>
		internal IDbDataAdapter _SqlDataAdapter = null;

		#region Konstruktoren

		public SqlDataAdapter() 
		{
			_SqlDataAdapter = new SQLServer.SqlDataAdapter();
		}

		public SqlDataAdapter(SqlCommand selectCommand) 
		{
			_SqlDataAdapter = new SQLServer.SqlDataAdapter(selectCommand._SqlCommand);
		}

		public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection) 
		{
			// The adapter uses the caller's existing SqlClient connection, taken from the wrapper.
			_SqlDataAdapter = new SQLServer.SqlDataAdapter(selectCommandText, selectConnection._SqlConnection);
		}

		public SqlDataAdapter(string selectCommandText, string selectConnectionString) 
		{
			// Here SqlClient builds its own connection from the connection string.
			_SqlDataAdapter = new SQLServer.SqlDataAdapter(selectCommandText, selectConnectionString);
		}
		#endregion

		#region Methoden

		// Daten laden
		public int Fill(DataSet dataSet) 
		{
			do
			{
				try 
				{
					// Returns the number of rows added or refreshed in dataSet; an ignored error
					// yields 0.
					return _SqlDataAdapter.Fill(dataSet);
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return 0;
		}
	
		// Schema laden
		public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType) 
		{
			do
			{
				try 
				{
					// Adds the table schema from the select command to dataSet without loading
					// rows; an ignored error yields null.
					return _SqlDataAdapter.FillSchema(dataSet, schemaType);
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		public IDataParameter[] GetFillParameters() 
		{
			do
			{
				try 
				{
					// Returns the raw parameters set on the select command, not wrappers.
					return _SqlDataAdapter.GetFillParameters();
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return null;
		}

		public int Update(DataSet dataSet) 
		{
			do
			{
				try 
				{
					// Sends the DataSet's changed rows through the insert, update and delete
					// commands and returns the number of rows written; an ignored error yields 0.
					return _SqlDataAdapter.Update(dataSet);
				}
				catch (Exception e) 
				{
					FireServerError(e);
				}
			} while (_processing == PROCESSING.RETRY);
			return 0;
		}
	
		#endregion
		#region Properties

		public MissingMappingAction MissingMappingAction 
		{
			get 
			{
				do
				{
					try 
					{
						return _SqlDataAdapter.MissingMappingAction;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				// The fallback after an ignored error is Error, whatever value is actually stored.
				return MissingMappingAction.Error;
			}
			set 
			{
				do
				{
					try 
					{
						_SqlDataAdapter.MissingMappingAction = value;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}

		public MissingSchemaAction MissingSchemaAction 
		{
			get 
			{
				do
				{
					try 
					{
						return _SqlDataAdapter.MissingSchemaAction;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				return MissingSchemaAction.Error;
			}
			set 
			{
				do
				{
					try 
					{
						_SqlDataAdapter.MissingSchemaAction = value;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}
	
		public ITableMappingCollection TableMappings 
		{
			get 
			{
				do
				{
					try 
					{
						// This is the adapter's own collection, so changes made through it apply
						// to later Fill and Update calls.
						return _SqlDataAdapter.TableMappings;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
				return null;
			}
		}

		// SelectCommand
		public IDbCommand SelectCommand 
		{
			get 
			{
				do
				{
					try 
					{
						// The result is never null: when no select command is set, the new wrapper
						// holds a null inner command.
						return new SqlCommand(_SqlDataAdapter.SelectCommand);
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
						// null clears the command. Any IDbCommand other than this library's
						// SqlCommand fails the cast inside the try and goes to FireServerError.
						_SqlDataAdapter.SelectCommand = value==null?null:((SqlCommand) value)._SqlCommand;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}

		// InsertCommand
		public IDbCommand InsertCommand 
		{
			get 
			{
				do
				{
					try 
					{
						return new SqlCommand(_SqlDataAdapter.InsertCommand);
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
						// During Update, the adapter runs the unwrapped command for each added
						// row.
						_SqlDataAdapter.InsertCommand = value==null?null:((SqlCommand) value)._SqlCommand;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}

		// UpdateCommand
		public IDbCommand UpdateCommand 
		{
			get 
			{
				do
				{
					try 
					{
						return new SqlCommand(_SqlDataAdapter.UpdateCommand);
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
						// During Update, the adapter runs the unwrapped command for each modified
						// row.
						_SqlDataAdapter.UpdateCommand = value==null?null:((SqlCommand) value)._SqlCommand;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}
		
		// DeleteCommand
		public IDbCommand DeleteCommand 
		{
			get 
			{
				do
				{
					try 
					{
						return new SqlCommand(_SqlDataAdapter.DeleteCommand);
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
						// During Update, the adapter runs the unwrapped command for each deleted
						// row.
						_SqlDataAdapter.DeleteCommand = value==null?null:((SqlCommand) value)._SqlCommand;
						break;
					}
					catch (Exception e) 
					{
						FireServerError(e);
					}
				} while (_processing == PROCESSING.RETRY);
			}
		}
		#endregion		
	}
}
