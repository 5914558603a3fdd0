/*
 * Declares the data contracts of a role manager: users and groups share a principal contract,
 * roles carry permissions, and a project owns all three and acts as the entry point. Through the
 * project, callers create, resolve, page, remove and commit entities, and read or replace
 * many-to-many relations held in IRelMap values. Every entity and the project are units of work
 * exposing Begin and Complete. Long-running members take an optional ProgressReport callback that
 * receives a percentage. The enums supply permission codes, deep-copy options, id classes and
 * configuration choices used by these members.
 */
using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool.Data {
	/// <summary>
	/// A group principal that adds parent groups, child groups and member users, each also
	/// reachable a page at a time with a default page size of 64.
	/// </summary>
	public interface IGroup : IPrincipal, IEquatable<IGroup> {
		new IEnumerable<IGroup> Groups {get;set;}
		new IEnumerable<IGroup> ChildGroups {get;set;}
		new IEnumerable<IUser> Users {get;set;}
		IPagedEnumerable<IGroup> GetPagedGroups(int pageSize=64, bool parent=false);
		IPagedEnumerable<IUser> GetPagedUsers(int pageSize=64);
		int GetUserOrdinalByName(string name, bool ascending = true);
		int GetUserOrdinalByID(int id, bool ascending = true);
	}

	/// <summary>
	/// Common base of users and groups. It implements both IEquatable&lt;IPrincipal&gt; and the
	/// non-generic IComparable, so implementations must compare against an untyped object as well
	/// as another principal.
	/// </summary>
	public interface IPrincipal:IUnitOfWork,IEquatable<IPrincipal>,IComparable {
		int Id {get;set;}
		/// <summary>
		/// Read-only, unlike Id. Because eIdClass aliases its values, a user's Internal class and
		/// the User member are the same value, 1.
		/// </summary>
		eIdClass IdClass {get;}
		string Name {get;set;}
		bool IsBuiltIn{get;}
		IProject Project{get;}
		IEnumerable<IRole> Roles{get;set;}
		IPagedEnumerable<IRole> GetPagedRoles(int pageSize=64);
	}

	/// <summary>
	/// Root of the model: it exposes the users, groups and roles it contains, creates and removes
	/// them, and holds authentication, LDAP and accounting configuration.
	/// </summary>
	public interface IProject:IUnitOfWork {
		eAuthenticationMethod AuthenticationMethod {get;set;}
		string LDAPServer {get;set;}
		eLDAPServerType LDAPServerType {get;set;}
		int LDAPServerPort {get;set;}
		string UserNameAttribute {get;set;}
		eDomainType DomainType {get;set;}
		IEnumerable<DomainInfo> Domains {get;set;}
		bool AccountingEnabled {get;set;}
		bool CardIdAsUser {get;set;}
		string FilePath { get; }
		/// <summary>
		/// String-keyed access to named string values of the project, alongside the typed
		/// properties.
		/// </summary>
		string this[string name] { get; set; }
		bool AddMissingColumns { get; set; }
		void SetEncryptionPassword(string password);
		void ModifyQuotaTable();
		void ForceDispose();

		IEnumerable<IUser> Users {get;}
		IEnumerable<IGroup> Groups {get;}
		IEnumerable<IRole> Roles {get;}
		IDictionary<string, byte[]> UserData {get;}
		IUser AddUser(IUser original=null, eDeepCopy options=eDeepCopy.None);
		/// <summary>
		/// A call that passes an int binds to this overload and a call that passes an IUser binds
		/// to the other, so userId can only be supplied here.
		/// </summary>
		IUser AddUser(int userId = 0, IUser original = null, eDeepCopy options = eDeepCopy.None);
		IEnumerable<IUser> AddUsers(int num, 
			IEnumerable<int> ids = null, 
			IEnumerable<string> names = null, 
			ProgressReport progressHdlr = null,
			IEnumerable<int> intids = null);
		IGroup AddGroup(IGroup original=null, eDeepCopy options=eDeepCopy.None);
		IRole AddRole(IRole original=null, eDeepCopy options=eDeepCopy.None);
		/// <summary>
		/// With the default idClass of Internal, the call is made with value 1, which is also the
		/// value of User and Role.
		/// </summary>
		T Resolve<T>(int id, eIdClass idClass = eIdClass.Internal) where T: IUnitOfWork;
		/// <summary>
		/// Each result is keyed by the pair of id and id class it was resolved from. idClasses is
		/// optional and defaults to null.
		/// </summary>
		IPagedEnumerable<KeyValuePair<Tuple<int,eIdClass>,T>> ResolveAll<T>(IEnumerable<int> ids, IEnumerable<eIdClass> idClasses=null, int pageSize=64, ProgressReport progressHdlr=null) where T: IUnitOfWork;
		IPagedEnumerable<KeyValuePair<String,T>> ResolveAll<T>(IEnumerable<string> names, int pageSize=64, ProgressReport progressHdlr=null, bool bAddUser = false) where T : IUnitOfWork;
		IPagedEnumerable<KeyValuePair<String, T>> ResolvePinCode<T>(IEnumerable<string> pincodes, int pageSize = 64, ProgressReport progressHdlr = null) where T : IUnitOfWork;
		IPagedEnumerable<KeyValuePair<String, T>> ResolveCardId<T>(IEnumerable<string> cardid, int pageSize = 64, ProgressReport progressHdlr = null) where T : IUnitOfWork;
		/// <summary>
		/// The pattern defaults to "%"; exclusion is a separate flag that defaults to false.
		/// </summary>
		IPagedEnumerable<KeyValuePair<String,T>> ResolveAll<T>(string wilcard = "%", bool exclusion=false, int pageSize=64, ProgressReport progressHdlr=null) where T: IUnitOfWork;
		void Remove<T>(T entity) where T: IUnitOfWork;
		void Remove<T>(IEnumerable<T> entities, ProgressReport progressHdlr=null) where T: IUnitOfWork;
		IPagedEnumerable<string> GetDepartments( int pageSize = 64, bool ignore = false );
		List<String> GetLdapServerName( );
		IPagedEnumerable<T> GetPaged<T>(int pageSize=64) where T: IUnitOfWork;
		int GetOrdinalByName<T>(string name, bool ascending = true) where T : IUnitOfWork;
		int GetOrdinalByID<T>(int id, bool ascending = true) where T : IUnitOfWork;
		bool roleOverwrite { get; set; }
		bool groupOverwrite {get;set;}
		void Commit();
		void Reset();
		IUnitOfWork CreateAggregateWork(IEnumerable<IUnitOfWork> units);
		/// <summary>
		/// Each relation kind (groups, roles, departments, counters, quotas) has a Set and Get pair
		/// of this shape. Get may be narrowed by known sets on either side, and Set takes a map and
		/// returns a map, with merge defaulting to true.
		/// </summary>
		IRelMap<IUser,IGroup> SetUsers2Groups(IRelMap<IUser,IGroup> map, bool merge=true, bool resultant=false, bool strict = false, ProgressReport progressHdlr=null);
		IRelMap<IUser,IGroup> GetUsers2Groups(IEnumerable<IUser> knownUsers=null, IEnumerable<IGroup> knownGroups=null, bool strict = false, ProgressReport progressHdlr=null);
		IRelMap<IUser,IRole> SetUsers2Roles(IRelMap<IUser,IRole> map, bool merge=true, bool resultant=false, bool strict = false, ProgressReport progressHdlr=null);
		IRelMap<IUser,IRole> GetUsers2Roles(IEnumerable<IUser> knownUsers=null, IEnumerable<IRole> knownRoles=null, bool strict = false, ProgressReport progressHdlr=null);
		IRelMap<IUser,string> SetUsers2Departments(IRelMap<IUser,string> map, bool merge = true, bool resultant = false, bool strict = false, ProgressReport progressHdlr = null);
		IRelMap<IUser,string> GetUsers2Departments(IEnumerable<IUser> knownUsers = null, IEnumerable<string> knownDepartments = null, bool strict = false, ProgressReport progressHdlr = null);
		IRelMap<IUser,Counter> SetUsers2Counters(IRelMap<IUser,Counter> map, bool merge = true, bool resultant = false, bool strict = false, ProgressReport progressHdlr = null);
		IRelMap<IUser,Counter> GetUsers2Counters(IEnumerable<IUser> knownUsers=null, IEnumerable<Counter> knownCounters=null, bool strict=false, ProgressReport progressHdlr=null);
		IRelMap<IUser,Quota> SetUsers2Quotas(IRelMap<IUser,Quota> map, bool merge = true, bool resultant = false, bool strict = false, ProgressReport progressHdlr = null);
		IRelMap<IUser, Quota> GetUsers2Quotas(IEnumerable<IUser> knownUsers = null, IEnumerable<Quota> knownQuotas = null, bool strict = false, ProgressReport progressHdlr = null);
		int GetUsersNotInGroupsOrdinalByName(string name, bool ascending = true);
		int GetUsersNotInGroupsOrdinalById(int id, bool ascending = true);
		/// <summary>
		/// Yields a map with no pairs, optionally seeded with the known sides, so callers can build
		/// input for the Set methods.
		/// </summary>
		IRelMap<TFrom,TTo> GetEmptyMap<TFrom,TTo>(IEnumerable<TFrom> knownFrom=null, IEnumerable<TTo> knownTo=null);
		/// <summary>
		/// Walks users, groups and roles, handing each one to the matching callback along with
		/// target. Any callback may be null, and order, transition and parallel adjust the walk.
		/// </summary>
		void Xform<TTo>(TTo target,
			Action<IUser, TTo> xformUser = null,
			Action<IGroup, TTo> xformGroup = null,
			Action<IRole, TTo> xformRole = null,
			Action<int,int> transition = null,
			int[] order = null,
			ProgressReport progressHdlr=null,
			bool parallel = false);
	}

	/// <summary>
	/// Receives progress as a whole-number percentage.
	/// </summary>
	public delegate void ProgressReport( int percent );

	/// <summary>
	/// The enable settings are strings while the port numbers are Int32. SaveODCASettings takes a
	/// settings object as its argument and reports the outcome as a bool.
	/// </summary>
	public interface ISettingsODCA : IDisposable {
		string EnablePort { get; set; }
		Int32 PortNumber { get; set; }
		string EnableSSLPort { get; set; }
		Int32 SSLPortNumber { get; set; }
		Boolean SaveODCASettings( ISettingsODCA odcaSettings );
	}

	/// <summary>
	/// A relation stored as (from, to) pairs and enumerated as tuples. Add and Remove report their
	/// outcome as a bool, and the set operations return a map instead of taking the receiver as the
	/// result.
	/// </summary>
	public interface IRelMap<TFrom,TTo> : IEnumerable<Tuple<TFrom,TTo>> {
		bool Add(IEnumerable<TFrom> from, IEnumerable<TTo> to);
		bool Add(IEnumerable<Tuple<TFrom,TTo>> tuples);
		bool Remove(IEnumerable<TFrom> from, IEnumerable<TTo> to);
		bool Remove(IEnumerable<Tuple<TFrom,TTo>> tuples);
		bool Remove(TFrom from);
		bool Remove(TTo to);
		/// <summary>
		/// The type parameter lets callers pass a subtype of TTo without casting; To mirrors this
		/// for TFrom.
		/// </summary>
		IEnumerable<TFrom> From<Y>(Y to) where Y:TTo;
		HashSet<TFrom> AllFrom {get;}
		HashSet<TTo> AllTo {get;}
		IEnumerable<TTo> To<X>(X from) where X:TFrom;
		IRelMap<TFrom,TTo> Subset(Func<TFrom,bool> fromPredicate, Func<TTo,bool> toPredicate, bool strict = false);
		IRelMap<TFrom,TTo> Intersect(IRelMap<TFrom,TTo> source);
		IRelMap<TFrom,TTo> Union(IRelMap<TFrom,TTo> source);
		/// <summary>
		/// Exposed as a property, unlike the other set operations, which take an argument.
		/// </summary>
		IRelMap<TFrom,TTo> Complement{get;}
		IRelMap<TFrom,TTo> Except(IRelMap<TFrom,TTo> other);
	}

	/// <summary>
	/// A role lists the principals assigned to it, both together and split into users and groups,
	/// together with the permissions it grants.
	/// </summary>
	public interface IRole:IUnitOfWork,IEquatable<IRole>,IComparable {
		int Id {get;set;}
		eIdClass IdClass {get;}
		string Name {get;set;}
		bool IsBuiltIn {get;}
		bool IsDefault {get;set;}
		[System.Obsolete("This attribute is replaced by 'LdapAttributes'.  Usage of these 2 is mutually exclusive.")]
		string LdapQuery { get; set; }
		IDictionary<string, string> LdapAttributes { get; set; }
		IProject Project {get;}
		IEnumerable<IPrincipal> AssignedPrincipals {get;set;}
		IEnumerable<IUser> AssignedUsers {get;set;}
		IEnumerable<IGroup> AssignedGroups {get;set;}
		IEnumerable<Permission> Permissions {get;set;}
		/// <summary>
		/// The constraint limits paging to principal types, i.e. the assigned users or groups.
		/// </summary>
		IPagedEnumerable<T> GetPaged<T>(int pageSize=64) where T:IPrincipal;
	}

	/// <summary>
	/// Pairs Begin with Complete, and Complete accepts an optional progress callback. Because it
	/// extends IDisposable, every entity and project is disposable.
	/// </summary>
	public interface IUnitOfWork : IDisposable {
		void Begin();
		void Complete(ProgressReport progressHdlr=null);
	}

	public interface IUser : IPrincipal, IEquatable<IUser> {
		bool OneTimeUser {get;set;}
		string EmailAddress {get;set;}
		string HomeDirectory {get;set;}
		bool SoftDisplayKeyboard {get;set;}
		string Password {get;set;}
		/// <summary>
		/// Write-only: the interface offers no way to read this value back.
		/// </summary>
		string SecureModePassword {set;}
		string Domain { get; set; }
		System.Globalization.CultureInfo PanelLanguage {get;set;}
		eKeyboardType PanelKeyboard {get;set;}
		string CardId {get;set;}
		string PinCode {get;set;}
		/// <summary>
		/// Typed as eUserAuthType, where Local is 0 and External is 1.
		/// </summary>
		eUserAuthType AuthenticaionType {get;set;}
		string LdapServerName { get; set; }
		IEnumerable<string> Departments {get;set;}
		IEnumerable<IGroup> Groups {get;set;}
		IEnumerable<Quota> Quotas {get;set;}
		IEnumerable<Counter> Counters {get;set;}
		IPagedEnumerable<IGroup> GetPagedGroups(int pageSize=64);
	}

	/// <summary>
	/// Values run from 0 to 22 with no gaps. Because some names share a value, Enum.ToString on 9
	/// may yield either spelling, while parsing either spelling gives 9.
	/// </summary>
	public enum Permission {
		None = 0,
		CopyJob = 1,
		PrintJob = 2,
		PrintManagement = 3,
		RemoteScan = 4,
		InternetFaxTransmission = 5,
		FaxTransmission = 6,
		FaxReceivedPrint = 7,
		ColorPrint = 8,
		StoreToLocalStorage = 9,
		StoreToUSBDevice = 10,
		SendEmail = 11,
		StoreToRemoteServer = 12,
		WSScanPush = 13,
		eFilingAccess = 14,
		UserDepartmentManagement = 15,
		DeviceSetting = 16,
		JobOperation = 17,
		LogRead = 18,
		LogExport = 19,
		USBDirectPrint = 20,
		EWBAccess = 21,
		EditAddressbook = 22,

		//Aliases for the above -- maintains backwards compatibility with older builds.
		StoretoLocalStorage = 9,
		StoretoUSBDevice = 10,
		StoretoRemoteServer = 12,
		DistributedScan = 4,
	}

	/// <summary>
	/// Bit flags that can be combined; for example Membership | Permissions is 2 | 8 = 10.
	/// </summary>
	[Flags]
	public enum eDeepCopy {
		None = 0,
		Assignments = 1<<0,
		Membership = 1<<1,
		Children = 1<<2,
		Permissions = 1<<3,
		Counters = 1<<4,
		Quotas = 1<<5,
		Departments = 1<<6,
		/// <summary>
		/// ~0 is -1, so All sets every bit, including bits beyond the seven named flags.
		/// </summary>
		All = (~None)
	}

	public enum eUserAuthType {
		Local = 0,
		External = 1
	}

	public enum eAuthenticationMethod {
		None = 0,
		LDAP = 1,
		Domain = 2,
		Local = 3
	}

	public enum eLDAPServerType {
		None=0,
		ActiveDirectory=1,
		Other=2,
		Generic=3
	}

	public enum eDomainType {
		None=0,
		NT=1,
		TwoKPlus=2,
		local=3
	}

	/// <summary>
	/// Members overlap: Internal, User and Role are all 1, and External, Group and UserDefined are
	/// all 2, so a value cannot tell these names apart.
	/// </summary>
	public enum eIdClass {
		None=0,
		Internal=1,
		External=2,
		User=1,
		Group=2,
		Role=1,
		UserDefined=2
	}

	public enum eKeyboardType {
		None=0,
		Qwerty=1,
		Qwertz=2,
		Azerty=3
	}

	/// <summary>
	/// Numbered consecutively from 10001 to 10008.
	/// </summary>
	public enum eBuiltInUser {
		Undefined = 10001,
		Admin = 10002,
		Service = 10003,
		Auditor = 10004,
		Faxope = 10005,
		Guest = 10006,
		Printope = 10007,
		Remoteaccessservice = 10008
	}
	/// <summary>
	/// disable is 0 and enable is 1.
	/// </summary>
	public enum ePortStatus {
		disable = 0,
		enable = 1
	}
}
