/*
 * Routes role-editing requests from a data-binding layer into a project held as a unit of work. A
 * RoleUnitCommand names the action, and ProcessCommand applies it to the IProject in Unit,
 * commits, and answers with a RoleNavCommand telling the caller what to show next. Failures inside
 * the action become StayWithError, with the message placed on the binding's FormLevelError.
 * FieldValidate checks a proposed role name against the project's roles. Unit must hold an
 * IProject before either method is called, and PermissionsResourceMap must be filled for
 * permission names to reach a role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;

using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Schema;


namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    public class RoleNavCommand : NavigationCommand
    {
        public enum eRoleCommand
        {
            Unknown,
            Close,
            Hide,
            Restart,
            Stay,
            StayWithError,
            UpdateRoleList
        }
        public eRoleCommand NavCommand { get; set; }
        public RoleNavCommand()
            : base()
        {
            // Stay is the default outcome, so command kinds that never set NavCommand, such as
            // Open or Unknown, leave it as Stay.
            NavCommand = eRoleCommand.Stay;
        }
    }

    public class RoleUnitCommand : UnitCommand
    {
        public enum eRoleUnitCommand
        {
            Unknown = 0,
            Create = 1,
            Save = 2,
            Open = 4,
            Delete = 5,
            SetDefault = 6
        }

        public eRoleUnitCommand UnitCommand { get; set; }
    }

    public class RoleBusinessLogic : IBusinessLayer
    {
        public IUnitOfWork Unit { get; set; }

        public Dictionary<string, Permission> PermissionsResourceMap { get; set; }

        /// <summary>
        /// Returns one entry per input key. An entry is true only for a key equal to ROLENAME in
        /// any letter case whose value is a RoleDataBinding whose name no project role already
        /// uses, ignoring case. All other keys map to false. Null or empty input, or a Unit that is
        /// not an IProject, gives an empty map.
        /// </summary>
        public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
        {
            Dictionary<string, bool> returnMap = new Dictionary<string, bool>();

            IProject prj = Unit as IProject;
            if (fieldValuePair == null || fieldValuePair.Count <= 0 || prj == null)
            {
                return returnMap;
            }
            foreach (var fieldValue in fieldValuePair)
            {
                bool valid = false;

                switch (fieldValue.Key.ToUpper())
                {
                    case "ROLENAME":
                        if (fieldValue.Value is RoleDataBinding)
                        {
                            RoleDataBinding rdb = fieldValue.Value as RoleDataBinding;
                            // Example: with an existing role "Admin", a RoleName of "admin"
                            // matches one role, the count is 1, and the field is reported false.
                            valid = (from s in prj.Roles
                                     where s.Name.Equals(rdb.RoleName, StringComparison.CurrentCultureIgnoreCase)
                                     select s).Count() <= 0;
                        }
                        break;
                    default:
                        break;
                }
                returnMap.Add(fieldValue.Key, valid);
            }
            return returnMap;
        }

        /// <summary>
        /// Scans inputs for the data binding and the target role, and hands the role back through
        /// unit. Create replaces it with the new role.
        /// </summary>
        public NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs)
        {
            if (command == null || !(command is RoleUnitCommand))
            {
                throw new ArgumentException("Command is Invalid");
            }
            unit = null;
            RoleNavCommand navCommand = new RoleNavCommand();
            RoleDataBinding rdb = null;
            // If several inputs match the same type, the last one wins.
            foreach (var par in inputs)
            {
                if (par is RoleDataBinding)
                {
                    rdb = par as RoleDataBinding;
                }
                if (par is IRole)
                {
                    unit = par as IRole;
                }
            }
            // These checks sit outside the try block, so their exceptions reach the caller rather
            // than FormLevelError.
            if (Unit == null || !(Unit is IProject))
            {
                throw new ArgumentException("Project Object can not be NULL");
            }
            if (rdb == null)
            {
                throw new ArgumentNullException("User Data Binding Object can not be NULL");
            }

            IProject prj = Unit as IProject;
            try
            {
                RoleUnitCommand.eRoleUnitCommand com = (command as RoleUnitCommand).UnitCommand;
                switch (com)
                {
                    case RoleUnitCommand.eRoleUnitCommand.Delete:
                        // If no IRole was passed in, reading IsBuiltIn throws, and the catch below
                        // turns that into StayWithError.
                        IRole role = unit as IRole; //Now role object given in the input parameter array is the selected RoleRecord, which needs to be revoked
                        if (!role.IsBuiltIn)
                        {
                            IUndoStack undoStack = BusinessLogicFactory.GetUndoStack();
                            // Deletion is handed to the undo stack as three delegates. One
                            // snapshots the role as a SerializedRole. One resolves the role from
                            // the snapshot's key, removes it and commits. One rebuilds the role
                            // from the snapshot and commits.
                            undoStack.RegisterDelete<IProject, IRole, SerializedRole>(prj, role, delegate(IProject p, SerializedRole s)
                            {
                                s.Deserialize(p);
                                p.Commit();
                            }, delegate(IRole r)
                            {
                                return new SerializedRole(r);
                            }, delegate(IProject p, SerializedRole s)
                            {
                                IRole obj = p.Resolve<IRole>(s.Key.Id, s.Key.IdClass);
                                p.Remove(obj);
                                p.Commit();
                            }, true, rdb.UndoContext);
                        }
                        else
                        {
                            // Thrown inside the try, so this message ends up in FormLevelError
                            // rather than escaping.
                            throw new ApplicationException("Can not delete built-in Roles");
                        }
                        navCommand.NavCommand = RoleNavCommand.eRoleCommand.Stay;
                        break;
                    case RoleUnitCommand.eRoleUnitCommand.Create:
                        // UpdateRoleList tells the caller that the role list changed and should be
                        // reloaded.
                        unit = CreateRole(rdb, prj);
                        navCommand.NavCommand = RoleNavCommand.eRoleCommand.UpdateRoleList;
                        break;
                    case RoleUnitCommand.eRoleUnitCommand.Save:
                        {
                            // Save with no IRole in inputs changes nothing, yet still commits and
                            // returns UpdateRoleList.
                            if (unit != null)
                            {
                                SetRoleValues(unit as IRole, rdb);
                            }
                        }
                        navCommand.NavCommand = RoleNavCommand.eRoleCommand.UpdateRoleList;
                        break;
                    case RoleUnitCommand.eRoleUnitCommand.SetDefault:
                        {
                            // Uses the first List<IRole> found in inputs. Index 0 becomes the
                            // default and index 1 loses that flag, and either entry may be null.
                            // With no such list, nothing changes and the result stays Stay.
                            foreach (var o in inputs)
                            {
                                if (o is List<IRole>)
                                {
                                    IRole newRole, oldRole;
                                    List<IRole> newAndOldRole = o as List<IRole>;
                                    if (newAndOldRole.Count != 2)
                                    {
                                        throw new ApplicationException("No Default Role to be set");
                                    }
                                    newRole = newAndOldRole[0];
                                    oldRole = newAndOldRole[1];
                                    if (oldRole != null)
                                    {
                                        oldRole.IsDefault = false;
                                    }
                                    if (newRole != null)
                                    {
                                        newRole.IsDefault = true;
                                    }
                                    // Leaves only the foreach loop, so the navigation result below
                                    // is still set.
                                    break;
                                }
                            }
                        }
                        navCommand.NavCommand = RoleNavCommand.eRoleCommand.Stay;
                        break;
                    default:
                        break;
                }
                // Commits after every command kind, including the default case, but is skipped
                // when any step above throws.
                prj.Commit();
            }
            catch (Exception e)
            {
                navCommand.NavCommand = RoleNavCommand.eRoleCommand.StayWithError;
                rdb.FormLevelError = e.Message;
            }

            return navCommand;
        }
        /// <summary>
        /// Adds a blank role to the project and then fills it. If filling fails, the half-built
        /// role is removed before the exception is rethrown, so the project does not keep an empty
        /// role.
        /// </summary>
        private IRole CreateRole(RoleDataBinding rdb, IProject prj)
        {
            if (rdb == null || prj == null)
            {
                throw new ArgumentNullException("Project and Data Binding objects cannot be null");
            }

            IRole newUser = null;
            try
            {
                newUser = prj.AddRole(null);
                SetRoleValues(newUser, rdb);
            }
            catch
            {
                prj.Remove(newUser);
                newUser = null;
                throw;
            }
            return newUser;
        }


        /// <summary>
        /// Copies the name and LDAP filter pairs, then maps each permission name through
        /// PermissionsResourceMap. Names missing from the map are dropped. A null map gives an
        /// empty permission list, while null rdb.Permissions leaves the role's existing permissions
        /// untouched. Example: names {"Read", "X"} with only "Read" mapped set Permissions to
        /// [Read].
        /// </summary>
        private void SetRoleValues(IRole role, RoleDataBinding rdb)
        {
            if (role == null || rdb == null)
            {
                throw new ArgumentNullException("Role and Data Binding Object cannot be null");
            }
            role.Name = rdb.RoleName;
            role.LdapAttributes = rdb.LDAPFilterPairs;

            List<Permission> appPerm = new List<Permission>();
            if (rdb.Permissions != null)
            {
                foreach (var p in rdb.Permissions)
                {
                    // TryGetValue overwrites this value, so None is only a placeholder and is
                    // never added on a miss.
                    Permission perm = Permission.None;
                    if (PermissionsResourceMap != null && PermissionsResourceMap.TryGetValue(p, out perm))
                    {
                        appPerm.Add(perm);
                    }
                }
                role.Permissions = appPerm;
            }
        }
    }
}
