/*
 * Reads an XML user-management export and turns it into project roles, project groups, flat
 * per-user records and LDAP role mappings. ImportRoles and ImportGroups match each entry to an
 * existing project object by parsed ID and name. A match is updated; otherwise a new object is
 * created only while the running count is below maxCount. ImportGroups and ImportRoleMaps resolve
 * role names once, through prj.ResolveAll, before their loops, so roles must already be in the
 * project for those links to resolve. ImportUsers does not touch the project; it flattens each
 * user into a string dictionary, with the counter keys built by AddCounterValues and
 * AddEcoCounter. The GetElement and GetElementValue helpers turn missing or ambiguous nodes into
 * null or "" instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using System.Xml.Linq;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Besides the two formatted namespace strings, the class holds no state, so each import call
    /// works only from its arguments and the project it is given.
    /// </summary>
    class ImporterEBXV2 : IImporter
    {
        /// <summary>
        /// Both backing fields start empty and only ever receive the output of
        /// ImporterUtilities.FormatNameSpace, never the raw assigned text.
        /// </summary>
        private string _rbacNameSpace = "";
        private string _roleNameSpace = "";

        /// <summary>
        /// Reading the property back can return something other than the string that was assigned,
        /// because the setter stores the formatted form.
        /// </summary>
        public string RBACNameSpace
        {
            get
            {
                return _rbacNameSpace;
            }
            set
            {
                // The value is normalised here on every assignment, so readers of the property
                // always see FormatNameSpace output.
                _rbacNameSpace = ImporterUtilities.FormatNameSpace(value);
            }
        }

        // Get the namespace for RoleMap (ldap role mapping)
        public string RoleMapNameSpace
        {
            get
            {
                return _roleNameSpace;
            }
            set
            {
                // This uses the same normalisation as RBACNameSpace, kept in a separate field so
                // the two namespaces can differ.
                _roleNameSpace = ImporterUtilities.FormatNameSpace(value);
            }
        }

        /// <summary>
        /// Returns every role this call created or updated, in document order; roles that were
        /// skipped for missing data, the licence limit or an exception are left out of the list.
        /// </summary>
        public List<IRole> ImportRoles(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null)
        {
            // Only doc and prj are validated; maxCount is used as given, so a value of 0 or less
            // allows no new roles, although existing ones are still updated.
            if (doc == null || prj == null) throw new ArgumentNullException("The xml document or project object cannot be null.");
            List<IRole> roles = new List<IRole>();

            // This snapshot of stored roles is taken once and is used both for ID/name matching
            // and as the starting licence count.
            IPagedEnumerable<IRole> allRoles = prj.GetPaged<IRole>(64);     // Get all Roles already existing in the database
            // rolesCount is the licence counter: it starts at the number of stored roles and rises
            // by one for each role created here.
            int rolesCount = allRoles.Count();

            // The path RBACManager/Roles is walked under the document root; if any step is missing
            // the result is null, the loop is skipped and only the final 100% is reported.
            XElement rolesMainSet = GetElement(doc.Root, new string[] { "RBACManager", "Roles" },
                "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");

            if (rolesMainSet != null)
            {
                IEnumerable<XElement> roleSet = rolesMainSet.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Role");
                // This is the progress denominator and counts every Role element, including ones
                // skipped later, so intermediate percentages may never reach 100 before the final
                // call.
                int roleSetCount = roleSet.Count();
                // count is a double so that the division below yields a fraction; for example, 3
                // of 8 gives 0.375, which becomes 37 after scaling and truncation.
                double count = 0;

                foreach (XElement roleNode in roleSet)
                {
                    // The ID attribute is looked up without a namespace, while every element is
                    // looked up in the user-management namespace.
                    XAttribute roleId = roleNode.Attribute("ID");
                    XElement roleElement = roleNode.Element("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Information");
                    


                    if (roleElement != null)
                    {
                        XElement roleName = roleElement.Element("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Name");

                        // A Role that lacks its ID attribute or its Information/Name element is
                        // skipped silently and does not advance progress.
                        if (roleId != null && roleName != null)     // Make sure all the required info is there
                        {
                            // A match needs the same parsed ID (ToInt with -1 as its second
                            // argument) and exactly the same name, so an existing ID under a
                            // different name counts as no match.
                            IEnumerable<IRole> matchingRole = from s in allRoles 
                                                              where s.Id == (BusinessLayerUtilities.ToInt(roleId.Value,-1)) && s.Name == roleName.Value 
                                                              select s;
                            // role stays null unless exactly one stored role matches; zero matches
                            // or several matches both lead to the create-new path below.
                            IRole role = null;

                            // Already a role with this id/name. Import will just update the role (not add new role)
                            if (matchingRole.Count() == 1)
                                role = matchingRole.Single();

                            try
                            {
                                if (role == null)
                                {
                                    // Example: with maxCount 10 and 9 stored roles, the first new
                                    // role is created (9 < 10) and the count becomes 10; any later
                                    // new roles are skipped, but matching roles are still updated.
                                    if (rolesCount >= maxCount)         // Don't add any more Roles than there are licenses
                                        continue;

                                    // No Role with existing Name/ID, create a new one
                                    role = prj.AddRole();
                                    // The new role receives the parsed ID and the element's name
                                    // text, so a later import of the same document will match it.
                                    role.Id = BusinessLayerUtilities.ToInt(roleId.Value, -1);
                                    role.Name = roleName.Value;
                                }
                                else
                                {
                                    // Just an import over an old setting
                                    rolesCount--;
                                }
                            }
                            catch 
                            {
                                // Any exception thrown while creating or naming the role drops
                                // this entry: the variable is handed to prj.Remove and the loop
                                // moves on without counting or returning it.
                                prj.Remove(role);
                                role = null;
                                continue;
                            }


                            // Permission children are collected from every Permissions element
                            // under Information and flattened into one sequence.
                            IEnumerable<XElement> permissionNodes = roleElement.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Permissions");
                            IEnumerable<XElement> permissions = permissionNodes.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Permission");
                            // This assignment replaces the role's permissions instead of merging
                            // with them; text that ToPermission maps to Permission.None is
                            // dropped.
                            role.Permissions = permissions.Select(p => BusinessLayerUtilities.ToPermission(p.Value))
                                                          .Where(p => p != Permission.None)
                                                          .AsEnumerable<Permission>();
                            // For an updated role this increment cancels the earlier decrement, so
                            // only newly created roles raise the licence count.
                            rolesCount++;

                            count += 1;
                            // Created and updated roles both go into the result list.
                            roles.Add(role);

                            // Wait until the roles are stored before progress report
                            if (progressHdlr != null) progressHdlr((int)((count / roleSetCount) * 100));
                        }
                    }
                }
            }

            // 100% is always reported at the end, even when the document had no roles.
            if (progressHdlr != null) progressHdlr(100);            
            return roles;
        }

        /// <summary>
        /// This follows the same match, update or create flow as ImportRoles, but also links each
        /// group to roles already in the project, looked up by the text of its Role elements.
        /// </summary>
        public List<IGroup> ImportGroups(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null)
        {
            // Only doc and prj are checked; maxCount limits new groups the same way it limits new
            // roles.
            if (doc == null || prj == null) throw new ArgumentNullException("The xml document or project object cannot be null.");
            List<IGroup> groups = new List<IGroup>();

            // This snapshot of stored groups gives both the matching candidates and the starting
            // licence count.
            IPagedEnumerable<IGroup> allGroups = prj.GetPaged<IGroup>(64);     //Get all groups already existing in the database
            int groupsCount = allGroups.Count();

            // Get the root node that has the group of xml elements
            XElement groupsMainSet = GetElement(doc.Root, new string[] { "GroupManager", "Groups" },
                "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");

            // If GroupManager/Groups is missing, no group is processed and only the final 100% is
            // reported.
            if (groupsMainSet != null)
            {
                IEnumerable<XElement> groupSet = groupsMainSet.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Group");
                // The progress denominator includes groups that are skipped later.
                int groupsSetCount = groupSet.Count();
                double count = 0;
                // Roles are resolved once before the loop and keyed by string, so a group can only
                // link roles that are in the project at this point; import roles before groups.
                IPagedEnumerable<KeyValuePair<string, IRole>> existingRoles = prj.ResolveAll<IRole>();

                foreach (XElement groupNode in groupSet)
                {
                    XAttribute groupId = groupNode.Attribute("ID");
                    XElement groupElement = groupNode.Element("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Information");
                    
                    if (groupElement != null)
                    {
                        XElement groupName = groupElement.Element("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Name");
                        // A group lacking its ID attribute or its Information/Name element is
                        // skipped without progress.
                        if (groupId != null && groupName != null)     // Make sure all the required info is there
                        {
                            // Is there already a group with the same id and name?
                            IGroup group = null; 
                            // A match needs both the parsed ID and the exact name; a partial match
                            // creates a new group.
                            IEnumerable<IGroup> matchingGroup = from s in allGroups
                                                                where s.Id == (BusinessLayerUtilities.ToInt(groupId.Value,-1)) && s.Name == groupName.Value
                                                                select s;

                            // Already a group with this id/name. Import will just update the group (not add new group)
                            if (matchingGroup.Count() == 1)
                                group = matchingGroup.Single();                                
                                
                            try
                            {
                                // group is null when zero or several stored groups matched; only
                                // then are the licence limit and creation applied.
                                if (group == null)
                                {                                    
                                    // Don't add any more group than there are licenses
                                    if (groupsCount >= maxCount)
                                        continue;

                                    // No group with existing Name/ID, create a new one                                     
                                    group = prj.AddGroup();                                    
                                    // The stored ID and name come from the same values that were
                                    // used for matching, so a re-import updates this group.
                                    group.Id = BusinessLayerUtilities.ToInt(groupId.Value, -1);
                                    group.Name = groupName.Value;                                
                                }
                                else
                                    groupsCount--;
                            }
                            catch 
                            {
                                // An exception during creation drops the entry: the variable goes
                                // to prj.Remove and the group is neither counted nor returned.
                                prj.Remove(group);
                                group = null;
                                continue;
                            }                            
                                

                            // The list starts from the group's current roles, so an import only
                            // adds role links and never removes them.
                            List<IRole> groupRoles = new List<IRole>(group.Roles);      // Existing Roles
                            IEnumerable<XElement> permissionNodes = groupElement.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Roles");
                            // Role children are gathered from every Roles element under
                            // Information.
                            IEnumerable<XElement> roles = permissionNodes.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Role"); 

                            foreach (XElement role in roles)
                            {
                                // The Role text must equal a resolved role key exactly
                                // (case-sensitive ==), and the role is added only when exactly one
                                // key matches; unknown names are ignored.
                                IEnumerable<IRole> newRoles = existingRoles.Where(s => s.Key == role.Value).Select(s => s.Value);

                                if (newRoles.Count () == 1)
                                    groupRoles.Add(newRoles.Single ());
                            }

                            // Roles is assigned only when the list is non-empty, and Distinct
                            // drops an entry that appears twice, as with a role the group already
                            // had.
                            if (groupRoles.Count > 0)
                                group.Roles = groupRoles.Distinct();

                            // For an updated group this increment restores the earlier decrement,
                            // so only new groups raise the licence count.
                            groupsCount++;

                            count += 1;
                            // The returned list holds both new and updated groups.
                            groups.Add(group);

                            // Wait until the groups are stored before progress report
                            if (progressHdlr != null) progressHdlr((int)((count / groupsSetCount) * 100));

                        }
                    }
                }
            }
            
            // The final 100% is reported regardless of how many groups were handled.
            if (progressHdlr != null) progressHdlr(100);
            return groups;
        }

        /// <summary>
        /// Nothing is written to the project here; each user becomes a dictionary of display-style
        /// keys to raw strings, for the caller to apply.
        /// </summary>
        public List<Dictionary<string, string>> ImportUsers(XDocument doc, ProgressReport progressHdlr = null)
        {
            // Only the document is required; there is no project and no licence limit for users.
            if (doc == null) throw new ArgumentNullException("The xml document cannot be null.");

            List<Dictionary<string, string>> users = new List<Dictionary<string, string>>();

            // Users are looked up under UserManager/Users below the root element.
            XElement root = doc.Root;
            
            // Get the root node that has the user set of xml elements
            XElement usersMainSet = GetElement(root, new string[] { "UserManager", "Users" },
                "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");

            // There are no users so exit
            if (usersMainSet == null)
                return users;

            // User elements are taken only in the user-management namespace.
            IEnumerable<XElement> userSet = usersMainSet.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}User");
            
            // count advances only for users that have an Information element, but the denominator
            // below counts all User elements.
            double count = 0;

            foreach (XElement userNode in userSet)
            {

                // Dictionary.Add throws on a duplicate key, so every key built for one user,
                // including the counter keys, must be distinct.
                Dictionary<string, string> u = new Dictionary<string, string>();

                // SingleOrDefault returns null when the ID attribute is absent, and the UserId key
                // is then simply omitted.
                XAttribute userId = userNode.Attributes("ID").SingleOrDefault();

                if (userId != null)
                {
                    u.Add("UserId", userId.Value);            // Used for debugging purposes on import
                }

                // The user Information element has all the settings to get
                XElement userElement = userNode.Element("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}Information");
                // A user without an Information element is discarded entirely, including its
                // UserId entry, and never reaches the result list.
                if (userElement != null)
                {
                    // GetElementValue returns "" when an element is missing or repeated, so these
                    // keys are always present, possibly with empty values.
                    u.Add("UserName", (GetElementValue(userElement, "Name")));                  // User Name
                    u.Add("DomainName", (GetElementValue(userElement, "Domain")));              // Domain
                    u.Add("Password", (GetElementValue(userElement, "Passwd")));                // Password
                    u.Add("Panel Language", (GetElementValue(userElement, "CopierLanguage")));  // Panel Language
                    u.Add("UserKeyBoard", (GetElementValue(userElement, "UserKeyBoard")));      // User Keyboard
                    // Several Role children are joined with ";"; for example, roles A and B give
                    // "A;B", and none gives "".
                    u.Add("Role", GetElementValue(userElement, "Roles", "Role"));               // Role
                    u.Add("Group", GetElementValue(userElement, "Groups", "Group"));            // Group
                    // Number holds the DepartmentID values from Departments/Department, joined
                    // with ";"; if Departments is missing, GetElement returns null and the value
                    // is "".
                    u.Add("Number", GetElementValue( GetElement(userElement, new string[] {"Departments"}, "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"  ), "Department", "DepartmentID"));
                    
                    // accountingProperty may be null, in which case the lookups below return "".
                    XElement accountingProperty = GetElement(userElement, new string[] { "AccountingProperty" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");

                    // Only the exact text "0" becomes "Off"; any other text, including "" from a
                    // missing Quota element or attribute, becomes "On".
                    u.Add("Color Quota Setting", (GetElementValue(accountingProperty, "Quota", "fullColorQuotaEnabled") =="0" ? "Off" : "On"));       // Color Quota Setting
                    u.Add("Black Quota Setting", (GetElementValue(accountingProperty, "Quota", "blackQuotaEnabled") == "0" ? "Off" : "On"));         // Black Quota Setting
                    u.Add("Print Job Quota Setting", (GetElementValue(accountingProperty, "Quota", "printJobQuotaEnabled") == "0" ? "Off" : "On"));  // Print Job Quota Setting
                    // Job quantities are copied as raw text, not parsed as numbers.
                    u.Add("Job Quota", (GetElementValue(accountingProperty, "Quota", "jobRemainingQuantity"))); // Job Quota
                    u.Add("Default Job Quota", (GetElementValue(accountingProperty, "Quota", "jobDefaultQuantity")));       // Default Job Quota
                    u.Add("Job Quota Setting", (GetElementValue(accountingProperty, "Quota", "jobQuotaEnabled") == "0" ? "Off" : "On"));           // Job Quota Setting
                    // AuthenticationMethod is read directly from Information, not from
                    // AccountingProperty.
                    u.Add("Authentication Method", (GetElementValue(userElement, "AuthenticationMethod")));

                    // Each counter group is read three times. smallCount and largeCount each give
                    // a single entry. paperCount gives one entry per paperSize attribute.
                    AddCounterValues           // Full Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier Scan", "smallCount");
                    // With elementName largeCount the key becomes the prefix plus the local name
                    // with "Count" removed, giving "Full Color Copier Scan large".
                    AddCounterValues           // Full Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier Scan", "largeCount");
                    // paperCount elements produce one key for each paperSize attribute value, so
                    // the number of keys depends on the document.
                    AddCounterValues           // Full Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier Scan", "paperCount", "paperSize");
                    
                    // The XML name TwinMonoColor is exposed under the prefix "Twin Color".
                    AddCounterValues           // Twin Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier Scan", "smallCount");
                    AddCounterValues           //Twin Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier Scan", "largeCount");
                    AddCounterValues           //Twin Color Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier Scan", "paperCount", "paperSize");

                    // Each missing element in a path makes GetElement return null, and
                    // AddCounterValues then adds nothing for that prefix.
                    AddCounterValues     // Black Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier Scan", "smallCount");
                    AddCounterValues   //Black Copier Scan                        
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier Scan", "largeCount");
                    AddCounterValues     //Black Copier Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier Scan", "paperCount", "paperSize");
                    
                    // Network scan counters live under NetScanCounter instead of CopyCounter, with
                    // their own prefixes to keep the keys distinct.
                    AddCounterValues           // Full Color Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Network Scan", "smallCount");
                    AddCounterValues           // Full Color Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Network Scan", "largeCount");
                    AddCounterValues           // Full Color Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Network Scan", "paperCount", "paperSize");

                    AddCounterValues           // Black Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Network Scan", "smallCount");
                    AddCounterValues           // Black Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Network Scan", "largeCount");
                    AddCounterValues           // Black Network Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Network Scan", "paperCount", "paperSize");
                    
                    // Fax scan data under Scanner/FaxCounter is read only for the Black colour.
                    AddCounterValues       // Black Fax Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Scan", "smallCount");
                    AddCounterValues       // Black Fax Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Scan", "largeCount");
                    AddCounterValues       // Black Fax Scan
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Scan", "paperCount", "paperSize");

                    // Print counters sit under Printer/PrintCounter; besides small, large and
                    // paper counts, each colour also gets an EcoCount read.
                    AddCounterValues     // Full Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Printer", "smallCount");
                    AddCounterValues     // Full Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Printer", "largeCount");
                    AddCounterValues     // Full Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Printer", "paperCount", "paperSize");
                    // The EcoCount call ignores the element list and goes to AddEcoCounter, which
                    // can add up to sixteen keys (two modes by two sizes by four layouts).
                    AddCounterValues     // Eco Printer FullColorPrint
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Printer FullColorPrint", "EcoCount");

                    // Twin colour print counters use the same four reads as full colour, under a
                    // different prefix.
                    AddCounterValues     // Twin Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Printer", "smallCount");
                    AddCounterValues     // Twin Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Printer", "largeCount");
                    AddCounterValues     // Twin Color Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Printer", "paperCount", "paperSize");
                    AddCounterValues     // Eco Printer TwoColorPrint
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Printer TwoColorPrint", "EcoCount");

                    // Black print counters also use small, large, paper and eco reads.
                    AddCounterValues     // Black Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Printer", "smallCount");
                    AddCounterValues     // Black Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Printer", "largeCount");
                    AddCounterValues     // Black Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Printer", "paperCount", "paperSize");
                    AddCounterValues     // Eco Printer BlackPrint
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Printer BlackPrint", "EcoCount");

                    // Erasable print counters come from their own element and prefix.
                    AddCounterValues     // Erasable Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Printer", "smallCount");
                    AddCounterValues     // Erasable Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Printer", "largeCount");
                    AddCounterValues     // Erasable Printer
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Printer", "paperCount", "paperSize");
                    AddCounterValues     // Eco Printer Erasable
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Printer Erasable", "EcoCount");
                    
                    // Copier counters under Printer/CopyCounter differ from the scan counters
                    // under Scanner/CopyCounter only by their prefix text, which keeps the keys
                    // apart.
                    AddCounterValues     // Full Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier", "smallCount");
                    AddCounterValues     // Full Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier", "largeCount");
                    AddCounterValues     // Full Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Full Color Copier", "paperCount", "paperSize");
                    AddCounterValues     // Eco Copy FullColor
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Copy FullColor", "EcoCount");
                    // Twin colour copier counters use the same four reads under the "Twin Color
                    // Copier" prefix.
                    AddCounterValues     // Twin Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier", "smallCount");
                    AddCounterValues     // Twin Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier", "largeCount");
                    AddCounterValues     // Twin Color Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Twin Color Copier", "paperCount", "paperSize");
                    AddCounterValues     // Eco Copy TwoColor
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Copy TwoColor", "EcoCount");
                    // Black copier counters follow the same pattern.
                    AddCounterValues     // Black Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier", "smallCount");
                    AddCounterValues     // Black Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier", "largeCount");
                    AddCounterValues     // Black Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Copier", "paperCount", "paperSize");
                    AddCounterValues     // Eco Copy Black
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Copy Black", "EcoCount");
                    // Erasable copier counters follow the same pattern.
                    AddCounterValues     // Erasable Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Copier", "smallCount");
                    AddCounterValues     // Erasable Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Copier", "largeCount");
                    AddCounterValues     // Erasable Copier
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Copier", "paperCount", "paperSize");
                    AddCounterValues     // Eco Copy Erasable
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Copy Erasable", "EcoCount");
                    
                    // Fax print counters come from Printer/FaxCounter, first for Black.
                    AddCounterValues      // Black Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Print", "smallCount");
                    AddCounterValues      // Black Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Print", "largeCount");
                    AddCounterValues      // Black Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Print", "paperCount", "paperSize");
                    AddCounterValues      // Eco Fax
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Fax", "EcoCount");

                    // The erasable fax counters use their own prefixes, including a separate eco
                    // prefix.
                    AddCounterValues      // Erasable Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Fax Print", "smallCount");
                    AddCounterValues      // Erasable Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Fax Print", "largeCount");
                    AddCounterValues      // Erasable Fax Print
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable Fax Print", "paperCount", "paperSize");
                    AddCounterValues      // Eco Fax Erasable
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Eco Fax Erasable", "EcoCount");

                    // List counters have no EcoCount read.
                    AddCounterValues     // Black List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black List", "smallCount");
                    AddCounterValues     // Black List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black List", "largeCount");
                    AddCounterValues     // Black List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" },
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black List", "paperCount", "paperSize");
                    AddCounterValues     // Erasable List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable List", "smallCount");
                    AddCounterValues     // Erasable List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable List", "largeCount");
                    AddCounterValues     // Erasable List
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Erasable List", "paperCount", "paperSize");

                    // Facsimile paths are one step shorter, with no colour level, so the counter
                    // elements sit directly under Transmission or Reception.
                    AddCounterValues      // Black Fax Transmission
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Transmission", "smallCount");
                    AddCounterValues      // Black Fax Transmission
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Transmission", "largeCount");
                    AddCounterValues      // Black Fax Transmission
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Transmission", "paperCount", "paperSize");
                    AddCounterValues      // Black Fax Reception
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Reception", "smallCount");
                    AddCounterValues      // Black Fax Reception
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Reception", "largeCount");
                    AddCounterValues      // Black Fax Reception
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "Reception" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "Black Fax Reception", "paperCount", "paperSize");
                    // OCRCounter values are stored under the prefix "TotalCount", which keys such
                    // as "TotalCount small" will carry.
                    AddCounterValues      // TotalCount
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "OCRCounter" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "TotalCount", "smallCount");
                    AddCounterValues      // TotalCount
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "OCRCounter" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "TotalCount", "largeCount");
                    AddCounterValues      // TotalCount
                        (u, GetElement(userElement, new string[] { "AccountingProperty", "Counters", "Facsimile", "OCRCounter" }, 
                        "http://www.dalmevo.co.jp/e-STUDIO/UserManagement"), "TotalCount", "paperCount", "paperSize");

                    // A user is added only after all its keys are filled in, so a partly built
                    // dictionary is never returned.
                    users.Add(u);
                    
                    // Wait until the user are stored before progress report
                    count += 1;
                    // userSet.Count() enumerates the user elements again on every call.
                    if (progressHdlr != null) progressHdlr((int)((count / userSet.Count()) * 100));

                }    
            }

            // 100% is reported at the end even when the users container was found but was empty.
            if (progressHdlr != null) progressHdlr(100);
            return users;
        }

        /// <summary>
        /// Extracts the value between the quotes from the element
        /// </summary>
        /// <param name="user">The root element</param>
        /// <param name="elementName">The element to find</param>
        /// <returns>Returns the value of the element, ie."<name>myname" returns "myname"</returns>
        protected string GetElementValue(XElement user, String elementName, String subElement=null )
        {
            // ret stays "" for a null root, an empty name, a missing element, or several matches
            // without a subElement.
            string ret = "";

            // Null input is allowed so that callers can pass a GetElement result straight in.
            if (user == null || string.IsNullOrEmpty (elementName )) return ret ;
            
            try
            {
                // Names are always looked up in the user-management namespace, whatever namespace
                // the root uses.
                IEnumerable<XElement> temp = user.Elements("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}" + elementName);

                if (temp != null)
                {
                    // With a subElement, the values of every matching grandchild are joined with
                    // ";" and no separator comes first; without one, Single throws on zero or
                    // several matches, and the empty catch turns that into "".
                    if (!string.IsNullOrEmpty(subElement))
                    {
                        foreach (XElement element in temp.Elements ("{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}" + subElement ))
                        {
                            if (ret.Length > 0)
                                ret = ret + ";" + element.Value;
                            else
                                ret += element.Value;
                        }
                    }
                    else
                        ret = temp.Single().Value;
                }
            }
            catch { }
            
            // An exception leaves ret at whatever it held when the exception was thrown.
            return ret;            
        }

        /// <summary>
        /// Add a list of counter values to the dictionary
        /// </summary>
        /// <param name="u">The dictionary to add to</param>
        /// <param name="color">The root element</param>
        /// <param name="prefix">The prefix for the counter type (ie. Full Color Copier)</param>
        /// <param name="elementName">The name of the element to add</param>
        /// <param name="attributeName">If the list has two items with different attributes, specify the attribute name to use</param>
        protected int AddCounterValues(Dictionary<string, string> u, XElement color, string prefix, 
            string elementName, string attributeName = null, 
            String nameSpace = "{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}")
        {
            // values is built first and copied into the dictionary at the end, so any duplicate
            // pairs can be removed before Add.
            List<Tuple<string, string>> values = new List<Tuple<string, string>>();          // Hold a list of current values
            // For null inputs it returns 0 instead of the dictionary size, and nothing is added.
            if (u == null || color == null || string.IsNullOrEmpty(elementName)) return 0;
            
            // ECO counters are handled differently
            if (elementName == "EcoCount")
            {
                // Each element has the same counters
                AddEcoCounter(values, color, "Single", "Small", prefix );
                // Each of the four Single/Duplex and Small/Large branches is read independently,
                // so a missing branch only drops its own keys.
                AddEcoCounter(values, color, "Single", "Large", prefix);
                AddEcoCounter(values, color, "Duplex", "Small", prefix);
                AddEcoCounter(values, color, "Duplex", "Large", prefix);
            }
            else
            {
                // Candidates are the direct children of the colour node that have this exact name
                // in the given namespace.
                IEnumerable<XElement> temp = color.Elements( nameSpace + elementName );

                // Only one item doesn't have to check the paper type
                if (temp.Count() == 1 && attributeName == null)
                {
                    // The key strips the braced namespace and then "Count" from the element name;
                    // for example, smallCount under prefix "Black Copier" gives "Black Copier
                    // small" with the element's text as the value.
                    values.Add(new Tuple<string, string>(prefix + " " + 
                        temp.Single().Name.ToString().Replace(nameSpace, "").Replace("Count", ""),
                        (temp.Single().Value ?? "0")));
                }
                // We need to list all the paper sizes
                else if (temp.Count() >= 1 && !string.IsNullOrEmpty(attributeName))
                {
                    // When attributeName is given, every matching element is listed; when it is
                    // not and more than one element matches, neither branch runs and nothing is
                    // added.
                    foreach (XElement element in temp)
                    {
                        // An element without the attribute is skipped, since there would be no
                        // text to distinguish its key.
                        XAttribute attr = element.Attribute(attributeName);
                        if (attr != null)
                            values.Add(new Tuple<string, string>(prefix + " " +
                                attr.Value.Replace("Inch", ""),
                                (element.Value ?? "0")));
                    }
                }
            }
            // Add items to the dictionary
            foreach (Tuple<string, string> value in values.Distinct())
            {
                // Distinct removes only pairs with identical key and value, so the same key with
                // two different values still reaches Add twice.
                u.Add(value.Item1, value.Item2);
            }
                                                        
            // The total dictionary size is returned, not the number of keys added by this call.
            return u.Count;
        }

        /// <summary>
        /// Handle the eco values as they are named diffrently
        /// </summary>        
        /// <param name="eco">The root node</param>
        /// <param name="ecoType">The type of the print (Single, Duplex)</param>
        /// <param name="size">The size of the paper (Small, Large)</param>
        /// <param name="prefix">The scan/print type (Eco Full Color Printer)</param>
        protected void AddEcoCounter(List<Tuple<string, string>> values, 
            XElement eco, string ecoType, string size, string prefix, 
            String nameSpace = "{http://www.dalmevo.co.jp/e-STUDIO/UserManagement}")
        {
            // A null colour node is tolerated so that missing counter groups just add nothing.
            if (values == null || eco == null) return;
                        
            // The lookup descends EcoCount, then the mode, then the size, and any missing step
            // yields null.
            XElement cntNode = GetElement(eco, new string[] { "EcoCount", ecoType,size},
                "http://www.dalmevo.co.jp/e-STUDIO/UserManagement");
            
            if (cntNode != null)
            {
                // The key joins the prefix, a space, the mode, EcoTranslate of the local name with
                // no space before it, a space and the size; for example, prefix P, mode Single and
                // size Small give "P Single" + EcoTranslate("OneIn1") + " Small".
                XElement oneInOne = cntNode.Element(nameSpace + "OneIn1");
                if (oneInOne != null)
                    values.Add(new Tuple<string,string> ( prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate (oneInOne.Name.ToString().Replace(nameSpace, "")) + " " + size, oneInOne.Value));

                // The same variable is reused for each layout element, and each one is added only
                // when present.
                oneInOne = cntNode.Element(nameSpace + "TwoIn1");
                if (oneInOne != null)
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate (oneInOne.Name.ToString().Replace(nameSpace, "")) + " " + size, oneInOne.Value));

                // FourIn1 produces its key in the same way as OneIn1 and TwoIn1.
                oneInOne = cntNode.Element(nameSpace + "FourIn1");
                if (oneInOne != null)
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate (oneInOne.Name.ToString().Replace(nameSpace, "")) + " " + size, oneInOne.Value));

                // NIn1 is the last of the four layout elements read for this mode and size.
                oneInOne = cntNode.Element(nameSpace + "NIn1");
                if (oneInOne != null)
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate (oneInOne.Name.ToString().Replace(nameSpace, "")) + " " + size, oneInOne.Value));
                                
            }
        }        
        
        /// <summary>
        /// Helper method to traverse XML file
        /// </summary>
        /// <param name="root">The root of the document or root node to start searching for other nodes</param>
        /// <param name="path">Array of elements to hit a target node</param>
        /// <param name="nameSpace">The namespace at the root level (will be put before the names in the path unless given)</param>
        /// <returns>The final node in path is returned</returns>
        protected XElement GetElement(XElement root, string[] path, string nameSpace 
            = "http://www.dalmevo.co.jp/e-STUDIO/UserManagement" )
        {
            // A null start node gives null, so chained lookups can pass a failed result straight
            // in.
            if (root == null) return null;
            // An empty or null path returns the start node itself.
            if (path == null || path.Length <= 0 ) return root;

            // Path names are wrapped in braces with the namespace passed here, while other helpers
            // take the namespace already braced.
            XElement ret = root;

            try
            {
                // If a middle step is missing, Element returns null and the next step throws,
                // which the catch turns into null; a missing last step returns null directly.
                foreach (string p in path)
                    ret = ret.Element("{" +nameSpace + "}" + p);                    
            }
            catch
            {
                // Any failure during the walk is reported as null instead of thrown.
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// This merges LDAP attribute conditions into roles that already exist and can move the
        /// default role; no role is created here.
        /// </summary>
        public void ImportRoleMaps(XDocument doc, IProject prj, ProgressReport progressHdlr = null)
        {
            // count advances only for role sets whose Role element exists, and the denominator
            // counts all role sets.
            double count = 0;
            // Both arguments are required; the role-map elements use their own versioned
            // namespace, not the user-management one.
            if (doc == null || prj == null) throw new ArgumentNullException("The xml document or project object cannot be null.");

            // Roles are keyed by string, and every lookup below matches the Role text against
            // these keys.
            IPagedEnumerable<KeyValuePair<string, IRole>> roles = prj.ResolveAll<IRole>();     // Get all Roles already existing in the database
            // RoleSet elements are read directly under the root, with no container element in
            // between.
            IEnumerable<XElement> roleSets = doc.Root.Elements("{http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2}RoleSet");

            int roleSetCount = roleSets.Count();

            // roleSets is never null here; the count check alone skips the loop for a document
            // with no role sets.
            if (roleSets != null && roleSets.Count() > 0)
            {
                foreach (XElement roleSet in roleSets)
                {
                    // A RoleSet without a Role child is skipped entirely, with no progress update.
                    XElement role = GetElement(roleSet, new string[] { "Role" }, "http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2");

                    if (role != null)
                    {
                        // The match is exact and case-sensitive, unlike the default-role lookup
                        // below; an unknown name yields null and the conditions are ignored.
                        IRole matchRole = roles.Where(s => s.Key == role.Value).Select(s => s.Value).SingleOrDefault();
                        
                        if (matchRole != null)      // No retriction on how to current save role mappings
                        {
                            // Only direct Condition children of the RoleSet are read.
                            IEnumerable<XElement> conditions = roleSet.Elements("{http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2}Condition");
                            
                            // The copy means the role's attributes change only through the
                            // assignment below, never by editing its current dictionary in place.
                            Dictionary<string, string> attrs = null;
                            
                            // Add to the current roles if any
                            if (matchRole.LdapAttributes != null)
                                attrs = new Dictionary<string, string>(matchRole.LdapAttributes);
                            else
                                attrs = new Dictionary<string, string>();
                            
                            // A role set with no conditions leaves the role's attributes
                            // untouched.
                            if (conditions != null && conditions.Count() > 0)
                            {
                                foreach (XElement condition in conditions)
                                {
                                    XElement attrName = GetElement(condition, new string[] { "AttributeName" },
                                        "http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2");
                                    XElement attrValue = GetElement(condition, new string[] { "AttributeValue" },
                                        "http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2");

                                    // A condition lacking either its name or its value element is
                                    // ignored.
                                    if (attrName != null && attrValue != null)
                                    {
                                        // Skip a duplicate attribute name
                                        if (!attrs.Keys.Contains(attrName.Value))
                                            attrs.Add(attrName.Value, attrValue.Value);
                                    }
                                }

                                // Add the attributes to the role
                                if (attrs.Count > 0)
                                    matchRole.LdapAttributes = attrs;
                            }
                        }

                        // A role set counts toward progress whether or not its role was found.
                        count +=1;

                        // Update progress if requested
                        if (progressHdlr != null) progressHdlr((int)((count / roleSetCount) * 100));
                    }
                }
            }

            // AnyOtherUser names the role that becomes the default; if it is absent, the current
            // default is left as it is.
            XElement defaultRole = doc.Root.Element("{http://www.dalmevo.co.jp/e-STUDIO/2009/12/System/RoleMap/v1.2}AnyOtherUser");

            if (defaultRole != null)
            {
                // Set an existing default role to false since we are moving to a new default
                IRole matchingRole = roles.Where(s => s.Value.IsDefault).Select(s => s.Value).SingleOrDefault();

                if (matchingRole != null)
                    matchingRole.IsDefault = false;

                // Get the new deafult role and set it to true
                matchingRole = roles.Where(s => s.Key.Equals(defaultRole.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value).SingleOrDefault();

                if (matchingRole != null)
                    matchingRole.IsDefault = true;
            }

            // The final 100% is reported after the default-role step, whether or not any role set
            // was processed.
            if (progressHdlr != null) progressHdlr(100);
                        
        }
    }
}
