/*
 * Wraps a DBAL.SQL.Client.SqlConnection behind IDbConnection and adds helpers for running SQL
 * text, scalars, readers and scripts split on GO. Both constructors subscribe to the inner
 * connection's StateChange and Disposed events and re-raise them with this wrapper as sender, then
 * build the ServerConnectionInfo in sci. Open and ChangeDatabase copy the inner connection's
 * current database name back into sci. Setting Info rebuilds the inner connection string, but only
 * while the connection is closed or broken. Every execute helper builds a new command on the
 * shared inner connection, so the caller must open it first.
 */
using System;
using System.Data;
using System.Data.Common;
namespace DBAL {
    /// <summary>
    /// Most IDbConnection members forward straight to _DbConnection; the wrapper adds event
    /// forwarding, database tracking in sci and the execute helpers.
    /// </summary>
    public class ServerConnection : System.Data.IDbConnection {
        /// <summary>
        /// Server, login and current database for this connection; Info, Open and ChangeDatabase
        /// keep it up to date.
        /// </summary>
        ServerConnectionInfo sci;
        /// <summary>
        /// Internal, so other types in the assembly can reach the raw connection, for example to
        /// bind their own commands to it.
        /// </summary>
        internal DBAL.SQL.Client.SqlConnection _DbConnection;

        #region Events
        /// <summary>
        /// Handler lists behind the three public events, changed only through compare-and-swap in
        /// the event accessors.
        /// </summary>
        private System.EventHandler dispoedAction;
        private System.EventHandler databaseChanged;
        private System.Data.StateChangeEventHandler stateChangedAction;

        /// <summary>
        /// Creates its own inner connection and wires it up in the same order as the other
        /// constructor.
        /// </summary>
        public ServerConnection() {
            DBAL.SQL.Client.SqlConnection SqlConnection = new DBAL.SQL.Client.SqlConnection();
            SqlConnection.StateChange += new System.Data.StateChangeEventHandler(StateChangeHandler);
            SqlConnection.Disposed += new System.EventHandler(DisposedHandler);
            _DbConnection = SqlConnection;
            // Runs after _DbConnection is assigned, so ExtractFrom reads the connection that this
            // wrapper now holds.
            sci = ServerConnectionInfo.ExtractFrom(_DbConnection);
        }
        /// <summary>
        /// The given connection must not be null, because its events are subscribed before anything
        /// else happens.
        /// </summary>
        public ServerConnection(DBAL.SQL.Client.SqlConnection SqlConnection) {
            SqlConnection.StateChange += new System.Data.StateChangeEventHandler(StateChangeHandler);
            SqlConnection.Disposed += new System.EventHandler(DisposedHandler);
            _DbConnection = SqlConnection;
            sci = ServerConnectionInfo.ExtractFrom(_DbConnection);
        }

        /// <summary>
        /// Closes the inner connection when the wrapper is collected, and ignores any exception so
        /// that finalization does not fail.
        /// </summary>
        ~ServerConnection() {
            try {
                this.Close();
            }
            catch (System.Exception) {
                // connection was already closed or was closed in a state that resulted in another exception
                // -> we dont need to close it anymore
            }
        }

        /// <summary>
        /// The getter returns sci as stored; the setter always replaces sci, even when the
        /// connection string is left as it is.
        /// </summary>
        public ServerConnectionInfo Info
        {
            get { return sci; }
            set {
                sci = value;
                // ConnectionString is only rewritten while no session is active, so assigning Info
                // to an open connection updates sci alone.
                if (this._DbConnection.State == System.Data.ConnectionState.Closed || 
                    this._DbConnection.State == System.Data.ConnectionState.Broken) {
                    // A login name equal to this literal selects integrated security with no user
                    // id or password; any other name writes user id and password.
                    if (value.LoginInfo.LoginName == "windowsanmeldung") {
                        this._DbConnection.ConnectionString = new DbConnectionStringBuilder {
                            { "integrated security", "true" },
                            { "server", value.Server } }.ConnectionString;
                    }
                    else {
                        this._DbConnection.ConnectionString = new DbConnectionStringBuilder {
                            { "user id", value.LoginInfo.LoginName },
                            { "password", value.LoginInfo.Password },
                            { "server", value.Server } }.ConnectionString;
                    }
                }

            }
        }

        /// <summary>
        /// Passes the inner connection's Disposed event on to this wrapper's subscribers.
        /// </summary>
        private void DisposedHandler(object sender, EventArgs e)
        {
            FireDisposed(e);
        }

        private void StateChangeHandler(object sender, StateChangeEventArgs e)
        {
            FireStateChange(e);
        }

        /// <summary>
        ///  Raised when the underlying connection is disposed of.
        /// </summary>
        public event EventHandler Disposed
        {
            add { 
                // Lock-free add: a snapshot of the list is combined with the new handler and
                // stored only if no other thread changed the field in the meantime; otherwise the
                // loop retries with the fresh value.
                for (;;) {
                    EventHandler oldValue = this.dispoedAction;
                    EventHandler newValue = (EventHandler) System.Delegate.Combine(oldValue, value);
                    // CompareExchange returns the value it found, so equality with oldValue means
                    // the swap happened.
                    if (System.Threading.Interlocked.CompareExchange(
                            ref this.dispoedAction, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            } 
            remove { 
                for (;;) { 
                    EventHandler oldValue = this.dispoedAction;
                    EventHandler newValue = (EventHandler) System.Delegate.Remove(oldValue, value);
                    if (System.Threading.Interlocked.CompareExchange(
                            ref this.dispoedAction, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            }
        }

        /// <summary>Raised when the database changes.</summary>
        public event EventHandler DatabaseChanged
        {
            add { for (;;) {
                    EventHandler oldValue = this.databaseChanged;
                    EventHandler newValue = (EventHandler) System.Delegate.Combine(oldValue, value);
                    if (System.Threading.Interlocked.CompareExchange(
                            ref this.databaseChanged, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            } 
            remove { for(;;) {
                    EventHandler oldValue = this.databaseChanged;
                    EventHandler newValue = (EventHandler) System.Delegate.Remove(oldValue, value);
                    if (System.Threading.Interlocked.CompareExchange(
                            ref this.databaseChanged, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            }
        }

        /// <summary>Raised when the state of the connection changes.</summary>
        public event StateChangeEventHandler StateChange
        {
            add { for (;;) {
                    StateChangeEventHandler oldValue = this.stateChangedAction;
                    StateChangeEventHandler newValue = (StateChangeEventHandler)System.Delegate.Combine(oldValue, value);
                    if (System.Threading.Interlocked.CompareExchange(ref this.stateChangedAction, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            } 
            remove { for(;;) {
                    StateChangeEventHandler oldValue = this.stateChangedAction;
                    StateChangeEventHandler newValue = (StateChangeEventHandler)System.Delegate.Remove(oldValue, value);
                    if (System.Threading.Interlocked.CompareExchange(ref this.stateChangedAction, newValue, oldValue) == oldValue) {
                        return;
                    }
                }
            }
        }

        /// <summary>Raises the Disposed event.</summary>
        protected void FireDisposed(EventArgs e) {
            // Subscribers receive this wrapper as sender, not the inner connection.
            if (this.dispoedAction != null) {
                this.dispoedAction(this, null);
            }
        }
        /// <summary>Raises the StateChange event.</summary>
        protected void FireStateChange(StateChangeEventArgs e) {
            if (this.stateChangedAction != null) {
                this.stateChangedAction(this, e);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Builds a new Database object on each call from the inner connection's current database
        /// name.
        /// </summary>
        public Database CurrentDatabase
        {
            get {
                return new Database(this, this.Database);
            }
        }

        public virtual string ConnectionString
        {
            get { return _DbConnection.ConnectionString; }
            set { _DbConnection.ConnectionString = value; }
        }

        public virtual int ConnectionTimeout
        {
            get { return _DbConnection.ConnectionTimeout; }
        }

        public virtual string Database
        {
            get { return _DbConnection.Database; }
        }

        public virtual System.Data.ConnectionState State
        {
            get { return _DbConnection.State; }
        }
        #endregion

        #region Methoden
        public virtual System.Data.IDbTransaction BeginTransaction()
        {
            return _DbConnection.BeginTransaction();
        }

        public virtual System.Data.IDbTransaction BeginTransaction(System.Data.IsolationLevel IsolationLevel)
        {
            return _DbConnection.BeginTransaction(IsolationLevel);
        }

        /// <summary>
        /// Switches databases on the inner connection, stores the resulting name in sci, then
        /// raises DatabaseChanged with null event arguments.
        /// </summary>
        public virtual void ChangeDatabase(string databaseName)
        {
            _DbConnection.ChangeDatabase(databaseName);
            sci.CurrentDatabase = _DbConnection.Database;
            if (this.databaseChanged != null) {
                this.databaseChanged(this, null);
            }
        }

        public virtual void Close()
        {
            _DbConnection.Close();
        }

        public virtual System.Data.IDbCommand CreateCommand()
        {
            return _DbConnection.CreateCommand();
        }

        /// <summary>
        /// After a successful open, sci records the database the server actually chose, which may
        /// differ from the one that was asked for.
        /// </summary>
        public virtual void Open()
        {
            _DbConnection.Open();
            sci.CurrentDatabase = _DbConnection.Database;
        }

        /// <summary>
        /// Disposing the inner connection raises its Disposed event, which DisposedHandler passes
        /// on to this wrapper's subscribers.
        /// </summary>
        public virtual void Dispose()
        {
            ((System.IDisposable)_DbConnection).Dispose();
        }


        #endregion





        #region var
        /// <summary>
        /// Runs without a transaction by passing null to the overload.
        /// </summary>
        public void ExecuteSQLQuery(string sSqlCommand)
        {
            ExecuteSQLQuery(sSqlCommand, null);
        }
        public IDataReader ExecuteSQLReaderQuery(string sSqlCommand)
        {
            return ExecuteSQLReaderQuery(sSqlCommand, null);
        }
        /// <summary>
        /// The transaction goes through an as-cast, so an object that is not an IDbTransaction ends
        /// up as null.
        /// </summary>
        public void ExecuteSQLQuery(string sSqlCommand, object Transaction)
        {
            DBAL.SQL.Client.SqlCommand Command;
            if (Transaction != null)
            {
                // Same cast as in the other helpers; a non-null Transaction of another type is
                // passed to the command as null.
                Command = new DBAL.SQL.Client.SqlCommand(sSqlCommand, this._DbConnection, Transaction as System.Data.IDbTransaction);
            }
            else
            {
                Command = new DBAL.SQL.Client.SqlCommand(sSqlCommand, this._DbConnection);
            }
            Command.CommandTimeout = 1200; //20 Minuten
            Command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns whatever the command's ExecuteScalar returns for the first row and column of the
        /// result.
        /// </summary>
        public object ExecuteScalar(string sSqlCommand)
        {
            return ExecuteScalar(sSqlCommand, null);
        }
        public object ExecuteScalar(string sSqlCommand, object Transaction)
        {
            DBAL.SQL.Client.SqlCommand Command;
            if (Transaction != null)
            {
                Command = new DBAL.SQL.Client.SqlCommand(sSqlCommand, this._DbConnection, Transaction as System.Data.IDbTransaction);
            }
            else
            {
                Command = new DBAL.SQL.Client.SqlCommand(sSqlCommand, this._DbConnection);
            }
            Command.CommandTimeout = 1200; //20 Minuten
            return Command.ExecuteScalar();
        }
        /// <summary>
        /// Always uses the three-argument constructor, so null and non-transaction objects reach
        /// the command as null; no CommandTimeout is set here, so the command keeps its default.
        /// </summary>
        public System.Data.IDataReader ExecuteSQLReaderQuery(string sSqlCommand, object Transaction)
        {
            return new DBAL.SQL.Client.SqlCommand(sSqlCommand, this._DbConnection, Transaction as System.Data.IDbTransaction).ExecuteReader();
        }
        /// <summary>
        /// Splits the script at each uppercase GO and runs each piece in order on the same
        /// transaction, so a failure stops at that piece and the earlier ones have already run.
        /// </summary>
        public void ExecuteSQLScript(string SQLScript, object Transaction)
        {
            int iGo;
            // The loop continues only while GO appears after position 0. For "A GO B": iGo is 2,
            // "A " is run, " B" remains; it contains no GO, so the trailing check runs it.
            while ((iGo = SQLScript.IndexOf("GO")) > 0)
            {
                string sql = SQLScript.Substring(0, iGo);
                // If fewer than two characters follow GO, the remainder is set to empty and the
                // loop ends.
                if (iGo + 2 < SQLScript.Length - 1)
                    SQLScript = SQLScript.Substring(iGo + 2);
                else
                    SQLScript = "";
                ExecuteSQLQuery(sql, Transaction);
            }
            // Whitespace-only remainders are skipped, so a script that ends with GO does not run
            // an empty command.
            if (SQLScript.Trim().Length > 0)
                ExecuteSQLQuery(SQLScript, Transaction);
        }

        /// <summary>
        /// Same splitting as the overload above, but each piece runs without a transaction.
        /// </summary>
        public void ExecuteSQLScript(string SQLScript)
        {
            int iGo;
            while ((iGo = SQLScript.IndexOf("GO")) > 0)
            {
                string sql = SQLScript.Substring(0, iGo);
                if (iGo + 2 < SQLScript.Length - 1)
                    SQLScript = SQLScript.Substring(iGo + 2);
                else
                    SQLScript = "";
                ExecuteSQLQuery(sql);
            }
            if (SQLScript.Trim().Length > 0)
                ExecuteSQLQuery(SQLScript);
        }
        #endregion
    }
}
