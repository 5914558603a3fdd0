/*
 * Reads an exported XML document into a project. ImportRoles and ImportGroups create or reuse role
 * and group objects, stop creating new ones at a count limit, and merge in the permissions or role
 * links found under each element. ImportUsers changes no project state: it flattens each user
 * element into a string dictionary of profile, quota and counter values. ImportRoleMaps adds LDAP
 * attribute conditions to existing roles and moves the default flag. Every element lookup prepends
 * one of two stored namespace strings, so set them before importing; ImportGroups and
 * ImportRoleMaps can only link to roles the project resolves when they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Linq;
using System.Collections;

using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Imports device-exported XML into a project. Roles, groups and users are looked up under
    /// RBACNameSpace, role-map elements under RoleMapNameSpace.
    /// </summary>
    internal class ImporterEBXV0 : IImporter
    {
        /// <summary>
        /// Namespace text placed in front of every element name used by the role, group and user
        /// imports and their helpers; it starts empty, so names are unqualified until RBACNameSpace
        /// is set.
        /// </summary>
        private string _rbacNameSpace = "";
        /// <summary>
        /// Namespace text placed in front of element names only in ImportRoleMaps; it starts empty
        /// like the RBAC one.
        /// </summary>
        private string _roleNameSpace = "";

        public string RBACNameSpace
        {
            get
            {
                return _rbacNameSpace;
            }
            set
            {
                // The stored value is the formatted result, not the raw input, and every later
                // lookup in GetElement, GetElementValue, AddCounterValues and AddEcoCounter uses
                // it, so changing it between calls changes which elements later imports can find.
                _rbacNameSpace = ImporterUtilities.FormatNameSpace(value);
            }
        }

        /// <summary>
        /// Used by ImportRoleMaps.
        /// </summary>
        public string RoleMapNameSpace
        {
            get
            {
                return _roleNameSpace;
            }
            set
            {
                // The value is formatted the same way as RBACNameSpace, but it is stored on its
                // own so role-map documents can use a different namespace from the RBAC data.
                _roleNameSpace = ImporterUtilities.FormatNameSpace(value);
            }
        }

        /// <summary>
        /// Returns the roles it created or reused, in document order; elements skipped because of
        /// the limit, a failure or missing ID/Name are not returned. maxCount limits how many roles
        /// the project may hold after new ones are created; existing roles are never removed to
        /// make room.
        /// </summary>
        public List<IRole> ImportRoles(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null)
        {
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            List<IRole> results = new List<IRole>();

            // The starting count includes every role already in the project; it is the running
            // total checked against maxCount.
            IPagedEnumerable<IRole> currentRoles = prj.GetPaged<IRole>();
            int currentRoleCout = currentRoles.Count();

            // A missing RBACManager or Roles element on the path makes GetElement return null, and
            // the method then only reports 100 and returns an empty list.
            XElement roles = GetElement(doc.Root, "RBACManager", "Roles");
            if (roles != null)
            {
                // Counted once up front, this total includes elements that are skipped later, so
                // it is the divisor for every progress value.
                IEnumerable<XElement> rules = roles.Elements(_rbacNameSpace + "Role");
                int ruleCount = rules.Count();

                double processCount = 0;
                foreach (XElement rule in rules)
                {
                    XAttribute roleId = rule.Attribute("ID");
                    // An element needs an ID attribute, an Information child and a Name inside it;
                    // lacking any of these it is passed over silently and does not advance
                    // progress.
                    XElement info = rule.Element(_rbacNameSpace + "Information");
                    if (info != null)
                    {
                        XElement roleName = info.Element(_rbacNameSpace + "Name");
                        if (roleId != null && roleName != null)
                        {
                            // A role is reused only when both the numeric ID and the exact,
                            // case-sensitive name match an existing role.
                            IEnumerable<IRole> ruleObj = currentRoles.Where(s => s.Id == BusinessLayerUtilities.ToInt(roleId.Value) && s.Name == roleName.Value);

                            IRole role = null;
                            // Zero matches, or more than one, leave role null, so a new role is
                            // created instead of picking between duplicates.
                            if (ruleObj.Count() == 1)
                            {
                                role = ruleObj.Single();
                            }

                            try
                            {
                                if (role == null)
                                {
                                    // The limit applies only to new roles. Example: maxCount 10
                                    // with 10 roles present skips every unmatched element but
                                    // still merges permissions into matched ones.
                                    if (currentRoleCout >= maxCount)
                                    {
                                        continue;
                                    }

                                    // The role is added to the project first and then given the ID
                                    // and Name from the document.
                                    role = prj.AddRole(null);
                                    role.Id = BusinessLayerUtilities.ToInt(roleId.Value);
                                    role.Name = roleName.Value;
                                }
                                else
                                {
                                    // This decrement cancels the increment after the permission
                                    // merge, so a reused role leaves the count unchanged. Example:
                                    // count 10, matched role, 10 − 1 + 1 = 10; a new role takes 9
                                    // to 10.
                                    currentRoleCout--;
                                }
                            }
                            catch
                            {
                                // Any exception while creating or naming the role removes it from
                                // the project and skips the element, so it is neither counted nor
                                // returned.
                                prj.Remove<IRole>(role);
                                role = null;
                                continue;
                            }

                            // Open permissions
                            IEnumerable<XElement> permissions = info.Elements(_rbacNameSpace + "Permissions").Elements(_rbacNameSpace + "Permission");
                            // The merge starts from the role's current permissions, so imported
                            // ones are added and existing ones are kept; unlike ImportGroups, no
                            // Distinct is applied here.
                            List<Permission> newPermissions = new List<Permission>(role.Permissions);
                            foreach (XElement permiss in permissions)
                            {
                                Permission newPermission = BusinessLayerUtilities.ToPermission(permiss.Value);
                                // Permission text that ToPermission maps to None is dropped
                                // instead of stored.
                                if (newPermission != Permission.None)
                                {
                                    newPermissions.Add(newPermission);
                                }
                            }
                            // An empty list never replaces the role's permissions; with no
                            // existing and no valid imported permissions the property is left
                            // untouched.
                            if (newPermissions.Count > 0)
                            {
                                role.Permissions = newPermissions;
                            }

                            // Counts the role toward maxCount for the rest of the loop, whether it
                            // was new or reused (see the decrement above).
                            currentRoleCout++;

                            processCount++;
                            results.Add(role);
                            if (progressHdlr != null)
                            {
                                // The percentage is based on all Role elements, including skipped
                                // ones. Example: 4 elements, second one imported, 2 / 4 × 100 =
                                // 50; if some are skipped the value can stay below 100 until the
                                // final call.
                                progressHdlr((int)(processCount / ruleCount * 100));
                            }
                        }
                    }
                }
            }

            if (progressHdlr != null)
            {
                // A final 100 is always sent, even for an empty document or when skipped elements
                // kept the running value lower.
                progressHdlr(100);
            }

            return results;
        }

        /// <summary>
        /// Works like ImportRoles on GroupManager/Groups/Group elements, but instead of permissions
        /// it links each group to project roles named in its Roles/Role children; maxCount limits
        /// the group total in the same way.
        /// </summary>
        public List<IGroup> ImportGroups(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null)
        {
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            List<IGroup> results = new List<IGroup>();

            IPagedEnumerable<IGroup> currentGroups = prj.GetPaged<IGroup>();
            int currentGroupCout = currentGroups.Count();

            // A missing GroupManager or Groups element on the path leaves the result empty, and
            // only the closing 100 is reported.
            XElement groups = GetElement(doc.Root, "GroupManager", "Groups");
            if (groups != null)
            {
                // Counted once, including elements that will be skipped, and used as the divisor
                // for progress.
                IEnumerable<XElement> rules = groups.Elements(_rbacNameSpace + "Group");
                int ruleCount = rules.Count();

                double processCount = 0;
                // The role lookup table is taken once before the loop, so roles added to the
                // project during this call are not seen by it.
                IPagedEnumerable<KeyValuePair<string, IRole>> currentRoles = prj.ResolveAll<IRole>("%");
                foreach (XElement rule in rules)
                {
                    XAttribute groupId = rule.Attribute("ID");
                    XElement info = rule.Element(_rbacNameSpace + "Information");
                    if (info != null)
                    {
                        XElement groupName = info.Element(_rbacNameSpace + "Name");
                        if (groupId != null && groupName != null)
                        {
                            IGroup group = null;
                            // Groups are reached through IPrincipal for ID and Name; reuse needs
                            // exactly one group with the same numeric ID and the exact,
                            // case-sensitive name.
                            IEnumerable<IGroup> ruleObj = currentGroups.Where(s => ((IPrincipal)s).Id == BusinessLayerUtilities.ToInt(groupId.Value) && ((IPrincipal)s).Name == groupName.Value);
                            if (ruleObj.Count() == 1)
                            {
                                group = ruleObj.Single();
                            }

                            try
                            {
                                if (group == null)
                                {
                                    // Only new groups are held back by maxCount; matched groups
                                    // are still updated.
                                    if (currentGroupCout >= maxCount)
                                    {
                                        continue;
                                    }

                                    group = prj.AddGroup(null);
                                    ((IPrincipal)group).Id = BusinessLayerUtilities.ToInt(groupId.Value);
                                    ((IPrincipal)group).Name = groupName.Value;
                                }
                                else
                                {
                                    // Cancels the increment below so a reused group does not raise
                                    // the running total.
                                    currentGroupCout--;
                                }
                            }
                            catch
                            {
                                // A failure while adding or naming the group removes it from the
                                // project and moves on without counting it.
                                prj.Remove<IGroup>(group);
                                group = null;
                                continue;
                            }

                            IEnumerable<XElement> gRoles = info.Elements(_rbacNameSpace + "Roles").Elements(_rbacNameSpace + "Role");
                            // Existing role links are kept and imported ones appended; Distinct
                            // below drops repeats, such as a role that was already linked.
                            List<IRole> newRoles = new List<IRole>(((IPrincipal)group).Roles);
                            foreach (XElement role in gRoles)
                            {
                                // Each role reference must equal a lookup key exactly, with case
                                // counting; a name that matches no key, or more than one, is
                                // ignored.
                                IEnumerable<IRole> tempRoles = (from s in currentRoles where s.Key == role.Value select s.Value);
                                if (tempRoles.Count() == 1)
                                {
                                    newRoles.Add(tempRoles.Single());
                                }
                            }
                            // An empty list never overwrites the group's roles, so a group with no
                            // links and no resolvable references stays as it was.
                            if (newRoles.Count > 0)
                            {
                                ((IPrincipal)group).Roles = newRoles.Distinct();
                            }

                            // Counts the group toward maxCount for later elements; paired with the
                            // decrement for reused groups.
                            currentGroupCout++;

                            processCount++;
                            results.Add(group);
                            if (progressHdlr != null)
                            {
                                // Percentage over all Group elements, including skipped ones, so
                                // it may stay under 100 until the final call.
                                progressHdlr((int)(processCount / ruleCount * 100));
                            }
                        }
                    }
                }
            }

            if (progressHdlr != null)
            {
                progressHdlr(100);
            }

            return results;
        }

        /// <summary>
        /// Produces one dictionary per User element under UserManager/Users, keyed by display
        /// labels; the project is not touched, so the caller decides what to do with the values. A
        /// user without an Information child yields a dictionary holding at most UserId.
        /// </summary>
        public List<Dictionary<string, string>> ImportUsers(XDocument doc, ProgressReport progressHdlr = null)
        {
            if (doc == null)
            {
                throw new ArgumentNullException("The xml document cannot be null.");
            }

            List<Dictionary<string, string>> results = new List<Dictionary<string, string>>();

            // If either step of UserManager/Users is missing, GetElement returns null and an empty
            // list comes back with no progress reported at all.
            XElement root = doc.Root, users = GetElement(root, "UserManager", "Users");
            if (users == null)
            {
                return results;
            }

            IEnumerable<XElement> xUsers = users.Elements(_rbacNameSpace + "User");
            double processCount = 0;
            // Every user element adds a dictionary to the results, even an empty one, so result
            // order matches document order.
            foreach (XElement u in xUsers)
            {
                // Copy the user properties to dictionary.
                Dictionary<string, string> tempUser = new Dictionary<string, string>();

                // Copy user id
                var uid = u.Attributes("ID").SingleOrDefault();
                // An element cannot carry two attributes with the same name, so SingleOrDefault
                // sees at most one ID.
                if (uid != null)
                {
                    tempUser.Add("UserId", uid.Value);
                }

                // Copy profile properties
                XElement info = u.Element(_rbacNameSpace + "Information");
                if (info != null)
                {
                    // GetElementValue returns an empty string when a field is missing or appears
                    // more than once, so these keys are always present with at least "".
                    tempUser.Add("UserName", GetElementValue(info, "Name", null));
                    tempUser.Add("DomainName", GetElementValue(info, "Domain", null));
                    tempUser.Add("Password", GetElementValue(info, "Passwd", null));
                    tempUser.Add("Panel Language", GetElementValue(info, "CopierLanguage", null));
                    tempUser.Add("UserKeyBoard", GetElementValue(info, "UserKeyBoard", null));
                    // Several Role or Group children are joined with ";". Example: Roles
                    // containing Role "Admin" and Role "User" gives "Admin;User".
                    tempUser.Add("Role", GetElementValue(info, "Roles", "Role"));
                    tempUser.Add("Group", GetElementValue(info, "Groups", "Group"));
                    // Department IDs are read from the Departments element.
                    tempUser.Add("Number", GetElementValue(GetElement(info, "Departments"), "Department", "DepartmentID"));

                    XElement acProp = GetElement(info, "AccountingProperty");
                    // Only the exact text "0" turns a setting Off; "1", any other text, and the
                    // empty string from a missing Quota attribute element all give "On".
                    tempUser.Add("Color Quota Setting", GetElementValue(acProp, "Quota", "fullColorQuotaEnabled") == "0" ? "Off" : "On");
                    tempUser.Add("Black Quota Setting", GetElementValue(acProp, "Quota", "blackQuotaEnabled") == "0" ? "Off" : "On");
                    tempUser.Add("Print Job Quota Setting", GetElementValue(acProp, "Quota", "printJobQuotaEnabled") == "0" ? "Off" : "On");

                    // Default and remaining quantities are copied as raw text, with "" when the
                    // element is missing.
                    tempUser.Add("Default Color Quota", GetElementValue(acProp, "Quota", "fullColorDefaultQuantity"));
                    tempUser.Add("Default Black Quota", GetElementValue(acProp, "Quota", "blackDefaultQuantity"));
                    tempUser.Add("Default Print Job Quota", GetElementValue(acProp, "Quota", "printJobDefaultQuantity"));

                    tempUser.Add("Color Quota", GetElementValue(acProp, "Quota", "fullColorRemainingQuantity"));
                    tempUser.Add("Black Quota", GetElementValue(acProp, "Quota", "blackRemainingQuantity"));
                    tempUser.Add("Print Job Quota", GetElementValue(acProp, "Quota", "printJobRemainingQuantity"));

                    tempUser.Add("Authentication Method", GetElementValue(info, "AuthenticationMethod", null));

                    // Each counter group is read with three calls: smallCount and largeCount add
                    // one key each, and paperCount adds one key per paperSize attribute. Example:
                    // Black Printer with a smallCount of 12 adds "Black Printer small" = "12".
                    // Because Dictionary.Add throws on a repeated key and nothing here catches it,
                    // every prefix and size label must produce distinct keys within one user.
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor"), "Full Color Copier Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor"), "Full Color Copier Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "FullColor"), "Full Color Copier Scan", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor"), "Twin Color Copier Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor"), "Twin Color Copier Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "TwinMonoColor"), "Twin Color Copier Scan", "paperCount", "paperSize");
                    
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black"), "Black Copier Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black"), "Black Copier Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "CopyCounter", "Black"), "Black Copier Scan", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor"), "Full Color Network Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor"), "Full Color Network Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "FullColor"), "Full Color Network Scan", "paperCount", "paperSize");
                    
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black"), "Black Network Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black"), "Black Network Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "NetScanCounter", "Black"), "Black Network Scan", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black"), "Black Fax Scan", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black"), "Black Fax Scan", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Scanner", "FaxCounter", "Black"), "Black Fax Scan", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor"), "Full Color Printer", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor"), "Full Color Printer", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor"), "Full Color Printer", "paperCount", "paperSize");

                    // EcoCount calls read the EcoCount subtree of the same counter element and add
                    // up to sixteen keys: four layouts for each of Single/Duplex and Small/Large.
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "FullColor"), "Eco Printer FullColorPrint", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor"), "Twin Color Printer", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor"), "Twin Color Printer", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor"), "Twin Color Printer", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "TwinMonoColor"), "Eco Printer TwoColorPrint", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black"), "Black Printer", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black"), "Black Printer", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black"), "Black Printer", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Black"), "Eco Printer BlackPrint", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable"), "Erasable Printer", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable"), "Erasable Printer", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable"), "Erasable Printer", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "PrintCounter", "Erasable"), "Eco Printer Erasable", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor"), "Full Color Copier", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor"), "Full Color Copier", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor"), "Full Color Copier", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "FullColor"), "Eco Copy FullColor", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor"), "Twin Color Copier", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor"), "Twin Color Copier", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor"), "Twin Color Copier", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "TwinMonoColor"), "Eco Copy TwoColor", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black"), "Black Copier", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black"), "Black Copier", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black"), "Black Copier", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Black"), "Eco Copy Black", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable"), "Erasable Copier", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable"), "Erasable Copier", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable"), "Erasable Copier", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "CopyCounter", "Erasable"), "Eco Copy Erasable", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black"), "Black Fax Print", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black"), "Black Fax Print", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black"), "Black Fax Print", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Black"), "Eco Fax", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable"), "Erasable Fax Print", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable"), "Erasable Fax Print", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable"), "Erasable Fax Print", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "FaxCounter", "Erasable"), "Eco Fax Erasable", "EcoCount");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Black"), "Black List", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Black"), "Black List", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Black"), "Black List", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable"), "Erasable List", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable"), "Erasable List", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Printer", "ListCounter", "Erasable"), "Erasable List", "paperCount", "paperSize");

                    // Facsimile counters sit directly under Counters/Facsimile, one level
                    // shallower than the Scanner and Printer paths above.
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Transmission"), "Black Fax Transmission", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Transmission"), "Black Fax Transmission", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Transmission"), "Black Fax Transmission", "paperCount", "paperSize");

                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Reception"), "Black Fax Reception", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Reception"), "Black Fax Reception", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "Reception"), "Black Fax Reception", "paperCount", "paperSize");

                    // The OCR counter keys use "TotalCount" as their prefix, giving keys such as
                    // "TotalCount small".
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "OCRCounter"), "TotalCount", "smallCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "OCRCounter"), "TotalCount", "largeCount");
                    AddCounterValues(tempUser, GetElement(info, "AccountingProperty", "Counters", "Facsimile", "OCRCounter"), "TotalCount", "paperCount", "paperSize");
                }

                results.Add(tempUser);
                processCount++;
                if (progressHdlr != null)
                {
                    // Progress counts every user element, so the last user reaches exactly 100
                    // before the final report; the user list is recounted on each call.
                    progressHdlr((int)(processCount / xUsers.Count() * 100));
                }
            }

            if (progressHdlr != null)
            {
                // Sent after the loop in all cases where the Users element exists, including when
                // it has no User children.
                progressHdlr(100);
            }

            return results;
        }

        #region Protected Methods

        /// <summary>
        /// Returns the text of one child, or with subElement the ";"-joined text of all matching
        /// grandchildren across every matching child; any failure or missing input yields "".
        /// </summary>
        protected string GetElementValue(XElement user, string elementName, string subElement = null)
        {
            string result = "";
            if (user == null || string.IsNullOrEmpty(elementName))
            {
                return result;
            }

            try
            {
                // The name is qualified with RBACNameSpace, like every lookup in this class except
                // ImportRoleMaps.
                IEnumerable<XElement> elements = user.Elements(_rbacNameSpace + elementName);
                if (elements != null)
                {
                    if (!string.IsNullOrEmpty(subElement))
                    {
                        foreach(var role in elements.Elements( _rbacNameSpace + subElement))
                        {
                            // The separator is added only when text already exists. Example:
                            // values "A", "B" give "A;B"; if the first value is empty, "" and "B"
                            // give "B" with no leading ";".
                            if (result.Length > 0)
                            {
                                result = result + ";" + role.Value;
                            }
                            else
                            {
                                result += role.Value;
                            }
                        }
                    }
                    else
                    {
                        // Single throws when there are no matching children or more than one; the
                        // catch below turns both cases into an empty string.
                        result = elements.Single().Value;
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Adds counter entries for one element into the user dictionary and returns the
        /// dictionary's total size, not the number just added; 0 is returned only when the inputs
        /// are missing.
        /// </summary>
        protected int AddCounterValues(Dictionary<string, string> u, XElement color, string prefix, string elementName, string attributeName = null)
        {
            List<Tuple<string, string>> tempList = new List<Tuple<string,string>>();
            // A missing counter element is the normal case for absent paths, so it simply adds
            // nothing.
            if (u == null || color == null || string.IsNullOrEmpty(elementName))
            {
                return 0;
            }

            // The EcoCount label switches to the nested layout reader instead of reading a plain
            // child.
            if (elementName == "EcoCount")
            {
                // Order of the four calls sets the order in which keys are added: Single Small,
                // Single Large, Duplex Small, Duplex Large.
                AddEcoCounter(tempList, color, "Single", "Small", prefix);
                AddEcoCounter(tempList, color, "Single", "Large", prefix);
                AddEcoCounter(tempList, color, "Duplex", "Small", prefix);
                AddEcoCounter(tempList, color, "Duplex", "Large", prefix);
            }
            else
            {
                IEnumerable<XElement> ele = color.Elements(_rbacNameSpace + elementName);
                // Exactly one element without an attribute gives one key; two or more such
                // elements add nothing, and none at all adds nothing either.
                if (ele.Count() == 1 && attributeName == null)
                {
                    if (string.IsNullOrEmpty(_rbacNameSpace))
                    {
                        // The key drops every "Count" from the element name. Example: prefix
                        // "Black Printer" and element smallCount gives "Black Printer small".
                        tempList.Add(new Tuple<string,string>(prefix + " " + ele.Single().Name.ToString().Replace("Count", ""), ele.Single().Value ?? "0"));
                    }
                    else
                    {
                        // XName.ToString prints a namespaced name with its namespace, so the
                        // stored namespace text is removed before "Count" to leave the local part
                        // in the key.
                        tempList.Add(new Tuple<string, string>(prefix + " " + ele.Single().Name.ToString().Replace(_rbacNameSpace, "").Replace("Count", ""), ele.Single().Value ?? "0"));
                    }
                }
                else if (ele.Count() >= 1 && !string.IsNullOrEmpty(attributeName))
                {
                    // Each child is keyed by its attribute value instead of its name, so one
                    // element name can yield several keys, one per size.
                    foreach (XElement childValue in ele)
                    {
                        XAttribute att = childValue.Attribute(attributeName);
                        if (att != null)
                        {
                            // "Inch" is removed from the attribute text. Example: paperSize
                            // "LetterInch" with value "7" under prefix "Black Copier" gives "Black
                            // Copier Letter" = "7". Children lacking the attribute are skipped.
                            tempList.Add(new Tuple<string,string>(prefix + " " + att.Value.Replace("Inch",""), childValue.Value ?? "0"));
                        }
                    }
                }
            }

            // Tuples compare by both key and value, so only entries identical in both are
            // collapsed; two entries with the same key and different values both reach Add.
            foreach (var temp in tempList.Distinct())
            {
                // Dictionary.Add throws on a key the user already has, and nothing in this method
                // catches it.
                u.Add(temp.Item1, temp.Item2);
            }

            // The count covers everything in the dictionary, including profile fields added before
            // any counters.
            return u.Count;
        }

        /// <summary>
        /// Reads the EcoCount/ecoType/size element under the counter element and adds one entry for
        /// each of the OneIn1, TwoIn1, FourIn1 and NIn1 children present, in that order.
        /// </summary>
        protected void AddEcoCounter(List<Tuple<string,string>> values, XElement eco, string ecoType, string size, string prefix)
        {
            if (values == null || eco == null)
            {
                return;
            }

            // A missing step anywhere on EcoCount/ecoType/size gives null and nothing is added for
            // this combination.
            var xEle = GetElement(eco, "EcoCount", ecoType, size);
            if (xEle != null)
            {
                var one = xEle.Element(_rbacNameSpace + "OneIn1");
                if (one != null)
                {
                    if (string.IsNullOrEmpty(_rbacNameSpace))
                    {
                        // The key is prefix, space, the layout type joined directly to the
                        // translated element name with no space, then a space and the size, for
                        // example "Eco Copy Black Single" + translation + " Small".
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString()) + " " + size, one.Value));
                    }
                    else
                    {
                        // The namespace text is removed from the printed element name before
                        // translation so EcoTranslate receives the local name, as in the
                        // unqualified branch.
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString().Replace(_rbacNameSpace, "")) + " " + size, one.Value));
                    }
                }
                // The same variable is reused for each layout child; each lookup is independent,
                // so any subset of the four may be present.
                one = xEle.Element(_rbacNameSpace + "TwoIn1");
                if (one != null)
                {
                    if (string.IsNullOrEmpty(_rbacNameSpace))
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString()) + " " + size, one.Value));
                    }
                    else
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString().Replace(_rbacNameSpace, "")) + " " + size, one.Value));
                    }
                }
                one = xEle.Element(_rbacNameSpace + "FourIn1");
                if (one != null)
                {
                    if (string.IsNullOrEmpty(_rbacNameSpace))
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString()) + " " + size, one.Value));
                    }
                    else
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString().Replace(_rbacNameSpace, "")) + " " + size, one.Value));
                    }
                }
                // NIn1 is the last layout read, so its entry, when present, comes after the others
                // for the same ecoType and size.
                one = xEle.Element(_rbacNameSpace + "NIn1");
                if (one != null)
                {
                    if (string.IsNullOrEmpty(_rbacNameSpace))
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString()) + " " + size, one.Value));
                    }
                    else
                    {
                        values.Add(new Tuple<string, string>(prefix + " " + ecoType + BusinessLayerUtilities.EcoTranslate(one.Name.ToString().Replace(_rbacNameSpace, "")) + " " + size, one.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Walks child elements one name at a time, each qualified with RBACNameSpace. An empty
        /// or null path returns root itself.
        /// </summary>
        protected XElement GetElement(XElement root, params string[] path)
        {
            if (root == null)
            {
                return null;
            }

            if (path == null || path.Count() <= 0)
            {
                return root;
            }

            // Walking starts at root and goes one level per path entry; there is no searching of
            // deeper descendants.
            XElement target = root;
            try
            {
                foreach (string p in path)
                {
                    // When a step is missing, target becomes null and the next step's Element call
                    // throws; the catch turns that into a null result, and a missing final step
                    // returns null directly.
                    target = target.Element(_rbacNameSpace + p);
                }
            }
            catch
            {
                target = null;
            }
            
            return target;
        }

        #endregion

        #region Import From Role Management Tool v4.0

        /// <summary>
        /// Applies RoleSet elements to roles already in the project: each Condition becomes an LDAP
        /// attribute on the named role, and AnyOtherUser picks the default role. No roles are
        /// created here.
        /// </summary>
        public void ImportRoleMaps(XDocument doc, IProject prj, ProgressReport progressHdlr = null)
        {
            if (doc == null || prj == null)
            {
                throw new ArgumentNullException("The xml document or project object cannot be null.");
            }

            double processCount = 0;
            // Roles are matched by key with case ignored under the current culture; if two keys
            // match one name, SingleOrDefault throws and the import stops with that exception.
            IPagedEnumerable<KeyValuePair<string, IRole>> prjRoles = prj.ResolveAll<IRole>("%");

            IEnumerable<XElement> allRoles = doc.Root.Elements(_roleNameSpace + "RoleSet");
            int allRolesCount = allRoles.Count();
            // The count is taken before the loop so the progress divisor stays fixed for all
            // RoleSets.
            if (allRoles != null && allRoles.Count() > 0)
            {
                foreach (XElement roleSet in allRoles)
                {
                    XElement role = roleSet.Element(_roleNameSpace + "Role");
                    if (role != null)
                    {
                        // A RoleSet naming a role the project does not have changes nothing but
                        // still counts toward progress.
                        IRole tRole = prjRoles.Where(s => s.Key.Equals(role.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value).SingleOrDefault();
                        if (tRole != null)
                        {
                            IEnumerable<XElement> conditons = roleSet.Elements(_roleNameSpace + "Condition");
                            Dictionary<string, string> newProperties = null;
                            if (tRole.LdapAttributes != null)
                            {
                                // Conditions are merged into a copy of the role's attributes, and
                                // the role gets the new dictionary only after all conditions are
                                // applied.
                                newProperties = new Dictionary<string,string>(tRole.LdapAttributes);
                            }
                            else
                            {
                                newProperties = new Dictionary<string, string>();
                            }

                            if (conditons != null && conditons.Count() > 0)
                            {
                                foreach (XElement condition in conditons)
                                {
                                    XElement attName = condition.Element(_roleNameSpace + "AttributeName"), attValue = condition.Element(_roleNameSpace + "AttributeValue");
                                    if (attName != null && attValue != null)
                                    {
                                        // Matching ignores case, so "Dept" in the document finds
                                        // an existing "dept" key; if the copy holds keys that
                                        // differ only in case, Single below throws.
                                        IEnumerable<string> sameAtts = newProperties.Keys.Where(s => s.Equals(attName.Value, StringComparison.CurrentCultureIgnoreCase));
                                        // New names are added with the document's spelling;
                                        // existing ones are handled below.
                                        if (sameAtts.Count() == 0)
                                        {
                                            newProperties.Add(attName.Value, attValue.Value);
                                        }
                                        else
                                        {
                                            // Existing values change only when the project's
                                            // roleOverwrite flag is set. Example: existing "dept"
                                            // = "A" and condition "Dept" = "B" gives "dept" = "B"
                                            // with the flag, and keeps "A" without it; the key
                                            // keeps its original spelling.
                                            if (prj.roleOverwrite && newProperties.ContainsKey(sameAtts.Single()))
                                            {
                                                newProperties[sameAtts.Single()] = attValue.Value;
                                            }
                                        }
                                    }
                                }

                                // Assigning only a non-empty dictionary stops an empty one from
                                // being set on a role that had no attributes.
                                if (newProperties.Count > 0)
                                {
                                    tRole.LdapAttributes = newProperties;
                                }
                            }
                        }

                        // Progress advances for each RoleSet with a Role child, whether or not
                        // that role was found, so skipped RoleSets without a Role child keep the
                        // total under 100.
                        processCount++;
                        if (progressHdlr != null)
                        {
                            progressHdlr((int)(processCount / allRolesCount * 100));
                        }
                    }
                }
            }

            // The default-role change runs only when the document has an AnyOtherUser element, and
            // it happens after all RoleSets are applied.
            XElement defaultRole = doc.Root.Element(_roleNameSpace + "AnyOtherUser");
            if (defaultRole != null)
            {
                // The current default is cleared before the new one is looked up; more than one
                // default role makes SingleOrDefault throw.
                IRole oDefRole = prjRoles.Where(s => s.Value.IsDefault).Select(s => s.Value).SingleOrDefault();
                if (oDefRole != null)
                {
                    // Because the old default is cleared first, a name that matches no role leaves
                    // the project with no default role.
                    oDefRole.IsDefault = false;
                }

                // The named role is found with the same case-insensitive key match as the
                // RoleSets; an exact match is not required.
                IRole tDefRole = prjRoles.Where(s => s.Key.Equals(defaultRole.Value, StringComparison.CurrentCultureIgnoreCase)).Select(s => s.Value).SingleOrDefault();
                if (tDefRole != null)
                {
                    tDefRole.IsDefault = true;
                }
            }

            if (progressHdlr != null)
            {
                // Always sent at the end, including for a document with no RoleSet elements.
                progressHdlr(100);
            }
        }

        #endregion
    }
}
