/*
 * Exposes the UserData table, string keys mapped to byte arrays, as an IDictionary that works
 * inside one transaction supplied by the caller. Single-key operations, Clear and Count all reuse
 * one command on that transaction, and SetKeyCommand replaces its text and its single @Key
 * parameter before each run, so calls must not interleave. Keys, Values and enumeration read rows
 * through RecordEnumerable on the same transaction instead. Only the key is parameterized; values
 * go into the SQL text through Sql.QuotizeScalar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MidaTra.RoleManagerTool.Data.Utils;
namespace MidaTra.RoleManagerTool.Data.Tables {
	using Sql = Utils.Sql;
	
	internal class UserDataTable : IDisposable, IDictionary<string, byte[]> {
		public static class Schema {
			public static string
				Key = "Key",
				Value = "Value";
		}
		
		IDbCommand _cmd;
		IDbTransaction _trn;
		/// <summary>
		/// Enlists the shared command in the transaction; Dispose disposes only that command and
		/// leaves the transaction and connection to the caller.
		/// </summary>
		public UserDataTable (IDbTransaction trn) {
			_trn = trn;
			_cmd = trn.Connection.CreateCommand();
			_cmd.Transaction = trn;
		}
		
		void SetKeyCommand (string text, string key) {
			_cmd.Parameters.Clear();
			_cmd.CommandText = text;
			var parameter = _cmd.CreateParameter();
			parameter.ParameterName = "@Key";
			parameter.Value = (object)key ?? DBNull.Value;
			_cmd.Parameters.Add(parameter);
		}
		
		#region IDictionary<string, byte[]>
		#region IDictionary<byte[]>
		public void Add (string key, byte[] value) {
			SetKeyCommand(Utilities.FormatMe("INSERT UserData ({0}) VALUES (@Key, {1})", Sql.Bracketize(new[] { Schema.Key, Schema.Value }, null), Sql.QuotizeScalar(value, false)), key);
			// Fails unless exactly one row was inserted; a provider error such as a duplicate key
			// surfaces unwrapped, unlike in the KeyValuePair overload.
			if (_cmd.ExecuteNonQuery() != 1)
				throw new Exception(Utilities.FormatMe("Could not add key {0}", key));
		}
		public bool ContainsKey (string key) {
			SetKeyCommand(Utilities.FormatMe("SELECT {0} FROM UserData WHERE {0}=@Key", Sql.BracketizeScalar(Schema.Key)), key);
			
			// ExecuteScalar yields null when no row matches; any database error is also reported
			// as absent.
			try {
				if (_cmd.ExecuteScalar() == null) return false;
			} catch { return false; }
			return true;
		}
		public ICollection<string> Keys {
			get {
				var it = new RecordEnumerable(_trn, Utilities.FormatMe("SELECT {0} FROM UserData", Sql.BracketizeScalar(Schema.Key)));
				var things = it.Select(r => {
					return r.GetString(r.GetOrdinal(Schema.Key));
				});
				return new ReadOnlyEnumerableCollection<string>(things);
			}
		}
		public bool Remove (string key) {
			SetKeyCommand(Utilities.FormatMe("DELETE FROM UserData WHERE {0}=@Key", Sql.BracketizeScalar(Schema.Key)), key);
			return _cmd.ExecuteNonQuery() > 0;
		}
		public bool TryGetValue (string key, out byte[] value) {
			SetKeyCommand(Utilities.FormatMe("SELECT {0} FROM UserData WHERE {1}=@Key", Sql.BracketizeScalar(Schema.Value), Sql.BracketizeScalar(Schema.Key)), key);
			// Returns false when no row matches; a stored null value returns true with value null.
			try { var result = _cmd.ExecuteScalar(); value = result as byte[];
				return result != null;
			} catch { value = null; return false; }
		}
		public ICollection<byte[]> Values {
			get {
				var it = new RecordEnumerable(_trn, Utilities.FormatMe("SELECT {0} FROM UserData", Sql.BracketizeScalar(Schema.Value)));
				var things = it.Select(r => {
					// Using GetValue with as byte[] turns a DBNull or non-binary value into null
					// rather than throwing.
					return r.GetValue(r.GetOrdinal(Schema.Value)) as byte[];
				});
				return new ReadOnlyEnumerableCollection<byte[]>(things);
			}
		}
		public byte[] this [string key] {
			get {
				SetKeyCommand(Utilities.FormatMe("SELECT {0} FROM UserData WHERE {1}=@Key", Sql.BracketizeScalar(Schema.Value), Sql.BracketizeScalar(Schema.Key)), key);
				// A missing key, a stored null and a database error all come back as null, so
				// callers of this getter cannot tell them apart.
				try { return _cmd.ExecuteScalar() as byte[]; }
				catch { return null; }
			}
			set {
				// Acts as an upsert: update first, and fall back to inserting when other than
				// exactly one row changed; for example, a new key updates 0 rows, so Add inserts
				// it.
				SetKeyCommand(Utilities.FormatMe("UPDATE UserData SET {0}={1} WHERE {2}=@Key", Sql.BracketizeScalar(Schema.Value), Sql.QuotizeScalar(value, false), Sql.BracketizeScalar(Schema.Key)), key);
				if (_cmd.ExecuteNonQuery() == 1) return;
				try { Add (new KeyValuePair<string, byte[]>(key, value)); }
				catch (Exception ex) { throw new Exception(Utilities.FormatMe("Could not insert {0}->{1}", key, value), ex); }
			}
		}
		#endregion
		#region ICollection<KeyValuePair<string, byte[]>>
		public void Add (KeyValuePair<string, byte[]> item) {
			SetKeyCommand(Utilities.FormatMe("INSERT INTO UserData ({0}) VALUES (@Key, {1})", Sql.Bracketize(new[] { Schema.Key, Schema.Value }, null), Sql.QuotizeScalar(item.Value, false)), item.Key);
			// A row count other than one and any provider error are both rethrown as
			// ArgumentException, the exception Dictionary.Add uses for a duplicate key.
			try { if (_cmd.ExecuteNonQuery() != 1) throw new Exception(Utilities.FormatMe("Could not insert {0}->{1}", item.Key, item.Value)); }
			catch (Exception ex) { throw new ArgumentException("Duplicate key or other error", ex); }
		}
		public void Clear() {
			_cmd.Parameters.Clear();
			_cmd.CommandText = "DELETE FROM UserData";
			_cmd.ExecuteNonQuery();
		}
		public bool Contains (KeyValuePair<string, byte[]> item) {
			var value = this[item.Key];
			// When either side is null, the two values are compared by reference, so a missing key
			// matches a null item value; otherwise the bytes are compared one by one.
			if ((value == null) || (item.Value == null)) return (item.Value == value);
			return value.SequenceEqual(item.Value);
		}
		public void CopyTo (KeyValuePair<string, byte[]>[] array, int arrayIndex) {
			// Invalid arguments return silently, and copying stops once the array is full instead
			// of throwing.
			if ((array == null) || (arrayIndex < 0)) return;
			foreach (var item in this) {
				if (arrayIndex >= array.Length) break;
				array[arrayIndex++] = item;
			}
		}
		public int Count {
			get {
				_cmd.Parameters.Clear();
				_cmd.CommandText = "SELECT COUNT(*) FROM UserData";
				return (int)_cmd.ExecuteScalar();
			}
		}
		public bool IsReadOnly { get { return false; } }
		public bool Remove (KeyValuePair<string, byte[]> item) {
			// Checks the stored value first, so a key is deleted only when its bytes also match
			// item.Value.
			if (!Contains(item)) return false;
			SetKeyCommand(Utilities.FormatMe("DELETE FROM UserData WHERE {0}=@Key", Sql.BracketizeScalar(Schema.Key)), item.Key);
			return _cmd.ExecuteNonQuery() > 0;
		}
		#endregion
		#region IEnumerable<KeyValuePair<string, byte[]>>
		public IEnumerator<KeyValuePair<string, byte[]>> GetEnumerator() {
			var it = new RecordEnumerable(_trn, Utilities.FormatMe("SELECT {0} FROM UserData", Sql.Bracketize(new[] { Schema.Key, Schema.Value }, null)));
			return it.Select(r => {
					return new KeyValuePair<string, byte[]>(r.GetString(r.GetOrdinal(Schema.Key)), r.GetValue(r.GetOrdinal(Schema.Value)) as byte[]);
				}).GetEnumerator();
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		#endregion
		#endregion
		public void Dispose() {
			_cmd.Dispose();
		}
	}
}
