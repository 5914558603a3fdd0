/*
 * Reads roles, groups, user accounts and role maps out of XML documents and merges them into a
 * project or into plain string dictionaries. Each import method uses GetElement to find its
 * container under the document root, walks the direct child elements, matches each one against
 * objects already in the project, and reports progress as a percentage through the optional
 * callback. ImportGroups and ImportRoleMaps look roles up in the project as it stands when they
 * are called, so roles have to be imported beforehand for groups and role maps to link to them.
 * ImportUsers flattens each user into a dictionary keyed by display labels, with GetElementValue,
 * AddCounterValues and AddEcoCounter building the values and counter keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.Data;
using System.Xml.Linq;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Importer for one XML layout. Apart from the two namespace properties it keeps no state
    /// between calls, so each import method depends only on its arguments and the project.
    /// </summary>
    internal class ImporterEBXV1 : Interfaces.IImporter
    {
        private string _rbacNameSpace = "";
        /// <summary>
        /// The setter passes the value through ImporterUtilities.FormatNameSpace, so the getter
        /// returns the formatted form rather than the raw string that was assigned.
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

        private string _roleNameSpace = "";
        /// <summary>
        /// Like RBACNameSpace, this stores the value only after ImporterUtilities.FormatNameSpace
        /// has formatted it.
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
        ///<summary>Read in roles from XML.</summary>
        ///<param name="doc">XML document that provides a list of roles.</param>
        ///<param name="prj">The project to add the roles to.</param>
        ///<param name="maxCount">The maximum number of role we are allowed to create in this XML.</param>
        ///<param name="progressHdlr">A call back that will tell the caller how far along we are.</param>
        ///<returns>List of roles as objects.</returns>
        ///<exception cref="ArgumentNullException">Either doc or the project doesn't exist.</exception>
        ///<exception cref="ArgumentException">The XML has an issue.</exception>
        public List<IRole> ImportRoles(XDocument doc, IProject prj, int maxCount, Data.ProgressReport progressHdlr = null)
        {
            // Both arguments are required because the roles are matched against the project and
            // added to it.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            List<IRole> result = new List<IRole>();

            // These are the roles already in the project. They are used for matching, and their
            // count is the starting total checked against maxCount.
            var curRoles = prj.GetPaged<IRole>(64);
            int totalCount = curRoles.Count();
            
            // Both steps must exist as children of the root. If either is missing, roles is null,
            // nothing is imported, and the callback still receives 100.
            XElement roles = GetElement(doc.Root, new string[] { "RBACManager", "Roles" });
            if (roles != null)
            {
                XNamespace nameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE;

                // Only direct Role children in the user-management namespace are read. Other
                // elements and nested Role elements are ignored.
                var listItems = roles.Elements(nameSpace + "Role");
                int totalElements = listItems.Count();
                // The counter is a double so that i / totalElements is a real division. For
                // example, 3 of 4 elements gives 0.75, and the callback gets 75.
                double i = 0;
                foreach (XElement element in listItems)
                {
                    // The ID attribute is looked up without a namespace, while the child elements
                    // use the user-management namespace.
                    XAttribute roleId = element.Attribute("ID");
                    XElement roleInformation = element.Element(nameSpace + "Information");
                    if (roleInformation != null)
                    {
                        XElement roleName = roleInformation.Element(nameSpace + "Name");
                        // An element missing either the ID attribute or the Name element is
                        // skipped without a progress update.
                        if (roleId != null && roleName != null)
                        {
                            //check for existing role.
                            IEnumerable<IRole> mapRole = curRoles.Where(s => s.Id == roleId.Value.ToInt(-1) && s.Name == roleName.Value);
                            IRole role = null;
                            if (mapRole.Count() == 1)
                                role = mapRole.Single();

                            try
                            {
                                if (role == null)
                                {
                                    // The limit applies only to new roles. For example, with
                                    // maxCount 10 and 10 roles already present, every unmatched
                                    // element is skipped, but matched roles still get their
                                    // permissions merged.
                                    if (totalCount >= maxCount)
                                    {
                                        // A skipped element is not counted in i, so progress can
                                        // stay below 100 until the final call after the loop.
                                        continue;//exceeded amount of roles project can have so only import the ones we had already imported.
                                    }
                                    // The new role is added to the project before its ID and name
                                    // are set. If either assignment throws, the catch below
                                    // removes the role again.
                                    role = prj.AddRole();
                                    role.Id = roleId.Value.ToInt(-1);
                                    role.Name = roleName.Value;
                                }
                                else
                                    totalCount--;
                            }
                            catch
                            {//role we tried to make couldn't be set up, so remove it and skip it.
                                // The failed element is dropped without being counted, without a
                                // progress update, and without being added to the result.
                                prj.Remove(role);
                                role = null;
                                continue;
                            }

                            // Permissions are read from Information/Permissions/Permission.
                            // Permissions elements that are missing or empty simply yield nothing.
                            var roleInfo = roleInformation.Elements(nameSpace + "Permissions").Elements(nameSpace + "Permission");

                            // The list starts with the role's current permissions, so the imported
                            // ones are appended and do not replace them. Entries are concatenated
                            // as they are, with no duplicate check.
                            List<Data.Permission> perms = new List<Data.Permission>(role.Permissions);

                            Data.Permission p;
                            foreach (XElement permission in roleInfo)
                            {
                                p = permission.Value.ToPermission();
                                // Permission text that maps to None is left out.
                                if (p != Data.Permission.None)//skip it.
                                    perms.Add(p);
                            }

                            //save list back.
                            if (perms.Count > 0)
                                role.Permissions = perms;

                            // For a new role this adds one toward maxCount. For a reused role it
                            // cancels the decrement made earlier, so reused roles leave the total
                            // unchanged.
                            totalCount++;
                            i++;
                            result.Add(role);

                            if (progressHdlr != null)
                            {
                                // Example: with 8 Role elements, the third successful import
                                // reports (3 / 8) * 100 = 37.5, which is truncated to 37.
                                progressHdlr((int)((i / totalElements) * 100));
                            }
                        }
                    }
                }
            }

            // The callback always gets 100 here, even when nothing was imported or some elements
            // were skipped.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }

            return result;
        }

        ///<summary>Read in groups from XML.</summary>
        ///<param name="doc">XML document that provides a list of groups.</param>
        ///<param name="prj">The project to add the groups to.</param>
        ///<param name="maxCount">The maximum number of groups we are allowed to create in this XML.</param>
        ///<param name="progressHdlr">A call back that will tell the caller how far along we are.</param>
        ///<returns>List of groups as objects.</returns>
        ///<exception cref="ArgumentNullException">Either doc or the project doesn't exist.</exception>
        ///<exception cref="ArgumentException">The XML has an issue.</exception>
        public List<IGroup> ImportGroups(XDocument doc, IProject prj, int maxCount, Data.ProgressReport progressHdlr = null)
        {
            // Both arguments are required because the groups are matched against the project and
            // added to it.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            List<IGroup> result = new List<IGroup>();

            // These are the groups already in the project. They are used for ID-and-name matching,
            // and their count is the starting total checked against maxCount.
            var curGroups = prj.GetPaged<IGroup>(64);
            int totalCount = curGroups.Count();

                // The path is GroupManager/Groups under the root. If it is missing, no groups are
                // imported, but the callback still receives 100.
                XElement groups = GetElement(doc.Root, new string[] { "GroupManager", "Groups" });
            if (groups != null)
            {
                XNamespace nameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE;
                var listItems = groups.Elements(nameSpace + "Group");
                int totalElements = listItems.Count();
                double i = 0;

                // The project's roles are resolved once, before the loop, as key/value pairs. Each
                // Role name in the XML is matched against these keys, so only roles already in the
                // project can be linked.
                var curRoles = prj.ResolveAll<IRole>("%", false, 64);

                foreach (XElement element in listItems)
                {
                    XAttribute groupId = element.Attribute("ID");
                    XElement groupInformation = element.Element(nameSpace + "Information");
                    if (groupInformation != null)
                    {
                        XElement groupName = groupInformation.Element(nameSpace + "Name");
                        if (groupId != null && groupName != null)
                        {
                            //check for existing group.
                            IGroup group = null;
                            // As with roles, a group is reused only when exactly one existing
                            // group matches both the parsed ID (falling back to -1) and the name.
                            IEnumerable<IGroup> mapGroup = curGroups.Where(s => s.Id == groupId.Value.ToInt(-1) && s.Name == groupName.Value);
                            if (mapGroup.Count() == 1)
                                group = mapGroup.Single();

                            try
                            {
                                if (group == null)
                                {
                                    // The limit applies only to groups that would be newly
                                    // created. Existing matches are still processed after the
                                    // limit is reached.
                                    if (totalCount >= maxCount)
                                    {
                                        continue;//exceeded amount of groups project can have so only import the ones we had already imported.
                                    }
                                    // The group is added before its ID and name are set, so a
                                    // failure in those assignments leads to its removal in the
                                    // catch below.
                                    group = prj.AddGroup();
                                    group.Id = groupId.Value.ToInt(-1);
                                    group.Name = groupName.Value;
                                }
                                else
                                    totalCount--;
                            }
                            catch
                            {//group we tried to make couldn't be set up, so remove it and skip it.
                                // The failed element is skipped entirely: it is not counted, not
                                // reported in progress, and not added to the result.
                                prj.Remove(group);
                                group = null;
                                continue;
                            }

                            // Role references are read from Information/Roles/Role, and the
                            // element text is the role key.
                            var groupRoles = groupInformation.Elements(nameSpace + "Roles").Elements(nameSpace + "Role");

                            // The list starts with the group's current roles, so imported roles
                            // are added to them rather than replacing them.
                            List<IRole> roles = new List<IRole>(group.Roles);

                            //iterate roles in this group.
                            foreach (XElement role in groupRoles)
                            {
                                // The key comparison is exact and case-sensitive. A name that
                                // matches no key is dropped silently.
                                IEnumerable<IRole> groupRole = curRoles.Where(s => s.Key == role.Value).Select(s => s.Value);
                                if (groupRole.Count() == 1)
                                    roles.Add(groupRole.Single());
                            }

                            //save object.
                            if (roles.Count > 0)
                                group.Roles = roles.Distinct();//make sure we don't have any duplicates.

                            // As in ImportRoles, this cancels the decrement for reused groups and
                            // counts new ones toward maxCount.
                            totalCount++;
                            i++;
                            result.Add(group);

                            if (progressHdlr != null)
                            {
                                // Progress counts only the groups that were handled. Skipped
                                // elements add nothing until the final 100.
                                progressHdlr((int)((i / totalElements) * 100));
                            }
                        }
                    }
                }
            }

            if (progressHdlr != null)
            {
                progressHdlr(100);
            }

            return result;
        }

        ///<summary>Read in user accounts from XML.</summary>
        ///<param name="doc">XML document that provides a list of user accounts.</param>
        ///<param name="progressHdlr">A call back that will tell the caller how far along we are.</param>
        ///<returns>List of user accounts as a dictionary where the key is the key name.</returns>
        ///<exception cref="ArgumentNullException">Either doc or the project doesn't exist.</exception>
        ///<exception cref="ArgumentException">The XML has an issue.</exception>
        public List<Dictionary<string,string>> ImportUsers(XDocument doc, Data.ProgressReport progressHdlr = null)
        {
            // No project is involved here. Users are returned as dictionaries and not added
            // anywhere.
            if (doc == null)
            {
                throw new ArgumentNullException("The xml document cannot be null.");
            }

            List<Dictionary<string, string>> result = new List<Dictionary<string,string>>();

            // If UserManager/Users is missing, the method returns at once with an empty list, and
            // the callback is never called, not even with 100.
            XElement users = GetElement(doc.Root, new string[] { "UserManager", "Users" });
            if (users == null)
                return result;

            XNamespace nameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE;

            // Only direct User children in the user-management namespace become entries in the
            // result.
            var listItems = users.Elements(nameSpace + "User");

            int totalElements = listItems.Count();
            double i = 0;

            foreach (XElement element in listItems)
            {
                // A new dictionary is made for each user. Its keys are display labels, and every
                // value is a string.
                Dictionary<string, string> userDict = new Dictionary<string, string>();

                // If the ID attribute is absent, the UserId key is left out rather than set to an
                // empty value.
                XAttribute userId = element.Attributes("ID").SingleOrDefault();
                if (userId != null)
                    userDict.Add("UserId", userId.Value);

                // Without an Information element, the user's dictionary holds at most UserId, and
                // it is still added to the result.
                XElement userInformation = element.Element(nameSpace + "Information");
                if (userInformation != null)
                {
                    // GetElementValue returns an empty string for missing or ambiguous elements,
                    // so these keys are always present, even when their value is empty.
                    userDict.Add("UserName", GetElementValue(userInformation, "Name"));
                    userDict.Add("DomainName", GetElementValue(userInformation, "Domain"));
                    userDict.Add("Password", GetElementValue(userInformation, "Passwd"));
                    userDict.Add("Panel Language", GetElementValue(userInformation, "CopierLanguage"));
                    userDict.Add("UserKeyBoard", GetElementValue(userInformation, "UserKeyBoard"));
                    // If a user has several roles, or several groups on the next line, their names
                    // are joined with semicolons into one string.
                    userDict.Add("Role", GetElementValue(userInformation, "Roles", "Role"));
                    userDict.Add("Group", GetElementValue(userInformation, "Groups", "Group"));

                    // dept may be null. In that case GetElementValue returns an empty string for
                    // Number.
                    var dept = GetElement(userInformation, new string[] { "Departments" });
                    // Every Departments/Department/DepartmentID value is collected, joined with
                    // semicolons when there is more than one.
                    userDict.Add("Number", GetElementValue(dept, "Department", "DepartmentID"));

                    var accountInfo = GetElement(userInformation, new string[] { "AccountingProperty" });

                    // Only the exact text "0" maps to Off. Any other value, including an empty
                    // string from a missing element, maps to On.
                    userDict.Add("Color Quota Setting", GetElementValue(accountInfo, "Quota", "fullColorQuotaEnabled") == "0" ? "Off" : "On");
                    userDict.Add("Black Quota Setting", GetElementValue(accountInfo, "Quota", "blackQuotaEnabled") == "0" ? "Off" : "On");
                    userDict.Add("Print Job Quota Setting", GetElementValue(accountInfo, "Quota", "printJobQuotaEnabled") == "0" ? "Off" : "On");
                    userDict.Add("Default Color Quota", GetElementValue(accountInfo, "Quota", "fullColorDefaultQuantity"));
                    userDict.Add("Default Black Quota", GetElementValue(accountInfo, "Quota", "blackDefaultQuantity"));
                    userDict.Add("Default Print Job Quota", GetElementValue(accountInfo, "Quota", "printJobDefaultQuantity"));
                    userDict.Add("Color Quota", GetElementValue(accountInfo, "Quota", "fullColorRemainingQuantity"));
                    userDict.Add("Black Quota", GetElementValue(accountInfo, "Quota", "blackRemainingQuantity"));
                    userDict.Add("Print Job Quota", GetElementValue(accountInfo, "Quota", "printJobRemainingQuantity"));
                    userDict.Add("Authentication Method", GetElementValue(userInformation, "AuthenticationMethod"));

                    //Copier Scan Counters
                    var color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor" });

                    // Each call adds keys built from the prefix and the counter element name. A
                    // missing counter group (color is null) adds nothing.
                    AddCounterValues(userDict, color, "Full Color Copier Scan", "smallCount");
                    AddCounterValues(userDict, color, "Full Color Copier Scan", "largeCount");
                    // Each paperCount element gets its own key, made from the prefix and its
                    // paperSize attribute.
                    AddCounterValues(userDict, color, "Full Color Copier Scan", "paperCount", "paperSize");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor" });

                    AddCounterValues(userDict, color, "Twin Color Copier Scan", "smallCount");
                    AddCounterValues(userDict, color, "Twin Color Copier Scan", "largeCount");
                    AddCounterValues(userDict, color, "Twin Color Copier Scan", "paperCount", "paperSize");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black" });

                    AddCounterValues(userDict, color, "Black Copier Scan", "smallCount");
                    AddCounterValues(userDict, color, "Black Copier Scan", "largeCount");
                    AddCounterValues(userDict, color, "Black Copier Scan", "paperCount", "paperSize");

                    //Network Scan Counters
                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor" });

                    AddCounterValues(userDict, color, "Full Color Network Scan", "smallCount");
                    AddCounterValues(userDict, color, "Full Color Network Scan", "largeCount");
                    AddCounterValues(userDict, color, "Full Color Network Scan", "paperCount", "paperSize");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black" });

                    AddCounterValues(userDict, color, "Black Network Scan", "smallCount");
                    AddCounterValues(userDict, color, "Black Network Scan", "largeCount");
                    AddCounterValues(userDict, color, "Black Network Scan", "paperCount", "paperSize");

                    //Fax Scan Counters
                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black" });

                    AddCounterValues(userDict, color, "Black Fax Scan", "smallCount");
                    AddCounterValues(userDict, color, "Black Fax Scan", "largeCount");
                    AddCounterValues(userDict, color, "Black Fax Scan", "paperCount", "paperSize");

                    //Printer Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor" });

                    AddCounterValues(userDict, color, "Full Color Printer", "smallCount");
                    AddCounterValues(userDict, color, "Full Color Printer", "largeCount");
                    AddCounterValues(userDict, color, "Full Color Printer", "paperCount", "paperSize");
                    // EcoCount is handled specially: AddCounterValues reads EcoCount/Single or
                    // Duplex/Small or Large under the same color element.
                    AddCounterValues(userDict, color, "Eco Printer FullColorPrint", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor" });
                    AddCounterValues(userDict, color, "Twin Color Printer", "smallCount");
                    AddCounterValues(userDict, color, "Twin Color Printer", "largeCount");
                    AddCounterValues(userDict, color, "Twin Color Printer", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Printer TwoColorPrint", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black" });
                    AddCounterValues(userDict, color, "Black Printer", "smallCount");
                    AddCounterValues(userDict, color, "Black Printer", "largeCount");
                    AddCounterValues(userDict, color, "Black Printer", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Printer BlackPrint", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable" });
                    AddCounterValues(userDict, color, "Erasable Printer", "smallCount");
                    AddCounterValues(userDict, color, "Erasable Printer", "largeCount");
                    AddCounterValues(userDict, color, "Erasable Printer", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Printer Erasable", "EcoCount");

                    //Copier Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor" });

                    AddCounterValues(userDict, color, "Full Color Copier", "smallCount");
                    AddCounterValues(userDict, color, "Full Color Copier", "largeCount");
                    AddCounterValues(userDict, color, "Full Color Copier", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Copy FullColor", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor" });
                    AddCounterValues(userDict, color, "Twin Color Copier", "smallCount");
                    AddCounterValues(userDict, color, "Twin Color Copier", "largeCount");
                    AddCounterValues(userDict, color, "Twin Color Copier", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Copy TwoColor", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black" });
                    AddCounterValues(userDict, color, "Black Copier", "smallCount");
                    AddCounterValues(userDict, color, "Black Copier", "largeCount");
                    AddCounterValues(userDict, color, "Black Copier", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Copy Black", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable" });
                    AddCounterValues(userDict, color, "Erasable Copier", "smallCount");
                    AddCounterValues(userDict, color, "Erasable Copier", "largeCount");
                    AddCounterValues(userDict, color, "Erasable Copier", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Copy Erasable", "EcoCount");

                    //Fax Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black" });
                    AddCounterValues(userDict, color, "Black Fax Print", "smallCount");
                    AddCounterValues(userDict, color, "Black Fax Print", "largeCount");
                    AddCounterValues(userDict, color, "Black Fax Print", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Fax", "EcoCount");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable" });
                    AddCounterValues(userDict, color, "Erasable Fax Print", "smallCount");
                    AddCounterValues(userDict, color, "Erasable Fax Print", "largeCount");
                    AddCounterValues(userDict, color, "Erasable Fax Print", "paperCount", "paperSize");
                    AddCounterValues(userDict, color, "Eco Fax Erasable", "EcoCount");

                    //List Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Black" });

                    AddCounterValues(userDict, color, "Black List", "smallCount");
                    AddCounterValues(userDict, color, "Black List", "largeCount");
                    AddCounterValues(userDict, color, "Black List", "paperCount", "paperSize");

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable" });

                    AddCounterValues(userDict, color, "Erasable List", "smallCount");
                    AddCounterValues(userDict, color, "Erasable List", "largeCount");
                    AddCounterValues(userDict, color, "Erasable List", "paperCount", "paperSize");

                    //Fax Transmission Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Facsimile", "Transmission" });

                    AddCounterValues(userDict, color, "Black Fax Transmission", "smallCount");
                    AddCounterValues(userDict, color, "Black Fax Transmission", "largeCount");
                    AddCounterValues(userDict, color, "Black Fax Transmission", "paperCount", "paperSize");

                    //Fax Reception Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Facsimile", "Reception" });

                    AddCounterValues(userDict, color, "Black Fax Reception", "smallCount");
                    AddCounterValues(userDict, color, "Black Fax Reception", "largeCount");
                    AddCounterValues(userDict, color, "Black Fax Reception", "paperCount", "paperSize");

                    //Total OCR Counters

                    color = GetElement(userInformation, new string[] { "AccountingProperty", "Counters", "Facsimile", "OCRCounter" });

                    // All three calls share the prefix TotalCount, and their keys differ only by
                    // the element-derived suffix.
                    AddCounterValues(userDict, color, "TotalCount", "smallCount");
                    AddCounterValues(userDict, color, "TotalCount", "largeCount");
                    AddCounterValues(userDict, color, "TotalCount", "paperCount", "paperSize");
                }
                // The dictionary is added even when it is empty, so the result has one entry for
                // each User element.
                result.Add(userDict);

                i++;

                // Unlike roles and groups, every User element is counted here, whatever it
                // contains.
                if (progressHdlr != null)
                    progressHdlr((int)((i / totalElements) * 100));
            }

            if (progressHdlr != null)
            {
                progressHdlr(100);
            }

            return result;
        }

        ///<summary>Get an element value.</summary>
        ///<param name="user">The user element to check for elementname/attribute name.</param>
        ///<param name="elementName">The name of the element we want the value for.</param>
        ///<param name="subElement">This is optional. Will get the value of a sub element of the parent if the value exists.</param>
        ///<returns>The value in the element, or blank string if failure.</returns>
        protected string GetElementValue(XElement user, string elementName, string subElement = null)
        {
            // An empty string is the result for a null parent, an empty element name, no match, or
            // any exception.
            string result = "";
            if (user == null || String.IsNullOrEmpty(elementName))
                return result;

            XNamespace nameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE;

            try
            {
                // Elements returns a sequence that may be empty, and it holds every direct child
                // with this name.
                var name = user.Elements(nameSpace + elementName);
                if (name != null)
                {
                    if (!String.IsNullOrEmpty(subElement))
                    {
                        // With a sub-element name, the values of the matching grandchildren under
                        // all matching children are joined in document order. For example, two
                        // Role elements with values a and b give "a;b".
                        foreach (XElement item in name.Elements(nameSpace + subElement))
                        {
                            if (result.Length > 0)
                                result += ";" + item.Value;
                            else
                                result += item.Value;
                        }
                    }
                    else
                        result = name.Single().Value;
                }
            }
            catch { }

            return result;
        }
        ///<summary>Add in the values for counters.</summary>
        ///<returns>The number of values in the dictionary, or 0 if nothing could be read.</returns>
        protected int AddCounterValues(Dictionary<string, string> u, XElement color, string prefix, string elementName, string attributeName = null, string nameSpace = "{" + BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE + "}")
        {
            // Values are collected into a list first, so exact duplicates can be removed before
            // they reach the dictionary.
            List<Tuple<string, string>> values = new List<Tuple<string, string>>();

            // The method returns 0 with nothing added when the dictionary, the counter element or
            // the element name is missing.
            if (u == null || color == null || String.IsNullOrEmpty(elementName))
                return 0;
            else if (elementName == "EcoCount")
            {
                // The four calls cover each combination of Single/Duplex and Small/Large, in that
                // order.
                AddEcoCounter(values, color, "Single", "Small", prefix);
                AddEcoCounter(values, color, "Single", "Large", prefix);

                AddEcoCounter(values, color, "Duplex", "Small", prefix);
                AddEcoCounter(values, color, "Duplex", "Large", prefix);

            }
            else
            {
                // nameSpace here is already wrapped in braces, so it is concatenated straight into
                // the element name. GetElement, by contrast, takes the bare namespace.
                var sCount = color.Elements(nameSpace + elementName);

                // Example: prefix "Black List" with element smallCount gives the name
                // "{ns}smallCount". Removing the braced namespace and then "Count" leaves "small",
                // so the key is "Black List small". If there are several elements with this name
                // and no attribute name is given, nothing is added.
                if (sCount.Count() == 1 && attributeName == null)
                    values.Add(new Tuple<string, string>(prefix + " " + sCount.Single().Name.ToString().Replace(nameSpace, "").Replace("Count", ""), sCount.Single().Value ?? "0"));
                else if (sCount.Count() >= 1 && !String.IsNullOrEmpty(attributeName))
                {
                    // Each matching element is keyed by its attribute value with "Inch" removed.
                    // For example, paperSize "X" gives the key prefix + " X". Elements without the
                    // attribute are skipped.
                    foreach (var item in sCount)
                    {
                        var attribute = item.Attribute(attributeName);
                        if (attribute != null)
                            values.Add(new Tuple<string, string>(prefix + " " + attribute.Value.Replace("Inch", ""), item.Value ?? "0"));
                    }
                }
            }

            // Distinct drops only tuples that are identical in both key and value. Two different
            // values under the same key both remain.
            foreach (var item in values.Distinct())
            {
                // Dictionary.Add throws ArgumentException for a key that is already present.
                // Nothing in ImportUsers catches it, so such a key ends the whole import.
                u.Add(item.Item1, item.Item2);
            }

            // This is the total size of the dictionary after adding, not the number of values this
            // call added.
            return u.Count;
        }

        ///<summary>Add in the values for Eco counters.</summary>
        protected void AddEcoCounter(List<Tuple<string, string>> values, XElement eco, string ecoType, string size, string prefix, string nameSpace = "{" + BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE + "}")
        {
            // Nothing is added if either the list or the element is null.
            if (values == null || eco == null)
                return;

            // The counter is looked up at EcoCount/ecoType/size under the given element, for
            // example EcoCount/Duplex/Large. If any step is missing, root is null and nothing is
            // added.
            XElement root = GetElement(eco, new string[] { "EcoCount", ecoType, size });
            if (root != null)
            {
                // The four child names are checked in a fixed order, and each one that is present
                // adds one tuple with its text value.
                var item = root.Element(nameSpace + "OneIn1");
                if (item != null)
                {
                    // The key is the prefix, a space, then ecoType joined directly to EcoTranslate
                    // of the local name, then a space and the size. For example: "Eco Copy Black "
                    // + "Single" + EcoTranslate("OneIn1") + " Small".
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(item.Name.ToString().Replace(nameSpace, "")) + " " + size, item.Value));
                }
                item = root.Element(nameSpace + "TwoIn1");
                if (item != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(item.Name.ToString().Replace(nameSpace, "")) + " " + size, item.Value));
                }
                item = root.Element(nameSpace + "FourIn1");
                if (item != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(item.Name.ToString().Replace(nameSpace, "")) + " " + size, item.Value));
                }
                item = root.Element(nameSpace + "NIn1");
                if (item != null)
                {
                    values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(item.Name.ToString().Replace(nameSpace, "")) + " " + size, item.Value));
                }
            }
        }

        ///<summary>Walk down path and return the element we want or null if not found.</summary>
        protected XElement GetElement(XElement root, string[] path, string nameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE)
        {
            // A null root gives null, and a null or empty path returns the root itself.
            if (root == null)
                return null;

            if (path == null || path.Length <= 0)
                return root;

            // The walk starts at root and moves down one level for each path entry.
            XElement result = root;
            try
            {
                foreach (string item in path)
                {
                    // Each step takes the first child with that name. If a middle step finds
                    // nothing, the next step throws on null, and the catch returns null. If only
                    // the last step misses, it returns null directly.
                    result = result.Element("{" + nameSpace + "}" + item);
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }
        ///<summary>Read in role map information.</summary>
        ///<param name="doc">XML document that provides a list of role maps.</param>
        ///<param name="prj">Project object.</param>
        ///<param name="progressHdlr">A call back that will tell the caller how far along we are.</param>
        public void ImportRoleMaps(XDocument doc, IProject prj, Data.ProgressReport progressHdlr = null)
        {
            // The project is required because the role maps change roles that already exist in it.
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            double i = 0;
            // The project's roles are resolved once, as key/value pairs. Role maps only modify
            // these roles and never create new ones.
            var newRoleList = prj.ResolveAll<IRole>("%", false, 64);

            // Role maps use their own namespace, so every lookup below passes
            // nameSpace.NamespaceName instead of relying on GetElement's default.
            XNamespace nameSpace = BusinessLayerUtilities.ROLE_MAP;
            // Only direct RoleSet children of the root are processed.
            var listItems = doc.Root.Elements(nameSpace + "RoleSet");
            int totalElements = listItems.Count();

            if (listItems != null && listItems.Count() > 0)
            {
                foreach (var item in listItems)
                {
                    // The first Role child gives the key of the role the conditions apply to.
                    XElement role = GetElement(item, new string[] { "Role" }, nameSpace.NamespaceName);

                    if (role != null)
                    {
                        // The key must match exactly. SingleOrDefault gives null when no role has
                        // this key, and throws if more than one entry does.
                        var mapRole = newRoleList.Where(s => s.Key == role.Value).Select(s => s.Value).SingleOrDefault();
                        if (mapRole != null)
                        {
                            var conditions = item.Elements(nameSpace + "Condition");

                            // Existing LDAP attributes are copied, so the imported conditions are
                            // merged into them and do not replace them.
                            Dictionary<string, string> values = null;
                            if(mapRole.LdapAttributes!=null)
                                values = new Dictionary<string, string>(mapRole.LdapAttributes);
                            else
                                values = new Dictionary<string, string>();

                            if (conditions != null && conditions.Count() > 0)
                            {
                                foreach (var cond in conditions)
                                {
                                    var condAttribName = GetElement(cond, new string[] { "AttributeName" }, nameSpace.NamespaceName);
                                    var condAttribValue = GetElement(cond, new string[] { "AttributeValue"}, nameSpace.NamespaceName);
                                    if (condAttribName != null && condAttribValue != null)
                                    {
                                        // An attribute name already present keeps its old value.
                                        // Among duplicates in the XML, the first one wins.
                                        if (!values.Keys.Contains(condAttribName.Value))
                                            values.Add(condAttribName.Value, condAttribValue.Value);
                                    }
                                }
                                // The attributes are assigned back only when the RoleSet has at
                                // least one Condition element and the dictionary is not empty.
                                if (values.Count > 0)
                                    mapRole.LdapAttributes = values;
                            }
                        }
                        // Every RoleSet that has a Role element counts toward progress, even when
                        // no matching role was found.
                        i++;

                        if (progressHdlr != null)
                        {
                            progressHdlr((int)((i / totalElements) * 100));
                        }
                    }
                }
            }


            // AnyOtherUser names the role given to users who match no RoleSet condition.
            // Default-role handling runs only when this element is present.
            var defaultRole = doc.Root.Element(nameSpace + "AnyOtherUser");

            if (defaultRole != null)
            {
                //find current default role
                var mapRole = newRoleList.Where(s => s.Value.IsDefault == true).Select(s => s.Value).SingleOrDefault();
                if (mapRole != null)
                    mapRole.IsDefault = false; //turn off old default role

                //set new default role
                var newDefaultRole = newRoleList.Where(s => s.Key.Equals(defaultRole.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value).SingleOrDefault();
                if (newDefaultRole != null)
                    newDefaultRole.IsDefault = true;
            }

            // The final 100 is sent even when there were no RoleSet elements, because
            // totalElements alone would give no progress.
            if (progressHdlr != null)
            {
                progressHdlr(100);
            }
        }
    }
}
