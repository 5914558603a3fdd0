/*
 * Code-behind for a WPF panel that shows one role and lets the user view, edit, create, duplicate,
 * delete or make default a role. LoadRole or NewRole sets which role is current (_currentRole,
 * _newRole). The show_* methods switch the visual state and rebuild the permission checkboxes and
 * LDAP property/value rows. Each save path first runs ValidateClientInput and then
 * ValidateBusinessLogic. It then turns the checked boxes and filled LDAP rows into the shared
 * RoleDataBinding and passes a RoleUnitCommand to the business layer's ProcessCommand. Next reads
 * the returned navigation command and reloads the parent's role list. All handlers read and write
 * the same RoleDataBinding held in LayoutRoot.DataContext, including its ChangeCount and
 * PermissionCounter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

using System.Configuration;
using System.Text.RegularExpressions;

using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;

using System.ComponentModel;

namespace RoleManagerTool
{
    public partial class RolePanelControl : UserControl
    {
        /// <summary>
        /// Upper bound on the role name's length, checked in ValidateClientInput; read from the
        /// MaxRoleNameLength app setting with 128 passed as the fallback.
        /// </summary>
        private int _maxRoleNameLength;
        /// <summary>
        /// Largest number of LDAP filter rows lpc_AddClicked will create; MaxLDAPPairs app setting,
        /// fallback 100.
        /// </summary>
        private int _maxLDAPPairs;
        /// <summary>
        /// Role limit from the MaxRoles app setting (fallback 30), used by NewRole to decide
        /// whether the split button is set to save only.
        /// </summary>
        readonly int _maxRoleCount;

        /// <summary>
        /// Role being shown or edited; null while a new role is being composed, which makes a plain
        /// save issue Create instead of Save.
        /// </summary>
        private IRole _currentRole;
        /// <summary>
        /// Role that was current when NewRole started, so cancelling a new role can reselect it in
        /// the parent list.
        /// </summary>
        private IRole _lastSelectedRole;

        /// <summary>
        /// Localized display text for each permission. Checkbox and text block Content is set from
        /// this map, so saving collects these strings rather than enum values.
        /// </summary>
        static readonly Dictionary<Permission, string> _permissionsResourceMap = new Dictionary<Permission, string>
        {
            { Permission.None, "-" },
            { Permission.CopyJob, global::RoleManagerTool.Resources.PERMISSION_COPYJOB },
            { Permission.PrintJob, global::RoleManagerTool.Resources.PERMISSION_PRINTJOB },
            { Permission.PrintManagement, global::RoleManagerTool.Resources.PERMISSION_PRINTMANAGEMENT },
            { Permission.RemoteScan, global::RoleManagerTool.Resources.PERMISSION_REMOTESCAN },
            { Permission.InternetFaxTransmission, global::RoleManagerTool.Resources.PERMISSION_INTERNETFAXTRANSMISSION },
            { Permission.FaxTransmission, global::RoleManagerTool.Resources.PERMISSION_FAXTRANSMISSION },
            { Permission.FaxReceivedPrint, global::RoleManagerTool.Resources.PERMISSION_FAXRECEIVEDPRINT },
            { Permission.ColorPrint, global::RoleManagerTool.Resources.PERMISSION_COLORPRINT },
            { Permission.StoreToLocalStorage, global::RoleManagerTool.Resources.PERMISSION_STORETOLOCALSTORAGE },
            { Permission.StoreToUSBDevice, global::RoleManagerTool.Resources.PERMISSION_STORETOUSBDEVICE },
            { Permission.SendEmail, global::RoleManagerTool.Resources.PERMISSION_SENDEMAIL },
            { Permission.StoreToRemoteServer, global::RoleManagerTool.Resources.PERMISSION_STORETOREMOTESERVER },
            { Permission.WSScanPush, global::RoleManagerTool.Resources.PERMISSION_WSSCANPUSH },
            { Permission.eFilingAccess, global::RoleManagerTool.Resources.PERMISSION_EFILINGACCESS },
            { Permission.UserDepartmentManagement, global::RoleManagerTool.Resources.PERMISSION_USERDEPARTMENTMANAGEMENT },
            { Permission.JobOperation, global::RoleManagerTool.Resources.PERMISSION_JOBOPERATION },
            { Permission.LogExport, global::RoleManagerTool.Resources.PERMISSION_LOGEXPORT },
            { Permission.LogRead, global::RoleManagerTool.Resources.PERMISSION_LOGREAD },
            { Permission.DeviceSetting, global::RoleManagerTool.Resources.PERMISSION_DEVICESETTING },
            { Permission.USBDirectPrint, global::RoleManagerTool.Resources.PERMISSION_USBDIRECTPRINT },
            { Permission.EWBAccess, global::RoleManagerTool.Resources.PERMISSION_EWBACCESS },
            { Permission.EditAddressbook, global::RoleManagerTool.Resources.PERMISSION_EDITADDRESSBOOK }
        };

        /// <summary>
        /// Reverse lookup from display text back to permission, given to the business layer before
        /// each ProcessCommand and used by combo_basedon. Distinct plus First keeps one entry per
        /// text: if two permissions shared the same text, the first one found while enumerating the
        /// map wins instead of ToDictionary throwing on a duplicate key.
        /// </summary>
        static readonly Dictionary<string, Permission> _permissionsResourceInverseMap =
            _permissionsResourceMap.Select(kv => kv.Value).Distinct().ToDictionary(v => v,
                v => (from kv in _permissionsResourceMap where kv.Value.Equals(v) select kv.Key).First());

        /// <summary>
        /// Every Permission value except None, filled in the constructor; the edit-mode builders
        /// filter this list through IsPermitted.
        /// </summary>
        private List<Permission> _allPermissions = new List<Permission>();

        /// <summary>
        /// Set by save-and-new and duplicate just before their save so Next can pick which role to
        /// select; Next resets it to false after every command.
        /// </summary>
        bool _bKeepEditMode = false;

        /// <summary>
        /// True from NewRole until LoadRole. While true, every save checks the name for uniqueness,
        /// and Next uses the flag together with _bKeepEditMode.
        /// </summary>
        bool _newRole = false;

        /// <summary>
        /// Backing value for the write-only IsEditable property.
        /// </summary>
        private bool _isEditable = true;

        /// <summary>
        /// Must be set before any save, delete, default or edit-new action; several methods cast it
        /// to RoleBusinessLogic or its Unit to IProject.
        /// </summary>
        public IBusinessLayer RoleBusinessLogic { get; set; }
        /// <summary>
        /// Canvases made visible while an edit mode is open and hidden again in view mode; null is
        /// allowed.
        /// </summary>
        public List<Canvas> Masks { get; set; }
        /// <summary>
        /// Owning tab, used to reload the role list. Its Parent must be a Window1 for the progress
        /// callbacks to work.
        /// </summary>
        public Tab_rolemanagement Parent { get; set; }

        public bool IsEditable
        {
            // Hidden (not Collapsed) keeps the edit button's layout space when editing is turned
            // off.
            set 
            {
                _isEditable = value;
                if (_isEditable)
                {
                    btn_Edit.Visibility = Visibility.Visible;                    
                }
                else
                {
                    btn_Edit.Visibility = Visibility.Hidden;
                }
            }
        }
        
        /// <summary>
        /// The configured limits are read before InitializeComponent. Afterwards the split-button
        /// events and storyboard completions are wired to this control's handlers.
        /// </summary>
        public RolePanelControl()
        {
            int defaultMaxValue = 128;

            _maxRoleNameLength = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxRoleNameLength"), defaultMaxValue);

            defaultMaxValue = 100;
            
            _maxLDAPPairs = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxLDAPPairs"), defaultMaxValue);

            defaultMaxValue = 30;
            
            _maxRoleCount = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxRoles"), defaultMaxValue);

            InitializeComponent();

            // Enum.GetValues returns values in ascending numeric order, which is the order the
            // checkboxes appear in.
            _allPermissions.AddRange(Enum.GetValues(typeof(Permission)).Cast<Permission>().Except(new Permission[] { Permission.None }));

            this.splitModeButton.SaveClicked += new RoutedEventHandler(splitbtn_save_SaveClicked);
            this.splitModeButton.SaveDuplicateClicked += new EventHandler(splitbtn_save_SaveDuplicateClicked);
            this.splitModeButton.SaveNewClicked += new EventHandler(splitbtn_save_SaveNewClicked);
            this.sbRoleEditMode.Completed += new EventHandler(sbRoleEditMode_Completed);
            this.sbRoleEditNewMode.Completed += new EventHandler(sbRoleEditNewMode_Completed);

            // Only checkboxes already in list_permissions at this point get the right-click
            // handler that clears the permissions error.
            list_permissions.Items.OfType<CheckBox>().ToList().ForEach(checkbox =>
                checkbox.MouseRightButtonDown += (sender, args) => { txt_Permissions_Error.Text = string.Empty; });
       }

        /// <summary>
        /// Once the new-role animation ends, focus moves to the name box with the caret at the
        /// start.
        /// </summary>
        private void sbRoleEditNewMode_Completed(object sender, EventArgs e)
        {
            this.txt_rolename.Focus();
            this.txt_rolename.SelectionStart = 0;
        }

        /// <summary>
        /// Same focus step as above, for the edit-role animation.
        /// </summary>
        private void sbRoleEditMode_Completed(object sender, EventArgs e)
        {
            this.txt_rolename.Focus();
            this.txt_rolename.SelectionStart = 0;
        }

        /// <summary>
        /// Save-and-new: validates, saves through splitbtn_save_SaveClicked, then resets the form
        /// for another new role.
        /// </summary>
        void splitbtn_save_SaveNewClicked(object sender, EventArgs e)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            if (!ValidateClientInput())
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }
            // Name uniqueness is checked for a new role, or when the name differs ignoring case.
            // Renaming "Guest" to "guest" therefore skips the business check.
            if (!ValidateBusinessLogic(_newRole || (_currentRole != null && !_currentRole.Name.Equals(uiBinder.RoleName, StringComparison.CurrentCultureIgnoreCase))))
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }
                        
            // Tells Next that the form will be reused, so after a new role is saved the list
            // reloads without selecting it.
            _bKeepEditMode = true;            

            // SaveClicked validates again and switches to view mode; NewRole then switches
            // straight back to new-role mode.
            this.splitbtn_save_SaveClicked(null, null);
            this.NewRole();
        }

        /// <summary>
        /// Save-as-duplicate: always sends Create built from the form's current contents, passes
        /// the current role along, and keeps the form filled for the next role.
        /// </summary>
        void splitbtn_save_SaveDuplicateClicked(object sender, EventArgs e)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            if (!ValidateClientInput())
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }
            if (!ValidateBusinessLogic(_newRole || (_currentRole != null && !_currentRole.Name.Equals(uiBinder.RoleName, StringComparison.CurrentCultureIgnoreCase))))
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }

            // Duplicate...

            RoleUnitCommand unitCommand = new RoleUnitCommand();
            // Create is used even when an existing role is being edited, so the edited values
            // become a new role.
            unitCommand.UnitCommand = RoleUnitCommand.eRoleUnitCommand.Create;
            // Permissions are sent as the display text of each checked box; the business layer
            // maps them back through PermissionsResourceMap, set below.
            uiBinder.Permissions = new List<string>();
            foreach (UIElement element in list_permissions.Items)
            {
                if (element is CheckBox)
                {
                    CheckBox chkbox = element as CheckBox;
                    if (chkbox.IsChecked == true)
                    {
                        uiBinder.Permissions.Add(chkbox.Content.ToString());
                    }
                }
            }

            // A row is kept only when both property and value are non-empty and neither equals its
            // placeholder text. Case-insensitive duplicate property names were already rejected by
            // ValidateClientInput, so Add never meets the same key twice.
            uiBinder.LDAPFilterPairs = new Dictionary<string, string>();
            foreach (ldap_pairingsControl lpc in list_filters.Items)
            {
                if (lpc.Property.Length > 0 && (!lpc.Property.Equals(global::RoleManagerTool.Resources.LDAPPAIR_PROPERTIES, System.StringComparison.CurrentCultureIgnoreCase)) && lpc.Value.Length > 0 && (!lpc.Value.Equals(global::RoleManagerTool.Resources.LDAPPAIR_VALUES, System.StringComparison.CurrentCultureIgnoreCase)))
                {
                    uiBinder.LDAPFilterPairs.Add(lpc.Property, lpc.Value);
                }
            }

            IUnitOfWork unit = null;

            ((RoleBusinessLogic)RoleBusinessLogic).PermissionsResourceMap = _permissionsResourceInverseMap;
            NavigationCommand navCommand = RoleBusinessLogic.ProcessCommand(out unit, unitCommand, uiBinder, _currentRole);
            // The created duplicate becomes the current role, which NewRole then records as
            // _lastSelectedRole.
            _currentRole = unit as IRole;

            _bKeepEditMode = true;

            Next(navCommand);

            bool value = true;
            // true means keep values: NewRole clears only the name and skips rebuilding the
            // checkboxes and LDAP rows.
            this.NewRole(value);
        }

        /// <summary>
        /// Plain save: Create when no role is current, otherwise Save on _currentRole. Afterwards
        /// the panel returns to view mode and the undo stack is cleared.
        /// </summary>
        void splitbtn_save_SaveClicked(object sender, RoutedEventArgs e)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            if (!ValidateClientInput())
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }
            if (!ValidateBusinessLogic(_newRole || (_currentRole != null && !_currentRole.Name.Equals(uiBinder.RoleName, StringComparison.CurrentCultureIgnoreCase))))
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
                return;
            }

            RoleUnitCommand unitCommand = new RoleUnitCommand();

            if (_currentRole == null)
            {
                unitCommand.UnitCommand = RoleUnitCommand.eRoleUnitCommand.Create;
            }
            else
            {
                unitCommand.UnitCommand = RoleUnitCommand.eRoleUnitCommand.Save;
            }
            uiBinder.Permissions = new List<string>();
            foreach (UIElement element in list_permissions.Items)
            {
                if (element is CheckBox)
                {
                    CheckBox chkbox = element as CheckBox;
                    if (chkbox.IsChecked == true)
                    {
                        uiBinder.Permissions.Add(chkbox.Content.ToString());
                    }
                }
            }

            uiBinder.LDAPFilterPairs = new Dictionary<string, string>();
            foreach (ldap_pairingsControl lpc in list_filters.Items)
            {
                if (lpc.Property.Length > 0 && (!lpc.Property.Equals(global::RoleManagerTool.Resources.LDAPPAIR_PROPERTIES,System.StringComparison.CurrentCultureIgnoreCase)) && lpc.Value.Length > 0 && (!lpc.Value.Equals(global::RoleManagerTool.Resources.LDAPPAIR_VALUES, System.StringComparison.CurrentCultureIgnoreCase)))
                {
                    uiBinder.LDAPFilterPairs.Add(lpc.Property, lpc.Value);
                }
            }

            IUnitOfWork unit = null;

            ((RoleBusinessLogic)RoleBusinessLogic).PermissionsResourceMap = _permissionsResourceInverseMap;
            NavigationCommand navCommand = RoleBusinessLogic.ProcessCommand(out unit, unitCommand, uiBinder, _currentRole);

            // Only a Create hands back a new unit to adopt; a Save keeps the same role object.
            if (unitCommand.UnitCommand == RoleUnitCommand.eRoleUnitCommand.Create)
            {
                _currentRole = unit as IRole;
            }
            Next(navCommand);
            this.Show_role_viewmode(null, null);

            // Clears the undo stack from BusinessLogicFactory after a save that passed validation.
            BusinessLogicFactory.GetUndoStack().Clear(-1);
        }

        /// <summary>
        /// Checks the name, the permissions and the LDAP rows without stopping at the first
        /// failure, so every error message is refreshed in one pass.
        /// </summary>
        protected bool ValidateClientInput()
        {
            bool bIsValid = true;
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            
            // A null or whitespace-only name counts as missing.
            if (uiBinder.RoleName == null || uiBinder.RoleName.Trim().Length <= 0)
            {
                this.txt_rolename_error.Text = global::RoleManagerTool.Resources.ERROR_ROLENAME_REQUIRED;
                bIsValid = false;
            }
            else if (Regex.IsMatch(uiBinder.RoleName, "[\",()*+/:;<=>?\\[\\\\\\]'{|}~`]") || uiBinder.RoleName.Length > _maxRoleNameLength)
            {
                this.txt_rolename_error.Text = global::RoleManagerTool.Resources.ERROR_ROLENAME_INVALID;
                bIsValid = false;
            }
            else
            {
                this.txt_rolename_error.Text = "";
            }

            txt_Permissions_Error.Text = string.Empty;
            // At least one checkbox must be checked; an indeterminate (null) checkbox counts as
            // unchecked.
            if (!list_permissions.Items.OfType<CheckBox>().Any(x => { bool? b = x.IsChecked; return b.HasValue ? b.GetValueOrDefault() : false; }))
            {
                txt_Permissions_Error.Visibility = Visibility.Visible;
                txt_Permissions_Error.Text = global::RoleManagerTool.Resources.ERROR_ROLE_PERMISSIONS;
                bIsValid = false;
            }

            // Duplicate property names are found by comparing trimmed, lower-cased names against
            // the row count. Rows "Dept", " dept ", "Title" give 2 distinct names for 3 rows, so
            // validation fails. Two blank rows also count as duplicates.
            if (list_filters.Items.Cast<ldap_pairingsControl>().Select(s => s.Property.Trim().ToLower()).Distinct().Count() < list_filters.Items.Count)
            {
                txt_propertyname_error.Visibility = Visibility.Visible;
                // Leaves the "max rows" state so it does not show alongside the duplicate-property
                // error.
                VisualStateManager.GoToState(this, "LDAPMaxOff", true);
                bIsValid = false;
            }
            else
            {
                txt_propertyname_error.Visibility = Visibility.Hidden;
            }
            return bIsValid;
        }  

        /// <summary>
        /// Asks the business layer whether the role name is acceptable. With bCheckUserName false
        /// the dictionary is empty, no RoleName result comes back, and the check passes.
        /// </summary>
        protected bool ValidateBusinessLogic(bool bCheckUserName)
        {
            bool bIsValid = true;
            this.txt_rolename_error.Text = "";
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // The whole binding is passed under the RoleName key, not just the name string.
            if (bCheckUserName)
            {
                dic.Add("RoleName", uiBinder);
            }
            Dictionary<string, bool> bizvalidate = RoleBusinessLogic.FieldValidate(dic);

            // Fails only if FieldValidate returns a RoleName entry set to false; a missing entry
            // counts as valid.
            if (bizvalidate.Keys.Contains("RoleName") && (!bizvalidate["RoleName"]))
            {
                this.txt_rolename_error.Text = global::RoleManagerTool.Resources.ERROR_ROLENAME_EXIST;
                bIsValid = false;
            }
            return bIsValid;
        }

        /// <summary>
        /// Enters one of four edit states chosen by IsBuiltIn and IsDefault, then rebuilds the
        /// permission list as checkboxes. Only a custom role that is not the default gets editable
        /// LDAP rows.
        /// </summary>
        private void show_role_editmode(object sender, RoutedEventArgs e)
        {
            if (_currentRole != null)
            {
                if (_currentRole.IsBuiltIn)
                {
                    if (_currentRole.IsDefault)
                    {
                        VisualStateManager.GoToState(this, "ReservedRoleMode_DefaultRole", true);
                    }
                    else
                    {
                        VisualStateManager.GoToState(this, "ReservedRoleMode", true);
                    }
                }
                else
                {
                    if (_currentRole.IsDefault)
                    {
                        VisualStateManager.GoToState(this, "RoleEditMode_DefaultRole", true);
                    }
                    else
                    {
                        VisualStateManager.GoToState(this, "RoleEditMode", true);

                        if (list_filters.Items.Count == 0)
                        {
                            // Adds one empty, editable row so the user has somewhere to type a
                            // first filter.
                            this.CreateLDAPPair("", "", false);
                        }
                        else
                        {
                            foreach (ldap_pairingsControl lpc in list_filters.Items)
                            {
                                lpc.IsReadOnly = false;
                            }
                        }
                    }
                }
            }

            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            // While an existing role is edited, the split button is set to save only.
            this.splitModeButton.SaveOnly = true;

            // The text blocks that LoadRole put here are replaced by checkboxes, which the save
            // handlers read.
            list_permissions.Items.Clear();
            foreach (var p in _allPermissions)
            {
                CheckBox ckBox = new CheckBox();
                ckBox.Content = _permissionsResourceMap[p];
                ckBox.FontSize = 12;
                ckBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                ckBox.IsChecked = false;
                if (_currentRole != null)
                {
                    IEnumerable<Permission> userPermissions = _currentRole.Permissions;
                    if (userPermissions.Where(x => x == p).Select(s => s).Count() > 0)
                    {
                        ckBox.IsChecked = true;
                        // PermissionCounter counts the permissions the role already holds, before
                        // any click.
                        uiBinder.PermissionCounter++;
                    }

                    if (_currentRole.IsBuiltIn)
                    {
                        // Built-in roles show every permission, including restricted ones, but
                        // disabled so they cannot be changed.
                        ckBox.IsEnabled = false;
                    }
                    else if (!IsPermitted(p))
                    {
                        // For a custom role, a restricted permission (see IsPermitted) gets no
                        // checkbox.
                        continue;
                    }
                }
                else
                {
                    if (!IsPermitted(p))
                    {
                        continue;
                    }
                }                
                ckBox.Click += cb_Permissions_Clicked;
                list_permissions.Items.Add(ckBox);
            }
            if (Masks != null)
            {
                foreach (Canvas canvas in Masks)
                {
                    canvas.Visibility = Visibility.Visible;
                }
            }
			// Building the form is not counted as an edit; changes are counted from zero after
			// this.
			uiBinder.ChangeCount = 0;
        }

        /// <summary>
        /// Resets the form for a new role: unchecked boxes for each permitted permission, a
        /// based-on list of existing roles, and one empty editable LDAP row.
        /// </summary>
        private void show_role_editnewmode(object sender, RoutedEvent e)
        {
            VisualStateManager.GoToState(this, "RoleEditNewMode", true);

            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            list_permissions.Items.Clear();
            list_filters.Items.Clear();
            foreach (var p in _allPermissions)
            {
                if (IsPermitted(p))
                {
                    CheckBox ckBox = new CheckBox();
                    ckBox.Content = _permissionsResourceMap[p];
                    ckBox.FontSize = 12;
                    ckBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    ckBox.IsChecked = false;
                    ckBox.Click += cb_Permissions_Clicked;
                    list_permissions.Items.Add(ckBox);
                }
            }

            combo_basedon.Items.Clear();
            // Roles with Id 0 are left out of the based-on choices, and also out of NewRole's role
            // count.
            IEnumerable<IRole> this_roles = ((RoleBusinessLogic.Unit as IProject).Roles.Where(c => c.Id != 0).Select(c => c));
            foreach (IRole role in this_roles)
            {
                if (IsPermittedRole(role.Name))
                {
                    combo_basedon.Items.Add(role.Name);
                }
            }
            
            this.CreateLDAPPair("", "", false);
            if (Masks != null)
            {
                foreach (Canvas canvas in Masks)
                {
                    canvas.Visibility = Visibility.Visible;
                }
            }
			uiBinder.ChangeCount = 0;

        }

        /// <summary>
        /// Only the exact, case-sensitive name "AddressBookRemoteOperator" is kept out of the
        /// based-on list.
        /// </summary>
        private bool IsPermittedRole(string RoleName)
        {
            bool bRes = true;
            switch (RoleName)
            {
                case "AddressBookRemoteOperator":
                    bRes = false;
                    break;
                default:
                    break;
            }
            return bRes;
        }

        /// <summary>
        /// Keeps PermissionCounter in step with clicks: +1 when a box becomes checked, -1 when it
        /// becomes unchecked or indeterminate.
        /// </summary>
        void cb_Permissions_Clicked(object sender, RoutedEventArgs e)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            CheckBox chkbox = (sender as CheckBox);
            if (chkbox != null)
            {
                bool? b = chkbox.IsChecked;
                if (b.HasValue ? b.GetValueOrDefault() : false)
                {
                    uiBinder.PermissionCounter++;
                }
                else
                {
                    uiBinder.PermissionCounter--;
                }
            }
            txt_Permissions_Error.Text = string.Empty;
        }

        /// <summary>
        /// Read-only view: LDAP rows are locked, the max-rows message is cleared and the masks are
        /// hidden.
        /// </summary>
        private void Show_role_viewmode(object sender, RoutedEventArgs e)
        {
            this.txt_rolename_error.Text = "";
            VisualStateManager.GoToState(this, "RoleViewMode", true);
            VisualStateManager.GoToState(this, "LDAPMaxOff", true);

            foreach (ldap_pairingsControl lpc in list_filters.Items)
            {
                lpc.IsReadOnly = true;
            }
            if (Masks != null)
            {
                foreach (Canvas canvas in Masks)
                {
                    canvas.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Appends a filter row and scrolls to it. Rows are read-only by default, as LoadRole
        /// wants; the edit paths pass false.
        /// </summary>
        protected void CreateLDAPPair(string property = "", string value = "", bool bReadOnly = true)
        {
            ldap_pairingsControl lpc = new ldap_pairingsControl();
            lpc.Height = 37;
            lpc.Property = property;
            lpc.Value = value;            
            lpc.IsReadOnly = bReadOnly;
            lpc.AddClicked += new ldap_pairingsControl.LDAPPairEventHander(lpc_AddClicked);
            lpc.DeleteClicked += new ldap_pairingsControl.LDAPPairEventHander(lpc_DeleteClicked); 
            lpc.PropertyChanged += new PropertyChangedEventHandler(lpc_PropertyChanged);
            list_filters.Items.Add(lpc);
            list_filters.ScrollIntoView(lpc);
        }

        /// <summary>
        /// Any edit inside a row counts as a change and hides the duplicate-property error until
        /// the next validation.
        /// </summary>
        void lpc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.Enable_Save();
            txt_propertyname_error.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Adds one to the binding's ChangeCount, which is reset to 0 whenever an edit mode opens.
        /// </summary>
        void Enable_Save()
        {
             RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
             uiBinder.ChangeCount++;
        }

        void lpc_DeleteClicked(object sender, EventArgs e)
        {
            // The row that raised the event removes itself; leaving the max-rows state lets the
            // user add rows again.
            list_filters.Items.Remove(sender as UIElement);
			this.Enable_Save();
            VisualStateManager.GoToState(this, "LDAPMaxOff", true);
            txt_propertyname_error.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// A new empty row is always appended at the end, whichever row's add button was clicked.
        /// At the limit (100 rows with the default setting) only the LDAPMax state is shown.
        /// </summary>
        void lpc_AddClicked(object sender, EventArgs e)
        {
            if (list_filters.Items.Count < this._maxLDAPPairs)
            {
                this.Enable_Save();
                this.CreateLDAPPair("", "", false);
                if (list_filters.Items.Count > 1)
                {
                    // With more than one row, the first row is told it is no longer the only one.
                    ldap_pairingsControl temp = list_filters.Items[0] as ldap_pairingsControl;
                    temp.IsOnlyOne = false;                    
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "LDAPMax", false);
            }           
        }

        /// <summary>
        /// Shows a role read-only. LDAP attributes become locked rows and permissions become plain
        /// text blocks, so the save handlers find no checkboxes until an edit mode rebuilds the
        /// list.
        /// </summary>
        public void LoadRole(IRole role)
        {
            if (role == null)
            {
                throw new ArgumentNullException("Role Object is Required and can not be NULL");
            }

            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

            // Loading any role ends new-role mode, so later saves of this role send Save instead
            // of Create.
            _newRole = false;
            _currentRole = role;            
            
            this.list_permissions.Items.Clear();
            // A role without a name is shown as "Unknown".
            uiBinder.RoleName = role.Name ?? "Unknown";
            list_filters.Items.Clear();
            if (role.LdapAttributes != null && role.LdapAttributes.Count > 0)
            {            
                foreach (KeyValuePair<string, string> pair in role.LdapAttributes)
                {
                    this.CreateLDAPPair(pair.Key, pair.Value);
                }
            }
            foreach (Permission p in role.Permissions)
            {
                TextBlock txtblock = new TextBlock();
                txtblock.Text = _permissionsResourceMap[p];
                txtblock.FontSize = 12;
                txtblock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left ;
                list_permissions.Items.Add(txtblock);
            }
            this.Show_role_viewmode(null, null);
        }

        /// <summary>
        /// Starts a new role. bKeepValues false resets the whole form; true, used by duplicate,
        /// keeps the current checkboxes and LDAP rows and clears only the name.
        /// </summary>
        public void NewRole(bool bKeepValues = false)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;

			// Stored so btn_cancel_Click can reselect this role if the new one is abandoned.
			_lastSelectedRole = _currentRole;
            _currentRole = null;
            _newRole = true;
            uiBinder.RoleName = "";

            if (!bKeepValues)
            {
                uiBinder.FilterText = "";
                this.show_role_editnewmode(null, null);
            }

            this.txt_rolename.Focus();
            this.txt_rolename.SelectionStart = 0;

            IEnumerable<IRole> this_roles = ((RoleBusinessLogic.Unit as IProject).Roles.Where(c =>c.Id != 0 ).Select(c => c));
            // Counts custom roles (not built-in, Id not 0) against the limit less one. With the
            // default 30, 29 custom roles set SaveOnly to true and 28 leave it false.
            if (this_roles.Count(x => !x.IsBuiltIn) >= _maxRoleCount - 1)
            {
                this.splitModeButton.SaveOnly = true;
            }
            else
            {
                this.splitModeButton.SaveOnly = false;
            }
        }

        /// <summary>
        /// Sends SetDefault with the new and the current default role as a two-item list; only
        /// defaultRole is checked for null. Returns false if Next reports an error.
        /// </summary>
        public bool SetDefaultRole(IRole defaultRole, IRole currentDefaultRole)
        {
            if (defaultRole == null)
            {
                throw new ArgumentNullException("Default Role cannot be NULL");
            }
            RoleUnitCommand unitCommand = new RoleUnitCommand();
            unitCommand.UnitCommand = RoleUnitCommand.eRoleUnitCommand.SetDefault;

            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            IUnitOfWork unit = null;
            return this.Next(RoleBusinessLogic.ProcessCommand(out unit, unitCommand, uiBinder, new List<IRole>() { defaultRole, currentDefaultRole }));
        }

        /// <summary>
        /// Builds a progress callback that runs synchronously on the main window's dispatcher. It
        /// sets ProgressCount and keeps the busy mask on while the value is between 0 and 95
        /// inclusive; 96 or -1 turn the mask off.
        /// </summary>
        private ProgressReport makeProgressWithBusyText(string busyText)
        {

            return new ProgressReport(pct =>
            {
                Window1 mainW = Parent.Parent as Window1;
                Action<int> action = p =>
                {
                    (mainW.LayoutRoot.DataContext as MainWindowDataBinding).ProgressCount = p;
                    bool showSpinner = false;
                    mainW.SetBusyMask(p >= 0 && p <= 95, busyText, true, showSpinner);
                };
                mainW.Dispatcher.Invoke(action, pct);
            });
        }

        /// <summary>
        /// Asks for confirmation first; any answer but Yes returns false and nothing is sent. The
        /// undo context records the role's name and progress callbacks for undoing and redoing the
        /// delete.
        /// </summary>
        public bool DeleteRole(IRole role)
        {
            if (this.RoleBusinessLogic == null)
            {
                throw new ApplicationException("Role Business Logic is not Ready");
            }
            if (role == null)
            {
                throw new ArgumentNullException("Role object cannot be null");
            }

            MessageBoxResult msgBoxResult = MessageBox.Show(global::RoleManagerTool.Resources.USER_CONFIRMATION, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE + " - " + global::RoleManagerTool.Resources.LDAPPAIR_DELETE + global::RoleManagerTool.Resources.LABEL_ROLE, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (msgBoxResult != MessageBoxResult.Yes)
                return false;
            

            RoleUnitCommand unitCommand = new RoleUnitCommand();
            unitCommand.UnitCommand = RoleUnitCommand.eRoleUnitCommand.Delete;
            
            RoleDataBinding roleUIBinder = LayoutRoot.DataContext as RoleDataBinding;
            roleUIBinder.UndoContext = new ViewContextUndo()
            {
                operation = global::RoleManagerTool.Resources.UNDO_DELETE,
                entityNames = new string[] {role.Name},
                parentEntity = role.Name,
                reportProgressUndo = makeProgressWithBusyText(global::RoleManagerTool.Resources.MAIN_BUSY_UNDOING),
                reportProgressRedo = makeProgressWithBusyText(global::RoleManagerTool.Resources.MAIN_BUSY_DELETE_TEXT)
            };

            IUnitOfWork unit = null;
            return this.Next(RoleBusinessLogic.ProcessCommand(out unit, unitCommand, roleUIBinder, role));
        }        

        /// <summary>
        /// Drops the edit: hides the errors, returns to view mode, reselects the current role, or
        /// after an abandoned new role the last selected one, and reloads the current role so
        /// unsaved checkbox and row changes are discarded.
        /// </summary>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            txt_propertyname_error.Visibility = Visibility.Collapsed;
            txt_Permissions_Error.Visibility = Visibility.Collapsed;
            this.Show_role_viewmode(null, null);

            if (Parent != null)
            {
                if (_currentRole != null)
                {
                    Parent.LoadRoles(_currentRole);
                }
                else if (_lastSelectedRole != null)
                {
                    Parent.LoadRoles(_lastSelectedRole);
                }
            }

            if (_currentRole != null)
            {
                LoadRole(_currentRole);
            }
        }

        /// <summary>
        /// Acts on the business layer's answer: StayWithError shakes the panel, shows
        /// FormLevelError and returns false; UpdateRoleList reloads the parent's role list; Stay
        /// and any other value do nothing.
        /// </summary>
        protected virtual bool Next(NavigationCommand cmmd)
        {
            bool bNextState = true;
            // The command must be a RoleNavCommand; the as-cast gives null for any other type, and
            // reading NavCommand then throws.
            switch ((cmmd as RoleNavCommand).NavCommand)
            {
                case RoleNavCommand.eRoleCommand.StayWithError:
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);
                    RoleDataBinding dataContext = LayoutRoot.DataContext as RoleDataBinding;
                    MessageBox.Show(dataContext.FormLevelError, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    bNextState = false;
                    break;

                case RoleNavCommand.eRoleCommand.UpdateRoleList:
                    if (Parent != null)
                    {
                        // If either flag is false (a normal save, or a duplicate made while
                        // editing an existing role), _currentRole is reselected. Only a new role
                        // saved through save-and-new or duplicate reloads with no specific role.
                        if (!_newRole || !_bKeepEditMode)
                        {
                            Parent.LoadRoles(_currentRole, navigateHome: true);
                        }
                        else
                        {
                            Parent.LoadRoles(null, select: true, navigateHome: true);
                        }
                    }
                    break;

                case RoleNavCommand.eRoleCommand.Stay:
                default:
                    break;

            }

            // Resetting here means a later command never inherits a keep-edit request.
            this._bKeepEditMode = false;

            return bNextState;
        }

        /// <summary>
        /// The panel always starts in view mode once its layout is loaded.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            this.Show_role_viewmode(null, null);
        }

        /// <summary>
        /// Finds a role's position by exact, case-sensitive name in the full role list, including
        /// Id 0 roles. Returns 0 when no name matches, so the caller then falls back to the first
        /// role.
        /// </summary>
        private int GetRoleIndex(string RoleName)
        {
            int index = 0;
            for (int i = 0; i < ((RoleBusinessLogic.Unit as IProject).Roles).ToList().Count; i++)
            {
                IRole role = ((RoleBusinessLogic.Unit as IProject).Roles).ToList()[i];
                if (role.Name == RoleName)
                {
                    return i;
                }
            }
            return index;
        }

        /// <summary>
        /// Copies a base role's permissions onto the checkboxes. The role is found by name, because
        /// combo positions do not line up with the role list once Id 0 and excluded roles are left
        /// out.
        /// </summary>
        private void combo_basedon_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_basedon.SelectedIndex < 0 || combo_basedon.SelectedIndex >= (RoleBusinessLogic.Unit as IProject).Roles.Count())
                return;

            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            uiBinder.ChangeCount++;
            int index = GetRoleIndex(combo_basedon.SelectedValue as string);
            IRole role = ((RoleBusinessLogic.Unit as IProject).Roles).ToList()[index];

            if (role == null)
                return;

            foreach (UIElement element in list_permissions.Items)
            {
                if (element is CheckBox)
                {
                    CheckBox chkbox = element as CheckBox;
                    // Each checkbox's text is mapped back to its permission with the inverse map
                    // and checked exactly when the base role holds it.
                    if (role.Permissions.Contains(_permissionsResourceInverseMap[chkbox.Content.ToString()]))
                    {
                        chkbox.IsChecked = true;
                    }
                    else
                    {
                        chkbox.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Typing a name counts as a change and clears the name error. Emptying the box sets
        /// ChangeCount back to 0, which also drops any counted permission or filter edits.
        /// </summary>
        private void txt_rolename_TextChanged(object sender, TextChangedEventArgs e)
        {
            RoleDataBinding uiBinder = LayoutRoot.DataContext as RoleDataBinding;
            if (txt_rolename.Text.Length > 0)
            {
                txt_rolename_error.Text = "";
                uiBinder.ChangeCount++;
            }
            else
            {
                uiBinder.ChangeCount=0;
            }
        }

        /// <summary>
        /// Display-text overload: text not found in the inverse map is treated as not permitted.
        /// </summary>
        private bool IsPermitted(string permission)
        {
            bool bPermitted = false;
            Permission p = Permission.None;
            if (_permissionsResourceInverseMap.TryGetValue(permission, out p))
            {
                bPermitted = IsPermitted(p);
            }
            return bPermitted;
        }

        /// <summary>
        /// None and the six permissions listed with it never get a checkbox in a custom role's edit
        /// form. USBDirectPrint, EWBAccess and every other value are permitted.
        /// </summary>
        private bool IsPermitted(Permission p)
        {
            bool bPermitted = true;
            switch (p)
            {
                case Permission.None:
                case Permission.UserDepartmentManagement:
                case Permission.DeviceSetting:
                case Permission.JobOperation:
                case Permission.LogRead:
                case Permission.LogExport:
                case Permission.EditAddressbook:
                    bPermitted = false;
                    break;
                case Permission.USBDirectPrint:
                case Permission.EWBAccess:
                    break;
                default:
                    break;
            }
            return bPermitted;
        }

        /// <summary>
        /// The name box is enabled and focused only once the edit animation finishes.
        /// </summary>
        private void RoleEditMode_Storyboard_Completed(object sender, EventArgs e)
        {
            this.txt_rolename.IsEnabled = true;
            this.txt_rolename.Focus();
            this.txt_rolename.SelectionStart = 0;
        }

        /// <summary>
        /// The name box is disabled again when the view-mode animation finishes.
        /// </summary>
        private void RoleViewMode_Storyboard_Completed(object sender, EventArgs e)
        {
            this.txt_rolename.IsEnabled = false;
        }
    }
}
