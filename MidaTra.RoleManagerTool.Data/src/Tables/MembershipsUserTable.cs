/*
 * Reads and writes the MembershipsUser link table, whose rows pair a group (GroupId, GroupIdClass)
 * with a user (UserId, UserIdClass), inside a transaction the caller supplies. The constructor
 * creates one IDbCommand on that transaction, and every write and count method reuses it by
 * overwriting its CommandText. The batch methods add prepared parameters and clear them when done,
 * so later literal-SQL calls start from an empty parameter list. Read methods return
 * RecordEnumerable objects on the same transaction, joining to Groups and Users for the related
 * and closure views. The ordinal methods count the rows that sort before or after a given user,
 * which gives that user's position in a sorted list.
 */
using System;
using System.Collections.Generic;
using MidaTra.RoleManagerTool.Data.Utils;
using System.Data;
using System.Linq;


namespace MidaTra.RoleManagerTool.Data.Tables {
    internal class MembershipsUserTable : IDisposable {
        /// <summary>
        /// Shared by all mutating and counting methods, so two of those calls must not overlap on
        /// one instance; the ordinal methods lock on _trn for that reason.
        /// </summary>
        IDbCommand _cmd;
        /// <summary>
        /// Owned by the caller: Dispose leaves it alone, and the caller commits or rolls it back.
        /// </summary>
        IDbTransaction _trn;

        /// <summary>
        /// Column names of MembershipsUser, used to build every statement here instead of literal
        /// column text.
        /// </summary>
        public static class Schema {
            /// <summary>
            /// Gathers the string values of the static fields declared on Schema through
            /// Sql.StaticFieldValues.
            /// </summary>
            public static IEnumerable<string> Fields { get { return Sql.StaticFieldValues<string>(typeof(Schema)); } }


            public static string GroupId = "GroupId";
            public static string GroupIdClass = "GroupIdClass";
            public static string UserId = "UserId";
            public static string UserIdClass = "UserIdClass";

        }

        /// <summary>
        /// Binds the command to the transaction's connection and to the transaction itself, so
        /// every statement runs inside the caller's unit of work.
        /// </summary>
        public MembershipsUserTable(IDbTransaction trn) {
            _trn = trn;
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        /// <summary>
        /// Widens each key dictionary's int values to object, as RecordEnumerable expects, and
        /// reports the row count through count; a null keys sequence is passed on as null.
        /// </summary>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, int>> keys, out int count) {
            var records = new Utils.RecordEnumerable(_trn, "MembershipsUser", keys?.Select(d => d.Xform(k => k, v => (object)v)));
            count = records.Count;
            return records;
        }
        /// <summary>
        /// Same lookup as the overload above, without reading Count.
        /// </summary>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, int>> keys) {
            return new Utils.RecordEnumerable(_trn, "MembershipsUser",
                keys?.Select(d => d.Xform(k => k, v => (object)v)));
        }

        /// <summary>
        /// Unfiltered read of every membership row; a new enumerable is built on each access.
        /// </summary>
        public IEnumerable<IDataRecord> Records
        {
            get {
                return new Utils.RecordEnumerable(_trn, "SELECT * FROM MembershipsUser");
            }
        }

        /// <summary>
        /// Joins memberships to Groups and Users, optionally limiting the returned columns per
        /// table and filtering by group or user key dictionaries; rows are ordered by group Name,
        /// then by user UserId.
        /// </summary>
        public IEnumerable<IDataRecord> GetRelated(IEnumerable<string> groupFields = null,
            IEnumerable<string> userFields = null, IEnumerable<Dictionary<string, object>> groupKeys = null, IEnumerable<Dictionary<string, object>> userKeys = null) {
            // Qualifies each key dictionary with its table name so that identically named columns
            // in Groups and Users stay distinct in the WHERE clause.
            var groupkeyslist = groupKeys?.Select(d => Sql.Qualify(d, "Groups", true));
            var userkeyslist = userKeys?.Select(d => Sql.Qualify(d, "Users", true));
            // Joins both condition lists with ConcatSafe; when condlist comes back null, an empty
            // string replaces the WHERE clause below.
            var condlist = (groupkeyslist).ConcatSafe(userkeyslist).ToListSafe();
            // A null field list selects every column of that table; a supplied list is bracketed
            // and qualified with Groups.
            var groupflds = groupFields != null ? Sql.Bracketize(groupFields, "Groups") : "Groups.*";
            var userflds = userFields != null ? Sql.Bracketize(userFields, "Users") : "Users.*";
            // Drops any field text for which IsNothing is true, so the comma join below gets no
            // empty entry.
            var fields = new[] { groupflds, userflds }.Where(s => !s.IsNothing()).ToListSafe();
            // In the template, {1}, {2} and {3} are Groups, MembershipsUser and Users; {5}-{8} are
            // the link columns, {9}-{12} the matching key columns, and {13}/{14} the sort columns.
            return new Utils.RecordEnumerable(_trn,
                    "SELECT {0} FROM\r\n                    {2}\r\n                    JOIN {1} ON {2}.{5}={1}.{9} AND {2}.{6}={1}.{10}\r\n                    JOIN {3} ON {2}.{7}={3}.{11} AND {2}.{8}={3}.{12}\r\n                    {4}\r\n                    ORDER BY {1}.{13}, {3}.{14}\r\n                    ".FormatMe(fields.Stringize("", "", ","), "Groups", "MembershipsUser", "Users",
                    condlist == null ? "" : Sql.WhereClause(condlist, false, false), MembershipsUserTable.Schema.GroupId, MembershipsUserTable.Schema.GroupIdClass, MembershipsUserTable.Schema.UserId, MembershipsUserTable.Schema.UserIdClass, GroupsTable.Schema.GroupId, GroupsTable.Schema.GroupIdClass, UsersTable.Schema.UserId, 
                    UsersTable.Schema.UserIdClass, GroupsTable.Schema.Name, UsersTable.Schema.UserId)
                );
        }

        /// <summary>
        /// Lists every group and every user, including groups with no members and users in no
        /// group, with the missing side left null.
        /// </summary>
        public IEnumerable<IDataRecord> Closure
        {
            get 
            {
                // The first half of the UNION outer-joins Groups to memberships, which keeps
                // member-less groups; the second outer-joins Users to memberships, which keeps
                // group-less users. UNION merges the real memberships that appear in both halves.
                // The outer joins back to Groups and Users supply only the ORDER BY columns, since
                // just Closure.* is selected.
                return new Utils.RecordEnumerable(_trn, "SELECT Closure.* FROM\r\n                    (\r\n                    SELECT {8}.{4} AS {0},{8}.{5} AS {1}, {9}.{2} AS {2}, {9}.{3} AS {3} FROM \r\n                    {8} LEFT OUTER JOIN {9} \r\n                    ON {8}.{4}={9}.{0} AND {8}.{5}={9}.{1}\r\n                    UNION\r\n                    SELECT {9}.{0} AS {0}, {9}.{1} AS {1}, {10}.{6} AS {2},{10}.{7} AS {3} FROM \r\n                    {10} LEFT OUTER JOIN {9} \r\n                    ON {10}.{6}={9}.{2} AND {10}.{7}={9}.{3}\r\n                    ) AS Closure\r\n                    LEFT OUTER JOIN {8}\r\n                    ON Closure.{0}={8}.{4} AND Closure.{1}={8}.{5}\r\n                    LEFT OUTER JOIN {10}\r\n                    ON Closure.{2}={10}.{6} AND Closure.{3}={10}.{7}\r\n                    ORDER BY {8}.{11}, {10}.{12}\r\n                    ".FormatMe(MembershipsUserTable.Schema.GroupId,
                    MembershipsUserTable.Schema.GroupIdClass,
                    MembershipsUserTable.Schema.UserId,
                    MembershipsUserTable.Schema.UserIdClass,
                    GroupsTable.Schema.GroupId,
                    GroupsTable.Schema.GroupIdClass,
                    UsersTable.Schema.UserId,
                    UsersTable.Schema.UserIdClass,
                    "Groups",
                    "MembershipsUser",
                    "Users",
                    GroupsTable.Schema.Name,
                    UsersTable.Schema.UserId
                    )
                    );
            }
        }


        /// <summary>
        /// Gives the target user every group the source user belongs to, as an INSERT ... SELECT
        /// with the target id and class written in as constants. Example: if source (5,1) is in two
        /// groups, two rows are inserted for (7,1).
        /// </summary>
        public void CloneUserMemberships(int srcUserId, int srcUserIdClass, int tgtUserId, int tgtUserIdClass) {
            _cmd.CommandText = "INSERT INTO MembershipsUser ({0}) SELECT {1} FROM MembershipsUser WHERE {2}".FormatMe(
                Sql.Bracketize(new[] { MembershipsUserTable.Schema.UserId,
                    MembershipsUserTable.Schema.UserIdClass,
                    MembershipsUserTable.Schema.GroupId,
                    MembershipsUserTable.Schema.GroupIdClass }),
                Sql.Quotize(new object[] { tgtUserId, tgtUserIdClass }) + "," +
                    Sql.Bracketize(new[] { MembershipsUserTable.Schema.GroupId,
                    MembershipsUserTable.Schema.GroupIdClass }),
                Sql.WhereExpr(new Dictionary<string, object>()
                  { {MembershipsUserTable.Schema.UserId,srcUserId},
                    {MembershipsUserTable.Schema.UserIdClass,srcUserIdClass}
                  }
                  ));
                _cmd.ExecuteNonQuery();
                }

        /// <summary>
        /// Mirror of CloneUserMemberships: every user of the source group is inserted as a member
        /// of the target group.
        /// </summary>
        public void CloneGroupMemberships(int srcGroupId, int srcGroupIdClass, int tgtGroupId, int tgtGroupIdClass) {

            _cmd.CommandText = "INSERT INTO MembershipsUser ({0}) SELECT {1} FROM MembershipsUser WHERE {2}".FormatMe(
                Sql.Bracketize(new[] { MembershipsUserTable.Schema.GroupId,
                    MembershipsUserTable.Schema.GroupIdClass,
                    MembershipsUserTable.Schema.UserId,
                    MembershipsUserTable.Schema.UserIdClass }),
                Sql.Quotize(new object[] { tgtGroupId, tgtGroupIdClass }) + "," +
                    Sql.Bracketize(new[] { MembershipsUserTable.Schema.UserId,
                    MembershipsUserTable.Schema.UserIdClass }),
                Sql.WhereExpr(new Dictionary<string, object>()
                  { {MembershipsUserTable.Schema.GroupId,srcGroupId},
                    {MembershipsUserTable.Schema.GroupIdClass,srcGroupIdClass}
                  }
                  ));
            _cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes the rows matching the given column/value pairs, and throws with the keys
        /// serialized to JSON when nothing was deleted.
        /// </summary>
        public void RemoveRecords(Dictionary<string,int> keys) {
            _cmd.CommandText = "DELETE FROM MembershipsUser WHERE {0}".FormatMe(
                    Sql.WhereExpr(keys.Xform(k => k, v => (object)v)));
            if (_cmd.ExecuteNonQuery() < 1)
                throw new Exception("Could not remove any records for: {0}".FormatMe(
                                keys.ToJSON()));
        }

        /// <summary>
        /// Plain carrier for one membership's four key values, used by the batch insert and delete.
        /// </summary>
        public class RawKeys {
            public int groupId;
            public int groupIdClass;
            public int userId;
            public int userIdClass;
        }

        /// <summary>
        /// Deletes one membership per RawKeys with a single prepared statement whose parameter
        /// values are swapped for each key. With ignoreErrors, a key that matches no row is
        /// skipped; exceptions from the database still propagate.
        /// </summary>
        public void RemoveRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progHdlr = null) {
            // Clears the parameters left by an earlier call so that only the four below are bound.
            _cmd.Parameters.Clear();
            var cmdParamGroupId = Sql.CreateParameter(_cmd, "@groupId", DbType.Int32, ParameterDirection.Input);
            var cmdParamGroupIdClass = Sql.CreateParameter(_cmd, "@groupIdClass", DbType.Byte, ParameterDirection.Input);
            var cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            var cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            // The values in the dictionary are parameter names, not data, so the WHERE clause
            // compares each column with its @ parameter, joined with AND.
            _cmd.CommandText = $"DELETE FROM MembershipsUser WHERE {Sql.WhereExpr(new Dictionary<string, object>() { { Schema.GroupId, cmdParamGroupId.ParameterName }, { Schema.GroupIdClass, cmdParamGroupIdClass.ParameterName }, { Schema.UserId, cmdParamUserId.ParameterName }, { Schema.UserIdClass, cmdParamUserIdClass.ParameterName } },  " AND ", true, true)}";
            // Prepared once, before the loop, so each key only rebinds values.
            _cmd.Prepare();
            // The sequence is counted only when a progress handler is given, and is then
            // enumerated twice; otherwise -1 turns progress off.
            var totalKeys = progHdlr != null ? keys.Count() : -1;
            var count = totalKeys;
            keys.ForEach(k => {
                cmdParamGroupId.Value = k.groupId;
                cmdParamGroupIdClass.Value = k.groupIdClass;
                cmdParamUserId.Value = k.userId;
                cmdParamUserIdClass.Value = k.userIdClass;
                if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors) 
                    throw new Exception("Could not remove: [{0},{1},{2},{3}]".FormatMe(k.groupId, k.groupIdClass, k.userId, k.userIdClass));
                // Reports totalKeys - count before the decrement: for 3 keys it reports 0, 1 and
                // 2. An empty sequence gives totalKeys 0 and no report.
                if (totalKeys > 0)
                    Utils.Progress.Report(progHdlr, totalKeys - count--, totalKeys);
            });
            // Leaves the shared command without parameters for the literal-SQL methods.
            _cmd.Parameters.Clear();
        }

        /// <summary>
        /// Inserts one membership with the values written into the SQL; the column list is in
        /// user-then-group order, matching the argument order. Any affected-row count other than 1
        /// throws.
        /// </summary>
        public void InsertRecord(int userId, int userIdClass, int groupId, int groupIdClass) {
            _cmd.CommandText = "INSERT INTO MembershipsUser ({0}) VALUES ({1})".FormatMe(Sql.Bracketize(new[] { MembershipsUserTable.Schema.UserId, MembershipsUserTable.Schema.UserIdClass, MembershipsUserTable.Schema.GroupId, MembershipsUserTable.Schema.GroupIdClass }), Sql.Quotize(new object[] { userId, userIdClass, groupId, groupIdClass }));
            // Exactly one row must be affected, since a single VALUES row was given.
            if (_cmd.ExecuteNonQuery() != 1)
                throw new System.Exception("Could not insert User ({0},{1}) into Group ({2},{3})".FormatMe(userId, userIdClass, groupId, groupIdClass));
        }

        /// <summary>
        /// Batch insert through a prepared, parameterized statement, with the same binding and
        /// progress scheme as the batch RemoveRecords.
        /// </summary>
        public void InsertRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport prgHdlr = null) {
            _cmd.Parameters.Clear();
            var cmdParamGroupId = Sql.CreateParameter(_cmd, "@groupId", DbType.Int32, ParameterDirection.Input);
            var cmdParamGroupIdClass = Sql.CreateParameter(_cmd, "@groupIdClass", DbType.Byte, ParameterDirection.Input);
            var cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            var cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);

            _cmd.CommandText = "INSERT INTO MembershipsUser ({0}) VALUES ({1})".FormatMe(Sql.Bracketize(new[] { MembershipsUserTable.Schema.GroupId, MembershipsUserTable.Schema.GroupIdClass, MembershipsUserTable.Schema.UserId, MembershipsUserTable.Schema.UserIdClass }), 
                Sql.Quotize(new[]{ cmdParamGroupId.ParameterName, cmdParamGroupIdClass.ParameterName, cmdParamUserId.ParameterName, cmdParamUserIdClass.ParameterName}, true));
            _cmd.Prepare();
            var totalKeys = prgHdlr != null ? keys.Count() : -1;
            var count = totalKeys;
            keys.ForEach(k => {
                cmdParamGroupId.Value = k.groupId;
                cmdParamGroupIdClass.Value = k.groupIdClass;
                cmdParamUserId.Value = k.userId;
                cmdParamUserIdClass.Value = k.userIdClass;
                // Unlike the batch delete, this catches database exceptions too, such as a
                // rejected duplicate row, so ignoreErrors skips failing keys of either kind.
                try {
                    if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                        throw new System.Exception("Could not insert: [{0},{1},{2},{3}]".FormatMe(k.groupId, k.groupIdClass, k.userId, k.userIdClass));
                } catch(Exception) {
                    // The bare throw rethrows and keeps the original stack trace.
                    if (!ignoreErrors)  throw;
                }
                if (totalKeys > 0)
                    Utils.Progress.Report(prgHdlr, totalKeys - count--, totalKeys);
            });
            _cmd.Parameters.Clear();
        }

        /// <summary>
        /// Counts the members of the given group whose UserName sorts before (ascending) or after
        /// (descending) userName, which is that name's zero-based position in the group's sorted
        /// member list. Example: members a, c, e and userName c ascending give 1.
        /// </summary>
        public int GetUserOrdinalByName(int groupId, int groupIdClass, string userName, bool ascending) {
            // Locking the transaction object serializes threads that share this instance's single
            // command.
            lock (_trn) {
                _cmd.Parameters.Clear();
                var cmdParamUserName = Sql.CreateParameter(_cmd, "@userName", DbType.String, ParameterDirection.Input);
                // A null name becomes DBNull; a comparison with SQL NULL is never true, so the
                // count is then 0.
                cmdParamUserName.Value = (object)userName ?? DBNull.Value;
                // The group id and class are formatted straight into the join condition, and only
                // the user name travels as a parameter.
                _cmd.CommandText = "SELECT COUNT(*) FROM \r\n                        {5} JOIN {4}\r\n\t                    ON {5}.{12}={4}.{7} AND {5}.{13}={4}.{8}\r\n                            AND {4}.{7}={0} AND {4}.{8}={1}\r\n\t                    JOIN {6}\r\n\t                    ON {5}.{14}={6}.{9} AND {5}.{15}={6}.{10}\r\n                        WHERE {6}.{11} {2} {3}".FormatMe(groupId, 
                        groupIdClass, ascending ? '<' : '>', cmdParamUserName.ParameterName,
                        "Groups", "MembershipsUser", "Users",
                        GroupsTable.Schema.GroupId, GroupsTable.Schema.GroupIdClass,
                        UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass, UsersTable.Schema.UserName,
                        MembershipsUserTable.Schema.GroupId, MembershipsUserTable.Schema.GroupIdClass,
                        MembershipsUserTable.Schema.UserId,
                        MembershipsUserTable.Schema.UserIdClass);
                var result = (int)_cmd.ExecuteScalar();
                _cmd.Parameters.Clear();
                return result;
            }
        }


        /// <summary>
        /// Same count as GetUserOrdinalByName, but it compares Users.UserId with userId, so the
        /// position is within the group ordered by id; the user class is not compared.
        /// </summary>
        public int GetUserOrdinalByID(int groupId, int groupIdClass, int userId, bool ascending) {
            lock (_trn) {
                _cmd.CommandText = "SELECT COUNT(*) FROM \r\n                        {5} JOIN {4}\r\n\t                    ON {5}.{12}={4}.{7} AND {5}.{13}={4}.{8}\r\n                            AND {4}.{7}={0} AND {4}.{8}={1}\r\n\t                    JOIN {6}\r\n\t                    ON {5}.{14}={6}.{9} AND {5}.{15}={6}.{10}\r\n                        WHERE {6}.{11} {2} {3}".FormatMe(groupId,
                        groupIdClass, ascending ? '<' : '>', Sql.QuotizeScalar(userId),
                        "Groups", "MembershipsUser", "Users",
                        GroupsTable.Schema.GroupId, GroupsTable.Schema.GroupIdClass,
                        UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass, UsersTable.Schema.UserId,
                        MembershipsUserTable.Schema.GroupId, MembershipsUserTable.Schema.GroupIdClass,
                        MembershipsUserTable.Schema.UserId,
                        MembershipsUserTable.Schema.UserIdClass);
                return (int)_cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Counts the users with no membership row at all, whose UserName sorts before or after
        /// userName: their position in the list of users that belong to no group.
        /// </summary>
        public int GetUsersNotInGroupOrdinalByName(string userName, bool ascending) {
            lock (_trn) {
                _cmd.Parameters.Clear();
                var cmdParamUserName = Sql.CreateParameter(_cmd, "@userName", DbType.String, ParameterDirection.Input);
                cmdParamUserName.Value = (object)userName ?? DBNull.Value;
                // The LEFT OUTER JOIN with MembershipsUser.GroupId IS NULL keeps only the Users
                // rows that found no matching membership.
                _cmd.CommandText = "SELECT COUNT(*) FROM \r\n                        {2} LEFT OUTER JOIN {3}\r\n\t                    ON {3}.{7} = {2}.{4} AND {3}.{8}={2}.{5}\r\n                        WHERE {3}.{9} IS NULL \r\n\t                    AND {2}.{6} {0} {1}".FormatMe(ascending ? '<' : '>', cmdParamUserName.ParameterName,
                        "Users", "MembershipsUser",
                        UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass, UsersTable.Schema.UserName,
                        MembershipsUserTable.Schema.UserId, MembershipsUserTable.Schema.UserIdClass, MembershipsUserTable.Schema.GroupId);
                var result = (int)_cmd.ExecuteScalar();
                _cmd.Parameters.Clear();
                return result;
            }
        }


        /// <summary>
        /// Id-based form of GetUsersNotInGroupOrdinalByName, with the user id written into the SQL
        /// as a literal.
        /// </summary>
        public int GetUsersNotInGroupOrdinalByID(int userId, bool ascending) {
            lock (_trn) {
                _cmd.CommandText = "SELECT COUNT(*) FROM \r\n                        {2} LEFT OUTER JOIN {3}\r\n\t                    ON {3}.{7} = {2}.{4} AND {3}.{8}={2}.{5}\r\n                        WHERE {3}.{9} IS NULL \r\n\t                    AND {2}.{6} {0} {1}".FormatMe(ascending ? '<' : '>', Sql.QuotizeScalar(userId),
                        "Users", "MembershipsUser",
                        UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass, UsersTable.Schema.UserId,
                        MembershipsUserTable.Schema.UserId, MembershipsUserTable.Schema.UserIdClass, MembershipsUserTable.Schema.GroupId);
                return (int)_cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Releases only the command; the transaction and its connection stay with the caller.
        /// </summary>
        public void Dispose() {
            _cmd.Dispose();
        }


    }


}
