/*
 * Base for read-only entities: holds a fetched row's values, the owning project and a relationship
 * cache, and turns every attempted change into an InvalidOperationException.
 */
using System;
using System.Data.SqlServerCe;

namespace MidaTra.RoleManagerTool.Data.Implementation.ReadOnly
{
    internal abstract class ReadOnlyEntity
    {
        protected object[] _values;
        protected Project _project;
        protected EntityCache _cache;

        protected void ThrowError(string op)
        {
            throw new InvalidOperationException("Object is read-only: " + op);
        }
    }
}
