/*
 * Holds the lowercase text keys used as property names for a user record, grouped by general
 * fields, fields spelled for Csv input and fields spelled for Xml input. The private constructor
 * means the class only ever serves as a holder of constants.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Defines consts which represent properties names on an EBXUser
    /// </summary>
    public sealed class UserData
    {
        /// <summary>
        /// These are const, so each value is copied into any assembly that uses it when that
        /// assembly is compiled. Changing a value therefore needs those callers rebuilt.
        /// </summary>
        public const string UserId = "userid";
        public const string UserName = "username";
        public const string DomainName = "domainname";
        public const string Password = "password";
        public const string Number = "number";
        public const string DepartmentNo1 = "department number1";
        public const string DepartmentNo2 = "department number2";
        public const string DepartmentNo3 = "department number3";
        /// <summary>
        /// The plain "role" key is separate from role1 to role5. In the same way, group and the
        /// department numbers each use their own digit-suffixed keys, not one list-valued key.
        /// </summary>
        public const string Role = "role";
        public const string Role1 = "role1";
        public const string Role2 = "role2";
        public const string Role3 = "role3";
        public const string Role4 = "role4";
        public const string Role5 = "role5";
        public const string Group = "group";
        public const string Group1 = "group1";
        public const string Group2 = "group2";
        public const string Group3 = "group3";
        public const string PanelLanguage = "panel language";
        public const string Userkeyboard = "userkeyboard";
        public const string CardId = "card id";
        /// <summary>
        /// The quota keys differ only in their literal text. For example, "job quota" and "print
        /// job quota" are two separate keys, so matching must be exact.
        /// </summary>
        public const string SetLimitationOfFullColor = "set limitation of full color";
        public const string ColorQuotaSetting = "color quota setting";
        public const string SetLimitationOfBlack = "set limitation of black";
        public const string BlackQuotaSetting = "black quota setting";
        public const string PrintJobQuotaSsetting = "print job quota setting";
        public const string JobQuotaSetting = "job quota setting";
        public const string DefaultColorQuota = "default color quota";
        public const string MaximumReachedForFullColorOutput = "maximum reached for full color output";
        public const string ColorQuota = "color quota";
        public const string DefaultBlackQuota = "default black quota";
        public const string MaximumReachedForBlackOutput = "maximum reached for black output";
        public const string BlackQuota = "black quota";
        public const string DefaultPrintJobQuota = "default print job quota";
        public const string PrintJobQuota = "print job quota";
        public const string DefaultJobQuota = "default job quota";
        public const string JobQuota = "job quota";
        public const string EmailAddress = "emailaddress";
        public const string HomeDirectory = "homedirectory";

        // The following are properties which are specific to propertyNames of Onetouch Csv files
        #region OnetouchProperties
        public const string CsvOneTimeUser = "onetime user";
        /// <summary>
        /// The Csv keys name the same concepts as the Xml group below but keep the spaces, for
        /// example "pin code" against "pincode".
        /// </summary>
        public const string CsvAuthenticationMethod = "authentication method";
        public const string CsvPincode = "pin code";
        public const string CsvLdapServerName = "ldap server name";
        public const string CsvSoftKeyboardDisplay = "softkeyboarddisplay";
        /// <summary>
        /// This differs from Userkeyboard, whose value is "userkeyboard". The Xml group has no
        /// keyboard layout key.
        /// </summary>
        public const string CsvUserKeyboard = "key board layout";
        #endregion

        // The following are properties which are specific to propertyNames of Onetouch Xml files
        #region OnetouchProperties
        public const string XmlOneTimeUser = "onetimeuser";
        public const string XmlAuthenticationMethod = "authenticationmethod";
        public const string XmlPincode = "pincode";
        public const string XmlLdapServerName = "ldapservername";
        /// <summary>
        /// This key has a "user" prefix that the Csv key "softkeyboarddisplay" lacks. Dropping
        /// spaces from a Csv key therefore does not always give the Xml key.
        /// </summary>
        public const string XmlSoftKeyboardDisplay = "usersoftkeyboarddisplay";
        #endregion

        /// <summary>
        /// Dummy Class Private constructor
        /// </summary>
        private UserData()
        {

        }
    }
}
