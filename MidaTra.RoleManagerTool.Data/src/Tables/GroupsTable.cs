/*
 * Reads and writes the Groups table through one command bound to a caller-supplied transaction, so
 * each method replaces CommandText before running and calls on an instance must not overlap. A
 * group is identified by the pair GroupId and GroupIdClass; Schema lists the columns and splits
 * them into key and non-key sets, which the single-field accessors use to reject unknown names and
 * to leave key changes to ChangeKey. Create and Clone allocate the next internal id as the current
 * maximum plus one and then read that maximum back, holding a lock on the transaction object
 * between the two statements. Visit walks the table in two passes over the shared command, and the
 * mutating methods check the affected row count and throw when it differs from what they expect.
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
    /// Class representing the Groups table.
    /// </summary>
    internal class GroupsTable:
        IDisposable
    {
        /*----------------------------------------------------------------------*/
        public static class Schema
        {
            /// <summary>
            /// Serves as the list of accepted names checked by _GetField and _SetField before a
            /// column name is written into SQL text.
            /// </summary>
            public static IEnumerable<String> Fields
            {
                get { return Sql.StaticFieldValues<String>(typeof(Schema)); }
            }

            public static IEnumerable<String> KeyFields
            {
                // A new list is built on each read, so callers may change it without affecting
                // Schema.
                get { return new List<String> { GroupId, GroupIdClass }; }
            }

            public static IEnumerable<String> NonKeyFields
            {
                // Every entry of Fields except the key pair; Visit reads these when no field list
                // is given.
                get { return Fields.Except(KeyFields); }
            }

            public static String GroupId = "GroupId";
            public static String GroupIdClass = "GroupIdClass";
            public static String Name = "Name";
            public static String BuiltIn = "BuiltIn";
        }
        
        /*----------------------------------------------------------------------*/

        private IDbCommand _cmd;
        /// <summary>
        /// Also used as the lock object in Create, Clone and GetOrdinalByName.
        /// </summary>
        private IDbTransaction _trn;
        
        /*----------------------------------------------------------------------*/
        public GroupsTable(IDbTransaction trn)
        {
            _trn = trn;
            // The command is enlisted in the caller's transaction; Dispose releases only the
            // command.
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        /*----------------------------------------------------------------------*/
        private Object _GetField(int groupId, int groupIdClass, String field)
        {
            // Rejects names outside Schema.Fields, because the name is placed into the statement
            // text inside brackets.
            if (!Schema.Fields.Contains(field))
            { throw new ArgumentException("Invalid field.", "field"); }

            _cmd.CommandText =
                "SELECT [{0}] FROM Groups WHERE {1}"
                    .FormatMe(
                        field,
                        (new Dictionary<String, Object>
                        {
                            { Schema.GroupId, groupId },
                            { Schema.GroupIdClass, groupIdClass },
                        }).WhereExpr());

            // ExecuteScalar gives the first column of the first row, or null when no group
            // matches; a DBNull column value is mapped to null as well.
            Object v = _cmd.ExecuteScalar();

            return ((v is DBNull) ? null : v);
        }

        /*----------------------------------------------------------------------*/
        public T GetField<T>(int g, int c, String f)
        {
            // The cast unboxes, so T must match the column's runtime type exactly (an int column
            // needs int, not long), and a null result with a value-type T throws.
            return (T)(_GetField(g, c, f));
        }

        /*----------------------------------------------------------------------*/
        private void _SetField(
            int groupId,
            int groupIdClass,
            String field,
            Object value)
        {
            if (!Schema.Fields.Contains(field))
            {
                throw new ArgumentException("Invalid field.", "field");
            }

            // Key columns are refused here so that a group's identity changes only through
            // ChangeKey.
            if (Schema.KeyFields.Contains(field))
            {
                throw new ArgumentException(
                              "Key fields cannot be changed using " +
                              "SetField; use ChangeKey instead.",
                              "field");
            }

            // The new value is written into the statement as a literal through QuotizeScalar.
            _cmd.CommandText =
                    "UPDATE Groups SET [{0}]={1} WHERE {2}"
                        .FormatMe(
                            field,
                            value.QuotizeScalar(),
                            (new Dictionary<String, Object>
                            {
                                { Schema.GroupId, groupId },
                                { Schema.GroupIdClass, groupIdClass },
                            }).WhereExpr());

            // Exactly one row must change; an unknown group key gives zero and throws.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new System.Exception(
                              "Could not update the Group ({0}, {1})"
                                  .FormatMe(groupId, groupIdClass));
            }
        }

        /*----------------------------------------------------------------------*/
        public void SetField<T>(
            int groupId,
            int groupIdClass,
            String f,
            T v)
        {
            // T only fixes the caller's static type; the value is passed on boxed.
            _SetField(groupId, groupIdClass, f, v);
        }

        /*----------------------------------------------------------------------*/
        public void Visit(
            Action<int, int, String, Object> fieldVisitor,
            Action<Dictionary<String, int>> keyVisitor = null,
            Dictionary<String, int> keyFilter = null,
            IEnumerable<String> fields = null)
        {
            // The first pass reads only key columns. Each group's other fields are then fetched
            // with a second query after the first reader is closed.
            _cmd.CommandText =
                "SELECT {0} FROM Groups"
                    .FormatMe(Schema.KeyFields.Bracketize());

            if (null != keyFilter)
            {
                // The filter holds int values, converted to Object pairs for WhereExpr; a filter
                // holding only GroupIdClass, for example, visits every group of that class.
                _cmd.CommandText +=
                    " WHERE {0}".FormatMe(
                        keyFilter.Select(e => new KeyValuePair<String, Object>(
                                                  e.Key, e.Value))
                                 .WhereExpr());
            }

            // All keys are buffered before any per-group field query runs.
            var keys = new List<Dictionary<String, int>>();

            using (var rdr = _cmd.ExecuteReader(CommandBehavior.SingleResult))
            {
                var groupIdIdx      = rdr.GetOrdinal(Schema.GroupId);
                var groupIdClassIdx = rdr.GetOrdinal(Schema.GroupIdClass);

                while (rdr.Read())
                {
                    int groupId = rdr.GetInt32(groupIdIdx);
                    // The class column is read with GetByte, so it must come back as a byte-sized
                    // value.
                    int groupIdClass = Convert.ToInt32(rdr.GetByte(groupIdClassIdx));

                    keys.Add(new Dictionary<String, int>
                    {
                        { Schema.GroupId, groupId },
                        { Schema.GroupIdClass, groupIdClass },
                    });
                }
            }

            foreach (var key in keys)
            {
                int groupId = key[Schema.GroupId];
                int groupIdClass = key[Schema.GroupIdClass];

                // The outer reader is closed by now, so the same command can run the
                // per-group query.
                _cmd.CommandText =
                        "SELECT {0} FROM Groups WHERE {1}"
                            .FormatMe(
                                (fields ?? Schema.NonKeyFields).Bracketize(),
                                (from kv in key
                                 select
                                 new KeyValuePair<String, Object>(kv.Key, kv.Value))
                                .WhereExpr());

                // The same sequence (fields, or NonKeyFields when it is null) drives both the
                // select list and the loop below, so every field read is present in the reader.
                using (var nrdr = _cmd.ExecuteReader(CommandBehavior.SingleResult))
                {
                    while (nrdr.Read())
                    {
                        foreach (String f in fields ?? Schema.NonKeyFields)
                        {
                            fieldVisitor(
                                groupId,
                                groupIdClass,
                                f,
                                nrdr.GetValue(nrdr.GetOrdinal(f)));
                        }

                        // keyVisitor runs once per row, after all of that row's fields have been
                        // passed to fieldVisitor.
                        if (null != keyVisitor) { keyVisitor(key); }
                    }
                }
            }
        }
       
        /*----------------------------------------------------------------------*/
        public IEnumerable<IDataRecord> WhereKeysIn(
            IEnumerable<Dictionary<String, Int32>> keys)
        {
            // Int32 keys become Object values, and a null sequence is passed on as null.
            return new RecordEnumerable(
                _trn,
                "Groups",
                (null == keys)
                    ? null
                    : (from d in keys
                       select d.Xform(k => k, v => (Object)v)));
        }

        /*----------------------------------------------------------------------*/
        public IEnumerable<IDataRecord> WhereNameLike(
            String wildcard,
            Boolean not = false)
        {
            // Single quotes in the pattern are doubled so it stays inside the N'...' literal, and
            // ESCAPE makes backslash the escape character, so \% matches a literal percent sign;
            // not set to true inverts the match, and a null wildcard becomes an empty pattern.
            return new RecordEnumerable(
                _trn,
                @"SELECT {0} FROM Groups WHERE {1} {2} LIKE N'{3}' ESCAPE N'\'"
                    .FormatMe(
                        (new[]
                        {
                            Schema.Name,
                            Schema.GroupId,
                            Schema.GroupIdClass
                        }).Bracketize(),
                        Schema.Name.BracketizeScalar(),
                        not ? "NOT" : "",
                        (wildcard ?? String.Empty).Replace("'", "''")));
        }

        /*----------------------------------------------------------------------*/
        public IEnumerable<IDataRecord> Records
        {
            // Every column of every group, read over the same transaction.
            get { return new RecordEnumerable(_trn, "SELECT * FROM Groups"); }
        }

        /*----------------------------------------------------------------------*/
        public int Create()
        {
            // The lock keeps callers sharing this transaction object from interleaving the insert
            // with the read-back of the new id.
            lock(_trn)
            {
                var flds = new[]
                {
                    Schema.GroupId,
                    Schema.GroupIdClass,
                    Schema.Name
                };

                // The new id is the largest internal GroupId plus one, or 1 when no internal group
                // exists because COALESCE turns the empty maximum into 0; internal ids 1, 2 and 5
                // give 6. Name is filled with NEWID() so the new row gets a unique generated name.
                _cmd.CommandText = (
                    @"INSERT INTO Groups ({0}) " +
                    @"SELECT MaxId+1,{1},NEWID() FROM (SELECT COALESCE(MAX({2}),0) AS MaxId FROM Groups WHERE {3}) AS Sq1")
                        .FormatMe
                        (flds.Bracketize(),
                         (int)AssignmentsGroupTable.Schema.eIdClass.Internal,
                         Schema.GroupId.BracketizeScalar(),
                         Sql.WhereExpr(
                            Schema.GroupIdClass,
                            (int)AssignmentsGroupTable.Schema.eIdClass.Internal));

                if (_cmd.ExecuteNonQuery() != 1)
                    { throw new System.Exception("Could not insert a new Group"); }
                
                // Reads back the largest internal id, which is the row just inserted provided no
                // other internal group was inserted in between.
                _cmd.CommandText = (
                    @"SELECT MAX({0}) FROM Groups WHERE {1}").FormatMe(
                        Schema.GroupId.BracketizeScalar(),
                        Sql.WhereExpr(Schema.GroupIdClass, (int)AssignmentsGroupTable.Schema.eIdClass.Internal));

                // The cast expects the id column to come back as an int.
                return (int)_cmd.ExecuteScalar();
            }
        }

        /*----------------------------------------------------------------------*/
        public int Clone(int groupId, int groupIdClass)
        {
            lock (_trn)
            {
                var flds = new[]
                {
                    Schema.GroupId,
                    Schema.GroupIdClass,
                    Schema.Name
                };

                // Crossing Groups, filtered to the source key, with the one-row maximum subquery
                // yields one row when the source exists and none otherwise, in which case the
                // count check below throws. Only the source's existence is used: the copy gets the
                // next internal id and a fresh NEWID() name, not the source's values.
                _cmd.CommandText = (
                    @"INSERT INTO Groups ({0}) " +
                    @"SELECT MaxId+1,{1},NEWID() FROM Groups, (SELECT COALESCE(MAX({2}),0) AS MaxId FROM Groups WHERE {3}) AS Mq WHERE {4}")
                        .FormatMe(
                            flds.Bracketize(),
                            (int)AssignmentsGroupTable.Schema.eIdClass.Internal,
                            Schema.GroupId.BracketizeScalar(),
                            Sql.WhereExpr(Schema.GroupIdClass, (int)AssignmentsGroupTable.Schema.eIdClass.Internal),
                            (new Dictionary<String, Object>
                            {
                                { Schema.GroupId, groupId },
                                { Schema.GroupIdClass, groupIdClass },
                            }).WhereExpr());

                if (_cmd.ExecuteNonQuery() != 1)
                { throw new System.Exception("Could not insert a new Group"); }

                // Same read-back as in Create.
                _cmd.CommandText =
                    "SELECT MAX({0}) FROM Groups WHERE {1}"
                        .FormatMe(
                            Schema.GroupId.BracketizeScalar(),
                            Sql.WhereExpr(Schema.GroupIdClass, (int)AssignmentsGroupTable.Schema.eIdClass.Internal));

                return (int)_cmd.ExecuteScalar();
            }
        }

        /*----------------------------------------------------------------------*/
        public void ChangeKey(int oldId, int oldIdClass, int newId, int newIdClass)
        {
            // Changing a key to itself is a no-op and never reaches the database.
            if (oldId == newId && oldIdClass == newIdClass)
            { return; }

            var oldKeys = new Dictionary<String, Object>
            {
                { Schema.GroupId, oldId },
                { Schema.GroupIdClass, oldIdClass },
            };

            var newKeys = new Dictionary<String, Object>
            {
                { Schema.GroupId, newId },
                { Schema.GroupIdClass, newIdClass },
            };

            // New values go into the SET list and old values into the WHERE clause; this statement
            // updates only the Groups table.
            _cmd.CommandText =
                "UPDATE Groups SET {0} WHERE {1}"
                    .FormatMe(newKeys.UpdateExpr(), oldKeys.WhereExpr());

            // Zero rows means the old key was not found; more than one is rejected as well.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new System.Exception(
                              "Could not change the ID of group ({0}, {1})"
                                  .FormatMe(oldId, oldIdClass));
            }
        }

        /*----------------------------------------------------------------------*/
        public void Delete(
            int groupId,
            int groupIdClass)
        {
            _cmd.CommandText =
                "DELETE FROM Groups WHERE {0}"
                    .FormatMe(
                        (new Dictionary<String, Object>
                        {
                            { Schema.GroupId, groupId },
                            { Schema.GroupIdClass, groupIdClass },
                        }).WhereExpr());

            // Exactly one row must be deleted; a missing group throws.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new System.Exception(
                              "Could not delete group ({0}, {1})"
                                  .FormatMe(groupId, groupIdClass));
            }
        }

        /*----------------------------------------------------------------------*/
        public void Delete(
            IEnumerable<Dictionary<String, int>> keys,
            ProgressReport progress = null)
        {
            // Cache for progress reporting.
            int totalItems =
                ((null == progress) ? -1 : keys.Count()),
                remainingItems = totalItems;

            // Each key is deleted with its own statement, and the first one that does not delete
            // exactly one row throws, leaving the earlier deletions pending in the caller's
            // transaction. Without a progress callback totalItems is -1 and keys is never counted.
            foreach (Dictionary<String, int> k in keys)
            {
                _cmd.CommandText =
                    "DELETE FROM Groups WHERE {0}"
                        .FormatMe(k.Xform(key => key, value => (Object)value)
                                   .WhereExpr());

                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw new System.Exception(
                                  "Could not delete group ({0}, {1})"
                                      .FormatMe(
                                          k[Schema.GroupId],
                                          k[Schema.GroupIdClass]));
                }

                // Reports the count before decrementing: with 3 keys the calls pass 0, 1 and 2 out
                // of 3; with an empty key list totalItems is 0 and nothing is reported.
                if (totalItems > 0)
                { Progress.Report(progress, totalItems-remainingItems--, totalItems); }
            }
        }

        /*----------------------------------------------------------------------*/
        public int GetOrdinalByName(string groupName, bool ascending)
        {
            // Counts names strictly before groupName, or strictly after it when ascending is
            // false, which gives its zero-based position in that order; names A, B and C with B
            // yield 1 either way. Equal names are not counted.
            lock (_trn)
            {
                _cmd.CommandText =
                    "SELECT COUNT(*) FROM Groups WHERE {0}{1}{2}".FormatMe(
                        Schema.Name.BracketizeScalar(),
                        (ascending ? '<' : '>'),
                        groupName.QuotizeScalar());

                // COUNT(*) comes back as an int, so the cast holds.
                return (int)_cmd.ExecuteScalar();
            }
        }

        /*----------------------------------------------------------------------*/
        public void Dispose() { _cmd.Dispose(); }
    }
}
