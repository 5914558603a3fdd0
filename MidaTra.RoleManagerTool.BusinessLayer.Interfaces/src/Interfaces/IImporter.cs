/*
 * Contract for reading roles, groups, users and role maps from an XML document into a project.
 * Roles and groups are limited by maxCount, and users come back as plain key-value dictionaries.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using MidaTra.RoleManagerTool.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    public interface IImporter
    {
        List<IRole> ImportRoles(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null);
        List<IGroup> ImportGroups(XDocument doc, IProject prj, int maxCount, ProgressReport progressHdlr = null);
        List<Dictionary<string, string>> ImportUsers(XDocument doc, ProgressReport progressHdlr = null);
        void ImportRoleMaps(XDocument doc, IProject prj, ProgressReport progressHdlr = null);
        string RBACNameSpace { get; set; }
        string RoleMapNameSpace { get; set; }
    } //IImporter
} //MidaTra.RoleManagerTool.BusinessLayer.Interfaces
