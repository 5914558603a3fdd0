namespace MidaTra.RoleManagerTool.Data.Implementation
{
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Linq;
    using System.Collections.Generic;

    /// <summary>
    /// Reference counted connection object
    /// </summary>
    internal class RefCountedConnection : IDbConnection
    {
        /// <summary>
        /// Default password
        /// </summary>
        private const string cPwd = "";
        /// <summary>
        /// The reference count storage
        /// </summary>
        private static Dictionary<string, RefCountedConnection.ConnInfo> _refCount = new Dictionary<string, RefCountedConnection.ConnInfo>();

        /// <summary>
        /// Prevents a default instance of the RefCountedConnection class from being created
        /// </summary>
        /// <param name="conn">The connection to be wrapped</param>
        private RefCountedConnection(IDbConnection conn)
        {
            this._theConn = conn;
        }

        /// <summary>
        /// The strongly-typed connection object
        /// </summary>
        internal IDbConnection _theConn;

        /// <summary>
        /// Private class that keeps track of the reference count and the actual connection
        /// </summary>
        private class ConnInfo
        {
            public int refCount;
            public IDbConnection conn;
        }

        /// <summary>
        /// Makes the connection string necessary for this database
        /// </summary>
        /// <param name="dbName">The name of the database</param>
        /// <param name="pwd">The password</param>
        /// <returns>The connection string</returns>
        private static string MakeConnString(string dbName, string pwd = null)
        {
            // A null password falls back to the default password constant, so a caller that omits
            // it gets the same string as one passing cPwd.
            return Utilities.FormatMe (
                "Data Source = '{0}'; Max Database Size=512; Max Buffer Size=4096; Persist Security Info=False; Password = '{1}'", 
                dbName, 
                pwd ?? cPwd);
        }

        private static bool IsInvalidPwdException(Exception e)
        {
            // The check matches on the message text, not an error code, so any failure whose
            // message contains "password" counts as a wrong password.
            return e.Message.Contains ("password");
        }

        /// <summary>
        /// When you obtain it, you can either open it or not
        /// </summary>
        /// <param name="dataBase">The database to obtain</param>
        /// <param name="password">Use this optional password if the db file is locked</param>
        /// <returns>The connection</returns>
        public static IDbConnection Obtain(string dataBase, string password = null)
        {
            // The key is trimmed and lower-cased so that paths differing only in case or
            // surrounding spaces share one registry entry. Remove, Close and Dispose look up
            // entries by key in the same way.
            dataBase = dataBase.Trim().ToLower();
            lock (_refCount)
            {
                // The connection is opened before the registry is touched, so a failed open leaves
                // every existing entry as it was.
                var tmp = new ConnInfo { refCount = 1, conn = new RefCountedConnection(new SqlCeConnection(MakeConnString(dataBase, password))) };
                try
                {
                    tmp.conn.Open();
                }
                catch (InvalidOperationException e)
                {
                    if (IsInvalidPwdException(e))
                    {
                        // A password failure is re-raised as ArgumentException so callers can tell
                        // a wrong password apart from other open failures.
                        throw new ArgumentException(e.Message); // we're only called with existing data managed file
                    }
                    throw; // different exception
                }
                catch (Exception e)
                {
                    throw e;
                }
                // remove any lagging connections from a *.compact operation
                foreach (var x in _refCount.ToDictionary(x => x.Key).Keys)
                {
                    Remove(x);
                }

                // Add cannot hit a duplicate key here, because the loop above has just emptied the
                // dictionary.
                _refCount.Add(dataBase, tmp);
                
                return tmp.conn;
            }
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        /// <param name="dataBase">The database to clean up</param>
        public static void Remove(string dataBase)
        {
            dataBase = dataBase.Trim().ToLower();
            lock (_refCount)
            {
                ConnInfo tmp = null;
                if (!_refCount.TryGetValue(dataBase, out tmp))
                {
                    return;
                }

                tmp.conn.Close();
                tmp.conn.Dispose();
                _refCount.Remove(dataBase);
            }
        }

        /// <summary>
        /// Sets the password for this database
        /// </summary>
        /// <param name="oldPwd">The old password</param>
        /// <param name="newPwd">The new password</param>
        public void SetPassword(string oldPwd, string newPwd)
        {
            // The Database value is used as the data source for both the old and the new
            // connection strings.
            var db = this._theConn.Database;
            var curConn = MakeConnString(db, oldPwd);

            // The lock is held across close, compact and reopen so that no other caller's Obtain,
            // Remove or Dispose sees the half-replaced connection.
            lock (_refCount)
            {
                // must close this connection in order to compact the database. We'll recreate a connection soon though.
                this._theConn.Close();
                this._theConn.Dispose();
                var secConn = MakeConnString(db, newPwd);
                // The engine opens the file with the old password. Compact then rewrites it in
                // place under a connection string that carries the new password.
                using (var engine = new SqlCeEngine(curConn))
                {
                    engine.Compact(MakeConnString(string.Empty, newPwd));
                }

                // From here the wrapper holds a plain SqlCeConnection opened with the new
                // password. The registry entry for this database is not changed.
                this._theConn = new SqlCeConnection(secConn);
                this._theConn.Open();
            }

        }

        #region IDbConnection Members

        /// <inheritdoc />
        public IDbTransaction BeginTransaction(System.Data.IsolationLevel il)
        {
            return this._theConn.BeginTransaction(il);
        }

        /// <inheritdoc />
        public IDbTransaction BeginTransaction()
        {
            return this._theConn.BeginTransaction();
        }

        /// <inheritdoc />
        public void ChangeDatabase(string databaseName)
        {
            // One wrapper is tied to one file key, so switching database would leave it registered
            // under the wrong key.
            throw new NotSupportedException("Changing database on pooled, reference counted connections is not supported. Reopen the connection");
        }

        /// <inheritdoc />
        public void Close()
        {
            lock (_refCount)
            {
                // the only time we we want the connection to be closed is when that the refcount is equal to 1. At all other times
                // this verb should be treated like a no-op.
                var val = _refCount[this.Database];
                // The underlying connection is closed only when the count is 1. Otherwise the
                // other holders keep it open.
                if (val.refCount == 1)
                {
                    _theConn.Close();
                }
            }
        }

        /// <inheritdoc />
        public string ConnectionString
        {
            get
            {
                return _theConn.ConnectionString;
            }
            set
            {
                this._theConn.ConnectionString = value;
            }
        }

        /// <inheritdoc />
        public int ConnectionTimeout
        {
            get { return _theConn.ConnectionTimeout; }
        }

        /// <inheritdoc />
        public IDbCommand CreateCommand()
        {
            return _theConn.CreateCommand();
        }

        /// <inheritdoc />
        public string Database
        {
            get { return _theConn.Database; }
        }

        /// <inheritdoc />
        public void Open()
        {
            // The wrapper opens only from Closed or Broken, so calling Open on an already open
            // shared connection does nothing.
            if (this.State == ConnectionState.Closed || this.State == ConnectionState.Broken)
            {
                try
                {
                    _theConn.Open(); 
                }
                catch (SqlCeException se)
                {
                    if (IsInvalidPwdException(se))
                    {
                        // A wrong password surfaces here as InvalidOperationException. Obtain
                        // reports the same case as ArgumentException.
                        throw new InvalidOperationException("Invalid password");
                    }
                    throw;
                }
            }
        }

        /// <inheritdoc />
        public ConnectionState State
        {
            get { return _theConn.State; }
        }

        #endregion

        #region IDisposable Members

        /// <inheritdoc />
        public void Dispose()
        {
            lock (_refCount)
            {
                ConnInfo val;
                if (!_refCount.TryGetValue(this.Database, out val) || val.conn != this)
                {
                    _theConn.Dispose();
                    return;
                }
                // The last holder removes the entry and disposes the connection. Earlier holders
                // only decrement the count.
                if (val.refCount == 1)
                {
                    _refCount.Remove(this.Database);
                    _theConn.Dispose();
                }
                else
                {
                    val.refCount--;
                }
            }
        }

        #endregion 
    }
}
