/*
 * Static extension helpers for the business layer: string parsers that swallow exceptions and fall
 * back to a default, server-name and IPv4 checks, user-name and authentication-type conversions,
 * and a merge of one user's fields into another. IsValidServerName splits its input at the last
 * colon through GetPort and TrimPort before it tests the host part. CheckUserUniqueness turns its
 * auth-type text into an enum through SetAuthenticationType before it filters users. MergeInto
 * always copies set scalar fields and unions role, group, counter and quota sequences only for the
 * requested eDeepCopy flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.Sockets;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Implementation;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    public static class BusinessLayerUtilities
    {
        public const string USER_MANAGEMENT_NAMESPACE = NS.UserManagement;
        public const string ROLE_MAP = "http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2";

        #region String Extensions
        /// <summary>
        /// Reads the text after the last colon as the port, so "host:8080" gives 8080. Null, empty
        /// or colon-free input returns null. An empty suffix ("host:") gives 0 through ToPosInt,
        /// and a non-numeric one ("host:abc") gives -1.
        /// </summary>
        public static int? GetPort(this string serverName)
        {
            if (null == serverName || serverName.Length <= 0)
            {
                return null;
            }
            int pos = serverName.LastIndexOf(':');
            if (-1 == pos)
            {
                return null;
            }
            return ToPosInt(serverName.Substring(pos + 1), -1);
        } //GetPort

        /// <summary>
        /// Counterpart of GetPort: it drops everything from the last colon on, so "host:8080"
        /// becomes "host". Null or empty input gives an empty string rather than null.
        /// </summary>
        public static string TrimPort(this string serverName)
        {
            if (null == serverName || serverName.Length <= 0)
            {
                return "";
            }
            int pos = serverName.LastIndexOf(':');
            if (-1 == pos)
            {
                return serverName;
            }
            return serverName.Substring(0, pos);
        } //TrimPort

        /// <summary>
        /// Accepts a dotted IPv4 address, or any colon-free name of at most nameLengthlimit
        /// characters, each with an optional port in 1..65535.
        /// </summary>
        public static bool IsValidServerName(this string serverName, int nameLengthlimit = 255)
        {
            if (null == serverName || serverName.Length <= 0)
            {
                return false;
            }

            // A null port means there was no colon. "host:" yields 0 and "host:abc" yields -1, so
            // the range check rejects both.
            int? port = serverName.GetPort();
            if (null != port && (port < 1 || port > 65535))
            {
                return false;
            }
            string hostName = serverName.TrimPort();

            if (Regex.IsMatch(hostName, @"^[0-9\.]{7,15}$"))    //IP Address
            {
                // Each octet must be 0-255 and may carry leading zeros, such as "010".
                string ipRegex = @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";
                if (Regex.IsMatch(hostName, ipRegex))
                {
                    return true;
                }
            }
            else    //computer name or URL
            {
                // A colon still present after trimming means the input had more than one colon, as
                // an IPv6 literal does, and the name is rejected.
                if (!hostName.Contains(':') && hostName.Length <= nameLengthlimit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Null or empty input returns 0, not defaultVal. Text that fails int.Parse, by format or
        /// overflow, returns defaultVal.
        /// </summary>
        public static int ToPosInt(this string s, int defaultVal = -1)
        {
            int retVal = defaultVal;
            try
            {
                if (null == s || s.Length <= 0)
                {
                    retVal = 0;
                }
                else
                {
                    retVal = int.Parse(s);
                }
            }
            catch
            { }
            return retVal;
        }

        public static double numAddresses(this IPAddress from, IPAddress to)
        {
            if (null == from || null == to)
            {
                throw new ArgumentNullException("IPAddress cannot be NULL");
            }
            byte[] fromIP = from.GetAddressBytes();
            byte[] toIP = to.GetAddressBytes();
            double diff = 0;
            for (int i = 0; i < fromIP.Length; i++)
            {
                diff += (toIP[i] - fromIP[i]) * Math.Pow(256, fromIP.Length - i - 1);
            }
            return (diff + 1);
        }

        public static int IPv4CompareTo(this IPAddress src, IPAddress target)
        {
            int retVal = 0;
            if (null == src)
            {
                throw new ArgumentNullException("Cannot Compare NULL IPAddress object");
            }
            if (null == target)
            {
                return 1;
            }
            if (AddressFamily.InterNetwork != src.AddressFamily || AddressFamily.InterNetwork != target.AddressFamily)
            {
                throw new System.ApplicationException("Cannot compare IP addresses from different address families");
            }
            // Octets come from the dotted text form, which for an IPv4 address always has four
            // parts that ToInt parses.
            string[] octsSrc = src.ToString().Split(new char[] { '.' });
            string[] octsTarget = target.ToString().Split(new char[] { '.' });
            for (int i = 0; i < 4; ++i)
            {
                if ((retVal = octsSrc[i].ToInt() - octsTarget[i].ToInt()) != 0)
                {
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Any parse failure, null included, returns defaultValue. Parsing follows the current
        /// culture's number format.
        /// </summary>
        public static double ToDouble(this string d, double defaultValue = 0)
        {
            double retVal = defaultValue;
            try
            {
                retVal = double.Parse(d);
            }
            catch { }
            return retVal;
        }

        public static double ToPosDouble(this string d, double defaultValue = 0)
        {
            double retVal = defaultValue;
            try
            {
                if (null == d || d.Length <= 0)
                {
                    retVal = 0;
                }
                else
                {
                    retVal = double.Parse(d);
                }
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Null, non-numeric or out-of-range text returns defaultValue.
        /// </summary>
        public static int ToInt(this string s, int defaultValue = 0)
        {
            int retVal = defaultValue;
            try
            {
                retVal = int.Parse(s);
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Swaps null for defaultValue and returns any other string unchanged.
        /// </summary>
        public static string ToString(this string s, string defaultValue = "")
        {
            string retVal = defaultValue;
            try
            {
                if (s != null)
                {
                    retVal = s;
                }
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// bool.Parse accepts only "true" or "false", ignoring case and surrounding whitespace.
        /// Anything else, null included, gives defaultValue.
        /// </summary>
        public static bool ToBoolean(this string s, bool defaultValue = false)
        {
            bool retVal = defaultValue;
            try
            {
                retVal = bool.Parse(s);
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// Returns the string serialized by BinaryFormatter, not its text encoding. If
        /// serialization throws, the method returns whatever bytes were written so far, possibly
        /// none.
        /// </summary>
        public static byte[] ToBytes(this string s)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                bf.Serialize(ms, s);
                ms.Seek(0, SeekOrigin.Begin);
            }
            catch { }
            return ms.ToArray();
        }

        /// <summary>
        /// Accepts "ascii" in any case, or a "prefix:name" string whose part after the colon goes
        /// to Encoding.GetEncoding, so "x:utf-8" gives UTF-8. The prefix is not checked. Null or
        /// empty input throws ArgumentNullException, and any colon count other than one throws
        /// ArgumentException.
        /// </summary>
        public static System.Text.Encoding GetEncoding(this string s)
        {
            System.Text.Encoding encoding = null;
            if (string.IsNullOrEmpty(s))
            {
                throw new System.ArgumentNullException("Cannot covert Null or Empty String to Encoding");
            }
            if (s.ToLower() == "ascii")
            {
                encoding = System.Text.Encoding.ASCII;
            }
            else
            {
                string[] tmpStr = s.Split(new char[] { ':' });
                if (2 != tmpStr.Length)
                {
                    throw new System.ArgumentException(s + " is not a valid Encoding string");
                }
                encoding = System.Text.Encoding.GetEncoding(tmpStr[1]);
            }
            return encoding;
        }

        /// <summary>
        /// Turns commas into semicolons inside each run that opens with ," and closes with ", and
        /// leaves other commas as separators. Example: for a,"b,c",d, i finds ," at 1 and j finds
        /// ", at 6. The run b,c becomes b;c, and the tail ",d is appended from j, giving a,"b;c",d.
        /// </summary>
        public static string FormatUserData(this string s)
        {
            if (null == s)
            {
                throw new System.ArgumentNullException("Data String cannot be NULL");
            }

            int i = s.IndexOf(",\"");
            int j = 0;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            while (-1 != i)
            {
                sb.Append(s.Substring(j, i - j));
                j = s.IndexOf("\",", i);
                if (-1 == j)
                {
                    // When there is no closing ", the run stops one character short of the end, so
                    // the last character is kept unchanged by the final append. A run that starts
                    // at the end of the line is empty.
                    j = Math.Max(s.Length - 1, i + 2);
                }
                sb.Append(",\"");                                       //Replace , with ;
                sb.Append(s.Substring(i + 2, j - i - 2).Replace(",", ";"));
                i = s.IndexOf(",\"", j);
            }

            // Appends the rest from the last closing quote. When no run was found, j is still 0,
            // so the whole string is appended.
            sb.Append(s.Substring(j));
            return sb.ToString();
        }

        public static Tuple<string, string> GetDomainFromUserName(this string userName)
        {
            Tuple<string, string> retVal = new Tuple<string, string>("", userName);
            if (string.IsNullOrEmpty(userName))
            {
                return retVal;
            }
            int pos = userName.IndexOf("\\");
            if (pos > 0)
            {
                retVal = new Tuple<string, string>(userName.Substring(0, pos), userName.Substring(pos + 1));
            }
            else
            {
                pos = userName.IndexOf("@");
                if (pos > 0)
                {
                    retVal = new Tuple<string, string>(userName.Substring(pos + 1), userName.Substring(0, pos));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest in the current culture, so
        /// "hELLO" becomes "Hello". Null or empty input is returned as given.
        /// </summary>
        public static string ToFirstLetterUpper(this string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            return s.Substring(0, 1).ToUpper() + (s.Length > 1 ? s.Substring(1).ToLower() : "");
        }

        /// <summary>
        /// Maps a case-insensitive N-up name to a suffix: "TwoIn1" gives "_2in1" and "nin1" gives
        /// "_Nin1". "onein1", unknown values, null and empty all give an empty string.
        /// </summary>
        public static string EcoTranslate(this string s)
        {
            string res = "";
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            switch (s.ToLower())
            {
                case "onein1":
                    res = "";
                    break;

                case "twoin1":
                    res = "_2in1";
                    break;

                case "fourin1":
                    res = "_4in1";
                    break;

                case "nin1":
                    res = "_Nin1";
                    break;
            }
            return res;
        }

        /// <summary>
        /// Parses a Permission member name, ignoring case. Null, empty or unmatched text gives
        /// Permission.None. Enum.Parse also accepts numeric text and comma-separated names.
        /// </summary>
        public static Permission ToPermission(this string s)
        {
            Permission retVal = Permission.None;
            if (string.IsNullOrEmpty(s))
            {
                return retVal;
            }
            try
            {
                retVal = (Permission)Enum.Parse(typeof(Permission), s, true);
            }
            catch
            {
            }
            return retVal;
        } //ToPermission
        #endregion

        #region Other Extensions
        /// <summary>
        /// External maps to "Domain" or "LDAP" depending on whether a domain is given;
        /// SetAuthenticationType maps both back to External.
        /// </summary>
        public static string GetAuthenticationType(this eUserAuthType type, string domain)
        {
            // Enum values other than Local and External return an empty string.
            string retVal = "";
            switch (type)
            {
                case eUserAuthType.Local:
                    retVal = "Local";
                    break;

                case eUserAuthType.External:
                    if (!string.IsNullOrEmpty(domain))
                    {
                        retVal = "Domain";
                    }
                    else
                    {
                        retVal = "LDAP";
                    }
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Matching ignores case. Null, empty or unrecognised text falls back to Local, and both
        /// "LDAP" and "DOMAIN" map to External.
        /// </summary>
        public static eUserAuthType SetAuthenticationType(this string type, string domain)
        {
            eUserAuthType retType = eUserAuthType.Local;
            if (string.IsNullOrEmpty(type))
            {
                return retType;
            }

            switch (type.ToUpper())
            {
                case "LOCAL":
                    retType = eUserAuthType.Local;
                    break;

                case "LDAP":
                    retType = eUserAuthType.External;
                    break;

                case "DOMAIN":
                    retType = eUserAuthType.External;
                    break;
            }

            return retType;
        }

        /// <summary>
        /// Returns true when no existing user of the given auth type clashes with the domain; an
        /// empty or null list holds no clash and returns true.
        /// </summary>
        public static bool CheckUserUniqueness(this List<IUser> users, string authType, string domain)
        {
            bool retVal = true;
            if (null == users || users.Count <= 0)
            {
                return true;
            }
            eUserAuthType type = SetAuthenticationType(authType, domain);
            List<IUser> tmpUsers = users.Where(s => s.AuthenticaionType == type).ToList();
            // Only users of the same auth type can clash. Any existing Local user makes a Local
            // entry non-unique. With no domain, an External user clashes with any External user
            // that lacks a domain. With a domain, it clashes with an External user whose domain
            // matches ignoring case. Example: "LDAP" with domain "" against an External user with
            // a null Domain returns false.
            if (tmpUsers.Count > 0)
            {
                if (type == eUserAuthType.Local)
                {
                    retVal = false;
                }
                else if (string.IsNullOrEmpty(domain))
                {
                    if (tmpUsers.Where(s => string.IsNullOrEmpty(s.Domain)).Count() >= 1)
                    {
                        return false;
                    }
                }
                else
                {
                    foreach (IUser u in tmpUsers)
                    {
                        if (!string.IsNullOrEmpty(u.Domain) && domain.Equals(u.Domain, StringComparison.CurrentCultureIgnoreCase))
                        {
                            retVal = false;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copies the set scalar fields of other onto me: a non-null CardId, PinCode or Domain, a
        /// keyboard other than None, and a language other than the invariant culture. Passwords are
        /// copied only when other is a User. Sequence fields are then merged only for the flags
        /// present in options.
        /// </summary>
        public static void MergeInto(this IUser me, IUser other, eDeepCopy options = eDeepCopy.All)
        {
            // True only when other is non-null and the flag is set in options. For example,
            // Assignments | Counters merges only roles and counters.
            Func<eDeepCopy, bool> checkFunc = new Func<eDeepCopy, bool>
            (
                (opt) =>
                {
                    return null != other && (0 != (options & opt));
                }
            );

            //User Min
            if (null != other.CardId)
            {
                me.CardId = other.CardId;
            }
            if (null != other.PinCode)
            {
                me.PinCode = other.PinCode;
            }
            if (null != other.Domain)
            {
                me.Domain = other.Domain;
            }
            if (eKeyboardType.None != other.PanelKeyboard)
            {
                me.PanelKeyboard = other.PanelKeyboard;
            }
            if (!CultureInfo.InvariantCulture.Equals(other.PanelLanguage))
            {
                me.PanelLanguage = other.PanelLanguage;
            }
            if (other is User)
            {
                if (null != (other as User).Password)
                {
                    me.Password = (other as User).Password;
                }
                if (null != (other as User).SecureModePassword)
                {
                    me.SecureModePassword = (other as User).SecureModePassword;
                }
            }

            //Now check other options
            //Copy role
            if (checkFunc(eDeepCopy.Assignments))
            {
                var roles = other.Roles;
                if (null != roles)
                {
                    var ourRoles = me.Roles;
                    if (null != ourRoles)
                    {
                        // Roles of other come first, and Distinct keeps the first of any equal
                        // items by their default equality.
                        roles = roles.Concat(ourRoles).Distinct();
                    }
                    me.Roles = roles;
                }
            }

            //Copy group
            if (checkFunc(eDeepCopy.Membership))
            {
                var groups = other.Groups;
                if (null != groups)
                {
                    var ourGroups = me.Groups;
                    if (null != ourGroups)
                    {
                        groups = groups.Concat(ourGroups).Distinct();
                    }
                    me.Groups = groups;
                }
            }

            //Merge Counters
            if (checkFunc(eDeepCopy.Counters))
            {
                var counters = other.Counters;
                if (null != counters)
                {
                    var ourCounters = me.Counters;
                    if (null != ourCounters)
                    {
                        // Counters are duplicates when type and pageSize both match. Because
                        // other's come first, its counter replaces me's for that pair.
                        counters = counters.Concat(ourCounters).Distinct(new LambdaEqualityComparer<Counter>((l, r) => l.type == r.type && l.pageSize == r.pageSize));
                    }
                    me.Counters = counters;
                }
            }

            //Copy Quota
            if (checkFunc(eDeepCopy.Quotas))
            {
                var quotas = other.Quotas;
                if (null != quotas)
                {
                    var ourQuotas = me.Quotas;
                    if (null != ourQuotas)
                    {
                        // Quotas are matched by type alone, and the quota from other wins.
                        quotas = quotas.Concat(ourQuotas).Distinct(new LambdaEqualityComparer<Quota>((l, r) => l.type == r.type));
                    }
                    me.Quotas = quotas;
                }
            }

            //Copy department
            if (checkFunc(eDeepCopy.Departments))
            {
                var departments = other.Departments;
                // Departments are replaced, not merged, and empty names are dropped. A null or
                // empty sequence from other leaves the departments of me unchanged.
                if (null != departments && departments.Count() > 0)
                {
                    me.Departments = departments.Where(s => s.Length > 0).Select(s => s);
                }
            }
        } //MergeInto

        #endregion
    } //BusinessLayerUtilities
} //MidaTra.RoleManagerTool.BusinessLayer.Implementation
