/*
 * Wraps one fetched Users row as an IUser that cannot be changed. InitOrdinals maps each Fields
 * member to a column position once, and callers may pass that array to many constructors so the
 * lookup is not repeated. The constructor copies every column value into _values, so the getters
 * later read that copy rather than the reader. Optional columns get ordinal -1 and their getters
 * return a default. Groups, Quotas, Counters and Roles ask the shared EntityCache to load a link
 * map for the project and then look this user up in it, while Departments queries its table
 * directly. Every setter and both unit-of-work methods throw through ThrowError, and equality,
 * hashing and ordering are based on Id and IdClass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Tables;


namespace MidaTra.RoleManagerTool.Data.Implementation.ReadOnly
{
    /// <summary>
    /// This Entity wraps a record fetched from the database.
    /// </summary>
    internal class ReadOnlyUser : ReadOnlyEntity, IUser
    {
        // An array of indices into this users result record
        private readonly int[] _ords;

        // Contains the ordinals into the result record, indexed by field enum
        private enum Fields { Password, SecureModePassword, Domain, PanelLanguage, PanelKeyboard, CardId, PinCode, Id, IdClass, Name, IsBuiltIn, AuthType, LdapServerName , OneTimeUser, HomeDirectory, EmailAddress , SoftDisplayKeyboard };

        /// <summary>
        /// Initialize the Fields array
        /// </summary>
        /// <remarks>
        /// This lets us cache the order of the columns in the Users table.
        /// </remarks>
        /// <param name="r"></param>
        /// <returns></returns>
        public static int[] InitOrdinals(IDataRecord r)
        {
            // The array length is the number of Fields members (17), so each member's integer
            // value is its slot. Required columns are looked up directly with GetOrdinal. The four
            // optional ones are found by scanning the column names and default to -1.
            int[] ords = new int[Enum.GetNames(typeof(Fields)).Length];
            ords[(int)Fields.Password] = r.GetOrdinal(UsersTable.Schema.Password);
            ords[(int)Fields.SecureModePassword] = r.GetOrdinal(UsersTable.Schema.PasswordSecure);
            ords[(int)Fields.Domain] = r.GetOrdinal(UsersTable.Schema.DomainName);
            ords[(int)Fields.PanelLanguage] = r.GetOrdinal(UsersTable.Schema.PanelLanguage);
            ords[(int)Fields.PanelKeyboard] = r.GetOrdinal(UsersTable.Schema.PanelKeyboard);
            ords[(int)Fields.CardId] = r.GetOrdinal(UsersTable.Schema.CardId);
            ords[(int)Fields.PinCode] = r.GetOrdinal(UsersTable.Schema.PinCode);
            // Id's ordinal also marks where the user's own columns begin. The IsBuiltIn scan below
            // starts there: if a joined table's BuiltIn sits at position 2 and Id at 5, Range(5,
            // FieldCount - 5) never sees position 2. First throws InvalidOperationException if no
            // BuiltIn column lies at or after Id.
            ords[(int)Fields.Id] = r.GetOrdinal(UsersTable.Schema.UserId);
            ords[(int)Fields.IdClass] = r.GetOrdinal(UsersTable.Schema.UserIdClass);
            ords[(int)Fields.Name] = r.GetOrdinal(UsersTable.Schema.UserName);
            // In the joins with Groups or Roles their BuiltIn comes first; the user's own is the
            // first one from the user's columns on.
            ords[(int)Fields.IsBuiltIn] = Enumerable.Range(ords[(int)Fields.Id], r.FieldCount - ords[(int)Fields.Id])
                .First(i => r.GetName(i) == UsersTable.Schema.BuiltIn);
            ords[(int)Fields.AuthType] = r.GetOrdinal(UsersTable.Schema.AuthType);
            // LdapServerName may be absent from the query. It stays -1 unless a column name
            // matches exactly, with a case-sensitive Equals, and then the getter returns an empty
            // string.
            ords[(int)Fields.LdapServerName] = -1;
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(UsersTable.Schema.LdapServerName))
                {
                    ords[(int)Fields.LdapServerName] = r.GetOrdinal(UsersTable.Schema.LdapServerName);
                }
            }
            ords[(int)Fields.OneTimeUser] = r.GetOrdinal(UsersTable.Schema.OneTimeUser);
            // These three optional columns also default to -1. HomeDirectory and EmailAddress then
            // read as an empty string, and SoftDisplayKeyboard reads as true.
            ords[(int)Fields.HomeDirectory] = -1;
            ords[(int)Fields.EmailAddress] = -1;
            ords[(int)Fields.SoftDisplayKeyboard] = -1;
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(UsersTable.Schema.HomeDirectory))
                {
                    ords[(int)Fields.HomeDirectory] = r.GetOrdinal(UsersTable.Schema.HomeDirectory);
                }
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(UsersTable.Schema.EmailAddress))
                {
                    ords[(int)Fields.EmailAddress] = r.GetOrdinal(UsersTable.Schema.EmailAddress);
                }
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(UsersTable.Schema.SoftDisplayKeyboard))
                {
                    ords[(int)Fields.SoftDisplayKeyboard] = r.GetOrdinal(UsersTable.Schema.SoftDisplayKeyboard);
                }
            }
            // The same array is valid for any record with the same column layout, so it can be
            // passed to later constructors.
            return ords;
        }

        #region Constructor

        /// <summary>
        /// Create a ReadOnlyEntity from a result record
        /// </summary>
        /// <param name="project">The outer Project object</param>
        /// <param name="r">The result record</param>
        /// <param name="ords">Cached field ordinals (see <see cref="InitOrdinals"/>) for that array</param>
        /// <param name="cache">Cache of yet-unprocessed Users2X table values</param>
        public ReadOnlyUser(Project project, IDataRecord r, int[] ords = null, EntityCache cache = null)
        {
            // The array is sized to FieldCount so GetValues copies every column. This is why the
            // getters work after the reader has moved on. Null columns arrive as DBNull.Value.
            _values = new object[r.FieldCount];
            // String getters use 'as string', so a DBNull value reads as null. The bool, int and
            // byte casts throw InvalidCastException on DBNull instead.
            r.GetValues(_values);
            _project = project;
            // cache may be null by default, but Groups, Quotas, Counters and Roles dereference it,
            // so those need a non-null cache.
            _cache = cache;
            // Make sure we know what the ordinals are
            _ords = ords ?? InitOrdinals(r);
        }

        #endregion

        #region Impersonate IUser members

        // These are read-only
        public string HomeDirectory
        {
            get
            {
                // -1 means the column was not in the query, so an empty string is returned instead
                // of indexing _values.
                if (-1 != _ords[(int) Fields.HomeDirectory])
                    return _values[_ords[(int) Fields.HomeDirectory]] as string;
                return "";
            }
            set { ThrowError("Cannot set HomeDirectory"); }
        }

        public string EmailAddress
        {
            get
            {
                if (-1 != _ords[(int) Fields.EmailAddress])
                    return _values[_ords[(int) Fields.EmailAddress]] as string;
                return "";
            }
            set { ThrowError("Cannot set EmailAddress"); }
        }

        public bool SoftDisplayKeyboard
        {
            get
            {
                // A missing column defaults to true. A present column is unboxed as bool.
                if (-1 == _ords[(int) Fields.SoftDisplayKeyboard]) return true;
                return (bool) _values[_ords[(int) Fields.SoftDisplayKeyboard]];
            }
            set { ThrowError("Cannot set SoftDisplayKeyboard"); }
        }

        public bool OneTimeUser
        {
            // OneTimeUser is a required column, so no -1 check is made here.
            get { return (bool)_values[_ords[(int)Fields.OneTimeUser]]; }
            set { ThrowError("Cannot set One Time User"); }
        }

        public string Password
        {
            get { return _values[_ords[(int)Fields.Password]] as string; }
            set { ThrowError("Cannot set password"); }
        }

        public string SecureModePassword
        {
            // The property is public, but the getter is internal, so only this assembly can read
            // the secure mode password.
            internal get { return _values[_ords[(int)Fields.SecureModePassword]] as string; }
            set { ThrowError("Cannot set secure mode password"); }
        }

        public string Domain
        {
            get { return _values[_ords[(int)Fields.Domain]] as string; }
            set { ThrowError("Cannot set Domain"); }
        }

        public CultureInfo PanelLanguage
        {
            // Trim removes padding around the stored culture name, so "en-US  " becomes "en-US"
            // before CultureInfo parses it. A null value fails at Trim, and an unknown name fails
            // in the CultureInfo constructor.
            get { return new CultureInfo((_values[_ords[(int)Fields.PanelLanguage]] as string).Trim()); }
            set { ThrowError("Cannot set Panel Language"); }
        }

        public eKeyboardType PanelKeyboard
        {
            get
            {
                return Utilities.Parse<eKeyboardType>(_values[_ords[(int)Fields.PanelKeyboard]] as string);
            }
            set { ThrowError("Cannot set Panel Keyboard"); }
        }

        public string CardId
        {
            get { return _values[_ords[(int)Fields.CardId]] as string; }
            set { ThrowError("Cannot set Card ID"); }
        }

        public string PinCode
        {
            get { return _values[_ords[(int)Fields.PinCode]] as string; }
            set { ThrowError("Cannot set Pin Code"); }
        }

        public string LdapServerName
        {
            get
            {
                if (-1 != _ords[(int)Fields.LdapServerName])
                    return _values[_ords[(int)Fields.LdapServerName]] as string;
                return "";
            }
            set { ThrowError("Cannot set Ldap Server Name"); }
        }

        public IEnumerable<string> Departments
        {
            get
            {
                // Selects the Departments rows whose UserId and UserIdClass match this user, using
                // the project's current transaction. Each row's Id column is then projected as a
                // trimmed string.
                using (DepartmentsTable t = new DepartmentsTable(_project.CurrentTransaction))
                {
                    // ord stays -1 until the first record is projected. The lambda then stores the
                    // Id ordinal in it through the assignment, so later records skip GetOrdinal.
                    int ord = -1;

                    return
                        t.WhereKeysIn(
                            new[]
                                {
                                    new Dictionary<string, int>(2)
                                        {
                                            {DepartmentsTable.Schema.UserId, Id},
                                            {DepartmentsTable.Schema.UserIdClass, (int) IdClass}
                                        }
                                }).Select(
                                    r => r.GetString(ord >= 0 ? ord : (ord = r.GetOrdinal(DepartmentsTable.Schema.Id))).Trim());

                }
            }
            set { ThrowError("Cannot set Departments"); }
        }

        public IEnumerable<IGroup> Groups
        {
            get
            {
                // The cache is asked to load the user-to-group map for the project before the
                // lookup. To(this) may yield null for a user with no entries, and an empty array
                // is returned in that case so callers never get null.
                _cache.CacheUsers2Groups(_project);
                return _cache.user2group.To(this) ?? new IGroup[] {};
            }
            set { ThrowError("Cannot set Groups"); }
        }

        public IEnumerable<Quota> Quotas
        {
            get
            {
                // This follows the same pattern as Groups: load the quota map, then look this user
                // up, with an empty array when nothing is found.
                _cache.CacheUsers2Quotas(_project);
                return _cache.user2quota.To(this) ?? new Quota[] {};
            }
            set { ThrowError("Cannot set Quotas"); }
        }

        public IEnumerable<Counter> Counters
        {
            get
            {
                // This follows the same load-then-lookup pattern, for counters.
                _cache.CacheUsers2Counters(_project);
                return _cache.user2counter.To(this) ?? new Counter[]{};
            }
            set { ThrowError("Cannot set Counters"); }
        }


        /// <summary>
        /// The Groups getter is evaluated again on each call, so each pager sees the cache as it is
        /// at that moment.
        /// </summary>
        public IPagedEnumerable<IGroup> GetPagedGroups(int pageSize)
        {
            return new PagedEnumerable<IGroup>(Groups, pageSize);
        }

        #endregion

        #region Implement IUser members

        public int Id
        {
            get { return (int) _values[_ords[(int) Fields.Id]]; }
            set { ThrowError("Cannot set Id"); }
        }

        public eIdClass IdClass
        {
            // The column is stored as a byte. Unboxing must name the exact boxed type, so the
            // value is unboxed to byte first and then converted to the enum. A direct enum unbox
            // would throw.
            get { return (eIdClass) (byte) _values[_ords[(int) Fields.IdClass]]; }
        }

        public string Name
        {
            get { return _values[_ords[(int) Fields.Name]] as string; }
            set { ThrowError("Cannot set Name"); }
        }

        public bool IsBuiltIn
        {
            // This uses the ordinal found by the ranged BuiltIn scan, not the first BuiltIn column
            // in a joined row.
            get { return (bool) _values[_ords[(int) Fields.IsBuiltIn]]; }
        }

        public eUserAuthType AuthenticaionType
        {
            // As with IdClass, the value is unboxed as byte before being converted to
            // eUserAuthType.
            get { return (eUserAuthType)(byte)_values[_ords[(int)Fields.AuthType]]; }
            set { ThrowError("Cannot set AuthenticaionType"); }
        }

        public IProject Project
        {
            get { return _project; }
        }

        public IEnumerable<IRole> Roles
        {
            get
            {
                // This follows the same load-then-lookup pattern, for roles.
                _cache.CacheUsers2Roles(_project);
                return _cache.user2role.To(this) ?? new IRole[]{};
            }
            set { ThrowError("Cannot set Roles"); }
        }

        public IPagedEnumerable<IRole> GetPagedRoles(int pageSize)
        {
            return new PagedEnumerable<IRole>(Roles, pageSize);
        }

        #endregion

        #region Other Implementation

        /// <summary>
        /// A read-only user takes part in no unit of work, so Begin and Complete both throw.
        /// </summary>
        public void Begin()
        {
            ThrowError("Cannot Begin Unit of Work");
        }

        public void Complete(ProgressReport progressHdlr)
        {
            ThrowError("Cannot Complete Unit of Work");
        }

        #endregion

        #region Implement IEquitable<IUser>

        /// <summary>
        /// Only IUser principals can be equal. Two wrappers from different queries, or a writable
        /// user with the same Id and IdClass, count as equal.
        /// </summary>
        public bool Equals(IPrincipal other)
        {
            if (other == null || !(other is IUser)) return false;
            IUser o = other as IUser;
            return o.Id == Id && o.IdClass == IdClass;
        }

        public bool Equals(IUser other)
        {
            return Equals((IPrincipal)other);
        }

        #endregion

        #region Override Object methods

        /// <summary>
        /// This routes object equality through the IPrincipal overload, so the Id and IdClass rule
        /// applies everywhere.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is IPrincipal)) return false;
            return Equals(obj as IPrincipal);
        }

        public override int GetHashCode()
        {
            // XOR keeps the hash consistent with Equals, because equal keys give equal hashes.
            // Different keys can still collide: Id 5 with IdClass 1 and Id 4 with IdClass 0 both
            // hash to 4.
            return Id ^ (int) IdClass;
        }

        #endregion

        #region Implement IComparable

        /// <summary>
        /// Users sort by IdClass first, then by Id, so (IdClass 1, Id 9) comes before (IdClass 2,
        /// Id 1). Any other object is compared by hash code.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IUser)
            {
                IUser o = obj as IUser;
                if (IdClass != o.IdClass) return IdClass.CompareTo(o.IdClass);
                return Id.CompareTo(o.Id);
            }
            return GetHashCode().CompareTo(obj.GetHashCode());
        }

        #endregion

        /// <summary>
        /// Nothing is released here, because the row values were copied and the entity holds no
        /// reader.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
