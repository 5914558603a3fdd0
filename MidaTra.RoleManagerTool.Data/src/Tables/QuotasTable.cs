/*
 * Reads and writes the Quotas table of a SQL Server Compact database, and every statement runs
 * inside the one transaction given to the constructor. Every write and schema method reuses a
 * single command object and overwrites its CommandText, so calls on one instance must not
 * interleave. Read methods instead return RecordEnumerable objects, which build fresh commands on
 * the same transaction each time they are enumerated. The batch methods prepare one parameterised
 * statement and re-run it for each RawKeys item, with optional progress reports. The setup methods
 * add the QuotaSetting column and change Default and Current from int to float.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Utils;
using System.Data.SqlServerCe;
using System.Data;
using UsersTable = MidaTra.RoleManagerTool.Data.Tables.UsersTable;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    /// <summary>
    /// Provides methods and properties for accessing the Quotas table.
    /// </summary>
    internal class QuotasTable : IDisposable
    {
        #region Fields (2) 

        /// <summary>
        /// Created once in the constructor and disposed in Dispose. Every write and schema method
        /// sets its own CommandText on it before executing.
        /// </summary>
        IDbCommand _cmd;
        /// <summary>
        /// Kept so that the RecordEnumerable results can open their own commands on the same
        /// transaction later.
        /// </summary>
        IDbTransaction _trn;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="QuotasTable"/> class.
        /// </summary>
        /// <param name="trn">The trn.</param>
        public QuotasTable(IDbTransaction trn)
        {
            _trn = trn;
            // Binding the command to both the connection and the transaction means each statement
            // here commits or rolls back with the caller's transaction.
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        #endregion Constructors 

        #region Properties (2) 

        /// <summary>
        /// Gets the records.
        /// </summary>
        /// <value>The records.</value>
        public IEnumerable<IDataRecord> Records
        {
            // Returns a new enumerable on every get. The SELECT runs only when that enumerable is
            // enumerated, and again on each later enumeration.
            get { return new RecordEnumerable(_trn, "SELECT * FROM Quotas"); }
        }

        /// <summary>
        /// Gets the closure.
        /// </summary>
        /// <value>The closure.</value>
        public IEnumerable<IDataRecord> Closure
        {
            get
            {
                // Starts from the Users rows and left-joins their Quotas rows on both key columns,
                // with the Users keys aliased to the Quotas key names. A user with no quotas still
                // yields one record, whose Type, Default, Current and QuotaSetting are NULL. A
                // user with quotas yields one record per matching Quotas row.
                return new RecordEnumerable(_trn, Utilities.FormatMe(
                @"SELECT {8}.[{5}] AS [{3}], {8}.[{6}] AS [{4}], {7}.[{0}], {7}.[{1}], {7}.[{2}], {7}.[{9}]
                    FROM {8} LEFT OUTER JOIN {7} 
                    ON {7}.[{3}]={8}.[{5}] AND {7}.[{4}] = {8}.[{6}]", 
                Schema.Type, Schema.Default, Schema.Current,
                Schema.UserId, Schema.UserIdClass,
                UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass, "Quotas", "Users",
                QuotasTable.Schema.QuotaSetting
            )
                    ); ;
            }
        }

        #endregion Properties 

        #region Methods (28) 

        // Public Methods (14) 

        // Methods for setup
        public bool InsertQuotaSettingColumn()
        {
            // Only this method takes the lock. It covers the check and the ALTER, which both set
            // the shared command's text in turn.
            lock (_cmd)
            {
                // Counts the QuotaSetting column in INFORMATION_SCHEMA.COLUMNS, so the result is 0
                // or 1. Once the column exists, later calls return false and change nothing.
                _cmd.CommandText = string.Format("SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Quotas' AND COLUMN_NAME = '{0}' ", Schema.QuotaSetting);
                // ExecuteScalar returns object, so the cast assumes COUNT(*) comes back as an
                // Int32.
                if ((int)_cmd.ExecuteScalar() == 0)
                {                   
                    // The column is added as bit with default 'false'. The true result tells the
                    // caller that the schema changed in this call.
                    this._TryAddField(QuotasTable.Schema.QuotaSetting, UsersTable.Schema.Datatype.bit, "false");
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Formatting the enum argument writes its member name as the SQL type. Any SqlCeException
        /// from the ALTER is replaced by an ArgumentException naming field, and the original error
        /// is not attached.
        /// </summary>
        private void _TryAddField(string field, UsersTable.Schema.Datatype type, string defaultValue)
        {
            try
            {
                _cmd.CommandText = string.Format("ALTER TABLE [Quotas] ADD [{0}] {1} DEFAULT '{2}'", field, type, defaultValue);
                _cmd.ExecuteNonQuery();
            }
            catch (SqlCeException)
            {
                throw new ArgumentException("Invalid field.", "field");
            }
        }


        /// <summary>
        /// Wheres the keys in.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns></returns>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, object>> keys)
        {
            // Each dictionary holds column/value pairs. RecordEnumerable's constructor turns the
            // list into the WHERE clause through Sql.WhereClause.
            return new RecordEnumerable(_trn, "Quotas", keys);
        }

        /// <summary>
        /// Updates the quota.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="userIdClass">The user id class.</param>
        /// <param name="type">The type.</param>
        /// <param name="dflt">The dflt.</param>
        /// <param name="current">The current.</param>
        public void UpdateQuota(int userId, int userIdClass, string type, double dflt, double current, bool quotaSetting)
        {

            // The doubles are bound as parameters, so the culture cannot change their decimal
            // separator; the type string and the boolean are quoted by Sql.Quotize.
            _cmd.Parameters.Clear();
            Sql.CreateParameter(_cmd, "@dflt", DbType.Double, ParameterDirection.Input).Value = dflt;
            Sql.CreateParameter(_cmd, "@curr", DbType.Double, ParameterDirection.Input).Value = current;
            // The row is located by UserId, UserIdClass and Type together. Default, Current and
            // QuotaSetting are written in one statement.
            _cmd.CommandText = Utilities.FormatMe("UPDATE Quotas SET [{0}]={1},[{2}]={3},[{4}]={5} WHERE {6}",
                Schema.Default, "@dflt", Schema.Current, "@curr", Schema.QuotaSetting,
                Sql.Quotize(new object[] { quotaSetting }),
                Sql.WhereExpr(new Dictionary<string, object> {
            { Schema.UserId, userId },
            { Schema.UserIdClass, userIdClass },
            { Schema.Type, type }}));

            // Exactly one row must change. If no row matches, or more than one does, this throws,
            // and the message names only the two user keys, not the type.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new Exception(Utilities.FormatMe(
                            "Could not update the quotas for User ({0}, {1})", userId, userIdClass));
            }
        }

        /// <summary>
        /// Update default and current quota types from 
        /// int to double
        /// </summary>
        public void UpdateQuotasType()
        {
            // Never changed, so any failure of the ALTER statements below is swallowed.
            bool ignoreError = true;
            bool isTypeUpdatned = false;
            // update the table to double
            for (int i = 0; i < 2; i++)
            {
                // Runs two passes, Default first and then Current. Each pass asks DataType for the
                // column's current type and converts the column only while it is still int. For
                // example, on a table where both columns are already float, neither pass issues an
                // ALTER.
                if (i == 0) // default
                {
                    // The column name is passed with its single quotes because DataType pastes it
                    // straight into an IN (...) list.
                    if (this.DataType("'Default'") == "int")
                    {
                        _cmd.CommandText = "ALTER TABLE Quotas ALTER COLUMN [Default] float";
                        isTypeUpdatned = true;
                    }
                }
                else // current
                {
                    if (this.DataType("'Current'") == "int")
                    {
                        _cmd.CommandText = "ALTER TABLE Quotas ALTER COLUMN [Current] float";
                        isTypeUpdatned = true;
                    }
                }
                if (isTypeUpdatned)
                {
                    _cmd.Prepare();
                    try
                    {
                        // ExecuteScalar runs the ALTER statement, and its return value is ignored.
                        _cmd.ExecuteScalar();
                    }
                    catch (Exception)
                    {
                        if (!ignoreError)
                            throw;
                    }
                }

            }

        }
        
        /// <summary>
        /// Holds the field values of a single quota record.
        /// </summary>
        public class RawKeys
        {
            /// <summary>
            /// Each instance carries one row's values to the batch insert, update and delete
            /// methods. The field qoutaSetting maps to the QuotaSetting column.
            /// </summary>
            public int userId;
            public int userIdClass;
            public string type;
            public double dflt;
            public double current;
            public bool qoutaSetting;
        }

        /// <summary>
        /// Updates the quotas.
        /// </summary>
        public void UpdateQuotas(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            // Clearing first leaves the six parameters created below as the only ones on the
            // shared command.
            _cmd.Parameters.Clear();

            var paramUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            // UserIdClass is declared as DbType.Byte although RawKeys holds an int, so the values
            // passed must fit in a byte.
            var paramUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            var paramType = Sql.CreateParameter(_cmd, "@type", DbType.String, ParameterDirection.Input);
            var paramDflt = Sql.CreateParameter(_cmd, "@dflt", DbType.Double, ParameterDirection.Input);
            var paramCurr = Sql.CreateParameter(_cmd, "@curr", DbType.Double, ParameterDirection.Input);
            var paramQuotaSetting = Sql.CreateParameter(_cmd, "@quotaSetting", DbType.Boolean, ParameterDirection.Input);

            // The SET and WHERE parts refer to parameter names rather than values, so the text
            // never changes. Prepare can therefore compile it once, and only the parameter values
            // change inside the loop.
            _cmd.CommandText = Utilities.FormatMe(
                "UPDATE Quotas SET [{0}]={1},[{2}]={3},[{4}]={5} WHERE {6}",
       Schema.Default, paramDflt.ParameterName, Schema.Current, paramCurr.ParameterName, Schema.QuotaSetting,
       paramQuotaSetting.ParameterName,
       Sql.WhereExpr(new Dictionary<string, object> {
                        { Schema.UserId, paramUserId.ParameterName },
                        { Schema.UserIdClass, paramUserIdClass.ParameterName },
                        { Schema.Type, paramType.ParameterName }}, " AND ", true));
            _cmd.Prepare();

            // Count() walks keys once before the loop, so keys is enumerated twice when progress
            // is given. Without progress, totalKeys is -1; with an empty keys it is 0. In both
            // cases no progress is reported.
            int totalKeys = progress == null ? -1 : keys.Count();
            int count = totalKeys;

            // Each item overwrites all six bound values before the same prepared statement runs
            // again.
            keys.ForEach(k =>
            {
                paramUserId.Value = k.userId;
                paramUserIdClass.Value = k.userIdClass;
                paramDflt.Value = k.dflt;
                paramType.Value = k.type;
                paramCurr.Value = k.current;
                paramQuotaSetting.Value = k.qoutaSetting;

                try
                {
                    // No matching row throws only when ignoreErrors is false. When it is true,
                    // provider errors are also swallowed by the catch below, and the loop moves on
                    // to the next item.
                    if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                    { throw (new Exception(Utilities.FormatMe("Could not update: [{0},{1},{2},{3},{4},{5}]", k.userId, k.userIdClass, k.type, k.dflt, k.current, k.qoutaSetting))); }
                }
                catch (Exception)
                {
                    if (!ignoreErrors)
                        throw;
                }

                if (totalKeys > 0)
                {
                    // count starts at totalKeys and is decremented after use. With 3 keys the
                    // reports are 0/3, 1/3 and 2/3.
                    Progress.Report(progress, totalKeys - count--, totalKeys);
                }

            });

        }

        /// <summary>
        /// Inserts the quota.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="userIdClass">The user id class.</param>
        /// <param name="type">The type.</param>
        /// <param name="dflt">The dflt.</param>
        /// <param name="current">The current.</param>
        public void InsertQuota(int userId, int userIdClass, string type, double dflt, double current, bool quotaSetting)
        {
            // The literal values are quoted into the text, so a type string holding a quote
            // depends entirely on Quotize to escape it. The doubles are bound as parameters.
            _cmd.Parameters.Clear();
            Sql.CreateParameter(_cmd, "@dflt", DbType.Double, ParameterDirection.Input).Value = dflt;
            Sql.CreateParameter(_cmd, "@curr", DbType.Double, ParameterDirection.Input).Value = current;
            // The column list and the value list must stay in the same order. The values are the
            // three keys as quoted literals, then the two double parameters, then the quoted
            // boolean.
            _cmd.CommandText = Utilities.FormatMe("INSERT Quotas ({0}) VALUES ({1})",
                Sql.Bracketize(new[] { Schema.UserId, Schema.UserIdClass, Schema.Type, Schema.Default, Schema.Current, Schema.QuotaSetting }),
                Sql.Quotize(new object[] { userId, userIdClass, type }) + ",@dflt,@curr," + Sql.Quotize(new object[] { quotaSetting }));

            // Any row count other than 1 throws, with only the user keys in the message.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new Exception(Utilities.FormatMe(
                                    "Could not update the quotas for User ({0}, {1})", userId, userIdClass));
            }
        }

        /// <summary>
        /// Inserts the records.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <param name="ignoreErrors">if set to <c>true</c> [ignore errors].</param>
        public void InsertRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            _cmd.Parameters.Clear();

            var paramUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            var paramUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            var paramType = Sql.CreateParameter(_cmd, "@type", DbType.String, ParameterDirection.Input);
            var paramDflt = Sql.CreateParameter(_cmd, "@dflt", DbType.Double, ParameterDirection.Input);
            var paramCurr = Sql.CreateParameter(_cmd, "@curr", DbType.Double, ParameterDirection.Input);
            var paramQuotaSetting = Sql.CreateParameter(_cmd, "@quotaSetting", DbType.Boolean, ParameterDirection.Input);

            // Unlike InsertQuota, every value here is a parameter, so the prepared statement is
            // reused for every item. The VALUES order must match the Bracketize column order.
            _cmd.CommandText = Utilities.FormatMe("INSERT INTO Quotas ({0}) VALUES ({1})",
                    Sql.Bracketize(new[] { Schema.UserId, Schema.UserIdClass, Schema.Type, Schema.Default, Schema.Current, Schema.QuotaSetting }),
                    Sql.Quotize(new[] { paramUserId.ParameterName, paramUserIdClass.ParameterName, paramType.ParameterName, paramDflt.ParameterName, paramCurr.ParameterName, paramQuotaSetting.ParameterName }, true));
            _cmd.Prepare();

            int totalKeys = progress == null ? -1 : keys.Count();
            int count = totalKeys;

            keys.ForEach(k =>
            {
                paramUserId.Value = k.userId;
                paramUserIdClass.Value = k.userIdClass;
                paramDflt.Value = k.dflt;
                paramType.Value = k.type;
                paramCurr.Value = k.current;
                paramQuotaSetting.Value = k.qoutaSetting;

                try
                {
                    // An exception thrown by ExecuteNonQuery, as well as a zero row count, is
                    // swallowed when ignoreErrors is true. Progress is still reported for that
                    // item.
                    if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                    { throw (new Exception(Utilities.FormatMe("Could not insert: [{0},{1},{2},{3},{4},{5}]", k.userId, k.userIdClass, k.type, k.dflt, k.current, k.qoutaSetting))); }
                }
                catch (Exception)
                {
                    if (!ignoreErrors)
                        throw;
                }

                if (totalKeys > 0)
                {
                    Progress.Report(progress, totalKeys - count--, totalKeys);
                }

            }
           );

        }

        /// <summary>
        /// Deletes the quotas.
        /// </summary>
        /// <param name="keys">The keys.</param>
        public void DeleteQuotas(IEnumerable<Dictionary<string, object>> keys)
        {
            // Each dictionary becomes the whole WHERE of one DELETE and must match exactly one
            // row. A key matching none or several throws partway through, after the earlier
            // deletes have already run within the transaction.
            foreach (var key in keys)
            {
                _cmd.CommandText =
                    "DELETE FROM Quotas WHERE " + Sql.WhereExpr(key);
                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw (new Exception("Could not delete some of the quotas"));
                }
            }
        }

        /// <summary>
        /// Deletes the records.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <param name="ignoreErrors">if set to <c>true</c> [ignore errors].</param>
        public void DeleteRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            // The WHERE matches all six columns, so a row is deleted only if its Default, Current
            // and QuotaSetting also equal the item's values. The doubles must be exactly equal.
            _cmd.Parameters.Clear();

            var paramUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            var paramUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            var paramType = Sql.CreateParameter(_cmd, "@type", DbType.String, ParameterDirection.Input);
            var paramDflt = Sql.CreateParameter(_cmd, "@dflt", DbType.Double, ParameterDirection.Input);
            var paramCurr = Sql.CreateParameter(_cmd, "@curr", DbType.Double, ParameterDirection.Input);
            var paramQuotaSetting = Sql.CreateParameter(_cmd, "@quotaSetting", DbType.Boolean, ParameterDirection.Input);

            _cmd.CommandText = Utilities.FormatMe("DELETE FROM Quotas WHERE {0}",
                Sql.WhereExpr(new Dictionary<string, object> {
            { Schema.UserId, paramUserId.ParameterName },
            { Schema.UserIdClass, paramUserIdClass.ParameterName },
            { Schema.Type, paramType.ParameterName },
            { Schema.Default, paramDflt.ParameterName },
            { Schema.Current, paramCurr.ParameterName },
            { Schema.QuotaSetting, paramQuotaSetting.ParameterName }}, " AND ", true));
            _cmd.Prepare();

            int totalKeys = progress == null ? -1 : keys.Count();
            int count = totalKeys;

            keys.ForEach(k =>
            {
                paramUserId.Value = k.userId;
                paramUserIdClass.Value = k.userIdClass;
                paramDflt.Value = k.dflt;
                paramType.Value = k.type;
                paramCurr.Value = k.current;
                paramQuotaSetting.Value = k.qoutaSetting;

                // There is no try/catch here, so ignoreErrors only suppresses the zero-rows
                // exception. An exception raised by ExecuteNonQuery itself propagates to the
                // caller.
                if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                { throw (new Exception(Utilities.FormatMe("Could not delete: [{0},{1},{2},{3},{4},{5}]", k.userId, k.userIdClass, k.type, k.dflt, k.current, k.qoutaSetting))); }
                if (totalKeys > 0)
                {
                    Progress.Report(progress, totalKeys - count--, totalKeys);
                }

            });

        }

        /// <summary>
        /// Clones the specified src user id.
        /// </summary>
        public void Clone(int srcUserId, int srcUserIdClass, int tgtUserId, int tgtUserIdClass)
        {
            // Copies all of the source user's quota rows to the target user in one statement. The
            // target keys are written as literals in the SELECT list, followed by each source
            // row's Type, Default, Current and QuotaSetting.
            _cmd.CommandText = Utilities.FormatMe("INSERT INTO Quotas ({0}) SELECT {1} FROM Quotas WHERE {2}",
                Sql.Bracketize(new[] { Schema.UserId, Schema.UserIdClass, Schema.Type, Schema.Default, Schema.Current, Schema.QuotaSetting }),
                Sql.Quotize(new object[] { tgtUserId, tgtUserIdClass }) + "," + Sql.Bracketize(new[] { Schema.Type, Schema.Default, Schema.Current, Schema.QuotaSetting }),
                Sql.WhereExpr(new Dictionary<string, object>
            { 
                { Schema.UserId, srcUserId},
                { Schema.UserIdClass, srcUserIdClass }
            }));
            // The row count is not checked, so a source user with no quotas inserts nothing and
            // raises no error.
            _cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// CoumnName is inserted verbatim into IN (...), so callers pass it already quoted. The
        /// method returns the Data_Type text of the first matching row. When no column matches,
        /// ExecuteScalar gives null, ToString throws, and the catch returns null; any failed query
        /// also returns null.
        /// </summary>
        public string DataType(string CoumnName)
        {
            try
            {
                _cmd.CommandText = Utilities.FormatMe(" SELECT Data_Type FROM INFORMATION_SCHEMA.COLUMNS WHERE (TABLE_NAME = 'Quotas') AND (COLUMN_NAME IN ({0}))", CoumnName);
                _cmd.Prepare();
                object result = _cmd.ExecuteScalar();
                return result.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

      
        // Public Methods (2) 

        /// <summary>
        /// Gets the related.
        /// </summary>
        /// <param name="quotaFields">The quota fields.</param>
        /// <returns></returns>
        public IEnumerable<IDataRecord> GetRelated(IEnumerable<string> quotaFields = null, IEnumerable<string> userFields = null,
            IEnumerable<Dictionary<string, object>> quotaKeys = null, IEnumerable<Dictionary<string, object>> userKeys = null)
        {
            // Each key dictionary is passed to Sql.Qualify with its own table name before
            // ConcatSafe merges the two lists.
            var qks = quotaKeys == null ? null : quotaKeys.Select(d => Sql.Qualify(d, "Quotas"));
            var uks = userKeys == null ? null : userKeys.Select(d => Sql.Qualify(d, "Users"));
            var keys = Utilities.ConcatSafe(qks, uks).ToListSafe();
            // When no field list is given, that table contributes all its columns as Quotas.* or
            // Users.*.
            var qf = quotaFields != null ? Sql.Bracketize(quotaFields, "Quotas") : "Quotas.*";
            var uf = userFields != null ? Sql.Bracketize(userFields, "Users") : "Users.*";
            // Empty field strings are dropped before the list is joined with commas into the
            // SELECT list.
            var fields = new[] { qf, uf }.Where(s => !Utilities.IsNothing(s)).ToListSafe();

            // Uses an inner join on both key columns, so unlike Closure, users without quotas are
            // left out. The optional WHERE applies to both tables' keys, and the rows are ordered
            // by the Users name column.
            return new RecordEnumerable(_trn,
                Utilities.FormatMe(@"SELECT {0} FROM
                    {1} JOIN {2} ON {1}.{3}={2}.{5} AND {1}.{4}={2}.{6}
                    {7}
                    ORDER BY {2}.{8}
                    ",
                    fields.Stringize("", "", ",")
                    , "Quotas", "Users"
                    , Schema.UserId, Schema.UserIdClass
                    , UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass
                    , keys == null ? "" : Sql.WhereClause(keys, false, false)
                    , UsersTable.Schema.UserName)
                );
        } // GetRelated()

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes only the command. The transaction and its connection remain the caller's to
            // close.
            this._cmd.Dispose();
        }

        #endregion Methods 

        #region Nested Types (1) 

        /// <summary>
        /// Provides access to the schema of this table.
        /// </summary>
        public static class Schema
        {
            #region Fields (4) 

            /// <summary>
            /// The user id.
            /// </summary>
            public static string UserId = "UserId";

            /// <summary>
            /// The user id class.
            /// </summary>
            public static string UserIdClass = "UserIdClass";

            /// <summary>
            /// The type.
            /// </summary>
            public static string Type = "Type";

            /// <summary>
            /// The default.
            /// </summary>
            public static string Default = "Default";

            /// <summary>
            /// The current.
            /// </summary>
            public static string Current = "Current";

            public static string QuotaSetting = "QuotaSetting";

            #endregion Fields 

            #region Properties (3) 

            /// <summary>
            /// Gets the fields.
            /// </summary>
            public static IEnumerable<string> Fields
            {
                get
                {
                    // Sql.StaticFieldValues is given the Schema type, so the result depends on the
                    // static fields declared in this class.
                    return Sql.StaticFieldValues<string>(typeof(Schema));
                }
            }

            /// <summary>
            /// Gets the key fields.
            /// </summary>
            public static IEnumerable<string> KeyFields
            {
                get
                {
                    // Lists only UserId and UserIdClass, although the update statements also match
                    // on Type.
                    return new List<string> { UserId, UserIdClass };
                }
            }

            /// <summary>
            /// Gets the non key fields.
            /// </summary>
            public static IEnumerable<string> NonKeyFields
            {
                get
                {
                    // Except removes the two key names from Fields and also drops any duplicate
                    // names.
                    return Fields.Except(KeyFields);
                }
            }

            #endregion Properties 
        }

        #endregion Nested Types (1) 
    }
}
