/*
 * Serializes the project's roles into a tab-indented role map XML file. Write creates or
 * overwrites the destination, opens the RoleSetting root and collects the roles into a set.
 * WriteRoles then emits one RoleSet per role that has LDAP attributes. The single default role, if
 * there is one, follows as AnyOtherUser. Progress is reported in fixed steps, and WriteRoles fills
 * a sub-report.
 */
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation.Export
{
    /// <summary>
    /// This class exports the role map XML
    /// </summary>
    class RoleMapExportWriter
    {
        /// <summary>
        /// Source of the roles, read on each Write call.
        /// </summary>
        private IProject _project;

        public RoleMapExportWriter(IProject project)
        {
            _project = project;
        }

        /// <summary>
        /// Writes the File
        /// </summary>
        /// <param name="dest">The destination</param>
        public void Write(FileInfo dest, ProgressReport progress = null)
        {
            /*
             *Example:
             *<RoleSet>
             *     <Condition>
             *         <AttributeName>conditionName</AttributeName>
             *         <AttributeValue>conditionValue</AttributeValue>
             *     </Condition>
             *     …
             *     <Role>roleName</Role>
             *</RoleSet>
             *<AnyOtherUser>defaultRoleName</AnyOtherUser>
             */
            using (var file = new FileStream(dest.FullName, FileMode.Create))
            using (var xml = XmlWriter.Create(file, new XmlWriterSettings() { Indent = true, IndentChars = "\t" }))
            {
                xml.WriteStartDocument();
                // Root element in the role map namespace; the next line declares the xsi prefix on
                // it.
                xml.WriteStartElement("RoleSetting", "http://www.vendor.example/e-STUDIO/2009/12/System/RoleMap/v1.2");
                xml.WriteAttributeString("xmlns", "xsi", null,"http://www.w3.org/2001/XMLSchema-instance");

                // A HashSet keeps each distinct role to one entry, so no role is written twice.
                var roles = _project.Roles.ToHashSet();
                progress.Report(50);
                // SingleOrDefault yields null when no role is default and throws when more than
                // one is.
                var defaultRole = roles.SingleOrDefault(r => r.IsDefault);
                progress.Report(60);
                progress.Report(70);
                // WriteRoles reports on its own 0 to 100 scale to the sub-report built by
                // Aportion(25, 70), between the 70 and 95 steps here.
                WriteRoles(roles, xml, progress.Aportion(25, 70));
                progress.Report(95);
                // Without a default role the AnyOtherUser element is left out.
                if (defaultRole != null)
                {
                    xml.WriteElementString("AnyOtherUser", defaultRole.Name);
                }
                progress.Report(100);
                xml.WriteEndElement();
                xml.WriteEndDocument();
            }
        }

        /// <summary>
        /// Writes a RoleSet for each role with LDAP attributes: one Condition per attribute pair,
        /// then the Role name.
        /// </summary>
        private void WriteRoles(HashSet<IRole> roles, XmlWriter xml, ProgressReport progress)
        {
            int i = 0;
            foreach (var role in roles)
            {
                var keyValuePairs = role.LdapAttributes.ToArray();
                // Roles with no LDAP attributes produce no RoleSet.
                if (keyValuePairs.Length != 0)
                {
                    xml.WriteStartElement("RoleSet");
                    foreach (var attribute in keyValuePairs)
                    {
                        xml.WriteStartElement("Condition");
                        xml.WriteElementString("AttributeName", attribute.Key);
                        xml.WriteElementString("AttributeValue", attribute.Value);
                        xml.WriteEndElement();
                    }
                    xml.WriteElementString("Role", role.Name);
                    // i counts only written roles, but the divisor is all roles. With 4 roles of
                    // which 2 have attributes, progress ends at 2 * 100 / 4 = 50.
                    progress.Report(++i * 100 / roles.Count);
                    xml.WriteEndElement();
                }
            }
        }
    }
}
