using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using MidaTra.RoleManagerTool;

namespace MidaTra.RoleManagerTool
{
    public static class Utilities
    {
        const string cSolvimex = @"SALT_PLACEHOLDER";

        /// <summary>
        /// Encrypts an object into byte array
        /// </summary>
        /// <param name="password">Password to be used for encryption</param>
        /// <returns>byte array that contain the encrypted data</returns>
        public static byte[] EncryptObject(this object src, string password)
        {
            if ((src==null) || (password==null) || (password.Length <= 0)) return new byte[0];

            Rijndael rm = Rijndael.Create();
            rm.Padding = PaddingMode.PKCS7;
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(cSolvimex));
            byte[] buffer = new byte[0];
            BinaryFormatter bformatter = new BinaryFormatter();

            using (MemoryStream mstream = new MemoryStream())
            {
                CryptoStream cs = new CryptoStream(mstream, rm.CreateEncryptor(pdb.GetBytes(32), pdb.GetBytes(16)), CryptoStreamMode.Write);
                
                bformatter.Serialize(cs, src);
                cs.FlushFinalBlock();
                
                mstream.Seek(0, SeekOrigin.Begin);
                buffer = new byte[mstream.Length];
                mstream.Read(buffer, 0, (int)mstream.Length);
                
                cs.Close();
            }

            return buffer;
        }

        /// <summary>
        /// Encrypts a string into a base64-encoded string. Because encrypted data is in
        /// binary form, in order to display it in string form it won't display correctly
        /// using encodings like UTF-8. 
        /// </summary>
        /// <param name="src">String to be encrypted</param>
        /// <param name="password">Password to be used for encryption</param>
        /// <returns>Base64-encoded encrypted string</returns>
        public static string Encrypt(this string src, string password)
        {
            if (src == null || src.Length <= 0 || password == null || password.Length <= 0) return src;

            byte[] buffer = new byte[0];
            try
            {
                buffer = EncryptObject(src, password);
            }

            catch
            {
                throw;
            }
            if (buffer==null || buffer.Length <= 0) return src;
            else return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// Decrypts a byte array into an object.
        /// </summary>
        /// <param name="src">Encrypted object to be decrypted</param>
        /// <param name="password">Password to be used for decryption</param>
        /// <returns>Decrypted object</returns>
        public static object DecryptObject(this byte[] src, string password)
        {
            if ((src == null) || (src.Length <= 0)  || (password == null) || (password.Length <= 0)) return null;

            Rijndael rm = Rijndael.Create();
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(Encoding.UTF8.GetBytes(password), Encoding.UTF8.GetBytes(cSolvimex));
            rm.Padding = PaddingMode.PKCS7;
            object o = null;
            BinaryFormatter bformatter = new BinaryFormatter();

            using (MemoryStream mstream = new MemoryStream(src))
            {
                CryptoStream cs = new CryptoStream(mstream, rm.CreateDecryptor(pdb.GetBytes(32), pdb.GetBytes(16)), CryptoStreamMode.Read);
                o = bformatter.Deserialize(cs);
                cs.Close();
            }

            return o;
        }

        /// <summary>
        /// Decrypt a base64-encoded encrypted string
        /// </summary>
        /// <param name="src">Encrypted string to be decrypted</param>
        /// <param name="password">Password to be used for decryption</param>
        /// <returns>Decrypted string</returns>
        public static string Decrypt(this string src, string password)
        {
            if (src == null || src.Length <= 0 || password == null || password.Length <= 0) return src;
            string s = src;

            try
            {
                byte[] buffer = Convert.FromBase64String(src);
                s = DecryptObject(buffer, password).ToString();
            }

            catch
            {
                throw new ArgumentException("Password didn't match the encrypted data.");
            }
            return s;
        }

        public static Boolean GetSoftkeyboardFlag(String key)
        {
            if ((key == "True") || (key == "on")) return true;
            else return false;
        }

        public static T Parse<T>(String v, String pwd = null)
        {
            if (v == null) throw new ArgumentNullException("v");
            if (pwd != null) v = Decrypt(v, pwd);
            return (T)Enum.Parse(typeof(T), v);
        }

        public static String Stringize(this IEnumerable<string> values, String prefix = "", String postfix = "", String separator = ",")
        {
            if (values == null) return null;

            return String.Join(separator
                , values.Select(v => (prefix ?? "") + (v ?? "") + (postfix ?? "")).ToArray());
        }

        public static String Stringize(this IEnumerable<object> values, Func<object, String> visitor, String separator = ",")
        {
            if (values == null) return null;
            if (visitor == null) throw new ArgumentNullException("visitor", "Visitor must be specified");

            return String.Join(separator
                , values.Select(v => visitor(v) ?? "").ToArray());
        }

        public static Dictionary<TNewKey, TNewValue> Xform<TKey,TValue, TNewKey, TNewValue>(this Dictionary<TKey,TValue> me
            , Func<TKey,TNewKey> k, Func<TValue,TNewValue> v )
        {
            return me.ToDictionary<KeyValuePair<TKey,TValue>, TNewKey, TNewValue>(kv => k(kv.Key), kv => v(kv.Value));
        }

        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> me, bool copy = true)
        {
            if (!copy && me is HashSet<T>) return me as HashSet<T>;
            return new HashSet<T>(me);
        }

        public static ExtendedHashSet<T> ToHashSetEq<T>(this IEnumerable<T> me, bool copy = true)
        {
            if (!copy && me is ExtendedHashSet<T>) return me as ExtendedHashSet<T>;
            return new ExtendedHashSet<T>(me);
        }

        public static string FormatMe(this String me, params object[] args)
        {
            return String.Format(me, (object[])args);
        }

        public static string JoinMe(this IEnumerable<string> me, String separator = "")
        {
            return String.Join(separator, (me is string[]) ? (me as string[]) : me.ToArray());
        }

        public static bool IsNothing(this string me)
        {
            return ((me == null) || String.IsNullOrEmpty(me));
        }

        public static string ToJSON<TKey, TValue>(this Dictionary<TKey ,TValue> me)
        {
            string open = "{";
            string kv_open = "{";
            string kv_close = "}";

            return open + Stringize(me.Select(kv => "{0}:{1}".FormatMe(kv.Key, kv.Value)), kv_open, kv_close, ",") + "}";
        }

        /// <summary>
        /// Returns true if two enumerables contain the same elements, possibly in different order, according to provided equality comparer or default comparer
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="me"></param>
        /// <param name="other"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        public static bool Equivalent<T,TKey>(this IEnumerable<T> me, IEnumerable<T> other, Func<T,TKey> keySelector, IEqualityComparer<T> comp = null)
        {
            me = me.OrderBy(keySelector);
            other = other.OrderBy(keySelector);
            if (comp != null) return me.SequenceEqual(other, comp);
            else return me.SequenceEqual(other);
        }

        /// <summary>
        /// Returns true if two enumerables contain the same elements, possibly in different order, according to provided equality comparer or default comparer
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="me"></param>
        /// <param name="other"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        public static bool Equivalent<T>(this IEnumerable<T> me, IEnumerable<T> other, IEqualityComparer<T> comp = null)
        {
            return Equivalent(me, other, t=>t, comp);
        }

        public static void ForEach<T>(this IEnumerable<T> me, Action<T> act, bool parallel = false)
        {
            if (parallel) me.AsParallel().ForAll(act);
            else foreach (T el in me) act(el);
        }

        public static bool ForEach<T1, T2>(this IEnumerable<T1> first, IEnumerable<T2> second, Action<T1, T2> act)
        {
            using (var e1 = first.GetEnumerator())
            {
                using (var e2 = second.GetEnumerator())
                {
                    bool more1;
                    while ((more1 = e1.MoveNext()) && e2.MoveNext()) act(e1.Current, e2.Current);
                    return !more1 && !e2.MoveNext();
                }
            }
        }

        public static void Dispose<T>(this IEnumerable<T> me, bool parallel = false) where T : IDisposable
        {
            Action<T> drop = e => e.Dispose();

            if (parallel) me.AsParallel().ForAll(drop);
            else me.ForEach(drop);
        }

        /// <summary>
        /// Concatenates two sequences (that may or may not be nulls), returning a new non-null enumerable
        /// if both sequences are null, returns null; can be used to preserve memory if both sequences are 
        /// identically the same sequence
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="me"></param>
        /// <param name="other"></param>
        /// <returns>null if both are null, IEnumerable<T> otherwise, preserves one of the given
        /// sequences if one or the other are null, and new sequence if both are not null</returns>
        public static IEnumerable<T> ConcatSafe<T>(this IEnumerable<T> me, IEnumerable<T> other)
        {
            IEnumerable<T> myvar = me ?? other, othervar = other ?? me;
            return myvar == null || ReferenceEquals(myvar, othervar)
                ? myvar
                : myvar.Concat(othervar);
        }

        /// <summary>
        /// Forces materialization of the source enumerable IFF source enumerable is not null; simplified equivalent to:
        /// if (me == null) return null;
        /// else return me.ToList();
        /// </summary>
        /// <typeparam name="T">Type of elements in enumerable</typeparam>
        /// <param name="me">Enumerable to materialize, can be null</param>
        /// <returns>list copy of the elements of enumerable if enumerable is non-null, null otherwise</returns>
        public static IEnumerable<T> ToListSafe<T>(this IEnumerable<T> me)
        {
            return me == null ? null : System.Linq.Enumerable.ToList<T>(me);           
        }

        public static bool IsValidPerm(this int[] perm)
        {
            return perm.Distinct().Count() == perm.Length && perm.Max() < perm.Length;

        }

        /// <summary>
        /// Returns a reordered sequence based on the permutation map: the element at position i of the
        /// result is the element at index perm[i] of the source sequence.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="me"></param>
        /// <param name="perm"></param>
        /// <returns></returns>
        public static IEnumerable<T> Reorder<T>(this IEnumerable<T> me, int[] perm)
        {
            if (perm == null) throw new ArgumentNullException("order");
            var meArray = me.ToArray();
            if ((perm.Length != meArray.Length) || !perm.IsValidPerm()) throw new ArgumentException("order is not valid index map (permutation)");
            for(int i = 0; i < meArray.Length; i++) yield return meArray[perm[i]];
        }

        /// <summary>
        /// Returns inverted permutation; not safe for overflows: shouldn't pass permutations longer than MaxInt; 
        /// </summary>
        /// <param name="me"></param>
        /// <returns></returns>
        public static int[] InvertPerm(this int[] me)
        {
            if (!me.IsValidPerm()) throw new ArgumentNullException("Invalid permutation");
            int[] inv = new int[me.Length];
            for (int i = 0; i < me.Length; i++) inv[me[i]] = i;
            return inv;
        }

        public static int SmallestUnusedNo(List<int> userIds, int start, int end)
        {
            if (start > end) return end + 1;
            if (start == end) return start;
            if (start != (int)userIds[start]) return start;
            int half = (start + end) / 2;

            if ((int)userIds[half] > half)
                return SmallestUnusedNo(userIds, start, half);
            else
                return SmallestUnusedNo(userIds, half + 1, end);
        }

        public static String TruncateWithEllipsis(this string value, int maxChars)
        {
            return value.Length <= maxChars
                   ? value
                   : value.Substring(0, maxChars) + "...";
        }

        public static String ConvertASCIIToUpper(this String uName)
        {
            String newName = null;
            foreach (char c in uName)
            {
                if (c < 128)
                {
                    if (!String.IsNullOrEmpty(newName)) newName += c.ToString().ToUpper();
                    else newName = c.ToString().ToUpper();
                }

                else
                {
                    if (!String.IsNullOrEmpty(newName)) newName += c;
                    else newName = c.ToString();
                }                   
            }

            return newName;
        }
    }
}
