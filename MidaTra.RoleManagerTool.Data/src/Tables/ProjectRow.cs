/*
 * Reads and updates named columns of the one Project row selected by __singleton=0, inside a
 * transaction the caller supplies. The constructor makes one command bound to that transaction and
 * runs a select of all Schema fields once. Each later get, set or visit overwrites that same
 * command's text and runs it, so calls must not overlap and the transaction must stay open until
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MidaTra.RoleManagerTool.Data.Utils;

namespace MidaTra.RoleManagerTool.Data.Tables
{
    /// <summary>
    /// Exposes the Project table as "half a row" -- that is, it provides access to all 
    /// the fields except the primary key (which is always equal to 0)
    /// </summary>
    internal class ProjectRow : IDisposable
    {
        IDbTransaction _trn;
        IDbCommand _cmd;

        public static class Schema
        {
            /// <summary>
            /// Recomputed on every access by passing Schema's type to Sql.StaticFieldValues; the
            /// field lists used by _GetField, _SetField and Visit come from here.
            /// </summary>
            public static IEnumerable<string> Fields { get { return Sql.StaticFieldValues<string>(typeof(Schema)); } }

            public static string AuthMethod = "Authentication Method";
            public static string LdapServer = "LDAP Server";
            public static string LdapServerType = "LDAP Server Type";
            public static string DomainType = "Domain Type";
            public static string Accounting = "Accounting";
            public static string UserNameAttr = "User Name Attribute";
            public static string CardIdAsUser = "CardId As User";
            public static string LdapServerPort = "LDAP Server Port";
        }

        public ProjectRow(IDbTransaction trn)
        {
            _trn = trn;
            _cmd = _trn.Connection.CreateCommand();
            _cmd.Transaction = _trn;
            _cmd.CommandText = string.Format(
                "SELECT {0} FROM Project WHERE __singleton=0",
                Schema.Fields.Bracketize()); // only 1 row, which always has id=0

            using (IDataReader dr = _cmd.ExecuteReader(CommandBehavior.SingleRow)) {
                dr.Read();
            }
        }

        object _GetField(string field)
        {
            // Only names in Schema.Fields may reach the SQL text, where they are put between
            // brackets.
            if (!Schema.Fields.Contains(field))
                throw new ArgumentException("Invalid field.", "field");

            var sql = string.Format(
                "SELECT [{0}] FROM Project WHERE __singleton=0", field);

            _cmd.CommandText = sql;
            var o = _cmd.ExecuteScalar();
            // A database null becomes null, so GetField<T> with a non-nullable value type throws
            // when it unboxes a null column.
            if (o is DBNull)
                return null;
            else
                return o;
        }

        public T GetField<T>(string f)
        {
            return (T)_GetField(f);
        }

        void _SetField(string field, object value)
        {
            if (!Schema.Fields.Contains(field))
                throw new ArgumentException("Invalid field.", "field");

            var sql = string.Format(
                "UPDATE Project SET [{0}]={1} WHERE __singleton=0",
                field, Sql.QuotizeScalar(value, false));

            _cmd.CommandText = sql;
            // Any count other than exactly one updated row, including zero when the singleton row
            // is absent, throws.
            if (_cmd.ExecuteNonQuery() != 1)
                throw new Exception("Could not update the Project row");
        }

        public void SetField<T>(string f, T v)
        {
            _SetField(f, (object)v);
        }

        public void Visit(Action<string, object> fieldVisitor)
        {
            var fields = Schema.Fields;

            _cmd.CommandText = string.Format(
                "SELECT {0} FROM Project WHERE __singleton=0",
                fields.Bracketize());

            using (IDataReader dr = _cmd.ExecuteReader(CommandBehavior.SingleRow)) {
                dr.Read();

                foreach (var field in fields) {
                    // Unlike _GetField, this passes DBNull through to the visitor rather than
                    // null.
                    fieldVisitor(field, dr.GetValue(dr.GetOrdinal(field)));
                }
            }
        }

        public void Dispose()
        {
            // Only the command is disposed; the transaction stays with the caller.
            _cmd.Dispose();
        }
    }
}
