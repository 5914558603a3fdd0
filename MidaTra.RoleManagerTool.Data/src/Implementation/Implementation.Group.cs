/*
 * Wraps one group row, keyed by the pair of group id and id class, and reads or writes its fields
 * through tables bound to the owning project's current transaction. The static factories query the
 * groups, membership and assignment tables and turn each row into a `Group` (or a `ReadOnlyGroup`
 * when read-only loading is asked for). Instance members call `RenewTables` first so their tables
 * follow the project's transaction. Parent, child, user and role links are changed by working out
 * which entries to add and which to remove. Building a `Group` calls `parent.Attach()` and
 * `Dispose` calls `Detach()`, so each instance must be disposed to keep that pairing.
 */
namespace MidaTra.RoleManagerTool.Data.Implementation {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	
	using MidaTra.RoleManagerTool.Data.Implementation.ReadOnly;
	using MidaTra.RoleManagerTool.Data.Tables;
	using MidaTra.RoleManagerTool.Data.Utils;
	
	/// <summary>
	/// Live group entity: every property read goes back to the tables, so values always reflect the
	/// current transaction.
	/// </summary>
	internal class Group: IGroup {
		/// <summary>
		/// Set by the constructor and cleared by Dispose; also the lock object for CreateGroup.
		/// </summary>
		private Project _parent; 
		/// <summary>
		/// Columns whose values CreateGroup passes through parent.Encrypt after making a row; holds
		/// the name column from the roles table schema, and a new array is built on each read.
		/// </summary>
		internal static IEnumerable<string> EncryptedFields { get { return new[] { RolesTable.Schema.Name }; } }

		#region State
		/// <summary>
		/// Both tables are replaced by RenewTables whenever the project's transaction changes, and
		/// disposed by Dispose.
		/// </summary>
		private GroupsTable _groups; /* WorkUnit Scoped */
		private MembershipsGroupTable _groupMemberships; /* WorkUnit Scoped */
		private int _groupId;
		/// <summary>
		/// Kept as int, although rows store the class as a byte.
		/// </summary>
		private int _groupIdClass;
		/// <summary>
		/// The transaction the two tables were built on; RenewTables compares it with the project's
		/// current one.
		/// </summary>
		private IDbTransaction _trn;
		#endregion

		#region Factory(ies)
		/// <summary>
		/// Returns null when no row has this key; SingleOrDefault runs the query before the using
		/// block disposes the table.
		/// </summary>
		public static IGroup Resolve(Project parent, int id, eIdClass idClass)  {
			using (GroupsTable groups = new GroupsTable(parent.CurrentTransaction))
				return (from r in groups.WhereKeysIn(new[] { new Dictionary<string, int> {{ GroupsTable.Schema.GroupId, id }, { GroupsTable.Schema.GroupIdClass, (int)idClass }}}) select new Group(parent, r.GetInt32(r.GetOrdinal(GroupsTable.Schema.GroupId)), r.GetByte(r.GetOrdinal(GroupsTable.Schema.GroupIdClass)))).SingleOrDefault();
		} 

		/// <summary>
		/// A row matches when its id is in ids and its class is in idClasses, each tested on its
		/// own; ids {1,2} with classes {1} returns whichever of (1,1) and (2,1) exist.
		/// </summary>
		public static IEnumerable<KeyValuePair<Tuple<int, eIdClass>, IGroup>> ResolveAll(Project parent, IEnumerable<int> ids, IEnumerable<eIdClass> idClasses, ProgressReport progress = null) {
			using (var table = new GroupsTable(parent.CurrentTransaction)) {
				var hIds = ids.ToHashSet(false); var hClasses = idClasses.ToHashSet(false);
				// An ordinal of -1 means "not looked up yet"; the first record fills it in and
				// later records reuse it.
				int idOrd = -1, clsOrd = -1, totalKeys = -1, count = -1;
				var file = table.Records.Where(r => hClasses.Contains((eIdClass)r.GetByte(clsOrd >= 0 ? clsOrd : (clsOrd = r.GetOrdinal(GroupsTable.Schema.GroupIdClass)))) && hIds.Contains(r.GetInt32(idOrd >= 0 ? idOrd : (idOrd = r.GetOrdinal(GroupsTable.Schema.GroupId)))));
				// The total counts the requested ids, not the matched rows: with 10 ids and 4
				// matches, reports go 0, 1, 2, 3 out of 10.
				totalKeys = progress != null ? ids.Count() : -1; count = totalKeys;
				// ToHashSet runs the query here, while the table is still open.
				return file
					.Select(r => {
						// With no progress handler totalKeys is -1, and with no ids it is 0;
						// neither sends a report.
						if(totalKeys > 0) Utils.Progress.Report(progress, (totalKeys - count--), totalKeys);
						var group = new Group(
							parent,
							r.GetInt32(idOrd >= 0 ? idOrd : (idOrd = r.GetOrdinal(GroupsTable.Schema.GroupId))),
							r.GetByte(clsOrd >= 0 ? clsOrd : (clsOrd = r.GetOrdinal(GroupsTable.Schema.GroupIdClass)))
						);
						return new KeyValuePair<Tuple<int, eIdClass>, IGroup>(new Tuple<int, eIdClass>(group.Id, group.IdClass), group);
					}).ToHashSet(true);
			}
		}
		
		/// <summary>
		/// Names are compared with the column as stored, without the parent.Decrypt call that the
		/// Name property applies.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, IGroup>> ResolveAll(Project parent, IEnumerable<string> names, ProgressReport progress = null) {
			using (var table = new GroupsTable(parent.CurrentTransaction)) {
				int idOrd = -1, clsOrd = -1, nameOrd = -1, totalKeys = -1, count = -1;
				var hNames = names.ToHashSet(true);
				// As in the id overload, the total is the number of requested names, so the
				// reports need not reach it.
				totalKeys = progress != null ? names.Count() : -1; count = totalKeys;
				return table.Records.Where(r => hNames.Contains(r.GetString(nameOrd >= 0 ? nameOrd : (nameOrd = r.GetOrdinal(GroupsTable.Schema.Name)))))
					.Select(r => {
						if(totalKeys > 0) Utils.Progress.Report(progress, (totalKeys - count--), totalKeys);
						var g = new Group(
							parent,
							r.GetInt32(idOrd >= 0 ? idOrd : (idOrd = r.GetOrdinal(GroupsTable.Schema.GroupId))),
							r.GetByte(clsOrd >= 0 ? clsOrd : (clsOrd = r.GetOrdinal(GroupsTable.Schema.GroupIdClass)))
						);
						return new KeyValuePair<string, IGroup>(r.GetString(nameOrd >= 0 ? nameOrd : (nameOrd = r.GetOrdinal(GroupsTable.Schema.Name))), g);
					}).ToHashSet(true);
			}
		}
		
		/// <summary>
		/// The table is not in a using block: it stays open for the continuation, and the caller
		/// must call monad.dispose when finished.
		/// </summary>
		public static ResolveContinuator<IGroup> ResolveWild(Project parent, string wilcard, bool exclusion, ProgressReport progress = null) {
			var table = new GroupsTable(parent.CurrentTransaction);
			int idOrd = -1, clsOrd = -1, nameOrd = -1;
			var monad = new ResolveContinuator<IGroup>();
			// The lambda reads parent and progress from the enclosing method instead of its p and
			// r arguments; calling it again with another pattern swaps in a new lazy output over
			// the same table.
			monad.continuation = (p, w, e, r) => {
				 var file = table.WhereNameLike(w, e);
				 // With progress, Count() runs the filtered query once in full before the output
				 // is read; reports then go 0 through total-1.
				 int totalKeys = progress != null ? file.Count() : -1; int count = totalKeys;
				 monad.output = file.Select(rec => {
				 	var group = new Group(
						parent,
						rec.GetInt32(idOrd >= 0 ? idOrd : (idOrd = rec.GetOrdinal(GroupsTable.Schema.GroupId))),
						rec.GetByte(clsOrd >= 0 ? clsOrd : (clsOrd = rec.GetOrdinal(GroupsTable.Schema.GroupIdClass)))
					);
					var name = rec.GetString(nameOrd >= 0 ? nameOrd : (nameOrd = rec.GetOrdinal(GroupsTable.Schema.Name)));
					if(totalKeys > 0) Utils.Progress.Report(progress, (totalKeys - count--), totalKeys);
					return new KeyValuePair<string, IGroup>(name, group);
				});
				 return monad;
			};
			monad.dispose = () => { table.Dispose(); };
			// Runs the first continuation at once, so the returned monad already holds a (lazy)
			// output.
			return monad.continuation(parent, wilcard, exclusion, progress);
		}		

		
		/// <summary>
		/// Each group is turned into its composite key, and the table deletes those rows; progress
		/// is passed on to the delete.
		/// </summary>
		public static void Remove(Project parent, IEnumerable<IGroup> toRemove, ProgressReport progress = null) {
			using (GroupsTable groups = new GroupsTable(parent.CurrentTransaction))
				groups.Delete(from g in toRemove select new Dictionary<string, int> { {GroupsTable.Schema.GroupId, g.Id }, {GroupsTable.Schema.GroupIdClass, (int)g.IdClass } }, progress);
		}
		public static IGroup CreateGroup(Project parent, IGroup original, eDeepCopy options) {
			// Locks the project so that creating or cloning rows on one project happens one call
			// at a time.
			lock(parent) {
				using (var groupsTable = new GroupsTable(parent.CurrentTransaction)) {
					// Without an original, no option counts as set, so a new blank group gets no
					// deep copy.
					Func<eDeepCopy, bool> hasOption = o => original != null && (options & o) != 0;
					// Clone copies the original's row and Create makes a new one; either way the
					// wrapper is built with id class 1.
					IGroup group =  new Group(parent, ((original != null) ? groupsTable.Clone(original.Id, (int)original.IdClass) : groupsTable.Create()), 1);
					// For each listed field of the new row, the stored value is run through
					// parent.Encrypt and written back.
					groupsTable.Visit(
						(groupId, groupIdClass, f, v) => {
							string plainText = parent.Encrypt(((string)v), true);
							groupsTable.SetField(groupId, groupIdClass, f, plainText);
						}, 
						null, 
						new Dictionary<string, int> { { GroupsTable.Schema.GroupId, group.Id }, { GroupsTable.Schema.GroupIdClass, (int)group.IdClass } },
						EncryptedFields);

					// Each flag in options is checked on its own, so they can be combined:
					// Assignments copies role assignments, Membership copies group-to-group links,
					// Children copies user memberships.
					if(hasOption(eDeepCopy.Assignments)) using(var assign = new AssignmentsGroupTable(parent.CurrentTransaction))
						assign.CloneRoleAssignments(original.Id, (int)original.IdClass, group.Id, (int)group.IdClass);
					if(hasOption(eDeepCopy.Membership)) using(var memberGroup = new MembershipsGroupTable(parent.CurrentTransaction))
						memberGroup.CloneGroupMemberships(original.Id, (int)original.IdClass, group.Id, (int)group.IdClass);
					if(hasOption(eDeepCopy.Children)) using(var memberUser = new MembershipsUserTable(parent.CurrentTransaction))
						memberUser.CloneGroupMemberships(original.Id, (int)original.IdClass, group.Id, (int)group.IdClass);
					return group;
				}
			}
		}

		public static IEnumerable<IGroup> GetGroups(Project parent, IEnumerable<Dictionary<string, int>> filter = null) {
			using (GroupsTable gTable = new GroupsTable(parent.CurrentTransaction)) {
				// A null filter returns every group row; otherwise only rows whose keys match one
				// of the dictionaries.
				IEnumerable<IDataRecord> collection = (filter == null) ? gTable.Records : gTable.WhereKeysIn(filter);
				// OrderBy uses the Name property, so each group is decrypted for sorting, and each
				// Group built opens its own tables and attaches to the project.
				return (from rec in collection
					select new Group(parent, rec.GetInt32(rec.GetOrdinal(GroupsTable.Schema.GroupId)), rec.GetByte(rec.GetOrdinal(GroupsTable.Schema.GroupIdClass)))
				).OrderBy(g => g.Name);
			}
		}

		public static IEnumerable<IGroup> LoadGroups(Project parent, out int count, IEnumerable<Dictionary<string, int>> filter = null, bool readOnly = false, EntityCache cache = null) {
			// Writable loading gives count -1 and passes the work to GetGroups.
			if(!readOnly) { count = -1; return GetGroups(parent, filter); }
			using (var gTable = new GroupsTable(parent.CurrentTransaction)) {
				IEnumerable<IDataRecord> collection = (filter == null) ? gTable.Records : gTable.WhereKeysIn(filter);
				// RecordCount supplies the total that is returned through count.
				count = collection.RecordCount();
				int[] groupOrds = null;
				// Ordinals are worked out from the first record and then shared by every
				// ReadOnlyGroup after it.
				return collection.Select(r => new ReadOnlyGroup(
					parent, r, (groupOrds = (groupOrds == null) ? ReadOnlyGroup.InitOrdinals(r) : groupOrds), cache
				));
			}
		}
		
		public static IEnumerable<IGroup> GetGroupsOfUser(Project parent, int userId, int userIdClass) {
			using (var members = new MembershipsUserTable(parent.CurrentTransaction)) {
				// Looks up the user's membership rows and wraps the group key of each one.
				IEnumerable<IDataRecord> collection = members.WhereKeysIn(new[] { new Dictionary<string, int> { { MembershipsUserTable.Schema.UserId, userId},  { MembershipsUserTable.Schema.UserIdClass, userIdClass} } });
				return (from rec in collection
					select new Group(parent, rec.GetInt32(rec.GetOrdinal(MembershipsUserTable.Schema.GroupId)), rec.GetByte(rec.GetOrdinal(MembershipsUserTable.Schema.GroupIdClass)))
				).OrderBy(g => g.Name);
			}
		}
		
		public static IEnumerable<IGroup> GetGroupsAssignedToRole(Project parent, int roleId, int roleIdClass) {
			using (var table = new AssignmentsGroupTable(parent.CurrentTransaction)) {
				// Looks up the role's assignment rows and wraps the group key of each one.
				IEnumerable<IDataRecord> collection = table.WhereKeysIn(new[] { new Dictionary<string, int> { { AssignmentsGroupTable.Schema.RoleId, roleId}, { AssignmentsGroupTable.Schema.RoleIdClass, roleIdClass} } });
				return (from rec in collection
					select new Group(parent, rec.GetInt32(rec.GetOrdinal(AssignmentsGroupTable.Schema.GroupId)), rec.GetByte(rec.GetOrdinal(AssignmentsGroupTable.Schema.GroupIdClass)))
				).OrderBy(g => g.Name);
			}
		}

		public static IEnumerable<IGroup> LoadGroupsAssignedToRole(Project parent, int roleId, int roleIdClass, bool readOnly = false) {
			if(!readOnly) return GetGroupsAssignedToRole(parent, roleId, roleIdClass);
			using (var table = new AssignmentsGroupTable(parent.CurrentTransaction)) {
				// The read-only path builds ReadOnlyGroup without shared ordinals or a cache.
				return (from r in table.GetRelated(new string[]{}, null, new[] { new Dictionary<string, object> { { AssignmentsGroupTable.Schema.RoleId, roleId }, { AssignmentsGroupTable.Schema.RoleIdClass, roleIdClass } } })
					select new ReadOnlyGroup(parent, r)
				);
			}
		}
		#endregion
		
		#region CRUD Transient (Model) Operations
		#region Membership
		
		/// <summary>
		/// Removes one user from many groups, with one key record per group.
		/// </summary>
		public static void RemoveUserMembership(Project parent, IEnumerable<IGroup> toRemove, int userId, int userIdClass) {
			using (var table = new MembershipsUserTable(parent.CurrentTransaction)) {
				table.RemoveRecords(from g in toRemove select new MembershipsUserTable.RawKeys { groupId = g.Id, groupIdClass = (int)g.IdClass, userId = userId, userIdClass = userIdClass });
			}
		}
		
		/// <summary>
		/// Removes many users from one group, with one key record per user.
		/// </summary>
		public static void RemoveUserMembership(Project parent, IEnumerable<IUser> toRemove, int groupId, int groupIdClass) {
			using (var table = new MembershipsUserTable(parent.CurrentTransaction)) {
				table.RemoveRecords(from u in toRemove select new MembershipsUserTable.RawKeys { groupId = groupId, groupIdClass = groupIdClass, userId = u.Id, userIdClass = (int)u.IdClass });
			}
		}				
		
		/// <summary>
		/// Adds one user to many groups in one batch insert.
		/// </summary>
		public static void AddUserMembership(Project parent, IEnumerable<IGroup> toAdd, int userId, int userIdClass) {
			using (var table = new MembershipsUserTable(parent.CurrentTransaction)) {
				table.InsertRecords(from g in toAdd select new MembershipsUserTable.RawKeys { groupId = g.Id, groupIdClass = (int)g.IdClass, userId = userId, userIdClass = userIdClass });
			}
		}
		
		/// <summary>
		/// Adds many users to one group in one batch insert.
		/// </summary>
		public static void AddUserMembership(Project parent, IEnumerable<IUser> toAdd, int groupId, int groupIdClass) {
			using (var table = new MembershipsUserTable(parent.CurrentTransaction)) {
				table.InsertRecords(from u in toAdd select new MembershipsUserTable.RawKeys { groupId = groupId, groupIdClass = groupIdClass, userId = u.Id, userIdClass = (int)u.IdClass });
			}
		}
		
		
		/// <summary>
		/// The group passed by key is the parent; each group in toRemove is a child whose link is
		/// deleted, one call per child.
		/// </summary>
		public static void RemoveGroupMembership(Project parent, IEnumerable<IGroup> toRemove, int groupId, int groupIdClass) {
			using (var table = new MembershipsGroupTable(parent.CurrentTransaction)) {
				foreach(var g in toRemove)
					table.RemoveRecords(new Dictionary<string, int> { {MembershipsGroupTable.Schema.ParentGroupId, groupId}, {MembershipsGroupTable.Schema.ParentGroupIdClass, groupIdClass}, {MembershipsGroupTable.Schema.ChildGroupId, g.Id}, {MembershipsGroupTable.Schema.ChildGroupIdClass, (int)g.IdClass} }, true);
			}
		}
		
		/// <summary>
		/// InsertRecord takes the child key first and the parent key second, the same order the
		/// Groups setter uses.
		/// </summary>
		public static void AddGroupMembership(Project parent, IEnumerable<IGroup> toAdd, int groupId, int groupIdClass) {
			using (var table = new MembershipsGroupTable(parent.CurrentTransaction)) {
				foreach(var g in toAdd)
					table.InsertRecord(g.Id, (int)g.IdClass, groupId, groupIdClass);
			}
		}
		#endregion
		
		/// <summary>
		/// Complete only reports 100%, so this sends a full progress report once per group.
		/// </summary>
		public static void CompleteAggregateWorkUnit(Project parent, IEnumerable<Group> groups, ProgressReport progressHdlr = null) {
			groups.ForEach(g => g.Complete(progressHdlr), false);
		}
		#endregion
		
		#region ORDINALS
		public static int GetOrdinalByName(Project parent, string name, bool ascending) {
			using (var groups = new GroupsTable(parent.CurrentTransaction))
				return groups.GetOrdinalByName(name, ascending);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// RenewTables has to be forced because _trn was just set to the current transaction, and
		/// the tables would never be created otherwise.
		/// </summary>
		public Group(Project parent, int groupId, int groupIdClass) {
			_groupId = groupId;
			_groupIdClass = groupIdClass;
			_parent = parent;
			_trn = parent.CurrentTransaction;
			bool force = true; RenewTables(force);
			parent.Attach();
		}
		
		#endregion
		
		/// <summary>
		/// Without force, the tables are rebuilt only when the project has moved to another
		/// transaction; the old tables are disposed before they are replaced.
		/// </summary>
		private void RenewTables(bool force = false) {
			if(force || !_trn.Equals(_parent.CurrentTransaction)) {
				_trn = _parent.CurrentTransaction;
				if(_groups != null) _groups.Dispose();
				_groups = new GroupsTable(_trn);

				if(_groupMemberships != null) _groupMemberships.Dispose();
				_groupMemberships = new MembershipsGroupTable(_trn);
			}
		}
				
		
		#region IGroup Members
		/// <summary>
		/// Returns the first parent row's group and nothing more; with no parent row it returns an
		/// empty array.
		/// </summary>
		public IEnumerable<IGroup> Groups { // Presently returns max. ONE
			get {
				RenewTables();
				IEnumerable<IDataRecord> records = _groupMemberships.GetParents(_groupId, _groupIdClass);
				foreach(IDataRecord rec in records) {
					return new[] {new Group(
						_parent, 
						rec.GetInt32(rec.GetOrdinal(MembershipsGroupTable.Schema.ParentGroupId)), 
						rec.GetByte(rec.GetOrdinal(MembershipsGroupTable.Schema.ParentGroupIdClass))
						)};
				}
				return new IGroup[] {};
			}
			set {
				RenewTables(); /* "set" is really a PUSH operation and then an update, so we are correct to use IN CONTEXT values for keys */
				// More than one parent is refused before any row is changed.
				if(value.Count() > 1) throw new NotSupportedException("Presently Groups can only have a single parent or no parent");
				IGroup newParent = value.FirstOrDefault(); 
				if(newParent != null) {
					// When a parent link already exists it is changed; otherwise a new link is
					// inserted.
					if(Groups.Count() > 0) _groupMemberships.ChangeParent(_groupId, _groupIdClass, newParent.Id, (int)newParent.IdClass);
					else _groupMemberships.InsertRecord(_groupId, _groupIdClass, newParent.Id, (int)newParent.IdClass); /* repair record, which also can be considered a CHANGE_CAUSE*/
				} else _groupMemberships.RemoveRecords(new Dictionary<string, int> { {MembershipsGroupTable.Schema.ChildGroupId, _groupId}, {MembershipsGroupTable.Schema.ChildGroupIdClass, _groupIdClass} }, false);
			}
		}

		public IEnumerable<IGroup> ChildGroups {
			get { RenewTables();
				// Lazy: the children are read when the result is enumerated, and each element is a
				// new Group.
				return _groupMemberships.GetChildren(_groupId, _groupIdClass).Select(r => new Group(
						_parent, 
						r.GetInt32(r.GetOrdinal(MembershipsGroupTable.Schema.ChildGroupId)), 
						r.GetByte(r.GetOrdinal(MembershipsGroupTable.Schema.ChildGroupIdClass))
					)
				);
			}
			set {
				if(value == null) throw new ArgumentNullException("value cannot be null");
				if(value.Where(g => g == null).Count() > 0) throw new ArgumentNullException("One of the groups is null");
				RenewTables(); 
				// Groups count as equal when id and class match, whatever object holds them.
				var equator = new LambdaEqualityComparer<IGroup> (
					(l, r) => (l.Id == r.Id && l.IdClass == r.IdClass) /* ? Presently any structure can be "moved" everywhere as long as it exists */
				);
				// The current children are compared with the requested ones: with {A,B} now and
				// {B,C} requested, A is removed and C is added.
				IEnumerable<IGroup> currentUsers = ChildGroups, toAdd = value.Except(currentUsers, equator), toRemove = currentUsers.Except(value, equator);
				RemoveGroupMembership(_parent, toRemove, _groupId, _groupIdClass);
				AddGroupMembership(_parent, toAdd, _groupId, _groupIdClass); 
			}
		}
		
		public IEnumerable<IUser> Users {
			get { 
				RenewTables();
				int foundInPrimaryTable = -1; /* we don't need the next one*/
				// The count from the out argument is not used here; GetPagedUsers passes it on.
				return User.GetUsersOfGroup(_parent, _groupId, _groupIdClass, out foundInPrimaryTable); 
			}
			set {
				if(value == null) throw new ArgumentNullException("value cannot be null");
				if(value.Where(u => u == null).Count() > 0) throw new ArgumentNullException("One of the users is null");
				RenewTables();
				var groups = new Group[] {this};
				// Starts from an empty map over all of the project's users and this group, then
				// adds the requested users, and the project applies the result.
				IRelMap<IUser, IGroup> diff = this.Project.GetEmptyMap<IUser, IGroup>(this.Project.Users, groups);
				diff.Add(value, groups);
				this.Project.SetUsers2Groups(diff, false, false, true);
			}
		}

		IPagedEnumerable<IGroup> IGroup.GetPagedGroups(int pageSize, bool parent) {
			RenewTables();
			// Pages through the parent (at most one) or the children, passing -1 where
			// GetPagedUsers passes the count from GetUsersOfGroup.
			return new PagedEnumerable<IGroup>(parent ? Groups : ChildGroups, pageSize, -1); 
		}

		IPagedEnumerable<IUser> IGroup.GetPagedUsers(int pageSize) {
			RenewTables();
			int foundInPrimaryTable = -1;
			IEnumerable<IUser> users = User.GetUsersOfGroup(_parent, _groupId, _groupIdClass, out foundInPrimaryTable); 
			return new PagedEnumerable<IUser>(users, pageSize, foundInPrimaryTable);
		}

		public int GetUserOrdinalByName(string name, bool ascending = true) {
			using(var members = new MembershipsUserTable(_parent.CurrentTransaction))
				return members.GetUserOrdinalByName(_groupId, _groupIdClass, name, ascending);
		}

		public int GetUserOrdinalByID(int userId, bool ascending = true) {
			using(var members = new MembershipsUserTable(_parent.CurrentTransaction))
				return members.GetUserOrdinalByID(_groupId, _groupIdClass, userId, ascending);
		}

		public int Id {
			get { return _groupId; }
			set {
				// Moves the row to the new id under class 2, then updates the local key: group
				// (7,1) with Id set to 9 becomes (9,2).
				_groups.ChangeKey(_groupId, _groupIdClass, /*NEW*/value, /*Presently only permitted = */2);
				_groupId = value;
				_groupIdClass = 2; 
			}
		}

		public eIdClass IdClass { get { return (eIdClass)_groupIdClass; } }

		public string Name {
			// The stored name is encrypted; it is decrypted on read with the same flag used to
			// encrypt it on write.
			get { RenewTables(); return _parent.Decrypt(_groups.GetField<string>(_groupId, _groupIdClass, GroupsTable.Schema.Name), true); }
			set {
				if(value == null) throw new ArgumentNullException("value");
				// Rejects null, values that Utilities.IsNothing treats as empty, and any value
				// containing a NUL character.
				if(Utilities.IsNothing(value)) throw new ArgumentException("value");
				if(value.Contains('\0')) throw new ArgumentException("Invalid characters (ASCII 0)", "value");
				RenewTables(); _groups.SetField<string>(_groupId, _groupIdClass, GroupsTable.Schema.Name, _parent.Encrypt(value, true));
			}
		}
		
		public bool IsBuiltIn { get { RenewTables(); return _groups.GetField<bool>(_groupId, _groupIdClass, GroupsTable.Schema.BuiltIn); } }
		public IProject Project { get { return _parent; } }
		
		public IEnumerable<IRole> Roles {
			get { RenewTables(); return Role.GetRolesOfGroup(_parent, _groupId, _groupIdClass); }
			set {
				if(value == null) throw new ArgumentNullException("value cannot be null");
				if(value.Where(r => r == null).Count() > 0) throw new ArgumentNullException("One of the Roles is null");
				RenewTables();
				var equator = new LambdaEqualityComparer<IRole> (
					(l, r) => (l.Id == r.Id && l.IdClass == r.IdClass)
				);
				// The same add/remove comparison as ChildGroups, applied through Role's unassign
				// and assign calls.
				IEnumerable<IRole> currentRoles = Roles, toAdd = value.Except(currentRoles, equator), toRemove = currentRoles.Except(value, equator);
				Role.UnassignGroup(_parent, toRemove, _groupId, _groupIdClass);
				Role.AssignGroup(_parent, toAdd, _groupId, _groupIdClass);
			}
		}		
		IPagedEnumerable<IRole> IPrincipal.GetPagedRoles(int pageSize) {
			RenewTables(); return new PagedEnumerable<IRole>(Roles, pageSize, -1); 
		}
		
		/// <summary>
		/// Does nothing; changes go straight to the current transaction.
		/// </summary>
		public void Begin() {
		}

		public void Complete(ProgressReport progress) {
			Utils.Progress.Report(progress, 100, 100);
		}
		
		/// <summary>
		/// Groups sort by class, then by id, so (3,1) comes before (2,2); objects that are not
		/// groups are compared by hash code.
		/// </summary>
		public int CompareTo(object obj) {
            if(obj is IGroup) { IGroup o = obj as IGroup;
                if (IdClass != o.IdClass) return IdClass.CompareTo(o.IdClass);
                return Id.CompareTo(o.Id);
            } return GetHashCode().CompareTo(obj.GetHashCode());
        }

        /// <summary>
        /// Each field is cleared after it is disposed, so a second call finds nulls and does
        /// nothing further; Detach balances the constructor's Attach.
        /// </summary>
        public void Dispose() { lock(this) {
        	if(_groups != null) _groups.Dispose(); _groups = null;
        	if(_groupMemberships != null) _groupMemberships.Dispose(); _groupMemberships = null;
            if(_parent != null) _parent.Detach(); _parent = null;
        }}

        /// <summary>
        /// Any IGroup implementation with the same id and class counts as equal, ReadOnlyGroup
        /// included.
        /// </summary>
        public bool Equals(IPrincipal other) {
            if (other == null || !(other is IGroup)) return false;
		    var that =  other as IGroup;
		    return that.Id == Id && that.IdClass == IdClass;
        }

        public bool Equals(IGroup other) {
            return Equals((IPrincipal)other);
        }
        

        /// <summary>
        /// Puts the id in the high bits and the class in the low bits: id 5, class 2 gives 327682;
        /// equal keys always give equal hashes.
        /// </summary>
        public override int GetHashCode() {
            return (_groupId << 16) | _groupIdClass;
        }

        public override bool Equals(Object obj) {
            if (obj == null || !(obj is IGroup)) return false;
            return Equals(obj as IGroup);
        }
        #endregion
	}
}
