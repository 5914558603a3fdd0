/*
 * Presents one Groups row as an IGroup that can be read but not changed: every setter and the
 * unit-of-work methods call ThrowError. The constructor copies all column values of the record and
 * finds each field through an ordinal array. InitOrdinals builds that array, and it can be shared
 * across records from the same reader. Related groups, users and roles are fetched again on each
 * property access within the project's current transaction. Group links come from
 * MembershipsGroupTable and are turned into full rows by FromLinks, users come from the shared
 * EntityCache, and roles come from Role.LoadRolesOfGroup. Equality and ordering depend only on the
 * Id and IdClass pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace MidaTra.RoleManagerTool.Data.Implementation.ReadOnly {
    using Tables;

    internal class ReadOnlyGroup : ReadOnlyEntity, IGroup {
        private enum Fields {
            Id = 0,
            IdClass = 1,
            Name = 2,
            IsBuiltIn = 3
        }

        /// <summary>
        /// Indexed by Fields. ords[(int)Fields.Name], for example, holds the column position of
        /// GroupsTable.Schema.Name inside _values.
        /// </summary>
        private readonly int[] _ords; // The ordinal positions for values stored in _values

        // Calling this as a static creates a cache for the fields that is usable across recs.
        public static int[] InitOrdinals(IDataRecord r) {
            // One slot per Fields member, in enum order.
            int[] ords = new int[Enum.GetNames(typeof(Fields)).Length];

            ords[(int)Fields.Id] = r.GetOrdinal(Data.Tables.GroupsTable.Schema.GroupId);
            ords[(int)Fields.IdClass] = r.GetOrdinal(Data.Tables.GroupsTable.Schema.GroupIdClass);
            ords[(int)Fields.Name] = r.GetOrdinal(Data.Tables.GroupsTable.Schema.Name);
            ords[(int)Fields.IsBuiltIn] = r.GetOrdinal(Data.Tables.GroupsTable.Schema.BuiltIn);

            return ords;
        }

        public ReadOnlyGroup(Project project, IDataRecord r, int[] ords = null, EntityCache cache = null) {
            // Values are copied out at construction, so the group stays readable after the reader
            // moves to another row.
            _values = new object[r.FieldCount];
            r.GetValues(_values);
            _project = project;
            _cache = cache;

            // Without a shared array, the ordinals are looked up again from this record for every
            // instance.
            _ords = ords ?? InitOrdinals(r);
        }

        // The membership rows hold only the keys; the groups are read from the Groups table.
        private IEnumerable<IGroup> FromLinks(IEnumerable<IDataRecord> links, string id, string idClass) {
            // Builds one GroupId and GroupIdClass key per link row from the columns the caller
            // names, and fully reads the links with ToList. Each matching Groups row then becomes
            // a new ReadOnlyGroup that shares this cache.
            using (var gtbl = new GroupsTable(_project.CurrentTransaction)) {
                return gtbl.WhereKeysIn(links.Select(r => new Dictionary<string, int> {
                    { GroupsTable.Schema.GroupId, r.GetInt32(r.GetOrdinal(id)) },
                    { GroupsTable.Schema.GroupIdClass, r.GetByte(r.GetOrdinal(idClass)) } }).ToList())
                    .Select(r => new ReadOnlyGroup(_project, r, null, _cache));
            }
        }

        // Implement IGroup
        public IEnumerable<IGroup> Groups {
            get {
                using (MembershipsGroupTable mgtbl = new MembershipsGroupTable(_project.CurrentTransaction)) {
                    // Parent links are the rows where this group is the child, so FromLinks reads
                    // their parent key columns.
                    IEnumerable<IDataRecord> parents = mgtbl.GetParents(Id, (int)IdClass);
                    return FromLinks(parents, MembershipsGroupTable.Schema.ParentGroupId, MembershipsGroupTable.Schema.ParentGroupIdClass);
                }
            }
            set {
                ThrowError("Cannot set Groups");
            }
        }
        public IEnumerable<IGroup> ChildGroups {
            get {
                using (MembershipsGroupTable mgtbl = new MembershipsGroupTable(_project.CurrentTransaction)) {
                    // Child links are the rows where this group is the parent, so FromLinks reads
                    // their child key columns.
                    IEnumerable<IDataRecord> groups = mgtbl.GetChildren(Id, (int)IdClass);
                    return FromLinks(groups, MembershipsGroupTable.Schema.ChildGroupId, MembershipsGroupTable.Schema.ChildGroupIdClass);
                }
            }
            set {
                ThrowError("Cannot set Child Groups");
            }
        }
        public IEnumerable<IUser> Users {
            get {
                // Requires a non-null cache. The user-to-group map is filled through the cache
                // before it is looked up on each access.
                _cache.CacheUsers2Groups(_project);
                return _cache.user2group.From(this);
            }
            set {
                ThrowError("Cannot set Users");
            }
        }

        // we don't go to the Project since we're already linked to the groups in the
        // current transaction
        public IPagedEnumerable<IGroup> GetPagedGroups(int pageSize = 64, bool parent = false) {
            // parent = true pages the groups this group belongs to. The default, false, pages its
            // child groups.
            return new PagedEnumerable<IGroup>(parent ? Groups : ChildGroups, pageSize);
        }
        public IPagedEnumerable<IUser> GetPagedUsers(int pageSize = 64) {
            return new PagedEnumerable<IUser>(Users, pageSize);
        }
        public int GetUserOrdinalByName(string name, bool ascending = true) {
            using (MembershipsUserTable mmtbl = new MembershipsUserTable(_project.CurrentTransaction)) {
                // Both ordinal lookups pass this group's Id and IdClass, together with the
                // caller's arguments, to MembershipsUserTable.
                return mmtbl.GetUserOrdinalByName(Id, (int)IdClass, name, ascending);
            }
        }

        public int GetUserOrdinalByID(int id, bool ascending = true) {
            using (MembershipsUserTable mutbl = new MembershipsUserTable(_project.CurrentTransaction)) {
                return mutbl.GetUserOrdinalByID(Id, (int)IdClass, id, ascending);
            }
        }

        public int Id {
            // The stored value must be a boxed int. IdClass below is stored as a byte and
            // converted to eIdClass.
            get { return (int)_values[_ords[(int)Fields.Id]]; }
            set { ThrowError("Cannot set Id"); }
        }
        public eIdClass IdClass {
            get { return (eIdClass)(byte)_values[_ords[(int)Fields.IdClass]]; }
        }
        public string Name {
            get { return _values[_ords[(int)Fields.Name]] as string; }
            set { ThrowError("Cannot set Name"); }
        }
        public bool IsBuiltIn {
            get { return (bool)_values[_ords[(int)Fields.IsBuiltIn]]; }
        }
        public IProject Project { get { return _project; } }

        // query form the current transaction only
        public IEnumerable<IRole> Roles {
            get {
                bool currentOnly = true;
                return Role.LoadRolesOfGroup(_project, Id, (int)IdClass, currentOnly);
            }
            set { ThrowError("Cannot set Roles"); }
        }
        public IPagedEnumerable<IRole> GetPagedRoles(int pageSize = 64) {
            return new PagedEnumerable<IRole>(Roles, pageSize);
        }

        public void Begin() {
            ThrowError("Cannot begin Unit of Work");
        }

        public void Complete(ProgressReport progressHdlr = null) {
            ThrowError("Cannot complete Unit of Work");
        }

        public void Dispose() {
            // nothing to do here
        }



        // Equality by value
        public bool Equals(IPrincipal other) {
            // Any IGroup implementation with the same Id and IdClass counts as equal, whatever its
            // concrete class.
            if (other == null || !(other is IGroup))
                return false;
            IGroup grp = other as IGroup;
            return (grp.Id == Id && grp.IdClass == IdClass);
        }
        public bool Equals(IGroup other) { return Equals(other as IPrincipal); }
        /// <summary>
        /// Equal groups get equal hashes. For example, Id 5 with IdClass 1 gives 5 ^ 1 = 4.
        /// </summary>
        public override int GetHashCode() { return Id ^ (int)IdClass; }
        public override bool Equals(object obj) {
            if (obj == null || !(obj is IGroup))
                return false;
            return Equals(obj as IGroup);
        }
        public int CompareTo(object obj) {
            if (obj is IGroup) {
                IGroup rhs = (IGroup)obj;
                // Orders by IdClass first and then by Id, so (class 1, id 9) sorts before (class
                // 2, id 1).
                return IdClass != rhs.IdClass ? IdClass.CompareTo(rhs.IdClass) : Id.CompareTo(rhs.Id);
            } else {
                // Objects that are not groups are ordered by comparing hash codes.
                return GetHashCode().CompareTo(obj.GetHashCode());
            }
        }

    }


}
