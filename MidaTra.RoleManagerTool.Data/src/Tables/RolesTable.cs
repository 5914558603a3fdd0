using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    /// <summary>
    /// Builds SQL for the Roles table on one command bound to one transaction; not for concurrent
    /// use of that command.
    /// </summary>
    internal class RolesTable : IDisposable
    {
        private IDbCommand _cmd;

        /// <summary>
        /// Holds Schema struct for this class
        /// </summary>
        public static class Schema
        {
            public static IEnumerable<string> Fields
            {
                get { return Sql.StaticFieldValues<string>(typeof(Schema)); }
            }

            public static IEnumerable<string> KeyFields
            {
                get { return new List<string> () {RoleId, RoleIdClass}; }
            }

            public static IEnumerable<string> NonKeyFields
            {
                get { return Fields.Except(KeyFields); }
            }

            /// <summary>
            /// Column sizes for Permissions and LdapMap; Fields includes these too if
            /// StaticFieldValues returns every static string.
            /// </summary>
            public static int PermissionsSize = 1024;
            public static int LdapMapSize = 2048;

            public static string RoleId = "RoleId";
            public static string RoleIdClass = "RoleIdClass";
            public static string Name = "Name";
            public static string Permissions = "Permissions";
            public static string BuiltIn = "BuiltIn";
            public static string LdapMap = "LdapMap";
            public static string Default = "Default";
        }

        // Transaction this object is associated with
        private IDbTransaction _trn;


        public RolesTable(IDbTransaction trn)
        {
            _trn = trn;
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }


        /// <summary>
        /// Runs a SELECT statement with a WHERE clause to retrieve a single field for a selected Role.
        /// </summary>
        /// <param name="roleId">ID of the instance</param>
        /// <param name="roleIdClass">The class of the instance</param>
        /// <param name="field">field to retrieve</param>
        /// <returns>The value of that field</returns>
        private object _GetField(int roleId, int roleIdClass, string field)
        {
            // Only known column names may be spliced into the SQL text.
            if (!Schema.Fields.Contains(field)) throw new ArgumentException("Invalid field.", "field");
            _cmd.CommandText = string.Format
                (
                    "SELECT [{0}] FROM Roles WHERE {1}",
                    field,
                    Sql.WhereExpr
                        (
                            new Dictionary<string, object>
                                {{Schema.RoleId, roleId}, {Schema.RoleIdClass, roleIdClass}}, " AND ")
                );
            object val = _cmd.ExecuteScalar();
            // A database null and a missing row both come back as null.
            if (!(val is DBNull)) return val;
            return null;
        }

        /// <summary>
        /// Runs an UPDATE statement with a WHERE clause to update a single field for a selected Role.
        /// </summary>
        /// <exception cref="ArgumentException"><paramref name="field"/> is an invalid field specifier</exception>
        /// <param name="roleId">ID of the instance</param>
        /// <param name="roleIdClass">The class of the instance</param>
        /// <param name="field">The name of the column</param>
        /// <param name="value">The new value of that field</param>
        void _SetField(int roleId, int roleIdClass, string field, object value)
        {
            if (!Schema.Fields.Contains(field)) throw new ArgumentException("Invalid field.", "field");
            _cmd.CommandText = string.Format(
                "UPDATE Roles SET {0}={1} WHERE {2}",
                Sql.BracketizeScalar(field),
                Sql.QuotizeScalar(value),
                Sql.WhereExpr(
                new Dictionary<string, object>() { { Schema.RoleId, roleId }, { Schema.RoleIdClass, roleIdClass } }, " AND "));

            // Exactly one row must match the key; none or several is an error.
            if (1 != _cmd.ExecuteNonQuery()) throw new Exception(Utilities.FormatMe("Could not update field '{0}' on Role ({1},{2})", field, roleId, roleIdClass));
        }

        public T GetField<T>(int roleId, int roleIdClass, string f)
        {
            // A null result cast to a value type throws.
            return (T)_GetField(roleId, roleIdClass, f);
        }
        public void SetField<T>(int roleId, int roleIdClass, string f, T value)
        {
            _SetField(roleId, roleIdClass, f, value);
        }

        /// <summary>
        /// Provides a (read-only) view of the table.
        /// </summary>
        /// <remarks>The visitors are invoked repeatedly on each object until
        /// one of the visitors forces the iteration to stop, or the iteration ends normally.</remarks>
        /// <param name="fieldVisitor">Invoked immediately with (key, key-class, <b>each</b> field, value).</param>
        /// <param name="keyVisitor">If present, is invoked after all fields of a Role have been visited with that Role's key</param>
        /// <param name="keyFilter">If present, retrieve only those records that match the key values</param>
        /// <param name="fields">If present, retrieve only those fields that are named. (An instance of a single key must be exactly one record)</param>
        public void Visit(Action<int, int, string, object> fieldVisitor
            , Action<Dictionary<string, int>> keyVisitor = null
            , Dictionary<string, int> keyFilter = null
            , IEnumerable<string> fields = null)
        {
            // First pass reads only keys; each key's fields are then read on a second command
            // while the outer reader stays open.
            _cmd.CommandText = string.Format("SELECT {0} FROM Roles", Sql.Bracketize(Schema.KeyFields));
            if (keyFilter != null)
                _cmd.CommandText += Utilities.FormatMe (" WHERE {0}",Sql.WhereExpr
                        (keyFilter.Select(e=>new KeyValuePair<string, object>(e.Key, e.Value)), " AND "));
            IDataReader dr = _cmd.ExecuteReader(CommandBehavior.SingleResult);
            IDbCommand fieldCmd = null;
            try
            {
                fieldCmd = _trn.Connection.CreateCommand();
                fieldCmd.Transaction = _trn;
                int roleIdOrd = dr.GetOrdinal(Schema.RoleId);
                int roleIdClassOrd = dr.GetOrdinal(Schema.RoleIdClass);
                while (dr.Read())
                {
                    int roleId = dr.GetInt32(roleIdOrd);
                    // RoleIdClass is stored as a byte.
                    int roleIdClass = Convert.ToInt32(dr.GetByte(roleIdClassOrd));
                    var key = new Dictionary<string, int> { { Schema.RoleId, roleId }, { Schema.RoleIdClass, roleIdClass } };
                    fieldCmd.CommandText =
                        string.Format(
                            "SELECT {0} FROM Roles WHERE {1}",
                            Sql.Bracketize(fields ?? Schema.NonKeyFields),
                            Sql.WhereExpr(key.Select(kv=>new KeyValuePair<string,object>(kv.Key,kv.Value))," AND "));
                    IDataReader r = fieldCmd.ExecuteReader(CommandBehavior.SingleResult);
                    try
                    {
                        while (r.Read())
                        {
                            foreach (string f in fields ?? Schema.NonKeyFields)
                            {
                                // Values are looked up by name so the field list order does not
                                // matter.
                                fieldVisitor(roleId, roleIdClass, f, r.GetValue(r.GetOrdinal(f)));
                            }
                            // Fired once per matching row, after all its fields.
                            if (keyVisitor != null) keyVisitor(key);
                        }
                    }
                    finally
                    {
                        if (r != null) r.Dispose();
                    }
                }
            }
            finally
            {
                if (fieldCmd != null) fieldCmd.Dispose();
                if (dr != null) dr.Dispose();
            }
        }

        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, int>> keys)
        {
            return new RecordEnumerable(_trn
                                        , "Roles"
                                        , keys != null
                                            ? keys.Select(
                                                d =>
                                                Utilities.Xform(d, (string k) => k, (int v) => (object) v))
                                            : null);
        }

        // Find each role whose login-name is like the given one
        public IEnumerable<IDataRecord> WhereNameLike(string wildcard, bool not = false)
        {
            // Single quotes are doubled so the pattern stays inside the literal; backslash is the
            // escape character for % and _ in the pattern.
            return new RecordEnumerable(_trn, Utilities.FormatMe(
                "SELECT {0} FROM Roles WHERE {1} {2} LIKE N'{3}' ESCAPE N'\\'",
                Sql.Bracketize(new[] {Schema.Name, Schema.RoleId, Schema.RoleIdClass}), Sql.BracketizeScalar(Schema.Name),
                not ? "NOT" : "", Sql.ReplaceRegEx(wildcard, @"'", @"''")));
        }

        /// <summary>
        /// Get a resultset containing all records in the Roles table
        /// </summary>
        public IEnumerable<IDataRecord> Records
        {
            get { return new RecordEnumerable(_trn, "SELECT * FROM Roles"); }
        }

        /// <summary>
        /// Change the key of an entity, updating any references
        /// </summary>
        /// <param name="oldId">The current Id value</param>
        /// <param name="oldIdClass">The current IdClass value</param>
        /// <param name="newId">The new Id value</param>
        /// <param name="newIdClass">The new IdClass value</param>
        public void ChangeKey(int oldId, int oldIdClass, int newId, int newIdClass)
        {
            // Re-keying to the same key is a no-op, avoiding a zero-row or error result.
            if (oldId == newId && oldIdClass == newIdClass) return;
            Dictionary<string, object> whereClause = new Dictionary<string, object>
                {{Schema.RoleId, oldId}, {Schema.RoleIdClass, oldIdClass}};
            Dictionary<string, object> updExpr = new Dictionary<string, object> { { Schema.RoleId, newId }, { Schema.RoleIdClass, newIdClass } };
            _cmd.CommandText = Utilities.FormatMe
                (
                    "UPDATE Roles SET {0} WHERE {1}", 
                    Sql.UpdateExpr(updExpr),
                Sql.WhereExpr(whereClause," AND "));
            if (1 != _cmd.ExecuteNonQuery()) throw new Exception(Utilities.FormatMe("Could not change the key of new Role ({0}, {1})", oldId, oldIdClass));
        }

        /// <summary>
        /// Make a new, updateable table row
        /// </summary>
        /// <returns>An identifier for the new Role</returns>
        public int Create()
        {
            // The lock keeps the insert and the following MAX read paired within this process, so
            // another Create on the same transaction cannot interleave.
            lock (_trn)
            {
                string[] cols;
                cols = new[] {Schema.RoleId, Schema.RoleIdClass, Schema.Name};
                // The new Id is one above the highest Id in the Role class, 1 when none exist;
                // NEWID() gives a unique placeholder name.
                _cmd.CommandText =
                    Utilities.FormatMe(
                        "INSERT INTO Roles ({0}) SELECT MaxId+1,{1},NEWID() FROM (SELECT COALESCE(MAX({2}),0) AS MaxId FROM Roles WHERE {3}) AS Mq",
                        Sql.Bracketize(cols), (int) eIdClass.Role, Sql.BracketizeScalar(Schema.RoleId),
                        Sql.WhereExpr(Schema.RoleIdClass, (int) eIdClass.Role));
                if (1 != _cmd.ExecuteNonQuery()) throw new Exception("Could not insert a new Role");
                _cmd.CommandText = Utilities.FormatMe("SELECT MAX({0}) FROM Roles WHERE {1}", Sql.BracketizeScalar(Schema.RoleId), Sql.WhereExpr(Schema.RoleIdClass, (int) eIdClass.Role));
                // Reads back the largest Id, which is the row just inserted while the lock is
                // held.
                int newId = (int) _cmd.ExecuteScalar();
                return newId;
            }
        }

        /// <summary>
        /// Clones an existing Role, then returns the ID of the new Role
        /// </summary>
        /// <param name="roleId">The ID of the Role to clone</param>
        /// <param name="roleIdClass">The IdClass of the Role to clone. The new Role gets the "Role" IdClass</param>
        /// <returns>The ID of the new Role</returns>
        /// <exception cref="Exception">Could neither insert the new record nor retrieve its key (the combination
        /// of new record's ID and IdClass).</exception>
        public int Clone(int roleId, int roleIdClass)
        {
            lock (_trn)
            {
                string[] keyCols;
                keyCols = new[] { Schema.RoleId, Schema.RoleIdClass, Schema.Name };
                var otherCols = Schema.Fields.Except(keyCols);
                // The cross join with the MAX subquery copies the source row's other columns under
                // a fresh Id, Role class and placeholder name; the WHERE picks the source by its
                // key.
                _cmd.CommandText = Utilities.FormatMe(
                    "INSERT INTO Roles ({0},{1}) SELECT MaxId+1,{2},NEWID(),{1} FROM Roles, (SELECT COALESCE(MAX({3}),0) AS MaxId FROM Roles WHERE {4}) AS mQ WHERE {5}"
                    , Sql.Bracketize(keyCols)
                    , Sql.Bracketize(otherCols)
                    , (int) eIdClass.Role
                    , Sql.BracketizeScalar(Schema.RoleId)
                    , Sql.WhereExpr(Schema.RoleIdClass, (int) eIdClass.Role)
                    , Sql.WhereExpr(
                        new Dictionary<string, object> {{Schema.RoleId, roleId}, {Schema.RoleIdClass, roleIdClass}}, 
                        " AND "));
                // Zero rows means the source Role key did not match.
                if (1 != _cmd.ExecuteNonQuery()) throw new Exception("Could not insert a new User");
                _cmd.CommandText = Utilities.FormatMe("SELECT MAX({0}) FROM Roles WHERE {1}", Sql.BracketizeScalar(Schema.RoleId), Sql.WhereExpr(Schema.RoleIdClass, (int)eIdClass.Role));
                int newId = (int) _cmd.ExecuteScalar();
                return newId;
            }
        }

        /// <summary>
        /// Delete a set of existing Roles
        /// </summary>
        /// <param name="keys">The Roles to delete</param>
        /// <param name="progress">To hear progress report</param>
        /// <exception cref="Exception">If any Role could not be deleted</exception>
        public void Delete(IEnumerable<Dictionary<string, int>> keys, ProgressReport progress = null)
        {
            // Counting enumerates the keys once more, so they should be a stable collection when
            // progress is wanted.
            int total = progress!=null? keys.Count() : -1, countdown = total;
            foreach (var key in keys)
            {
                _cmd.CommandText = Utilities.FormatMe("DELETE FROM Roles WHERE {0}",Sql.WhereExpr(Utilities.Xform(key, (string k) => k, (int v) => (object) v),@" AND "));
                // Stops at the first key that does not delete exactly one row; earlier deletes
                // stay within the transaction.
                if (1 != _cmd.ExecuteNonQuery()) throw new Exception(Utilities.FormatMe("Could not delete Role ({0},{1})", key[Schema.RoleId], key[Schema.RoleIdClass]));
                // Reports the number done before this row, so the last report is total-1 of total.
                if (total>0) Progress.Report(progress, (total-(countdown--)), total);
            }
        }

        // Find the rownum of the record with the lowest name (in either ASC or DESC position)
        // for which name.CompareTo(roleName)>0 (or <0 if order=DESC)
        public int GetOrdinalByName(string roleName, bool ascending)
        {
            lock (_trn)
            {
                // The count of names sorting before the given one (or after it when descending) is
                // its zero-based position in that order.
                _cmd.CommandText =
                    Utilities.FormatMe("SELECT COUNT(*) FROM Roles WHERE {0}{1}{2}", Sql.BracketizeScalar(Schema.Name),
                                       ascending ? '<' : '>', Sql.QuotizeScalar(roleName));
                int ordinal = (int) _cmd.ExecuteScalar();
                return ordinal;
            }
        }

        public void Dispose()
        {
            _cmd.Dispose();
        }
    }
}
