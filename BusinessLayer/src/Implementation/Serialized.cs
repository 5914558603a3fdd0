/*
 * Snapshots of users, groups and roles are captured as plain values so each can be added back to
 * an IProject later. Links between entities are stored as SerializedKey pairs of id and id class
 * rather than object references, and Resolve looks each pair up in the project again at restore
 * time. Groups and roles get a fresh entity from the project and then have their key reconciled
 * through SerializedKey.Restore. Users are added under their stored id directly, one at a time or
 * in batches. Fill and the group and role Deserialize methods then copy the saved fields back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MidaTra.RoleManagerTool.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Id and id class of an entity, the pair Resolve takes.
    /// </summary>
    public class SerializedKey
    {
        public int Id;
        public eIdClass IdClass;

        public SerializedKey(int id, eIdClass idClass)
        {
            Id = id;
            IdClass = idClass;
        }

        public T Resolve<T>(IProject p) where T : IUnitOfWork
        {
            return p.Resolve<T>(Id, IdClass);
        }

        internal static List<SerializedKey> Of(IEnumerable<IPrincipal> principals)
        {
            return principals.Select(s => new SerializedKey(s.Id, s.IdClass)).ToList();
        }

        internal static List<SerializedKey> Of(IEnumerable<IRole> roles)
        {
            return roles.Select(s => new SerializedKey(s.Id, s.IdClass)).ToList();
        }

        /// <summary>
        /// A group or role can be re-created only under a new key of the internal class, or with
        /// its id set, which puts it in the external class. The key is updated to what the entity
        /// got, so a later redo resolves it.
        /// </summary>
        internal static void Restore(SerializedKey key, Func<int> getId, Action<int> setId, Func<eIdClass> getIdClass)
        {
            // Only external keys force the id back. For example, key (7, External) and a new group
            // created as (3, Internal): setId(7) runs, moving the group to id 7.
            if (key.IdClass == eIdClass.External && (getId() != key.Id || getIdClass() != key.IdClass))
                setId(key.Id);
            // Reading back after the optional set makes the key match the entity in every case.
            // For example, key (5, Internal) and a new role created as (9, Internal): the id is
            // left alone and the key becomes (9, Internal).
            key.Id = getId();
            key.IdClass = getIdClass();
        }
    }

    /// <summary>
    /// Snapshot of a user taken before an undoable delete.
    /// </summary>
    public class SerializedUser
    {
        public SerializedKey Key { get; private set; }
        private string _name, _email, _home, _password, _securePassword, _domain, _cardId, _pinCode, _ldapServer;
        private bool _oneTime, _softKeyboard;
        private CultureInfo _language;
        private eKeyboardType _keyboard;
        private eUserAuthType _authType;
        private List<string> _departments;
        private List<Quota> _quotas;
        private List<Counter> _counters;
        private List<SerializedKey> _roles, _groups;

        public SerializedUser(IUser u)
        {
            Key = new SerializedKey(u.Id, u.IdClass);
            _name = u.Name;
            _email = u.EmailAddress;
            _home = u.HomeDirectory;
            _password = u.Password;
            // Only the concrete User type exposes this field; for any other IUser it stays null,
            // and Fill then leaves the new user's value unchanged.
            if (u is Data.Implementation.User)
                _securePassword = (u as Data.Implementation.User).SecureModePassword;
            _domain = u.Domain;
            _cardId = u.CardId;
            _pinCode = u.PinCode;
            _ldapServer = u.LdapServerName;
            _oneTime = u.OneTimeUser;
            _softKeyboard = u.SoftDisplayKeyboard;
            _language = u.PanelLanguage;
            _keyboard = u.PanelKeyboard;
            _authType = u.AuthenticaionType;
            // The collections are copied into new lists here, so later edits to the deleted user's
            // collections do not alter the snapshot.
            _departments = u.Departments.ToList();
            _quotas = u.Quotas.ToList();
            _counters = u.Counters.ToList();
            // Roles and groups are kept as keys only and are looked up again in Fill.
            _roles = SerializedKey.Of(u.Roles);
            _groups = SerializedKey.Of(u.Groups);
        }

        /// <summary>
        /// Re-adds the user under its id and id class.
        /// </summary>
        public IUser Deserialize(IProject p)
        {
            // External users are added through the batch call with an explicit id list, and the
            // single result is taken. Other users are added by id alone.
            IUser u = Key.IdClass == eIdClass.External ? p.AddUsers(1, new[] { Key.Id }).Single() : p.AddUser(Key.Id);
            Fill(u, p);
            return u;
        }

        /// <summary>
        /// Re-adds many users, each under its id and id class.
        /// </summary>
        public static void Deserialize(IProject p, List<SerializedUser> users, ProgressReport progress)
        {
            // ToDictionary throws if two snapshots share the same id and id class. The tuple key
            // is later matched against the added users.
            var byKey = users.ToDictionary(s => Tuple.Create(s.Key.Id, s.Key.IdClass));
            var ext = users.Where(s => s.Key.IdClass == eIdClass.External).Select(s => s.Key.Id).ToList();
            var other = users.Where(s => s.Key.IdClass != eIdClass.External).Select(s => s.Key.Id).ToList();
            var added = new List<IUser>();
            // External and non-external ids go through separate AddUsers calls, because the ids
            // are passed in different argument positions. Both calls share the same progress
            // report.
            if (ext.Count > 0)
                added.AddRange(p.AddUsers(ext.Count, ext, null, progress));
            if (other.Count > 0)
                added.AddRange(p.AddUsers(other.Count, null, null, progress, other));
            // Each added user is matched to its snapshot by the id and class it ended up with. If
            // AddUsers returned a user whose pair is not in byKey, the indexer would throw.
            foreach (IUser u in added)
                byKey[Tuple.Create(u.Id, u.IdClass)].Fill(u, p);
        }

        private void Fill(IUser u, IProject p)
        {
            u.Name = _name;
            u.EmailAddress = _email;
            u.HomeDirectory = _home;
            // Null or None snapshot values keep whatever the new user already has, instead of
            // overwriting it with null or None.
            if (_password != null)
                u.Password = _password;
            if (_securePassword != null)
                u.SecureModePassword = _securePassword;
            if (_domain != null)
                u.Domain = _domain;
            u.CardId = _cardId;
            u.PinCode = _pinCode;
            if (_ldapServer != null)
                u.LdapServerName = _ldapServer;
            u.OneTimeUser = _oneTime;
            u.SoftDisplayKeyboard = _softKeyboard;
            if (_language != null)
                u.PanelLanguage = _language;
            if (_keyboard != eKeyboardType.None)
                u.PanelKeyboard = _keyboard;
            u.AuthenticaionType = _authType;
            u.Departments = _departments;
            u.Quotas = _quotas;
            u.Counters = _counters;
            // Each key is resolved in p at this point, so the user is linked to the role and group
            // entities the project holds now.
            u.Roles = _roles.Select(k => k.Resolve<IRole>(p)).ToList();
            u.Groups = _groups.Select(k => k.Resolve<IGroup>(p)).ToList();
        }
    }

    /// <summary>
    /// Snapshot of a group taken before an undoable delete.
    /// </summary>
    public class SerializedGroup
    {
        public SerializedKey Key { get; private set; }
        private string _name;
        private List<SerializedKey> _roles, _users, _parents, _children;

        public SerializedGroup(IGroup g)
        {
            Key = new SerializedKey(g.Id, g.IdClass);
            _name = g.Name;
            _roles = SerializedKey.Of(g.Roles);
            _users = SerializedKey.Of(g.Users);
            _parents = SerializedKey.Of(g.Groups);
            _children = SerializedKey.Of(g.ChildGroups);
        }

        public IGroup Deserialize(IProject p)
        {
            IGroup g = p.AddGroup();
            // The group is created first so Restore can compare and set its id. The key is then
            // updated before any other snapshot resolves this group.
            SerializedKey.Restore(Key, () => g.Id, id => g.Id = id, () => g.IdClass);
            g.Name = _name;
            g.Roles = _roles.Select(k => k.Resolve<IRole>(p)).ToList();
            g.Users = _users.Select(k => k.Resolve<IUser>(p)).ToList();
            // Parents come from g.Groups and children from g.ChildGroups at capture time, so both
            // directions of the hierarchy are restored.
            g.Groups = _parents.Select(k => k.Resolve<IGroup>(p)).ToList();
            g.ChildGroups = _children.Select(k => k.Resolve<IGroup>(p)).ToList();
            return g;
        }
    }

    /// <summary>
    /// Snapshot of a role taken before an undoable delete.
    /// </summary>
    public class SerializedRole
    {
        public SerializedKey Key { get; private set; }
        private string _name;
        private bool _isDefault;
        private Dictionary<string, string> _ldapAttributes;
        private List<Permission> _permissions;
        private List<SerializedKey> _users, _groups;

        public SerializedRole(IRole r)
        {
            Key = new SerializedKey(r.Id, r.IdClass);
            _name = r.Name;
            _isDefault = r.IsDefault;
            // A new dictionary is copied so the snapshot holds its own attribute set, and null
            // stays null.
            _ldapAttributes = r.LdapAttributes == null ? null : new Dictionary<string, string>(r.LdapAttributes);
            _permissions = r.Permissions.ToList();
            _users = SerializedKey.Of(r.AssignedUsers);
            _groups = SerializedKey.Of(r.AssignedGroups);
        }

        public IRole Deserialize(IProject p)
        {
            IRole r = p.AddRole();
            // The same key reconciliation as for groups applies, so a role deleted under an
            // external id comes back under that id.
            SerializedKey.Restore(Key, () => r.Id, id => r.Id = id, () => r.IdClass);
            r.Name = _name;
            r.IsDefault = _isDefault;
            r.LdapAttributes = _ldapAttributes;
            r.Permissions = _permissions;
            r.AssignedUsers = _users.Select(k => k.Resolve<IUser>(p)).ToList();
            r.AssignedGroups = _groups.Select(k => k.Resolve<IGroup>(p)).ToList();
            return r;
        }
    }
}
