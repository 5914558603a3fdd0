namespace MidaTra.RoleManagerTool.Data.Implementation
{
    using System;
    using System.Data;

    /// <summary>
    /// XML namespaces of the device files
    /// </summary>
    public static class NS
    {
        public const string UserManagement = "http://www.dalmevo.co.jp/e-STUDIO/UserManagement";
    }

    /// <summary>
    /// Collection of extension methods for database connections
    /// </summary>
    public static class IDbExtensions
    {
        /// <summary>
        /// Sets the password
        /// </summary>
        /// <param name="con">The connection</param>
        /// <param name="oldPwd">The old password</param>
        /// <param name="newPwd">The new password</param>
        public static void SetPassword(this IDbConnection con, string oldPwd, string newPwd = null)
        {
            // Only the reference-counted wrapper can change a password, because it recompacts its
            // own file and reopens the connection.
            if (!(con is RefCountedConnection))
            {
                throw new InvalidOperationException("Unsupported connection type");
            }
            var obj = con as RefCountedConnection;
            // If newPwd is null, the connection string falls back to the default password
            // constant.
            obj.SetPassword(oldPwd, newPwd);
        }
    }
}
