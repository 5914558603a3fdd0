using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MidaTra.RoleManagerTool.Data.Implementation;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    /// <summary>
    /// Wraps the Domains table for one transaction, keyed by Name; every method reuses one command
    /// object.
    /// </summary>
    internal class DomainsTable : IDisposable
    {
        // Returns the value of the field in the Domains record with the given name,
        // or null when that value is NULL.
        private object _GetField(String domainName, String field)
        {
            // Field is checked against Schema so that only known column names are placed into the
            // bracketed SQL.
            if (!(Schema.Fields.Contains(field)))
            {
                throw new ArgumentException("Invalid field.", "field");
            }

            _cmd.Parameters.Clear();
            IDbDataParameter paramName = Sql.CreateParameter(_cmd, "@name", DbType.String, ParameterDirection.Input);
            // A null domain name is sent as DBNull, and since NULL never equals Name, the query
            // finds no row.
            paramName.Value = (object)domainName ?? DBNull.Value;
            _cmd.CommandText = String.Format("SELECT [{0}] FROM Domains WHERE Name={1}", field, paramName.ParameterName);
            object v = _cmd.ExecuteScalar();
            _cmd.Parameters.Clear();
            // ExecuteScalar gives null when no row matches and DBNull for a NULL column; both come
            // back as null.
            if (!(v is DBNull))
            {
                return v;
            }
            else
            {
                return null;
            }
        }

        public T GetField<T>(String n, String f)
        {
            // The cast requires T to match the stored type exactly; a null result throws when T is
            // a value type.
            return (T)_GetField(n, f);
        }

        /// <summary>
        /// Returns a collection of all records in the Domains table
        /// </summary>
        public IEnumerable<IDataRecord> Records
        {
            get
            {
                return new RecordEnumerable(_trn, "SELECT * FROM Domains");
            }
        }

        /// <summary>
        /// Enumerate the content of this table
        /// </summary>
        /// <param name="fieldVisitor">
        /// A delegate called for each field of each record in this table.  It is
        /// called with the name of the current record, the name of the field, and the
        /// value of that field.  Fields that are in <see cref="Schema#NonKeyFields">NonKeyFields</see>
        /// are visited but not those that are in <see cref="Schema#KeyFields">KeyFields</see>.
        ///</param>
        /// <param name="keyVisitor">A delegate that is called once for each
        /// record in the table, with an dictionary that maps the table's KeyFields 
        /// to the specific key value for the current record.
        /// </param>
        public void Visit(Action<String, String, object> fieldVisitor, Action<Dictionary<string, string>> keyVisitor)
        {
            // Keys are read fully and the reader closed before the second query reuses the
            // command.
            _cmd.CommandText = String.Format("SELECT {0} FROM Domains", Sql.Bracketize(Schema.KeyFields));
            List<String> keys = new List<String>();
            using (IDataReader rdr = _cmd.ExecuteReader(CommandBehavior.SingleResult))
            {
                while (rdr.Read())
                {
                    keys.Add(rdr.GetString(rdr.GetOrdinal(Schema.Name)));
                }
            }
            // Returns early because an empty IN list would be invalid SQL.
            if (keys.Count() == 0)
            {
                return;
            }

            _cmd.CommandText = String.Format
            (
                "SELECT {0} FROM Domains WHERE [{1}] IN ({2})",
                Sql.Bracketize(Schema.Fields),
                Schema.Name,
                Sql.Quotize(keys, false)
            );
            using (IDataReader rdr = _cmd.ExecuteReader(CommandBehavior.SingleResult))
            {
                while (rdr.Read())
                {
                    String domName = rdr.GetString(rdr.GetOrdinal(Schema.Name));
                    foreach (string field in Schema.NonKeyFields)
                    {
                        fieldVisitor(domName, field, rdr.GetValue(rdr.GetOrdinal(field)));
                    }
                    // Called after the field visits of the same record, with Name mapped to its
                    // value.
                    keyVisitor(Schema.KeyFields.ToDictionary(k => k, k => rdr.GetString(rdr.GetOrdinal(k))));
                }
            }
        }

        /// <summary>
        /// Retrieve all records that have the specified keys
        /// </summary>
        /// <param name="keys">An enumerable of key values</param>
        /// <returns>An enumerable of Domains records (IDataRecord objects)</returns>
        public IEnumerable<IDataRecord> WhereKeysIn(IEnumerable<string> keys)
        {
            // Keys are quoted inline rather than passed as parameters; an empty key list yields no
            // records.
            var domNames = keys.ToArray();
            if (domNames.Length == 0)
            {
                return Enumerable.Empty<IDataRecord>();
            }
            return new RecordEnumerable
            (
                _trn,
                String.Format("SELECT * FROM Domains WHERE [{0}] IN ({1})", Schema.Name, Sql.Quotize(domNames, false))
            );
        }

        /// <summary>
        /// Delete all records that have the specified keys
        /// </summary>
        /// <param name="keys">An enumerable of key values</param>
        public void Delete(IEnumerable<string> keys)
        {
            var domNames = keys.ToArray();
            if (domNames.Length == 0)
            {
                return;
            }
            _cmd.CommandText = String.Format("DELETE FROM Domains WHERE [{0}] IN ({1})", Schema.Name, Sql.Quotize(domNames, false));
            // Duplicate names in keys make the affected count smaller than the array length, which
            // throws.
            if (_cmd.ExecuteNonQuery() != domNames.Length)
            {
                throw new Exception("Could not remove all keys");
            }
        }

        /// <summary>
        /// Within the context of this instance of 
        /// <see cref="DomainsTable"/>
        /// "Inserting" means appending records to the Domains table.
        /// </summary>
        /// <param name="newRecs">An enumerable of Domains Records</param>
        public void Insert(IEnumerable<RecordChanges> newRecs)
        {
            if (newRecs.Count() == 0)
            {
                return;
            }

            // Every Schema field must be present in each record, including "Domain Type", whose
            // name holds a space and needs the brackets.
            var f = Schema.Fields;
            foreach (var rec in newRecs)
            {
                _cmd.CommandText = String.Format
                (
                    "INSERT INTO Domains ({0}) VALUES ({1})",
                    Sql.Bracketize(f),
                    Sql.Quotize(f.Select(v => rec[v]))
                );
                // Each record is inserted separately; a failure midway leaves earlier inserts
                // inside the transaction.
                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw new Exception("Failed to insert record in the Domains table");
                }
            }
        }

        /// <summary>
        /// Within the context of this instance of 
        /// <see cref="DomainsTable"/>
        /// "Updating" means overwriting the non-key fields of existing records
        /// in the Domains table.
        /// </summary>
        /// <param name="updRecs">An enumerable of Domains Records</param>
        public void Update(IEnumerable<RecordChanges> updRecs)
        {
            if (updRecs.Count() == 0)
            {
                return;
            }

            // Name is excluded from the SET list because it identifies the row; renames go through
            // ChangeKey.
            var nonKeyFields = Schema.Fields.Where(f => !(f.Equals(Schema.Name)));
            foreach (var rec in updRecs)
            {
                _cmd.CommandText = String.Format
                (
                    "UPDATE Domains SET {0} WHERE [{1}]={2}",
                    nonKeyFields.Select(f => "[" + f + "]=" + Sql.QuotizeScalar(rec[f], false)).Stringize("", "", ","),
                    Schema.Name,
                    Sql.QuotizeScalar(rec[Schema.Name], false)
                );
                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw new Exception("Failed to update record in the Domains table");
                }
            }
        }

        private void _SetField(String domainName, String field, object value)
        {
            if (!(Schema.Fields.Contains(field)))
            {
                throw new ArgumentException("Invalid field.", "field");
            }
            if (Schema.KeyFields.Contains(field))
            {
                throw new ArgumentException("Key fields cannot be changed using SetField; use ChangeKey instead.", "field");
            }
            // Always true here, as Name is the only key field and was rejected just above.
            if (field != Schema.Name)
            {
                _cmd.CommandText = String.Format
                (
                    "UPDATE Domains SET [{0}]={1} WHERE [{2}]={3}",
                    field,
                    Sql.QuotizeScalar(value, false),
                    Schema.Name,
                    Sql.QuotizeScalar(domainName, false)
                );
                if (_cmd.ExecuteNonQuery() != 1)
                {
                    throw new Exception(String.Format("Could not update the Domain '{0}' row", domainName));
                }
            }
        }

        public void SetField<T>(String d, String f, T v)
        {
            _SetField(d, f, v);
        }

        public void ChangeKey(String oldKey, String newKey)
        {
            // Same old and new key is a no-op, which avoids the row-count check treating it as a
            // failure.
            if (oldKey == newKey)
            {
                return;
            }
            _cmd.CommandText = String.Format
            (
                "UPDATE Domains SET [{0}]={1} WHERE [{0}]={2}",
                Schema.Name,
                Sql.QuotizeScalar(newKey, false),
                Sql.QuotizeScalar(oldKey, false)
            );
            // Zero rows means oldKey was not found; the message quotes newKey.
            if (_cmd.ExecuteNonQuery() != 1)
            {
                throw new Exception(String.Format("Could not update Domain '{0}' row", newKey));
            }
        }

        public void Dispose()
        {
            _cmd.Dispose();
        }

        #region Domain schema
        /// <summary>
        /// Schema definitions for the Domains table
        /// </summary>
        public static class Schema
        {
            public static IEnumerable<String> Fields { get { return Sql.StaticFieldValues<string>(typeof(Schema)); } }
            /// <summary>
            /// Name is the sole key field; Fields, KeyFields and NonKeyFields are rebuilt on every
            /// access.
            /// </summary>
            public static IEnumerable<String> KeyFields { get { return new List<String>() { Name }; } }
            public static IEnumerable<String> NonKeyFields { get { return Fields.Except(KeyFields); } }

            public static string Name = "Name";
            public static string Pdc = "PDC";
            public static string Bdc = "BDC";
            public static string DomainType = "Domain Type";
        }
        #endregion

        /// <summary>
        /// Construct an instance of a Domains table class
        /// that works within the scope of the given transaction.
        /// </summary>
        public DomainsTable(IDbTransaction trn)
        {
            _trn = trn;
            _cmd = _trn.Connection.CreateCommand();
            _cmd.Transaction = _trn;
        }

        private IDbTransaction _trn;
        private IDbCommand _cmd;
    }
}
