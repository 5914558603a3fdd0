/*
 * Reads and writes rows of the AssignmentsGroup link table, which pairs a group key (GroupId,
 * GroupIdClass) with a role key (RoleId, RoleIdClass). Each instance is bound to one
 * caller-supplied transaction and reuses a single command object, so every method overwrites
 * CommandText before executing and calls on one instance must not overlap. The write methods build
 * SQL text from the Schema column names and check the affected row count where a fixed result is
 * expected, throwing otherwise. The read methods return RecordEnumerable sequences over the same
 * transaction, and GetRelated joins the link table to Roles and Groups using those tables' own
 * Schema column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Data.SqlClient;

using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    /// <summary>
    /// Class representing the AssignmentsGroup table.
    /// </summary>
    internal class AssignmentsGroupTable:
        IDisposable
    {
        /// <summary>
        /// Column names of the link table; Fields is built from the static String members of Schema
        /// through Sql.StaticFieldValues.
        /// </summary>
        public static class Schema
        {
            public static IEnumerable<String> Fields
            {
                get { return Sql.StaticFieldValues<String>(typeof(Schema)); }
            }

            public static String GroupId = "GroupId";
            public static String GroupIdClass = "GroupIdClass";
            public static String RoleId = "RoleId";
            public static String RoleIdClass = "RoleIdClass";

            /// <summary>
            /// Values stored in the *IdClass columns; GroupsTable casts Internal to int when it
            /// allocates new group ids.
            /// </summary>
            public enum eIdClass
            {
                None = 0,
                Internal = 1,
                External = 2
            };
        };

        /*----------------------------------------------------------------------*/

        private IDbCommand _cmd;
        /// <summary>
        /// The caller's transaction; Dispose releases only the command, not this transaction.
        /// </summary>
        private IDbTransaction _trn;

        /*----------------------------------------------------------------------*/
        public AssignmentsGroupTable(IDbTransaction trn)
        {
            _trn = trn;
            // The command is created on the transaction's connection and enlisted in it, so every
            // statement this instance runs commits or rolls back with the caller's other work.
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        /*----------------------------------------------------------------------*/
        public IEnumerable<IDataRecord> WhereKeysIn(
            IEnumerable<Dictionary<String, Int32>> keys)
        {
            // Each key dictionary is converted from Int32 to Object values for RecordEnumerable; a
            // null key sequence is passed on as null rather than as an empty one.
            return new RecordEnumerable(
                _trn,
                "AssignmentsGroup",
                (null == keys)
                    ? null
                    : (from d in keys
                       select d.Xform(k => k, v => (Object)v)));
        }

        /*----------------------------------------------------------------------*/
        public void CloneRoleAssignments(int srcGroupId, int srcGroupIdClass,
                                         int tgtGroupId, int tgtGroupIdClass)
        {
            // Copies every role linked to the source group onto the target group. Example: if
            // group (3,1) holds roles (10,1) and (11,2), cloning to (7,1) inserts (7,1,10,1) and
            // (7,1,11,2). The two target values lead the SELECT as literals, so they line up with
            // the group columns at the front of the INSERT column list.
            _cmd.CommandText =
                    "INSERT INTO AssignmentsGroup ({0}) SELECT {1} FROM AssignmentsGroup WHERE {2}"
                        .FormatMe(
                        (new[]
                        {
                            Schema.GroupId,
                            Schema.GroupIdClass,
                            Schema.RoleId,
                            Schema.RoleIdClass
                        }).Bracketize(),
                        (new[]
                        { tgtGroupId, tgtGroupIdClass }).Quotize() + "," +
                        (new[]
                        {
                            Schema.RoleId,
                            Schema.RoleIdClass
                        }).Bracketize(),
                        new Dictionary<String, Object>
                        {
                            { Schema.GroupId, srcGroupId },
                            { Schema.GroupIdClass, srcGroupIdClass },
                        }.WhereExpr());

            // The row count is not checked, so a source group with no roles copies nothing and
            // raises no error.
            _cmd.ExecuteNonQuery();
        }

        /*----------------------------------------------------------------------*/
        public void CloneGroupAssignments(int srcRoleId, int srcRoleIdClass,
                                          int tgtRoleId, int tgtRoleIdClass)
        {
            // Mirror of CloneRoleAssignments: copies every group linked to the source role onto
            // the target role, so the INSERT list starts with the role columns to match the two
            // literal target values that lead the SELECT.
            _cmd.CommandText =
                    "INSERT INTO AssignmentsGroup ({0}) SELECT {1} FROM AssignmentsGroup WHERE {2}"
                        .FormatMe(
                        (new[]
                        {
                            Schema.RoleId,
                            Schema.RoleIdClass,
                            Schema.GroupId,
                            Schema.GroupIdClass
                        }).Bracketize(),
                        (new[]
                        { tgtRoleId, tgtRoleIdClass }).Quotize() + "," +
                        (new[]
                        {
                            Schema.GroupId,
                            Schema.GroupIdClass
                        }).Bracketize(),
                        new Dictionary<String, Object>
                        {
                            { Schema.RoleId, srcRoleId },
                            { Schema.RoleIdClass, srcRoleIdClass },
                        }.WhereExpr());

            // As above, zero copied rows is accepted.
            _cmd.ExecuteNonQuery();
        }
        
        /*----------------------------------------------------------------------*/
        public void RemoveRecords(Dictionary<String, Int32> keys)
        {
            // The key dictionary may name any subset of columns, so a key holding only GroupId and
            // GroupIdClass removes all of that group's role links in one statement.
            _cmd.CommandText =
                "DELETE FROM AssignmentsGroup WHERE {0}"
                    .FormatMe(keys.Xform(
                                k => k,
                                v => (Object)v).WhereExpr());

            // Fails only when nothing matched; the message carries the keys as JSON.
            if (_cmd.ExecuteNonQuery() < 1)
            {
                throw new System.Exception(
                              "Could not remove any records for: {0}"
                                  .FormatMe(keys.ToJSON<String, Int32>()));
            }
        }

        /*----------------------------------------------------------------------*/
        public void InsertRecord(
            int groupId,
            int groupIdClass,
            int roleId,
            int roleIdClass)
        {
            // Adds one link row; the four values are listed in the same order as the column names.
            _cmd.CommandText =
                "INSERT INTO AssignmentsGroup ({0}) VALUES ({1})"
                    .FormatMe(
                        (new[]
                        {
                            Schema.GroupId,
                            Schema.GroupIdClass,
                            Schema.RoleId,
                            Schema.RoleIdClass
                        }).Bracketize(),
                        (new[]
                        {
                            groupId,
                            groupIdClass,
                            roleId,
                            roleIdClass
                        }).Quotize());

            // Any row count other than one is treated as a failure.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new System.Exception(
                              ("Could not insert Group ({0},{1}) assignment " +
                               "into Role ({2},{3})")
                                  .FormatMe(
                                      groupId,
                                      groupIdClass,
                                      roleId,
                                      roleIdClass));
            }
        }

        /*----------------------------------------------------------------------*/
        public IEnumerable<IDataRecord> GetRelated(
            IEnumerable<String> roleFields = null,
            IEnumerable<String> groupFields = null,
            IEnumerable<Dictionary<String, Object>> roleKeys = null,
            IEnumerable<Dictionary<String, Object>> groupKeys = null)
        {
            // Role keys are qualified with the Roles table name so their conditions stay
            // unambiguous once three tables sharing the same id column names are joined.
            IEnumerable<Dictionary<String, Object>> prRoleKeys =
                (null == roleKeys)
                 ? null
                 : (from d in roleKeys
                    select d.Qualify("Roles", true));

            // Group keys get the same treatment with the Groups table name.
            IEnumerable<Dictionary<String, Object>> prGroupKeys =
                (null == groupKeys)
                 ? null
                 : (from d in groupKeys
                    select d.Qualify("Groups", true));

            // Role and group conditions are combined into one list that feeds a single WHERE
            // clause.
            IEnumerable<Dictionary<String, Object>> keys =
                (prRoleKeys.ConcatSafe(prGroupKeys)).ToListSafe();

            // Without an explicit field list every column of the joined table is returned.
            String roleFieldList =
                (null != roleFields)
                 ? roleFields.Bracketize("Roles")
                 : "Roles.*";

            String groupFieldList =
                (null != groupFields)
                 ? groupFields.Bracketize("Groups")
                 : "Groups.*";

            // Entries that come back empty are dropped before the comma-separated select list is
            // built.
            String fieldList = (new []
                { roleFieldList, groupFieldList })
                    .Where(s => !s.IsNothing())
                        .ToListSafe()
                            .Stringize(separator:",");

            // Placeholders 1 to 3 are the table names, 5 to 8 the link columns, 9 to 12 the Roles
            // and Groups key columns and 13 to 14 their name columns, so rows come back sorted by
            // role name and then group name; placeholder 4 is the optional WHERE clause, empty
            // when keys is null.
            return new RecordEnumerable(
                _trn,
                (@"SELECT {0} FROM
                    {2}
                    JOIN {1} ON {2}.{5}={1}.{9} AND {2}.{6}={1}.{10}
                    JOIN {3} ON {2}.{7}={3}.{11} AND {2}.{8}={3}.{12}
                    {4}
                    ORDER BY {1}.{13}, {3}.{14}
                    ")
                .FormatMe(
                    fieldList,
                    "Roles",
                    "AssignmentsGroup",
                    "Groups",
                    (null == keys) ? "" : keys.WhereClause(bracketize: false),
                    AssignmentsGroupTable.Schema.RoleId,
                    AssignmentsGroupTable.Schema.RoleIdClass,
                    AssignmentsGroupTable.Schema.GroupId,
                    AssignmentsGroupTable.Schema.GroupIdClass,
                    RolesTable.Schema.RoleId,
                    RolesTable.Schema.RoleIdClass,
                    GroupsTable.Schema.GroupId,
                    GroupsTable.Schema.GroupIdClass,
                    RolesTable.Schema.Name,
                    GroupsTable.Schema.Name));
        }

        /*----------------------------------------------------------------------*/
        public void Dispose() { _cmd.Dispose(); }
    }
}
