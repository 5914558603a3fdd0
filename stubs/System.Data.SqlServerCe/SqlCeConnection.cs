// Stand-in for System.Data.SqlServerCe.SqlCeConnection (SQL Server Compact, Windows-only). The file named
// by 'Data Source' is an SQLite database, opened through Mono.Data.Sqlite; commands translate the SQL CE
// dialect the data layer sends (N'..', '+NCHAR(n)+', 0x.. literals, INSERT without INTO, NEWID(),
// INFORMATION_SCHEMA.COLUMNS, ALTER COLUMN, bit DEFAULT 'false'), COUNT/MAX scalars come back as Int32, and
// a command may run again while its own reader is open. As in SQL CE, the typed getters of a reader do
// no conversions (GetInt32 on a tinyint column throws InvalidCastException).
// Password: Debian's SQLite has no encryption, so the file is NOT encrypted. A SHA-256 hash of the password
// is kept with the file (table __SqlCePassword); opening with another password raises a SqlCeException
// whose message contains "password". SqlCeEngine.Compact sets, changes or removes it.
namespace System.Data.SqlServerCe
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    public sealed class SqlCeConnection : DbConnection
    {
        private string _connStr, _source;
        internal string Password;
        internal readonly SqliteConnection Inner = new SqliteConnection();

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connStr; }
            set
            {
                var b = new DbConnectionStringBuilder { ConnectionString = value };
                _connStr = value;
                _source = (string)b["Data Source"];
                Password = b.ContainsKey("Password") ? (string)b["Password"] : "";
            }
        }

        public override string Database { get { return _source; } }
        public override string DataSource { get { return _source; } }
        /// <summary>
        /// Reports the version of the SQLite library underneath, whereas the library's
        /// SqlCeConnection reports a SQL Server Compact version.
        /// </summary>
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void Open()
        {
            Open(true);
        }

        internal void Open(bool checkPassword)
        {
            Inner.ConnectionString = "Data Source=" + _source;
            Inner.Open();
            if (checkPassword && (long)Run("SELECT COUNT(*) FROM sqlite_master WHERE name='__SqlCePassword'") > 0)
            {
                var hash = Run("SELECT Hash FROM __SqlCePassword") as string;
                if (hash != null && hash != Hash(Password))
                {
                    Inner.Close();
                    throw new SqlCeException("The specified password does not match the database password. [ Data Source = " + _source + " ]");
                }
            }
        }

        internal static string Hash(string pwd)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(pwd ?? "")).Select(b => b.ToString("x2")));
        }

        /// <summary>Runs SQLite SQL with an optional parameter @p and returns the scalar result.</summary>
        internal object Run(string sql, object p = null)
        {
            using (var cmd = new SqliteCommand(sql, Inner))
            {
                cmd.Parameters.AddWithValue("@p", p);
                return cmd.ExecuteScalar();
            }
        }

        public override void Close()
        {
            Inner.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, Inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }
    }

    /// <summary>
    /// Internal in this stub, whereas the library's SqlCeTransaction is public, so outside code can
    /// hold it only as a DbTransaction; the same goes for SqlCeCommand and SqlCeDataReader below.
    /// </summary>
    internal sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _conn;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection conn, SqliteTransaction inner)
        {
            _conn = conn;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return _conn; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Has only the implicit parameterless constructor, unlike the library's SqlCeCommand, which
    /// also takes command text and a connection, so callers get one through CreateCommand.
    /// </summary>
    internal sealed class SqlCeCommand : DbCommand
    {
        private static readonly RegexOptions ci = RegexOptions.IgnoreCase;
        private readonly SqliteCommand _proto = new SqliteCommand();
        // Each run gets its own SQLite command, kept until its reader is closed.
        private readonly List<KeyValuePair<SqliteCommand, DbDataReader>> _runs = new List<KeyValuePair<SqliteCommand, DbDataReader>>();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return _proto.Parameters; } }

        public override void Cancel() { }
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return _proto.CreateParameter();
        }

        private T Run<T>(Func<SqliteCommand, T> exec, bool keep = false)
        {
            _runs.RemoveAll(r => r.Value.IsClosed && Dispose(r.Key));
            var cmd = new SqliteCommand(Translate(CommandText), ((SqlCeConnection)Connection).Inner,
                Transaction == null ? null : ((SqlCeTransaction)Transaction).Inner);
            foreach (SqliteParameter p in _proto.Parameters)
                cmd.Parameters.Add((SqliteParameter)p.Clone());
            try
            {
                T res = exec(cmd);
                if (keep) _runs.Add(new KeyValuePair<SqliteCommand, DbDataReader>(cmd, res as DbDataReader));
                else cmd.Dispose();
                return res;
            }
            catch (SqliteException e)
            {
                cmd.Dispose();
                // SQL Server Compact's own text for a unique-key violation, which callers look for
                throw new SqlCeException(e.Message.Contains("UNIQUE constraint failed")
                    ? "A duplicate value cannot be inserted into a unique index." : e.Message, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _runs.ForEach(r => r.Key.Dispose());
            base.Dispose(disposing);
        }

        private static bool Dispose(SqliteCommand cmd)
        {
            cmd.Dispose();
            return true;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(Run(c => (DbDataReader)c.ExecuteReader(behavior), true));
        }

        public override object ExecuteScalar()
        {
            return SqlCeDataReader.Int(Run(c => c.ExecuteScalar()));
        }

        public override int ExecuteNonQuery()
        {
            var m = Regex.Match(CommandText, @"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ALTER\s+COLUMN\s+(\[[^\]]+\]|\w+)\s+(\w+)", ci);
            if (!m.Success)
                return Run(c => c.ExecuteNonQuery());
            // SQLite cannot change a column's type in place: the table is rebuilt with the new declaration.
            string t = m.Groups[1].Value, col = m.Groups[2].Value.Trim('[', ']');
            var sql = (string)((SqlCeConnection)Connection).Run("SELECT sql FROM sqlite_master WHERE type='table' AND name=@p", t);
            sql = new Regex(@"(\[" + Regex.Escape(col) + @"\]|\b" + Regex.Escape(col) + @"\b)\s+\w+(\s*\([^)]*\))?", ci)
                .Replace(sql, "$1 " + m.Groups[3].Value, 1);
            CommandText = string.Format("ALTER TABLE [{0}] RENAME TO [{0}__old]; {1}; INSERT INTO [{0}] SELECT * FROM [{0}__old]; DROP TABLE [{0}__old]", t, sql);
            try { return Run(c => c.ExecuteNonQuery()); }
            finally { CommandText = m.Value; }
        }

        /// <summary>Rewrites the SQL CE dialect into SQLite; string literals are left as they are.</summary>
        internal static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bDEFAULT\s+'(true|false)'", m => m.Groups[1].Value.ToLower() == "true" ? "DEFAULT 1" : "DEFAULT 0", ci);
            sql = Regex.Replace(sql, @"^\s*INSERT\s+(?!INTO\b)", "INSERT INTO ", ci);
            var parts = Regex.Split(sql, "('(?:[^']|'')*')");
            for (int i = 0; i < parts.Length; i += 2)
            {
                var s = parts[i];
                if (i > 0) s = Regex.Replace(s, @"^\s*\+", "||");
                if (i + 1 < parts.Length) s = Regex.Replace(Regex.Replace(s, @"\+\s*$", "||"), @"(?<![\w\]])N$", "");
                s = Regex.Replace(s, @"(NCHAR\(\d+\))\s*\+", "$1||", ci);
                s = Regex.Replace(s, @"\+\s*(?=NCHAR\()", "||", ci);
                s = Regex.Replace(s, @"\bNCHAR\(", "char(", ci);
                s = Regex.Replace(s, @"\b0x([0-9A-Fa-f]*)", "X'$1'");
                s = Regex.Replace(s, @"\bNEWID\(\)", "lower(hex(randomblob(16)))", ci);
                s = Regex.Replace(s, @"\bINFORMATION_SCHEMA\.COLUMNS\b", "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, lower(p.type) AS DATA_TYPE " +
                    "FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type='table')", ci);
                parts[i] = s;
            }
            return string.Concat(parts);
        }
    }

    internal sealed class SqlCeDataReader : DbDataReader
    {
        private readonly DbDataReader _r;

        internal SqlCeDataReader(DbDataReader r)
        {
            _r = r;
        }

        /// <summary>SQLite gives expressions such as COUNT(*) and MAX(..) as Int64; SQL CE as int.</summary>
        internal static object Int(object v)
        {
            return v is long && (long)v <= int.MaxValue && (long)v >= int.MinValue ? (int)(long)v : v;
        }

        public override object GetValue(int i) { return Int(_r.GetValue(i)); }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override bool GetBoolean(int i) { return (bool)GetValue(i); }
        public override byte GetByte(int i) { return (byte)GetValue(i); }
        public override short GetInt16(int i) { return (short)GetValue(i); }
        public override int GetInt32(int i) { return (int)GetValue(i); }
        public override long GetInt64(int i) { return (long)_r.GetValue(i); }
        public override float GetFloat(int i) { return (float)GetValue(i); }
        public override double GetDouble(int i) { return (double)GetValue(i); }
        public override decimal GetDecimal(int i) { return (decimal)GetValue(i); }
        public override string GetString(int i) { return (string)GetValue(i); }
        public override char GetChar(int i) { return (char)GetValue(i); }
        public override DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public override Guid GetGuid(int i) { return (Guid)GetValue(i); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) { return _r.GetBytes(i, o, b, bo, n); }
        public override long GetChars(int i, long o, char[] b, int bo, int n) { return _r.GetChars(i, o, b, bo, n); }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _r.Depth; } }
        public override int FieldCount { get { return _r.FieldCount; } }
        public override bool HasRows { get { return _r.HasRows; } }
        public override bool IsClosed { get { return _r.IsClosed; } }
        public override int RecordsAffected { get { return _r.RecordsAffected; } }
        public override string GetDataTypeName(int i) { return _r.GetDataTypeName(i); }
        public override Type GetFieldType(int i) { return _r.GetFieldType(i); }
        public override string GetName(int i) { return _r.GetName(i); }
        public override int GetOrdinal(string name) { return _r.GetOrdinal(name); }
        public override bool IsDBNull(int i) { return _r.IsDBNull(i); }
        public override bool NextResult() { return _r.NextResult(); }
        public override bool Read() { return _r.Read(); }
        public override void Close() { _r.Close(); }
        public override DataTable GetSchemaTable() { return _r.GetSchemaTable(); }
        public override System.Collections.IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _r.Dispose();
            base.Dispose(disposing);
        }
    }
}
