/*
 * Reads and writes rows of the Departments table inside one caller-supplied transaction. Each row
 * is keyed by a department Id plus the owning user's UserId and UserIdClass. Every method reuses
 * the single command created in the constructor, overwriting its CommandText and clearing its
 * Parameters, so calls on one instance must not overlap. Query members hand the transaction and
 * SQL to RecordEnumerable. UpdateDepartments, RemoveRecords and InsertRecords run prepared
 * statements and throw when a row count is not what they expect; the last two skip this check when
 * ignoreErrors is set. Dispose releases only the command.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Implementation;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    internal class DepartmentsTable : IDisposable
    {
        public static class Schema
        {
            public static IEnumerable<string> Fields { get { return Sql.StaticFieldValues<string>(typeof(Schema)); } }
            public static string Id = "Id";
            public static string UserId = "UserId";
            public static string UserIdClass = "UserIdClass";
        }

        /// <summary>
        /// Holds one Departments row's composite key, in the form RemoveRecords and InsertRecords
        /// consume.
        /// </summary>
        public class RawKeys
        {
            public int userId;
            public int userIdClass;
            public string deptId;
        }


        /// <summary>
        /// Construct an instance of a Departments table class
        /// that works within the scope of the given transaction.
        /// </summary>
        /// <param name="trn"></param>
        public DepartmentsTable(IDbTransaction trn)
        {
            // The command is enlisted in the transaction once here and reused by every method, so
            // the transaction must stay live while this instance is in use.
            _trn = trn;
            _cmd = trn.Connection.CreateCommand();
            _cmd.Transaction = trn;
        }

        /// <summary>
        /// Retrieve all records that have the specified keys
        /// </summary>
        /// <param name="keys">An enumerable whose elements are dictionaries that map
        /// key names to key values, one entry for each key in this table's
        /// composite primary key.
        /// </param>
        /// <returns>An enumerable of Departments records (IDataRecord objects).</returns>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, int>> keys)
        {
            // Each key dictionary's int values are boxed to object for RecordEnumerable. A null
            // key set is passed through as null rather than converted.
            return new RecordEnumerable
            (
                _trn,
                "Departments",
                keys != null ? keys.Select(d => d.Xform(k => k, v => (object)v)) : null
            );
        }

        /// <summary>
        /// Makes the user's departments equal deptIds: existing rows not in deptIds are deleted,
        /// matching rows are kept and missing ones are inserted. For example, current {A,B} with
        /// requested {B,C} deletes A, keeps B and inserts C. deptIds is enumerated more than once,
        /// so it must be re-enumerable, and a null value makes the HashSet constructor throw.
        /// </summary>
        public void UpdateDepartments(int userId, int userIdClass, IEnumerable<string> deptIds)
        {
            // Select the user's current Departments
            _cmd.CommandText =
                Utilities.FormatMe
                (
                    "SELECT * FROM Departments WHERE {0}",
                    Sql.WhereExpr
                    (
                        new Dictionary<string, object> {
                            { Schema.UserId, userId },
                            { Schema.UserIdClass, userIdClass }
                        },
                        " AND ",
                        attachPrefix: false
                    )
                );

            List<string> toDelUserDepts = new List<string>();
            List<string> usedUserDepts = new List<string>();
            HashSet<string> looksup = new HashSet<string>(deptIds);
            using (IDataReader rdr = _cmd.ExecuteReader(CommandBehavior.SingleResult))
            {
                int cOrd = rdr.GetOrdinal(Schema.Id);
                while (rdr.Read())
                {
                    // Ids read from the fixed-length column are trimmed before comparison, so a
                    // padded "A   " still matches a requested "A".
                    string ownDept = rdr.GetString(cOrd).Trim();
                    if (looksup.Contains(ownDept))
                    {
                        usedUserDepts.Add(ownDept);
                    }
                    else
                    {
                        toDelUserDepts.Add(ownDept);
                    }
                }
            }
            // The two user parameters are set once and shared by the DELETE and the INSERT below;
            // only @id changes per row. @userIdClass is declared as a Byte although the argument
            // is an int.
            _cmd.Parameters.Clear();
            IDbDataParameter paramDeptId = Sql.CreateParameter(_cmd, "@id", DbType.StringFixedLength, ParameterDirection.Input);
            paramDeptId.Size = 64;
            IDbDataParameter paramUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            IDbDataParameter paramUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            paramUserId.Value   = userId;
            paramUserIdClass.Value = userIdClass;

            // Delete those Departments records that are unused
            if (toDelUserDepts.Count > 0)
            {
                _cmd.CommandText =
                    Utilities.FormatMe
                    (
                        "DELETE FROM Departments WHERE {0} AND {1} AND {2}",
                        Sql.BracketizeScalar(Schema.Id) + "=" + paramDeptId.ParameterName,
                        Sql.BracketizeScalar(Schema.UserId) + "=" + paramUserId.ParameterName,
                        Sql.BracketizeScalar(Schema.UserIdClass) + "=" + paramUserIdClass.ParameterName
                    );
                _cmd.Prepare();
                foreach (string remUser in toDelUserDepts)
                {
                    paramDeptId.Value = remUser;
                    // Each delete targets one full key, so any count other than one affected row
                    // throws. Deletes already done stay pending in the transaction.
                    if (_cmd.ExecuteNonQuery() != 1)
                    {
                        throw new Exception(Utilities.FormatMe("Unexpected: could not delete all Departments for ({0},{1})", userId,userIdClass));
                    }
                }
            }

            // Add only those records for new deps
            IEnumerable<string> newDeps = deptIds.Except(toDelUserDepts).Except(usedUserDepts);

            // newDeps is evaluated lazily by the loop below, after both lists are final. Except
            // also removes duplicates, so an id listed twice in deptIds is inserted only once.
            _cmd.CommandText = Utilities.FormatMe
            (
                "INSERT INTO Departments ({0}) VALUES ({1})",
                Sql.Bracketize(new string[] { Schema.Id, Schema.UserId, Schema.UserIdClass }), 
                Utilities.Stringize
                (
                    new string[] { paramDeptId.ParameterName, paramUserId.ParameterName, paramUserIdClass.ParameterName },
                    separator: ","
                )
            );
            // The command is prepared again because its text has changed from the DELETE to the
            // INSERT.
            _cmd.Prepare();
            foreach (string newUser in newDeps)
            {
                paramDeptId.Value = newUser;
                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw new Exception(Utilities.FormatMe("Unexpected: could not insert all Departments for ({0},{1})", userId, userIdClass));
                }
            }
            _cmd.Parameters.Clear();
        }


        /// <summary>
        /// Returns a collection of all records in the department table.
        /// </summary>
        public IEnumerable<IDataRecord> Records
        {
            get
            {
                return new RecordEnumerable(_trn, "SELECT * FROM Departments");
            }
        }

        /// <summary>
        /// Returns every user together with the departments it belongs to.
        /// </summary>
        public IEnumerable<IDataRecord> Closure
        {
            get
            {
                // The LEFT OUTER JOIN from Users keeps users that have no departments. A user in
                // departments A and B yields two rows, and a user with none yields one row whose
                // Id is NULL. The Users key columns are renamed to the Departments names, so every
                // row uses the same column names.
                return new RecordEnumerable
                (
                    _trn,
                    Utilities.FormatMe
                    (
@"SELECT {6}.{3} AS {1}, {6}.{4} AS {2}, {5}.Id
                    FROM {6} LEFT OUTER JOIN {5} 
                    ON {5}.{1}={6}.{3} AND {5}.{2} = {6}.{4}",
                        Schema.Id,
                        Schema.UserId, Schema.UserIdClass,
                        UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass,
                        "Departments", "Users"
                    )
                );
            }
        }

        /// <summary>
        /// Remove the specified set of Department record.
        /// </summary>
        /// <remarks>
        /// <paramref name="keys"/>An enumerable of <see cref="RawKeys"/> whose
        /// user id, user id class and department id name the records to remove.
        /// </remarks>
        public void RemoveRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            // As in InsertRecords, the department id parameter gets an explicit Size here.
            _cmd.Parameters.Clear();
            // Unlike InsertRecords, this method does not catch a failing ExecuteNonQuery;
            // ignoreErrors only tolerates a delete that matches no row.
            IDbDataParameter cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            IDbDataParameter cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
            IDbDataParameter cmdParamDeptId = Sql.CreateParameter(_cmd, "@deptId", DbType.StringFixedLength, ParameterDirection.Input);
            cmdParamDeptId.Size = 64;

            _cmd.CommandText = Utilities.FormatMe
                (
                    "DELETE FROM Departments WHERE {0}",
                    Sql.WhereExpr(new Dictionary<string, object>
                    {
                        { Schema.Id, cmdParamDeptId.ParameterName },
                        { Schema.UserId, cmdParamUserId.ParameterName},
                        { Schema.UserIdClass, cmdParamUserIdClass.ParameterName}
                    },
                    " AND ", true, true)
                );
            _cmd.Prepare();

            // keys is enumerated twice when progress is given (Count, then ForEach), so it must be
            // re-enumerable. Progress counts up from 0: three keys report 0, 1 and 2 of 3. Without
            // progress totalKeys is -1, and with no keys it is 0, so in both cases nothing is
            // reported.
            int totalKeys = (progress != null) ? keys.Count() : -1;
            int count = totalKeys;
            keys.ForEach
                (
                    k =>
                    {
                        cmdParamDeptId.Value = k.deptId;
                        cmdParamUserId.Value = k.userId;
                        cmdParamUserIdClass.Value = k.userIdClass;
                        if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                        {
                            throw new Exception(Utilities.FormatMe("Could not remove: [{0},{1},{2}]", k.userId, k.userIdClass, k.deptId));
                        }

                        if (totalKeys > 0)
                        {
                            Progress.Report(progress, (totalKeys - count--), totalKeys);
                        }
                    }
                );

            _cmd.Parameters.Clear();
        }

        /// <summary>
        /// Copies every department of the source user to the target user with one INSERT ...
        /// SELECT. The target ids are embedded as literals ahead of the copied Id, matching the
        /// UserId, UserIdClass, Id column order. The affected row count is not checked, so a source
        /// with no departments inserts nothing.
        /// </summary>
        public void Clone(int srcUserId, int srcUserIdClass, int tgtUserId, int tgtUserIdClass)
        {
            _cmd.CommandText = Utilities.FormatMe
                (
                    "INSERT INTO Departments ({0}) SELECT {1} FROM Departments WHERE {2}",
                    Sql.Bracketize(new string[] { Schema.UserId, Schema.UserIdClass, Schema.Id }),
                    Sql.Quotize(new object[] { tgtUserId, tgtUserIdClass }) + "," + Sql.Bracketize(new string[] { Schema.Id }),
                    Sql.WhereExpr
                    (
                        new Dictionary<string, object>
                        {
                            { Schema.UserId, srcUserId },
                            { Schema.UserIdClass, srcUserIdClass }
                        },
                        " AND ",
                        false
                    )
                );
            _cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Within the context of this instance of <see cref="DepartmentsTable"/>, 
        /// "Inserting" means appending records.  This method appends a collection
        /// of records to <see cref="DepartmentsTable"/> Table.
        /// </summary>
        /// <param name="keys">A list of raw keys as provided by the driver</param>
        public void InsertRecords(IEnumerable<RawKeys> keys, bool ignoreErrors = false, ProgressReport progress = null)
        {
            _cmd.Parameters.Clear();
            var cmdParamDeptId = Sql.CreateParameter(_cmd, "@deptId", DbType.StringFixedLength, ParameterDirection.Input);
            cmdParamDeptId.Size = 64;
            var cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
            var cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);

            _cmd.CommandText = Utilities.FormatMe
                (
                    "INSERT INTO Departments ({0}) VALUES ({1})",
                    Sql.Bracketize(new string[] { Schema.Id, Schema.UserId, Schema.UserIdClass }),
                    Sql.Quotize(new string[] { cmdParamDeptId.ParameterName, cmdParamUserId.ParameterName, cmdParamUserIdClass.ParameterName }, true)
                );

            _cmd.Prepare();

            int totalKeys = (progress != null) ? keys.Count() : -1;
            int count = totalKeys;
            keys.ForEach
            (
                k =>
                {
                    cmdParamDeptId.Value = k.deptId;
                    cmdParamUserId.Value = k.userId;
                    cmdParamUserIdClass.Value = k.userIdClass;
                    // With ignoreErrors set, any exception from the insert is swallowed and the
                    // loop moves on to the next key. Without it, the first failure propagates.
                    try
                    {
                        if (_cmd.ExecuteNonQuery() < 1 && !ignoreErrors)
                        {
                            throw new Exception(Utilities.FormatMe("Could not insert: [{0},{1},{2}]", k.userId, k.userIdClass, k.deptId));
                        }
                    }
                    catch(Exception)
                    {
                        if (!ignoreErrors)
                        {
                            throw;
                        }
                    }

                    // Progress is counted the same way as in RemoveRecords, and keys whose insert
                    // failed are reported too.
                    if (totalKeys > 0)
                    {
                        Progress.Report(progress, (totalKeys - count--), totalKeys);
                    }
                }
            );

            _cmd.Parameters.Clear();
        }

        /// <summary>
        /// Returns the distinct department ids in the department table.
        /// </summary>
        public IEnumerable<IDataRecord> GetAllDepartments(bool ignore = false)
        {
            // Without ignore the ids come back sorted. With ignore the id '1001' is left out and
            // no ORDER BY is applied, so the order is whatever the database returns.
            if (!ignore)
            {
                return new RecordEnumerable
                (
                    _trn,
                    Utilities.FormatMe
                    (
                        "SELECT DISTINCT {0} FROM Departments ORDER BY {0}",
                        Sql.BracketizeScalar(Schema.Id)
                    )
                );
            }
            else
            {
                return new RecordEnumerable
                (
                    _trn,
                    Utilities.FormatMe
                    (
                        "SELECT DISTINCT {0} FROM Departments WHERE {0}!='1001'",
                         Sql.BracketizeScalar(Schema.Id)
                    )
                );
            }
        }

        /// <summary>
        /// Only the command is disposed; the transaction belongs to the caller.
        /// </summary>
        public void Dispose()
        {
            _cmd.Dispose();
        }

        /// <summary>
        /// The transaction is kept so the query members can build RecordEnumerable instances on it.
        /// </summary>
        private IDbTransaction _trn;
        private IDbCommand _cmd;
    }
}
