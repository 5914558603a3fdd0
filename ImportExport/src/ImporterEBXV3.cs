/*
 * Reads an XML configuration document and brings its roles, groups, user records and role maps
 * into a project. ImportRoles and ImportGroups find their lists through GetElement, match each
 * entry to an existing project object by case-insensitive name, apply the project's overwrite
 * flags and a maxCount limit on new objects, and report integer percentages to an optional
 * callback. ImportUsers changes nothing in the project: it flattens each user into a string
 * dictionary, using GetElementValue for plain fields and AddCounterValues with AddEcoCounter for
 * the counter trees. ImportRoleMaps merges attribute conditions into roles' LDAP attribute maps
 * and moves the default-role flag. Groups and role maps link to whatever roles the project
 * resolves when those methods run, so importing roles first lets them match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.Data;
using System.Xml.Linq;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// The Import methods write no field of this class; they work from their arguments, the
    /// namespace constants at the bottom and the project they are handed, so one call leaves
    /// nothing behind for the next apart from the changes made to that project.
    /// </summary>
    class ImporterEBXV3 : MidaTra.RoleManagerTool.BusinessLayer.Interfaces.IImporter
    {

        #region Public Methods
        /// <summary>
        /// The setter passes the value through ImporterUtilities.FormatNameSpace before storing it,
        /// so the getter returns the formatted string rather than the one that was assigned.
        /// </summary>
        public string RBACNameSpace 
        {
            get 
            { 
                return _rbacNameSpace; 
            }

            set 
            { 
                _rbacNameSpace = ImporterUtilities.FormatNameSpace(value); 
            }
        }

        /// <summary>
        /// Follows the same pattern as RBACNameSpace: an assignment is normalised by
        /// ImporterUtilities.FormatNameSpace and the result is kept in _roleNameSpace.
        /// </summary>
        public string RoleMapNameSpace
        {
            get
            {
                return _roleNameSpace;
            }

            set
            {
                _roleNameSpace = ImporterUtilities.FormatNameSpace(value);
            }
        }


        /// <summary>
        /// Imports roles from e-Bridge XML configuration document.
        /// Do not add any new role when maxCount is reached
        /// </summary>
        /// <param name="doc">e-Bridge XML configuration data file.</param>
        /// <param name="prj">e-Bridge project object.</param>
        /// <param name="progressHdlr">Progress report delegate.</param>
        /// <returns></returns>
        public List<IRole> ImportRoles(XDocument doc, IProject prj, Int32 maxCount, ProgressReport progressHdlr = null)
        {
            // Only doc and prj are checked; maxCount is used as given, and a null progressHdlr
            // just turns progress reporting off.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            // Holds only the roles created or overwritten by this call, so it can be shorter than
            // the number of Role elements when entries are skipped for missing data, the overwrite
            // flag or the limit.
            List<IRole> rolesResult = new List<IRole>();

            // maps e-Copy role names to roles
            IPagedEnumerable<IRole> roles = prj.GetPaged<IRole>();

            // the total number of non built in roles
            int roleCount = roles.Count(x => (!x.IsBuiltIn));

            // The path starts below doc.Root: root, then RBACManager, then Roles, every step in
            // the user-management namespace. If any step is missing the loop is bypassed and the
            // method reports 100 and returns an empty list.
            XElement roleRoot = GetElement(doc.Root, new string[] { "RBACManager", "Roles" });

            if (roleRoot != null)
            {
                IEnumerable<XElement> els = roleRoot.Elements(UserManagementNameSpace + "Role");

                // total counts every Role element, including those skipped later, while count
                // below rises only for imported ones. Example: 8 elements with 3 imported give a
                // last in-loop report of 37 (3 / 8 * 100 = 37.5, truncated), and the final call
                // then sends 100.
                int total = els.Count();
                // A double, so count / total is floating-point division; with two ints, 3 / 8
                // would give 0 and every in-loop report would read 0.
                double count = 0;

                XAttribute roleId;
                XElement roleInfo;

                foreach (XElement el in els)
                {
                    // don't import Administrator since it is built-in
                    roleId = el.Attribute("ID");
                    roleInfo = el.Element(UserManagementNameSpace + "Information");

                    if (roleInfo != null)
                    {
                        XElement roleName = roleInfo.Element(UserManagementNameSpace + "Name");
                        // An element with no ID attribute, no Name element, or the ID text "0"
                        // falls through silently: it creates nothing, is not counted and sends no
                        // progress report.
                        if (roleId != null &&
                            roleName != null &&
                            roleId.Value != "0")
                        {
                            // The comparison ignores case under the current culture, so "operator"
                            // in the document matches an existing "Operator". The query is
                            // deferred and is evaluated again by both Count and Single below.
                            IEnumerable<IRole> existing = roles.Where(s => s.Name.Equals(roleName.Value, StringComparison.CurrentCultureIgnoreCase));
                            IRole r = null;

                            // Exactly one match makes the existing role the target, provided the
                            // project's roleOverwrite flag allows it; with the flag off the
                            // element is skipped. When two or more project roles match, r stays
                            // null and the element is handled as a new role.
                            if (existing.Count() == 1)
                            {
                                if (prj.roleOverwrite == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    r = existing.Single();
                                }
                            }

                            try
                            {
                                // r is null for a new role, and only new roles are held to
                                // maxCount, against the count of non-built-in roles. Example: with
                                // maxCount 10 and 10 such roles, every new name is skipped while
                                // overwrites of existing names still go through.
                                if (r == null)
                                {
                                    // this role will put the number of roles over the limit,
                                    // or the role name and ID will need to be reset to the next available ID value and name
                                    if (roleCount >= maxCount)
                                    {
                                        continue;
                                    }
                                    // AddRole creates the role in the project before its name is
                                    // set; if either step throws, the catch below passes r to
                                    // prj.Remove and moves on to the next element.
                                    r = prj.AddRole();
                                    if (roleId.Value == "0")
                                        r.Id = BusinessLayerUtilities.ToInt(roleId.Value, -1);
                                    r.Name = roleName.Value;
                                }
                                else
                                {
                                    // An overwrite reuses an existing slot: this decrement and the
                                    // increment after the permissions step cancel out, so with 10
                                    // roles and one overwritten, roleCount stays 10.
                                    roleCount--;
                                }
                            }
                            catch
                            {
                                prj.Remove<IRole>(r);
                                r = null;
                                continue;
                            }

                            try
                            {
                                // When the Permissions element is missing, Element returns null
                                // and the Elements call throws; the catch then leaves this role
                                // out of the result and skips the counter and progress updates for
                                // it.
                                IEnumerable<XElement> permissions = roleInfo.Element(UserManagementNameSpace + "Permissions").Elements(UserManagementNameSpace + "Permission");
                                // Permission values that convert to Permission.None are dropped
                                // rather than stored.
                                r.Permissions = from p in (from m in permissions select BusinessLayerUtilities.ToPermission(m.Value))
                                                where p != Permission.None
                                                select p;
                            }
                            catch
                            {
                                continue;
                            }

                            // Counted only after permissions are assigned, so roleCount covers
                            // roles that passed both steps and governs the maxCount check for the
                            // next element.
                            roleCount++;
                            count++;

                            rolesResult.Add(r);

                            // Reports the share of all Role elements handled so far, truncated to
                            // an int.
                            if (progressHdlr != null)
                            {
                                progressHdlr((int)(count / total * 100));
                            }
                        }
                    }
                } // for
            }
            // Sent even when nothing was imported, so callers see completion although in-loop
            // reports can stop below 100 when elements were skipped.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }
            return rolesResult;
        }

        /// <summary>
        /// Imports groups from e-Bridge XML configuration document.
        /// Do not add any new group when maxCount is reached
        /// </summary>
        /// <param name="doc">e-Bridge XML configuration data file.</param>
        /// <param name="prj">e-Bridge project object.</param>
        /// <param name="progressHdlr">Progress report delegate.</param>
        /// <returns></returns>
        public List<IGroup> ImportGroups(XDocument doc, IProject prj, Int32 maxCount, ProgressReport progressHdlr = null)
        {
            // Same flow as ImportRoles, applied to Group elements, with an extra step that links
            // each group to project roles named in the document.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            List<IGroup> groupsResult = new List<IGroup>();

            //
            // maps e-Copy group names to groups
            //
            IPagedEnumerable<IGroup> groups = prj.GetPaged<IGroup>();

            // Unlike the role import, every existing group counts toward maxCount; nothing is
            // excluded as built in.
            int groupCount = groups.Count();
            
            // The group list sits at root, GroupManager, Groups; a missing step means no groups
            // are imported and only the final 100 is reported.
            XElement groupRoot = GetElement(doc.Root, new string[] { "GroupManager", "Groups" });

            if (groupRoot != null)
            {
                IEnumerable<XElement> els = groupRoot.Elements(UserManagementNameSpace + "Group");

                int total = els.Count();
                double count = 0;

                // Resolved once, before the loop, as name and role pairs. Roles added by an
                // earlier ImportRoles call can only be linked if the project returns them here, so
                // roles are best imported before groups.
                IPagedEnumerable<KeyValuePair<string, IRole>> roles = prj.ResolveAll<IRole>();

                foreach (XElement el in els)
                {
                    XAttribute groupId = el.Attribute("ID");
                    XElement groupInfo = el.Element(UserManagementNameSpace + "Information");

                    if (groupInfo != null)
                    {
                        XElement groupName = groupInfo.Element(UserManagementNameSpace + "Name");

                        // The ID attribute must be present but its value is not read; the group is
                        // identified by its Name text.
                        if (groupId != null && groupName != null)
                        {
                            IGroup g = null;

                            //
                            // remove if we should overwrite
                            //
                            IEnumerable<IGroup> existing = groups.Where(s => s.Name.Equals(groupName.Value, StringComparison.CurrentCultureIgnoreCase));

                            // One case-insensitive name match selects the existing group, which is
                            // then reused as it is, keeping its name, when groupOverwrite is set,
                            // or skipped when it is not. Two or more matches leave g null, and a
                            // new group is created.
                            if (existing.Count() == 1)
                            {
                                //
                                // check overwrite
                                //
                                if (prj.groupOverwrite == false)
                                {
                                    continue;
                                }
                                else
                                {
                                    //
                                    // remove the existing group if overwriting
                                    //
                                    g = existing.Single();
                                }
                            }

                            //
                            // add
                            //
                            try
                            {
                                // Only new groups are held to maxCount. Example: maxCount 5 with 5
                                // groups already present skips every new name while overwrites
                                // continue.
                                if (g == null)
                                {
                                    // this group will put the number of groups over the limit
                                    if (groupCount >= maxCount)
                                    {
                                        continue;
                                    }
                                    g = prj.AddGroup();
                                    g.Name = groupName.Value;
                                }
                                else
                                {
                                    // Balances the increment after the role step, so overwriting
                                    // an existing group leaves groupCount unchanged.
                                    groupCount--;
                                }
                            }
                            catch
                            {
                                // Reached if AddGroup or the name assignment throws; the element
                                // is dropped from the result and from the counts.
                                prj.Remove<IGroup>(g);
                                g = null;
                                continue;
                            }

                            //
                            // associate roles with group
                            //
                            var roleElements = groupInfo.Elements(UserManagementNameSpace + "Roles").Elements(UserManagementNameSpace + "Role");
                            // Role names come from Roles/Role children of Information; Elements
                            // over an empty sequence yields nothing, so a group without a Roles
                            // element simply gets no links.
                            List<IRole> associatedRoles = new List<IRole>();
                            foreach (var role in roleElements)
                            {
                                // Keys are compared ignoring case; a name with no match or with
                                // more than one match is ignored rather than guessed.
                                IEnumerable<IRole> matchingRoles = roles.Where(s => s.Key.Equals(role.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value);

                                //
                                // if there is exactly one match then associate the role
                                //
                                if (matchingRoles.Count() == 1)
                                {
                                    associatedRoles.Add(matchingRoles.Single());
                                }
                            }

                            // Roles is assigned only when at least one name resolved, so an
                            // overwritten group whose listed roles all fail to match keeps the
                            // roles it already had. Distinct drops repeats, such as one role
                            // listed twice under two casings of its name.
                            if (associatedRoles.Count > 0)
                            {
                                g.Roles = associatedRoles.Distinct();
                            }

                            // Counted after the roles step; the progress share is count over all
                            // Group elements, including skipped ones.
                            groupCount++;
                            count++;

                            groupsResult.Add(g);

                            if (progressHdlr != null)
                            {
                                progressHdlr((int)(count / total * 100));
                            }
                        }
                    }
                } // for
            }

            // Final completion report, sent whether or not any group was imported.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }
            return groupsResult;
        }

        /// <summary>
        /// Imports users from e-Bridge XML configuration document.
        /// </summary>
        /// <param name="doc">e-Bridge XML configuration data file.</param>
        /// <param name="progressHdlr">Progress report delegate.</param>
        /// <returns></returns>
        public List<Dictionary<String, String>> ImportUsers(XDocument doc, ProgressReport progressHdlr = null)
        {
            // Unlike the role and group imports this changes no project; it returns one dictionary
            // per user for the caller to apply, with plain fields as text, empty when absent, and
            // counter keys only where the document has those counters.
            if (doc == null)
            {
                throw new ArgumentNullException("The xml document cannot be null.");
            }

            List<Dictionary<string, string>> results = new List<Dictionary<string, string>>();

            XElement userRoot = GetElement(doc.Root, new string[] { "UserManager", "Users" });

            // With no UserManager/Users path the method returns straight away with an empty list,
            // and in this case the progress callback is not called at all.
            if (userRoot == null)
            {
                return results;
            }

            IEnumerable<XElement> els = userRoot.Elements(UserManagementNameSpace + "User");

            double count = 0;

            foreach (XElement el in els)
            {
                Dictionary<string, string> entry = new Dictionary<string, string>();

                // An element cannot carry two attributes with the same name, so this is either the
                // attribute or null; when null, the row gets no UserId key.
                XAttribute userId = el.Attributes("ID").SingleOrDefault();

                if (userId != null)
                {
                    entry.Add("UserId", userId.Value);
                }

                XElement userInfo = el.Element(UserManagementNameSpace + "Information");

                // Only users with an Information element produce a row; others are dropped even
                // when they carry an ID, and they do not advance the progress count.
                if (userInfo != null)
                {
                    // Each plain field goes through GetElementValue, which returns an empty string
                    // for a missing or repeated element, so every key added here is present in
                    // every row.
                    entry.Add("UserName", GetElementValue(userInfo, "Name"));
                    entry.Add("OneTimeUser", GetElementValue(userInfo, "OneTimeUser"));
                    entry.Add("emailAddress", GetElementValue(userInfo, "emailAddress"));
                    entry.Add("homeDirectory", GetElementValue(userInfo, "homeDirectory"));
                    entry.Add("userSoftKeyboardDisplay", GetElementValue(userInfo, "userSoftKeyboardDisplay"));
                    entry.Add("DomainName", GetElementValue(userInfo, "Domain"));
                    entry.Add("Password", GetElementValue(userInfo, "Passwd"));
                    entry.Add("Card ID", GetElementValue(userInfo, "CardID"));
                    entry.Add("PINCODE", GetElementValue(userInfo, "PIN"));
                    entry.Add("Panel Language", GetElementValue(userInfo, "CopierLanguage"));
                    entry.Add("UserKeyBoard", GetElementValue(userInfo, "UserKeyBoard"));
                    // With a sub-element name, every Role under Roles is collected and joined with
                    // semicolons; roles A and B become "A;B", and no roles give an empty string.
                    entry.Add("Role", GetElementValue(userInfo, "Roles", "Role"));
                    entry.Add("Group", GetElementValue(userInfo, "Groups", "Group"));
                    // Departments is located first; if it is missing, GetElement returns null and
                    // GetElementValue turns that into an empty Number. Several Department entries
                    // join their DepartmentID values with ";".
                    entry.Add("Number", GetElementValue(GetElement(userInfo, new String[] { "Departments" }), "Department", "DepartmentID"));

                    // Null when AccountingProperty is missing; every quota lookup below then
                    // yields an empty string, which gives "Off" for the settings and empty
                    // quantities.
                    XElement accountingProperty = GetElement(userInfo, new String[] { "AccountingProperty" });
                    /*
                    User.Color quota setting = <fullColorQuotaEnabled> element under <AccountingProperty><Quota>
                    User.Black quota setting = <blackQuotaEnabled> element under <AccountingProperty><Quota>
                    User.Default color quota = <fullColorDefaultQuantity> element under <AccountingProperty><Quota>
                    User.Default black quota = <blackDefaultQuantity> element under <AccountingProperty><Quota>
                    User.Color quota = <fullColorRemainingQuantity> element under <AccountingProperty><Quota>
                    User.Black quota = <blackRemainingQuantity> element under <AccountingProperty><Quota>
                    Notes: These are string values "0" for disabled and (1) for 'enabled'
                    */                    
                    entry.Add("Color Quota Setting", GetElementValue(accountingProperty, "Quota", "fullColorQuotaEnabled") == "1" ? "On" : "Off");
                    // Only the exact text "1" maps to On; any other text, or a missing element,
                    // maps to Off.
                    entry.Add("Black Quota Setting", GetElementValue(accountingProperty, "Quota", "blackQuotaEnabled") == "1" ? "On" : "Off");
                    // Quantities are copied as raw text without parsing, so a missing element
                    // leaves the value empty rather than zero.
                    entry.Add("Default Color Quota", GetElementValue(accountingProperty, "Quota", "fullColorDefaultQuantity"));
                    entry.Add("Default Black Quota", GetElementValue(accountingProperty, "Quota", "blackDefaultQuantity"));
                    entry.Add("Color Quota", GetElementValue(accountingProperty, "Quota", "fullColorRemainingQuantity"));
                    entry.Add("Black Quota", GetElementValue(accountingProperty, "Quota", "blackRemainingQuantity"));


                    /*For e-bridge 1.07 and previous they use these elements
                      User.Job quota setting = <jobQuotaEnabled> element under <AccountingProperty><Quota>
                      User.Print job quota setting = <printJobQuotaEnabled> element under <AccountingProperty><Quota>
                      User.Job quota = <jobRemainingQuantity> element under <AccountingProperty><Quota>
                      User.Print job quota = <printJobRemainingQuantity> element under <AccountingProperty><Quota>
                      User.Default job quota = <jobDefaultQuantity> element under <AccountingProperty><Quota>
                      User.Default print job quota = <printJobDefaultQuantity> element under <AccountingProperty><Quota>
                    
                      for backward compatibility of e-Copy, we provide both Job and Print Job columns
                    */
                    String jobQuotaSetting = GetElementValue(accountingProperty, "Quota", "jobQuotaEnabled") == "1" ||
                                          GetElementValue(accountingProperty, "Quota", "printJobQuotaEnabled") == "1" ? "On" : "Off";
                    // The combined setting is On when either the job or the print-job element
                    // reads "1", and that single value fills both columns.
                    entry.Add("Job Quota Setting", jobQuotaSetting);
                    entry.Add("Print Job Quota Setting", jobQuotaSetting);

                    String jobQuota = GetElementValue(accountingProperty, "Quota", "jobRemainingQuantity");
                    // Falls back to the print-job element only when the job element gives an empty
                    // string. Example: no jobRemainingQuantity and printJobRemainingQuantity "50"
                    // put "50" under both Job Quota and Print Job Quota.
                    jobQuota = jobQuota != "" ? jobQuota : GetElementValue(accountingProperty, "Quota", "printJobRemainingQuantity");
                    entry.Add("Job Quota", jobQuota);
                    entry.Add("Print Job Quota", jobQuota);

                    String defaultJobQuota = GetElementValue(accountingProperty, "Quota", "jobDefaultQuantity");
                    // The same fallback as above, applied to the default quantities; both default
                    // columns receive the value chosen.
                    defaultJobQuota = defaultJobQuota != "" ? defaultJobQuota : GetElementValue(accountingProperty, "Quota", "printJobDefaultQuantity");
                    entry.Add("Default Job Quota", defaultJobQuota);
                    entry.Add("Default Print Job Quota", defaultJobQuota);

                    // Copied as plain text; an empty string means the element was missing or
                    // repeated.
                    entry.Add("Authentication Method", GetElementValue(userInfo, "AuthenticationMethod"));
                    entry.Add("Ldap Server Name", GetElementValue(userInfo, "LdapServerName"));

                    // AddCounterValues returns at once for a null element, so a counter tree
                    // missing from the document adds no keys and rows can differ in their key
                    // sets. smallCount yields "Full Color Copier Scan small", because the
                    // namespace and "Count" are stripped from the element name, and the paperCount
                    // call adds one key per paperSize value.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" }), "Full Color Copier Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" }), "Full Color Copier Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" }), "Full Color Copier Scan", "paperCount", "paperSize");
                    // The same three-call pattern for the twin-colour scan tree; each call walks
                    // the path from userInfo again.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier Scan", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" }), "Black Copier Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" }), "Black Copier Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" }), "Black Copier Scan", "paperCount", "paperSize");

                    // Network scan counters use their own prefixes, so their keys cannot clash
                    // with the copier scan keys above.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }), "Full Color Network Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }), "Full Color Network Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }), "Full Color Network Scan", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }), "Black Network Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }), "Black Network Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }), "Black Network Scan", "paperCount", "paperSize");

                    // Fax scan only has a black tree; a missing FaxCounter element adds nothing.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }), "Black Fax Scan", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }), "Black Fax Scan", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }), "Black Fax Scan", "paperCount", "paperSize");
                    
                    // Print counters add an EcoCount call to the usual three, giving each colour
                    // one more prefix for its N-in-1 breakdown.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }), "Full Color Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }), "Full Color Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }), "Full Color Printer", "paperCount", "paperSize");
                    // With EcoCount, AddCounterValues looks below this same FullColor element for
                    // EcoCount/Single or Duplex/Small or Large, and adds up to four N-in-1 values
                    // for each of those four combinations.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }), "Eco Printer FullColorPrint", "EcoCount");
                    
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }), "Twin Color Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }), "Twin Color Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }), "Twin Color Printer", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }), "Eco Printer TwoColorPrint", "EcoCount");
                    
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }), "Black Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }), "Black Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }), "Black Printer", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }), "Eco Printer BlackPrint", "EcoCount");                    
                    
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }), "Erasable Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }), "Erasable Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }), "Erasable Printer", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }), "Eco Printer Erasable", "EcoCount");
                    
                    // Sheet totals sit one level deeper, under Total/SheetCount,
                    // Total/ErasableSheetCount and Total/ErasableReusedSheetCount, and each is
                    // read with the same small, large and paper triple.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "SheetCount" }), "Printer Sheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "SheetCount" }), "Printer Sheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "SheetCount" }), "Printer Sheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableSheetCount" }), "Erasable NewPrinterSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableSheetCount" }), "Erasable NewPrinterSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableSheetCount" }), "Erasable NewPrinterSheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedPrinterSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedPrinterSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedPrinterSheet", "paperCount", "paperSize");

                    // These copy counters live under the Printer branch, not the Scanner one at
                    // the top; the prefixes lack " Scan", which keeps their keys apart from the
                    // scan keys.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" }), "Full Color Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" }), "Full Color Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" }), "Full Color Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" }), "Eco Copy FullColor", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" }), "Twin Color Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" }), "Eco Copy TwoColor", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }), "Black Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }), "Black Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }), "Black Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }), "Eco Copy Black", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }), "Erasable Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }), "Erasable Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }), "Erasable Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }), "Eco Copy Erasable", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "SheetCount" }), "Copier Sheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "SheetCount" }), "Copier Sheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "SheetCount" }), "Copier Sheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableSheetCount" }), "Erasable NewCopierSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableSheetCount" }), "Erasable NewCopierSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableSheetCount" }), "Erasable NewCopierSheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedCopierSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedCopierSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedCopierSheet", "paperCount", "paperSize");

                    // Fax print counters follow the print layout, including eco breakdowns for the
                    // black and erasable trees and the three sheet totals.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }), "Black Fax Print", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }), "Black Fax Print", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }), "Black Fax Print", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }), "Eco Fax", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" }), "Erasable Fax Print", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" }), "Erasable Fax Print", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" }), "Erasable Fax Print", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" }), "Eco Fax Erasable", "EcoCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "SheetCount" }), "Fax Print Sheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "SheetCount" }), "Fax Print Sheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "SheetCount" }), "Fax Print Sheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableSheetCount" }), "Erasable NewFaxPrintSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableSheetCount" }), "Erasable NewFaxPrintSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableSheetCount" }), "Erasable NewFaxPrintSheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedFaxPrintSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedFaxPrintSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedFaxPrintSheet", "paperCount", "paperSize");

                    // List counters have no eco call; each tree contributes only small, large and
                    // per-size keys.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" }), "Black List", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" }), "Black List", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" }), "Black List", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }), "Erasable List", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }), "Erasable List", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }), "Erasable List", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "SheetCount" }), "List Sheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "SheetCount" }), "List Sheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "SheetCount" }), "List Sheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableSheetCount" }), "Erasable NewListSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableSheetCount" }), "Erasable NewListSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableSheetCount" }), "Erasable NewListSheet", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedListSheet", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedListSheet", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Total", "ErasableReusedSheetCount" }), "Erasable ReusedListSheet", "paperCount", "paperSize");

                    // Yields keys such as "Toner Erase small" and "Toner Erase large" from the
                    // Total element.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "TonerEraseCounter", "Total" }), "Toner Erase", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "TonerEraseCounter", "Total" }), "Toner Erase", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "TonerEraseCounter", "Total" }), "Toner Erase", "paperCount", "paperSize");

                    // Transmission and reception are separate elements directly under Facsimile,
                    // each read with the standard triple.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }), "Black Fax Transmission", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }), "Black Fax Transmission", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }), "Black Fax Transmission", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }), "Black Fax Reception", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }), "Black Fax Reception", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }), "Black Fax Reception", "paperCount", "paperSize");
                    // The element name TotalCount loses "Count", so this adds the single key "OCR
                    // Total" when exactly one such element exists.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "OCR", "OCRCounter" }), "OCR", "TotalCount");

                    // Low, middle and high colour trees for copy and print each use the standard
                    // triple, with no eco breakdown.
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "LowColor" }), "Low Color Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "LowColor" }), "Low Color Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "LowColor" }), "Low Color Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "LowColor" }), "Low Color Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "LowColor" }), "Low Color Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "LowColor" }), "Low Color Printer", "paperCount", "paperSize");

                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "MiddleColor" }), "Middle Color Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "MiddleColor" }), "Middle Color Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "MiddleColor" }), "Middle Color Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "MiddleColor" }), "Middle Color Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "MiddleColor" }), "Middle Color Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "MiddleColor" }), "Middle Color Printer", "paperCount", "paperSize");

                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "HighColor" }), "High Color Copier", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "HighColor" }), "High Color Copier", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "HighColor" }), "High Color Copier", "paperCount", "paperSize");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "HighColor" }), "High Color Printer", "smallCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "HighColor" }), "High Color Printer", "largeCount");
                    AddCounterValues(entry, GetElement(userInfo, new String[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "HighColor" }), "High Color Printer", "paperCount", "paperSize");

                    // The row is added only after every counter call succeeds; a duplicate key
                    // raised by Dictionary.Add inside AddCounterValues propagates out of
                    // ImportUsers, and the rows built so far are not returned.
                    results.Add(entry);

                    count++;

                    if (progressHdlr != null)
                    {
                        // Divides by the number of User elements, evaluated again on each call.
                        // Example: 4 users, all with Information, give 25, 50, 75 and 100,
                        // followed by the final 100.
                        progressHdlr((int)(count / els.Count() * 100));
                    }
                }                
            }

            // Completion report, reached only when the Users element exists.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }

            return results;
        }

        /// <summary>
        /// Reads text from direct children of user in the user-management namespace. Without
        /// subElement, exactly one child named elementName must exist: Single throws for none or
        /// several, and the catch turns that into an empty string. With subElement, matching
        /// grandchildren under every elementName child are joined in document order with ";".
        /// </summary>
        protected String GetElementValue(XElement user, string elementName, String subElement = null)
        {
            String result = "";

            if (user == null || String.IsNullOrEmpty(elementName))
            {
                return result;
            }

            try
            {              
                var els = user.Elements(UserManagementNameSpace + elementName);

                if (els != null)
                {
                    if (!String.IsNullOrEmpty(subElement))
                    {
                        foreach (var el in els.Elements(UserManagementNameSpace + subElement))
                        {
                            // The separator goes only between values. If the first value is empty,
                            // Length stays 0, so the next value is appended without a separator:
                            // "" then "B" gives "B", not ";B".
                            if (result.Length > 0)
                            {
                                result = result + ";" + el.Value;
                            }
                            else 
                            {
                                result += el.Value;
                            }
                        }
                    }
                    else
                    {
                        // Throws for zero or several children; the empty catch below maps both
                        // cases to the initial empty result.
                        result = els.Single().Value;
                    }
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Adds counter values from user element tree <see cref="XElement"/> with attribute size and value prefix.
        /// </summary>
        protected int AddCounterValues(Dictionary<String, String> u, XElement color, string prefix, String elementName, string attributeName = null, string nameSpace = "{http://www.mfp-vendor.example/UserManagement}")
        {
            // Collects key and value pairs for one counter element, then copies them into u.
            // EcoCount delegates to AddEcoCounter; without an attribute name, a single child named
            // elementName yields one key built from that child's own name; with an attribute name,
            // each matching child carrying that attribute yields one key built from the
            // attribute's value.
            List<Tuple<string, string>> values = new List<Tuple<string, string>>();

            // A missing row, a missing counter element or an empty element name adds nothing and
            // returns 0.
            if (u == null || color == null || string.IsNullOrEmpty(elementName))
            {
                return 0;
            }

            // Four combinations of single or duplex and small or large, each of which may add up
            // to four values.
            if (elementName == "EcoCount")
            {
                AddEcoCounter(values, color, "Single", "Small", prefix);
                AddEcoCounter(values, color, "Single", "Large", prefix);
                AddEcoCounter(values, color, "Duplex", "Small", prefix);
                AddEcoCounter(values, color, "Duplex", "Large", prefix);
            } 
            else 
            {
                // determine if we should use paper count depending on the element returned
                IEnumerable<XElement> els = color.Elements(nameSpace + elementName);

                // SOME elements have the size specified as part of the XML element name
                if (els.Count() == 1 && attributeName == null)
                {
                    // Name.ToString() gives the braced namespace plus local name; removing the
                    // braced namespace and every "Count" turns smallCount into "small", so the key
                    // is prefix + " small". Zero or several such children add nothing in this
                    // branch.
                    values.Add(new Tuple<string, string>(prefix + " " + els.Single().Name.ToString().Replace(nameSpace, "").Replace("Count", ""), els.Single().Value != null ? els.Single().Value : "0"));
                }
                // SOME elements have the sizes as attributes
                else if (els.Count() >= 1 && !String.IsNullOrEmpty(attributeName))
                {
                    // Children without the attribute are skipped. Every occurrence of "Inch" is
                    // removed from the attribute value before it becomes part of the key, so a
                    // value of A4 under prefix "Black Printer" gives the key "Black Printer A4".
                    foreach (XElement el in els)
                    {
                        XAttribute attr = el.Attribute(attributeName);

                        if (attr != null)
                        {
                            values.Add(new Tuple<string, string>(prefix + " " + attr.Value.Replace("Inch", ""), el.Value != null ? el.Value : "0"));
                        }
                    }
                }
            }

            // Distinct on tuples compares key and value, so identical pairs collapse; two pairs
            // with the same key but different values both reach Add, and the second throws
            // ArgumentException to the caller.
            foreach (var i in values.Distinct())
            {
                u.Add(i.Item1, i.Item2);
            }

            // Returns the row's total size after the additions, not the number just added;
            // ImportUsers ignores it.
            return u.Count;
        }

        /// <summary>
        /// Adds values from the EcoCount/ecoType/size subtree below eco. Each of OneIn1, TwoIn1,
        /// FourIn1 and NIn1 that is present adds one pair, keyed by prefix, a space, ecoType
        /// directly followed by EcoTranslate of the child's local name, a space, then size; absent
        /// children are skipped. The lookup uses GetElement's default namespace, and the nameSpace
        /// parameter is used only for the child names.
        /// </summary>
        protected void AddEcoCounter(List<Tuple<string, string>> values, XElement eco, string ecoType, string size, string prefix, string nameSpace = "{http://www.mfp-vendor.example/UserManagement}")
        {
            if (values == null || eco == null)
            {
                return;
            }

            // A missing step anywhere on the path gives null and no values for this combination.
            XElement color = GetElement(eco, new String[] { "EcoCount", ecoType, size });

            if (color != null)
            {
                var el = color.Element(nameSpace + "OneIn1");
                if (el != null)
                {
                    // The local name is recovered by removing the braced namespace from
                    // Name.ToString(), the same way AddCounterValues does it.
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(el.Name.ToString().Replace(nameSpace, "")) + " " + size, el.Value));
                }

                el = color.Element(nameSpace + "TwoIn1");
                if (el != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(el.Name.ToString().Replace(nameSpace, "")) + " " + size, el.Value));
                }

                el = color.Element(nameSpace + "FourIn1");
                if (el != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(el.Name.ToString().Replace(nameSpace, "")) + " " + size, el.Value));
                }

                el = color.Element(nameSpace + "NIn1");
                if (el != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(el.Name.ToString().Replace(nameSpace, "")) + " " + size, el.Value));
                }
            }
        }

        /// <summary>
        /// Returns the XElement specified by the path
        /// </summary>
        /// <param name="root">root element where to find this path</param>
        /// <param name="path">the xml element path</param>
        /// <param name="nameSpace">the xml document updated name space</param>
        /// <returns></returns>
        protected XElement GetElement(XElement root, string[] path, string nameSpace = "http://www.mfp-vendor.example/UserManagement")
        {
            // Walks path one child at a time from root, each step in the given namespace, which is
            // wrapped in braces here, so callers pass the bare URI. A null root gives null; an
            // empty or null path returns root itself.
            if (root == null)
            {
                return null;
            }

            if (path == null || path.Length <= 0)
            {
                return root;
            }

            XElement current = root;

            try
            {
                foreach (string el in path)
                {
                    // If a step is missing, Element returns null and the next step's call throws
                    // NullReferenceException, which the catch maps to null; a missing last step
                    // returns null directly. Example: path AccountingProperty, Counters with no
                    // AccountingProperty gives null.
                    current = current.Element("{" + nameSpace + "}" + el);
                }
            }
            catch
            {
                current = null;
            }

            return current;
        }


        /// <summary>
        /// Imports all role maps from the XDocument and supplied IProject object.
        /// </summary>
        /// <param name="doc">a restored bridge server configuration document.</param>
        /// <param name="prj">the current project hosting this import.</param>
        /// <param name="progressHdlr">Ref to a progress handler</param>
        public void ImportRoleMaps(XDocument doc, IProject prj, ProgressReport progressHdlr = null)
        {
            // For each RoleSet it finds the named project role and merges its AttributeName and
            // AttributeValue conditions into a copy of the role's LDAP attribute map, then assigns
            // that copy back. It then moves the default flag to the role named by AnyOtherUser.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            double count = 0;

            //
            // maps e-Copy role names to Bridge Server Role Objects
            //
            IPagedEnumerable<KeyValuePair<string, IRole>> roles = prj.ResolveAll<IRole>();

            // RoleSet elements sit directly under the root in the role-map namespace; Elements
            // needs the braced form, while GetElement below takes the bare URI.
            IEnumerable<XElement> roleSets = doc.Root.Elements(RoleMapXmlNameSpace + "RoleSet");

            // total counts every RoleSet, and count below rises for each one that has a Role
            // child, whether or not that role resolves.
            int total = roleSets.Count();

            if (roleSets != null && roleSets.Count() > 0)
            {
                foreach (XElement e in roleSets)
                {
                    // role can be null if there is no such named e-Copy role
                    XElement role = GetElement(e, new string[] { "Role" }, RoleMapNameSpaceUri);

                    // The Role text is compared with ==, an ordinal case-sensitive match, unlike
                    // the case-insensitive lookups elsewhere; SingleOrDefault gives null when
                    // nothing matches, and the RoleSet is then counted with its conditions
                    // ignored.
                    if (role != null)
                    {
                        IRole r = roles.Where(s => s.Key == role.Value).Select(s => s.Value).SingleOrDefault();

                        //
                        // conditions
                        //
                        if (r != null)
                        {
                            IEnumerable<XElement> conditions = e.Elements(RoleMapXmlNameSpace + "Condition");

                            Dictionary<String, String> attMap = null;

                            // The map is copied so that edits stay out of the role's own
                            // dictionary until the assignment below; a null map starts the copy
                            // empty.
                            if (r.LdapAttributes != null)
                            {
                                attMap = new Dictionary<string, string>(r.LdapAttributes);
                            }
                            else
                            {
                                attMap = new Dictionary<string, string>();
                            }

                            // A RoleSet without Condition elements leaves the role's
                            // LdapAttributes untouched.
                            if (conditions != null && conditions.Count() > 0)
                            {
                                foreach (XElement condition in conditions)
                                {
                                    // Both AttributeName and AttributeValue must be present; a
                                    // condition missing either is skipped.
                                    XElement attName = GetElement(condition, new String[] { "AttributeName" }, RoleMapNameSpaceUri);
                                    XElement attVal = GetElement(condition, new string[] { "AttributeValue" }, RoleMapNameSpaceUri);

                                    //
                                    // add
                                    //
                                    if (attName != null && attVal != null)
                                    {
                                        // Existing keys are matched ignoring case, so "dept" in
                                        // the document finds an existing "Dept" key.
                                        IEnumerable<String> vv = attMap.Keys.Where(s => s.Equals(attName.Value, StringComparison.CurrentCultureIgnoreCase));
                                        if (vv.Count() == 0)
                                        {
                                            // A new name is added with the document's spelling and
                                            // value.
                                            attMap.Add(attName.Value, attVal.Value);
                                        }
                                        else if (prj.roleOverwrite && prj.roleOverwrite == true && attMap.ContainsKey(vv.Single()))
                                        {
                                            // An existing key is replaced only when roleOverwrite
                                            // is set, and it keeps its original spelling. Example:
                                            // "Dept"="Sales" and a condition "dept"="HR" give
                                            // "Dept"="HR" with overwrite on, and leave "Sales"
                                            // with it off.
                                            attMap[vv.Single()] = attVal.Value;
                                        }
                                    }
                                }

                                // Assigned only when the merged map has entries, so an empty
                                // result never replaces the role's map.
                                if (attMap.Count > 0)
                                {
                                    r.LdapAttributes = attMap;                                    
                                }
                            }
                        }
                        // Progress advances for every RoleSet with a Role child, resolved or not.
                        count++;
                        if (progressHdlr != null)
                        {
                            progressHdlr((int)(count / total * 100));
                        }
                    }
                }
            }


            // AnyOtherUser names the role used as the default; without the element the current
            // default is left alone.
            XElement defaultRole = doc.Root.Element(RoleMapXmlNameSpace + "AnyOtherUser");

            if (defaultRole != null)
            {
                // The old default is cleared before the new one is looked up, so a name that
                // matches no role leaves the project with no default role.
                IRole oldDefaultRole = roles.Where(s => s.Value.IsDefault == true).Select(s => s.Value).SingleOrDefault();

                if (oldDefaultRole != null)
                {
                    oldDefaultRole.IsDefault = false;
                }

                // This lookup ignores case, unlike the RoleSet lookup above.
                IRole newDefaultRole = roles.Where(s => s.Key.Equals(defaultRole.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value).SingleOrDefault();

                if (newDefaultRole != null)
                {
                    newDefaultRole.IsDefault = true;
                }
            }

            // Completion report after the default-role step.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }
        }


        #endregion

        #region Private members

        /// <summary>
        /// Braced form: concatenating a local name gives text that converts to an XName in this
        /// namespace. The AddCounterValues and AddEcoCounter defaults repeat the same text, which
        /// lets their Replace calls strip it from element names.
        /// </summary>
        private const string UserManagementNameSpace = "{http://www.mfp-vendor.example/UserManagement}";
        /// <summary>
        /// Bare URI, passed to GetElement, which adds the braces itself.
        /// </summary>
        private const string RoleMapNameSpaceUri = "http://www.mfp-vendor.example/2009/12/System/RoleMap/v1.2";
        /// <summary>
        /// Built from the bare URI, so the braced and bare role-map forms always agree.
        /// </summary>
        private const string RoleMapXmlNameSpace = "{" + RoleMapNameSpaceUri + "}";

        /// <summary>
        /// Backing fields for RBACNameSpace and RoleMapNameSpace; each holds the formatted value
        /// once a value is assigned.
        /// </summary>
        string _rbacNameSpace = "";
        string _roleNameSpace = "";
        #endregion
    }
}
