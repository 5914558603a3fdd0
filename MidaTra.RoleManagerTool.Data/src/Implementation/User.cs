/*
 * Implements a database-backed user entity and a set of static helpers that read and rewrite a
 * user's relations (group memberships, role assignments, departments, quotas and counters) and
 * that resolve, create and remove users. Each static helper opens a table wrapper on the project's
 * current transaction for the length of the call. The Set* helpers read the stored pairs through
 * the matching Get* helper, insert what is new, update changed values for quotas and counters, and
 * delete leftovers when merge is false, spreading one progress report across those phases. A User
 * instance keeps four table wrappers that RenewTables rebinds whenever the project's transaction
 * changes, and most properties read or write the user's row through them. Between Begin and
 * Complete, setters stash values in _changeSet and getters return them; Complete passes the
 * instance to CompleteAggregateWorkUnit, which writes key changes, then plain fields, then
 * relations, and finally drops the change set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

using MidaTra.RoleManagerTool.Data.Tables;
using MidaTra.RoleManagerTool.Data.Utils;


namespace MidaTra.RoleManagerTool.Data.Implementation
{
    // Tuning up the progress reporter (WorkUnit) to makes sense from UI
    // aggregate 3 fixed weights to 100% based on our per-operation benchmarking
    internal class User : IUser, IUnitOfWork
    {
        /// <summary>
        /// Split of the 0 to 100 range reported by a Set* call: the first 20 points cover reading
        /// the stored pairs, the next 60 the inserts and the last 20 the removals, so the three
        /// slices add up to exactly 100.
        /// </summary>
        private const int getOperationWeightPct = 20;     // benchmarked weights of the 3 operations
        private const int insertOperationWeightPct = 60;
        private const int removeOperationWeightPct = 20;

        /// <summary>
        /// Point the Get* helpers report once raw records have become tuples;
        /// CompleteAggregateWorkUnit also reports it after departments and starts the quota slice
        /// from it, leaving 80 to 100 for the last steps.
        /// </summary>
        private const int recordsToTuplesOperWeightPct = 80;   // benchmarked weights of record-set to tuples

        private const int maxNumOfKeys = 64;                // we must do only proper filtering using the Where method

        /// <summary>
        /// Owning project, set once by the constructor and cleared by Dispose, which also detaches
        /// from it.
        /// </summary>
        private Project _project = null;
        /// <summary>
        /// Together with _userIdClass this is the key of the row this instance stands for; only the
        /// Id setter and CompleteAggregateWorkUnit move it.
        /// </summary>
        private int _userId = 0;
        private int _userIdClass = 0;
        // Used to detect changes to the data: whether records in the tables need refreshing
        private System.Data.IDbTransaction _trn = null;
        /// <summary>
        /// Per-instance table wrappers bound to _trn; RenewTables disposes and recreates all four
        /// together, and Dispose releases them.
        /// </summary>
        private MidaTra.RoleManagerTool.Data.Tables.UsersTable _users = null;
        private MidaTra.RoleManagerTool.Data.Tables.DepartmentsTable _departments = null;
        private MidaTra.RoleManagerTool.Data.Tables.QuotasTable _quotas = null;
        private MidaTra.RoleManagerTool.Data.Tables.CountersTable _counters = null;
        /// <summary>
        /// Holds the last value IsBuiltIn computed; the getter rereads the row on every call, so
        /// this is never served on its own.
        /// </summary>
        private bool? _isBuiltIn = null;

        /// <summary>
        /// Pending property and relation values keyed by column name or by "Groups", "Roles",
        /// "Departments", "Quotas" or "Counters" while a work unit is open; null means setters
        /// write straight to the tables. Accessed under lock(this).
        /// </summary>
        private RecordChanges _changeSet = null;

        // Supports indirect (non-transactional) modification to the Groups collection
        public static IRelMap<IUser, IGroup> SetUsers2Groups(Project parent, IRelMap<IUser, IGroup> map,
            bool merge, bool resultant, bool strict,    // current behavior only (cannot strict = true, resultant = true).  
            ProgressReport combinedProgressHdlr = null        // When merge=false the actual users to map to a group is the specified subset
        )  // of a group's users.  (other users will removed; times out if too big.)
        {
            // Memberships are read and written through one wrapper on the project's current
            // transaction, disposed when the call returns.
            using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
            {
                // Each reporter rescales a 0 to 100 phase into its slice of combinedProgressHdlr:
                // get to 0-20, add to 20-80, remove to 80-100. With pct 50 the get reporter sends
                // 50*20/100 = 10, the add reporter 50*60/100+20 = 50, the remove reporter
                // 50*20/100+80 = 90. All three are null when no handler is given.
                var getReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * getOperationWeightPct) / 100, 100))
                    : null;
                var addReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * insertOperationWeightPct) / 100) + getOperationWeightPct, 100))
                    : null;
                var remReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * removeOperationWeightPct) / 100) + (insertOperationWeightPct + getOperationWeightPct), 100))
                    : null;  // weights are allocated per the actual complexity per benchmarking

                // The groups and users named in the map become the known sets for the query, so a
                // strict read is limited to them.
                var gs = (map != null ? map.AllTo : null);
                var us = (map != null ? map.AllFrom : null);

                // Stored pairs are read only when a result is wanted or removals must be computed;
                // with merge true and resultant false the query is skipped, prev stays null and
                // the call returns null.
                IRelMap<IUser, IGroup> prev = resultant || !merge
                    ? GetUsers2Groups(parent, us, gs, strict, getReporter)
                    : null;

                // Turns a (user, group) tuple into the four key columns of a membership row, with
                // both id classes written as ints.
                Func<Tuple<IUser, IGroup>, MembershipsUserTable.RawKeys> toRawKeys =
                      (t) =>
                      {
                          return new MembershipsUserTable.RawKeys()
                          {
                              userId = t.Item1.Id,
                              userIdClass = (int)(t.Item1.IdClass),
                              groupId = t.Item2.Id,
                              groupIdClass = (int)(t.Item2.IdClass)
                          };
                      };
                // With prev known only pairs not already stored are inserted; without it every
                // pair in the map is sent. Example: map {(u1,g1),(u1,g2)} and prev
                // {(u1,g1),(u1,g3)} insert only (u1,g2).
                if (map != null)
                    if (prev != null)
                        mb.InsertRecords(map.Except(prev).Select(toRawKeys), true, addReporter);
                    else
                        mb.InsertRecords(map.Select(toRawKeys), true, addReporter);
                // Replace mode deletes stored pairs absent from the map; continuing the example,
                // (u1,g3) is removed. prev is not null here because merge false forced the query
                // above.
                if (!merge && map != null) mb.RemoveRecords(prev.Except(map).Select(toRawKeys), false, remReporter);

                // Returns the pairs read before any insert or delete, or null when no read took
                // place.
                return prev;
            }
        }

        // Supports indirect (non-transactional) querying of the Groups-Users 
        public static IRelMap<IUser, IGroup> GetUsers2Groups(Project parent,
            IEnumerable<IUser> knownUsers, IEnumerable<IGroup> knownGroups,
            bool strict, ProgressReport progHdlr = null
        )
        {
            // Reads the membership table and returns user-group pairs, reusing the caller's user
            // and group objects where keys match and creating lightweight ones for the rest.
            using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
            {
                // Build one column-to-value filter entry per known user or per known group, in the
                // shape WhereKeysIn takes.
                Func<Tuple<int, eIdClass>, Dictionary<string, int>> userIdsMap =
                    t => new Dictionary<string, int>() 
                    { { MembershipsUserTable.Schema.UserId, t.Item1 }, 
                      { MembershipsUserTable.Schema.UserIdClass, (int)(t.Item2) } 
                    };
                Func<Tuple<int, eIdClass>, Dictionary<string, int>> groupIdsMap =
                    t => new Dictionary<string, int>() 
                    { { MembershipsUserTable.Schema.GroupId, t.Item1 }, 
                      { MembershipsUserTable.Schema.GroupIdClass, (int)(t.Item2) } 
                    };

                // Users and groups are keyed by (Id, IdClass) so rows can be matched back to the
                // caller's objects; ToDictionary throws if two given objects share a key.
                Func<IUser, Tuple<int, eIdClass>> userTupler = u => new Tuple<int, eIdClass>(u.Id, u.IdClass);
                Func<IGroup, Tuple<int, eIdClass>> groupTupler = g => new Tuple<int, eIdClass>(g.Id, g.IdClass);

                IEnumerable<Dictionary<string, int>> filter = null;
                Dictionary<Tuple<int, eIdClass>, IUser> usersMap = (knownUsers != null ? knownUsers.ToDictionary(userTupler) : new Dictionary<Tuple<int, eIdClass>, IUser>());
                Dictionary<Tuple<int, eIdClass>, IGroup> groupsMap = (knownGroups != null ? knownGroups.ToDictionary(groupTupler) : new Dictionary<Tuple<int, eIdClass>, IGroup>());
                // In strict mode the database filter is narrowed by key only while the key count
                // stays under maxNumOfKeys. Example: 10 users and 70 groups total 80, so only the
                // 10 user keys are sent and the group side is left to the Where below; with 70 of
                // each no filter is built and the whole table is read.
                if (strict)
                {
                    if ((usersMap.Count + groupsMap.Count) < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap).Concat(groupsMap.Keys.Select(groupIdsMap));
                    else if (usersMap.Count < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap);
                    else if (groupsMap.Count < maxNumOfKeys)
                        filter = groupsMap.Keys.Select(groupIdsMap);
                }

                // Column ordinals are looked up on the first record and reused for the rest; -1
                // marks them as not yet resolved.
                int userIdOrdinal = -1, userIdClassOrdinal = -1, groupIdOrdinal = -1, groupIdClassOrdinal = -1;

                // Without strict mode, or without a filter, the whole table is enumerated through
                // Closure.
                IEnumerable<IDataRecord> records = (strict && filter != null) ? mb.WhereKeysIn(filter) : mb.Closure;        // record enumeration shouldn't be entangled with T-conversion
                // Each record becomes nullable raw keys, so a null column yields null instead of
                // throwing; id classes are stored as bytes and widened to int.
                var rawKeys = records.Select(r =>
                    {
                        if (userIdOrdinal < 0)
                        { userIdOrdinal = r.GetOrdinal(MembershipsUserTable.Schema.UserId);
                          userIdClassOrdinal = r.GetOrdinal(MembershipsUserTable.Schema.UserIdClass);
                          groupIdOrdinal = r.GetOrdinal(MembershipsUserTable.Schema.GroupId);
                          groupIdClassOrdinal = r.GetOrdinal(MembershipsUserTable.Schema.GroupIdClass);
                        }
                        return new {
                        userId   = (r.IsDBNull(userIdOrdinal)      ? (int?)null : r.GetInt32(userIdOrdinal)),
                        userIdClass = (r.IsDBNull(userIdClassOrdinal) ? (int?)null : (int)r.GetByte(userIdClassOrdinal)),
                        groupId   =  (r.IsDBNull(groupIdOrdinal)     ? (int?)null : r.GetInt32(groupIdOrdinal)),
                        groupIdClass = (r.IsDBNull(groupIdClassOrdinal) ? (int?)null : (int)r.GetByte(groupIdClassOrdinal))
                     };
                    });
                // Strict mode keeps only rows whose user and group are both known, which drops
                // rows with a null side and applies whichever key set the database filter left
                // out.
                if (strict) rawKeys = rawKeys.Where(rk =>
                    (rk.userId != null && usersMap.ContainsKey(new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value))
                    && rk.groupId != null && groupsMap.ContainsKey(new Tuple<int, eIdClass>(rk.groupId.Value, (eIdClass)rk.groupIdClass.Value))));

                // ToList runs the whole query here, so every record is read and every tuple built
                // before progress moves to 80.
                List<Tuple<IUser, IGroup>> result = (rawKeys.Select(
                        rk =>
                        {
                            // A user not passed in is created as a lightweight User and added to
                            // usersMap, so repeated rows with the same key share one object within
                            // this call.
                            IUser user = null;
                            if (rk.userId != null)
                            {
                                Tuple<int, eIdClass> userKey = new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value);

                                if (!usersMap.TryGetValue(userKey, out user))
                                {
                                    user = new User(parent, rk.userId.Value, rk.userIdClass.Value);
                                    usersMap[userKey] = user;
                                }
                            }

                            // Groups are resolved the same way, falling back to a new Group; a
                            // null group column leaves the group side of the tuple null.
                            IGroup group = null;
                            if (rk.groupId != null)
                            {
                                Tuple<int, eIdClass> groupKey = new Tuple<int, eIdClass>(rk.groupId.Value, (eIdClass)rk.groupIdClass.Value);

                                if (!groupsMap.TryGetValue(groupKey, out group))
                                {
                                    group = new Group(parent, rk.groupId.Value, rk.groupIdClass.Value);
                                    groupsMap[groupKey] = group;
                                }
                            }

                            return new Tuple<IUser, IGroup>(user, group);
                        }
                    ).ToList());
                // Reports 80 after conversion and 100 after the RelMap is built.
                Progress.Report(progHdlr, recordsToTuplesOperWeightPct, 100);

                var ret = new RelMap<IUser, IGroup>(result);
                Progress.Report(progHdlr, 100, 100);
                return ret;
            }
        }

        // Supports indirect (non-transactional) modification to the Assignments collection
        public static IRelMap<IUser, IRole> SetUsers2Roles(Project parent, IRelMap<IUser, IRole> map,
            bool merge, bool resultant, bool strict,    // current behavior only (cannot strict = true, resultant = true).  
            ProgressReport combinedProgressHdlr = null        // When merge=false the actual users to map to a group is the specified subset
        )  // of a group's users.  (other users will removed; times out if too big.)
        {
            // Role assignments are read and written through one wrapper on the current
            // transaction, disposed when the call returns.
            using (var mb = new AssignmentsUserTable(parent.CurrentTransaction))
            {
                // Same 0-20, 20-80 and 80-100 slices as for memberships; e.g. an add phase at 25
                // percent reports 25*60/100+20 = 35.
                var getReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * getOperationWeightPct) / 100, 100))
                    : null;
                var addReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * insertOperationWeightPct) / 100) + getOperationWeightPct, 100))
                    : null;
                var remReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * removeOperationWeightPct) / 100) + (insertOperationWeightPct + getOperationWeightPct), 100))
                    : null;  // weights are allocated per the actual complexity per benchmarking

                var rs = (map != null ? map.AllTo : null);
                var us = (map != null ? map.AllFrom : null);

                // Stored assignments are needed for a result or for replace mode; merge without
                // resultant skips the read and returns null.
                IRelMap<IUser, IRole> prev = resultant || !merge
                    ? GetUsers2Roles(parent, us, rs, strict, getReporter)
                    : null;

                // Maps a (user, role) tuple to the four key columns of an assignment row.
                Func<Tuple<IUser, IRole>, AssignmentsUserTable.RawKeys> toRawKeys =
                      (t) =>
                      {
                          return new AssignmentsUserTable.RawKeys()
                          {
                              userId = t.Item1.Id,
                              userIdClass = (int)(t.Item1.IdClass),
                              roleId = t.Item2.Id,
                              roleIdClass = (int)(t.Item2.IdClass),
                          };
                      };
                // Only assignments not already stored are inserted when prev is known; otherwise
                // all pairs in the map are sent.
                if (map != null)
                    if (prev != null)
                        mb.InsertRecords(map.Except(prev).Select(toRawKeys), true, addReporter);
                    else
                        mb.InsertRecords(map.Select(toRawKeys), true, addReporter);
                // Replace mode removes stored assignments that the map no longer contains; prev is
                // present because merge false forced the read.
                if (!merge && map != null) mb.RemoveRecords(prev.Except(map).Select(toRawKeys), false, remReporter);

                // The returned map is the assignment state read before the changes, or null.
                return prev;
            }
        }

        // Supports indirect (non-transactional) querying of the Roles-Users 
        public static IRelMap<IUser, IRole> GetUsers2Roles(Project parent,
            IEnumerable<IUser> knownUsers, IEnumerable<IRole> knownRoles,
            bool strict, ProgressReport progHdlr = null
        )
        {
            // Reads the assignment table into user-role pairs, reusing known objects and creating
            // Users and Roles for unknown keys.
            using (var mb = new AssignmentsUserTable(parent.CurrentTransaction))
            {
                // Filter entries for WhereKeysIn, one per known user key and one per known role
                // key.
                Func<Tuple<int, eIdClass>, Dictionary<string, int>> userIdsMap =
                    t => new Dictionary<string, int>() 
                    { { AssignmentsUserTable.Schema.UserId, t.Item1 }, 
                      { AssignmentsUserTable.Schema.UserIdClass, (int)(t.Item2) } 
                    };
                Func<Tuple<int, eIdClass>, Dictionary<string, int>> roleIdsMap =
                    t => new Dictionary<string, int>() 
                    { { AssignmentsUserTable.Schema.RoleId, t.Item1 }, 
                      { AssignmentsUserTable.Schema.RoleIdClass, (int)(t.Item2) } 
                    };

                Func<IUser, Tuple<int, eIdClass>> userTupler = u => new Tuple<int, eIdClass>(u.Id, u.IdClass);
                Func<IRole, Tuple<int, eIdClass>> roleTupler = g => new Tuple<int, eIdClass>(g.Id, g.IdClass);

                IEnumerable<Dictionary<string, int>> filter = null;
                // Known users and roles keyed by (Id, IdClass); duplicate keys in the input make
                // ToDictionary throw.
                Dictionary<Tuple<int, eIdClass>, IUser> usersMap = (knownUsers != null ? knownUsers.ToDictionary(userTupler) : new Dictionary<Tuple<int, eIdClass>, IUser>());
                Dictionary<Tuple<int, eIdClass>, IRole> rolesMap = (knownRoles != null ? knownRoles.ToDictionary(roleTupler) : new Dictionary<Tuple<int, eIdClass>, IRole>());
                // Same key budget as for groups: both sides under 64 keys in total, else users
                // alone, else roles alone, else no filter and a full read.
                if (strict)
                {
                    if ((usersMap.Count + rolesMap.Count) < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap).Concat(rolesMap.Keys.Select(roleIdsMap));
                    else if (usersMap.Count < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap);
                    else if (rolesMap.Count < maxNumOfKeys)
                        filter = rolesMap.Keys.Select(roleIdsMap);
                }

                // Ordinals are resolved from the first record and reused for all later ones.
                int userIdOrdinal = -1, userIdClassOrdinal = -1, roleIdOrdinal = -1, roleIdClassOrdinal = -1;

                // Strict mode with a filter reads only matching rows; otherwise the whole table is
                // read.
                IEnumerable<IDataRecord> records = (strict && filter != null) ? mb.WhereKeysIn(filter) : mb.Closure;        // record enumeration shouldn't be entangled with T-conversion
                // Nullable raw keys per record; id class columns are read as bytes.
                var rawKeys = records.Select(r =>
                    {
                        if (userIdOrdinal < 0)
                        { userIdOrdinal = r.GetOrdinal(AssignmentsUserTable.Schema.UserId);
                          userIdClassOrdinal = r.GetOrdinal(AssignmentsUserTable.Schema.UserIdClass);
                          roleIdOrdinal = r.GetOrdinal(AssignmentsUserTable.Schema.RoleId);
                          roleIdClassOrdinal = r.GetOrdinal(AssignmentsUserTable.Schema.RoleIdClass); }
                        
                        return new {
                        userId   = (r.IsDBNull(userIdOrdinal)      ? (int?)null : r.GetInt32(userIdOrdinal)),
                        userIdClass = (r.IsDBNull(userIdClassOrdinal) ? (int?)null : (int)r.GetByte(userIdClassOrdinal)),
                        roleId   =  (r.IsDBNull(roleIdOrdinal)      ? (int?)null : r.GetInt32(roleIdOrdinal)),
                        roleIdClass = (r.IsDBNull(roleIdClassOrdinal) ? (int?)null : (int)r.GetByte(roleIdClassOrdinal))
                     };
                    });
                // In strict mode a row survives only when both its user and role are among the
                // known keys.
                if (strict) rawKeys = rawKeys.Where(rk =>
                    (rk.userId != null && usersMap.ContainsKey(new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value))
                    && rk.roleId != null && rolesMap.ContainsKey(new Tuple<int, eIdClass>(rk.roleId.Value, (eIdClass)rk.roleIdClass.Value))));

                // ToList builds every tuple now; unknown users and roles are created once per key
                // and cached in the maps.
                List<Tuple<IUser, IRole>> result = (rawKeys.Select(
                        rk =>
                        {
                            IUser user = null;
                            if (rk.userId != null)
                            {
                                Tuple<int, eIdClass> userKey = new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value);

                                if (!usersMap.TryGetValue(userKey, out user))
                                {
                                    user = new User(parent, rk.userId.Value, rk.userIdClass.Value);
                                    usersMap[userKey] = user;
                                }
                            }

                            // A null role column leaves the role side of the tuple null; otherwise
                            // a known Role is reused or a new one created.
                            IRole role = null;
                            if (rk.roleId != null)
                            {
                                Tuple<int, eIdClass> roleKey = new Tuple<int, eIdClass>(rk.roleId.Value, (eIdClass)rk.roleIdClass.Value);

                                if (!rolesMap.TryGetValue(roleKey, out role))
                                {
                                    role = new Role(parent, rk.roleId.Value, rk.roleIdClass.Value);
                                    rolesMap[roleKey] = role;
                                }
                            }

                            return new Tuple<IUser, IRole>(user, role);
                        }
                    ).ToList());
                // 80 after conversion, 100 after the RelMap is built.
                Progress.Report(progHdlr, recordsToTuplesOperWeightPct, 100);

                var ret = new RelMap<IUser, IRole>(result);
                Progress.Report(progHdlr, 100, 100);
                return ret;
            }
        }


        // Supports indirect (non-transactional) modification to the Departments collection
        public static IRelMap<IUser, string> SetUsers2Departments(Project parent, IRelMap<IUser, string> map,
            bool merge, bool resultant, bool strict,    // current behavior only (cannot strict = true, resultant = true).  
            ProgressReport combinedProgressHdlr = null        // When merge=false the actual users to map to a group is the specified subset
        )  // of a group's users.  (other users will removed; times out if too big.)
        {
            // Department links are read and written through one wrapper on the current
            // transaction.
            using (var dt = new DepartmentsTable(parent.CurrentTransaction))
            {
                // Progress slices match the other Set* helpers: 0-20 read, 20-80 insert, 80-100
                // remove.
                var getReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * getOperationWeightPct) / 100, 100))
                    : null;
                var addReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * insertOperationWeightPct) / 100) + getOperationWeightPct, 100))
                    : null;
                var remReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * removeOperationWeightPct) / 100) + (insertOperationWeightPct + getOperationWeightPct), 100))
                    : null;  // weights are allocated per the actual complexity per benchmarking

                // Department names and users from the map become the known sets for the strict
                // read.
                var ds = (map != null ? map.AllTo : null);
                var us = (map != null ? map.AllFrom : null);

                // The stored links are read only for a result or for replace mode; otherwise prev
                // is null and so is the return value.
                IRelMap<IUser, string> prev = resultant || !merge
                    ? GetUsers2Departments(parent, us, ds, strict, getReporter)
                    : null;

                // A department is its string id, so the tuple's second item goes straight into
                // deptId.
                Func<Tuple<IUser, string>, DepartmentsTable.RawKeys> toRawKeys =
                      (t) =>
                      {
                          return new DepartmentsTable.RawKeys()
                          {
                              userId = t.Item1.Id,
                              userIdClass = (int)(t.Item1.IdClass),
                              deptId = t.Item2
                          };
                      };
                // Only links not already stored are inserted when prev is known; otherwise every
                // pair in the map is inserted.
                if (map != null)
                    if (prev != null)
                        dt.InsertRecords(map.Except(prev).Select(toRawKeys), true, addReporter);
                    else
                        dt.InsertRecords(map.Select(toRawKeys), true, addReporter);
                // Replace mode deletes stored links that are not in the map.
                if (!merge && map != null)
                    dt.RemoveRecords(prev.Except(map).Select(toRawKeys), false, remReporter);

                // Returns the links read before changes, or null.
                return prev;
            }
        }

        // Supports indirect (non-transactional) querying of the Users-Departments
        public static IRelMap<IUser, string> GetUsers2Departments(Project parent,
            IEnumerable<IUser> knownUsers, IEnumerable<string> knownDepartments,
            bool strict, ProgressReport progHdlr = null
        )
        {
            // Reads user-department links; unlike groups and roles the department side stays a
            // plain string.
            using (var dt = new DepartmentsTable(parent.CurrentTransaction))
            {
                // Only user keys become database filter entries; departments are matched after
                // reading.
                Func<Tuple<int, eIdClass>, Dictionary<string, int>> userIdsMap =
                    t => new Dictionary<string, int>() 
                    { { DepartmentsTable.Schema.UserId, t.Item1 }, 
                      { DepartmentsTable.Schema.UserIdClass, (int)(t.Item2) } 
                    };

                Func<IUser, Tuple<int, eIdClass>> userTupler = u => new Tuple<int, eIdClass>(u.Id, u.IdClass);

                IEnumerable<Dictionary<string, int>> filter = null;
                Dictionary<Tuple<int, eIdClass>, IUser> usersMap = (knownUsers != null ? knownUsers.ToDictionary(userTupler) : new Dictionary<Tuple<int, eIdClass>, IUser>());
                // Known department names go into a set, since a department has no key beyond its
                // name.
                HashSet<string> deptsMap = (knownDepartments != null ? knownDepartments.ToHashSet(true) : new HashSet<string>());
                // With 64 or more known users no filter is built and the whole table is read
                // before the strict Where narrows it.
                if (strict)
                {
                    if (usersMap.Count < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap);
                }

                // Ordinals resolved from the first record and reused.
                int userIdOrdinal = -1, userIdClassOrdinal = -1, deptIdOrdinal = -1;

                IEnumerable<IDataRecord> records = (strict && filter != null) ? dt.WhereKeysIn(filter) : dt.Closure;        // record enumeration shouldn't be entangled with T-conversion
                // Department ids are trimmed, so padded stored values compare equal to the names
                // callers pass.
                var rawKeys = records.Select(r =>
                    {
                        if (userIdOrdinal < 0)
                        { userIdOrdinal = r.GetOrdinal(DepartmentsTable.Schema.UserId);
                          userIdClassOrdinal = r.GetOrdinal(DepartmentsTable.Schema.UserIdClass);
                          deptIdOrdinal = r.GetOrdinal(DepartmentsTable.Schema.Id); 
                        }
                        return new {
                        userId   = (r.IsDBNull(userIdOrdinal)      ? (int?)null    : r.GetInt32(userIdOrdinal)),
                        userIdClass = (r.IsDBNull(userIdClassOrdinal) ? (int?)null    : (int)r.GetByte(userIdClassOrdinal)),
                        deptId   =  (r.IsDBNull(deptIdOrdinal)      ? (string)null : r.GetString(deptIdOrdinal).Trim())
                     };
                    });
                // Strict mode keeps rows whose department and user are both known.
                if (strict) rawKeys = rawKeys.Where(rk =>
                    (rk.deptId != null && deptsMap.Contains(rk.deptId) 
                    && rk.userId != null && usersMap.ContainsKey(new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value)) ));

                // result stays a lazy sequence here, unlike the other Get* helpers that call
                // ToList; the Select runs when result is enumerated.
                IEnumerable<Tuple<IUser, string>> result = rawKeys.Select(
                        rk =>
                        {
                            IUser user = null;
                            if (rk.userId != null)
                            {
                                Tuple<int, eIdClass> userKey = new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value);

                                if (!usersMap.TryGetValue(userKey, out user))
                                {
                                    user = new User(parent, rk.userId.Value, rk.userIdClass.Value);
                                    usersMap[userKey] = user;
                                }
                            }

                            string dept = null;
                            if (rk.deptId != null)
                            {
                                // Looks for an equal string already in deptsMap so rows with the
                                // same department share one instance; an unseen name is added to
                                // the set.
                                dept = deptsMap.Intersect(new[] { rk.deptId }).FirstOrDefault();
                                if (dept == null)
                                {
                                    dept = rk.deptId;
                                    deptsMap.Add(dept);
                                }
                            }

                            return new Tuple<IUser, string>(user, dept);
                        }
                    );
                // Reports 80 and then 90 before the RelMap is built from result, and 100 after.
                Progress.Report(progHdlr, recordsToTuplesOperWeightPct, 100);
                Progress.Report(progHdlr, 90, 100);

                var ret = new RelMap<IUser, string>(result);
                Progress.Report(progHdlr, 100, 100);
                return ret;
            }
        }

        // Supports indirect (non-transactional) modification to the Counters collection
        public static IRelMap<IUser, Counter> SetUsers2Counters(Project parent, IRelMap<IUser, Counter> map,
            bool merge, bool resultant, bool strict,    // current behavior only (cannot strict = true, resultant = true).  
            ProgressReport combinedProgressHdlr = null)        // When merge=false the actual users to map to a group is the specified subset
        // of a group's users.  (other users will removed; times out if too big.)
        {
            // Counters are read and written through one wrapper on the current transaction,
            // disposed when the call returns.
            using (var mb = new CountersTable(parent.CurrentTransaction))
            {
                var getReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * getOperationWeightPct) / 100, 100))
                    : null;
                // The 60-point insert slice is halved: inserts take 20-50 and value updates 50-80.
                // With pct 100 the add reporter sends 100*60/200+20 = 50 and the change reporter
                // 30+20+30 = 80.
                var addReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * insertOperationWeightPct / 200) + getOperationWeightPct, 100))
                    : null;
                var chgReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * insertOperationWeightPct / 200) + getOperationWeightPct + (insertOperationWeightPct / 2), 100))
                    : null;
                var remReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, ((pct * removeOperationWeightPct) / 100) + (insertOperationWeightPct + getOperationWeightPct), 100))
                    : null;  // weights are allocated per the actual complexity per benchmarking

                var cs = (map != null ? map.AllTo : null);
                var us = (map != null ? map.AllFrom : null);

                // Stored counters are always read here, because updates need them whatever merge
                // and resultant are.
                IRelMap<IUser, Counter> prev = GetUsers2Counters(parent, us, cs, strict, getReporter);

                // A counter row is keyed by user, type and page size and carries the value, so all
                // of them go into the raw row.
                Func<Tuple<IUser, Counter>, CountersTable.RawKeys> toRawKeys =
                      (t) =>
                      {
                          return new CountersTable.RawKeys()
                          {
                              userId = t.Item1.Id,
                              userIdClass = (int)(t.Item1.IdClass),
                              type = (int)(t.Item2.type),
                              pageSize = (int)(t.Item2.pageSize),
                              value = t.Item2.value
                          };
                      };

                // Inserts come first, then changed values of pairs present on both sides are
                // updated.
                if (map != null)
                {
                    // First add all map.Except(prev);  then change values if changed.
                    mb.InsertRecords(map.Except(prev).Select(toRawKeys), true, addReporter);

                    // Change the records that belong to prev but are different in map
                    var comparer = new LambdaComparer<Tuple<IUser, Counter>>(
                        (t1, t2) =>
                        {
                            // Orders by user first and then by counter, so both intersections
                            // below sort into the same order.
                            var cmp = t1.Item1.CompareTo(t2.Item1);
                            if (cmp == 0)
                                return t1.Item2.CompareTo(t2.Item2);
                            return cmp;
                        });
                    // Pairs found both in the map and among stored pairs; the two sorted copies
                    // are walked side by side so each new tuple meets its stored counterpart,
                    // which requires them to line up one to one.
                    var inBoth = map.Intersect(prev).OrderBy(t => t, comparer);
                    var prevInBoth = prev.Intersect(map).OrderBy(t => t, comparer);
                    var toUpdate = new List<Tuple<IUser, Counter>>();
                    // Only tuples whose counter value differs from the stored one are kept for the
                    // update.
                    inBoth.ForEach(prevInBoth, (n, o) =>
                    {
                        if (n.Item2.value != o.Item2.value)
                            toUpdate.Add(n);
                    });
                    // UpdateCounters is skipped when no value changed, so the change slice then
                    // reports nothing.
                    if (toUpdate.Count > 0)
                        mb.UpdateCounters(toUpdate.Select(toRawKeys), true, chgReporter);
                }
                // Replace mode deletes stored counters absent from the map.
                if (!merge && map != null) mb.DeleteCounters(prev.Except(map).Select(toRawKeys), false, remReporter);
                // With resultant, merge returns the union of map and stored pairs and replace
                // returns the map itself; otherwise null. Example: map {(u1,A)} and prev {(u2,B)}
                // give both pairs under merge and only (u1,A) under replace.
                var ret = (resultant
                    ? (merge ? map.Union(prev) : map) : null);
                return ret;
            }
        }

        // Supports indirect (non-transactional) querying of the Users-Counters
        public static IRelMap<IUser, Counter> GetUsers2Counters(Project parent,
            IEnumerable<IUser> knownUsers, IEnumerable<Counter> knownCounters,
            bool strict, ProgressReport progHdlr = null
        )
        {
            // Reads counter rows into user-counter pairs, reusing known users and counters and
            // creating new ones for unknown keys.
            using (var mb = new CountersTable(parent.CurrentTransaction))
            {
                // Counter filters use object-valued entries because they mix user keys with type
                // and page size values.
                Func<Tuple<int, eIdClass>, Dictionary<string, object>> userIdsMap =
                    t => new Dictionary<string, object>() 
                    { { CountersTable.Schema.UserId, t.Item1 }, 
                      { CountersTable.Schema.UserIdClass, (int)(t.Item2) } 
                    };
                // A counter filter entry carries type and page size as ints; the value is not part
                // of the key.
                Func<Tuple<Counter.Type, Counter.PageSize>, Dictionary<string, object>> counterIdsMap =
                    t => new Dictionary<string, object>() 
                    { { CountersTable.Schema.Type, (int)(t.Item1) }, 
                      { CountersTable.Schema.PageSize, (int)(t.Item2) } 
                    };

                IEnumerable<Dictionary<string, object>> filter = null;
                Dictionary<Tuple<int, eIdClass>, IUser> usersMap = (knownUsers != null ? knownUsers.ToDictionary(u => new Tuple<int, eIdClass>(u.Id, u.IdClass)) : new Dictionary<Tuple<int, eIdClass>, IUser>());
                // Known counters are deduplicated and keyed by type and page size; two remaining
                // counters with the same type and size would make ToDictionary throw.
                Dictionary<Tuple<Counter.Type, Counter.PageSize>, Counter> countersMap = (knownCounters != null ? knownCounters.Distinct().ToDictionary(c => new Tuple<Counter.Type, Counter.PageSize>(c.type, c.pageSize)) : new Dictionary<Tuple<Counter.Type, Counter.PageSize>, Counter>());
                // Same key budget as for groups and roles, counting counter keys in place of group
                // keys.
                if (strict)
                {
                    if ((usersMap.Count + countersMap.Count) < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap).Concat(countersMap.Keys.Select(counterIdsMap));
                    else if (usersMap.Count < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap);
                    else if (countersMap.Count < maxNumOfKeys)
                        filter = countersMap.Keys.Select(counterIdsMap);
                }

                // Ordinals are resolved from the first record; -1 means unresolved.
                int userIdOrdinal = -1, userIdClassOrdinal = -1, ctrTypeOrdinal = -1, ctrSizeOrdinal = -1, ctrValueOrdinal = -1;
                // Buffer reused for GetValues on every record; its length of five is checked
                // below.
                object[] data = new object[5];

                IEnumerable<IDataRecord> records = null;
                int totalKeys = -1, count = 0;
                // With a progress handler the table calls that also return a total row count are
                // used, since the per-record progress divides by that count.
                if (progHdlr != null)
                {
                    records = (strict && filter != null ? mb.WhereKeysIn(filter, out totalKeys) : mb.GetClosure(out totalKeys));
                }
                else
                {
                    records = (strict && filter != null ? mb.WhereKeysIn(filter) : mb.Closure);
                }
                // Record fetching is reported as reaching 40.
                Progress.Report(progHdlr, 40, 100);

                // Sub-reporter from Progress.Aportion that the per-record progress below reports
                // into.
                var recordsEnumerationProgress = Progress.Aportion(progHdlr, 40, 40);
                // record enumeration shouldn't be entangled with T-conversion

                var rawKeys = records.Select(
                        rec =>
                        {
                            if (userIdOrdinal < 0)    // we can do this once when we start reading records -- does not require records to exist
                            {                           // note: assumes that reader repeatedly serves the same types of records! (should be true)
                                userIdOrdinal = rec.GetOrdinal(CountersTable.Schema.UserId);
                                userIdClassOrdinal = rec.GetOrdinal(CountersTable.Schema.UserIdClass);
                                ctrTypeOrdinal = rec.GetOrdinal(CountersTable.Schema.Type);
                                ctrSizeOrdinal = rec.GetOrdinal(CountersTable.Schema.PageSize);
                                ctrValueOrdinal = rec.GetOrdinal(CountersTable.Schema.Value);

                            }
                            // A record whose field count is not five raises an exception before
                            // any value is unboxed.
                            if (rec.GetValues(data) != data.Length) throw new Exception("Internal program error: data doesn't match");
                            // Values are unboxed directly from the buffer, so user id, type, size
                            // and value must come back as Int32 and the id class as Byte, or the
                            // cast throws.
                            int? userId = (data[userIdOrdinal] is DBNull ? (int?)null : (int?)data[userIdOrdinal]);
                            // The id class is read only when a user id exists; likewise size and
                            // value are read only when a type exists.
                            int? userIdClass = (userId.HasValue && !(data[userIdClassOrdinal] is DBNull) ? (int)(byte)data[userIdClassOrdinal] : (int?)null);

                            int? ctrType = (data[ctrTypeOrdinal] is DBNull ? (int?)null : (int?)data[ctrTypeOrdinal]);
                            int? ctrSize = (ctrType.HasValue && !(data[ctrSizeOrdinal] is DBNull) ? (int?)data[ctrSizeOrdinal] : (int?)null);
                            int? ctrValue = (ctrType.HasValue && !(data[ctrValueOrdinal] is DBNull) ? (int?)data[ctrValueOrdinal] : (int?)null);

                            // Example: with 200 rows the 50th record reports 50*100/200 = 25 to
                            // the sub-reporter.
                            Progress.Report(recordsEnumerationProgress, ((++count) * 100) / totalKeys, 100);

                            return new
                            {
                                userId = userId,
                                userIdClass = userIdClass,
                                ctrType = ctrType,
                                ctrSize = ctrSize,
                                ctrValue = ctrValue,
                            };
                        })
                    .ToList();
                // The raw keys are all read at this point, so 80 is reported before tuples are
                // built.
                Progress.Report(progHdlr, recordsToTuplesOperWeightPct, 100);


                // Strict mode keeps rows whose user and (type, page size) are both known; ToList
                // keeps rawKeys a list so its Count can drive the progress below.
                if (strict) rawKeys = rawKeys.Where(rk =>
                    (rk.userId != null && usersMap.ContainsKey(new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value)) && 
                    (rk.ctrType != null && countersMap.ContainsKey(new Tuple<Counter.Type, Counter.PageSize>((Counter.Type)rk.ctrType.Value, (Counter.PageSize)rk.ctrSize.Value))))
                    ).ToList();

                // count is reused for the second pass and has to restart at zero.
                count = 0;
                // Sub-reporter from Progress.Aportion for the tuple-building pass.
                var toTuplesProgress = Progress.Aportion(progHdlr, 15, recordsToTuplesOperWeightPct);

                List<Tuple<IUser, Counter>> result = rawKeys.Select(
                        rk =>
                        {
                            IUser user = null;
                            if (rk.userId != null)
                            {
                                Tuple<int, eIdClass> userKey = new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value);

                                if (!usersMap.TryGetValue(userKey, out user))
                                {
                                    user = new User(parent, rk.userId.Value, rk.userIdClass.Value);
                                    usersMap[userKey] = user;
                                }
                            }

                            Counter counter = null;
                            if (rk.ctrType != null)
                            {
                                Tuple<Counter.Type, Counter.PageSize> counterKey = new Tuple<Counter.Type, Counter.PageSize>((Counter.Type)rk.ctrType.Value, (Counter.PageSize)rk.ctrSize.Value);

                                // An unknown (type, page size) gets a new Counter built from the
                                // row and cached for later rows.
                                if (!countersMap.TryGetValue(counterKey, out counter))
                                {
                                    counter = new Counter { type = (Counter.Type)rk.ctrType.Value, pageSize = (Counter.PageSize)rk.ctrSize.Value, value = rk.ctrValue.Value };
                                    countersMap[counterKey] = counter;
                                } else {
                                    // A known counter whose stored value differs is replaced in
                                    // the map by one carrying the stored value, so the result
                                    // shows what the table holds and later rows with the same key
                                    // reuse it.
                                    if (counter.value != rk.ctrValue.Value)
                                        countersMap[counterKey] = counter = new Counter { type = (Counter.Type)rk.ctrType.Value, pageSize = (Counter.PageSize)rk.ctrSize.Value, value = rk.ctrValue.Value };
                                }
                            }

                            // Divides by rawKeys.Count; the lambda only runs when the list has
                            // items, so the divisor is not zero.
                            Progress.Report(toTuplesProgress, ((++count) * 100) / rawKeys.Count, 100);

                            return new Tuple<IUser, Counter>(user, counter);
                        }
                    )
                    .ToList();
                // Tuples are complete at 95; 100 follows once the RelMap is built.
                Progress.Report(progHdlr, 95, 100);

                var ret = new RelMap<IUser, Counter>(result);
                Progress.Report(progHdlr, 100, 100);
                return ret;
            }
        }

        // Supports indirect (non-transactional) modification to the Quotas collection
        public static IRelMap<IUser, Quota> SetUsers2Quotas(Project parent, IRelMap<IUser, Quota> map,
            bool merge, bool resultant, bool strict,    // current behavior only (cannot strict = true, resultant = true).  
            ProgressReport combinedProgressHdlr = null)        // When merge=false the actual users to map to a group is the specified subset
        // of a group's users.  (other users will removed; times out if too big.)
        {
            // Quotas are read and written through one wrapper on the current transaction, disposed
            // when the call returns.
            using (var mb = new QuotasTable(parent.CurrentTransaction))
            {
                var getReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * getOperationWeightPct) / 100, 100))
                    : null;
                // Same halved insert slice as for counters: inserts 20-50, updates 50-80, removals
                // 80-100.
                var addReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * insertOperationWeightPct / 200) + getOperationWeightPct, 100))
                    : null;
                var chgReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * insertOperationWeightPct / 200) + getOperationWeightPct + (insertOperationWeightPct / 2), 100))
                    : null;
                var remReporter = combinedProgressHdlr != null
                    ? (ProgressReport)(pct => Progress.Report(combinedProgressHdlr, (pct * removeOperationWeightPct / 100) + (insertOperationWeightPct + getOperationWeightPct), 100))
                    : null;  // weights are allocated per the actual complexity per benchmarking

                var qs = (map != null ? map.AllTo : null);
                var us = (map != null ? map.AllFrom : null);

                // Stored quotas are always read, because updates are computed from them.
                IRelMap<IUser, Quota> prev = GetUsers2Quotas(parent, us, qs, strict, getReporter);

                // The quota type goes to the table as its enum name; default, current and the
                // setting flag travel as payload.
                Func<Tuple<IUser, Quota>, QuotasTable.RawKeys> toRawKeys =
                      (t) =>
                      {
                          return new QuotasTable.RawKeys()
                          {
                              userId = t.Item1.Id,
                              userIdClass = (int)(t.Item1.IdClass),
                              type = t.Item2.type.ToString(),
                              dflt = t.Item2.dflt,
                              current = t.Item2.current,
                              qoutaSetting = t.Item2.quotaSetting
                          };
                      };

                // Inserts first, then updates for pairs present on both sides.
                if (map != null)
                {
                    // First add all inserts
                    mb.InsertRecords(map.Except(prev).Select(toRawKeys), true, addReporter);
                    // Change the records that belong to prev but are different in map
                    var comparer = new LambdaComparer<Tuple<IUser, Quota>>(
                        (t1, t2) =>
                        {
                            // Orders by user, then by quota, so both intersections sort the same
                            // way and can be walked in step.
                            var cmp = t1.Item1.CompareTo(t2.Item1);
                            if (cmp == 0)
                                return t1.Item2.CompareTo(t2.Item2);
                            return cmp;
                        });
                    // Pairs found on both sides, sorted identically so each new tuple is paired
                    // with its stored counterpart.
                    var inBoth = map.Intersect(prev).OrderBy(t => t, comparer);
                    var prevInBoth = prev.Intersect(map).OrderBy(t => t, comparer);
                    var toUpdate = new List<Tuple<IUser, Quota>>();
                    inBoth.ForEach(prevInBoth, (n, o) =>
                        {
                            // An update is needed when default, current or the quota-setting flag
                            // differs.
                            if ((n.Item2.dflt != o.Item2.dflt) || (n.Item2.current != o.Item2.current) || (n.Item2.quotaSetting != o.Item2.quotaSetting))
                                toUpdate.Add(n);
                        });
                    if (toUpdate.Count > 0)
                        mb.UpdateQuotas(toUpdate.Select(toRawKeys), true, chgReporter);
                }
                // Replace mode deletes stored quotas that the map no longer holds.
                if (!merge && map != null) mb.DeleteRecords(prev.Except(map).Select(toRawKeys), false, remReporter);
                // With resultant, merge returns map united with the stored pairs and replace
                // returns map; without it the result is null.
                var ret = (resultant
                    ? (merge ? map.Union(prev) : map) : null);
                return ret;
            }
        }

        // Supports indirect (non-transactional) querying of the Users-Quotas
        public static IRelMap<IUser, Quota> GetUsers2Quotas(Project parent,
            IEnumerable<IUser> knownUsers, IEnumerable<Quota> knownQuotas,
            bool strict, ProgressReport progHdlr = null
        )
        {
            // Reads quota rows into user-quota pairs, creating Users and Quotas for keys the
            // caller did not pass.
            using (var mb = new QuotasTable(parent.CurrentTransaction))
            {
                Func<Tuple<int, eIdClass>, Dictionary<string, object>> userIdsMap =
                    t => new Dictionary<string, object>() 
                    { { QuotasTable.Schema.UserId, t.Item1 }, 
                      { QuotasTable.Schema.UserIdClass, (int)(t.Item2) } 
                    };
                // A quota filter entry carries all four stored fields, with the type as its name
                // string.
                Func<Tuple<Quota.Type, double, double, bool>, Dictionary<string, object>> quotaIdsMap =
                    t => new Dictionary<string, object>() 
                    { { QuotasTable.Schema.Type, ((Quota.Type)t.Item1).ToString() }, 
                      { QuotasTable.Schema.Default, t.Item2 },
                      { QuotasTable.Schema.Current, t.Item3 },
                      { QuotasTable.Schema.QuotaSetting, t.Item4 }    
                    };

                IEnumerable<Dictionary<string, object>> filter = null;
                Dictionary<Tuple<int, eIdClass>, IUser> usersMap = (knownUsers != null ? knownUsers.ToDictionary(u => new Tuple<int, eIdClass>(u.Id, u.IdClass)) : new Dictionary<Tuple<int, eIdClass>, IUser>());
                // Known quotas are keyed by all four fields, so a stored quota matches a known one
                // only when type, default, current and setting all agree.
                Dictionary<Tuple<Quota.Type, double, double, bool>, Quota> quotasMap = (knownQuotas != null ? knownQuotas.Distinct().ToDictionary(q => new Tuple<Quota.Type, double, double ,bool>(q.type, q.dflt, q.current, q.quotaSetting)) : new Dictionary<Tuple<Quota.Type, double, double, bool>, Quota>());
                if (strict)
                {
                    // Same key budget rule, counting quota keys in place of group keys.
                    if ((usersMap.Count + quotasMap.Count) < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap).Concat(quotasMap.Keys.Select(quotaIdsMap));
                    else if (usersMap.Count < maxNumOfKeys)
                        filter = usersMap.Keys.Select(userIdsMap);
                    else if (quotasMap.Count < maxNumOfKeys)
                        filter = quotasMap.Keys.Select(quotaIdsMap);
                }

                // Six ordinals, resolved from the first record and reused.
                int userIdOrdinal = -1, userIdClassOrdinal = -1, quotaTypeOrd = -1, quotaDfltOrd = -1, quotaCurrOrd = -1, quotaSettingOrd = -1;

                IEnumerable<IDataRecord> records = (strict && filter != null) ? mb.WhereKeysIn(filter) : mb.Closure;        // record enumeration shouldn't be entangled with T-conversion
                // The quota type is read as text and parsed back with Utilities.Parse when keys
                // are built.
                var rawKeys = records.Select(r =>
                    {
                        if (userIdOrdinal < 0)
                        { userIdOrdinal = r.GetOrdinal(QuotasTable.Schema.UserId);
                          userIdClassOrdinal = r.GetOrdinal(QuotasTable.Schema.UserIdClass);
                          quotaTypeOrd = r.GetOrdinal(QuotasTable.Schema.Type);
                          quotaDfltOrd = r.GetOrdinal(QuotasTable.Schema.Default);
                          quotaCurrOrd = r.GetOrdinal(QuotasTable.Schema.Current);
                          quotaSettingOrd = r.GetOrdinal(QuotasTable.Schema.QuotaSetting);
                        }
                        return new {
                        userId   = (r.IsDBNull(userIdOrdinal)      ? (int?)null    : r.GetInt32(userIdOrdinal)),
                        userIdClass = (r.IsDBNull(userIdClassOrdinal) ? (int?)null    : (int)r.GetByte(userIdClassOrdinal)),
                        quotaType   =  (r.IsDBNull(quotaTypeOrd)     ? (string)null : r.GetString(quotaTypeOrd)),
                        quotaDflt   =  (r.IsDBNull(quotaDfltOrd)     ? (double?)null : r.GetDouble(quotaDfltOrd)),
                        quotaCurrent =  (r.IsDBNull(quotaCurrOrd)     ? (double?)null : r.GetDouble(quotaCurrOrd)),
                        quotaSetting =  (r.IsDBNull(quotaSettingOrd)  ? (bool?)null : r.GetBoolean(quotaSettingOrd)),
                     };
                    });
                // Strict mode keeps rows whose user is known and whose full quota key is known.
                if (strict) rawKeys = rawKeys.Where(rk =>
                    (rk.userId != null && usersMap.ContainsKey(new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value))
                    && rk.quotaType != null && quotasMap.ContainsKey(new Tuple<Quota.Type, double, double, bool>(Utilities.Parse<Quota.Type>(rk.quotaType), rk.quotaDflt.Value, rk.quotaCurrent.Value, rk.quotaSetting.Value))));

                List<Tuple<IUser, Quota>> result = (rawKeys.Select(
                        rk =>
                        {
                            IUser user = null;
                            if (rk.userId != null)
                            {
                                Tuple<int, eIdClass> userKey = new Tuple<int, eIdClass>(rk.userId.Value, (eIdClass)rk.userIdClass.Value);

                                if (!usersMap.TryGetValue(userKey, out user))
                                {
                                    user = new User(parent, rk.userId.Value, rk.userIdClass.Value);
                                    usersMap[userKey] = user;
                                }
                            }

                            Quota quota = null;
                            if (rk.quotaType != null)
                            {
                                // The key is rebuilt from the row; a known Quota with the same
                                // four values is reused, otherwise a new one is created and
                                // cached.
                                Tuple<Quota.Type, double, double, bool> quotaKey = new Tuple<Quota.Type, double, double ,bool>(Utilities.Parse<Quota.Type>(rk.quotaType), rk.quotaDflt.Value, rk.quotaCurrent.Value, rk.quotaSetting.Value);

                                if (!quotasMap.TryGetValue(quotaKey, out quota))
                                {
                                    quota = new Quota { type = quotaKey.Item1, dflt = quotaKey.Item2, current = quotaKey.Item3, quotaSetting = quotaKey.Item4 };
                                    quotasMap[quotaKey] = quota;
                                }
                            }

                            return new Tuple<IUser, Quota>(user, quota);
                        }
                    ).ToList());
                // 80 after conversion, 100 after the RelMap is built.
                Progress.Report(progHdlr, recordsToTuplesOperWeightPct, 100);

                var ret = new RelMap<IUser, Quota>(result);
                Progress.Report(progHdlr, 100, 100);
                return ret;
            }
        }

        // Want to know if a user already exists?  Try:
        // Project.Users.First(u => u.Id == id && u.IdClass == idclass)
        public static IUser Resolve(Project parent, int id, eIdClass idClass)
        {
            // Looks up one user row by its full key and returns a new User for it, or null when no
            // row matches; SingleOrDefault throws if more than one row comes back. The out count
            // is not used.
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                int count;
                return ut.WhereKeysIn(
                    new[] { new Dictionary<string, int>() { { UsersTable.Schema.UserId, id }, { UsersTable.Schema.UserIdClass, (int)(idClass) } } }, out count)
                    .Select(r => new User(parent, r.GetInt32(r.GetOrdinal(UsersTable.Schema.UserId)),
                                                  r.GetByte(r.GetOrdinal(UsersTable.Schema.UserIdClass))
                                                  )
                    ).SingleOrDefault();
            }
        }

        public static IEnumerable<KeyValuePair<Tuple<int, eIdClass>, IUser>> ResolveAll(Project parent,
            IEnumerable<int> ids, IEnumerable<eIdClass> idClasses,
            ProgressReport progress = null
        )
        {
            // The table is queried by user id only; id classes are checked in memory afterwards,
            // so each row whose id was asked for and whose class is in idClasses yields one entry.
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                int idOrd = -1;
                int clsOrd = -1;
                var recs = ut.WhereKeysIn(UsersTable.Schema.UserId, ids.Select(id => (object)id), null, false);
                // clsOrd is resolved on first use and shared with the Select below.
                var filt = recs.Where(r => idClasses.Contains((eIdClass)(r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd))));

                // Progress counts up from zero against the number of ids asked for: with 4 ids the
                // records report 0, 1, 2 and 3 of 4. Without a handler totalKeys is -1 and nothing
                // is reported.
                int totalKeys = (progress != null ? ids.Count() : -1);
                int count = totalKeys;
                // ToHashSet forces every record to be read and every User built before the table
                // is disposed.
                return filt.Select(r =>
                    {
                        if (totalKeys > 0) Progress.Report(progress, totalKeys - count--, totalKeys);
                        var u = new User(parent, r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                                 r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd));
                        return new KeyValuePair<Tuple<int, eIdClass>, IUser>(new Tuple<int, eIdClass>(u.Id, u.IdClass), u);
                    }).ToHashSet(true);
            }
        }

        public static IEnumerable<KeyValuePair<string, IUser>> ResolveAll(Project parent,
            IEnumerable<string> names,
            ProgressReport progress = null, bool bAddUser = false
        )
        {
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                // For an encrypted project the names are passed through parent.Encrypt before the
                // lookup; bAddUser is passed through to WhereKeysIn.
                var recs = ut.WhereKeysIn(UsersTable.Schema.UserName,
                    (parent.IsEncrypted
                        ? names.Select(n => parent.Encrypt(n, true))
                        : names
                    ), new[] { UsersTable.Schema.UserName, UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass }, bAddUser);
                // indirectly dependent on MembershipsUserTable.Schema.UserId, 
                //              & Tables.MembershipsUserTable.Schema.UserIdClass);
                int idOrd = -1;
                // Ordinals for id, class and name, resolved on first use.
                int clsOrd = -1;
                int nameOrd = -1;
                // Progress counts against the number of names asked for, not the number of rows
                // found.
                int totalKeys = (progress != null ? names.Count() : -1);
                int count = totalKeys;
                return recs.Select(r =>
                    {
                        if (totalKeys > 0) Progress.Report(progress, totalKeys - count--, totalKeys);
                        var u = new User(parent, r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                                 r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd));
                        // The key is the UserName column as read, not decrypted, so for an
                        // encrypted project it holds the stored form.
                        var nm = r.GetString(nameOrd < 0 ? (nameOrd = r.GetOrdinal(UsersTable.Schema.UserName)) : nameOrd);

                        // ToHashSet runs the whole query before the table is disposed.
                        return new KeyValuePair<string, IUser>(nm, u);
                    }).ToHashSet(true);
            }
        }

        public static IEnumerable<KeyValuePair<string, IUser>> ResolvePinCode(Project parent,
            IEnumerable<string> pincodes, ProgressReport progress = null
        )
        {
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                // PIN codes are encrypted for lookup on an encrypted project, and only the PIN and
                // key columns are requested.
                var recs = ut.WhereKeysIn(UsersTable.Schema.PinCode,
                    (parent.IsEncrypted
                        ? pincodes.Select(n => parent.Encrypt(n, true))
                        : pincodes
                    ), new[] { UsersTable.Schema.PinCode, UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass }, false);
                // indirectly dependent on MembershipsUserTable.Schema.UserId, 
                //              & Tables.MembershipsUserTable.Schema.UserIdClass);

                int idOrd = -1;
                int clsOrd = -1;
                int pinOrd = -1;
                // Progress counts against the number of PIN codes given.
                int totalKeys = (progress != null ? pincodes.Count() : -1);
                int count = totalKeys;
                return recs.Select(r =>
                    {
                        if (totalKeys > 0) Progress.Report(progress, totalKeys - count--, totalKeys);
                        var u = new User(parent, r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                                 r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd));
                        // The key is the stored PIN column value, not decrypted.
                        var pic = r.GetString(pinOrd < 0 ? (pinOrd = r.GetOrdinal(UsersTable.Schema.PinCode)) : pinOrd);

                        return new KeyValuePair<string, IUser>(pic, u);
                    }).ToHashSet(true);
            }
        }

        public static IEnumerable<KeyValuePair<string, IUser>> ResolveCardId(Project parent,
            IEnumerable<string> cardId, ProgressReport progress = null
        )
        {
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                // Card ids are encrypted for lookup on an encrypted project; only the card id and
                // key columns are requested.
                var recs = ut.WhereKeysIn(UsersTable.Schema.CardId,
                    (parent.IsEncrypted
                        ? cardId.Select(n => parent.Encrypt(n, true))
                        : cardId
                    ), new[] { UsersTable.Schema.CardId, UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass }, false);
                // indirectly dependent on MembershipsUserTable.Schema.UserId, 
                //              & Tables.MembershipsUserTable.Schema.UserIdClass);

                int idOrd = -1;
                int clsOrd = -1;
                int pinOrd = -1;
                // Progress counts against the number of card ids given.
                int totalKeys = (progress != null ? cardId.Count() : -1);
                int count = totalKeys;
                return recs.Select(r =>
                    {
                        if (totalKeys > 0) Progress.Report(progress, totalKeys - count--, totalKeys);
                        var u = new User(parent, r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                                 r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd));
                        // The key is the stored card id value, not decrypted.
                        var pic = r.GetString(pinOrd < 0 ? (pinOrd = r.GetOrdinal(UsersTable.Schema.CardId)) : pinOrd);

                        return new KeyValuePair<string, IUser>(pic, u);
                    }).ToHashSet(true);
            }
        }

        // Also want to perform field validation on user names
        public static ResolveContinuator<IUser> ResolveWild(Project parent, string wilcard, bool exclusion,
            ProgressReport progress = null            /* slow */
        )
        {
            // The table is not in a using block: records are read lazily after this method
            // returns, and it is released through callcc.dispose.
            var table = new UsersTable(parent.CurrentTransaction, false);
            int idOrd = -1;
            int clsOrd = -1;
            int nameOrd = -1;

            // The continuator carries the lazy output, the row count and the callbacks to rerun
            // the query or release the table.
            var callcc = new ResolveContinuator<IUser>();

            // The continuation runs WhereNameLike for pattern w with the exclusion flag e and
            // stores a lazy output and the count in callcc; it uses the captured parent and
            // progress rather than p and r.
            callcc.continuation = (p, w, e, r) =>
                {
                    int recCount = -1;
                    var recs = table.WhereNameLike(w, out recCount, e);
                    // With a handler and no count from the table, recs.Count() enumerates the
                    // query once just to size progress.
                    int totalKeys = ((progress != null) ? (recCount < 0 ? recs.Count() : recCount) : -1);
                    int count = totalKeys;
                    callcc.output = recs.Select(
                        rec =>
                        {
                            // Ordinals are captured outside the continuation, so they stay
                            // resolved across reruns on the same table.
                            var u = new User(parent, rec.GetInt32(idOrd < 0 ? idOrd = rec.GetOrdinal(UsersTable.Schema.UserId) : idOrd),
                                                     rec.GetByte(clsOrd < 0 ? clsOrd = rec.GetOrdinal(UsersTable.Schema.UserIdClass) : clsOrd));
                            var nm = rec.GetString(nameOrd < 0 ? nameOrd = rec.GetOrdinal(UsersTable.Schema.UserName) : nameOrd);

                            if (totalKeys > 0) Progress.Report(progress, totalKeys - count--, totalKeys);
                            return new KeyValuePair<string, IUser>(nm, u);
                        }
                    );
                    // count is the value from WhereNameLike, which may be -1, even when totalKeys
                    // was obtained by counting.
                    callcc.count = recCount;
                    return callcc;
                };

            // Disposing the continuator's table ends the lazy output; it has to be called once the
            // caller is done with it.
            callcc.dispose = (() => table.Dispose());

            // The first query runs right away with the given pattern and flag.
            return callcc.continuation(parent, wilcard, exclusion, progress);
        }

        public static void Remove(Project parent, IEnumerable<IUser> toRemove,
            ProgressReport progress = null               /* slow */
        )
        {
            // Deletes users by their (id, id class) key only; Delete consumes the sequence inside
            // the using block.
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
                ut.Delete(toRemove.Select(u => new UsersTable.RawKey()
                {
                    userId = u.Id,
                    userIdClass = (int)(u.IdClass),
                }),
                progress);
        }

        public static bool UpdateQuotaTableFields(Project parent)
        {
            // One wrapper serves both the schema changes and the row updates.
            using (var table = new QuotasTable(parent.CurrentTransaction))
            {
                // Type values are normalized before the setting column is checked.
                table.UpdateQuotasType();
                // Only when the setting column is added now are existing quotas backfilled: each
                // of the four quota types with a positive default or current value is marked as
                // set. Example: a Color quota with dflt 0 and current 5 gets quotaSetting true;
                // one with both at 0 is left alone.
                if (table.InsertQuotaSettingColumn())  // this shouldn't happen in anywhere other than RoleManager
                {
                    foreach (IUser u in parent.Users)
                    {
                        // SingleOrDefault throws if a user holds two quotas of the same type.
                        var q = u.Quotas.Where(s => s.type == Quota.Type.Color).Select(s => s).SingleOrDefault();
                        if (q != null)
                            if (q.dflt > 0 || q.current > 0)
                            {
                                q.quotaSetting = true;
                                table.UpdateQuota(u.Id, (int)u.IdClass, q.type.ToString(), q.dflt, q.current, q.quotaSetting);
                            }
                        var bq = u.Quotas.Where(s => s.type == Quota.Type.Black).Select(s => s).SingleOrDefault();
                        if (bq != null)
                            if (bq.dflt > 0 || bq.current > 0)
                            {
                                bq.quotaSetting = true;
                                table.UpdateQuota(u.Id, (int)u.IdClass, bq.type.ToString(), bq.dflt, bq.current, bq.quotaSetting);
                            }
                        var pq = u.Quotas.Where(s => s.type == Quota.Type.PrintJob).Select(s => s).SingleOrDefault();
                        if (pq != null)
                            if (pq.dflt > 0 || pq.current > 0)
                            {
                                pq.quotaSetting = true;
                                table.UpdateQuota(u.Id, (int)u.IdClass, pq.type.ToString(), pq.dflt, pq.current, pq.quotaSetting);
                            }
                        var aq = u.Quotas.Where(s => s.type == Quota.Type.Job).Select(s => s).SingleOrDefault();
                        if (aq != null)
                            if (aq.dflt > 0 || aq.current > 0)
                            {
                                aq.quotaSetting = true;
                                table.UpdateQuota(u.Id, (int)u.IdClass, aq.type.ToString(), aq.dflt, aq.current, aq.quotaSetting);
                            }
                    }
                }
            }
            // Returns true on every path that does not throw.
            return true;
        }

        public static IEnumerable<IUser> GetUsers(Project parent, out int count,
            IEnumerable<Dictionary<string, int>> filter = null
        )
        {
            // This wrapper is opened with parent.AddMissingColumns, while the other helpers pass
            // false.
            using (var table = new UsersTable(parent.CurrentTransaction, parent.AddMissingColumns))
            {
                // Only id and id class are requested, since each row just becomes a lightweight
                // User; count is whatever WhereKeysIn reports.
                var recs = table.WhereKeysIn(filter, out count, new[] { UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass });

                int idOrd = -1;
                int clsOrd = -1;
                // Returns a deferred Select: Users are created as the caller enumerates.
                return recs
                    .Select(r => new User(parent,
                                        r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                        r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd)
                    ));
            }
        }

        public static IEnumerable<IUser> LoadUsers(Project parent, out int count,
            IEnumerable<Dictionary<string, int>> filter = null, bool readOnly = false,
            EntityCache cache = null
        )
        {
            // Each user passes through cache.Cache when a cache is given, otherwise it is returned
            // as is.
            Func<IUser, IUser> cacheIt = u => (cache != null ? cache.Cache(u) : u);

            // Writable loading goes through GetUsers and yields ordinary User objects.
            if (!readOnly)
                return GetUsers(parent, out count, filter).Select(cacheIt);
            using (var table = new UsersTable(parent.CurrentTransaction, false))
            {
                var recs = table.WhereKeysIn(filter, out count);

                Int32[] userOrds = null;
                var rousers = recs.Select(r =>
                {
                    // ReadOnlyUser ordinals are computed once from the first record and shared by
                    // every instance.
                    if (userOrds == null) userOrds = Implementation.ReadOnly.ReadOnlyUser.InitOrdinals(r);

                    return new Implementation.ReadOnly.ReadOnlyUser(parent, r, userOrds, cache);
                });
                // The whole read-only sequence is handed to the cache when one is given.
                return (cache != null ? cache.Cache((IEnumerable<IUser>)rousers) : rousers);
            }
        }

        public static IEnumerable<IUser> GetUsersOfGroup(Project parent, int groupId, int groupIdClass, out int count)
        {
            using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
            {
                // Rows of the membership table matching the group key give the user key columns.
                var recs = mb.GetRelated(null,
                    new[] { UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass },
                    new[] { 
                    new Dictionary<string, object>() { { MembershipsUserTable.Schema.GroupId, groupId }, 
                                                           { MembershipsUserTable.Schema.GroupIdClass, groupIdClass } } },
                    null
                );
                // count comes from a RecordEnumerable and is -1 for any other enumerable.
                count = recs is RecordEnumerable ? (recs as RecordEnumerable).Count : -1;
                int idOrd = -1;
                int clsOrd = -1;
                return recs
                        .Select(r => new User(parent,
                                            r.GetInt32(idOrd < 0 ? (idOrd = r.GetOrdinal(UsersTable.Schema.UserId)) : idOrd),
                                            r.GetByte(clsOrd < 0 ? (clsOrd = r.GetOrdinal(UsersTable.Schema.UserIdClass)) : clsOrd)
                        ));

            }
        }

        public static IEnumerable<IUser> GetUsersAssignedToRole(Project parent, int roleId, int roleIdClass, out int count)
        {
            // Rows of the assignment table for the role key give the user keys; ordinals are
            // looked up per record.
            using (var amt = new AssignmentsUserTable(parent.CurrentTransaction))
                return amt.WhereKeysIn(
                new[] { new Dictionary<string, int>() { { AssignmentsUserTable.Schema.RoleId, roleId }, { AssignmentsUserTable.Schema.RoleIdClass, roleIdClass } } }, out count)
                    .Select(
                        r => new User(parent,
                                      r.GetInt32(r.GetOrdinal(AssignmentsUserTable.Schema.UserId)),
                                      r.GetByte(r.GetOrdinal(AssignmentsUserTable.Schema.UserIdClass))
                                        )
                    );
        }

        internal static IEnumerable<string> EncryptedFields
        {
            get
            {
                // Columns whose values are passed through the project's encryption on creation;
                // CompleteAggregateWorkUnit adds email, home directory and LDAP server to this set
                // when writing pending changes.
                return new[] { UsersTable.Schema.UserName, UsersTable.Schema.Password, UsersTable.Schema.PasswordSecure, UsersTable.Schema.DomainName, 
                    UsersTable.Schema.CardId, UsersTable.Schema.PinCode
                };
            }
        }

        public static IUser CreateUser(Project parent, IUser original = null,
            eDeepCopy options = eDeepCopy.None
        )
        {
            // Locking the project serializes user creation among callers that lock the same
            // project.
            lock (parent)
            {
                using (var ut = new UsersTable(parent.CurrentTransaction, false))
                {
                    // op tells whether a deep-copy part applies: only with a user given as
                    // original and its flag set. Example: options Assignments|Quotas copies
                    // assignments and quotas and skips memberships, counters and departments.
                    var op = new Func<eDeepCopy, bool>(o => { return (original != null) && ((options & o) != 0); });

                    // A blank row from Create or a copy of the given user's row from Clone; the
                    // returned id becomes the new User with id class 1.
                    User newUser = new User(parent, (original == null ? ut.Create()
                                                                      : ut.Clone(original.Id, (int)(original.IdClass))),
                                                    1);        // user is default, but this may change
                    // Each non-null, non-DBNull value in the new row's encrypted fields is passed
                    // through parent.Encrypt and written back with one SetField per field.
                    ut.Visit(
                    (userId, userIdClass, f, v) =>
                    {
                        if (v != null && !(v is DBNull))
                        {
                            string ev = parent.Encrypt(v as string, true);
                            ut.SetField(userId, userIdClass, f, ev);
                        }
                    }, null, new Dictionary<string, int>() { { UsersTable.Schema.UserId, newUser.Id }, { UsersTable.Schema.UserIdClass, (int)newUser.IdClass } },
                    EncryptedFields);   // We may need to do ut.Find(), but we just cloned so we know it's fresh -- note decrypt dependency		

                    /* Find & Clone dependent properties properties */
                    if (op(eDeepCopy.Assignments))
                        using (var arTable = new AssignmentsUserTable(parent.CurrentTransaction))
                            arTable.CloneUserAssignments(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    // Each related table is copied from the given user's key to the new key
                    // through its own short-lived wrapper on the same transaction.
                    if (op(eDeepCopy.Membership))
                        using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
                            mb.CloneUserMemberships(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Counters))
                        using (var ct = new CountersTable(parent.CurrentTransaction))
                            ct.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Quotas))
                        using (var ct = new QuotasTable(parent.CurrentTransaction))
                            ct.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Departments))
                        using (var dt = new DepartmentsTable(parent.CurrentTransaction))
                            dt.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    // The new User opened its own wrappers in its constructor, so it stays usable
                    // after ut is disposed.
                    return newUser;
                }
            }
        }

        public static IUser CreateUser(Project parent, int userID, IUser original = null,
            eDeepCopy options = eDeepCopy.None
        )
        {
            lock (parent)
                using (var ut = new UsersTable(parent.CurrentTransaction, false))
                {
                    // Same deep-copy rule as the other overload: a part is copied only with a user
                    // given as original and its flag set.
                    var op = new Func<eDeepCopy, bool>(o => { return (original != null) && ((options & o) != 0); });

                    // userID is used only for a blank row; when a user is given as original, Clone
                    // picks the key and userID is not used.
                    User newUser = new User(parent, (original == null ? ut.Create(userID)
                                                    : ut.Clone(original.Id, (int)(original.IdClass))),
                                                    1);
                    // Encrypted fields of the new row are rewritten through parent.Encrypt, as in
                    // the other overload.
                    ut.Visit(
                    (userId, userIdClass, f, v) =>
                    {
                        if (v != null && !(v is DBNull))
                        {
                            string ev = parent.Encrypt(v as string, true);
                            ut.SetField(userId, userIdClass, f, ev);
                        }
                    }, null, new Dictionary<string, int>() { { UsersTable.Schema.UserId, newUser.Id }, { UsersTable.Schema.UserIdClass, (int)newUser.IdClass } },
                    EncryptedFields);   // We may need to do ut.Find(), but we just cloned so we know it's fresh -- note decrypt dependency		

                    /* Find & Clone dependent properties properties */
                    if (op(eDeepCopy.Assignments))
                        using (var arTable = new AssignmentsUserTable(parent.CurrentTransaction))
                            arTable.CloneUserAssignments(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    // Related tables are copied key to key, each through its own wrapper on the
                    // same transaction.
                    if (op(eDeepCopy.Membership))
                        using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
                            mb.CloneUserMemberships(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Counters))
                        using (var ct = new CountersTable(parent.CurrentTransaction))
                            ct.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Quotas))
                        using (var ct = new QuotasTable(parent.CurrentTransaction))
                            ct.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    if (op(eDeepCopy.Departments))
                        using (var dt = new DepartmentsTable(parent.CurrentTransaction))
                            dt.Clone(original.Id, (int)(original.IdClass), newUser.Id, (int)(newUser.IdClass));

                    return newUser;
                }
        }

        public static IEnumerable<IUser> CreateUsers(Project parent,
            int num, IEnumerable<int> extIds = null, IEnumerable<string> names = null,
            ProgressReport progressHdlr = null,
            IEnumerable<int> intids = null
        )
        {
            lock (parent)
            {
                using (var ut = new UsersTable(parent.CurrentTransaction, false))
                {
                    // Names are encrypted only for an encrypted project; otherwise the encrypter
                    // passed on is null.
                    Func<string, string> encrypter = (!parent.IsEncrypted ? (Func<string, string>)null
                                                                            : (name => parent.Encrypt(name, true)));
                    // Id class is 2 when external ids are supplied and 1 otherwise; ToList runs
                    // creation inside the lock and the using block.
                    return ut.Create(num, encrypter, extIds, names, progressHdlr, intids)
                             .Select(id => new User(parent, id, (extIds != null ? 2 : 1)))
                             .ToList();
                }
            }
        }

        public static int GetOrdinalByName(Project parent, string name, bool ascending)
        {
            // Each of these ordinal lookups opens a wrapper on the current transaction for one
            // query and disposes it.
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                return ut.GetOrdinalByName(name, ascending);
            }
        }

        public static int GetOrdinalByID(Project parent, int id, bool ascending)
        {
            using (var ut = new UsersTable(parent.CurrentTransaction, false))
            {
                return ut.GetOrdinalByID(id, ascending);
            }
        }

        public static int GetUsersNotInGroupsOrdinalByName(Project parent, string name, bool ascending)
        {
            // Ordinal among users that are in no group, by name.
            using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
            {
                return mb.GetUsersNotInGroupOrdinalByName(name, ascending);
            }
        }

        public static int GetUsersNotInGroupsOrdinalById(Project parent, int id, bool ascending)
        {
            // Ordinal among users that are in no group, by id.
            using (var mb = new MembershipsUserTable(parent.CurrentTransaction))
            {
                return mb.GetUsersNotInGroupOrdinalByID(id, ascending);
            }
        }

        // Indirect interface, for light weight references to existing, non-temporary objects (non-transactional semantics)
        public User(Project project, int id, int idClass)
        {
            // A null project is rejected before anything is stored.
            if (project == null) throw new ArgumentNullException("Project is invalid");
            _project = project;

            _userId = id;
            _userIdClass = idClass;
            // Recording the transaction lets RenewTables tell later whether the project has moved
            // to another one.
            _trn = _project.CurrentTransaction;
            RenewTables(true);      // initializes members _users, _departments, _quotas, _counters

            // Attach is balanced by Detach in Dispose.
            project.Attach();
        }

        // Properties
        private void RenewTables(bool force = false)
        {
            if (force || !_trn.Equals(_project.CurrentTransaction))    // protects against project never being Promoted
            {
                // On a change, or when forced, every wrapper is disposed and rebuilt so reads and
                // writes go through the current transaction.
                _trn = _project.CurrentTransaction;

                if (_users != null) _users.Dispose();
                _users = new UsersTable(_trn, false);
                if (_departments != null) _departments.Dispose();
                _departments = new DepartmentsTable(_trn);
                if (_quotas != null) _quotas.Dispose();
                _quotas = new QuotasTable(_trn);
                if (_counters != null) _counters.Dispose();
                _counters = new CountersTable(_trn);
            }
        }

        // Transactional interface
        public bool OneTimeUser { get { RenewTables();
                                        // Accessors follow one pattern: rebind tables, return the
                                        // pending value if a work unit holds one, otherwise read
                                        // the row.
                                        bool ret;
                                        return TryGetChange(UsersTable.Schema.OneTimeUser, out ret) ? ret
                                            : _users.GetField<bool>(_userId, _userIdClass, UsersTable.Schema.OneTimeUser);
                                      }
                                        set { RenewTables(); 
                          // Inside a work unit the value is only recorded; Complete writes it
                          // later.
                          if (ChangeCollected(UsersTable.Schema.OneTimeUser, value)) return;

                          _users.SetField<bool>(_userId, _userIdClass, UsersTable.Schema.OneTimeUser, value); } }
        /// <summary>
        /// Stored encrypted; reads decrypt with dc true.
        /// </summary>
        public string EmailAddress { get { RenewTables();
                                                             bool dc = true; object ret;
                                                             return TryGetChange(UsersTable.Schema.EmailAddress, out ret) ? (string)ret
                                                                  : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.EmailAddress), dc);
                                                         }
                                                           // Null and strings holding a NUL character are
                                                           // rejected before anything is recorded, even inside
                                                           // a work unit.
                                                           set { if (value == null) throw new ArgumentNullException("value");
                                                               if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                               RenewTables();
                                                               if (ChangeCollected(UsersTable.Schema.EmailAddress, value)) return;

                          // Only the stored copy is encrypted. A pending change keeps the plain
                          // value, and Complete encrypts it.
                          bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.EmailAddress, _project.Encrypt(value, dc)); } }
        /// <summary>
        /// Same encrypted read and write as EmailAddress.
        /// </summary>
        public string HomeDirectory { get { RenewTables();
                                                             bool dc = true; object ret;
                                                             return TryGetChange(UsersTable.Schema.HomeDirectory, out ret) ? (string)ret
                                                                  : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.HomeDirectory), dc);
                                                          }
                                                            set { if (value == null) throw new ArgumentNullException("value");
                                                                if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                                RenewTables();
                                                              if (ChangeCollected(UsersTable.Schema.HomeDirectory, value)) return;
 
                          bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.HomeDirectory, _project.Encrypt(value, dc)); } }
        public bool SoftDisplayKeyboard { get { RenewTables();
                                                              bool ret;
                                                              return TryGetChange(UsersTable.Schema.SoftDisplayKeyboard, out ret) ? ret
                                                                   : _users.GetField<bool>(_userId, _userIdClass, UsersTable.Schema.SoftDisplayKeyboard);
                                                          }
                                                            set { RenewTables();
                                if (ChangeCollected(UsersTable.Schema.SoftDisplayKeyboard, value)) return;

                                _users.SetField<bool>(_userId, _userIdClass, UsersTable.Schema.SoftDisplayKeyboard, value); } }
        /// <summary>
        /// This value affects credential validation on the client's side. It's also the only value 
        /// specified by RoleManager on the Device to be enrolled.
        /// </summary>
        public string Password { get { RenewTables();
                                                      // The pending value, if any, is returned as
                                                      // recorded; otherwise the stored value is decrypted.
                                                      bool dc = true; object ret;
                                                      return TryGetChange(UsersTable.Schema.Password, out ret) ? (string)ret
                                                           : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.Password), dc);
                                                  }
                                                    set { if (value == null) throw new ArgumentNullException("value");
                                                        if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                        RenewTables();
                                                        if (ChangeCollected(UsersTable.Schema.Password, value)) return;

                          bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.Password, _project.Encrypt(value, dc)); } }
        /// <summary>
        /// When the Projec's Secure flag is true, this private (to RoleManager) property is provided the client as
        /// the credentials to authenticate the user.
        /// </summary>
        public string SecureModePassword { internal get { RenewTables();
                                                             // The getter is internal while the setter is public.
                                                             bool dc = true; object ret;
                                                             return TryGetChange(UsersTable.Schema.PasswordSecure, out ret) ? (string)ret
                                                                  : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.PasswordSecure), dc);
                                                         }
                                                           set { if (value == null) throw new ArgumentNullException("value");
                                                               if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                               RenewTables();
                                                               if (ChangeCollected(UsersTable.Schema.PasswordSecure, value)) return;

                          bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.PasswordSecure, _project.Encrypt(value, dc)); } }
        public string Domain { get { RenewTables();
                                                     bool dc = true; object ret;
                                                     return TryGetChange(UsersTable.Schema.DomainName, out ret) ? (string)ret
                                                          : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.DomainName), dc);
                                                 }
                                                   set { if (value == null) throw new ArgumentNullException("value");
                                                                if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                       // Note value may be between "": used for subtree users coming from UAP (AD)
                               value = Implementation.Project.CanonicalizeNetworkName(value, "Domain value", "Invalid"); 
                               // The value is canonicalized before it is checked and recorded.
                               RenewTables();
                               // After canonicalizing, the value must match exactly one project
                               // domain by name; the empty string is accepted without a match.
                               if (_project.Domains.Where(di => di.name.Equals(value)).Count() != 1 && value != "")
                                   throw new ArgumentException("Domain name must be one of the Domains specified on the IProject");
                               if (ChangeCollected(UsersTable.Schema.DomainName, value)) return;

                               bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.DomainName, _project.Encrypt(value, dc)); } }
        public CultureInfo PanelLanguage { get { RenewTables();
                                                                object ret;
                                                                // The stored culture name is trimmed before
                                                                // CultureInfo parses it; a pending value is the Name
                                                                // string the setter recorded.
                                                                return TryGetChange(UsersTable.Schema.PanelLanguage, out ret) ? new CultureInfo((string)ret)
                                                                     : new CultureInfo(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.PanelLanguage).Trim());
                                                            }
                                                              set { if (value == null) throw new ArgumentNullException("value");
                                                                  RenewTables();
                                                                  // The culture is recorded and stored by its Name.
                                                                  if (ChangeCollected(UsersTable.Schema.PanelLanguage, value.Name)) return;

                                                                  _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.PanelLanguage, value.Name); } }
        public eKeyboardType PanelKeyboard { get { RenewTables();
                                                              object ret;
                                                              // The keyboard type is stored and recorded as its
                                                              // enum name and parsed back with Utilities.Parse.
                                                              return TryGetChange(UsersTable.Schema.PanelKeyboard, out ret) ? Utilities.Parse<eKeyboardType>((string)ret)
                                                                   : Utilities.Parse<eKeyboardType>(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.PanelKeyboard));
                                                          }
                                                            // None is rejected before anything is recorded.
                                                            set { if (value == eKeyboardType.None) throw new ArgumentException("PanelKeyboard cannot be None");
                                                                RenewTables();
                                                                if (ChangeCollected(UsersTable.Schema.PanelKeyboard, value.ToString())) return;

                                _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.PanelKeyboard, value.ToString()); } }
        /// <summary>
        /// Stored encrypted; reads decrypt the stored value unless a pending value exists.
        /// </summary>
        public string CardId { get { RenewTables();
                                                    bool dc = true; object ret;
                                                    return TryGetChange(UsersTable.Schema.CardId, out ret) ? (string)ret
                                                         : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.CardId), dc);
                                                }
                                                 set { if (value == null) throw new ArgumentNullException("value");
                                                                if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                               RenewTables();
                               if (ChangeCollected(UsersTable.Schema.CardId, value)) return;

                                                                bool dc = false; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.CardId, _project.Encrypt(value, dc)); } }
        /// <summary>
        /// Stored encrypted; pending values are returned as recorded.
        /// </summary>
        public string PinCode { get { RenewTables();
                                                    bool dc = true; object ret;
                                                    return TryGetChange(UsersTable.Schema.PinCode, out ret) ? (string)ret
                                                         : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.PinCode), dc);
                                                }
                                                set { if (value == null) throw new ArgumentNullException("value");
                                                                if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                      RenewTables();
                                                      if (ChangeCollected(UsersTable.Schema.PinCode, value)) return;
                                                                
                                                      bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.PinCode, _project.Encrypt(value, dc)); } }
        /// <summary>
        /// Stored encrypted; pending values are returned as recorded.
        /// </summary>
        public string LdapServerName { get { RenewTables();
                                                              bool dc = true; object ret;
                                                              return TryGetChange(UsersTable.Schema.LdapServerName, out ret) ? (string)ret
                                                                   : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.LdapServerName), dc);
                                                          }
                                                            set { if (value == null) throw new ArgumentNullException("value");
                                                                if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                                                                RenewTables();                                                                
                                                                if (ChangeCollected(UsersTable.Schema.LdapServerName, value)) return;

                                                                bool dc = true; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.LdapServerName, _project.Encrypt(value, dc)); } }

        public IEnumerable<string> Departments { get { RenewTables();
                                                      object ret;
                                                      // A pending list wins; otherwise this user's
                                                      // department ids are read lazily and trimmed.
                                                      return TryGetChange("Departments", out ret) ? (IEnumerable<string>)ret
                                                           : _departments.WhereKeysIn(new[] { new Dictionary<string, int>()
                                 { { DepartmentsTable.Schema.UserId, _userId }, { DepartmentsTable.Schema.UserIdClass, _userIdClass } } })
                                .Select(r => r.GetString(r.GetOrdinal(DepartmentsTable.Schema.Id)).Trim());
                                                  }
                                                    set { RenewTables();
                      if (ChangeCollected("Departments", value)) return;

                      // UpdateDepartments replaces the user's departments with value in one call.
                      _departments.UpdateDepartments(_userId, _userIdClass, value); } }
        public IEnumerable<IGroup> Groups { get { RenewTables();
                                                  object ret;
                                                  // Stored memberships come from
                                                  // Group.GetGroupsOfUser.
                                                  return TryGetChange("Groups", out ret) ? (IEnumerable<IGroup>)ret
                                                       : Group.GetGroupsOfUser(_project, _userId, _userIdClass);
                                              }
                                                // Null collections and null members are rejected
                                                // before the value is recorded.
                                                set { if (value == null) throw new ArgumentNullException("value cannot be null");
                                                    if (value.Where(g => g == null).Count() > 0)
                                                        throw new ArgumentNullException("One of the groups is null");
                                                    RenewTables();
                                                    if (ChangeCollected("Groups", value)) return;

                                                    // Groups in old but not in value are removed, then
                                                    // groups in value but not in old are added. Example:
                                                    // old {A, B} and value {B, C} remove A and add C.
                                                    var old = Groups;
                                                    var addGroups = value.Except(old);
                                                    var removeGroups = old.Except(value);
                                                    Group.RemoveUserMembership(_project, removeGroups, _userId, _userIdClass);
                                                    Group.AddUserMembership(_project, addGroups, _userId, _userIdClass);
                                                    old.Dispose(true); addGroups.Dispose(true); removeGroups.Dispose(true); } }
        public IEnumerable<Quota> Quotas { get { RenewTables();
                                                 object ret;
                                                 // Each stored row becomes a Quota, with its type
                                                 // parsed from the name string.
                                                 return TryGetChange("Quotas", out ret) ? (IEnumerable<Quota>)ret
                                                      : _quotas.WhereKeysIn(new[] { new Dictionary<string, object>() { 
                                                  { QuotasTable.Schema.UserId, _userId }, { QuotasTable.Schema.UserIdClass, _userIdClass } } })
                                          .Select(r => new Quota()
                                          {
                                              type = Utilities.Parse<Quota.Type>(r.GetString(r.GetOrdinal(QuotasTable.Schema.Type))),
                                              dflt = r.GetDouble(r.GetOrdinal(QuotasTable.Schema.Default)),
                                              current = r.GetDouble(r.GetOrdinal(QuotasTable.Schema.Current)),
                                              quotaSetting = r.GetBoolean(r.GetOrdinal(QuotasTable.Schema.QuotaSetting))
                                          });
                                             }
                                               set { if (value == null) throw new ArgumentNullException("value", "Quotas value cannot be null");
                                                   if (value.Where(q => q == null).Count() > 0)
                                                       throw new ArgumentNullException("One of the Quota values is null");
                                                   RenewTables();
                                                   // Keying by type name checks the input before it is
                                                   // recorded: a None type throws, and two quotas of
                                                   // the same type make ToDictionary throw.
                                                   var kvals = value.ToDictionary(
                                                       q =>
                                                       {
                                                           if (q.type == Quota.Type.None) throw new ArgumentException("Quota type cannot be 'None'");
                                                           return q.type.ToString();
                                                       });

                                                   // Validation runs first, so invalid input is
                                                   // rejected even inside a work unit.
                                                   if (ChangeCollected("Quotas", value)) return;

                                                   var typesToDelete = new List<string>();
                                                   var typesToUpdate = new List<string>();
                                                   int typeOrd = -1, dfltOrd = -1, currOrd = -1, quotaSettingOrd = -1;
                                                   // Each stored row is compared with kvals: unchanged
                                                   // types leave kvals, changed ones go to
                                                   // typesToUpdate, and types absent from value go to
                                                   // typesToDelete.
                                                   foreach (var r in _quotas.WhereKeysIn(new[] { new Dictionary<string, object>()
                                                   { { QuotasTable.Schema.UserId, _userId }, { QuotasTable.Schema.UserIdClass, _userIdClass } } }))
                                                   {
                                                       if (typeOrd < 0)
                                                       {
                                                           typeOrd = r.GetOrdinal(QuotasTable.Schema.Type);
                                                           dfltOrd = r.GetOrdinal(QuotasTable.Schema.Default);
                                                           currOrd = r.GetOrdinal(QuotasTable.Schema.Current);
                                                           quotaSettingOrd = r.GetOrdinal(QuotasTable.Schema.QuotaSetting);
                                                       }

                                                       // Trimming makes a padded stored type match the enum
                                                       // name used as the key.
                                                       var type = r.GetString(typeOrd).Trim();
                                                       Quota actual;
                                                       if (kvals.TryGetValue(type, out actual))
                                                       {
                                                           if ((actual.dflt != r.GetDouble(dfltOrd)) || (actual.current != r.GetDouble(currOrd)) || (actual.quotaSetting != r.GetBoolean(quotaSettingOrd)))
                                                               typesToUpdate.Add(type);
                                                           else
                                                               kvals.Remove(type);
                                                       }
                                                       else
                                                           typesToDelete.Add(type);
                                                   }

                                                   foreach (var t in typesToUpdate)
                                                   {
                                                       var q = kvals[t];
                                                       _quotas.UpdateQuota(_userId, _userIdClass, q.type.ToString(), q.dflt, q.current, q.quotaSetting);
                                                   }
                                                   // Rows whose types are no longer in value are
                                                   // deleted by user key and type.
                                                   _quotas.DeleteQuotas(
                                                       typesToDelete.Select(t => new Dictionary<string, object>() { { QuotasTable.Schema.Type, t }, { QuotasTable.Schema.UserId, _userId }, { QuotasTable.Schema.UserIdClass, _userIdClass } }));

                                                   {
                                                       // Whatever is left in kvals and in neither list is
                                                       // new and gets inserted. Example: stored Color and
                                                       // Black, value with a changed Color and a Job quota:
                                                       // Color is updated, Black deleted, Job inserted.
                                                       var ktdf = kvals.Keys.Except(typesToDelete).Except(typesToUpdate);
                                                       foreach (var t in ktdf)
                                                       {
                                                           var q = kvals[t];
                                                           _quotas.InsertQuota(_userId, _userIdClass, q.type.ToString(), q.dflt, q.current, q.quotaSetting);
                                                       }
                                                   }
                                               }
        }

        public IEnumerable<Counter> Counters { get { RenewTables();
                                                     object ret;
                                                     // Each stored row becomes a Counter with type, page
                                                     // size and value read as ints.
                                                     return TryGetChange("Counters", out ret) ? (IEnumerable<Counter>)ret
                                                          : _counters.WhereKeysIn(new[] { new Dictionary<string, object>() { 
                                                      { CountersTable.Schema.UserId, _userId }, { CountersTable.Schema.UserIdClass, _userIdClass } } })
                              .Select(r => new Counter()
                              {
                                  type = (Counter.Type)(r.GetInt32(r.GetOrdinal(CountersTable.Schema.Type))),
                                  pageSize = (Counter.PageSize)(r.GetInt32(r.GetOrdinal(CountersTable.Schema.PageSize))),
                                  value = r.GetInt32(r.GetOrdinal(CountersTable.Schema.Value))
                              });
                                                 }
                                                   set { if (value == null) throw new ArgumentNullException("Counters value cannot be null");
                                                       if (value.Where(q => q == null).Count() > 0)
                                                           throw new ArgumentNullException("One of the Counters values is null");
                                                       RenewTables();
                                                       // A counter is identified by type and page size
                                                       // joined as text; e.g. type 1 and page size 3 give
                                                       // "1|3", which splitTypeSize turns back into "1" and
                                                       // "3" for the delete filter.
                                                       Func<int, int, string> combineTypeSize = (t, s) => { return t + "|" + s; };
                                                       Func<string, string[]> splitTypeSize = ts => { return ts.Split('|'); };
                                                       // A None type or page size throws, and two counters
                                                       // with the same type and size make ToDictionary
                                                       // throw, before anything is recorded.
                                                       var kvals = value.ToDictionary(
                                                           c =>
                                                           {
                                                               if (c.type == Counter.Type.None || c.pageSize == Counter.PageSize.None) throw new ArgumentException("Counter type or pages cannot be 'None'");
                                                               return combineTypeSize((int)(c.type), (int)(c.pageSize));
                                                           });

                                                       if (ChangeCollected("Counters", value)) return;

                                                       var typesToDelete = new List<string>();
                                                       var typesToUpdate = new List<string>();
                                                       int typeOrd = -1, sizeOrd = -1, valueOrd = -1;
                                                       foreach (var r in _counters.WhereKeysIn(new[] { new Dictionary<string, object>()
                                                   { { CountersTable.Schema.UserId, _userId }, { CountersTable.Schema.UserIdClass, _userIdClass } } }))
                                                       {
                                                           if (typeOrd < 0)
                                                           {
                                                               typeOrd = r.GetOrdinal(CountersTable.Schema.Type);
                                                               sizeOrd = r.GetOrdinal(CountersTable.Schema.PageSize);
                                                               valueOrd = r.GetOrdinal(CountersTable.Schema.Value);
                                                           }

                                                           // Stored rows are keyed the same way as kvals so the
                                                           // two can be compared.
                                                           var type = combineTypeSize(r.GetInt32(typeOrd), r.GetInt32(sizeOrd));
                                                           Counter actual;
                                                           // Same three-way split as for quotas: equal values
                                                           // leave kvals, changed ones are updated, unmatched
                                                           // stored ones are deleted.
                                                           if (kvals.TryGetValue(type, out actual))
                                                           {
                                                               if (actual.value != r.GetInt32(valueOrd))
                                                                   typesToUpdate.Add(type);
                                                               else
                                                                   kvals.Remove(type);
                                                           }
                                                           else
                                                               typesToDelete.Add(type);
                                                       }

                                                       foreach (var t in typesToUpdate)
                                                       {
                                                           var c = kvals[t];
                                                           _counters.UpdateCounter(_userId, _userIdClass, (int)(c.type), (int)(c.pageSize), c.value);
                                                       }
                                                       _counters.DeleteCounters(
                                                           typesToDelete.Select(k =>
                                                           {
                                                               var ks = splitTypeSize(k);
                                                               return new Dictionary<string, object>() { { CountersTable.Schema.Type, ks[0] }, { CountersTable.Schema.PageSize, ks[1] }, { CountersTable.Schema.UserId, _userId }, { CountersTable.Schema.UserIdClass, _userIdClass } };
                                                           }));

                                                       {
                                                           // Remaining keys are new counters and are inserted.
                                                           var ktdf = kvals.Keys.Except(typesToDelete).Except(typesToUpdate);
                                                           foreach (var t in ktdf)
                                                           {
                                                               var c = kvals[t];
                                                               _counters.InsertCounter(_userId, _userIdClass, (int)(c.type), (int)(c.pageSize), c.value);
                                                           }
                                                       }
                                                   }
        }

        /// <summary>
        /// Pages over the Groups property, so a pending list is paged while a work unit is open; -1
        /// is passed through to PagedEnumerable.
        /// </summary>
        IPagedEnumerable<IGroup> IUser.GetPagedGroups(int pageSize)
        {
            RenewTables();
            return new PagedEnumerable<IGroup>(Groups, pageSize, -1);
        }

        /// <summary>
        /// Returns the pending id while a work unit holds one.
        /// </summary>
        public int Id { get { int iv;
                                return TryGetChange(UsersTable.Schema.UserId, out iv) ? iv : _userId;
                            }
                              // Inside a work unit the new id and id class 2 are recorded
                              // together; otherwise the row key is changed at once and both fields
                              // follow. Setting the id moves the user to id class 2 in both cases.
                              set { if (ChangeCollected(UsersTable.Schema.UserId, value))
                                    { if (!ChangeCollected(UsersTable.Schema.UserIdClass, 2))
                                        throw new Exception(Utilities.FormatMe("Unexpected: Could not collect idClass for user:{0}", value));
                      return; }

                      _users.ChangeKey(_userId, _userIdClass, value, 2);
                      _userId = value;
                      _userIdClass = 2; } }
        /// <summary>
        /// There is no setter; the class only changes together with Id.
        /// </summary>
        public eIdClass IdClass { get { int iv;
                                        return TryGetChange(UsersTable.Schema.UserIdClass, out iv) ? (eIdClass)iv : (eIdClass)_userIdClass;
                                    } }
        public string Name { get { RenewTables();
                                                     // Names are decrypted with dc false, matching the
                                                     // setter's Encrypt(value, false).
                                                     bool dc = false; object ret;
                                                     return TryGetChange(UsersTable.Schema.UserName, out ret) ? (string)ret
                                                          : _project.Decrypt(_users.GetField<string>(_userId, _userIdClass, UsersTable.Schema.UserName), dc);
                                                 }
                                                   // Rejects null, values IsNothing flags and NUL
                                                   // characters before recording.
                                                   set { if (value == null) throw new ArgumentNullException("value"); if (value.IsNothing()) throw new ArgumentException("value");
                                                       if (value.Contains((char)0)) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
                               RenewTables();
                               if (ChangeCollected(UsersTable.Schema.UserName, value)) return;

                      bool dc = false; _users.SetField<string>(_userId, _userIdClass, UsersTable.Schema.UserName, _project.Encrypt(value, dc)); } }
        public bool IsBuiltIn { get {
                                        RenewTables();
                                        // The BuiltIn column is read on every call.
                                        _isBuiltIn = _users.GetField<bool>(_userId, _userIdClass, UsersTable.Schema.BuiltIn);
                                        // Besides the BuiltIn column, the user whose id equals
                                        // eBuiltInUser.Remoteaccessservice and whose Name is
                                        // "Remote-access-service" counts as built-in.
                                        if (_userId == Convert.ToInt32(eBuiltInUser.Remoteaccessservice) && Name == "Remote-access-service")
                                            _isBuiltIn = true;
                                        return (bool)_isBuiltIn;
                                      }
                                }
        public eUserAuthType AuthenticaionType { get { RenewTables();
                                                      object ret;
                                                      // Stored as a byte; a pending value is the enum the
                                                      // setter recorded, so the unboxing cast matches it.
                                                      return TryGetChange(UsersTable.Schema.AuthType, out ret) ? (eUserAuthType)ret
                                                          : (eUserAuthType)_users.GetField<byte>(_userId, _userIdClass, UsersTable.Schema.AuthType);
                                                  }
                                                    set { RenewTables();
                      if (ChangeCollected(UsersTable.Schema.AuthType, value)) return;

                      _users.SetField<byte>(_userId, _userIdClass, UsersTable.Schema.AuthType, (byte)(value)); } }
        public IProject Project { get { return _project; } }
        public IEnumerable<IRole> Roles { get { RenewTables();
                                                object ret;
                                                // Stored assignments come from Role.GetRolesOfUser
                                                // unless a pending list exists.
                                                return TryGetChange("Roles", out ret) ? (IEnumerable<IRole>)ret : Role.GetRolesOfUser(_project, _userId, _userIdClass);
                                            }
                                              set { if (value == null) throw new ArgumentNullException("value cannot be null");
                                                  if (value.Where(r => r == null).Count() > 0)
                                                      throw new ArgumentNullException("One of the Roles is null");
                                                  RenewTables();
                                                  if (ChangeCollected("Roles", value)) return;

                                                  // Roles are compared by Id and IdClass only, so
                                                  // different objects for the same role count as
                                                  // equal.
                                                  IEqualityComparer<IRole> comparer = new LambdaEqualityComparer<IRole>((l, r) => (l.Id == r.Id) && (l.IdClass == r.IdClass));
                                                  var old = Roles;
                                                  var addRoles = value.Except(old, comparer);
                                                  var removeRoles = old.Except(value, comparer);
                                                  // Assignments no longer wanted are removed before
                                                  // new ones are added.
                                                  Role.UnassignUser(_project, removeRoles, this._userId, this._userIdClass);
                                                  Role.AssignUser(_project, addRoles, this._userId, this._userIdClass); } }

        // See comments at overload(ing) IEnumerable<Role> Roles
        IPagedEnumerable<IRole> IPrincipal.GetPagedRoles(int pageSize)
        {
            // Pages over the Roles property, including a pending list inside a work unit.
            RenewTables();
            return new PagedEnumerable<IRole>(Roles, pageSize, -1);
        }

        public static void CompleteAggregateWorkUnit(Project parent,
            IEnumerable<User> users, ProgressReport progressHdlr = null
        )
        {
            {
                // Only users with an open change set take part; the query is lazy and is evaluated
                // again by each later pass.
                users = users.AsParallel().Where(u => u._changeSet != null).AsSequential();
                // Without a handler the users are not counted and totalUsers stays -1.
                var totalUsers = (progressHdlr != null ? users.Count() : -1);
                int count = totalUsers;

                using (var table = new UsersTable(parent.CurrentTransaction, false))
                {
                    /* Assume all Ids changed first */
                    var newIdUsers = users.Where(u => u._changeSet.ContainsKey(UsersTable.Schema.UserId));
                    // Key changes run first, so every later write uses the new keys; ChangeKeys
                    // consumes the Select, which also moves each user's _userId and _userIdClass
                    // to the pending values.
                    var totalUsersNewIds = (progressHdlr != null ? newIdUsers.Count() : -1);
                    count = totalUsersNewIds;
                    table.ChangeKeys(newIdUsers
                        .Select(u =>
                            {
                                // Key changes span 0 to 20: with 4 users the reports are 0, 5, 10
                                // and 15.
                                if (totalUsers > 0) Progress.Report(progressHdlr, ((totalUsersNewIds - count--) * 20) / totalUsersNewIds, 100);
                                var ok = new UsersTable.RawKey()
                                {
                                    userId = u._userId,
                                    userIdClass = u._userIdClass
                                };
                                var nk = new UsersTable.RawKey()
                                {
                                    userId = (u._userId = (int)u._changeSet[UsersTable.Schema.UserId]),
                                    userIdClass = (u._userIdClass = (int)u._changeSet[UsersTable.Schema.UserIdClass])
                                };
                                return new Tuple<UsersTable.RawKey, UsersTable.RawKey>(ok, nk);
                            }
                        ), false);

                    // Continue setting the rest of the fields with new Ids
                    var excludedKeys = new[] { "Groups", "Roles", "Departments", "Quotas", "Counters",
                    UsersTable.Schema.UserId, UsersTable.Schema.UserIdClass }.ToHashSet(true);
                    // Field changes for all users are gathered into one RecordChanges keyed by row
                    // key and written in a single SetRecords call.
                    var changes = new RecordChanges<UsersTable.RawKey>();
                    count = totalUsers;
                    // For this pass the encrypted set is EncryptedFields plus email, home
                    // directory and LDAP server; string values in these columns go through
                    // parent.Encrypt before writing.
                    var encryptedFlds = EncryptedFields.Concat(new[] { UsersTable.Schema.EmailAddress, UsersTable.Schema.HomeDirectory, UsersTable.Schema.LdapServerName }).ToHashSet(true);
                    users.ForEach(u =>
                        {
                            // Gathering spans 20 to 30: with 5 users the reports are 20, 22, 24,
                            // 26 and 28.
                            if (totalUsers > 0) Progress.Report(progressHdlr, ((totalUsers - count--) * 10) / totalUsers + 20, 100);
                            var key = new UsersTable.RawKey()
                            {
                                userId = u.Id,
                                userIdClass = (int)(u.IdClass)
                            };
                            // Relation entries and key columns are left out, since they are
                            // written elsewhere; the lock guards the shared dictionary.
                            lock (changes)
                                changes[key] =
                                    new RecordChanges(u._changeSet.Where(kv => !excludedKeys.Contains(kv.Key))
                                                                .Select(
                                                                    kv => (encryptedFlds.Contains(kv.Key) && kv.Value is string
                                                                             ? new KeyValuePair<string, object>(kv.Key, parent.Encrypt((string)(kv.Value), true)) : kv
                                                                    )).ToDictionary((kv => kv.Key), (kv => kv.Value)));
                        });
                    // SetRecords progress maps into 30 to 60: 50 percent reports 45.
                    ProgressReport updatedReport = progress => Progress.Report(progressHdlr, (progress * 30) / 100 + 30, 100);
                    table.SetRecords(changes, updatedReport);

                }

                // Relations then go through the static Set* helpers in replace mode with strict
                // matching, each RelMap pairing the users with their pending collections. No
                // handler is passed for groups, roles and departments, so those steps only report
                // the fixed points 70, 75 and 80.
                var groupUsers = users.Where(u => u._changeSet.ContainsKey("Groups"));
                if (groupUsers.Count() > 0)
                {
                    SetUsers2Groups(parent,
                        new RelMap<IUser, IGroup>(groupUsers, u => (u as User)._changeSet["Groups"] as IEnumerable<IGroup>),
                        merge: false, resultant: false, strict: true
                    );
                }
                Progress.Report(progressHdlr, 70, 100);

                var roleUsers = users.Where(u => u._changeSet.ContainsKey("Roles"));
                if (roleUsers.Count() > 0)
                {
                    SetUsers2Roles(parent,
                        new RelMap<IUser, IRole>(roleUsers, u => (u as User)._changeSet["Roles"] as IEnumerable<IRole>),
                        merge: false, resultant: false, strict: true
                    );
                }
                Progress.Report(progressHdlr, 75, 100);

                var deptUsers = users.Where(u => u._changeSet.ContainsKey("Departments"));
                if (deptUsers.Count() > 0)
                {
                    SetUsers2Departments(parent,
                        new RelMap<IUser, string>(deptUsers, u => (u as User)._changeSet["Departments"] as IEnumerable<string>),
                        merge: false, resultant: false, strict: true
                    );
                }
                Progress.Report(progressHdlr, recordsToTuplesOperWeightPct, 100);

                // Continue with quotas & counters.  Note these are needed to complete
                var qtaUsers = users.Where(u => u._changeSet.ContainsKey("Quotas"));
                if (qtaUsers.Count() > 0)
                {
                    // Quotas take 80 to 90: quota progress 50 reports 85.
                    SetUsers2Quotas(parent,
                        new RelMap<IUser, Quota>(qtaUsers, u => (u as User)._changeSet["Quotas"] as IEnumerable<Quota>),
                        merge: false, resultant: false, strict: true,
                        combinedProgressHdlr: new ProgressReport(percentComplete => Progress.Report(progressHdlr, (percentComplete * 10) / 100 + recordsToTuplesOperWeightPct, 100))
                    );
                }

                var ctrUsers = users.Where(u => u._changeSet.ContainsKey("Counters"));
                if (ctrUsers.Count() > 0)
                {
                    // Counters take 90 to 100: counter progress 50 reports 95.
                    SetUsers2Counters(parent,
                        new RelMap<IUser, Counter>(ctrUsers, u => (u as User)._changeSet["Counters"] as IEnumerable<Counter>),
                        merge: false, resultant: false, strict: true,
                        combinedProgressHdlr: new ProgressReport(percentComplete => Progress.Report(progressHdlr, (percentComplete * 10) / 100 + 90, 100))
                    );
                }

                // Finally blow the collection: user's state changed (complete)
                users.ForEach(u => { u._changeSet.Values.OfType<IDisposable>().Dispose(false);
                    // Disposable pending values are released and the change set dropped, which
                    // ends the work unit for each user.
                    u._changeSet = null;
                });
                Progress.Report(progressHdlr, 100, 100);
            }
        }

        private bool ChangeCollected(string prop, object val)
        {
            // Returns false when no work unit is open, so the caller writes through; otherwise the
            // value replaces any earlier pending one under the same name.
            lock (this) if (_changeSet == null) return false; else _changeSet[prop] = val; return true;
        }

        private bool TryGetChange<T>(string prop, out T result)
        {
            // The cast to T throws if the pending value has another type.
            lock (this)
            {
                object ret = null;
                if ((_changeSet == null) || (!_changeSet.TryGetValue(prop, out ret))) { result = default(T); return false; }
                result = (T)ret;
            }
            return true;
        }

        /// <summary>
        /// Opening a work unit twice keeps the first change set and its pending values.
        /// </summary>
        public void Begin() { lock (this) { if (_changeSet != null) return; _changeSet = new RecordChanges(); } }

        /// <summary>
        /// Does nothing without an open work unit; the write runs under this instance's lock.
        /// </summary>
        public void Complete(ProgressReport progress) { lock (this) { if (_changeSet == null) return; CompleteAggregateWorkUnit(_project, new[] { this }, progress); } }

        #region IComparable
        /// <summary>
        /// Orders by id class and then by id; for other objects it falls back to comparing hash
        /// codes, so obj must not be null.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IUser)
            {
                var that = obj as IUser;
                if (this.IdClass != that.IdClass)
                    return (this.IdClass.CompareTo(that.IdClass));
                return Id.CompareTo(that.Id);
            }
            return GetHashCode().CompareTo(obj.GetHashCode());
        }

        #endregion \\ IComparable -----------------------

        #region IDisposable
        /// <summary>
        /// Each field is nulled after release, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (_users != null) _users.Dispose(); _users = null;
                if (_departments != null) _departments.Dispose(); _departments = null;
                if (_quotas != null) _quotas.Dispose(); _quotas = null;
                if (_counters != null) _counters.Dispose(); _counters = null;
                if (_project != null) _project.Detach(); _project = null;
            }
        }
        #endregion \\ IDisposable


        #region IEquatable methods
        /// <summary>
        /// Users are equal when Id and IdClass match, and both getters return pending values during
        /// a work unit.
        /// </summary>
        public bool Equals(IPrincipal other)
        {
            if (other == null || !(other is IUser)) return false;
            IUser that = other as IUser;
            return (that.Id == this.Id && that.IdClass == this.IdClass);
        }

        public bool Equals(IUser other)
        {
            return Equals((IPrincipal)other);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not an IPrincipal, including null, is unequal.
            if (obj == null || !(obj is IPrincipal)) return false;
            return Equals(obj as IPrincipal);
        }

        public override int GetHashCode()
        {
            // Packs the stored id into the upper bits and the class into the lower ones: id 5 and
            // class 2 give 5*65536+2 = 327682.
            return (this._userId << 16) | _userIdClass;
        }
        #endregion \\ GetHashCode & Equality ------------------
    }
}
