using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool
{
    /// <summary>
    /// Provides a case-insensitive string comparison
    /// </summary>
    public class CaseSensitiveStringComparison : IEqualityComparer<object>
    {
        /// <summary>
        /// Determines whether two objects are equal or not
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>Boolean</returns>
        public bool Equals(object x, object y){
            // Compares the ToString() texts, ignoring case under the current culture. A null x or
            // y throws.
            return x.ToString().Equals(y.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
        
        public int GetHashCode(object obj)
        {
            return base.GetHashCode();
        }
    }
}
