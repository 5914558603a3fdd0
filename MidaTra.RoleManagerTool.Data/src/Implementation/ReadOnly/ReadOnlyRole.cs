/*
 * Wraps one row of the roles table as an immutable IRole. The constructor copies every column of
 * the current record, and each getter reads its value through an ordinal array indexed by the
 * Fields enum. InitOrdinals builds that array once per reader so many rows can share it. Every
 * setter and unit-of-work method raises an error. Assigned users come from the shared entity
 * cache, and the LDAP map is decoded on each access.
 */
namespace MidaTra.RoleManagerTool.Data.Implementation.ReadOnly
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;

	using Tables;

	internal class ReadOnlyRole : ReadOnlyEntity, IRole {
		/// <summary>
		/// Maps each Fields position to the column ordinal in this reader, so a caller reading many
		/// rows can compute it once and pass it to every constructor.
		/// </summary>
		static public int[] InitOrdinals(IDataRecord r)
		{
			int[] ords = new int[Enum.GetNames(typeof(Fields)).Length];
			ords[(int)Fields.Id] = r.GetOrdinal(RolesTable.Schema.RoleId);
			ords[(int)Fields.IdClass] = r.GetOrdinal(RolesTable.Schema.RoleIdClass);
			ords[(int)Fields.Name] = r.GetOrdinal(RolesTable.Schema.Name);
			ords[(int)Fields.IsBuiltIn] = r.GetOrdinal(RolesTable.Schema.BuiltIn);
			ords[(int)Fields.IsDefault] = r.GetOrdinal(RolesTable.Schema.Default);
			ords[(int)Fields.LdapQuery] = r.GetOrdinal(RolesTable.Schema.LdapMap);
			ords[(int)Fields.Permissions] = r.GetOrdinal(RolesTable.Schema.Permissions);
			return ords;
		}

		private readonly int[] _ords;

		public ReadOnlyRole(Project project, IDataRecord r, int[] ords = null, EntityCache cache = null)
		{
			// Snapshotting all values lets the object outlive the reader's current row.
			_values = new object[r.FieldCount];
			r.GetValues(_values);
			_project = project;
			_cache = cache;
			_ords = ords ?? InitOrdinals(r);
		}

		#region IRole implementation
		public int Id
		{
			get { return (int)_values[_ords[(int)Fields.Id]]; }
			set { ThrowError("Cannot set Id"); }
		}

		public eIdClass IdClass
		{
			// Unboxing needs the exact boxed type, so the column must hold a byte, not an int.
			get { return (eIdClass)(byte)_values[_ords[(int)Fields.IdClass]]; }
		}

		public string Name
		{
			// Using as string turns a DBNull value into null instead of throwing.
			get { return _values[_ords[(int)Fields.Name]] as string; }
			set { ThrowError("Cannot set Name"); }
		}

		public bool IsBuiltIn
		{
			get { return (bool)_values[_ords[(int)Fields.IsBuiltIn]]; }
		}

		public bool IsDefault
		{
			get { return (bool)_values[_ords[(int)Fields.IsDefault]]; }
			set { ThrowError("Cannot set Default"); }
		}

		public string LdapQuery
		{
			get { return _values[_ords[(int)Fields.LdapQuery]] as string; }
			set { ThrowError("Cannot set LDAP Query"); }
		}

		public IDictionary<string, string> LdapAttributes
		{
			get
			{
				// The stored text is Base64 of encrypted, deflate-compressed binary-serialized
				// data, and it is undone in reverse order: decode, decrypt with the project,
				// decompress, deserialize.
				string queryMapStr = _values[_ords[(int)Fields.LdapQuery]] as string;
				// A null or empty map yields a new empty dictionary rather than an error.
				if(Utilities.IsNothing(queryMapStr))
					return new Dictionary<string, string>();

				using(MemoryStream mem = new MemoryStream(_project.Decrypt(Convert.FromBase64String(queryMapStr)))) {
					using(DeflateStream dstream = new DeflateStream(mem, CompressionMode.Decompress)) {
						BinaryFormatter formatter = new BinaryFormatter();
						// The binder rejects any type outside the allowed set, and that rejection
						// surfaces as the SerializationException wrapped below.
						formatter.Binder = new LdapMapBinder();
						try {
							return (Dictionary<string, string>)formatter.Deserialize(dstream);
						} catch(SerializationException e) {
							throw new Exception("Could not deserialize LDAP map. Possibly corrupted/overwritten", e);
						}
					}
				}
			}
			set { ThrowError("Cannot set LDAP Attributes"); }
		}

		public IProject Project
		{
			get { return _project; }
		}

		public IEnumerable<IPrincipal> AssignedPrincipals
		{
			get { return AssignedUsers.Select(u => (IPrincipal)u).Concat(AssignedGroups.Select(g => (IPrincipal)g)); }
			set { ThrowError("Cannot assign Principals"); }
		}

		public IEnumerable<IUser> AssignedUsers
		{
			get
			{
				// Loads the user-to-role relations into the cache first, so this needs the cache
				// given to the constructor.
				_cache.CacheUsers2Roles(_project, null);
				return _cache.user2role.From<ReadOnlyRole>(this);
			}
			set { ThrowError("Cannot assign Users"); }
		}

		public IEnumerable<IGroup> AssignedGroups
		{
			get
			{
				// Passes true so groups reached through nesting are included.
				bool recursive = true;
				return Group.LoadGroupsAssignedToRole(_project, Id, (int)IdClass, recursive);
			}
			set { ThrowError("Cannot assign Groups"); }
		}

		public IEnumerable<Permission> Permissions
		{
			get
			{
				var permBytes = _values[_ords[(int)Fields.Permissions]] as byte[];
				return Role.CalcPermissions(permBytes);
			}
			set { ThrowError("Cannot assign Permissions"); }
		}

		public IPagedEnumerable<T> GetPaged<T>(int pageSize = 64) where T : IPrincipal
		{
			// Only the exact IPrincipal type gets the mixed list of users followed by groups;
			// subtypes fall through to the checks below.
			if(typeof(IPrincipal).Equals(typeof(T))) {
				var users = AssignedUsers.Cast<IPrincipal>();
				var groups = AssignedGroups.Cast<IPrincipal>();
				return new PagedEnumerable<T>((IEnumerable<T>)users.Concat(groups), pageSize, -1);
			}

			if(typeof(IUser).IsAssignableFrom(typeof(T)))
				return new PagedEnumerable<T>((IEnumerable<T>)AssignedUsers, pageSize, -1);

			if(typeof(IGroup).IsAssignableFrom(typeof(T)))
				return new PagedEnumerable<T>((IEnumerable<T>)AssignedGroups, pageSize, -1);

			throw new ArgumentException(Utilities.FormatMe("Unknown type as parameter: {0}", typeof(T).ToString()));
		}
		#endregion

		#region IUnitOfWork implementation
		public void Begin()
		{
			ThrowError("Cannot begin Unit of Work");
		}

		public void Complete(ProgressReport progressHdlr = null)
		{
			ThrowError("Cannot complete Unit of Work");
		}

		public void Dispose()
		{
			// nothing to do...
		}
		#endregion

		#region IEquatable<IRole> implementation
		public bool Equals(IRole other)
		{
			if(other == null)
				return false;

			return other.Id == Id && other.IdClass == IdClass;
		}
		#endregion

		#region IComparable implementation
		public int CompareTo(object obj)
		{
			// Orders first by IdClass, then by Id.
			if(obj is IRole) {
				var other = (IRole)obj;
				if(IdClass != other.IdClass)
					return IdClass.CompareTo(other.IdClass);

				return Id.CompareTo(other.Id);
			}

			// Non-role objects fall back to comparing hash codes.
			return GetHashCode().CompareTo(obj.GetHashCode());
		}
		#endregion

		#region Object overrides
		public override int GetHashCode()
		{
			// XOR of the two keys; for example Id 5 and IdClass 1 give 4. Roles that are equal
			// share both keys, so their hashes match.
			return Id ^ (int)IdClass;
		}

		public override bool Equals(object obj)
		{
			if(obj == null || !(obj is IRole))
				return false;

			return Equals(obj as IRole);
		}
		#endregion

		private sealed class LdapMapBinder : SerializationBinder
		{
			/// <summary>
			/// Resolves the type without throwing and admits it only if IsAllowed accepts it.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if(type == null || !IsAllowed(type))
					throw new SerializationException(Utilities.FormatMe("Type not allowed in LDAP map: {0}", typeName));

				return type;
			}

			/// <summary>
			/// An array is judged by its element type; otherwise the type must come from the core
			/// library, be string or sit in System.Collections.Generic, and have only allowed
			/// generic arguments.
			/// </summary>
			private static bool IsAllowed(Type type)
			{
				if(type.IsArray)
					return IsAllowed(type.GetElementType());
				if(type.Assembly != typeof(string).Assembly)
					return false;
				if(type != typeof(string) && type.Namespace != "System.Collections.Generic")
					return false;

				return !type.IsGenericType || type.GetGenericArguments().All(IsAllowed);
			}
		}

		/// <summary>
		/// The order sets each slot in the ordinal array, so the values must match the indexes
		/// InitOrdinals fills.
		/// </summary>
		private enum Fields
		{
			Id,
			IdClass,
			Name,
			IsBuiltIn,
			IsDefault,
			LdapQuery,
			Permissions
		}
	}
}
