/*
 * String extension helpers: one turns a name into digits from its hash code, the other strips a
 * trailing parenthesized part from a group name.
 */
using System;

namespace RoleManagerTool
{
    internal static class PresentationUtilities
    {
        public static string GetUniqueName(this string name)
        {
            // Null gives an empty string; otherwise the absolute hash value, written as decimal
            // digits.
            return name == null
                ? ""
                : Math.Abs(name.GetHashCode()).ToString();
        }

        public static string GetGroupName(this string group)
        {
            if (group == null || group.Length <= 0) return group;
            var index0 = @group.LastIndexOf('(');
            var index1 = @group.LastIndexOf(')');
            // Cuts at the last '(' only when the last ')' comes after it, so "Admins (local)"
            // gives "Admins" while "a)b(" is returned unchanged.
            return index0 == -1 || index1 == -1 || index0 >= index1 ? group : @group.Substring(0, index0).Trim();
        }
    }
}
