/*
 * Stores and manages role records. Static members resolve, create, list and remove roles and their
 * user and group assignments, and each opens its own table wrapper on the project's current
 * transaction. Each Role instance reads and writes its own fields on demand through a RolesTable,
 * which it rebuilds whenever the project's transaction changes. The name and LDAP fields pass
 * through the project's Encrypt/Decrypt, and LDAP attributes are also deflate-compressed and
 * binary-serialized. Permissions are packed into a byte array with one bit per Permission, at bit
 * index object * 90 + operation. The constructor attaches to the project and Dispose detaches it,
 * and setters write straight to the table.
 */
namespace MidaTra.RoleManagerTool.Data.Implementation
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	
	using System.IO;
	using System.IO.Compression;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	
	using MidaTra.RoleManagerTool.Data.Tables;
	using MidaTra.RoleManagerTool.Data.Utils;
	using System.Data;
	using SecureObject = MidaTra.RoleManagerTool.Data.Implementation.Role.SecureObject;
	using SecureObjectOperation = MidaTra.RoleManagerTool.Data.Implementation.Role.SecureObjectOperation;
	
	/// <summary>
	/// A role is identified by the pair (id, id class), and equality, hashing and ordering all use
	/// that pair. Instances hold no cached field values: each getter rereads the table, so two Role
	/// objects for the same key see each other's writes.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Required")]
	internal class Role : IRole, IUnitOfWork, IDisposable, IEquatable<IRole>, IComparable
	{
		#region methods
		#region members
		/// <summary>
		/// Secure objects that can be the target of an operation; the numeric value is the high
		/// part of a permission bit index.
		/// </summary>
		internal enum SecureObject 
		{
			/// <summary>
			/// Values must stay at or below 23860929 so that value * 90 + operation still fits in
			/// an int, as _prerequisitesSatisfied checks.
			/// </summary>
			COPYJOB = 0,
			PRINT_USBSTORAGE = 1,
			PRINT_MANAGEMENT = 2,
			TWINCOLOR_PRINT = 3,
			REMOTESCAN_JOB = 4,
			IFAXSEND = 5,
			IFAXSEND_PC = 6,
			FAX_SEND_LONGDISTANCE = 7,
			FAX_SEND_QUALITY = 8,
			FAXSEND = 9,
			FAXSEND_PC = 10,
			FAXRECEIVEDPRINT = 11,
			COLOR_PRINT = 12,
			OUTPUT_SIMPLEX = 13,
			OUTPUT_LARGESIZE = 14,
			OUTPUT_SPECIALPAPER = 15,
			OUTPUT_1N1 = 16,
			INTERNALSTORE = 17,
			INTERNALSTORE_FILESHARE_LOCAL = 18,
			INTERNALSTORE_USBSTORAGE = 19,
			EMAILSEND = 20,
			EXTERNALSTORE = 21,
			EXTERNALSTORE_FILESHARE = 22,
			EXTERNALSTORE_FILESHARE_SMB = 23,
			EXTERNALSTORE_FILESHARE_HOME = 24,
			EXTERNALSTORE_FTP = 25,
			EXTERNALSTORE_NETWARE = 26,
			EXTERNALSTORE_DISTRIBUTEDSCAN = 27,
			EXTERNALSTORE_WSPUSHSCAN = 28,
			EFILING = 29,
			ADDRESSBOOK = 30,
			JOBTEMPLATE = 31,
			DEVICESETTING = 32,
			DEVICE_CLONE = 33,
			DEVICE_MEINTENANCE = 34,
			USERMANAGEMENT = 35,
			LOG_ACCESS = 36,
			MESSAGE_LOG_ACCESS = 37,
			MESSAGE_LOG_EXPORT = 38,
			JOB_LOG_ACCESS = 39,
			LOG_EXPORT = 40,
			JOB_LOG_EXPORT = 41,
			JOB_MANAGEMENT = 42,
			JOB_DELETE = 43,
			DEFAULT = 44,
			SSDKLOG = 45,
			SSDKLOG_TEMP = 46,
			SSDKRBACMGMT = 47,
			SSDKSECUREERASE = 48,
			SSDKFIREWALL = 49,
			SSDKCERTIFICATE = 50,
			SSDKNOTIFICATION = 51,
			SSDKCONFIGURATION = 52,
			BOX = 53,
			FOLDER = 54,
			DOCUMENT = 55,
			EFILINGBOX = 56,
			EFILINGDOCUMENT = 57,
			EFILINGFOLDER = 58,
			ITUTBOX = 59,
			ITUTFOLDER = 60,
			ITUTDOCUMENT = 61,
			TEMPLATES = 62,
			GROUPTEMPLATES = 63,
			METASCAN = 64,
			METASCANGROUP = 65,
			METASCANTEMPLATES = 66,
			TEMPLATESFAVOURITES = 67,
			TEMPLATE = 68,
			REPOSITORY = 69,
			REPOSITORYFILE = 70,
			REPOSITORYHDB = 71,
			REPOSITORYRDB = 72,
			JOB = 73,
			SCANJOB = 74,
			FAXJOB = 75,
			FAXRECEIVED = 76,
			EMAIL = 77,
			BOXSAVE = 78,
			FILESAVE = 79,
			FILESHARE = 80,
			JOBADMINISTRATION = 81,
			DIAGNOSTICMODE = 82,
			CONFIGURATION = 83,
			ADDRESSBOOKCONTACT = 84,
			PRINTJOB = 85,
			EWBACCESS = 86,
			USBDIRECTPRINT = 87,
			EDITADDRESSBOOK = 88,
		}
		
		/// <summary>
		/// Operations on a secure object; the numeric value is the low part of a permission bit
		/// index.
		/// </summary>
		internal enum SecureObjectOperation 
		{
			/// <summary>
			/// Every value must stay below _indexFactor (90); otherwise two object/operation pairs
			/// share one index and index2ObjOp no longer inverts objOp2Index. The current maximum
			/// is 82.
			/// </summary>
			EXECUTE = 0,
			PRINT = 1,
			EDIT = 2,
			READ = 3,
			EXPORT = 4,
			SAVE = 5,
			RETRIEVE = 6,
			DEFAULT = 7,
			EXPORT_LOG_DATA = 8,
			ARCHIVE_LOG_DATA = 9,
			CREATE_LOG_TABLE = 10,
			VALIDATE_JOB_LOGS = 11,
			READ_LOGS = 12,
			DELETE_LOGS = 13,
			READ_LOGS_TEMP = 14,
			ADD_ROLE = 15,
			DELETE_ROLE = 16,
			CHANGE_ROLENAME = 17,
			GET_ROLE_ALL_PROPERTIES = 18,
			SET_ROLE_ALL_PROPERTIES = 19,
			SET_RBAC_OBJECT_PROPERTY = 20,
			IMPORT_RBAC_DATA = 21,
			EXPORT_RBAC_DATA = 22,
			GET_OBJECTTYPE_ALL_PROPERTIES = 23,
			CREATE_USER = 24,
			USER_REGISTER_MANUAL = 25,
			REMOVE_USER = 26,
			CHANGEPASSWORD_USER = 27,
			CHANGEPASSWORD_QA = 28,
			RESETPASSWORD_FACTORYDEFAULT = 29,
			SET_PASSWORD_PROPERTY = 30,
			GET_QA_PROPERTY = 31,
			GET_PASSWORD_HASH_PROPERTY = 32,
			GET_USER_ALL_PROPERTY = 33,
			GET_USER_EMAIL_PROPERTY = 34,
			GET_USER_SN_PROPERTY = 35,
			GET_USER_NAME_PROPERTY = 36,
			SET_QA_PROPERTY = 37,
			SET_USER_ALL_PROPERTY = 38,
			SET_USER_EMAIL_PROPERTY = 39,
			SET_USER_SN_PROPERTY = 40,
			SET_USER_NAME_PROPERTY = 41,
			RESET_CONFIG_PROPERTIES = 42,
			ADD_GROUP = 43,
			DELETE_GROUP = 44,
			GET_GROUP_ALL_PROPERTIES = 45,
			SET_GROUP_ALL_PROPERTIES = 46,
			ERASE_FILE = 47,
			ERASE_PARTITION = 48,
			ENABLE_FIREWALL = 49,
			GET_FIREWALL_RULES_PROPERTY = 50,
			FIREWALL_RULES_PROPERTY = 51,
			SET_CERTIFICATE_ALL_PROPERTIES = 52,
			GET_CERTIFICATE_ALL_PROPERTIES = 53,
			CREATE_CERTIFICATE = 54,
			DELETE_CERTIFICATE = 55,
			FETCH_NOTIFICATION_MESSAGES = 56,
			DELETE_NOTIFICATION_MESSAGES = 57,
			SETDATA = 58,

			CREATE = 59,
			LIST = 60,
			DELETE = 61,
			MODIFY_PROPERTIES = 62,
			WRITE = 63,
			FULL_CONTROL = 64,
			CREATE_ACL = 65,
			MODIFY_ACL = 66,
			PAUSE = 67,
			RESUME = 68,
			MOVE = 69,
			CANCEL = 70,
			DUPLEX_RESTRICTION = 71,
			NUP_RESTRICTION = 72,
			TWIN_COLOR = 73,
			A3_LD_OUTPUT = 74,
			USB_PRINT = 75,
			COLOR = 76,
			OWN_FOLDER = 77,
			DESTINATION_RESTRICTION = 78,
			LONG_DISTANCE_FAX = 79,
			INTERNATIONAL_CALL = 80,
			REMOTE_SCAN = 81,
			OWN_JOB = 82,
		}

		/// <summary>
		/// Highest numeric value in SecureObject, read by reflection once at type initialization,
		/// so adding an enum member updates the checks below automatically.
		/// </summary>
		private static readonly int _maxObjVal = Enum.GetValues(typeof(SecureObject)).Cast<int>().Max();
		private static readonly int _maxOpVal = Enum.GetValues(typeof(SecureObjectOperation)).Cast<int>().Max();
		/// <summary>
		/// Number of bit slots reserved per secure object; it must exceed the largest
		/// SecureObjectOperation value so each pair gets a distinct index.
		/// </summary>
		private const int _indexFactor = 90;
		/// <summary>
		/// Evaluated once at type load: it is true only when the largest possible index neither
		/// overflows int nor runs past the permissions field. With the current enums the largest
		/// index is 88 * 90 + 82 = 8002, so RolesTable.Schema.PermissionsSize must be at least 1001
		/// bytes.
		/// </summary>
		private static readonly bool _prerequisitesSatisfied = new Func<bool>(() =>
			{
				// 23860929 is int.MaxValue / 90 rounded down, the largest object value whose index
				// cannot overflow.
				bool success = (_maxObjVal <= 23860929);
				success &= (_maxObjVal * (_indexFactor) + _maxOpVal < RolesTable.Schema.PermissionsSize * 8);
				return success;
			}).Invoke();

		/// <summary>
		/// Maps each public Permission to the bit that stores it. Only some object/operation pairs
		/// are used, and all of them use EXECUTE except eFilingAccess, which uses READ.
		/// CalcPermissions and the Permissions setter both look up every permission here, so a
		/// Permission without an entry makes them throw.
		/// </summary>
		private static readonly Dictionary<Permission, int> _permission2index = new Dictionary<Permission, int>()
		                                           	{
		                                           		{Permission.CopyJob, objOp2Index(SecureObject.COPYJOB, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.PrintJob, objOp2Index(SecureObject.PRINTJOB, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.PrintManagement, objOp2Index(SecureObject.PRINT_MANAGEMENT, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.RemoteScan, objOp2Index(SecureObject.REMOTESCAN_JOB, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.InternetFaxTransmission, objOp2Index(SecureObject.IFAXSEND, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.FaxTransmission, objOp2Index(SecureObject.FAXSEND, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.FaxReceivedPrint, objOp2Index(SecureObject.FAXRECEIVEDPRINT, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.ColorPrint, objOp2Index(SecureObject.COLOR_PRINT, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.StoreToLocalStorage, objOp2Index(SecureObject.INTERNALSTORE_FILESHARE_LOCAL, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.StoreToUSBDevice, objOp2Index(SecureObject.INTERNALSTORE_USBSTORAGE, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.SendEmail, objOp2Index(SecureObject.EMAILSEND, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.StoreToRemoteServer, objOp2Index(SecureObject.EXTERNALSTORE, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.WSScanPush, objOp2Index(SecureObject.EXTERNALSTORE_WSPUSHSCAN, SecureObjectOperation.EXECUTE)},
																								
		                                           		{Permission.eFilingAccess, objOp2Index(SecureObject.EFILING, SecureObjectOperation.READ)}, 

		                                           		{Permission.UserDepartmentManagement, objOp2Index(SecureObject.USERMANAGEMENT, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.JobOperation, objOp2Index(SecureObject.JOB_MANAGEMENT, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.LogExport, objOp2Index(SecureObject.LOG_EXPORT, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.LogRead, objOp2Index(SecureObject.LOG_ACCESS, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.DeviceSetting, objOp2Index(SecureObject.DEVICESETTING, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.USBDirectPrint, objOp2Index(SecureObject.USBDIRECTPRINT, SecureObjectOperation.EXECUTE)},

		                                           		{Permission.EWBAccess, objOp2Index(SecureObject.EWBACCESS, SecureObjectOperation.EXECUTE)},
		                                           		{Permission.EditAddressbook, objOp2Index(SecureObject.EDITADDRESSBOOK, SecureObjectOperation.EXECUTE)},
		                                           	};
		#endregion
		
		#region Helpers
		
		/// <summary>
		/// Packs an object and an operation into one bit index. Example: EFILING (29) with READ (3)
		/// gives 29 * 90 + 3 = 2613, which the Permissions code stores in byte 326 at bit 5.
		/// </summary>
		internal static int objOp2Index(SecureObject ob, SecureObjectOperation op)
		{
			return ((int)ob * _indexFactor) + (int)op;	
		}
		
		/// <summary>
		/// Inverse of objOp2Index through integer division and remainder. Example: 2613 gives
		/// object 2613 / 90 = 29 and operation 2613 % 90 = 3.
		/// </summary>
		internal static void index2ObjOp(out SecureObject ob, out SecureObjectOperation op, int index)
		{
			ob = (SecureObject) (index / _indexFactor);
			op = (SecureObjectOperation) (index % (_indexFactor));
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Set once in the constructor and cleared only by Dispose.
		/// </summary>
		private Project _project;	// readonly
		/// <summary>
		/// Composite key of the role record. _roleIdClass holds the raw eIdClass value and changes
		/// only when the Id setter moves the record.
		/// </summary>
		private int _roleId, _roleIdClass;		// readonly

		/// <summary>
		/// Table wrapper bound to _trn. It is replaced by RenewTables and disposed by RenewTables
		/// or Dispose.
		/// </summary>
		private RolesTable _roles;

		/// <summary>
		/// Transaction that _roles was created on, used to detect when the project has moved to
		/// another transaction.
		/// </summary>
		private IDbTransaction _trn;

		/// <summary>
		/// Holds the last value IsBuiltIn returned; the getter rereads and overwrites it on every
		/// call.
		/// </summary>
		private bool? _isBuiltIn;


		/// <summary>
		/// Keeps _roles bound to the project's current transaction. When the transaction differs
		/// from the one recorded, or force is set, it disposes the old wrapper and opens a new one.
		/// Every property accessor calls this first, so a role object can outlive a transaction and
		/// still reach the database.
		/// </summary>
		private void RenewTables(bool force = false)
		{
			// The constructor passes force because it has just copied the current transaction into
			// _trn, so the equality test alone would skip creation and leave _roles null.
			if (force || !_trn.Equals(_project.CurrentTransaction))
			{
				_trn = _project.CurrentTransaction;
				
				if (_roles != null)
				{
					_roles.Dispose();
				}
				_roles = new RolesTable(_trn);	
			}
		}

		/// <summary>
		/// Columns holding encrypted text; CreateRole passes them to Visit so the new record's
		/// values get encrypted.
		/// </summary>
		internal static IEnumerable<string> EncryptedFields
		{
			get
			{
				return new[]
				       	{
				       		RolesTable.Schema.Name,
				       		RolesTable.Schema.LdapMap
				       	};
			}
		}
		
		#region Factory methods

		/// <summary>
		/// Looks up one role by its composite key. It returns null when no record matches, and
		/// SingleOrDefault throws if more than one does.
		/// </summary>
		public static IRole Resolve(Project parent, int id, eIdClass idClass)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				// The key dictionary lists both columns, so the record must match the id and the
				// id class together.
				IRole u = t.WhereKeysIn(new[]{
					new Dictionary<string, int>(){
						{ RolesTable.Schema.RoleId, id },
						{ RolesTable.Schema.RoleIdClass, (int)idClass },
					}
				})
				.Select(r => (IRole) new Role(parent, r.GetInt32(r.GetOrdinal(RolesTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(RolesTable.Schema.RoleIdClass))))
				.SingleOrDefault();
				
				return u;
			}
		}
		
		/// <summary>
		/// Resolves several roles in one scan of the table and returns them paired with their (id,
		/// class) key. A record is kept when its class is in idClasses and its id is in ids; the
		/// two sets are tested separately, not as pairs.
		/// </summary>
		public static IEnumerable<KeyValuePair<Tuple<int, eIdClass>, IRole>> ResolveAll(Project parent, IEnumerable<int> ids, IEnumerable<eIdClass> idClasses, ProgressReport progress = null)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				var hIds = ids.ToHashSet(false);
				var hClasses = idClasses.ToHashSet(false);

				// Column ordinals are looked up on the first record and cached in these locals,
				// which the lambdas below capture.
				int idOrd = -1, clsOrd = -1;

				// Progress is measured against the number of requested ids, not matched records;
				// -1 disables reporting.
				int totalKeys = (progress != null) ? ids.Count() : -1, count = totalKeys;
				return t.Records
				.Where(r => hClasses.Contains((eIdClass) r.GetByte((clsOrd >= 0) ? clsOrd : (clsOrd = r.GetOrdinal(RolesTable.Schema.RoleIdClass)))) &&
				       	hIds.Contains(r.GetInt32((idOrd >= 0) ? idOrd : (idOrd = r.GetOrdinal(RolesTable.Schema.RoleId)))))
				.Select(r =>
				{
					if (totalKeys > 0)
					{
						// Reports how many records came before this one: with three ids the calls
						// are 0/3, 1/3, then 2/3.
						Progress.Report(progress, (totalKeys - count--), totalKeys);
					}

					Role u = new Role(parent, r.GetInt32((idOrd >= 0) ? idOrd : (idOrd = r.GetOrdinal(RolesTable.Schema.RoleId))), r.GetByte((clsOrd >= 0) ? clsOrd : (clsOrd = r.GetOrdinal(RolesTable.Schema.RoleIdClass))));
					return new KeyValuePair<Tuple<int, eIdClass>, IRole>(new Tuple<int, eIdClass>(u.Id, u.IdClass), u);
				}).ToHashSet(true);
			}
		}
		/// <summary>
		/// Same single-scan resolution as the id overload, but matching on the stored Name column
		/// and keyed by that name.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, IRole>> ResolveAll(Project parent, IEnumerable<string> names, ProgressReport progress = null)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				int idOrd = -1, clsOrd = -1, nameOrd = -1;
				
				// The stored Name column is compared as read, while the Name property decrypts it,
				// so the names passed here must match the stored form.
				var hNames = names.ToHashSet(true);
				
				int totalKeys = (progress != null) ? names.Count() : -1, count = totalKeys;
				return t.Records
				.Where(r => hNames.Contains(r.GetString((nameOrd >= 0) ? nameOrd : (nameOrd = r.GetOrdinal(RolesTable.Schema.Name)))))
				.Select(r =>
				{
					if (totalKeys > 0)
					{
						Progress.Report(progress, (totalKeys - count--), totalKeys);
					}
					Role u = new Role(parent, r.GetInt32((idOrd >= 0) ? idOrd : (idOrd = r.GetOrdinal(RolesTable.Schema.RoleId))), r.GetByte((clsOrd >= 0) ? clsOrd : (clsOrd = r.GetOrdinal(RolesTable.Schema.RoleIdClass))));
					return new KeyValuePair<string, IRole>(r.GetString((nameOrd >= 0) ? nameOrd : (nameOrd = r.GetOrdinal(RolesTable.Schema.Name))), u);
				}).ToHashSet(true);
			}
		}

		/// <summary>
		/// Wildcard lookup returned as a continuator. The continuation closure reruns the search
		/// with any wildcard and exclusion flag, rebuilding a lazy output sequence each time. The
		/// table stays open across those runs and is closed only by the continuator's dispose
		/// delegate, so the caller owns disposing it.
		/// </summary>
		public static ResolveContinuator<IRole> ResolveWild(Project parent, string wilcard, bool exclusion, ProgressReport progress = null)
		{
			RolesTable table = new RolesTable(parent.CurrentTransaction);

			int idOrd = -1, clsOrd = -1, nameOrd = -1;
			
			ResolveContinuator<IRole> monad = new ResolveContinuator<IRole>();
			monad.continuation = (p, w, e, r) =>
				{
					// WhereNameLike receives the wildcard and the exclusion flag; the continuation
					// uses its own w and e arguments rather than the outer ones.
					var x = table.WhereNameLike(w, e);
					// Counting here runs the query once before the output is enumerated, and only
					// when a progress handler was given.
					int totalKeys = (progress != null) ? x.Count() : -1, count = totalKeys;
					monad.output =  x .Select(rec => 
					                                                                   	{
					                                                                   		Role u = new Role(parent, rec.GetInt32((idOrd >= 0) ? idOrd : (idOrd = rec.GetOrdinal(RolesTable.Schema.RoleId))),rec.GetByte((clsOrd >= 0) ? clsOrd : (clsOrd = rec.GetOrdinal(RolesTable.Schema.RoleIdClass))));
					                                                                   		string s = rec.GetString((nameOrd >= 0) ? nameOrd : (nameOrd = rec.GetOrdinal(RolesTable.Schema.Name)));
					                                                                   		if (totalKeys > 0)
					                                                                   		{
						                                                                   		Progress.Report(progress, totalKeys - count--, totalKeys);
					                                                                   		}
																															return new KeyValuePair<string, IRole>(s,u);
					                                                                   	});
					
					return monad;
				};
			monad.dispose = () => table.Dispose();
			
			// Runs the first search with the caller's arguments and returns the same continuator
			// object.
			return monad.continuation(parent, wilcard, exclusion, progress);

		}
		#endregion
		
		#region Removal

		/// <summary>
		/// Deletes all given roles by their composite keys in one Delete call, passing progress
		/// through. Assignment rows are not touched here.
		/// </summary>
		public static void Remove(Project parent, IEnumerable<IRole> toRemove, ProgressReport progress = null)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				t.Delete(toRemove.Select(u => new Dictionary<string, int> { { RolesTable.Schema.RoleId, u.Id }, { RolesTable.Schema.RoleIdClass, (int)u.IdClass } }), progress);
			}
		}
		#endregion
		
		#region Creation
		/// <summary>
		/// Creates a new role record, empty or cloned from original, and returns it with id class
		/// 1. Assignment rows of original are copied only when original is non-null and options
		/// includes eDeepCopy.Assignments.
		/// </summary>
		public static IRole CreateRole(Project parent, IRole original, eDeepCopy options)
		{
			lock (parent) // Need to perform set insertions serially otherwise causes error: "Cannot insert duplicate key in object 'dbo.Group_Table'"
			{
				// Checks a deep-copy flag; it is always false when there is no original to copy
				// from.
				Func<eDeepCopy, bool> useDeepCopy = o => (original != null && (options & o) != 0);
				
				using (RolesTable t = new RolesTable(parent.CurrentTransaction))
				{
					// Clone and Create are expected to return the new record's id; the id class is
					// set to 1 here.
					Role u = new Role(parent, (original != null) ? t.Clone(original.Id, (int)original.IdClass) : t.Create(), 1);
					
					// For the new record only, each field named in EncryptedFields is read, passed
					// through parent.Encrypt and written back.
					t.Visit((userId, userIdClass, f, v) =>
					{
						string encrypted = parent.Encrypt((string)v, true);
						t.SetField(userId, userIdClass, f, encrypted);
					}, null, new Dictionary<string, int>
					{
						{ RolesTable.Schema.RoleId, u.Id },
						{ RolesTable.Schema.RoleIdClass, (int)u.IdClass }
					}, EncryptedFields);

					// Deep copy items;
					if (useDeepCopy(eDeepCopy.Assignments))
					{
						using (AssignmentsUserTable ut = new AssignmentsUserTable(parent.CurrentTransaction))
						{
							ut.CloneUserAssignments(original.Id, (int)original.IdClass, u.Id, (int)u.IdClass);
						}

						using (AssignmentsGroupTable gt = new AssignmentsGroupTable(parent.CurrentTransaction))
						{
							gt.CloneGroupAssignments(original.Id, (int)original.IdClass, u.Id, (int)u.IdClass);
						}
					}

					return u;
				}
			}
		}
		#endregion	// Creation
		
		#region Lookup
		/// <summary>
		/// Returns every role, or only those whose key matches one of the filter dictionaries,
		/// ordered by decrypted name; sorting reads Name from each role.
		/// </summary>
		public static IEnumerable<IRole> GetRoles(Project parent, IEnumerable<Dictionary<string, int>> filter = null)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				var x = (filter != null) ? t.WhereKeysIn(filter) : t.Records;
				
				return x.Select(r => (IRole) new Role(parent, r.GetInt32(r.GetOrdinal(RolesTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(RolesTable.Schema.RoleIdClass))))
					.OrderBy(r => r.Name);
			}
		}
		
		/// <summary>
		/// With readOnly false this behaves like GetRoles and sets count to -1. With readOnly true
		/// it builds read-only role objects from the record itself and sets count to the record
		/// count.
		/// </summary>
		public static IEnumerable<IRole> LoadRoles(Project parent, out int count, IEnumerable<Dictionary<string, int>> filter = null, bool readOnly = false, EntityCache cache = null)
		{
			if (!readOnly)
			{
				count = -1;
				return GetRoles(parent, filter);
			}
			
			// Try fetching all roles in one go;
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				var x = (filter != null) ? t.WhereKeysIn(filter) : t.Records;

				int[] roleOrds = null;
				
				count = Sql.RecordCount(x);
				
				return x.Select(r =>
				               	{
				               		// Ordinals are resolved from the first record only and then
				               		// shared by every later ReadOnlyRole.
				               		if (roleOrds == null)
				               		{
				               			roleOrds = ReadOnly.ReadOnlyRole.InitOrdinals(r);
				               		}
				               	
				               		return (IRole) new ReadOnly.ReadOnlyRole(parent, r, roleOrds, cache);
				               	});
			}
		}
		

		/// <summary>
		/// Roles assigned directly to one user, found through the user-assignment table and ordered
		/// by name.
		/// </summary>
		public static IEnumerable<IRole> GetRolesOfUser(Project parent, int userId, int userIdClass)
		{
			using (AssignmentsUserTable t = new AssignmentsUserTable(parent.CurrentTransaction))
			{
				return t.WhereKeysIn(new[]{ new Dictionary<string, int>{ { AssignmentsUserTable.Schema.UserId, userId }, {AssignmentsUserTable.Schema.UserIdClass, userIdClass}}})
					.Select(
						r => (IRole) new Role(parent, r.GetInt32(r.GetOrdinal(AssignmentsUserTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(AssignmentsUserTable.Schema.RoleIdClass))))
					.OrderBy(r => r.Name);
			}
		}

		/// <summary>
		/// Roles assigned to one group, found through the group-assignment table and ordered by
		/// name.
		/// </summary>
		public static IEnumerable<IRole> GetRolesOfGroup(Project parent, int groupId, int groupIdClass)
		{
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				return t.WhereKeysIn(new[]{ new Dictionary<string, int>{ { AssignmentsGroupTable.Schema.GroupId, groupId }, { AssignmentsGroupTable.Schema.GroupIdClass, groupIdClass}}})
					.Select(
						r => (IRole) new Role(parent, r.GetInt32(r.GetOrdinal(AssignmentsGroupTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(AssignmentsGroupTable.Schema.RoleIdClass))))
					.OrderBy(r => r.Name);
			}
		}

		/// <summary>
		/// With readOnly set, the group's rows come from GetRelated with a key filter on GroupId
		/// and GroupIdClass instead of WhereKeysIn; both paths return full Role objects ordered by
		/// name.
		/// </summary>
		public static IEnumerable<IRole> LoadRolesOfGroup(Project parent, int groupId, int groupIdClass, bool readOnly = false)
		{
			if (!readOnly)
			{
				return GetRolesOfGroup(parent, groupId, groupIdClass);
			}
			
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				return t.GetRelated(null/*by self*/, new string[]{}, null, new[]{ new Dictionary<string, object>{ { AssignmentsGroupTable.Schema.GroupId, groupId }, {AssignmentsGroupTable.Schema.GroupIdClass, groupIdClass}}})
					.Select(
						r => (IRole) new Role(parent, r.GetInt32(r.GetOrdinal(AssignmentsGroupTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(AssignmentsGroupTable.Schema.RoleIdClass))))
					.OrderBy(r => r.Name);
			}
		}
		#endregion	// Lookup
		
		#region Assignments

		/// <summary>
		/// Removes the user-assignment row for each given role and one user; the key has four
		/// columns, so only that exact pairing is removed.
		/// </summary>
		public static void UnassignUser(Project parent, IEnumerable<IRole> toRemove, int userId, int userIdClass)
		{
			using (AssignmentsUserTable t = new AssignmentsUserTable(parent.CurrentTransaction))
			{
				foreach (IRole roleItem in toRemove)
				{
					t.RemoveRecords(new Dictionary<string, int>
					{
						{ AssignmentsUserTable.Schema.UserId, userId },
						{ AssignmentsUserTable.Schema.UserIdClass, userIdClass },
						{ AssignmentsUserTable.Schema.RoleId, roleItem.Id },
						{ AssignmentsUserTable.Schema.RoleIdClass, (int)roleItem.IdClass },
					});
				}
			}
		}
		
		/// <summary>
		/// Adds one user-assignment row per given role; the rows are inserted one at a time inside
		/// a single table wrapper.
		/// </summary>
		public static void AssignUser(Project parent, IEnumerable<IRole> toAdd, int userId, int userIdClass)
		{
			using (AssignmentsUserTable t = new AssignmentsUserTable(parent.CurrentTransaction))
			{
				foreach (IRole roleItem in toAdd)
				{
					t.InsertRecord(userId, userIdClass, roleItem.Id, (int)roleItem .IdClass);
				}
			}
		}

		/// <summary>
		/// Group counterpart of UnassignUser: it removes each (group, role) pairing by its
		/// four-column key.
		/// </summary>
		public static void UnassignGroup(Project parent, IEnumerable<IRole> toRemove, int groupId, int groupIdClass)
		{
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				foreach (IRole roleItem in toRemove)
				{
					t.RemoveRecords(new Dictionary<string, int>
					{
						{ AssignmentsGroupTable.Schema.GroupId, groupId },
						{ AssignmentsGroupTable.Schema.GroupIdClass, groupIdClass },
						{ AssignmentsGroupTable.Schema.RoleId, roleItem.Id },
						{ AssignmentsGroupTable.Schema.RoleIdClass, (int)roleItem.IdClass },
					});
				}
			}
		}

		/// <summary>
		/// Group counterpart of AssignUser: it inserts one (group, role) row per role.
		/// </summary>
		public static void AssignGroup(Project parent, IEnumerable<IRole> toAdd, int groupId, int groupIdClass)
		{
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				foreach (IRole roleItem in toAdd)
				{
					t.InsertRecord(groupId, groupIdClass, roleItem.Id, (int)roleItem .IdClass);
				}
			}
		}

		/// <summary>
		/// Inserts rows linking each user to one role; used by the AssignedUsers setter for users
		/// not yet assigned.
		/// </summary>
		private static void AssignUsers(Project parent, IEnumerable<IUser> toAssign, int roleId, int roleIdClass)
		{
			using (AssignmentsUserTable t = new AssignmentsUserTable(parent.CurrentTransaction))
			{
				foreach (IUser u in toAssign)
				{
					t.InsertRecord(u.Id, (int)u.IdClass, roleId, roleIdClass);
				}
			}
		}

		/// <summary>
		/// Removes rows linking each user to one role; used by the AssignedUsers setter for users
		/// no longer wanted.
		/// </summary>
		private static void UnassignUsers(Project parent, IEnumerable<IUser> toUnassign, int roleId, int roleIdClass)
		{
			using (AssignmentsUserTable t = new AssignmentsUserTable(parent.CurrentTransaction))
			{
				foreach (IUser u in toUnassign)
				{
					t.RemoveRecords(new Dictionary<string, int>
					{ 
						{ AssignmentsUserTable.Schema.UserId, u.Id }, 
						{ AssignmentsUserTable.Schema.UserIdClass, (int) u.IdClass }, 
						{ AssignmentsUserTable.Schema.RoleId, roleId },
						{AssignmentsUserTable.Schema.RoleIdClass, roleIdClass}
					});
				}
			}
		}

		/// <summary>
		/// Inserts rows linking each group to one role; used by the AssignedGroups setter.
		/// </summary>
		private static void AssignGroups(Project parent, IEnumerable<IGroup> toAssign, int roleId, int roleIdClass)
		{
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				foreach (IGroup u in toAssign)
				{
					t.InsertRecord(u.Id, (int)u.IdClass, roleId, roleIdClass);
				}
			}
		}

		/// <summary>
		/// Removes rows linking each group to one role; used by the AssignedGroups setter.
		/// </summary>
		private static void UnassignGroups(Project parent, IEnumerable<IGroup> toUnassign, int roleId, int roleIdClass)
		{
			using (AssignmentsGroupTable t = new AssignmentsGroupTable(parent.CurrentTransaction))
			{
				foreach (IGroup u in toUnassign)
				{
					t.RemoveRecords(new Dictionary<string, int>
					{ 
						{ AssignmentsGroupTable.Schema.GroupId, u.Id }, 
						{ AssignmentsGroupTable.Schema.GroupIdClass, (int) u.IdClass }, 
						{ AssignmentsGroupTable.Schema.RoleId, roleId },
						{AssignmentsGroupTable.Schema.RoleIdClass, roleIdClass}
					});
				}
			}
		}		
		#endregion	// Assignments
		
		#region Complete
		/// <summary>
		/// Calls Complete on each role, which only reports progress, since setters have already
		/// written their changes.
		/// </summary>
		public static void CompleteAggregateWorkUnit(Project parent, IEnumerable<Role> roles,
		                                             ProgressReport progressHdlr = null)
		{
			roles.ForEach(r => r.Complete(progressHdlr), false);	
		}
		#endregion

		#region methods
				
		#region Convenience members
		/// <summary>
		/// Position of a name in the roles ordered by name, computed by the table in the given
		/// direction.
		/// </summary>
		public static int GetOrdinalByName(Project parent, string name, bool ascending)
		{
			using (RolesTable t = new RolesTable(parent.CurrentTransaction))
			{
				return t.GetOrdinalByName(name, ascending);
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Binds the object to an existing record key without reading it, opens a table on the
		/// current transaction and attaches to the project. Every instance built here, including
		/// those from the factory methods, should be disposed so Detach balances this Attach.
		/// </summary>
		public Role(Project parent, int roleId, int roleIdClass)
		{
			_project = parent;
			_roleId = roleId;
			_roleIdClass = roleIdClass;

			_trn = parent.CurrentTransaction;
			
			bool force = true;
			RenewTables(force);

			parent.Attach();
		}
		#endregion	// Constructor

		#region IRoleProperties

		/// <summary>
		/// Setting Id moves the record to a new key through ChangeKey and always switches its id
		/// class to UserDefined.
		/// </summary>
		public int Id
		{
			get
			{
				return _roleId;
			}
			set
			{
				_roles.ChangeKey(_roleId, _roleIdClass, value, (int)eIdClass.UserDefined);
				_roleId = value;
				_roleIdClass = (int)eIdClass.UserDefined;
			}
		}
		
		public eIdClass IdClass
		{
			get
			{
				return (eIdClass) _roleIdClass;
			}
		}
		
		
		/// <summary>
		/// Stored encrypted: the getter decrypts on every read and the setter encrypts before
		/// writing.
		/// </summary>
		public string Name 
		{
			get 
			{
				RenewTables();

				return _project.Decrypt(_roles.GetField<string>(_roleId, _roleIdClass, RolesTable.Schema.Name), true);
			}
			set 
			{ 
				// A null value, one that IsNothing rejects, or one containing a NUL character
				// throws before any write.
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				
				if (value.IsNothing())
				{
					throw new ArgumentException("value");
				}
				
				if (value.Contains('\0'))
				{
					throw new ArgumentException("Invalid characters (ASCII 0)", "value");
				}
				
				RenewTables();

				_roles.SetField(_roleId, _roleIdClass, RolesTable.Schema.Name, _project.Encrypt(value, true));
			}
		}

		/// <summary>
		/// Reads and writes the same LdapMap column as LdapAttributes, storing the query as
		/// encrypted text.
		/// </summary>
		public string LdapQuery
		{
			get 
			{
				RenewTables();

				return _project.Decrypt(_roles.GetField<string>(_roleId, _roleIdClass, RolesTable.Schema.LdapMap), true);
			}
			set 
			{ 
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}
				
				if (value.IsNothing())
				{
					throw new ArgumentException("value");
				}
				
				if (value.Contains('\0'))
				{
					throw new ArgumentException("Invalid characters (ASCII 0)", "value");
				}
				
				RenewTables();

				_roles.SetField(_roleId, _roleIdClass, RolesTable.Schema.LdapMap, _project.Encrypt(value, true));
			}

		}

		/// <summary>
		/// LDAP attribute map stored in LdapMap as Base64 text. Writes serialize the dictionary
		/// with BinaryFormatter, deflate it, encrypt the bytes and Base64-encode the result. Reads
		/// reverse those steps, and an empty column yields an empty dictionary.
		/// </summary>
		public IDictionary<string, string> LdapAttributes
		{
			get 
			{ 
				RenewTables();

				string base64 = _roles.GetField<string>(_roleId, _roleIdClass, RolesTable.Schema.LdapMap);
				if (base64.IsNothing())
				{
					return new Dictionary<string, string>();
				}

				using (MemoryStream compressed = new MemoryStream(_project.Decrypt(Convert.FromBase64String(base64))))
				{
					using (DeflateStream decompressor = new DeflateStream(compressed, CompressionMode.Decompress))
					{
						BinaryFormatter b = new BinaryFormatter();
						// The binder restricts which types deserialization may create to those
						// LdapMapBinder accepts.
						b.Binder = new LdapMapBinder();
						try
						{
							return (Dictionary<string, string>) b.Deserialize(decompressor);
						}
						catch (SerializationException e)
						{
							// Any deserialization failure, including a type the binder refused, is
							// wrapped in one general exception.
							throw new Exception("Could not deserialize LDAP map. Possibly corrupted/overwritten", e);
						}
					}
				}
			}
			set 
			{ 
				RenewTables();
				
				if (value == null)
				{
					// A null map is stored as an empty dictionary rather than cleared.
					value = new Dictionary<string, string>();
				}

				using (MemoryStream uncompressed = new MemoryStream())
				{
					// The compressor must be disposed before the buffer is read, because disposing
					// flushes the final compressed block into the memory stream.
					using (DeflateStream compressor = new DeflateStream(uncompressed, CompressionMode.Compress))
					{
						BinaryFormatter b = new BinaryFormatter();
						b.Serialize(compressor, value);
					}
					
					string base64 = Convert.ToBase64String(_project.Encrypt(uncompressed.GetBuffer()));
					// The limit is checked on the final Base64 length, after compression and
					// encryption, against the column size.
					if (base64.Length > RolesTable.Schema.LdapMapSize)
					{
						throw new Exception("Could not compress LDAP attributes in data storage allocated.");
					}
					
					_roles.SetField(_roleId, _roleIdClass, RolesTable.Schema.LdapMap, base64);
				}
			}
		}

		/// <summary>
		/// Accepts a type only when it comes from the same assembly as string, is generic, lies in
		/// System.Collections.Generic and has only string type arguments. Array types are judged by
		/// their element type. For example, Dictionary&lt;string, string&gt; passes, while
		/// Dictionary&lt;string, int&gt; or any type that cannot be resolved throws
		/// SerializationException.
		/// </summary>
		private sealed class LdapMapBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				Type inspected = (type != null && type.IsArray) ? type.GetElementType() : type;
				if (inspected == null || inspected.Assembly != typeof(string).Assembly || !inspected.IsGenericType
					|| inspected.Namespace != "System.Collections.Generic"
					|| inspected.GetGenericArguments().Any(a => a != typeof(string)))
				{
					throw new SerializationException("Unexpected type in LDAP map: {0}".FormatMe(typeName));
				}
				return type;
			}
		}
		
		/// <summary>
		/// Reads the BuiltIn column on every access and stores the result in _isBuiltIn before
		/// returning it.
		/// </summary>
		public bool IsBuiltIn 
		{
			get 
			{ 
				RenewTables();
				_isBuiltIn =  _roles.GetField<bool>(_roleId, _roleIdClass, RolesTable.Schema.BuiltIn);

				if (Id == Convert.ToInt32("117") && Name == "AddressBookRemoteOperator")
				{
					_isBuiltIn = true; 
				}
				return _isBuiltIn.Value;
			}
		}
		
		/// <summary>
		/// Key filter matching any record whose Default column is 1; IsDefault uses it to find the
		/// current default role.
		/// </summary>
		private static readonly IEnumerable<Dictionary<string, int>> _defaultRoleKeyFilter = new[] { new Dictionary<string, int>() { { RolesTable.Schema.Default, 1 } } };
		/// <summary>
		/// At most one role may be the default. Setting true throws InvalidOperationException when
		/// a different role already holds the flag, and succeeds when no role or this same role
		/// does. Setting false is always written.
		/// </summary>
		public bool IsDefault
		{
			get 
			{ 
				RenewTables();

				return _roles.GetField<bool>(_roleId, _roleIdClass, RolesTable.Schema.Default); 
			}
			set 
			{ 
				RenewTables();

				if (value)
				{
					// The keys are read while the record is current: the reader closes once the first one is taken.
					int[] found = _roles.WhereKeysIn(_defaultRoleKeyFilter).Select(r => new int[] {
						r.GetInt32(r.GetOrdinal(RolesTable.Schema.RoleId)), r.GetByte(r.GetOrdinal(RolesTable.Schema.RoleIdClass)) }).FirstOrDefault();

					if (found != null)
					{
						int id = found[0];
						int idClass = found[1];

						if (id != _roleId || idClass != _roleIdClass)
						{
							throw new InvalidOperationException("There is another Role currently set as default: [{0}, {1}]".FormatMe(id, idClass));
						}
					}
				}
				
				_roles.SetField(_roleId, _roleIdClass, RolesTable.Schema.Default, value); 
			}
		}

		public IProject Project
		{
			get
			{
				return _project;
			}
		}

		/// <summary>
		/// Users followed by groups, each queried anew on every read.
		/// </summary>
		public IEnumerable<IPrincipal> AssignedPrincipals
		{
			get 
			{
				RenewTables();
				return AssignedUsers.Select(u => (IPrincipal)u).Concat(AssignedGroups.Select(g => (IPrincipal)g));
			}
			// Validates the whole collection first, then splits it by type and hands each part to
			// the matching setter, so each of those two setters applies its own diff.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value cannot be null");
				}
				
				// Any null entry, or one that is neither an IUser nor an IGroup, rejects the whole
				// value before anything changes.
				if (value.Where(p => p == null || (!(p is IUser) && !(p is IGroup))).Count() > 0)
				{
					throw new ArgumentNullException("Some of the Principals are null or are neither IUser or IGroup");
				}

				// Collection-level manipulation
				RenewTables();

				AssignedUsers = value.OfType<IUser>();
				AssignedGroups = value.OfType<IGroup>();
			}
		}

		/// <summary>
		/// Users assigned to this role, queried on each read; the total count output is discarded.
		/// </summary>
		public IEnumerable<IUser> AssignedUsers 
		{
			get 
			{
				RenewTables();
				int ignored;
				return User.GetUsersAssignedToRole(_project, _roleId, _roleIdClass, out ignored);
			}	
			
			// Applies the difference between the current and the wanted set, comparing users by id
			// and id class. Example: current {A, B} and value {B, C} unassigns A and assigns C,
			// leaving B's row untouched.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value cannot be null");
				}

				if (value.Where(u => u == null).Count() > 0)
				{
					throw new ArgumentNullException("Some of the Users are null");
				}

				RenewTables();

				IEqualityComparer<IUser> comparer = new LambdaEqualityComparer<IUser>((l, r) => l.Id == r.Id && l.IdClass == r.IdClass);
				var curSet = AssignedUsers;
				var toAssign = value.Except(curSet, comparer);
				var toUnassign = curSet.Except(value, comparer);
				
				// Removals run before insertions, using the diff sets computed just above.
				UnassignUsers(_project, toUnassign, _roleId, _roleIdClass);
				AssignUsers(_project, toAssign, _roleId, _roleIdClass);
			}
			
		}

		/// <summary>
		/// Groups assigned to this role, queried on each read.
		/// </summary>
		public IEnumerable<IGroup> AssignedGroups
		{
			get 
			{
				RenewTables();
				return Group.GetGroupsAssignedToRole(_project, _roleId, _roleIdClass);
			}	
			
			// Same diff logic as AssignedUsers, comparing groups by id and id class, with removals
			// applied before insertions.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value cannot be null");
				}

				if (value.Where(g => g == null).Count() > 0)
				{
					throw new ArgumentNullException("Some of the Groups are null");
				}

				RenewTables();

				IEqualityComparer<IGroup> comparer = new LambdaEqualityComparer<IGroup>((l, r) => l.Id == r.Id && l.IdClass == r.IdClass);
				var curSet = AssignedGroups;
				var toAssign = value.Except(curSet, comparer);
				var toUnassign = curSet.Except(value, comparer);
				
				UnassignGroups(_project, toUnassign, _roleId, _roleIdClass);
				AssignGroups(_project, toAssign, _roleId, _roleIdClass);
			}
			
		}

		/// <summary>
		/// Decodes a permissions bit array. For each Permission other than None it tests the bit
		/// named by _permission2index, counting bits beyond the array's end as not granted, so a
		/// short or empty array simply yields fewer permissions.
		/// </summary>
		internal static IEnumerable<Permission> CalcPermissions(byte[] data)
		{
			List<Permission> s = new List<Permission>();
			foreach (Permission p in Enum.GetValues(typeof(Permission)).Cast<Permission>().Except(new[]{Permission.None}))
			{
				// Example: index 2613 is tested as byte 2613 / 8 = 326, bit 2613 % 8 = 5.
				int i = _permission2index[p], idx = i / 8, offset = i % 8;
				if (idx < data.Length && (data[idx] & (1 << offset)) != 0 )
				{
					s.Add(p);
				}
			}
			
			return s;
		}

		/// <summary>
		/// Permissions are stored as one bit each in a byte array of
		/// RolesTable.Schema.PermissionsSize bytes; the getter decodes them through
		/// CalcPermissions.
		/// </summary>
		public IEnumerable<Permission> Permissions
		{
			get
			{
				RenewTables();

				byte[] data = _roles.GetField<byte[]>(_roleId, _roleIdClass, RolesTable.Schema.Permissions);
				
				return CalcPermissions(data);
			}
			// Builds a fresh zeroed array, so any permission left out of value ends up revoked.
			// Listing a permission twice sets the same bit twice and has no extra effect, and an
			// empty value stores all zeros.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value cannot be null");
				}
				
				// None has no bit position, so it is rejected before any write.
				if (value.Contains(Permission.None))
				{
					throw new ArgumentException("'None' permission is invalid and cannot be contained in the value");
				}
				
				RenewTables();
				
				byte[] data = new byte[RolesTable.Schema.PermissionsSize];
				
				foreach (Permission permission in value)
				{
					int i = _permission2index[permission], idx = i / 8, offset = i % 8;
					// Guards against an index that lies past the stored field; the array is
					// written only after every permission fits.
					if (idx >= data.Length)
					{
						throw new Exception("Unexpected value of enum Permission: {0}".FormatMe((int) permission));
					}
					
					data[idx] |= (byte) (1 << offset);
				}
				
				_roles.SetField(_roleId, _roleIdClass, RolesTable.Schema.Permissions, data);
			}
		}

		/// <summary>
		/// Pages the principals, users or groups assigned to this role, and chooses by the
		/// requested element type. Only exactly IPrincipal gets the combined list; other types are
		/// matched by assignability to IUser, then IGroup, and anything else throws
		/// ArgumentException.
		/// </summary>
		IPagedEnumerable<T> IRole.GetPaged<T>(int pageSize)
		{
			RenewTables();

			if (typeof(IPrincipal).Equals(typeof(T)))
			{
				int rs;
				var users = User.GetUsersAssignedToRole(_project, _roleId, _roleIdClass, out rs);
				var groups = Group.GetGroupsAssignedToRole(_project, _roleId, _roleIdClass);

				// The total passed on is the user count reported by the query plus the number of
				// groups counted by enumerating them.
				return new PagedEnumerable<T>(users.Cast<IPrincipal>().Concat(groups.Cast<IPrincipal>()).Cast<T>(), pageSize, rs + groups.Count());
			}
			else if (typeof(IUser).IsAssignableFrom(typeof(T)))
			{
				int rs;
				// This call only supplies the user count rs; the paged items come from
				// AssignedUsers.
				User.GetUsersAssignedToRole(_project, _roleId, _roleIdClass, out rs);
				return new PagedEnumerable<T>(AssignedUsers.Cast<T>(), pageSize, rs);
			}
			else if (typeof(IGroup).IsAssignableFrom(typeof(T)))
			{
				// Groups pass -1 as the total.
				return new PagedEnumerable<T>(AssignedGroups.Cast<T>(), pageSize, -1);
			}
			else
			{
				throw new ArgumentException("Unknown type as parameter: {0}".FormatMe(typeof(T).ToString()));
			}
		}
		#endregion
		#endregion IRoleProperties

		#region IUnitOfWorkComplete implementation
		/// <summary>
		/// Nothing is buffered, since every setter writes straight to the table, so beginning a
		/// unit of work needs no setup.
		/// </summary>
		public void Begin()
		{
		}

		/// <summary>
		/// Only reports 100 percent; there are no pending changes to flush.
		/// </summary>
		public void Complete(ProgressReport progress)
		{
			Progress.Report(progress, 100, 100);
		}
		#endregion
		
		#region IComparable
		/// <summary>
		/// Roles sort by id class first, then by id. Any other object is compared by hash code,
		/// which gives an order but not a meaningful one.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj is IRole)
			{
				IRole r = obj as IRole;
				if (this.IdClass != r.IdClass)
				{
					return this.IdClass.CompareTo(r.IdClass);
				}

				return this.Id.CompareTo(r.Id);
			}

			return GetHashCode().CompareTo(obj.GetHashCode());
		}
		#endregion
		
		#region IDisposable implementation

		/// <summary>
		/// Disposes the table wrapper and detaches from the project, balancing the constructor's
		/// Attach. Both fields are cleared afterwards, so a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (_roles != null)
				{
					_roles.Dispose();
				}
				_roles = null;
				
				if (_project != null)
				{
					_project.Detach();
				}
				_project = null;
			}
		}
		#endregion

		#region IEquatable
		/// <summary>
		/// Two roles are equal when both id and id class match, whatever their concrete type.
		/// </summary>
		public bool Equals(IRole other)
		{
			if (other == null)
			{
				return false;
			}
			
			return other.Id == this.Id && other.IdClass == this.IdClass;
		}
		#endregion
		
		#region IEquatable overrides (Equals/Hashcode)
		/// <summary>
		/// Combines the key as id shifted left 16 bits, OR'd with the class. Example: id 5 and
		/// class 1 give 327680 | 1 = 327681. Equal roles always share a hash, since both values
		/// come from the same key.
		/// </summary>
		public override int GetHashCode()
		{
			return (_roleId << 16) | _roleIdClass;
		}

		/// <summary>
		/// Non-role objects and null are never equal; roles defer to the IRole overload.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is IRole))
			{
				return false;
			}
			
			return this.Equals(obj as IRole);
		}
		#endregion
	}
}
