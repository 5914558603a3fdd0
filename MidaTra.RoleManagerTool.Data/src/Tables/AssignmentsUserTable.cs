/*
 * Reads and writes the AssignmentsUser table, whose rows link a user (UserId, UserIdClass) to a
 * role (RoleId, RoleIdClass). Every query and statement runs inside the transaction given to the
 * constructor. Reads return RecordEnumerable objects built on that transaction, while writes reuse
 * one command whose CommandText is replaced on each call. Single-row and cloning writes embed
 * literal values in the SQL text, whereas the batch methods bind four parameters, prepare the
 * statement once and run it for each key. Disposing releases only the command.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using MidaTra.RoleManagerTool.Data.Utils;

#pragma warning disable 1591

namespace MidaTra.RoleManagerTool.Data.Tables
{
    internal class AssignmentsUserTable : IDisposable
    {
        public static class Schema
        {
            public static string UserId = "UserId";
            public static string UserIdClass = "UserIdClass";
            public static string RoleId = "RoleId";
            public static string RoleIdClass = "RoleIdClass";
            public static IEnumerable<string> Fields { get { return Sql.StaticFieldValues<string> ( typeof( Schema ) ); } }
        }
        /// <summary>
        /// Holds the four key parts of one assignment row, consumed by the batch InsertRecords and
        /// RemoveRecords.
        /// </summary>
        public class RawKeys
        {
            public int userId;
            public int userIdClass;
            public int roleId;
            public int roleIdClass;
        }

        private IDbCommand _cmd;
        private IDbTransaction _trn;

        /// <summary>
        /// Ties the command to the connection of the transaction and to the transaction itself, so
        /// every write joins the caller's transaction; _trn is kept for the read queries.
        /// </summary>
        public AssignmentsUserTable(IDbTransaction trn)
        {
            _trn = trn;
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        /// <summary>
        /// Each key dictionary maps column names to ints, and the values are boxed to object for
        /// RecordEnumerable. A null keys argument is passed through as null.
        /// </summary>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string,int>> keys)
        {
            return new RecordEnumerable ( _trn, "AssignmentsUser",
                keys != null
                ? keys.Select ( d => d.Xform ( k => k, v => ( object ) v ) )
                : null );
        }
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string,int>> keys, out int count)
        {
            var re = new RecordEnumerable ( _trn, "AssignmentsUser",
                keys != null
                ? keys.Select ( d => d.Xform ( k => k, v => ( object ) v ) )
                : null );
            count = re.Count;
            return re;
        }
        public IEnumerable<IDataRecord> Records
        {
            get { return new RecordEnumerable ( _trn, "SELECT * FROM AssignmentsUser" ); }
        }
        /// <summary>
        /// Unions two left outer joins. The first pairs every Roles row with its assignments, so a
        /// role without users yields a row whose user columns are null. The second pairs every
        /// Users row with its assignments, so an unassigned user yields null role columns. Output
        /// columns are named after this table's Schema, and UNION drops the duplicate row produced
        /// when an assigned pair appears in both halves.
        /// </summary>
        public IEnumerable<IDataRecord> Closure
        {
            get { return new RecordEnumerable ( _trn, Utilities.FormatMe (
@"SELECT {8}.{4} AS {0},{8}.{5} AS {1}, {9}.{2} AS {2}, {9}.{3} AS {3} FROM 
                    {8} LEFT OUTER JOIN {9} 
                    ON {8}.{4}={9}.{0} AND {8}.{5}={9}.{1}
                    UNION
                    SELECT {9}.{0} AS {0}, {9}.{1} AS {1}, Users.{6} AS {2},Users.{7} AS {3} FROM 
                    {10} LEFT OUTER JOIN {9} 
                    ON {10}.{6}={9}.{2} AND {10}.{7}={9}.{3}",
                AssignmentsUserTable.Schema.RoleId,
                AssignmentsUserTable.Schema.RoleIdClass,
                AssignmentsUserTable.Schema.UserId,
                AssignmentsUserTable.Schema.UserIdClass,
                RolesTable.Schema.RoleId,
                RolesTable.Schema.RoleIdClass,
                UsersTable.Schema.UserId,
                UsersTable.Schema.UserIdClass,
                "Roles",
                "AssignmentsUser",
                "Users" ) ); }
        }
        /// <summary>
        /// Inner-joins AssignmentsUser to Roles and Users, so only assigned pairs come back, sorted
        /// by role name and then user name. Role keys are qualified with "Roles" and user keys with
        /// "Users", then merged into one list for the WHERE text; with no keys the query is
        /// unfiltered. A null field list selects all columns of that table.
        /// </summary>
        public IEnumerable<IDataRecord> GetRelated(IEnumerable<string> roleFields = null, IEnumerable<string> userFields = null,
            IEnumerable<Dictionary<string, object>> roleKeys = null, IEnumerable<Dictionary<string, object>> userKeys = null)
        {
            var qroleKeys = roleKeys != null ? roleKeys.Select ( d => d.Qualify ( "Roles", true ) ) : null;
            var quserKeys = userKeys != null ? userKeys.Select ( d => d.Qualify ( "Users", true ) ) : null;
            var prekeys = qroleKeys.ConcatSafe ( quserKeys );
            var keys = prekeys.ToListSafe();
            var roleFieldString = roleFields != null ? Sql.Bracketize ( roleFields, "Roles" ) : "Roles.*";
            var userFieldString = userFields != null ? Sql.Bracketize ( userFields, "Users" ) : "Users.*";
            // Drops the field strings that IsNothing rejects, so the SELECT list never gets an
            // empty entry between commas.
            var fields = new[] {roleFieldString,userFieldString}.Where ( s => !s.IsNothing() ).ToListSafe();
            // The template has no WHERE keyword of its own, so argument {4} must supply the whole
            // clause or an empty string. Placeholders {5} to {12} pair the id and class columns of
            // this table with those of Roles and Users.
            return new RecordEnumerable ( _trn, Utilities.FormatMe (
                @"SELECT {0} FROM
                    {2}
                    JOIN {1} ON {2}.{5}={1}.{9} AND {2}.{6}={1}.{10}
                    JOIN {3} ON {2}.{7}={3}.{11} AND {2}.{8}={3}.{12}
                    {4}
                    ORDER BY {1}.{13}, {3}.{14}
                    ",
                fields.Stringize("", "", ","),
                "Roles",
                "AssignmentsUser",
                "Users",
                keys != null ? Sql.WhereClause ( keys, false, false ) : "",
                AssignmentsUserTable.Schema.RoleId,
                AssignmentsUserTable.Schema.RoleIdClass,
                AssignmentsUserTable.Schema.UserId,
                AssignmentsUserTable.Schema.UserIdClass,
                RolesTable.Schema.RoleId,
                RolesTable.Schema.RoleIdClass,
                UsersTable.Schema.UserId,
                UsersTable.Schema.UserIdClass,
                RolesTable.Schema.Name,
                UsersTable.Schema.UserName) );
        }
        
        /// <summary>
        /// Copies every role assignment of the source user to the target user in one INSERT ...
        /// SELECT. The target's id and class go in as constants next to the copied RoleId and
        /// RoleIdClass. For example, if user (5,1) holds roles (10,0) and (11,0), cloning to (7,1)
        /// adds (7,1,10,0) and (7,1,11,0). The INSERT column list and the SELECT list must stay in
        /// the same order. A source with no assignments inserts nothing and raises no error.
        /// </summary>
        public void CloneUserAssignments(int srcUserId, int srcUserIdClass, int tgtUserId, int tgtUserIdClass)
        {
            _cmd.CommandText = Utilities.FormatMe (
            @"INSERT INTO AssignmentsUser ({0}) SELECT {1} FROM AssignmentsUser WHERE {2}",
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.UserId, 
                    AssignmentsUserTable.Schema.UserIdClass,
                    AssignmentsUserTable.Schema.RoleId, 
                    AssignmentsUserTable.Schema.RoleIdClass } ) ,
                Sql.Quotize(new object[] { tgtUserId, tgtUserIdClass } ) + "," +
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.RoleId, 
                    AssignmentsUserTable.Schema.RoleIdClass } ),
                Sql.WhereExpr ( new Dictionary<string,object>
                {
                    { AssignmentsUserTable.Schema.UserId, srcUserId },
                    { AssignmentsUserTable.Schema.UserIdClass, srcUserIdClass }
                } )
              );
            _cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Works like CloneUserAssignments with the two sides swapped: each user of the source role
        /// gains the target role, whose id and class are the constants placed before the copied
        /// user columns.
        /// </summary>
        public void CloneRoleAssignments(int srcRoleId, int srcRoleIdClass, int tgtRoleId, int tgtRoleIdClass)
        {
            _cmd.CommandText = Utilities.FormatMe (
            @"INSERT INTO AssignmentsUser ({0}) SELECT {1} FROM AssignmentsUser WHERE {2}",
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.RoleId, 
                    AssignmentsUserTable.Schema.RoleIdClass,
                    AssignmentsUserTable.Schema.UserId, 
                    AssignmentsUserTable.Schema.UserIdClass } ),
                Sql.Quotize(new object[] { tgtRoleId, tgtRoleIdClass } ) + "," +
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.UserId, 
                    AssignmentsUserTable.Schema.UserIdClass } ),
                Sql.WhereExpr ( new Dictionary<string,object>
                {
                    { AssignmentsUserTable.Schema.RoleId, srcRoleId },
                    { AssignmentsUserTable.Schema.RoleIdClass, srcRoleIdClass }
                } )
              );
            _cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes one row per key with a single prepared, parameterized statement. Class parts are
        /// sent as DbType.Byte, so they should lie within 0 to 255. A delete that affects no row
        /// throws unless ignoreErrors is set; the throw stops the loop, and earlier deletions stay
        /// in effect inside the transaction.
        /// </summary>
        public void RemoveRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            _cmd.Parameters.Clear();
            var cmdParamRoleId = Sql.CreateParameter ( _cmd, "@roleId", DbType.Int32, ParameterDirection.Input );
            var cmdParamRoleIdClass = Sql.CreateParameter ( _cmd, "@roleIdClass", DbType.Byte, ParameterDirection.Input );
            var cmdParamUserId = Sql.CreateParameter ( _cmd, "@userId", DbType.Int32, ParameterDirection.Input );
            var cmdParamUserIdClass = Sql.CreateParameter ( _cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input );
            _cmd.CommandText = Utilities.FormatMe (
            @"DELETE FROM AssignmentsUser WHERE {0}",
                Sql.WhereExpr ( new Dictionary<string,object>
                {
                    { AssignmentsUserTable.Schema.RoleId, cmdParamRoleId.ParameterName },
                    { AssignmentsUserTable.Schema.RoleIdClass, cmdParamRoleIdClass.ParameterName },
                    { AssignmentsUserTable.Schema.UserId, cmdParamUserId.ParameterName },
                    { AssignmentsUserTable.Schema.UserIdClass, cmdParamUserIdClass.ParameterName }
                }, " AND ", true, true )
              );
            _cmd.Prepare();
            // With a progress callback, keys is enumerated twice, once for Count and again in
            // ForEach, so the sequence must yield the same items both times. Without a callback,
            // totalKeys is -1 and reporting is skipped, as it is for an empty sequence.
            var totalKeys = progress != null ? keys.Count() : -1;
            var count = totalKeys;
            keys.ForEach ( 
                k =>
                {
                    cmdParamRoleId.Value = k.roleId;
                    cmdParamRoleIdClass.Value = k.roleIdClass;
                    cmdParamUserId.Value = k.userId;
                    cmdParamUserIdClass.Value = k.userIdClass;
                    if ( _cmd.ExecuteNonQuery() < 1 && !ignoreErrors )
                        throw new Exception ( Utilities.FormatMe ( "Could not remove: [{0},{1},{2},{3}]", k.roleId, k.roleIdClass, k.userId, k.userIdClass) );
                    // count-- yields its value before decrementing, so for 3 keys the reports read
                    // 0, 1 and 2 of 3, each made after a deletion.
                    if ( totalKeys > 0 ) Progress.Report ( progress, totalKeys - (count--), totalKeys );
                }, false );
            // Leaves the shared command without parameters for the literal-SQL methods that reuse
            // it.
            _cmd.Parameters.Clear();
        }
        /// <summary>
        /// Deletes the rows matching the column/value pairs in keys. If no row matched, it throws
        /// with keys listed as JSON.
        /// </summary>
        public void RemoveRecords(Dictionary<string,int> keys)
        {
            _cmd.CommandText = Utilities.FormatMe ( "DELETE FROM AssignmentsUser WHERE {0}",
                Sql.WhereExpr ( keys.Xform ( k => k, v => (object)v ) ) );
            if ( _cmd.ExecuteNonQuery() < 1 ) throw new Exception ( Utilities.FormatMe ( "Could not remove any records for: {0}", keys.ToJSON() ) );
        }

        /// <summary>
        /// Inserts one assignment with its values written into the SQL text; any affected row count
        /// other than exactly 1 throws.
        /// </summary>
        public void InsertRecord(int userId, int userIdClass, int roleId, int roleIdClass)
        {
            _cmd.CommandText = Utilities.FormatMe
            (
                @"INSERT INTO AssignmentsUser ({0}) VALUES ({1})",
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.UserId, 
                    AssignmentsUserTable.Schema.UserIdClass, 
                    AssignmentsUserTable.Schema.RoleId, 
                    AssignmentsUserTable.Schema.RoleIdClass } ),
                Sql.Quotize(new object[]{userId,userIdClass,roleId,roleIdClass})
            );
            if ( _cmd.ExecuteNonQuery() != 1 ) 
                throw new Exception ( Utilities.FormatMe ( "Could not insert User ({0},{1}) assignment into Role ({2},{3})", userId,userIdClass,roleId,roleIdClass ) );
        }
        /// <summary>
        /// Inserts one row per key through a prepared statement, binding parameters the same way
        /// RemoveRecords does. With ignoreErrors set, both a zero row count and a database
        /// exception for a key are skipped and the loop goes on; without it, either one stops the
        /// batch.
        /// </summary>
        public void InsertRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progReport = null)
        {
            _cmd.Parameters.Clear();
            var cmdParamRoleId = Sql.CreateParameter ( _cmd, "@roleId", DbType.Int32, ParameterDirection.Input );
            var cmdParamRoleIdClass = Sql.CreateParameter ( _cmd, "@roleIdClass", DbType.Byte, ParameterDirection.Input );
            var cmdParamUserId = Sql.CreateParameter ( _cmd, "@userId", DbType.Int32, ParameterDirection.Input );
            var cmdParamUserIdClass = Sql.CreateParameter ( _cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input );
            // The column order here is RoleId, RoleIdClass, UserId, UserIdClass, unlike
            // InsertRecord, and the parameter names must follow the same order.
            _cmd.CommandText = Utilities.FormatMe
            (
            
                @"INSERT INTO AssignmentsUser ({0}) VALUES ({1})",
                Sql.Bracketize( new [] { 
                    AssignmentsUserTable.Schema.RoleId, 
                    AssignmentsUserTable.Schema.RoleIdClass, 
                    AssignmentsUserTable.Schema.UserId, 
                    AssignmentsUserTable.Schema.UserIdClass } ),
                Sql.Quotize(new[]{
                    cmdParamRoleId.ParameterName,
                    cmdParamRoleIdClass.ParameterName,
                    cmdParamUserId.ParameterName,
                    cmdParamUserIdClass.ParameterName}, true )

            );
            _cmd.Prepare();
            var totalKeys = progReport != null ? keys.Count() : -1;
            var count = totalKeys;
            keys.ForEach ( 
                k =>
                {
                    cmdParamRoleId.Value = k.roleId;
                    cmdParamRoleIdClass.Value = k.roleIdClass;
                    cmdParamUserId.Value = k.userId;
                    cmdParamUserIdClass.Value = k.userIdClass;
                    try
                    {
                        if ( _cmd.ExecuteNonQuery() < 1 && !ignoreErrors )
                            throw new Exception ( Utilities.FormatMe ( "Could not insert: [{0},{1},{2},{3}]", k.roleId, k.roleIdClass, k.userId, k.userIdClass) );
                    }
                    catch ( Exception )
                    {
                        if ( !ignoreErrors ) throw;
                    }
                    if ( totalKeys > 0 ) Progress.Report ( progReport, totalKeys - (count--), totalKeys );
                }, false );
            _cmd.Parameters.Clear();
        }

        /// <summary>
        /// Releases only the command; the transaction passed in is neither committed nor disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            _cmd.Dispose();
        }
    };
}
