/*
 * Two dictionaries that collect pending edits. RecordChanges maps field names to new values, and
 * RecordChanges<TKey> maps each record key to that record's RecordChanges.
 */
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool.Data.Utils {
    // a Dictionary mapping field names to changed values.
    public class RecordChanges : Dictionary<string, object> {
        public RecordChanges(int n) : base(n) { }
        public RecordChanges(IDictionary<string, object> dict) : base(dict) {  }
        public RecordChanges() : base() { }
    }

    // a Dictionary mapping record keys to RecordChanges
    public class RecordChanges<TKey> : Dictionary<TKey, RecordChanges> {
        /// <summary>
        /// Reading a missing key adds and returns an empty RecordChanges, so rc[k]["Name"] = x
        /// works with no prior setup. A side effect is that reads also grow the dictionary.
        /// </summary>
        new public RecordChanges this[TKey k] {
            get {
                RecordChanges rc;
                if (!TryGetValue(k, out rc)) {
                    Add(k, rc = new RecordChanges());
                }
                return rc;
            }
            set { base[k] = value; }
        }
        /// <summary>
        /// Two-level lookup that returns false, with v null, when either the record key or the
        /// field is missing.
        /// </summary>
        public bool TryGetValue(TKey k, string f, out object v) {
            v = null;
            RecordChanges z;
            if (TryGetValue(k, out z))
                return z.TryGetValue(f, out v);
            return false;
        }
        public RecordChanges(): base() { }
    }
}
