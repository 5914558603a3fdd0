/*
 * Implements a project that works through one open database connection and a single long-lived
 * transaction shared by all of its table wrappers. Commit, Reset and ReEncrypt end that
 * transaction and start a new one straight away, rebuilding the wrappers and resetting the
 * wildcard-search state. Settings such as the authentication method, LDAP details and the domain
 * list are read from and written to table rows, with strings passed through Encrypt/Decrypt, which
 * here at most trim them. Work on users, groups and roles is chosen by comparing the generic type
 * argument to IUser, IGroup or IRole, then forwarded to static methods on User, Group and Role,
 * which receive this project. The object's lifetime is reference counted, and the last release
 * commits the transaction and disposes the connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace MidaTra.RoleManagerTool.Data.Implementation
{
    /// <summary>
    /// Holds the connection, the current transaction and table wrappers created against that
    /// transaction; any code that replaces the transaction must also replace the wrappers bound to
    /// it, as OpenTransaction does.
    /// </summary>
    internal class Project : IProject
    {
        #region ivars
        /// <summary>
        /// The connection used for everything here; the constructor opens it when needed and
        /// _Dispose disposes it.
        /// </summary>
        protected IDbConnection _theConnection;
        /// <summary>
        /// The transaction currently open, exposed through CurrentTransaction; CloseTransaction
        /// commits or rolls it back and OpenTransaction replaces it.
        /// </summary>
        protected IDbTransaction _theTransaction;
        /// <summary>
        /// Share of the progress bar that Xform gives to the users, groups and roles passes,
        /// indexed 0, 1 and 2 like its switch; the shares add up to 65, which with the 35 percent
        /// spent on caching makes 100.
        /// </summary>
        private static readonly int[] weightsPct = { 45, 10, 10 };
        /// <summary>
        /// _project, _domains and _userData are wrappers created on the current transaction;
        /// OpenTransaction rebuilds the first two, and RenewTables rebuilds _userData on every
        /// UserData read.
        /// </summary>
        private Tables.ProjectRow _project;
        private Tables.DomainsTable _domains;
        private Tables.UserDataTable _userData;

        /// <summary>
        /// Name/value bag behind the string indexer, held only in memory; nothing in this class
        /// writes it to the database.
        /// </summary>
        private Dictionary<string, string> _props = new Dictionary<string, string>();
        /// <summary>
        /// Null means no encryption password; the constructor and SetEncryptionPassword turn an
        /// empty string into null, so IsEncrypted stays false for an empty string.
        /// </summary>
        private string _pwd;
        /// <summary>
        /// Number of holders: the constructor sets it to 1, Attach raises it, and Detach and
        /// Dispose lower it. Resources are released when it reaches 0 or below.
        /// </summary>
        private int _refCount;
        #endregion
        #region constructors
        /// <summary>
        /// Opens the connection only when it is Closed or Broken, so a connection passed in already
        /// open is reused as it is.
        /// </summary>
        public Project(IDbConnection conn, string password = null)
        {
            // Cover the cases where people pass an "empty" string
            if ((password != null) && (password.Length == 0))
                password = null;

            _theConnection = conn;
            if ((_theConnection.State == ConnectionState.Closed) || (_theConnection.State == ConnectionState.Broken))
                _theConnection.Open();

            _refCount = 1;
            // The transaction must exist before the wrappers below are created, because each
            // wrapper is constructed with it.
            _theTransaction = _theConnection.BeginTransaction();
            _project = new Tables.ProjectRow(_theTransaction);
            _domains = new Tables.DomainsTable(_theTransaction);
            _userData = new Tables.UserDataTable(_theTransaction);
            _pwd = password;
        }
        #endregion
        #region Encrypt/Decrypt (temporary)
        /// <summary>
        /// String transform used for every string column written in this class: when trim is true,
        /// a non-null value comes back trimmed; otherwise it comes back unchanged, and null stays
        /// null.
        /// </summary>
        internal string Encrypt(string v, bool trim = true)
        {
            if (trim && (v != null))
                v = v.Trim();

            return v;
        }
        /// <summary>
        /// Read-side match of Encrypt; the same trimming means a value written as ' dc01 ' is
        /// stored, and read back, as 'dc01'.
        /// </summary>
        internal string Decrypt(string v, bool trim = true)
        {
            if (trim && (v != null))
                v = v.Trim();

            return v;
        }
        /// <summary>
        /// The byte overloads return the same array reference unchanged.
        /// </summary>
        internal byte[] Encrypt(byte[] data)
        {
            return data;
        }
        internal byte[] Decrypt(byte[] data)
        {
            return data;
        }

        // This is a clone of the function in NetworkHelper.cs.  But we can't
        // change this to depend on types in the outer project so fixit's duplicated
        // here and in the other place.
        internal static string CanonicalizeNetworkName(string name, string paramName = null, string message = null)
        {
            // Null and empty come back unchanged, which lets the Domains setter pass the optional
            // pdc and bdc through without special cases.
            if (string.IsNullOrEmpty(name))
                return name;

            name = name.Trim();

            // Don't change ipv4 addresses.  If one were to put an IPv4 address
            // in IP6 notation, that'll be honored.  Seems reasonable.
            if (Regex.IsMatch(name, @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))
                return name;

            if (!name.Contains(':'))
                return name;

            // The exception's shape depends on which texts are given: with neither, a bare
            // ArgumentException; with only a message, that message; with only a name, 'Parameter:
            // <name> is invalid'; with both, the message plus ParamName.
            if (string.IsNullOrEmpty(paramName))
            {
                if (string.IsNullOrEmpty(message))
                    throw new ArgumentException();

                throw new ArgumentException(message);
            }

            if (string.IsNullOrEmpty(message))
                throw new ArgumentException("Parameter: " + paramName + " is invalid");

            throw new ArgumentException(message, paramName);
        }
        #endregion
        #region ...
        /// <summary>
        /// Commits the open transaction before the password change, calls the connection's
        /// SetPassword extension with the old and new passwords, then opens a new transaction with
        /// fresh wrappers. It does not touch _pwd; SetEncryptionPassword updates that after this
        /// returns.
        /// </summary>
        internal void ReEncrypt(string newPassword)
        {
            CloseTransaction();
            _theConnection.SetPassword(_pwd, newPassword);
            OpenTransaction();
        }
        /// <summary>
        /// Recreates only _userData, on whichever transaction is open now, so UserData hands out a
        /// wrapper bound to the current transaction.
        /// </summary>
        private void RenewTables()
        {
            _userData = new Data.Tables.UserDataTable(CurrentTransaction);
        }
        #endregion

        #region properties

        /// <summary>
        /// The transaction open right now; it is a different object after each Commit, Reset or
        /// ReEncrypt, so a reference to it should not be kept across those calls.
        /// </summary>
        internal IDbTransaction CurrentTransaction
        {
            get
            {
                return _theTransaction;
            }
        }
        /// <summary>
        /// True once a non-empty password has been set.
        /// </summary>
        internal bool IsEncrypted
        {
            get
            {
                return (_pwd != null);
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Adds a holder; each Attach needs a matching Detach or Dispose before the resources are
        /// released.
        /// </summary>
        internal void Attach()
        {
            lock (this)
            {
                _refCount++;
            }
        }
        /// <summary>
        /// When the count drops to 0 or below, _Dispose commits and releases everything; lock(this)
        /// is re-entrant, so _Dispose taking the same lock inside does not block.
        /// </summary>
        internal void Detach()
        {
            lock (this)
            {
                _refCount--;
                if (_refCount <= 0)
                {
                    _Dispose();
                }
            }
        }
        #endregion

        // IProject
        #region properties
        public eAuthenticationMethod AuthenticationMethod
        {
            get
            {
                // Settings are read and written under a lock on the row object so concurrent gets
                // and sets do not interleave; enum settings are stored as their ToString names and
                // parsed back with Utilities.Parse.
                lock (_project)
                {
                    return Utilities.Parse<eAuthenticationMethod>(_project.GetField<string>(Data.Tables.ProjectRow.Schema.AuthMethod));
                }
            }
            set
            {
                lock (_project)
                {
                    // Writes the enum member's name, trimmed by Encrypt.
                    _project.SetField<string>(Data.Tables.ProjectRow.Schema.AuthMethod, Encrypt(value.ToString()));
                }
            }
        }
        public string LDAPServer
        {
            get
            {
                lock (_project)
                {
                    return Decrypt(_project.GetField<string>(Data.Tables.ProjectRow.Schema.LdapServer));
                }
            }
            set
            {
                // Canonicalizes outside the lock so that a name containing a colon throws
                // ArgumentException('Invalid network name', 'value') before anything is written;
                // null or empty is written as it is.
                value = CanonicalizeNetworkName(value, "value", "Invalid network name");
                lock (_project)
                {
                    _project.SetField<string>(Data.Tables.ProjectRow.Schema.LdapServer, Encrypt(value));
                }
            }
        }
        public eLDAPServerType LDAPServerType
        {
            get
            {
                lock (_project)
                {
                    return Utilities.Parse<eLDAPServerType>(_project.GetField<string>(Data.Tables.ProjectRow.Schema.LdapServerType));
                }
            }
            set
            {
                // Generic is refused here, so this setter can store only the other eLDAPServerType
                // values; the getter still parses whatever the row holds.
                if (value == eLDAPServerType.Generic)
                    throw new ArgumentException("Invalid LDAP Server Type supplied");

                lock (_project)
                {
                    _project.SetField<string>(Data.Tables.ProjectRow.Schema.LdapServerType, Encrypt(value.ToString()));
                }
            }
        }
        public int LDAPServerPort
        {
            get
            {
                lock (_project)
                {
                    // Boolean and integer settings skip Encrypt and are stored as their native
                    // values.
                    return _project.GetField<int>(Data.Tables.ProjectRow.Schema.LdapServerPort);
                }
            }
            set
            {
                // Only ports 1 to 65535 are accepted; for example, 389 passes while 0 or 70000
                // throws.
                if ((value < 1) || (value > 65535))
                    throw new ArgumentException("Invalid port number.  Valid range is 1-65535");

                lock (_project)
                {
                    _project.SetField<int>(Data.Tables.ProjectRow.Schema.LdapServerPort, value);
                }
            }
        }
        public string UserNameAttribute
        {
            get
            {
                lock (_project)
                {
                    return Decrypt(_project.GetField<string>(Data.Tables.ProjectRow.Schema.UserNameAttr));
                }
            }
            set
            {
                // Accepts 1 to 64 characters: an ASCII letter followed by up to 63 letters, digits
                // or hyphens. 'cn' and 'user-name' pass; '1cn', 'user_name' or an empty string
                // throw, and a null value makes Regex.IsMatch throw ArgumentNullException.
                if (!Regex.IsMatch(value, @"^[a-zA-Z][a-zA-Z0-9\-]{0,63}$"))
                    throw new ArgumentException("Invalid LDAP attribute name", "value");

                lock (_project)
                {
                    _project.SetField<string>(Data.Tables.ProjectRow.Schema.UserNameAttr, Encrypt(value));
                }
            }
        }

        public eDomainType DomainType
        {
            get
            {
                lock (_project)
                {
                    return Utilities.Parse<eDomainType>(_project.GetField<string>(Data.Tables.ProjectRow.Schema.DomainType));
                }
            }
            set
            {
                lock (_project)
                {
                    _project.SetField<string>(Data.Tables.ProjectRow.Schema.DomainType, Encrypt(value.ToString()));
                }
            }
        }
        public bool AccountingEnabled
        {
            get
            {
                lock (_project)
                {
                    return _project.GetField<bool>(Data.Tables.ProjectRow.Schema.Accounting);
                }
            }
            set
            {
                lock (_project)
                {
                    _project.SetField<bool>(Data.Tables.ProjectRow.Schema.Accounting, value);
                }
            }
        }
        public bool CardIdAsUser
        {
            get
            {
                lock (_project)
                {
                    return _project.GetField<bool>(Data.Tables.ProjectRow.Schema.CardIdAsUser);
                }
            }
            set
            {
                lock (_project)
                {
                    _project.SetField<bool>(Data.Tables.ProjectRow.Schema.CardIdAsUser, value);
                }
            }
        }
        /// <summary>
        /// Delegates entirely to User.UpdateQuotaTableFields, passing this project.
        /// </summary>
        public void ModifyQuotaTable()
        { User.UpdateQuotaTableFields(this); }
        public string FilePath
        {
            get
            {
                // The connection's Database name serves as the project's file path and is what
                // CompareTo sorts on.
                return _theConnection.Database;
            }
        }
        public string this[string name]
        {
            get
            {
                // Null or empty keys are refused for both reading and writing; reading a key that
                // was never set makes the dictionary throw KeyNotFoundException.
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException("Cannot be null or empty string", "name");

                lock (_props)
                {
                    return _props[name];
                }
            }
            set
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException("Cannot be null or empty string", "name");

                lock (_props)
                {
                    // Setting a key adds the entry or replaces an existing one; values last only
                    // as long as this object.
                    _props[name] = value;
                }
            }
        }
        public bool AddMissingColumns { get; set; }
        public IEnumerable<DomainInfo> Domains
        {
            get
            {
                // Column ordinals are looked up from the first record and reused for the rest, so
                // the lookup cost is paid once per read; the lambda captures the array.
                int[] ordinals = null;
                lock (_domains)
                {
                    // ToList runs the whole projection while the lock on _domains is held, so
                    // callers get a detached list rather than a query that would read the table
                    // later without the lock.
                    return _domains.Records.Select(
                        d =>
                        {
                            // The ordinals are invariant as long as I don't
                            // futz with the row definition in _domains
                            if (ordinals == null)
                            {
                                ordinals = new[] { Tables.DomainsTable.Schema.Name, Tables.DomainsTable.Schema.DomainType, Tables.DomainsTable.Schema.Pdc, Tables.DomainsTable.Schema.Bdc }
                                .Select(f => d.GetOrdinal(f))
                                .ToArray(); ;

                            }
                            // The name is decrypted and the type parsed from its stored name; Pdc
                            // and Bdc become null when the column is DBNull.
                            return new DomainInfo
                            {
                                name = this.Decrypt(d.GetString(ordinals[0])/*name*/),
                                type = Utilities.Parse<eDomainType>(d.GetString(ordinals[1])/*type*/),
                                pdc = (d.IsDBNull(ordinals[2])/*pdc*/ ? null : this.Decrypt(d.GetString(d.GetOrdinal(Data.Tables.DomainsTable.Schema.Pdc)))),
                                bdc = (d.IsDBNull(ordinals[3])/*bdc*/ ? null : this.Decrypt(d.GetString(d.GetOrdinal(Data.Tables.DomainsTable.Schema.Bdc))))
                            };
                        }).ToList();
                }
            }
            set
            {
                // The input is checked in order: a null sequence, then an empty one, then each
                // element.
                if (value == null)
                    throw new ArgumentNullException("value", "Domains value cannot be null");

                // Count() enumerates the input here and the loop below enumerates it again, so the
                // input must be re-enumerable.
                if (value.Count() == 0)
                    throw new ArgumentException("There must be at least one domain specified", "value");

                foreach (var di in value)
                {
                    if (di == null)
                        throw new ArgumentNullException("One of the DomainInfo elements is null");

                    // Only NT domains may carry a PDC or BDC; a non-NT domain with pdc 'dc01'
                    // throws, while the same domain with pdc null or '' passes.
                    if (di.type != eDomainType.NT)
                    {
                        if (!string.IsNullOrEmpty(di.pdc) || !string.IsNullOrEmpty(di.bdc))
                            throw new ArgumentException(string.Format("{0}: PDC/BDC are only valid for NT domains", di.name));
                    }
                }

                // Canonicalize names prior to save so everybody gets the right thing.

                value = value.Select(di => new DomainInfo
                {
                    name = CanonicalizeNetworkName(di.name, "name", "Invalid DNS/NetBIOS/IP value"),
                    type = di.type,
                    pdc = CanonicalizeNetworkName(di.pdc, "pdc", "Invalid DNS/NetBIOS/IP value"),
                    bdc = CanonicalizeNetworkName(di.bdc, "bdc", "Invalid DNS/NetBIOS/IP value")
                });

                // value is now a deferred Select, so CanonicalizeNetworkName runs, and may throw
                // for a name containing a colon, each time value is enumerated below inside the
                // lock, not at the assignment.
                lock (_domains)
                {
                    // Compares the canonicalized input names with the decrypted, trimmed names
                    // already in the table.
                    var keysInInput = value.Select(di => di.name);
                    var keysInTable = _domains.Records.Select(r => Decrypt(r.GetString(r.GetOrdinal(Data.Tables.DomainsTable.Schema.Name)).Trim()));

                    // Set differences sort the names into three groups: a table holding {A, B} and
                    // an input of {B, C} give new {C}, deleted {A} and remaining {B}. Matching is
                    // case-sensitive, duplicates are dropped, and each query is evaluated only
                    // when f or Delete enumerates it.
                    var newKeys = keysInInput.Except(keysInTable);
                    var deletedKeys = keysInTable.Except(keysInInput);
                    var remainingKeys = keysInTable.Intersect(keysInInput);

                    // f builds one RecordChanges for each input domain whose name is in keyFilter,
                    // with every field passed through Encrypt; a null pdc or bdc stays null.
                    Func<IEnumerable<string>, IEnumerable<Utils.RecordChanges>> f = new Func<IEnumerable<string>, IEnumerable<Utils.RecordChanges>>((keyFilter) =>
                    {
                        List<Utils.RecordChanges> result = new List<Utils.RecordChanges>();
                        foreach (var di in value.Where(x => keyFilter.Contains(x.name)))
                            result.Add(new Utils.RecordChanges
                            {
                                { Data.Tables.DomainsTable.Schema.Name, Encrypt(di.name) },
                                { Data.Tables.DomainsTable.Schema.DomainType, Encrypt(di.type.ToString()) },
                                { Data.Tables.DomainsTable.Schema.Pdc, Encrypt(di.pdc) },
                                { Data.Tables.DomainsTable.Schema.Bdc, Encrypt(di.bdc) }
                            });
                        return result;
                    });

                    // Runs insert, then update, then delete. Each f call builds its list when it
                    // is called, so the update list is computed after Insert returns. Deletions
                    // are keyed by the Encrypt-ed name, matching how names are written.
                    _domains.Insert(f(newKeys));
                    _domains.Update(f(remainingKeys));
                    _domains.Delete(deletedKeys.Select(k => Encrypt(k)));
                }
            }
        }
        #endregion

        // IProject
        #region methods
        #region methods (private)
        private void CloseTransaction(bool commit = true)
        {
            // The wrappers are disposed before the transaction ends because they were created on
            // it; commit is the default, and false rolls back.
            lock (this)
            {
                _domains.Dispose();
                _project.Dispose();
                if (commit)
                    _theTransaction.Commit();
                else
                    _theTransaction.Rollback();
                _theTransaction.Dispose();
            }
        }
        private void OpenTransaction()
        {
            lock (this)
            {
                // A new transaction needs new wrappers, since the old ones were bound to the
                // transaction just disposed.
                _theTransaction = _theConnection.BeginTransaction();
                _domains = new Data.Tables.DomainsTable(_theTransaction);
                _project = new Data.Tables.ProjectRow(_theTransaction);
                // After every change of transaction, wildcard searches start over: each
                // continuator is reset and given back its starting delegate, such as
                // User.ResolveWild.
                _userResolveContinuator.Reset();
                _userResolveContinuator.continuation = User.ResolveWild;
                _groupResolveContinuator.Reset();
                _groupResolveContinuator.continuation = Group.ResolveWild;
                _roleResolveContinuator.Reset();
                _roleResolveContinuator.continuation = Role.ResolveWild;
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Makes pending work durable and keeps the project usable by opening a new transaction at
        /// once; Reset does the same with a rollback.
        /// </summary>
        public void Commit()
        {
            lock (this)
            {
                CloseTransaction();
                OpenTransaction();
            }
        }
        public void Reset()
        {
            lock (this)
            {
                CloseTransaction(false);
                OpenTransaction();
            }
        }
        public void SetEncryptionPassword(string newPassword)
        {
            // An empty string becomes null, meaning no password, the same as in the constructor.
            newPassword = string.IsNullOrEmpty(newPassword) ? null : newPassword;

            lock (this)
            {
                // of no use if either password is not set
                if ((this._pwd != null) && (newPassword != null) && this._pwd.Equals(newPassword))
                {
                    // nothing to do if the same exact password is being set.
                    return;
                }

                // Reached whenever the two passwords differ, and also when both are null, in which
                // case ReEncrypt still cycles the transaction. _pwd is set only after ReEncrypt
                // returns, so if SetPassword throws, the old password stays recorded.
                ReEncrypt(newPassword);
                this._pwd = newPassword;
            }
        }

        #region methods (<T>-like access to entities)
        // This is done to avoid repetitition using <T>
        public IEnumerable<IUser> Users
        {
            get
            {
                // GetUsers also reports a total count, which this property does not need.
                int dontcare;
                return User.GetUsers(this, out dontcare);
            }
        }
        public IEnumerable<IGroup> Groups
        {
            get { return Group.GetGroups(this); }
        }
        public IEnumerable<IRole> Roles
        {
            get { return Role.GetRoles(this); }
        }
        public IDictionary<string, byte[]> UserData
        {
            get
            {
                // Each read creates a new wrapper on the current transaction and returns it.
                RenewTables();
                return _userData;
            }
        }
        #endregion

        #region methods (<T>-like Add methods)
        /// <summary>
        /// Each Add method delegates to the entity's static Create method with this project;
        /// original and options are passed through unchanged.
        /// </summary>
        public IUser AddUser(IUser original, eDeepCopy options)
        { return User.CreateUser(this, original, options); }
        public IUser AddUser(int userId, IUser original, eDeepCopy options)
        { return User.CreateUser(this, userId, original, options); }
        public IGroup AddGroup(IGroup original, eDeepCopy options)
        { return Group.CreateGroup(this, original, options); }
        public IRole AddRole(IRole original, eDeepCopy options)
        { return Role.CreateRole(this, original, options); }
        #endregion

        #region methods (generic) -- IProject.* --
        /// <summary>
        /// Compares typeof(T) for exact equality, so T must be IUser, IGroup or IRole itself; a
        /// concrete class or any other IUnitOfWork throws ArgumentException. The cast through
        /// object lets the interface result be returned as T.
        /// </summary>
        public T Resolve<T>(int id, eIdClass idClass)
             where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
                return (T)(object)User.Resolve(this, id, idClass);
            if (typeof(T).Equals(typeof(IGroup)))
                return (T)(object)Group.Resolve(this, id, idClass);
            if (typeof(T).Equals(typeof(IRole)))
                return (T)(object)Role.Resolve(this, id, idClass);

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        public IPagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, T>>
            ResolveAll<T>(IEnumerable<int> ids, IEnumerable<eIdClass> idClasses = null, int pageSize = 64, ProgressReport progress = null)
                where T : IUnitOfWork
        {
            // Without idClasses, each id is tried as both Internal and External.
            idClasses = idClasses ?? new eIdClass[] { eIdClass.Internal, eIdClass.External };
            // In each branch, the PagedEnumerable's element type equals the requested one once T
            // is known, so the 'as' conversion is a plain interface conversion to the caller's
            // type.
            if (typeof(T).Equals(typeof(IUser)))
                return new PagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, IUser>>(
                    User.ResolveAll(this, ids, idClasses, progress), pageSize) as IPagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, T>>;
            if (typeof(T).Equals(typeof(IGroup)))
                return new PagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, IGroup>>(
                    Group.ResolveAll(this, ids, idClasses, progress), pageSize) as IPagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, T>>;
            if (typeof(T).Equals(typeof(IRole)))
                return new PagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, IRole>>(
                    Role.ResolveAll(this, ids, idClasses, progress), pageSize) as IPagedEnumerable<KeyValuePair<Tuple<int, eIdClass>, T>>;

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        public IPagedEnumerable<KeyValuePair<string, T>> ResolveAll<T>(IEnumerable<string> names, int pageSize = 64, ProgressReport progress =null,bool bAddUser = false)
            where T : IUnitOfWork
        {
            // Name lookups; bAddUser goes only to the user lookup, and the group and role lookups
            // do not take it.
            if (typeof(T).Equals(typeof(IUser)))
                return new PagedEnumerable<KeyValuePair<string, IUser>>(
                    User.ResolveAll(this, names, progress,bAddUser), pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;
            if (typeof(T).Equals(typeof(IGroup)))
                return new PagedEnumerable<KeyValuePair<string, IGroup>>(
                    Group.ResolveAll(this, names, progress), pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;
            if (typeof(T).Equals(typeof(IRole)))
                return new PagedEnumerable<KeyValuePair<string, IRole>>(
                    Role.ResolveAll(this, names, progress), pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        /// <summary>
        /// Pin codes, like card ids below, resolve only to users; any other T throws
        /// ArgumentException.
        /// </summary>
        public IPagedEnumerable<KeyValuePair<string, T>> ResolvePinCode<T>(IEnumerable<string> pincodes, int pageSize = 64, ProgressReport progress = null)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
                return new PagedEnumerable<KeyValuePair<string, IUser>>(
                    User.ResolvePinCode(this, pincodes, progress), pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        public IPagedEnumerable<KeyValuePair<string, T>> ResolveCardId<T>(IEnumerable<string> cardid, int pageSize = 64, ProgressReport progress = null)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
                return new PagedEnumerable<KeyValuePair<string, IUser>>(
                    User.ResolveCardId(this, cardid, progress), pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        /// <summary>
        /// Ordinal lookups by name work for all three entity types; lookups by id work only for
        /// users.
        /// </summary>
        public int GetOrdinalByName<T>(string name, bool ascending = true)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
                return User.GetOrdinalByName(this, name, ascending);
            if (typeof(T).Equals(typeof(IGroup)))
                return Group.GetOrdinalByName(this, name, ascending);
            if (typeof(T).Equals(typeof(IRole)))
                return Role.GetOrdinalByName(this, name, ascending);

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic GetOrdinalByName: {0}", typeof(T).ToString()));
        }
        public int GetOrdinalByID<T>(int id, bool ascending = true)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
                return User.GetOrdinalByID(this, id, ascending);

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic GetOrdinalByName: {0}", typeof(T).ToString()));
        }
        /// <summary>
        /// The same ordinal lookups, restricted to users outside groups and delegated to User.
        /// </summary>
        public int GetUsersNotInGroupsOrdinalByName(string name, bool ascending = true)
        {
            return User.GetUsersNotInGroupsOrdinalByName(this, name, ascending);
        }
        public int GetUsersNotInGroupsOrdinalById(int id, bool ascending = true)
        {
            return User.GetUsersNotInGroupsOrdinalById(this, id, ascending);
        }
        #endregion

        #region Resolve wildcard search
        /// <summary>
        /// Each call advances the per-type continuator: its continuation delegate is called with
        /// this project, the pattern, the exclusion flag and progress, and the result becomes the
        /// stored continuator whose output is paged. State therefore carries from one call to the
        /// next until OpenTransaction resets it; only the user branch passes a known count to
        /// PagedEnumerable.
        /// </summary>
        public IPagedEnumerable<KeyValuePair<string, T>> ResolveAll<T>(
              String wilcard = "%"
            , bool exclusion = false
            , int pageSize = 64
            , ProgressReport progress=null)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
            {
                _userResolveContinuator = _userResolveContinuator.continuation(this, wilcard, exclusion, progress);
                return new PagedEnumerable<KeyValuePair<string, IUser>>(
                    _userResolveContinuator.output, pageSize, _userResolveContinuator.count) as IPagedEnumerable<KeyValuePair<string, T>>;
            }
            if (typeof(T).Equals(typeof(IGroup)))
            {
                _groupResolveContinuator = _groupResolveContinuator.continuation(this, wilcard, exclusion, progress);
                return new PagedEnumerable<KeyValuePair<string, IGroup>>(
                    _groupResolveContinuator.output, pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;
            }
            if (typeof(T).Equals(typeof(IRole)))
            {
                _roleResolveContinuator = _roleResolveContinuator.continuation(this, wilcard, exclusion, progress);
                return new PagedEnumerable<KeyValuePair<string, IRole>>(
                    _roleResolveContinuator.output, pageSize) as IPagedEnumerable<KeyValuePair<string, T>>;
            }
            

            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Resolve: {0}", typeof(T).ToString()));
        }
        /// <summary>
        /// Starting continuators, one per entity type, each pointing at that type's ResolveWild;
        /// OpenTransaction restores this starting state, and _Dispose disposes them.
        /// </summary>
        private ResolveContinuator<IUser> _userResolveContinuator = new ResolveContinuator<IUser>
        { continuation = User.ResolveWild};
        private ResolveContinuator<IGroup> _groupResolveContinuator = new ResolveContinuator<IGroup>
        { continuation = Group.ResolveWild };
        private ResolveContinuator<IRole> _roleResolveContinuator = new ResolveContinuator<IRole>
        { continuation = Role.ResolveWild };
        #endregion
        
        /// <summary>
        /// The entity is removed through a one-element array and then disposed, so the caller must
        /// not use it afterwards; each entity type follows the same sequence.
        /// </summary>
        public void Remove<T>(T e)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
            {
                User.Remove(this, new IUser[] { e as IUser });
                e.Dispose();
                return;
            }
            if (typeof(T).Equals(typeof(IGroup)))
            {
                Group.Remove(this, new IGroup[] { e as IGroup });
                e.Dispose();
                return;
            }
            if (typeof(T).Equals(typeof(IRole)))
            {
                Role.Remove(this, new IRole[] { e as IRole });
                e.Dispose();
                return;
            }
            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Remove: {0}", typeof(T).ToString()));
        }
        /// <summary>
        /// Bulk removal passes the sequence on as the entity interface type, then disposes the
        /// entities through the Dispose(false) extension.
        /// </summary>
        public void Remove<T>(IEnumerable<T> entities, ProgressReport progress)
            where T : IUnitOfWork
        {
            if (typeof(T).Equals(typeof(IUser)))
            {
                User.Remove(this, entities as IEnumerable<IUser>, progress);
                entities.Dispose(false);
                return;
            }
            if (typeof(T).Equals(typeof(IGroup)))
            {
                Group.Remove(this, entities as IEnumerable<IGroup>, progress);
                entities.Dispose(false);
                return;
            }
            if (typeof(T).Equals(typeof(IRole)))
            {
                Role.Remove(this, entities as IEnumerable<IRole>, progress);
                entities.Dispose(false);
                return;
            }
            throw new ArgumentException(
                Utilities.FormatMe("Unknown type as parameter of the generic Remove: {0}", typeof(T).ToString()));
        }

        public List<string> GetLdapServerName()
        {
            // The table wrapper is created on the current transaction and disposed once the list
            // has been fetched.
            using (Tables.UsersTable ut = new Data.Tables.UsersTable(_theTransaction))
            {
                return ut.GetAllldapservername();
            }
        }
        public IPagedEnumerable<string> GetDepartments(int pageSize,bool ignore = false)
        {
            using (Tables.DepartmentsTable ut = new Data.Tables.DepartmentsTable(_theTransaction))
            {
                // ToList inside the using block collects the trimmed Id values before the wrapper
                // is disposed, so the returned pages never read from it.
                List<string> list = ut.GetAllDepartments(ignore).ToList<IDataRecord>().Select(r => {
                    return r.GetString(r.GetOrdinal(Data.Tables.DepartmentsTable.Schema.Id)).Trim();
                }).ToList();
                return new PagedEnumerable<string>( list, pageSize, list.Count);
            }           
        }

        public IEnumerable<IUser> AddUsers(int num, IEnumerable<int> ids, IEnumerable<string> names, ProgressReport progressHdlr = null,
           IEnumerable<int> intids = null)
        {
            // Zero or negative counts are refused before User.CreateUsers is called.
            if (num < 1)
                throw new ArgumentOutOfRangeException("Number of users must be >= 1");
            return User.CreateUsers(this, num, ids, names, progressHdlr, intids);
        }

        public IPagedEnumerable<T> GetPaged<T>(int pageSize = 64) where T : IUnitOfWork
        {
            // Only the users branch gives PagedEnumerable a total count; groups and roles are
            // paged from the Groups and Roles properties without one.
            if (typeof(T).Equals(typeof(IUser)))
            {
                int totalCount;
                var users = User.GetUsers(this, out totalCount);
                return new PagedEnumerable<T>((IEnumerable<T>)users, pageSize, totalCount);
            }
            if (typeof(T).Equals(typeof(IGroup)))
            {
                return new PagedEnumerable<T>((IEnumerable<T>)Groups, pageSize);
            }
            if (typeof(T).Equals(typeof(IRole)))
            {
                return new PagedEnumerable<T>((IEnumerable<T>)Roles, pageSize);
            }
            throw new ArgumentException(Utilities.FormatMe("Unknown type as parameter: {0}", typeof(T).ToString()));
        }
        #endregion

        // IProject
        #region methods - AggregateWork
        IUnitOfWork IProject.CreateAggregateWork(IEnumerable<IUnitOfWork> units)
        {
            // Units are split by concrete class into users, groups, roles and the rest. OfType and
            // Except are deferred, so these sets are computed when they are counted or enumerated
            // inside complete, and Except also drops duplicate units from the sets it builds.
            var users = units.OfType<User>();
            var nonUsers = units.Except(users);
            var groups = nonUsers.OfType<Group>();
            var nonUsersGroups = nonUsers.Except(groups);
            var roles = nonUsersGroups.OfType<Role>();

            // Need to make these things lazy so we can compute progress weights
            // when / if the caller hands us a delegate.  If not, we don't
            // bother computing them.

            int totalCount = -1;
            // These -1 values remain when no progress handler is given; in that case the scaled
            // handlers are not passed on, so the values go unused.
            int usersWeight = -1;
            int groupsWeight = -1;
            int rolesWeight = -1;

            var complete = new Action<ProgressReport>((combinedProgressHdlr) =>
            {
                // lazy
                if (combinedProgressHdlr != null)
                {
                    // Weights are percentages by count with integer division: 3 users, 1 group and
                    // 0 roles out of 4 units give 75, 25 and 0, and one of each out of 3 units
                    // gives 33 each.
                    totalCount = units.Count();
                    usersWeight = users.Count() * 100 / totalCount;
                    groupsWeight = groups.Count() * 100 / totalCount;
                    rolesWeight = roles.Count() * 100 / totalCount;
                }

                // Each stage maps its own 0 to 100 onto its slice: users cover 0 to usersWeight,
                // groups start after users, and roles start after both. With weights 75 and 25, a
                // group report of 50 becomes 12 + 75 = 87.
                ProgressReport usersHdlr = new ProgressReport((int pct) =>
                {
                    Utils.Progress.Report(combinedProgressHdlr, (pct * usersWeight) / 100, 100);
                });
                ProgressReport groupsHdlr = new ProgressReport((int pct) =>
                {
                    Utils.Progress.Report(combinedProgressHdlr, (pct * groupsWeight) / 100 + usersWeight, 100);
                });
                ProgressReport rolesHdlr = new ProgressReport((int pct) =>
                {
                    Utils.Progress.Report(combinedProgressHdlr, (pct * rolesWeight) / 100 + usersWeight + groupsWeight, 100);
                });

                // Stages run in order (users, groups, roles), and each gets its scaled handler
                // only when a combined handler exists.
                User.CompleteAggregateWorkUnit(this, users, combinedProgressHdlr == null ? null : usersHdlr);
                Group.CompleteAggregateWorkUnit(this, groups, combinedProgressHdlr == null ? null : groupsHdlr);
                Role.CompleteAggregateWorkUnit(this, roles, combinedProgressHdlr == null ? null : rolesHdlr);

                // Units that are neither users, groups nor roles are completed one by one through
                // their own Complete, without progress.
                nonUsersGroups.Except(roles).ForEach(u => { u.Complete(); }); // default eager
                // Integer division can leave the weights short of 100 (33 + 33 + 33 = 99), so in
                // that case the handler is sent 100 at the end.
                if (combinedProgressHdlr != null && (usersWeight + rolesWeight + groupsWeight) < 100)
                    combinedProgressHdlr(100);
            });

            // Begin and Dispose use the aggregator's defaults; only completion is replaced by the
            // closure above.
            return new UnitOfWorkAggregator(units, null, complete);
        }

        #endregion

        #region methods (relationships) -- IProject.* --
        public IRelMap<IUser, IGroup> SetUsers2Groups(IRelMap<IUser, IGroup> map, bool merge = false, bool resultant = false,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.SetUsers2Groups(this, map, merge, resultant, strict, prgHdlr);
        }
        public IRelMap<IUser, IGroup> GetUsers2Groups(IEnumerable<IUser> knownUsers = null, IEnumerable<IGroup> knownGroups = null,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.GetUsers2Groups(this, knownUsers, knownGroups, strict, prgHdlr);
        }

        public IRelMap<IUser, IRole> SetUsers2Roles(IRelMap<IUser, IRole> map, bool merge = false, bool resultant = false,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.SetUsers2Roles(this, map, merge, resultant, strict, prgHdlr);
        }
        public IRelMap<IUser, IRole> GetUsers2Roles(IEnumerable<IUser> knownUsers = null, IEnumerable<IRole> knownRoles = null,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.GetUsers2Roles(this, knownUsers, knownRoles, strict, prgHdlr);
        }

        public IRelMap<IUser, string> SetUsers2Departments(IRelMap<IUser, string> map, bool merge = false, bool resultant = false,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.SetUsers2Departments(this, map, merge, resultant, strict, prgHdlr);
        }
        public IRelMap<IUser, string> GetUsers2Departments(IEnumerable<IUser> knownUsers = null, IEnumerable<string> knownDepartments = null,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.GetUsers2Departments(this, knownUsers, knownDepartments, strict, prgHdlr);
        }

        public IRelMap<IUser, Counter> SetUsers2Counters(IRelMap<IUser, Counter> map, bool merge = false, bool resultant = false,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.SetUsers2Counters(this, map, merge, resultant, strict, prgHdlr);
        }
        public IRelMap<IUser, Counter> GetUsers2Counters(IEnumerable<IUser> knownUsers = null, IEnumerable<Counter> knownCounters = null,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.GetUsers2Counters(this, knownUsers, knownCounters, strict, prgHdlr);
        }

        public IRelMap<IUser, Quota> SetUsers2Quotas(IRelMap<IUser, Quota> map, bool merge = false, bool resultant = false,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.SetUsers2Quotas(this, map, merge, resultant, strict, prgHdlr);
        }
        public IRelMap<IUser, Quota> GetUsers2Quotas(IEnumerable<IUser> knownUsers = null, IEnumerable<Quota> knownQuotas = null,
            bool strict = false, ProgressReport prgHdlr = null)
        {
            return User.GetUsers2Quotas(this, knownUsers, knownQuotas, strict, prgHdlr);
        }

        /// <summary>
        /// When the known sets are missing, the source side defaults to an empty List and the
        /// target side to an empty HashSet.
        /// </summary>
        public IRelMap<TFrom, TTo> GetEmptyMap<TFrom, TTo>(IEnumerable<TFrom> knownFrom = null,
            IEnumerable<TTo> knownTo = null)
        { return new Utils.RelMap<TFrom, TTo>(knownFrom ?? new List<TFrom>(), knownTo ?? new HashSet<TTo>()); }
        #endregion

        public void Xform<TTo>(TTo target, Action<IUser, TTo> xformUser = null, Action<IGroup, TTo> xformGroup = null, Action<IRole, TTo> xformRole = null,
            Action<int, int> transition = null, int[] order = null, ProgressReport prgHdlr = null, bool parallel = false)
        {
            // order lists entity indexes (0 users, 1 groups, 2 roles) in the order they run; null
            // means users, groups, roles, and any order that Utilities.IsValidPerm rejects throws.
            int[] defaultOrder = { 0, 1, 2 };
            if (order == null) // use default
                order = defaultOrder;
            else if (!Utilities.IsValidPerm(order))
                throw new ArgumentException("Invalid order spec.");

            order = order.Distinct().ToArray();

            // The cache is filled once up front with user relationships, using the first 35
            // percent of progress split 20, 5, 5 and 5; every load below uses it, and it is
            // disposed after all passes.
            using (var cache = new EntityCache())
            {
                cache.CacheUsers2Counters(this, Utils.Progress.AportionRange(prgHdlr, 0, 20));
                cache.CacheUsers2Groups(this, Utils.Progress.AportionRange(prgHdlr, 20, 25));
                cache.CacheUsers2Roles(this, Utils.Progress.AportionRange(prgHdlr, 25, 30));
                cache.CacheUsers2Quotas(this, Utils.Progress.AportionRange(prgHdlr, 30, 35));

                // Take only *our* weights as needed.  (Some may be zero and shouldn't count
                // in the progress bar as they don't do anything.)
                var actualWeights = Utilities.Reorder(new int[] { xformUser != null ? weightsPct[0] : 0, xformGroup != null ? weightsPct[1] : 0, xformRole != null ? weightsPct[2] : 0 }, order).ToArray();

                // actualWeights holds, in run order, 45, 10 or 10 for passes with a delegate and 0
                // for those without. The unused part of the 65 percent is spread over the active
                // passes: with only group and role delegates the weights are 0, 10 and 10,
                // nonZeroCount is 2, and remainder is (65 - 20) / 2 = 22.
                int nonZeroCount = actualWeights.Count(w => w != 0);
                int remainder = nonZeroCount > 0 ? (65 - actualWeights.Sum()) / nonZeroCount : 0;

                // Each offset is 35 plus the weights before that position plus remainder times the
                // position: with the default order and all three delegates, the offsets are 35, 80
                // and 90. In the example above, groups get 35 + 0 + 22 = 57 and roles get 35 + 10
                // + 44 = 89. Skipped passes get null, and the final Reorder puts the list back
                // into entity index order to match the switch.
                var progressReporters = actualWeights
                    .Select((w, i) => { return w == 0 ? null : Utils.Progress.Aportion(prgHdlr, w, (actualWeights.Take(i).Sum() + remainder * i) + 35); })
                    .Reorder(Utilities.InvertPerm(order))
                    .ToArray();

                // Runs the pass for one entity index; a pass without its delegate does nothing.
                var action = new Action<Int32>((index) =>
                {
                    switch (index)
                    {
                        case 0:
                            {
                                if (xformUser != null)
                                {
                                    // Loading through the cache supplies the relationships read
                                    // above; totalCount is the progress denominator, so the 5th of
                                    // 20 users reports 25.
                                    var enumerable = User.LoadUsers(this, out int totalCount, null, true, cache);
                                    int count = 0;
                                    enumerable.ForEach(u =>
                                    {
                                        xformUser(u, target);
                                        Utils.Progress.Report(progressReporters[0], (++count * 100) / totalCount, 100);
                                    }, parallel);
                                }
                            }
                            break;
                        case 1:
                            {
                                if (xformGroup != null)
                                {
                                    int totalCount = 30, count = 0;
                                    Group.LoadGroups(this, out totalCount, null, true, cache).ForEach(g =>
                                    {
                                        xformGroup(g, target);
                                        Utils.Progress.Report(progressReporters[1], (++count * 100) / totalCount, 100);
                                    }, parallel);
                                }
                            }
                            break;
                        case 2:
                            {
                                if (xformRole != null)
                                {
                                    int totalCount = 30, count = 0;
                                    Role.LoadRoles(this, out totalCount, null, true, cache).ForEach(r =>
                                    {
                                        xformRole(r, target);
                                        Utils.Progress.Report(progressReporters[2], (++count * 100) / totalCount, 100);
                                    }, parallel);
                                }
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid order specified: Indices must be between 0, 2");
                    }
                });

                // transition receives the previous and next entity indexes between passes, and is
                // never called before the first pass.
                for (int i = 0; i < order.Length; i++)
                {
                    if (transition != null && (i > 0))
                        transition?.Invoke(order[i - 1], order[i]);

                    action(order[i]);
                }

                Utils.Progress.Report(prgHdlr, 100, 100); // user may not know we're done
            }
        }
        #endregion

        #region IProject ops
        public bool roleOverwrite { get; set; }
        public bool groupOverwrite { get; set; }
        #endregion

        /// <summary>
        /// Presents a set of units as a single unit of work; begin, complete and dispose can each
        /// be replaced by a delegate, and otherwise the Default methods apply.
        /// </summary>
        internal class UnitOfWorkAggregator : IUnitOfWork
        {
            private IEnumerable<IUnitOfWork> _units;

            private Action _begin;
            private Action _dispose;
            private Action<ProgressReport> _complete;

            #region Default Actions
            /// <summary>
            /// Begins every unit, passing true to ForEach, the same argument position where Xform
            /// passes its parallel flag.
            /// </summary>
            public void DefaultBegin()
            {
                if (_units != null)
                    _units.ForEach(u => { u.Begin(); }, true);
            }
            /// <summary>
            /// Completes the units in sequence; progressHdlr is not used.
            /// </summary>
            public void DefaultComplete(ProgressReport progressHdlr = null)
            {
                if (_units != null)
                    _units.ForEach(u => { u.Complete(); }, false);
            }
            /// <summary>
            /// Only drops the reference; the units themselves are not disposed here.
            /// </summary>
            public void DefaultDispose()
            {
                _units = null;
            }
            #endregion

            public UnitOfWorkAggregator(IEnumerable<IUnitOfWork> units, Action begin = null, Action<ProgressReport> complete = null, Action dispose = null)
            {
                _units = units;

                _begin = begin ?? DefaultBegin;
                _complete = complete ?? DefaultComplete;
                _dispose = dispose ?? DefaultDispose;
            }
            #region IUnitOfWork
            public void Begin() { _begin(); }
            public void Complete(ProgressReport progressHdlr = null) { _complete(progressHdlr); }
            public void Dispose() { _dispose(); }
            #endregion
        }
        #region IUnitOfWork
        public void Begin()
        {
        }
        /// <summary>
        /// Completing the project as a unit of work commits the transaction, opens a new one, then
        /// reports 100 of 100.
        /// </summary>
        public void Complete(ProgressReport progress)
        {
            Commit();
            Utils.Progress.Report(progress,100, 100);
        }        
        #endregion

        #region IComparable
        /// <summary>
        /// Two projects whose transactions have equal hash codes compare equal. Otherwise,
        /// differing passwords decide the order through string.Compare, where null sorts before any
        /// string, and equal passwords fall back to the lower-cased file paths. Other IProject
        /// objects compare by path only, and anything else by hash code.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Project)
            {
                var project = obj as Project;
                int r = this._theTransaction.GetHashCode() - project._theTransaction.GetHashCode();
                if (r == 0)
                    return 0;

                if (this._pwd != project._pwd)
                    return string.Compare(this._pwd, project._pwd);

                return this.FilePath.ToLower().CompareTo((obj as IProject).FilePath.ToLower());
            }

            if (obj is IProject)
            {
                return this.FilePath.ToLower().CompareTo((obj as IProject).FilePath.ToLower());
            }

            return GetHashCode().CompareTo(obj.GetHashCode());
        }
        #endregion

        // IProject
        #region IDisposable
        public void Dispose()
        {
            // Each call drops one holder; the release runs only when the count reaches 0 or below.
            lock (this)
            {
                // Dispose() might be called anytime
                _refCount--;
                if (_refCount > 0)
                    return;

                _Dispose();
            }
        }
        /// <summary>
        /// Releases everything regardless of how many holders remain.
        /// </summary>
        public void ForceDispose()
        {
            lock (this)
            {
                _refCount = 0;
                _Dispose();
            }
        }

        /// <summary>
        /// Each field is checked for null and then cleared, so a second call does nothing more. The
        /// open transaction is committed, not rolled back, before the connection is disposed, so
        /// pending changes are kept on release.
        /// </summary>
        private void _Dispose()
        {
            lock (this)
            {
                if (_project != null)
                    _project.Dispose();
                _project = null;

                if (_domains != null)
                    _domains.Dispose();
                _domains = null;

                if (_theTransaction != null)
                {
                    _theTransaction.Commit();
                    _theTransaction.Dispose();
                    _theTransaction = null;
                }
                if (_theConnection != null)
                {
                    _theConnection.Dispose();
                    _theConnection = null;
                }
                if (_userResolveContinuator != null)
                { _userResolveContinuator.Dispose(); _userResolveContinuator = null; }
                if (_groupResolveContinuator != null)
                { _groupResolveContinuator.Dispose(); _groupResolveContinuator = null; }
                if (_roleResolveContinuator != null)
                { _roleResolveContinuator.Dispose(); _roleResolveContinuator = null; }
            }
        }
        #endregion
    }
}
