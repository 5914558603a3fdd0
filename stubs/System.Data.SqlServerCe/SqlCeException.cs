// Stand-in for System.Data.SqlServerCe.SqlCeException (SQL Server Compact, Windows-only): the error the
// stand-in raises for a wrong password or a failed statement (see SqlCeConnection.cs).
namespace System.Data.SqlServerCe
{
    using System.Data.Common;

    public class SqlCeException : DbException
    {
        internal SqlCeException(string message, Exception inner = null) : base(message, inner) { }
    }
}
