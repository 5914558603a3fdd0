// Stand-in for System.Data.SqlServerCe.SqlCeEngine (SQL Server Compact, Windows-only): only Compact, which
// the data layer uses to set, change or remove the password. The source string must carry the current
// password; the file is compacted (VACUUM) into the destination, which must not exist yet, or in place when
// the destination names no Data Source, and its password becomes the destination's ('' removes it).
// Debian's SQLite has no encryption: the password only gates access (see SqlCeConnection.cs).
namespace System.Data.SqlServerCe
{
    using System.IO;

    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string _connStr;

        public SqlCeEngine(string connectionString)
        {
            _connStr = connectionString;
        }

        public void Compact(string destConnectionString)
        {
            var dst = new SqlCeConnection(destConnectionString);
            using (var src = new SqlCeConnection(_connStr))
            {
                src.Open();
                if (!string.IsNullOrEmpty(dst.DataSource))
                {
                    if (File.Exists(dst.DataSource))
                        throw new SqlCeException("The database file already exists. [ Data Source = " + dst.DataSource + " ]");
                    src.Run("VACUUM INTO @p", dst.DataSource);
                    src.Close();
                    src.ConnectionString = destConnectionString;
                    src.Open(false);
                }
                src.Run("CREATE TABLE IF NOT EXISTS __SqlCePassword (Hash text)");
                src.Run("DELETE FROM __SqlCePassword");
                if (!string.IsNullOrEmpty(dst.Password))
                {
                    src.Run("INSERT INTO __SqlCePassword VALUES (@p)", SqlCeConnection.Hash(dst.Password));
                }
                src.Run("VACUUM");
            }
        }

        public void Dispose() { }
    }
}
