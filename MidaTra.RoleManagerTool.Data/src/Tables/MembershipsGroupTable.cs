/*
 * Reads and writes the MembershipsGroup link table, where each row joins a child group key (id, id
 * class) to a parent group key. Schema holds the column names and builds SQL fragments from them
 * with the Sql helpers. The instance methods format complete statements and run them on one
 * command bound to the constructor's transaction, so every write joins that transaction. Queries
 * return RecordEnumerable objects over the same transaction. Dispose releases only the command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace MidaTra.RoleManagerTool.Data.Tables {
    using Utils;

    internal class MembershipsGroupTable : IDisposable {
        private IDbCommand _cmd;
        private IDbTransaction _trn;

        public static class Schema {
            public static IEnumerable<string> Fields { get { return Sql.StaticFieldValues<string>(typeof(Schema)); } }
            public static IEnumerable<string> ChildKeys { get { return new string[] { ChildGroupId, ChildGroupIdClass }; } }
            public static IEnumerable<string> ParentKeys { get { return new string[] { ParentGroupId, ParentGroupIdClass }; } }
            public static string ChildSelect { get { return Sql.Bracketize(ChildKeys); } }
            public static string ParentSelect { get { return Sql.Bracketize(ParentKeys); } }

            /// <summary>
            /// Joins the two child key conditions with AND. Id 7 with class 2 matches every link
            /// row whose child is group (7,2).
            /// </summary>
            public static string WhereChildExpr(int id, int idClass) {
                var e = new KeyValuePair<string, object>[] { 
                    new KeyValuePair<string, object>(ChildGroupId, id), 
                    new KeyValuePair<string, object>(ChildGroupIdClass, idClass) };
                return Sql.WhereExpr(e, " AND ");
            }

            public static string WhereParentExpr(int id, int idClass) {
                var e = new KeyValuePair<string, object>[] { 
                    new KeyValuePair<string, object>(ParentGroupId, id), 
                    new KeyValuePair<string, object>(ParentGroupIdClass, idClass) };
                return Sql.WhereExpr(e, " AND ");
            }

            /// <summary>
            /// Column names used by every statement in this class.
            /// </summary>
            public static string ParentGroupId = "ParentGroupId";
            public static string ParentGroupIdClass = "ParentGroupIdClass";
            public static string ChildGroupId = "ChildGroupId";
            public static string ChildGroupIdClass = "ChildGroupIdClass";
        }

        public MembershipsGroupTable(IDbTransaction trn) {
            _trn = trn; 
            // Each write method reuses this command and overwrites its CommandText.
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        public IEnumerable<IDataRecord> GetParents(int groupId, int groupIdClass) {
            // Returns only the parent key columns of the rows where the given group is the child.
            var reader = new RecordEnumerable(_trn, String.Format("SELECT {0} FROM MembershipsGroup WHERE {1}",
                Schema.ParentSelect, Schema.WhereChildExpr(groupId, groupIdClass)));
            return reader;
        }
        public IEnumerable<IDataRecord> GetChildren(int groupId, int groupIdClass) {
            // Returns all columns of the rows where the given group is the parent. Callers read
            // the child columns from them.
            var reader = new RecordEnumerable(_trn, String.Format("SELECT * FROM MembershipsGroup WHERE {0}",
                Schema.WhereParentExpr(groupId, groupIdClass)));
            return reader;
        }
        public void ChangeParent(int childGroupId, int childGroupIdClass, int newParentGroupId, int newParentGroupIdClass) {
            _cmd.CommandText = String.Format("UPDATE MembershipsGroup SET {0} WHERE {1}",
                Sql.UpdateExpr(new Dictionary<string, object> { 
                    { Schema.ParentGroupId, newParentGroupId}, 
                    { Schema.ParentGroupIdClass, newParentGroupIdClass} }), 
                Schema.WhereChildExpr(childGroupId, childGroupIdClass));
            // Exactly one row must change. More than one means the child had several parents, and
            // none means the child had no link row; both cases throw.
            int n = _cmd.ExecuteNonQuery();
            if (n > 1)
                throw new Exception(String.Format("Unexpected condition: More than one parent for Group {0} found.", childGroupId));
            if (n < 1)
                throw new Exception(String.Format("Updating parent group for child group {0} failed.", childGroupId));
        }
        public void CloneGroupMemberships(int srcGroupId, int srcGroupIdClass, int tgtGroupId, int tgtGroupIdClass) {
            // Copies each parent link of the source child onto the target. Every inserted row
            // holds the constant target key followed by the parent keys from a source row,
            // matching the child-then-parent column list. For example, source (3,1) with parents
            // (10,1) and (11,1) gives target (8,1) links to both parents.
            _cmd.CommandText = String.Format("INSERT INTO MembershipsGroup ({0}) SELECT {1} FROM MembershipsGroup WHERE {2}",
                Sql.Bracketize(Schema.ChildKeys.Concat(Schema.ParentKeys)), 
                Sql.Quotize(new object[] { tgtGroupId, tgtGroupIdClass }) + "," + Sql.Bracketize(Schema.ParentKeys),
                Sql.WhereExpr(new Dictionary<string, object> { {Schema.ChildGroupId, srcGroupId}, {Schema.ChildGroupIdClass, srcGroupIdClass} }, " AND "));
            _cmd.ExecuteNonQuery(); // there may not be any
        }
        public void RemoveRecords(Dictionary<string, int> keys, bool throwIfNone = true) {
            // Each key entry becomes a column condition, and the conditions are joined with AND.
            // {ChildGroupId:7, ChildGroupIdClass:2} deletes every parent link of (7,2). When
            // throwIfNone is false, deleting nothing is accepted.
            _cmd.CommandText = String.Format("DELETE FROM MembershipsGroup WHERE {0}", Sql.WhereExpr(keys.Xform(k => k, v => (object)v), " AND "));
            if (_cmd.ExecuteNonQuery() < 1) {
                if (throwIfNone)
                    throw new Exception(String.Format("Could not remove any records for: {0}", keys.ToJSON()));
            }
        }
        public void InsertRecord(int childGroupId, int childGroupIdClass, int parentGroupId, int parentGroupIdClass) {
            _cmd.CommandText = String.Format("INSERT INTO MembershipsGroup ({0}) VALUES ({1})",
                Sql.Bracketize(Schema.ChildKeys.Concat(Schema.ParentKeys)),
                Sql.Quotize(new object[] { childGroupId, childGroupIdClass, parentGroupId, parentGroupIdClass }));
            // The insert must add exactly one row, otherwise it throws.
            if (_cmd.ExecuteNonQuery() != 1)
                throw new Exception(String.Format("Could not insert child Group ({0},{1}) into parent Group ({2},{3})",
                    childGroupId, childGroupIdClass, parentGroupId, parentGroupIdClass));
        }

        public void Dispose() {
            _cmd.Dispose();
        }


    }
}
