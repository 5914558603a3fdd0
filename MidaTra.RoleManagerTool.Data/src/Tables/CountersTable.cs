/*
 * Reads and changes rows of the Counters table, keyed by user id and user id class, inside one
 * caller-supplied transaction. A single command is built from that transaction and reused by every
 * write method, and each method overwrites its text, and for the batch methods its parameters,
 * before running. Single-row writes put literal values into the SQL and demand exactly one
 * affected row. The batch methods prepare one parameterised statement, then rebind it per key and
 * can report progress. Reads are handed to RecordEnumerable, including two joins against the Users
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    internal class CountersTable : IDisposable
    {
        /// <summary>
        /// Shared by every write method; because each call replaces CommandText (and the batch
        /// methods clear and re-add Parameters), calls on one instance must run one after another.
        /// </summary>
        private IDbCommand _cmd;
        /// <summary>
        /// Held so that readers can build their own RecordEnumerable on the same transaction
        /// instead of using the shared command.
        /// </summary>
        private IDbTransaction _trn;

        /// <summary>
        /// The command is enlisted in the given transaction, so nothing done here is committed or
        /// rolled back by this class; that stays with the caller, and Dispose leaves the
        /// transaction open.
        /// </summary>
        public CountersTable (IDbTransaction trn) {
            _trn = trn;
            _cmd = trn.Connection.CreateCommand ();
            _cmd.Transaction = trn;
        }

        public static class Schema {
			/// <summary>
			/// Column names are kept as static string fields so Fields can collect them from this
			/// type; "Page Size" contains a space, which is why the SQL built below wraps column
			/// names in brackets.
			/// </summary>
			public static string UserId      = "UserId";
			public static string UserIdClass = "UserIdClass";
			public static string Type        = "Type";
			public static string PageSize    = "Page Size";
			public static string Value       = "Value";

            /// <summary>
            /// Gathered by Sql.StaticFieldValues from the Schema type, so any static string field
            /// added to Schema also shows up here and in NonKeyFields.
            /// </summary>
            public static IEnumerable<string> Fields {
                get {
                    return Sql.StaticFieldValues<string> (typeof (Schema));
                }
            }
            /// <summary>
            /// Only the user pair is listed, although the update and delete statements match on
            /// Type and Page Size as well.
            /// </summary>
            public static IEnumerable<string> KeyFields {
                get {
                    return new List<string> {UserId, UserIdClass};
                }
            }
            /// <summary>
            /// Fields minus UserId and UserIdClass, which leaves Type, Page Size and Value while
            /// Schema holds only these five fields.
            /// </summary>
            public static IEnumerable<string> NonKeyFields {
                get {
                    return Fields.Except (KeyFields);
                }
            }
        }

        public IEnumerable<IDataRecord> WhereKeysIn (IEnumerable<Dictionary<string,object>> keys) {
            return new RecordEnumerable (_trn, "Counters", keys);
        }

        /// <summary>
        /// Same as the overload above, but reads the record count from the RecordEnumerable before
        /// handing it back.
        /// </summary>
        public IEnumerable<IDataRecord> WhereKeysIn (IEnumerable<Dictionary<string,object>> keys, out int count) {
            var re = new RecordEnumerable (_trn, "Counters", keys);
            count = re.Count;
            return re;
        }

        /// <summary>
        /// Values are formatted into the SQL text, so the statement is rebuilt on every call. Any
        /// affected count other than one, whether zero or several matching rows, raises an
        /// exception naming the user pair.
        /// </summary>
        public void UpdateCounter (int userId, int userIdClass, int type, int pageSize, int value) {
            _cmd.CommandText = "UPDATE Counters SET [{0}]={1} WHERE {2}".FormatMe (
                Schema.Value,
                value,
                Sql.WhereExpr (new Dictionary<string,object> {
                    {Schema.UserId, userId},
                    {Schema.UserIdClass, userIdClass},
                    {Schema.PageSize, pageSize},
                    {Schema.Type, type}}));
            int count = _cmd.ExecuteNonQuery ();
            if (count != 1) {
                throw new Exception (
                    "Could not update the counters for User ({0}, {1})"
                        .FormatMe (userId, userIdClass));
            }
        }
        
        public class RawKeys {
            public int userId;
            public int userIdClass;
            public int type;
            public int pageSize;
            public int value;
        }

        /// <summary>
        /// Applies one prepared UPDATE per key. With ignoreErrors set, a zero-row match is not
        /// reported, and any exception thrown inside the loop is swallowed, which also ends the
        /// loop, so later keys are not updated.
        /// </summary>
        public void UpdateCounters (IEnumerable<RawKeys> keys,
                                    bool ignoreErrors = false,
                                    ProgressReport progress = null) {

            // Parameters left from an earlier batch call are removed so the five created next are
            // the only ones bound to the prepared statement.
            _cmd.Parameters.Clear ();
            IDbDataParameter paramUserId      = Sql.CreateParameter (_cmd, "@userId",      DbType.Int32,  ParameterDirection.Input),
                paramUserIdClass = Sql.CreateParameter (_cmd, "@userIdClass", DbType.Byte,   ParameterDirection.Input),
                paramPageSize    = Sql.CreateParameter (_cmd, "@pageSize",    DbType.Int32,  ParameterDirection.Input),
                paramType        = Sql.CreateParameter (_cmd, "@type",        DbType.Int32,  ParameterDirection.Input),
                paramValue       = Sql.CreateParameter (_cmd, "@value",       DbType.Int32,  ParameterDirection.Input);

            // The WHERE expression is built from parameter names, not values, so the text is the
            // same for every key and one Prepare covers the whole loop.
            _cmd.CommandText = "UPDATE Counters SET [{0}]={1} WHERE {2}".FormatMe (
                Schema.Value, paramValue.ParameterName,
                Sql.WhereExpr (new Dictionary<string,object> {
                    {Schema.UserId, paramUserId.ParameterName},
                    {Schema.UserIdClass, paramUserIdClass.ParameterName},
                    {Schema.PageSize, paramPageSize.ParameterName},
                    {Schema.Type, paramType.ParameterName}}, " AND ", true));
            _cmd.Prepare ();

            // Counting the keys enumerates the sequence once before the loop does again; with no
            // progress callback the count is skipped and -1 turns reporting off.
            int totalKeys = (progress != null) ? keys.Count () : -1;
            int count = totalKeys;
            try {
                foreach (var k in keys) {
                    paramUserId.Value      = k.userId;
                    paramUserIdClass.Value = k.userIdClass;
                    paramPageSize.Value    = k.pageSize;
                    paramType.Value        = k.type;
                    paramValue.Value       = k.value;
                    if ((_cmd.ExecuteNonQuery () != 1) && !ignoreErrors) {
                        throw new Exception ("Could not update: [{0},{1},{2},{3},{4}]"
                                             .FormatMe (
                                                 k.userId,
                                                 k.userIdClass,
                                                 k.pageSize,
                                                 k.type,
                                                 k.value));
                    }
                    if (totalKeys > 0) {
                        // count starts at totalKeys and is decremented after use, so with 3 keys
                        // the reports are 0, 1 and 2 of 3, each giving the keys finished before
                        // the current one.
                        Progress.Report (progress, totalKeys - count--, totalKeys);
                    }
                }
            } catch (Exception e) {
                // Only reached through an exception, either the row-count check above or a failure
                // from the database call.
                if (!ignoreErrors) {
                    throw e;
                }
            }
        }
        
        /// <summary>
        /// Column names and values are listed in the same order (UserId, UserIdClass, Page Size,
        /// Type, Value); the two arrays must stay aligned by position.
        /// </summary>
        public void InsertCounter (int userId, int userIdClass, int type, int pageSize, int value) {
            _cmd.CommandText = "INSERT INTO Counters ({0}) VALUES ({1})".FormatMe (
                Sql.Bracketize (new[] {Schema.UserId, Schema.UserIdClass, Schema.PageSize,
                    Schema.Type, Schema.Value}),
                Sql.Quotize (new object[] {userId, userIdClass, pageSize,
                    type, value}));
            int count = _cmd.ExecuteNonQuery ();
            if (count != 1) {
                throw new Exception (
                    "Could not insert the counters for User ({0}, {1})"
                        .FormatMe (userId, userIdClass));
            }
        }

        /// <summary>
        /// Batch counterpart of InsertCounter, using the same prepare, rebind and progress pattern
        /// as UpdateCounters, including the swallowed exception that ends the loop early when
        /// ignoreErrors is set.
        /// </summary>
        public void InsertRecords (IEnumerable<RawKeys> keys,
                                   bool ignoreErrors = false,
                                   ProgressReport progress = null) {

            _cmd.Parameters.Clear ();
            IDbDataParameter paramUserId      = Sql.CreateParameter (_cmd, "@userId",      DbType.Int32,  ParameterDirection.Input),
                paramUserIdClass = Sql.CreateParameter (_cmd, "@userIdClass", DbType.Byte,   ParameterDirection.Input),
                paramPageSize    = Sql.CreateParameter (_cmd, "@pageSize",    DbType.Int32,  ParameterDirection.Input),
                paramType        = Sql.CreateParameter (_cmd, "@type",        DbType.Int32,  ParameterDirection.Input),
                paramValue       = Sql.CreateParameter (_cmd, "@value",       DbType.Int32,  ParameterDirection.Input);

            // The parameter names go to Quotize in the same order as the bracketed column names,
            // so each value lands in its own column.
            _cmd.CommandText = "INSERT INTO Counters ({0}) VALUES ({1})".FormatMe (
                Sql.Bracketize (new[] {Schema.UserId, Schema.UserIdClass, Schema.PageSize,
                    Schema.Type, Schema.Value}),
                Sql.Quotize (new [] {paramUserId.ParameterName, paramUserIdClass.ParameterName,
                    paramPageSize.ParameterName, paramType.ParameterName, paramValue.ParameterName},
                             true));
            _cmd.Prepare ();

            int totalKeys = (progress != null) ? keys.Count () : -1;
            int count = totalKeys;
            try {
                foreach (var k in keys) {
                    paramUserId.Value      = k.userId;
                    paramUserIdClass.Value = k.userIdClass;
                    paramPageSize.Value    = k.pageSize;
                    paramType.Value        = k.type;
                    paramValue.Value       = k.value;
                    if ((_cmd.ExecuteNonQuery () != 1) && !ignoreErrors) {
                        throw new Exception ("Could not insert: [{0},{1},{2},{3},{4}]"
                                             .FormatMe (
                                                 k.userId,
                                                 k.userIdClass,
                                                 k.pageSize,
                                                 k.type,
                                                 k.value));
                    }
                    if (totalKeys > 0) {
                        Progress.Report (progress, totalKeys - count--, totalKeys);
                    }
                }
            } catch (Exception e) {
                if (!ignoreErrors) {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Builds and runs a separate DELETE for each key set. An exception at one key set leaves
        /// earlier deletions done inside the transaction, so the caller must roll back if it wants
        /// none of them.
        /// </summary>
        public void DeleteCounters (IEnumerable<Dictionary<string,object>> keys) {
            foreach (var keySet in keys) {
                _cmd.CommandText = "DELETE FROM Counters WHERE " + Sql.WhereExpr (keySet);
                int count = _cmd.ExecuteNonQuery ();
                if (count != 1) {
                    throw new Exception ("Could not delete some of the counters");
                }
            }
        }

        /// <summary>
        /// Matches all five columns, Value included, so a row is deleted only if its stored value
        /// also equals the key's value.
        /// </summary>
        public void DeleteCounters (IEnumerable<RawKeys> keys,
                                    bool ignoreErrors = false,
                                    ProgressReport progress = null) {
            // Parameters from any earlier batch call are cleared so that only the five created
            // below are bound before Prepare.
            _cmd.Parameters.Clear ();
            IDbDataParameter paramUserId      = Sql.CreateParameter (_cmd, "@userId",      DbType.Int32,  ParameterDirection.Input),
                paramUserIdClass = Sql.CreateParameter (_cmd, "@userIdClass", DbType.Byte,   ParameterDirection.Input),
                paramPageSize    = Sql.CreateParameter (_cmd, "@pageSize",    DbType.Int32,  ParameterDirection.Input),
                paramType        = Sql.CreateParameter (_cmd, "@type",        DbType.Int32,  ParameterDirection.Input),
                paramValue       = Sql.CreateParameter (_cmd, "@value",       DbType.Int32,  ParameterDirection.Input);

            _cmd.CommandText = "DELETE FROM Counters WHERE {0}".FormatMe (
                Sql.WhereExpr (new Dictionary<string,object> {
                    {Schema.UserId, paramUserId.ParameterName},
                    {Schema.UserIdClass, paramUserIdClass.ParameterName},
                    {Schema.PageSize, paramPageSize.ParameterName},
                    {Schema.Type, paramType.ParameterName},
                    {Schema.Value, paramValue.ParameterName}}, " AND ", true));
            _cmd.Prepare ();

            // Same progress counting as in UpdateCounters: -1 without a callback, otherwise
            // reports of 0 up to n-1 of n.
            int totalKeys = (progress != null) ? keys.Count () : -1;
            int count = totalKeys;
            keys.ForEach (k => {
                    paramUserId.Value      = k.userId;
                    paramUserIdClass.Value = k.userIdClass;
                    paramPageSize.Value    = k.pageSize;
                    paramType.Value        = k.type;
                    paramValue.Value       = k.value;
                    // The test is "fewer than one" rather than "not one", so a key matching
                    // several identical rows deletes them all without error. There is no try block
                    // here, so ignoreErrors only hides zero-row matches and database exceptions
                    // still propagate.
                    if ((_cmd.ExecuteNonQuery () < 1) && !ignoreErrors) {
                        throw new Exception ("Could not delete: [{0},{1},{2},{3},{4}]"
                                             .FormatMe (
                                                 k.userId,
                                                 k.userIdClass,
                                                 k.pageSize,
                                                 k.type,
                                                 k.value));
                    }
                    if (totalKeys > 0) {
                        Progress.Report (progress, totalKeys - count--, totalKeys);
                    }
                }
            );
        }

        /// <summary>
        /// Each read builds a new RecordEnumerable over the whole table.
        /// </summary>
        public IEnumerable<IDataRecord> Records {
            get {
                return new RecordEnumerable (_trn, "SELECT * FROM Counters");
            }
        }

        /// <summary>
        /// Each access creates a fresh query object.
        /// </summary>
        public IEnumerable<IDataRecord> Closure {
            get {
                return ClosureRecordEnumerable;
            }
        }

        public IEnumerable<IDataRecord> GetClosure (out int count) {
            var rde = ClosureRecordEnumerable;
            count = rde.Count;
            return rde;
        }

        /// <summary>
        /// Users is the left side of an outer join, so every user appears at least once; a user
        /// with no counters yields one row with null Type, Page Size and Value. The user columns
        /// come from Users and are renamed to the Counters column names so rows have the same shape
        /// whether or not a counter matched.
        /// </summary>
        protected RecordEnumerable ClosureRecordEnumerable {
            get {
                return new RecordEnumerable (_trn,
                ("SELECT {8}.[{5}] AS [{3}], {8}.[{6}] AS [{4}], {7}.[{0}], {7}.[{1}], {7}.[{2}]\r\n" +
                "                    FROM {8} LEFT OUTER JOIN {7} \r\n" +
                "                    ON {7}.[{3}]={8}.[{5}] AND {7}.[{4}] = {8}.[{6}]")
                .FormatMe (
                   Schema.Type,
                   Schema.PageSize,
                   Schema.Value,
                   Schema.UserId,
                   Schema.UserIdClass,
                   UsersTable.Schema.UserId,
                   UsersTable.Schema.UserIdClass,
                    "Counters",
                    "Users"));
            }
        }
        
        /// <summary>
        /// Unlike Closure, this is an inner join: counters without a user and users without
        /// counters are dropped, and rows are sorted by user name. Passing null for a field list
        /// selects every column of that table.
        /// </summary>
        public IEnumerable<IDataRecord> GetRelated (IEnumerable<string> counterFields = null,
                                       IEnumerable<string> userFields = null,
                                       IEnumerable<Dictionary<string,object>> counterKeys = null,
                                       IEnumerable<Dictionary<string,object>> userKeys = null) {

            // Each key dictionary is qualified with its table name so that counter and user
            // conditions can be combined in one WHERE clause over the join.
            var conjoinedCounterKeys = (counterKeys != null)
                    ? counterKeys.Select (d => Sql.Qualify (d, "Counters"))
                    : null;
            var conjoinedUserKeys = (userKeys != null)
                    ? userKeys.Select (d => Sql.Qualify (d, "Users"))
                    : null;
            var conjoinedKeys = conjoinedCounterKeys.ConcatSafe(conjoinedUserKeys).ToListSafe ();
            
            var counterFieldsStr = (counterFields != null) ? Sql.Bracketize (counterFields, "Counters") : "Counters.*";
            var userFieldsStr    = (userFields    != null) ? Sql.Bracketize (userFields,    "Users")    : "Users.*";
            var fieldsList       = new [] {counterFieldsStr, userFieldsStr}.Where(s => !s.IsNothing()).ToListSafe ();
            // The ON columns are written without brackets, which holds only while UserId and
            // UserIdClass contain no spaces.
            return new RecordEnumerable (_trn, 
                    ("SELECT {0} FROM\r\n" +
                    "                    {1} JOIN {2} ON {1}.{3}={2}.{5} AND {1}.{4}={2}.{6}\r\n" +
                    "                    {7}\r\n" +
                    "                    ORDER BY {2}.{8}\r\n" +
                    "                    ")
                    .FormatMe (
                        fieldsList.Stringize(""),
                        "Counters",
                        "Users",
                        Schema.UserId,
                        Schema.UserIdClass,
                        UsersTable.Schema.UserId,
                        UsersTable.Schema.UserIdClass,
                        conjoinedKeys != null ? Sql.WhereClause(conjoinedKeys, bracketize: false, onlyWhere: false) : "",
                        UsersTable.Schema.UserName
                    )
                );
        }

        /// <summary>
        /// Copies every counter row of the source user under the target ids with one INSERT ...
        /// SELECT. The affected count is not checked, so a source with no counters inserts nothing
        /// without error; the insert column order (ids, Type, Page Size, Value) must match the
        /// select order.
        /// </summary>
        public void Clone (int srcUserId, int srcUserIdClass, int tgtUserId, int tgtUserIdClass) {
            _cmd.CommandText = "INSERT INTO Counters ({0}) SELECT {1} FROM Counters WHERE {2}".FormatMe (
                    Sql.Bracketize (new [] {Schema.UserId, Schema.UserIdClass,
                            Schema.Type, Schema.PageSize, Schema.Value}),
                    Sql.Quotize (new object[] {tgtUserId, tgtUserIdClass})+","+ 
                    Sql.Bracketize (new [] {Schema.Type, Schema.PageSize, Schema.Value}),
                    Sql.WhereExpr (new Dictionary<string,object> {
                            {Schema.UserId, srcUserId},
                            {Schema.UserIdClass, srcUserIdClass}})
                );
            _cmd.ExecuteNonQuery ();
        }
        
        /// <summary>
        /// Only the command created in the constructor is released; the transaction and its
        /// connection stay with the caller.
        /// </summary>
        public void Dispose () {
            _cmd.Dispose ();
        }
    }
}
