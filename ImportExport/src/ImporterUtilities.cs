/*
 * Provides a string extension that wraps a namespace in braces.
 */
using System;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Contains miscellaneous utilities for importers and exporters to use.
    /// </summary>
    public static class ImporterUtilities
    {
        /// <summary>
        /// Adds only the missing braces: "abc" gives "{abc}", "{abc" gives "{abc}", "abc}" gives
        /// "{abc}", and null or empty gives "".
        /// </summary>
        public static string FormatNameSpace(this string ns)
        {
            if (string.IsNullOrEmpty(ns))
            {
                return "";
            }
            if (ns.StartsWith("{") && ns.EndsWith("}"))
            {
                return ns;
            }
            if (ns.StartsWith("{"))
            {
                return ns + "}";
            }
            if (ns.EndsWith("}"))
            {
                return "{" + ns;
            }
            return "{" + ns + "}";
        }
    }
}
