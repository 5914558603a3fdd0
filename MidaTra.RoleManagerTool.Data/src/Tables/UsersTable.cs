/*
 * Wraps the Users table of a SQL Server Compact database behind one command bound to a transaction
 * the caller supplies. The constructor can add missing columns, checking INFORMATION_SCHEMA and
 * then running ALTER TABLE. Reads go through single-field queries, a per-key visitor loop, or
 * RecordEnumerable sequences. Writes build UPDATE, INSERT or DELETE text with the Sql helpers. The
 * bulk writers prepare one parameterized command and rebind its values for each row. Every method
 * reuses _cmd and overwrites its CommandText, so calls must not interleave. Rows are identified by
 * the UserId and UserIdClass pair.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
  internal class UsersTable : IDisposable
  {
	/// <summary>
	/// Item counts above this value are passed as true in the last argument of Utilities.ForEach in
	/// SetRecords.
	/// </summary>
	const int parallelThreshold = 4;

	/// <summary>
	/// Created once on the transaction's connection and shared by all members; each call replaces
	/// its text, and bulk methods also reset its Parameters.
	/// </summary>
	IDbCommand _cmd;
	IDbTransaction _trn;

	/// <summary>
	/// When addMissingColumns is true, five optional columns are each probed and added if absent:
	/// PinCode, HomeDirectory and EmailAddress as nvarchar, and OneTimeUser and SoftDisplayKeyboard
	/// as bit with defaults.
	/// </summary>
	public UsersTable(IDbTransaction trn, bool addMissingColumns = false)
	{
	  _trn = trn;
	  _cmd = trn.Connection.CreateCommand();
	  _cmd.Transaction = trn;

	  if (addMissingColumns == true)
	  {
		lock (_cmd)
		{
		  // A count of 0 from INFORMATION_SCHEMA.COLUMNS means the Users table has no column with
		  // that name yet.
		  _cmd.CommandText = string.Format(@"SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Users' AND COLUMN_NAME = '{0}' ", Schema.PinCode);
		  if ((int)_cmd.ExecuteScalar() == 0)
		  {
			_TryAddField(Schema.PinCode);
		  }

		  _cmd.CommandText = string.Format(@"SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Users' AND COLUMN_NAME = '{0}' ", Schema.OneTimeUser);
		  if ((int)_cmd.ExecuteScalar() == 0)
		  {
			_TryAddField(Schema.OneTimeUser, Schema.Datatype.bit, "false");
		  }

		  _cmd.CommandText = string.Format(@"SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Users' AND COLUMN_NAME = '{0}' ", Schema.HomeDirectory);
		  if ((int)_cmd.ExecuteScalar() == 0)
		  {
			_TryAddField(Schema.HomeDirectory);
		  }

		  _cmd.CommandText = string.Format(@"SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Users' AND COLUMN_NAME = '{0}' ", Schema.EmailAddress);
		  if ((int)_cmd.ExecuteScalar() == 0)
		  {
			_TryAddField(Schema.EmailAddress);
		  }

		  _cmd.CommandText = string.Format(@"SELECT Count(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Users' AND COLUMN_NAME = '{0}' ", Schema.SoftDisplayKeyboard);
		  if ((int)_cmd.ExecuteScalar() == 0)
		  {
			// Unlike OneTimeUser, which defaults to 'false', this column defaults to 'True' for
			// existing and new rows.
			_TryAddField(Schema.SoftDisplayKeyboard, Schema.Datatype.bit, "True");
		  }
		}
	  }
	}

	object _GetField(int userId, int userIdClass, string field)
	{
	  // The field name is pasted into the SQL text inside brackets, so it is checked against
	  // Schema.Fields first; unknown names throw ArgumentException instead of reaching the
	  // database.
	  if (Schema.Fields.Contains(field) == false)
	  {
		throw new ArgumentException("Invalid field.", "field");
	  }

	  object value;
	  lock (_cmd)
	  {
		value = _TryGetField(userId, userIdClass, field);
		return (value is DBNull) ? null : value;
	  }
	}

	/// Get a field of a user.
	/** @return null if the field value is NULL or the field name is invalid. */
	object _TryGetField(int userId, int userIdClass, string field)
	{
	  // Any SqlCeException, for example from a column missing in an older database, is turned into
	  // null, the same result as a NULL value.
	  _cmd.CommandText = string.Format("SELECT [{0}] FROM Users WHERE {1}", field, Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, userId }, { Schema.UserIdClass, userIdClass } }));
	  object value = null;
	  try
	  {
		value = _cmd.ExecuteScalar();
	  }
	  catch (System.Data.SqlServerCe.SqlCeException)
	  {
		return null;
	  }

	  return (value is DBNull) ? null : value;
	}

	void _TryAddField(string field)
	{
	  try
	  {
		// New text columns are always nvarchar(216) with no default; a database error is rethrown
		// as ArgumentException naming "field".
		_cmd.CommandText = string.Format(@"ALTER TABLE [Users] ADD [{0}] nvarchar(216) ", field);
		_cmd.ExecuteNonQuery();
	  }
	  catch (System.Data.SqlServerCe.SqlCeException)
	  {
		throw new ArgumentException("Invalid field.", "field");
	  }

	}
	void _TryAddField(string field, Schema.Datatype type, string defaultValue)
	{
	  try
	  {
		// The enum value is rendered by its name, so Datatype.bit produces "bit", and the default
		// is quoted, giving DEFAULT 'false'.
		_cmd.CommandText = string.Format(@"ALTER TABLE [Users] ADD [{0}] {1} DEFAULT '{2}'", field, type, defaultValue);
		_cmd.ExecuteNonQuery();
	  }
	  catch (System.Data.SqlServerCe.SqlCeException)
	  {
		throw new ArgumentException("Invalid field.", "field");
	  }

	}

	public T GetField<T>(int userId, int userIdClass, string f)
	{
	  // This is an unboxing cast, so T must match the stored type exactly: a Byte column read as
	  // int throws, and a NULL value read as a non-nullable value type throws.
	  return (T)_GetField(userId, userIdClass, f);
	}

	/// Enumerate fields in the Users table, invoking provided visitors.
	/** @param fieldVisitor should expect (userId, userIdClass, fieldName, value).
	    @param keyVisitor if provided, should expect ({UserId->userId, UserIdClass->userIdClass}). */
	public void Visit(Action<int, int, string, Object> fieldVisitor, Action<Dictionary<string, int>> keyVisitor = null,
	  Dictionary<string, int> keyFilter = null, IEnumerable<string> fields = null)
	{
	  // Visit runs two queries: this outer reader lists every key, optionally narrowed by
	  // keyFilter. For each key, fieldCmd then fetches the requested fields, or NonKeyFields when
	  // fields is null.
	  _cmd.CommandText = Utilities.FormatMe("SELECT {0} FROM Users",
		Sql.Bracketize(Schema.KeyFields));
	  if (keyFilter != null)
	  {
		_cmd.CommandText += Utilities.FormatMe(" WHERE {0}",
		  Sql.WhereExpr(keyFilter.Select(e => new KeyValuePair<string, object>(e.Key, e.Value))));
	  }
	  using (var fieldCmd = _trn.Connection.CreateCommand())
	  using (var rdrKeys = _cmd.ExecuteReader(CommandBehavior.SingleResult))
	  {
		fieldCmd.Transaction = _trn;
		var iUserId = rdrKeys.GetOrdinal(Schema.UserId);
		var iUserIdClass = rdrKeys.GetOrdinal(Schema.UserIdClass);

		// iterate through each key in the table
		while (rdrKeys.Read())
		{
		  int userId = rdrKeys.GetInt32(iUserId);
		  // UserIdClass is stored as a byte and is widened here to the int used by every key API.
		  int userIdClass = Convert.ToInt32(rdrKeys.GetByte(iUserIdClass));
		  var key = new Dictionary<string, int> { { Schema.UserId, userId }, { Schema.UserIdClass, userIdClass } };

		  // fetch fields for one record
		  fieldCmd.CommandText = string.Format("SELECT {0} FROM Users WHERE {1}",
			Sql.Bracketize(fields ?? Schema.NonKeyFields), Sql.WhereExpr(key.Select(kv => new KeyValuePair<string, object>(kv.Key, kv.Value))));
		  using (var rdr = fieldCmd.ExecuteReader(CommandBehavior.SingleResult))
		  {
			// iterate through fields in the record
			while (rdr.Read())
			{
			  foreach (string f in (fields ?? Schema.NonKeyFields))
			  {
				// fieldVisitor is called once per field. keyVisitor follows, once per row that the
				// inner query returns.
				fieldVisitor(userId, userIdClass, f, rdr.GetValue(rdr.GetOrdinal(f)));
			  }

			  // visit key as well
			  if (keyVisitor != null)
			  {
				keyVisitor(key);
			  }
			}
		  }
		} // keys
	  }
	}

	public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<Dictionary<string, int>> keys, out int count, IEnumerable<string> fields = null)
	{
	  // Each key dictionary's int values are boxed to object. RecordEnumerable then filters by
	  // these keys and orders by UserId, and count comes from its Count.
	  var keyValues = keys == null ? null : keys.Select(d => Utilities.Xform(d, k => k, v => (object)v));
	  var recs = new RecordEnumerable(_trn, "Users", keyValues, fields, _defaultOrder);
	  count = recs.Count;
	  return recs;
	}

	public IEnumerable<IDataRecord> WhereKeysIn(string name, IEnumerable<object> keys,
	  IEnumerable<string> fields = null, bool bAddUser = false)
	{
	  // The name column is added to the requested fields so the filter can read it; Distinct
	  // avoids selecting it twice.
	  var fullFields = fields == null ? null : fields.Concat(new string[] { name }).Distinct();

	  var enumerable = new RecordEnumerable(_trn, Utilities.FormatMe("SELECT {0} FROM Users ORDER BY {1}",
		fullFields == null ? "*" : Sql.Bracketize(fullFields), Sql.Bracketize(_defaultOrder)));

	  // The column ordinal is looked up on the first record and cached in this captured variable
	  // for later records.
	  int ord = -1;
	  // It is OK to have CI comparison in HashSet, but ensure that all keys are valid ASCII.
	  var keySet = Utilities.ToHashSet(keys, true);

	  if (bAddUser == true)
	  {

		// With bAddUser, the value is converted to ASCII upper case before the lookup in the set
		// built with the true flag.
		return enumerable.Where(r => keySet.Contains(Utilities.ConvertASCIIToUpper(r.GetValue(ord >= 0 ? ord : (ord = r.GetOrdinal(name))).ToString())));
	  }
	  else
	  {
		var caseSensitive = new CaseSensitiveStringComparison();
		// Otherwise the raw column value is matched using the CaseSensitiveStringComparison
		// comparer.
		return enumerable.Where(r => keySet.Contains(r.GetValue(ord >= 0 ? ord : (ord = r.GetOrdinal(name))), caseSensitive));
	  }
	}

	/// <summary>
	/// Single quotes in the wildcard are doubled before it is embedded as an N'' literal. not
	/// switches to NOT LIKE. count is always -1 because no count is run.
	/// </summary>
	public IEnumerable<IDataRecord> WhereNameLike(string wildcard, out int count, bool not = false)
	{
	  // NOTE: ESCAPE '\\' does not work on MSSQLCE, and '\' in the wildcard must be escaped with '\\',
	  //       where the first slash causes the second to behave as an ordinary char.
	  var enumerable = new RecordEnumerable(_trn,
		Utilities.FormatMe("SELECT {0} FROM Users WHERE {1} {2} LIKE N'{3}' ESCAPE N'\\' ORDER BY {4}", Sql.Bracketize(new string[] { Schema.UserName, Schema.UserId, Schema.UserIdClass }),
		  Sql.BracketizeScalar(Schema.UserName), not ? "NOT" : "", wildcard.Replace("'", "''"), Sql.Bracketize(_defaultOrder)));

	  count = -1;
	  return enumerable;
	}

	void _SetField(int userId, int userIdClass, string field, object value)
	{
	  // Both checks run before any SQL is built. Keys may only change through ChangeKey or
	  // ChangeKeys, because the update is located by the key itself.
	  if (Schema.Fields.Contains(field) == false)
	  {
		throw new ArgumentException("Invalid field.", "field");
	  }
	  if (Schema.KeyFields.Contains(field) == true)
	  {
		throw new ArgumentException("Key fields cannot be changed using SetField; use ChangeKey instead.", "field");
	  }
	  _cmd.CommandText = Utilities.FormatMe("UPDATE Users SET [{0}]={1} WHERE {2}",
		field, Sql.QuotizeScalar(value), Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, userId }, { Schema.UserIdClass, userIdClass } }));
	  // Exactly one row must be updated; 0 rows, meaning no such user, raises an Exception.
	  if (_cmd.ExecuteNonQuery() != 1)
	  {
		throw new Exception(Utilities.FormatMe("Could not update the User ({0}, {1})", userId, userIdClass));
	  }
	}

	public void SetField<T>(int userId, int userIdClass, string f, T v)
	{
	  _SetField(userId, userIdClass, f, v);
	}

	public void SetFields(int userId, int userIdClass, RecordChanges changes)
	{
	  // Every changed column must be in Schema.Fields. The whole change set then goes out as a
	  // single UPDATE whose values are formatted by Sql.UpdateExpr.
	  if (changes.Keys.Where(k => Schema.Fields.Contains(k) == false).Count() > 0)
	  {
		throw new ArgumentException("Invalid field detected in changes.");
	  }

	  _cmd.CommandText = Utilities.FormatMe("UPDATE Users SET {0} WHERE {1}",
		Sql.UpdateExpr(changes), Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, userId }, { Schema.UserIdClass, userIdClass } }));
	  if (_cmd.ExecuteNonQuery() != 1)
	  {
		throw new Exception(Utilities.FormatMe("Could not update the User ({0}, {1})", userId, userIdClass));
	  }
	}

	/// Update rows in bulk.
	/** @param changes Map from key attributes: {UserId->userId, UserIdClass->userIdClass} to lists of changes.
	    @param progress Called after each single record.
	    NOTE: In .NET 2.0, this operation requires all data from the supplied enumeration to be available at once,
	    so data should be provided as a Dictionary or a List. */
	public void SetRecords(RecordChanges<RawKey> changes, ProgressReport progress = null)
	{
	  // Records are grouped by their concatenated sorted column names, so a record changing
	  // Password and Username falls under "PasswordUsername". Records with the same column set
	  // share one prepared UPDATE, and empty change sets are dropped.
	  var grouped = from kv in changes.Where(kv => kv.Value.Count > 0)
		  group kv.Key by kv.Value.Keys.OrderBy(k => k).Aggregate("", (r, s) => r + s, r => r);

	  _cmd.Parameters.Clear();

	  // parameters to be associated with `fields'
	  var cmdParams = new Dictionary<string, IDbDataParameter>();
	  var cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
	  var cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);

	  var groupCount = 1;
	  // The group count is only computed when a progress handler is given; -1 disables reporting
	  // below.
	  var totalGroupCount = (progress == null) ? -1 : grouped.Count();

	  Utilities.ForEach(
		from keysGroup in grouped
		select new { rawKeys = keysGroup, fields = changes[keysGroup.First()].Keys },
		group =>
		{
		  Utilities.ForEach(group.fields, k =>
		  {
			// Spaces are stripped for the parameter name, so "Panel Language" becomes
			// "@PanelLanguage".
			var paramName = "@" + Regex.Replace(k, @" +", "");
			// The lock serializes lookups and additions to cmdParams across iterations of this
			// ForEach.
			lock (cmdParams)
			{
			  IDbDataParameter param = null;
			  if (cmdParams.TryGetValue(k, out param) == false)
			  {
				param = Sql.CreateParameter(_cmd, paramName, Schema.map2DbType(k), ParameterDirection.Input);
				cmdParams.Add(k, param);
			  }
			}
		  }, group.fields.Count > parallelThreshold);

		  _cmd.CommandText = Utilities.FormatMe("UPDATE Users SET {0} WHERE {1}",
			Sql.UpdateExpr(group.fields.Select(k => new KeyValuePair<string, object>(k, cmdParams[k].ParameterName)), true),
			Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, cmdParamUserId.ParameterName }, { Schema.UserIdClass, cmdParamUserIdClass.ParameterName } }, " AND ", true, true));

		  // The command is prepared once per group; only parameter values change for each record
		  // in it.
		  _cmd.Prepare();

		  var keyCount = 1;
		  var totalKeyCount = (progress == null) ? -1 : group.rawKeys.Count();

		  Utilities.ForEach(group.rawKeys, rawKey =>
		  {
			var record = changes[rawKey];
			cmdParamUserId.Value = rawKey.userId;
			cmdParamUserIdClass.Value = rawKey.userIdClass;

			// Every record in the group has the same column set as the group's first record, so
			// cmdParams holds a parameter for each of its keys.
			Utilities.ForEach(record, kv => { cmdParams[kv.Key].Value = kv.Value; }, record.Count > parallelThreshold);

			if (_cmd.ExecuteNonQuery() != 1)
			{
			  throw new Exception(Utilities.FormatMe("Could not bulk update [{0}.{1}] -> {2}",
				rawKey.userId, rawKey.userIdClass, Utilities.ToJSON(record)));
			}
			if (totalKeyCount > 0 && totalGroupCount > 0)
			{
			  // For example, with 2 groups of 5 keys each, the fifth key of group 1 reports
			  // 5*1*100/(2*5) = 50 and the fifth key of group 2 reports 100. totalKeyCount is the
			  // size of the current group only.
			  Progress.Report(progress, keyCount * groupCount * 100 / (totalGroupCount * totalKeyCount), 100);
			}

			keyCount++;
		  });

		  groupCount++;
		});
	  _cmd.Parameters.Clear();
	}

	/// <summary>
	/// Each access builds a new enumerable over all columns of every user, ordered by UserId.
	/// </summary>
	public IEnumerable<IDataRecord> Records { get { return new RecordEnumerable(_trn, Utilities.FormatMe("SELECT * FROM Users ORDER BY {0}", Sql.Bracketize(_defaultOrder))); } }

	/// <summary>
	/// Initialized before the constructor body runs. Every ordered query here sorts by UserId
	/// alone.
	/// </summary>
	readonly IEnumerable<string> _defaultOrder = new string[] { Schema.UserId };

	/// <summary>
	/// Column names, key split and DbType mapping for the Users table. Fields is obtained from
	/// Sql.StaticFieldValues over this type and is the list used to validate field names
	/// throughout.
	/// </summary>
	public static class Schema
	{
	  public enum Datatype
	  {
		bit
	  }

	  /// <summary>
	  /// Some names contain spaces, such as "Panel Language" and "Card ID", so they must always be
	  /// bracketed in SQL. A name added here also needs a branch in map2DbType.
	  /// </summary>
	  public static string
	  UserId = "UserId",
	  UserIdClass = "UserIdClass",
	  UserName = "Username",
	  Password = "Password",
	  DomainName = "Domainname",
	  PanelLanguage = "Panel Language",
	  CardId = "Card ID",
	  PinCode = "PINCODE",
	  PanelKeyboard = "Panel Keyboard",
	  BuiltIn = "BuiltIn",
	  PasswordSecure = "PasswordSecure",
	  AuthType = "AuthType",

	  LdapServerName = "LdapServerName",
	  OneTimeUser = "OneTimeUser",
	  HomeDirectory = "HomeDirectory",
	  EmailAddress = "EmailAddress",
	  SoftDisplayKeyboard = "SoftDisplayKeyboard";

	  public static IEnumerable<string> Fields
	  {
		get
		{
		  return Sql.StaticFieldValues<string>(typeof(Schema));
		}
	  }

	  public static IEnumerable<string> KeyFields
	  {
		get
		{
		  return new List<string> { UserId, UserIdClass };
		}
	  }

	  public static IEnumerable<string> NonKeyFields
	  {
		get
		{
		  return Fields.Except(KeyFields);
		}
	  }

	  /// <summary>
	  /// Gives the parameter type that SetRecords uses for each column; a name not listed throws
	  /// ArgumentOutOfRangeException.
	  /// </summary>
	  public static DbType map2DbType(string name)
	  {
		if (name == UserId) { return DbType.Int32; }
		if (name == UserIdClass) { return DbType.Byte; }
		if (name == UserName) { return DbType.String; }
		if (name == Password) { return DbType.String; }
		if (name == DomainName) { return DbType.String; }
		if (name == PanelLanguage) { return DbType.String; }
		if (name == CardId) { return DbType.String; }
		if (name == PinCode) { return DbType.String; }
		if (name == PanelKeyboard) { return DbType.String; }
		if (name == BuiltIn) { return DbType.Boolean; }
		if (name == PasswordSecure) { return DbType.String; }
		if (name == AuthType) { return DbType.Byte; }
		if (name == LdapServerName) { return DbType.String; }
		if (name == OneTimeUser) { return DbType.Boolean; }
		if (name == EmailAddress) { return DbType.String; }
		if (name == HomeDirectory) { return DbType.String; }
		if (name == SoftDisplayKeyboard) { return DbType.Boolean; }

		throw new System.ArgumentOutOfRangeException(Utilities.FormatMe("Invalid field name: {0}", name));
	  }
	};

	/// <summary>
	/// Plain key pair used by the bulk methods SetRecords, ChangeKeys and Delete.
	/// </summary>
	public class RawKey
	{
	  public int userId;
	  public int userIdClass;
	};

	/// Add zero or more new Users.
	public IEnumerable<int> Create(int num,
	  Func<string, string> nameXform = null, IEnumerable<int> extIds = null, IEnumerable<string> names = null,
	  ProgressReport progressHdlr = null, IEnumerable<int> intids = null)
	{
	  // This is an iterator: nothing runs until it is enumerated. Each step inserts one row, and
	  // the lock on the transaction is held across yields until enumeration finishes.
	  if (num < 1) yield break;

	  lock (_trn) // just to be sure
	  {
		int extId = -1; // illegal value
		IEnumerator<int> extIdEnum = null;
		IEnumerator<string> namesEnum = null;
		// With extIds the rows get the Group class; otherwise ids come from intids and the class
		// is User. The first id is read before the loop.
		if (extIds != null)
		{
		  extIdEnum = extIds.GetEnumerator();
		  extIdEnum.MoveNext();
		  extId = extIdEnum.Current;
		}
		else
		{
		  extIdEnum = intids.GetEnumerator();
		  extIdEnum.MoveNext();
		  extId = extIdEnum.Current;
		}

		if (names != null)
		{
		  namesEnum = names.GetEnumerator();
		  namesEnum.MoveNext();
		}

		_cmd.Parameters.Clear();
		var paramId = Sql.CreateParameter(_cmd, "@id", DbType.Int32, ParameterDirection.Input);
		// A @name parameter exists only when names or nameXform is given; otherwise NEWID()
		// generates UserName in SQL.
		var paramName = (nameXform == null && names == null) ? null : Sql.CreateParameter(_cmd, "@name", DbType.String, ParameterDirection.Input);
		_cmd.CommandText = Utilities.FormatMe("INSERT INTO Users ({0}) VALUES ({1},{2},{3})",
		  Sql.Bracketize(new string[] { Schema.UserId, Schema.UserIdClass, Schema.UserName }), paramId.ParameterName, (extIds == null ? (int)eIdClass.User : (int)eIdClass.Group), paramName == null ? "NEWID()" : paramName.ParameterName);
		_cmd.Prepare();

		var progCount = 1;
		while (progCount <= num)
		{
		  paramId.Value = extId;
		  if (paramName != null)
		  {
			// When only nameXform is given, a fresh GUID string is passed through the transform.
			var name = (namesEnum != null) ? namesEnum.Current : System.Guid.NewGuid().ToString();
			paramName.Value = (nameXform == null) ? name : nameXform(name);
		  }
		  if (_cmd.ExecuteNonQuery() != 1)
		  {
			throw new Exception(Utilities.FormatMe("Could not insert a new User:[{0},{1}]", extId, (extIds == null ? eIdClass.User : eIdClass.Group)));
		  }
		  // The id is yielded only after its insert succeeds; the enumerators then advance so the
		  // next pass has its id and name ready.
		  yield return extId;

		  if (extIdEnum != null)
		  {
			extIdEnum.MoveNext();
			extId = extIdEnum.Current;
		  }
		  if (namesEnum != null)
		  {
			namesEnum.MoveNext();
		  }

		  Progress.Report(progressHdlr, progCount, num);
		  progCount++;
		}
	  }
	}

	public int Create()
	{
	  lock (_trn)
	  {
		var keyFields = new string[] { Schema.UserId, Schema.UserIdClass, Schema.UserName };
		// The new id is one more than the highest User-class UserId, or 1 on an empty table
		// through COALESCE. With ids 3 and 7, the new row gets 8 and a NEWID() name.
		_cmd.CommandText = Utilities.FormatMe("INSERT INTO Users ({0}) SELECT MaxId+1,{1},NEWID() FROM (SELECT COALESCE(MAX({2}),0) AS MaxId FROM Users WHERE {3}) AS Mq",
		  Sql.Bracketize(keyFields), (int)eIdClass.User, Sql.BracketizeScalar(Schema.UserId), Sql.WhereExpr(Schema.UserIdClass, (int)eIdClass.User, false, true));
		if (_cmd.ExecuteNonQuery() != 1)
		{
		  throw new Exception("Could not insert a new User");
		}

		// The id is read back as the new MAX, which equals the inserted row's id within this
		// transaction.
		_cmd.CommandText = Utilities.FormatMe("SELECT MAX({0}) FROM Users WHERE {1}",
		  Sql.BracketizeScalar(Schema.UserId), Sql.WhereExpr(Schema.UserIdClass, (int)eIdClass.User, false, true));
		return (int)_cmd.ExecuteScalar();
	  }
	}

	public int Create(int userID)
	{
	  lock (_trn)
	  {
		var keyFields = new string[] { Schema.UserId, Schema.UserIdClass, Schema.UserName };
		// Inserts the given id with the User class and a NEWID() name; the id is returned as
		// passed.
		_cmd.CommandText = Utilities.FormatMe("INSERT INTO Users ({0}) VALUES ({1},{2},NEWID())",
		  Sql.Bracketize(keyFields), userID, (int)eIdClass.User);
		if (_cmd.ExecuteNonQuery() != 1)
		{
		  throw new Exception("Could not insert a new User");
		}
		return userID;
	  }
	}

	/// Clone a new User based on an existing one.
	public int Clone(int userId, int userIdClass)
	{
	  // The source row may be of any class, but the copy always becomes a User with the next free
	  // User-class id and a fresh NEWID() name.
	  lock (_trn)
	  {
		var keyFields = new string[] { Schema.UserId, Schema.UserIdClass, Schema.UserName };
		// UserName is excluded with the keys so the clone does not reuse the source's name; every
		// other column is copied.
		var restOfFields = Schema.Fields.Except(keyFields);
		_cmd.CommandText = Utilities.FormatMe("INSERT INTO Users ({0},{1}) SELECT MaxId+1,{2},NEWID(),{1} FROM Users, (SELECT COALESCE(MAX({3}),0) AS MaxId FROM Users WHERE {4}) AS Mq WHERE {5}",
		  Sql.Bracketize(keyFields),
		  Sql.Bracketize(restOfFields),
		  (int)eIdClass.User,
		  Sql.BracketizeScalar(Schema.UserId),
		  Sql.WhereExpr(Schema.UserIdClass, (int)eIdClass.User, false, true),
		  Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, userId }, { Schema.UserIdClass, userIdClass } }));
		// A missing source row gives 0 inserted rows and raises the Exception.
		if (_cmd.ExecuteNonQuery() != 1)
		{
		  throw new Exception("Could not insert a new User");
		}

		_cmd.CommandText = Utilities.FormatMe("SELECT MAX({0}) FROM Users WHERE {1}",
		  Sql.BracketizeScalar(Schema.UserId), Sql.WhereExpr(Schema.UserIdClass, (int)eIdClass.User, false, true));
		return (int)_cmd.ExecuteScalar();
	  }
	}

	/// Change the key for an existing user.
	public void ChangeKey(int oldId, int oldIdClass, int newId, int newIdClass)
	{

	  // An unchanged key is a no-op, so no row-count check runs.
	  if (oldId == newId && oldIdClass == newIdClass)
	  {
		return;
	  }
	  var oldKey = new Dictionary<string, object> { { Schema.UserId, oldId }, { Schema.UserIdClass, oldIdClass } };
	  var newKey = new Dictionary<string, object> { { Schema.UserId, newId }, { Schema.UserIdClass, newIdClass } };
	  _cmd.CommandText = Utilities.FormatMe("UPDATE Users SET {0} WHERE {1}", Sql.UpdateExpr(newKey), Sql.WhereExpr(oldKey));
	  if (_cmd.ExecuteNonQuery() != 1)
	  {
		throw new Exception(Utilities.FormatMe("Could not change the key of new User ({0}, {1})", oldId, oldIdClass));
	  }
	}

	/// Change keys of Users in bulk.
	public void ChangeKeys(IEnumerable<Tuple<RawKey, RawKey>> keyChanges, bool ignoreErrors = false)
	{
	  // Build the parameterized command string and create parameters.
	  _cmd.Parameters.Clear();
	  // The four parameters are bound to one prepared UPDATE that moves a row from the old key to
	  // the new one. Parameters are cleared before use but left in place afterwards.
	  var oldId = Sql.CreateParameter(_cmd, "@oldId", DbType.Int32, ParameterDirection.Input);
	  var newId = Sql.CreateParameter(_cmd, "@newId", DbType.Int32, ParameterDirection.Input);
	  var oldIdClass = Sql.CreateParameter(_cmd, "@oldIdClass", DbType.Byte, ParameterDirection.Input);
	  var newIdClass = Sql.CreateParameter(_cmd, "@newIdClass", DbType.Byte, ParameterDirection.Input);

	  var oldKey = new Dictionary<string, object> { { Schema.UserId, oldId.ParameterName }, { Schema.UserIdClass, oldIdClass.ParameterName } };
	  var newKey = new Dictionary<string, object> { { Schema.UserId, newId.ParameterName }, { Schema.UserIdClass, newIdClass.ParameterName } };
	  _cmd.CommandText = Utilities.FormatMe("UPDATE Users SET {0} WHERE {1}", Sql.UpdateExpr(newKey, true), Sql.WhereExpr(oldKey, " AND ", true, true));
	  _cmd.Prepare();

	  Utilities.ForEach(keyChanges, t =>
	  {
		oldId.Value = t.Item1.userId;
		oldIdClass.Value = t.Item1.userIdClass;
		newId.Value = t.Item2.userId;
		newIdClass.Value = t.Item2.userIdClass;

		// ignoreErrors only skips the row-count check; exceptions thrown by the database still
		// propagate.
		if (_cmd.ExecuteNonQuery() != 1 && !ignoreErrors)
		{
		  throw new Exception(Utilities.FormatMe("Could not change the key of User ({0}, {1}) to ({2}, {3})", t.Item1.userId, t.Item1.userIdClass, t.Item2.userId, t.Item2.userIdClass));
		}
	  });
	}


	/// Delete Users based on raw keys.
	public void Delete(IEnumerable<RawKey> keys, ProgressReport progress = null)
	{
	  _cmd.Parameters.Clear();
	  var cmdParamUserId = Sql.CreateParameter(_cmd, "@userId", DbType.Int32, ParameterDirection.Input);
	  var cmdParamUserIdClass = Sql.CreateParameter(_cmd, "@userIdClass", DbType.Byte, ParameterDirection.Input);
	  _cmd.CommandText = Utilities.FormatMe("DELETE FROM Users WHERE {0}",
		Sql.WhereExpr(new Dictionary<string, object> { { Schema.UserId, cmdParamUserId.ParameterName }, { Schema.UserIdClass, cmdParamUserIdClass.ParameterName } }, " AND ", true, true));
	  _cmd.Prepare();

	  // Counting keys enumerates the sequence an extra time, so it is done only when progress is
	  // requested.
	  var totalKeys = progress == null ? -1 : keys.Count();
	  var count = totalKeys;

	  Utilities.ForEach(keys, k =>
	  {
		cmdParamUserId.Value = k.userId;
		cmdParamUserIdClass.Value = k.userIdClass;
		// Any count of at least one row is accepted.
		if (_cmd.ExecuteNonQuery() < 1)
		{
		  throw new Exception(Utilities.FormatMe("Could not remove: [{0},{1}]", k.userId, k.userIdClass));
		}
		if (totalKeys > 0)
		{
		  // count starts at totalKeys and is decremented after use, so with 4 keys the reports are
		  // 0, 1, 2 and 3 of 4.
		  Progress.Report(progress, totalKeys - count--, totalKeys);
		}
	  });
	  _cmd.Parameters.Clear();
	}

	public int GetOrdinalByName(string userName, bool ascending)
	{
	  lock (this._trn) // just to be sure
	  {
		// Counts names strictly below (ascending) or above the given one, giving its zero-based
		// position in that order: with names A, B and C, "C" ascending gives 2.
		_cmd.CommandText = Utilities.FormatMe("SELECT COUNT(*) FROM Users WHERE {0}{1}{2}",
				  Sql.BracketizeScalar(Schema.UserName), ascending ? '<' : '>', Sql.QuotizeScalar(userName));
		return (int)_cmd.ExecuteScalar();
	  }
	}

	public int GetOrdinalByID(int userID, bool ascending)
	{
	  lock (this._trn) // just to be sure
	  {
		// Same position count over UserId: with ids 1, 4 and 9, id 9 ascending gives 2.
		_cmd.CommandText = Utilities.FormatMe("SELECT COUNT(*) FROM Users WHERE {0}{1}{2}",
				  Sql.BracketizeScalar(Schema.UserId), ascending ? '<' : '>', Sql.QuotizeScalar(userID));
		return (int)_cmd.ExecuteScalar();
	  }
	}

    /// <summary>
    /// Obtain all ldap server names from Users Table
    /// </summary>   
    /// <returns>List of all Ldap Server Names</returns>
    public List<string> GetAllldapservername()
    {
        List<string> serverNameList;
        string serverName;
        lock (_cmd)
        {
            // Returns each distinct server name once; NULL values are skipped in the loop below.
            _cmd.CommandText = Utilities.FormatMe("SELECT DISTINCT {0} FROM Users ", Sql.BracketizeScalar(Schema.LdapServerName));
            _cmd.ExecuteNonQuery();
            serverNameList = new List<string>();
            using (var rdr = _cmd.ExecuteReader())
            {
                while (rdr != null && rdr.Read())
                {
                    if (!rdr.IsDBNull(rdr.GetOrdinal(Schema.LdapServerName)))
                    {
                        serverName = rdr.GetString(rdr.GetOrdinal(Schema.LdapServerName));
                        serverNameList.Add(serverName);
                    }
                }
            }
            return serverNameList;
        }
    }



    public void Dispose()
	{
	  // Only the command is disposed; the transaction and its connection stay with the caller.
	  _cmd.Dispose();
	}
  }
}
