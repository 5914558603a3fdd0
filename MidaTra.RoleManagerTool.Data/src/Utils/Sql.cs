/*
 * Builds SQL text fragments from .NET values: bracketed and table-qualified identifiers, literal
 * values, and WHERE, join and update expressions, plus helpers for command parameters and record
 * counts. A WHERE clause starts from a list of key dictionaries. LargestCommonSubset splits them
 * into pairs shared by all of them and per-dictionary remainders. WhereExpr turns each pair into
 * name=value, with BracketizeScalar escaping the name and QuotizeScalar rendering the value. The
 * parameters flag is passed down through these calls to QuotizeScalar, where it makes string
 * values appear verbatim instead of as quoted literals. The class holds no state, so its calls
 * need no particular order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Globalization;

namespace MidaTra.RoleManagerTool.Data.Utils
{
    internal static class Sql
    {
        #region general

        /// <summary>
        /// Return values of static fields of a class.
        /// </summary>
        /// <typeparam name="T">Field value type</typeparam>
        /// <param name="t">The reflection of the class</param>
        /// <returns>Enumerable of field values</returns>
        public static IEnumerable<T> StaticFieldValues<T>(Type t)
        {
            // A null type yields null rather than an empty sequence, so callers must check before
            // enumerating.
            if (t == null)
            {
                return null;
            }
            else
            {
                // The query is deferred, so fields are read only when the result is enumerated.
                // GetFields without binding flags returns only public fields. The type test is
                // exact, so a field declared as a subtype of T is skipped.
                var l = from f in t.GetFields()
                        where f.IsStatic && f.FieldType.Equals(typeof(T))
                        select (T)f.GetValue(null)
                        ;
                return l;
            }
        }

        /// <param name="field"></param>
        /// <param name="tableName">tableName or tableAlias</param>
        public static string QualifyScalar(string field, string tableName)
        {
            // Only the field is bracketed and escaped; the table name or alias is used verbatim.
            // For example, field a]b with table t gives t.[a]]b].
            return tableName + '.' + BracketizeScalar(field);
        }

        public static IEnumerable<string> Qualify(IEnumerable<string> fields, string tableName)
        {
            return fields.Select(f => QualifyScalar(f, tableName));
        }

        public static Dictionary<string, object> Qualify(this Dictionary<string, object> dict, string tableName,
            bool inPlace = true)
        {
            // Keys are copied first because the in-place branch adds and removes entries while
            // looping, which would break enumeration of the live key collection.
            List<string> keys = dict.Keys.ToList();
            // When not in place, a new dictionary receives only the qualified names.
            Dictionary<string, object> target = inPlace ? dict : new Dictionary<string, object>();
            keys.ForEach(k => target[QualifyScalar(k, tableName)] = dict[k]);
            // The unqualified keys are removed only after every qualified entry is written, so
            // each value is read before its old key disappears. Example: {id=5} with table t
            // becomes {t.[id]=5}.
            if (inPlace)
            {
                keys.ForEach(k => target.Remove(k));
            }
            return target;
        }

        #endregion general

        /// <summary>
        /// Bracketize an enumerable of strings.
        /// </summary>
        /// <param name="values">The strings to join into a single, bracket-delimited, comma-separated string.</param>
        /// <param name="tableName">The table prefix for qualified values.</param>
        public static string Bracketize(this IEnumerable<string> values, string tableName = null)
        {
            // With a table name each value gets the prefix t.[ and without one just [. The prefix,
            // the suffix and a comma separator go to Stringize together with the escaped values.
            string pfx = tableName != null ? tableName + '.' + '[' : "[";
            string sfx = "]";

            string val = values.Select(v => EscapeBracketed(v)).Stringize(pfx, sfx, ",");
            return val;
        }

        public static string BracketizeScalar(this string value)
        {
            string val = '[' + EscapeBracketed(value) + ']';
            return val;
        }

        private static string EscapeBracketed(string value)
        {
            // Doubling ] keeps a name such as a]b inside its brackets. Null passes through
            // unchanged, so BracketizeScalar turns null into [].
            return value == null ? value : value.Replace("]", "]]");
        }

        /// <summary>
        /// Quotize an enumerable of objects.
        /// </summary>
        /// <param name="values">The strings to join into a single, quote-delimited, comma-separated string.</param>
        public static string Quotize(IEnumerable<object> values)
        {
            // Each value is rendered as a literal, never in parameter form.
            string val = values.Stringize(v => QuotizeScalar(v, false), ",");
            return val;
        }

        public static string Quotize<T>(this IEnumerable<T> values)
        {
            // Casting to object makes the call bind to the object overload rather than back to
            // this generic one, so strings here are always quoted literals.
            return Quotize(values.Select(v => (object)v));
        }

        /// <summary>
        /// Quotize an enumerable of strings.
        /// </summary>
        /// <param name="values">The strings to join into a single, quote-delimited, comma-separated string.</param>
        public static string Quotize(IEnumerable<string> values, bool parameters = false)
        {
            // Unlike the object overload, null input returns null instead of being enumerated.
            if (values == null)
            {
                return null;
            }

            // With parameters set, strings pass through QuotizeScalar verbatim; otherwise they
            // become quoted literals.
            string val = values.Select(v => (object)v).Stringize(v => QuotizeScalar(v, parameters), ",");
            return val;
        }

        #region string utilities

        public static string RemovePrefix(this string me, string pfx)
        {
            // At most one leading occurrence is removed: dbo.dbo.x with dbo. gives dbo.x.
            return me.StartsWith(pfx) ? me.Substring(pfx.Length) : me;
        }

        public static string RemoveSuffix(this string me, string sfx)
        {
            return me.EndsWith(sfx) ? me.Substring(0, me.Length - sfx.Length) : me;
        }

        public static string TrimString(this string me, string str)
        {
            // Removes one occurrence at each end, e.g. 'abc' with ' gives abc; a lone ' becomes
            // the empty string.
            return me.RemovePrefix(str).RemoveSuffix(str);
        }

        public static string ReplaceRegEx(this string me, string pattern, string replacement)
        {
            // The pattern is a regular expression, and the replacement may use $ group references.
            return Regex.Replace(me, pattern, replacement);
        }

        #endregion string utilities

        #region type mapping

        /// <summary>
        /// Map .NET type to DbType.
        /// </summary>
        /// <param name="t">Type</param>
        /// <returns>DbType</returns>
        public static DbType MapTypeToDbType(Type t)
        {
            // Checks run in order and ask whether t can hold the sample type. So object, or an
            // interface that Int32 implements, also matches the first branch and yields Int32.
            if (t == null)
            {
                throw new ArgumentNullException("t");
            }
            else if (t.IsAssignableFrom(typeof(Int32)))
            {
                return DbType.Int32;
            }
            else if (t.IsAssignableFrom(typeof(Boolean)))
            {
                return DbType.Boolean;
            }
            else if (t.IsAssignableFrom(typeof(String)))
            {
                return DbType.String;
            }
            else if (t.IsArray)
            {
                // Any array type, not only byte[], maps to Binary.
                return DbType.Binary;
            }
            else
            {
                throw new ArgumentOutOfRangeException("Unknown type: {0}".FormatMe(t));
            }
        }

        #endregion type mapping

        #region Quote

        public static string QuotizeScalar(this object v, bool parameter = false)
        {
            Func<string, string> boxString = str =>
            {
                // This array names every UnicodeCategory member, so the category test never
                // selects a character and only the apostrophe is encoded.
                UnicodeCategory[] nonEncoded =
                {
                    UnicodeCategory.ClosePunctuation,
                    UnicodeCategory.ConnectorPunctuation,
                    UnicodeCategory.Control,
                    UnicodeCategory.CurrencySymbol,
                    UnicodeCategory.DashPunctuation,
                    UnicodeCategory.DecimalDigitNumber,
                    UnicodeCategory.EnclosingMark,
                    UnicodeCategory.FinalQuotePunctuation,
                    UnicodeCategory.Format,
                    UnicodeCategory.InitialQuotePunctuation,
                    UnicodeCategory.LetterNumber,
                    UnicodeCategory.LineSeparator,
                    UnicodeCategory.LowercaseLetter,
                    UnicodeCategory.MathSymbol,
                    UnicodeCategory.ModifierLetter,
                    UnicodeCategory.ModifierSymbol,
                    UnicodeCategory.NonSpacingMark,
                    UnicodeCategory.OpenPunctuation,
                    UnicodeCategory.OtherLetter,
                    UnicodeCategory.OtherNotAssigned,
                    UnicodeCategory.OtherNumber,
                    UnicodeCategory.OtherPunctuation,
                    UnicodeCategory.OtherSymbol,
                    UnicodeCategory.ParagraphSeparator,
                    UnicodeCategory.PrivateUse,
                    UnicodeCategory.SpaceSeparator,
                    UnicodeCategory.SpacingCombiningMark,
                    UnicodeCategory.Surrogate,
                    UnicodeCategory.TitlecaseLetter,
                    UnicodeCategory.UppercaseLetter
                };

                // Each apostrophe becomes the fragment '+NCHAR(39)+', which closes the literal,
                // appends the character by its code and reopens the literal; other characters are
                // kept as they are.
                IEnumerable<string> boxedChars =
                    from c in str.ToCharArray()
                    select
                        !nonEncoded.Contains(char.GetUnicodeCategory(c)) || c.Equals('\'')
                            ? "'+NCHAR({0})+'".FormatMe((Int32)c)
                            : c.ToString()
                            ;

                // The regex strips the empty literals left at the joints: a leading ''+ and any
                // +''. Example: it's gives 'it'+NCHAR(39)+'s'. A lone apostrophe first gives
                // ''+NCHAR(39)+'', which is reduced to NCHAR(39). An empty string stays ''.
                return ("'" + boxedChars.JoinMe("") + "'").ReplaceRegEx("(^''\\+|\\+'')", "");
            };

            // Each byte becomes two uppercase hex digits, e.g. {0x0A, 0xFF} gives 0x0AFF; an empty
            // array gives 0x.
            Func<byte[], string> hexFromBytes = bytes =>
                "0x" + (from b in bytes select b.ToString("X2")).JoinMe("");

            // Tests run in order: null, string, bool, byte array, then anything else.
            if (v == null)
            {
                return "NULL";
            }
            else if (v is String)
            {
                // In parameter mode the string is emitted unquoted, which is how
                // LeftOuterJoinTable passes qualified column names through.
                return parameter ? v as String : boxString(v as String);
            }
            else if (v is Boolean)
            {
                return (Boolean)v ? "1" : "0";
            }
            else if (v is byte[])
            {
                return hexFromBytes(v as byte[]);
            }
            else
            {
                // Other values use their own ToString, so numbers and dates are rendered under the
                // current culture.
                return v.ToString();
            }
        }

        #endregion Quote

        #region WHERE clause generation

        /// <summary>
        /// Find matching key/value pairs common to multiple dicts (intersection).
        /// </summary>
        /// <param name="keys">Key sets</param>
        /// <param name="remainder">Remainders not in the common subset</param>
        /// <remarks>Null values may produce unexpected results.</remarks>
        public static Dictionary<string, object> LargestCommonSubset(
            IEnumerable<Dictionary<string, object>> keys, List<Dictionary<string, object>> remainder = null)
        {
            // Pairs match when their keys are equal and their values are Equal. Values must not be
            // null, since Equals is called on the first pair's value.
            var kvEqualized = new LambdaEqualityComparer<KeyValuePair<string, object>>((kv1, kv2) =>
                {
                    return kv1.Key == kv2.Key && kv1.Value.Equals(kv2.Value);
                });

            HashSet<KeyValuePair<string, object>> final =
                new HashSet<KeyValuePair<string, object>>(kvEqualized);
            // Every pair from every dictionary is collected first, then intersected with each
            // dictionary, leaving only pairs present with equal values in all of them. keys is
            // enumerated up to three times, so it must be re-enumerable.
            foreach (Dictionary<string, object> key in keys)
            {
                foreach (KeyValuePair<string, object> pair in key)
                {
                    final.Add(pair);
                }
            }
            foreach (Dictionary<string, object> key in keys)
            {
                final.IntersectWith(key);
            }

            // Example: {a=1,b=2} and {a=1,b=3} give common {a=1} and remainders {b=2} and {b=3}. A
            // dictionary lying wholly inside the common set adds no remainder.
            if (remainder != null)
            {
                foreach (Dictionary<string, object> key in keys)
                {
                    List<KeyValuePair<string, object>> parts = key.Except(final, kvEqualized).ToList();
                    if (parts.Count > 0)
                    {
                        remainder.Add(parts.ToDictionary(kv => kv.Key, kv => kv.Value));
                    }
                }
            }

            return final.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>
        /// Generate WHERE clause.
        /// </summary>
        /// <param name="keys">Key values observing LCS rules</param>
        public static string WhereClause(this IEnumerable<Dictionary<string, object>> keys,
            bool parameters = false, bool bracketize = true, bool onlyWhere = false)
        {
            // Null keys give an empty string, with no WHERE keyword.
            if (keys == null)
            {
                return "";
            }

            var remainder = new List<Dictionary<string, object>>();
            var lcs = LargestCommonSubset(keys, remainder);

            Func<IEnumerable<Dictionary<string, object>>, string> remStr = ks =>
                ks.Select(k => WhereExpr(k, " AND ", parameters, bracketize)).
                Stringize("(", ")", " OR ");

            // The combined form is used only when every dictionary has a remainder. If one
            // dictionary lies wholly in the common subset, the OR of remainders adds nothing to
            // the common condition, so the else branch emits the common part alone. With no common
            // part the remainders stand alone, and with nothing at all the clause is WHERE FALSE.
            if (lcs.Count > 0 && remainder.Count > 0 && remainder.Count == keys.Count())
            {
                return "WHERE ({0}) AND ({1})".FormatMe(
                    WhereExpr(lcs, " AND ", parameters, bracketize), remStr(remainder));
            }
            else
            {
                return "WHERE {0}".FormatMe(
                    new object[] { lcs.Count > 0 ? WhereExpr(lcs, " AND ", parameters, bracketize) :
                        remainder.Count > 0 ? remStr(remainder) : "FALSE" });
            }
        }

        public static string WhereExpr(this IEnumerable<KeyValuePair<string, object>> keyValues,
            string operation = " AND ", bool attachPrefix = false, bool bracketize = true)
        {
            // A null operator falls back to AND. Null input yields the text NULL, and an empty
            // sequence yields an empty string.
            if (operation == null)
            {
                operation = " AND ";
            }

            if (keyValues == null)
            {
                return "NULL";
            }

            return String.Join(operation,
                keyValues.Select(kv => WhereExpr(kv.Key, kv.Value, attachPrefix, bracketize)).ToArray());
        }

        public static string WhereExpr(string key, object value, bool parameters = false, bool bracketize = true)
        {
            // Example: key a with value it's gives [a]='it'+NCHAR(39)+'s'. A null value gives
            // [a]=NULL.
            return (bracketize ? BracketizeScalar(key) : key) + '=' + QuotizeScalar(value, parameters);
        }

        public static string LeftOuterJoinTable(string leftTable, string rightTable,
            IEnumerable<string> leftCols, IEnumerable<string> rightCols = null)
        {
            // Without right columns, the same names are used on both sides.
            if (rightCols == null)
            {
                rightCols = leftCols;
            }

            var pairs = new List<KeyValuePair<string, object>>();
            using (var lr = leftCols.GetEnumerator())
            using (var rr = rightCols.GetEnumerator())
            {
                // Columns pair up by position, and the loop stops at the end of the shorter list,
                // ignoring any extra columns.
                while (lr.MoveNext() && rr.MoveNext())
                {
                    // The right side is already a qualified name, so it goes through with
                    // parameter mode on and comes out unquoted. Example: left L, right R and
                    // column id give ON [id]=R.[id].
                    pairs.Add(new KeyValuePair<string, object>(lr.Current, QualifyScalar(rr.Current, rightTable)));
                }
            }
            return "{0} LEFT OUTER JOIN {1} ON {2}".FormatMe(leftTable, rightTable,
                WhereExpr(pairs, " AND ", true));
        }

        /// <summary>
        /// Format update expression.
        /// </summary>
        /// <param name="keyValues">Key-value pairs</param>
        /// <returns>SQL expression</returns>
        public static string UpdateExpr(this IEnumerable<KeyValuePair<string, object>> keyValues, bool parameters = false)
        {
            // Produces the same name=value form joined by commas, e.g. [a]=1,[b]='x', for use
            // after SET.
            return WhereExpr(keyValues, ",", parameters);  // reuse
        }

        #endregion WHERE clause generation

        #region command utilties

        public static IDbDataParameter CreateParameter(this IDbCommand cmd, string name, DbType type,
            ParameterDirection dir)
        {
            // An existing parameter is kept when its DbType matches and its direction equals the
            // request, or is InputOutput, which covers a request for Input or Output. Otherwise it
            // is removed and recreated, so the new parameter does not carry the old one's value.
            if (cmd.Parameters.Contains(name))
            {
                IDbDataParameter param = cmd.Parameters[name] as IDbDataParameter;
                if (param.DbType == type && (param.Direction == dir ||
                    param.Direction == ParameterDirection.InputOutput && dir == ParameterDirection.Input ||
                    param.Direction == ParameterDirection.InputOutput && dir == ParameterDirection.Output))
                {
                    return param;  // got it already
                }
                else
                {
                    cmd.Parameters.Remove(param);
                }
            }

            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.DbType = type;
            p.Direction = dir;
            cmd.Parameters.Add(p);

            return p;
        }

        #endregion

        public static int RecordCount(this IEnumerable<IDataRecord> me)
        {
            // A RecordEnumerable supplies its own Count; any other sequence goes through LINQ
            // Count, which may enumerate it fully.
            if (!(me is RecordEnumerable))
            {
                return me.Count();
            }
            else
            {
                return (me as RecordEnumerable).Count;
            }
        }
    }
}
