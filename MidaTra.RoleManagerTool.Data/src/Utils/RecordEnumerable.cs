using System.Collections.Generic;
using System.Data;
using System;
using System.Collections;
using System.Linq;

namespace MidaTra.RoleManagerTool.Data.Utils
{
    /// <summary>
    /// Provides an enumerator for iterating through an EnumerableCommand
    /// </summary>
    [CLSCompliant(false)]
    internal class RecordEnumerator: IEnumerator<IDataRecord>
    {
        #region Fields (2) 

        IDataReader _reader;
        IDbCommand _cmd;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordEnumerator"/> class.
        /// </summary>
        /// <param name="cmd">The cmd.</param>
        public RecordEnumerator(IDbCommand cmd)
        {
            _cmd = cmd;
            // The query runs as soon as the enumerator is built, so the reader is open before the
            // first MoveNext.
            Reset();
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Gets the current.
        /// </summary>
        /// <value>The current.</value>
        public IDataRecord Current
        {
            // The reader itself is the current record, so its values change on the next MoveNext
            // and must be copied out beforehand.
            get { return (IDataRecord)_reader; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        #endregion Properties 

        #region Methods (4) 

        // Public Methods (3) 

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // The enumerator owns both the reader and the command, and fields are set to null so a
            // second Dispose does nothing.
            if (_reader != null)
                _reader.Dispose();
            _reader = null;
            if (_cmd != null)
                _cmd.Dispose();
            _cmd = null;
        }

        /// <summary>
        /// Advances the enumerator to the next element of the collection.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">The collection was modified after the enumerator was created.</exception>
        /// <returns>
        /// true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.
        /// </returns>
        public bool MoveNext()
        {
            return _reader.Read();
        }

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">The collection was modified after the enumerator was created.</exception>
        public void Reset()
        {
            if (_reader != null)
                _reader.Dispose();
            // Reset runs the query again rather than rewinding, so it can return different rows if
            // the data has changed.
            _reader = _cmd.ExecuteReader(CommandBehavior.SingleResult);
        }

        #endregion Methods 
    }

    /// <summary>
    /// Provides an enumerable collection for iterating over items contained in one or more tables
    /// </summary>
    [CLSCompliant(false)]
    public class RecordEnumerable : IEnumerable<IDataRecord>
    {
        #region Fields (1) 

        IDbTransaction _trn;
        string _cmd;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordEnumerable"/> class.
        /// </summary>
        /// <param name="trn">The transaction within which to retrieve the records from the table(s).</param>
        /// <param name="cmd">The cmd.</param>
        public RecordEnumerable(IDbTransaction trn, string cmd) { _trn = trn; _cmd = cmd; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordEnumerable"/> class for the specified table
        /// </summary>
        /// <param name="trn">The transaction within which to retrieve the records from the given table.</param>
        /// <param name="tableName">The name of the table within which to obtain the records.</param>
        /// <param name="keys">Field values with which to identify records.  Leave null to obtain all records.</param>
        /// <param name="fields">The names of fields to include in the results.  Leave null to include all fields.</param>
        /// <param name="order">The order in which to return records</param>
        public RecordEnumerable(IDbTransaction trn, string tableName
                                 , IEnumerable<Dictionary<string, object>> keys
                                 , IEnumerable<string> fields=null
                                 , IEnumerable<string> order=null)
        {
            var orderStr = order != null && order.Count() > 0 ? Utilities.FormatMe("ORDER BY {0}", order.Stringize("", "", ",")) : "";
            _trn = trn;
            _cmd = Utilities.FormatMe("SELECT {0} FROM {1} {2} {3}",
                                     fields != null ? Sql.Bracketize(fields) : "*",
                                     tableName,                                       
                                     Sql.WhereClause(keys, false, true),
                                     orderStr);
        }

        #endregion Constructors 

        #region Methods (1) 

        // Private Methods (1) 

        private IEnumerator<IDataRecord> _GetEnumerator()
        {
            try
            {
                // Every enumeration creates a fresh command on the transaction's connection, so it
                // needs the transaction to still be open.
                var cmd = _trn.Connection.CreateCommand();
                cmd.CommandText = _cmd;
                cmd.Transaction = _trn;
                return new RecordEnumerator(cmd);
            }
            catch (InvalidOperationException err)
            {
                // A closed transaction has no connection, so the collection has to be fetched
                // again inside a live transaction.
                throw new InvalidOperationException(
                    "This collection can no longer be enumerated, since the transaction in which it originated has been closed.  Retrieve the collection again.",
                    err);
                // Transaction has been Closed due to external events
            }
        }

        #endregion Methods 

        #region IEnumerable<IDataRecord> Members (2) 

        /// <summary>
        /// Gets the count.
        /// </summary>
        /// <value>The count.</value>
        public int Count
        {
            get
            {
                // The select list and any ORDER BY are removed to leave just the FROM part. For
                // example, "SELECT * FROM Quotas ORDER BY Type" becomes "Quotas". The character
                // class stops at brackets and other symbols, so joins or WHERE clauses that use
                // them are not fully captured.
                string tables=Sql.ReplaceRegEx(
                    Sql.ReplaceRegEx(_cmd, @"^\s*SELECT\s+(.+)\s+FROM\s+([a-z.=A-Z\s]+)","$2")
                    , @"\s+ORDER\s+BY\s+(\[*[a-z.A-Z0-9_ ]+\]*\s*\,*\s*){1,}(\s+(ASC|DESC))*", ""); // Remove previous fields, and the Order By

                using (var cmd = _trn.Connection.CreateCommand())
                {
                    cmd.CommandText = Utilities.FormatMe("SELECT COUNT(*) FROM {0}", tables);
                    cmd.Transaction = _trn;
                    // COUNT(*) comes back as an int on this engine, which is what makes the direct
                    // cast work.
                    return (int)cmd.ExecuteScalar();
                }
                
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IDataRecord> GetEnumerator() { return _GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _GetEnumerator(); }

        #endregion IEnumerable<IDataRecord> Members 
    }
}
