/*
 * Keeps one shared instance per user, group and role, keyed by id and id class, and builds maps
 * from users to groups, roles, counters and quotas by reading whole tables in the project's
 * current transaction. Each CacheUsers2* method fills its map only once, because a non-empty map
 * makes later calls return at once. While reading rows, each method reuses any entity already held
 * in the dictionaries and otherwise builds a read-only one from the row, handing it this cache.
 * Entities reached through different relations are therefore the same objects. Progress goes to an
 * optional handler and ends at 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Tables;
using MidaTra.RoleManagerTool.Data.Utils;
using ROUser = MidaTra.RoleManagerTool.Data.Implementation.ReadOnly.ReadOnlyUser;
using ROGroup = MidaTra.RoleManagerTool.Data.Implementation.ReadOnly.ReadOnlyGroup;
using RORole = MidaTra.RoleManagerTool.Data.Implementation.ReadOnly.ReadOnlyRole;

namespace MidaTra.RoleManagerTool.Data.Implementation
{
	class EntityCache : IDisposable
	{
		/// <summary>
		/// Keys are (Id, IdClass) tuples. Tuple compares by value, so a new tuple with the same two
		/// numbers finds the existing entry.
		/// </summary>
		public Dictionary<Tuple<int, eIdClass>, IUser> users = new Dictionary<Tuple<int, eIdClass>, IUser>();
		public Dictionary<Tuple<int, eIdClass>, IGroup> groups = new Dictionary<Tuple<int, eIdClass>, IGroup>();
		public Dictionary<Tuple<int, eIdClass>, IRole> roles = new Dictionary<Tuple<int, eIdClass>, IRole>();

		/// <summary>
		/// Relation maps are filled by the matching CacheUsers2* method and tested with Empty to
		/// skip reloading.
		/// </summary>
		public RelMap<IUser, Counter> user2counter = new RelMap<IUser, Counter>();
		public RelMap<IUser, Quota> user2quota = new RelMap<IUser, Quota>();

		public RelMap<IUser, IRole> user2role = new RelMap<IUser, IRole>();
		public RelMap<IUser, IGroup> user2group = new RelMap<IUser, IGroup>();

		public RelMap<IUser, string> user2department = new RelMap<IUser, string>();

		public IUser Cache(IUser u)
		{
			// Assigning through the indexer replaces any entity already stored under the same key,
			// so the last one cached wins. The argument is returned so loaders can cache and use
			// it in one expression.
			users[new Tuple<int, eIdClass>(u.Id, u.IdClass)] = u;
			return u;
		}

		public IGroup Cache(IGroup g)
		{
			groups[new Tuple<int, eIdClass>(g.Id, g.IdClass)] = g;
			return g;
		}

		public IRole Cache(IRole r)
		{
			roles[new Tuple<int, eIdClass>(r.Id, r.IdClass)] = r;
			return r;
		}

		public IEnumerable<IUser> Cache(IEnumerable<IUser> users)
		{
			// The same sequence is handed back after each element has been stored, letting callers
			// cache and return in one step.
			Utilities.ForEach(users, u => Cache(u), false);
			return users;
		}

		public IEnumerable<IGroup> Cache(IEnumerable<IGroup> groups)
		{
			Utilities.ForEach(groups, g => Cache(g), false);
			return groups;
		}

		public IEnumerable<IRole> Cache(IEnumerable<IRole> roles)
		{
			Utilities.ForEach(roles, r => Cache(r), false);
			return roles;
		}

		public void CacheUsers2Groups(Project project, ProgressReport progHdlr = null)
		{
			// A table with no rows leaves the map empty, so such a call reads the table again the
			// next time.
			if (!user2group.Empty)
				return;

			using(var MembershipsUserTbl = new MembershipsUserTable(project.CurrentTransaction))
			{
				int userIdOrdinal = -1, userIdClassOrdinal= -1, groupIdOrdinal = -1, groupIdClassOrdinal = -1;
				int[] userOrds=null, groupOrds=null;
				var records = MembershipsUserTbl.GetRelated(null, null, null, null);
				// ToList runs the whole projection here, inside the using block while the table is
				// still open, before progress 80 is reported.
				var user2groupRels = records.Select(r=>{
					// The ordinals start at -1, so column positions are looked up from the first
					// row only and reused for every later row.
					if (userIdOrdinal < 0)
					{
						userIdOrdinal = r.GetOrdinal(UsersTable.Schema.UserId);
						userIdClassOrdinal = r.GetOrdinal(UsersTable.Schema.UserIdClass);
						groupIdOrdinal = r.GetOrdinal(GroupsTable.Schema.GroupId);
						groupIdClassOrdinal = r.GetOrdinal(GroupsTable.Schema.GroupIdClass);
						userOrds = ROUser.InitOrdinals(r);
						groupOrds = ROGroup.InitOrdinals(r);
					}
					IUser user = null;
					var userKey = new Tuple<int, eIdClass>(r.GetInt32(userIdOrdinal), (eIdClass)r.GetByte(userIdClassOrdinal));
					// The row builds a new user only when no user with this key is cached;
					// otherwise the existing instance is paired.
					if (!users.TryGetValue(userKey, out user))
						user = Cache(new ROUser(project, r, userOrds, this));
					IGroup group = null;
					var groupKey = new Tuple<int, eIdClass>(r.GetInt32(groupIdOrdinal), (eIdClass)r.GetByte(groupIdClassOrdinal));
					if (!groups.TryGetValue(groupKey, out group))
						group = Cache(new ROGroup(project, r, groupOrds, this));
					return new Tuple<IUser, IGroup>(user, group);
				}).ToList();

				// This loader reports no per-row progress: it jumps to 80 once all rows are read,
				// then to 100 after the map is filled.
				Progress.Report(progHdlr, 80, 100);

				user2group.Add(user2groupRels);
				Progress.Report(progHdlr, 100, 100);
			}
		}

		public void CacheUsers2Roles(Project project, ProgressReport progHdlr = null)
		{
			// The same once-only guard as for groups applies, here keyed on the role map.
			if (!user2role.Empty)
				return;
			using(var AssignmentsUserTbl = new AssignmentsUserTable(project.CurrentTransaction))
			{
				int userIdOrdinal = -1, userIdClassOrdinal = -1, roleIdOrdinal = -1, roleIdClassOrdinal = -1;
				int[] userOrds = null, roleOrds = null;
				var records = AssignmentsUserTbl.GetRelated(null, null, null, null);
				var user2roleRels = records.Select(r=>{
					if (userIdOrdinal < 0)
					{
						userIdOrdinal = r.GetOrdinal(UsersTable.Schema.UserId);
						userIdClassOrdinal = r.GetOrdinal(UsersTable.Schema.UserIdClass);
						roleIdOrdinal = r.GetOrdinal(RolesTable.Schema.RoleId);
						roleIdClassOrdinal = r.GetOrdinal(RolesTable.Schema.RoleIdClass);
						userOrds = ROUser.InitOrdinals(r);
						roleOrds = RORole.InitOrdinals(r);
					}
					IUser user = null;
					var userKey = new Tuple<int, eIdClass>(r.GetInt32(userIdOrdinal), (eIdClass)r.GetByte(userIdClassOrdinal));
					if (!users.TryGetValue(userKey, out user))
						user = Cache(new ROUser(project, r, userOrds, this));
					IRole role = null;
					var roleKey = new Tuple<int, eIdClass>(r.GetInt32(roleIdOrdinal), (eIdClass)r.GetByte(roleIdClassOrdinal));
					if (!roles.TryGetValue(roleKey, out role))
						role = Cache(new RORole(project, r, roleOrds, this));
					return new Tuple<IUser, IRole>(user, role);
				}).ToList();

				Progress.Report(progHdlr, 80, 100);
				user2role.Add(user2roleRels);
				Progress.Report(progHdlr, 100, 100);
			}
		}

		public void CacheUsers2Counters(Project project, ProgressReport progHdlr = null)
		{
			if (!user2counter.Empty)
				return;

			using(var CountersTbl = new CountersTable(project.CurrentTransaction))
			{
				int userIdOrdinal = -1, userIdClassOrdinal = -1, ctrTypeOrdinal = -1, ctrSizeOrdinal = -1, ctrValueOrdinal = -1;
				int[] userOrds=null;

				var records = CountersTbl.GetRelated(null, null, null, null);
				// The row count is the divisor for per-row progress. With zero rows the projection
				// never runs, so no division happens.
				int recCount = records.RecordCount();

				int count = 0;
				// Per-row reports go into the 0–80 slice of the caller's handler, and the final
				// 100 is reported on the full handler.
				var recordsProgress = Progress.AportionRange(progHdlr, 0, 80);

				var user2countRels = records.Select(r=>{
					if (userIdOrdinal < 0)
					{
						userIdOrdinal = r.GetOrdinal(UsersTable.Schema.UserId);
						userIdClassOrdinal = r.GetOrdinal(UsersTable.Schema.UserIdClass);
						ctrTypeOrdinal = r.GetOrdinal(CountersTable.Schema.Type);
						ctrSizeOrdinal = r.GetOrdinal(CountersTable.Schema.PageSize);
						ctrValueOrdinal = r.GetOrdinal(CountersTable.Schema.Value);
						userOrds = ROUser.InitOrdinals(r);
					}
					IUser user = null;
					var userKey = new Tuple<int, eIdClass>(r.GetInt32(userIdOrdinal), (eIdClass)r.GetByte(userIdClassOrdinal));
					if (!users.TryGetValue(userKey, out user))
						user = Cache(new ROUser(project, r, userOrds, this));
					// Type and page size are stored as integers and cast straight to their enum
					// types.
					var counter = new Counter { type = (Counter.Type)r.GetInt32(ctrTypeOrdinal), pageSize = (Counter.PageSize)r.GetInt32(ctrSizeOrdinal), value = r.GetInt32(ctrValueOrdinal) };
					// Worked example: with recCount 4, the rows report 25, 50, 75 and 100 in the
					// sub-range, which maps onto 0–80 overall.
					Progress.Report(recordsProgress, ++count * 100 / recCount, 100);
					return new Tuple<IUser, Counter>(user, counter);
				}).ToList();

				user2counter.Add(user2countRels);
				Progress.Report(progHdlr, 100, 100);
			}
		}

		public void CacheUsers2Quotas(Project project, ProgressReport progHdlr = null)
		{
			if (!user2quota.Empty)
				return;

			using (var QuotasTbl = new QuotasTable(project.CurrentTransaction))
			{
				int userIdOrdinal = -1, userIdClassOrdinal = -1, quotaTypeOrd = -1, quotaDfltOrd = -1, quotaCurrOrd = -1, quotaSettingOrd = -1;
				int[] userOrds = null;
				var records = QuotasTbl.GetRelated(null, null, null, null);
				var user2quotaRels = records.Select(r=>{
					if (userIdOrdinal < 0)
					{
						userIdOrdinal = r.GetOrdinal(UsersTable.Schema.UserId);
						userIdClassOrdinal = r.GetOrdinal(UsersTable.Schema.UserIdClass);
						quotaTypeOrd = r.GetOrdinal(QuotasTable.Schema.Type);
						quotaDfltOrd = r.GetOrdinal(QuotasTable.Schema.Default);
						quotaCurrOrd = r.GetOrdinal(QuotasTable.Schema.Current);
						quotaSettingOrd = r.GetOrdinal(QuotasTable.Schema.QuotaSetting);
						userOrds = ROUser.InitOrdinals(r);
					}
					IUser user = null;
					var userKey = new Tuple<int, eIdClass>(r.GetInt32(userIdOrdinal), (eIdClass)r.GetByte(userIdClassOrdinal));
					if (!users.TryGetValue(userKey, out user))
						user = Cache(new ROUser(project, r, userOrds, this));
					// The quota type is read as text and parsed into Quota.Type; default and
					// current values are doubles, and the setting is a boolean.
					var quota = new Quota { type = Utilities.Parse<Quota.Type>(r.GetString(quotaTypeOrd), null), dflt = r.GetDouble(quotaDfltOrd), current = r.GetDouble(quotaCurrOrd), quotaSetting = r.GetBoolean(quotaSettingOrd) };
					return new Tuple<IUser, Quota>(user, quota);
				}).ToList();

				Progress.Report(progHdlr, 80, 100);

				// Pairs are added only after every row has been read, so the map stays empty if
				// reading throws partway.
				user2quota.Add(user2quotaRels);
				Progress.Report(progHdlr, 100, 100);
			}
		}

		/// <summary>
		/// Sets the listed fields to null; calling a Cache method on this object afterwards
		/// dereferences null.
		/// </summary>
		public void Dispose()
		{
			users = null;
			groups = null;
			roles = null;
			user2counter = null;
			user2quota = null;
			user2role = null;
			user2department = null;
		}
	}
}
