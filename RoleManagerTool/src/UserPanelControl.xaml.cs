/*
 * Lets an operator view, create, edit, duplicate, delete, move and copy the users of a project.
 * All editing state lives in the UserDataBinding set as LayoutRoot's DataContext. SetUser fills it
 * from a stored user and shows roles and groups read-only. show_editmode, NewUser and the
 * authentication handler rebuild those lists as checkboxes and show the mask canvases that mark
 * edit mode. A save needs ValidateBusinessLogic and ValidateClientInput to pass; SaveUser then
 * copies checkbox and password-box state into the binding and sends a Save command, whose result
 * Next interprets.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;


using MidaTra.RoleManagerTool;
using BusinessLog = MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using BusinessData = MidaTra.RoleManagerTool.Data;

using System.Configuration;

namespace RoleManagerTool
{
    ///<summary>
    ///Provides UI for creating , updating and deleting users</summary>
    public partial class UserPanelControl : UserControl
    {
        /// <summary>
        /// Group that NewUser checks in the group list; NewUser overwrites it from its grp
        /// argument, and the save-and-new and save-and-duplicate handlers pass it back in for the
        /// next user.
        /// </summary>
        public BusinessData.IGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set { _selectedGroup = value; }
        }
        /// <summary>
        /// Compared by exact string equality with the configured UI culture; when equal,
        /// ValidateClientInput applies its stricter user-name rule.
        /// </summary>
        private const string russianUICulture = "ru-RU";




        /// <summary>
        /// Limits read once in the constructor from application settings, each through a helper
        /// given the matching default below, so a missing setting still yields a usable limit.
        /// </summary>
        private int _maxUserNameLength;
        private int _maxGroupsPerUser;
        private int _maxRolesPerUser;
        private int _maxUserCount;
        private int _departmentPageSize;
        private int _maxCardIdLength;
        private int _maxPinCodeLength;
        private int _maxQuotaLength;
        private int _maxUserPasswordLength;
        /// <summary>
        /// Compared against a text length in the print key handlers, so despite being a double it
        /// acts as a character count: with the default 11, digits are refused once the box holds 11
        /// characters.
        /// </summary>
        private double _maxPrintQuotaLength;
        /// <summary>
        /// Configured UI culture; it selects the Russian user-name rule, and NewUser checks it
        /// before preselecting the panel language.
        /// </summary>
        private string _uiCulture;

        
        /// <summary>
        /// Reads the limits, fills the static authentication and quota label tables on
        /// UserDataBinding, builds the XAML tree, wires the split save button and caches the
        /// binding. InitializeComponent must run before splitbtn_save, LayoutRoot and PagingCombo
        /// are used, because it creates them.
        /// </summary>
        public UserPanelControl()
        {
            const int MAX_USER_NAME_LENGTH_DEFAULT = 256;
            const int MAX_GROUPS_PER_USER_DEFAULT = 3;
            const int MAX_ROLES_PER_USER_DEFAULT = 5;
            const int MAX_USER_COUNT_DEFAULT = 10000;
            const int DEPARTMENT_PAGE_SIZE_DEFAULT = 64;
            const int MAX_CARDID_LENGTH_DEFAULT = 64;
            const int MAX_PINCODE_LENGTH_DEFAULT = 32;
            const int MAX_QUOTA_LENGTH_DEFAULT = 8;
            const int MAX_USER_PASSWORD_LENGTH = 64;
            const double MAX_PRINT_QUOTA_LENGTH_DEFAULT = 11;
            const string UI_CULTURE_DEFAULT = "en-US";

            _maxUserNameLength = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxUserNameLength"), MAX_USER_NAME_LENGTH_DEFAULT);
            _maxGroupsPerUser = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxGroupsPerUser"), MAX_GROUPS_PER_USER_DEFAULT);
            _maxRolesPerUser = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxRolesPerUser"), MAX_ROLES_PER_USER_DEFAULT);
            _maxUserCount = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxUsers"), MAX_USER_COUNT_DEFAULT);
            _departmentPageSize = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("DepartmentPageSize"), DEPARTMENT_PAGE_SIZE_DEFAULT);
            _maxCardIdLength = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxCardIdLength"), MAX_CARDID_LENGTH_DEFAULT);
            _maxPinCodeLength = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxPinCodeLength"), MAX_PINCODE_LENGTH_DEFAULT);
            _maxQuotaLength = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxQuotaLength"), MAX_QUOTA_LENGTH_DEFAULT);
            _maxUserPasswordLength = BusinessLog.BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("UserPasswordLength"), MAX_USER_PASSWORD_LENGTH);
            _maxPrintQuotaLength = BusinessLog.BusinessLayerUtilities.ToDouble(ConfigurationManager.AppSettings.Get("MaxPrintQuotaLength"), MAX_PRINT_QUOTA_LENGTH_DEFAULT);
            _uiCulture = BusinessLog.BusinessLayerUtilities.ToString(ConfigurationManager.AppSettings["UICulture"], UI_CULTURE_DEFAULT);

            // Sentinel placed in both password boxes for an existing user; ValidateClientInput
            // accepts it and SaveUser skips it, so the stored password is kept unless the user
            // types a new one.
            _displayPassword = "$%&&%$%%$&$";
            // Starts as an empty list so SaveUser can append to it; NewUser replaces it with the
            // caller's list.
            _sortedUserIds = new List<int>();
            
            // The tables are static on UserDataBinding and rebuilt by each panel constructed; keys
            // are fixed identifiers and values are the localized labels that the authentication
            // combo comparisons later match against.
            BusinessLog.UserDataBinding.AuthenticationTypes = new Dictionary<string, string>();
            BusinessLog.UserDataBinding.AuthenticationTypes.Add("AUTHENTICATION_LOCAL" , RoleManagerTool.Resources.AUTHENTICATION_LOCAL);
            BusinessLog.UserDataBinding.AuthenticationTypes.Add("AUTHENTICATION_LDAP", RoleManagerTool.Resources.AUTHENTICATION_LDAP);
            BusinessLog.UserDataBinding.AuthenticationTypes.Add("AUTHENTICATION_DOMAIN", RoleManagerTool.Resources.AUTHENTICATION_DOMAIN);

           // Same pattern for the on/off labels of the quota setting combos.
           BusinessLog.UserDataBinding.QuotaSettingTypes = new Dictionary<string, string>();
           BusinessLog.UserDataBinding.QuotaSettingTypes.Add("OFF", RoleManagerTool.Resources.QUOTASETTING_OFF);
           BusinessLog.UserDataBinding.QuotaSettingTypes.Add("ON", RoleManagerTool.Resources.QUOTASETTING_ON);

            InitializeComponent();

            // SaveClicked is a routed event while the other two are plain events, which is why two
            // handler types are used.
            this.splitbtn_save.SaveClicked += new RoutedEventHandler(btn_Save_Click);
            this.splitbtn_save.SaveNewClicked += new EventHandler(splitbtn_SaveNewClicked);
            this.splitbtn_save.SaveDuplicateClicked += new EventHandler(splitbtn_SaveDuplicateClicked);

            // Cached binding used by DeleteUser, Next, MoveTo, CopyTo and the split-button
            // handlers; the other methods re-read LayoutRoot.DataContext, which is the same object
            // unless the DataContext is replaced.
            _udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            PagingCombo.SelectionChanged += new SelectionChangedEventHandler(PagingCombo_SelectionChanged);
        }

        /// <summary>
        /// Closes the department paging combo's dropdown for callers that need open menus
        /// dismissed.
        /// </summary>
        public void MenuOff()
        {
            PagingCombo.DropdownOpen = false;
        }

        /// <summary>
        /// _currentUser is the user shown in the panel and is null while a new user is being
        /// entered; _lastSelectedUser records the user shown before the latest SetUser or NewUser.
        /// </summary>
        private BusinessData.IUser _currentUser = null;
        private BusinessData.IUser _lastSelectedUser = null;

        private BusinessData.IGroup _selectedGroup = null;
        /// <summary>
        /// True from NewUser until show_viewmode; while set, SetUser ignores incoming users so a
        /// selection in the parent cannot overwrite the unsaved entry.
        /// </summary>
        private bool _newUser = false;

        private BusinessLog.UserDataBinding _udb = null;
        /// <summary>
        /// Authentication type captured by SetUser before any edit, reset to Local for a new user,
        /// and passed to ParentForm.UpdateUser after a save.
        /// </summary>
        private BusinessData.eUserAuthType _oldType = MidaTra.RoleManagerTool.Data.eUserAuthType.Local;

        /// <summary>
        /// Checkbox of the project's default role in the current edit list; cb_Role_Click re-checks
        /// it when the number of checked roles drops to zero.
        /// </summary>
        private CheckBox _defaultRole = null;

        private string _displayPassword = "";

        /// <summary>
        /// Id for the user being created; sent with the Save command and appended to _sortedUserIds
        /// after each save.
        /// </summary>
        private int _newUserID;
        //We need to keep this sorted over time!
        private List<int> _sortedUserIds = null;

        /// <summary>
        /// Business layer through which every command and field validation runs; set through
        /// UserBusinessLayer.
        /// </summary>
        private MidaTra.RoleManagerTool.BusinessLayer.Interfaces.IBusinessLayer _userBusinessLayer;
        private BusinessData.IUnitOfWork _project;
        #region Localised Messages

        #endregion


        #region Properties

        /// <summary>
        /// Hosting tab. After a save it receives the updated user, and on cancel of a new user its
        /// group list selection is reset; the null checks skip those steps.
        /// </summary>
        public Tab_usermanagement ParentForm { get; set; }

        /// <summary>
        /// The setter ignores null, so once assigned the business layer cannot be cleared through
        /// this property.
        /// </summary>
        public MidaTra.RoleManagerTool.BusinessLayer.Interfaces.IBusinessLayer UserBusinessLayer
        {
            get { return (_userBusinessLayer); }
            set { if (value != null) { _userBusinessLayer = value;  }}
        }

        /// <summary>
        /// Setting a unit of work that is an IProject also loads the first page of departments into
        /// PagingCombo with the configured page size; other units are stored without touching the
        /// UI.
        /// </summary>
        public BusinessData.IUnitOfWork Project
        {
            get { return (_project); }
            set
            {
                _project = value;
                if (_project != null && _project is BusinessData.IProject)
                {
                    PagingCombo.PageSize = _departmentPageSize;
                    PagingCombo.ContentList = (_project as BusinessData.IProject).GetDepartments(_departmentPageSize, false);
                }
            }
        }

        /// <summary>
        /// Canvases outside this control that are shown while editing; IsInEdit reports edit mode
        /// when any of them is visible.
        /// </summary>
        public List<Canvas> Masks { get; set; }
        #endregion

        #region Edit and display users
        /// <summary>
        /// Enters edit mode for an existing or a new user: picks a visual state by authentication
        /// type, rebuilds roles and groups as checkboxes checked from the user, fills the domain
        /// and LDAP lists, reloads departments and shows the masks. Throws ApplicationException
        /// when the business layer or its unit is missing or the unit is not an IProject, since
        /// every list below is read from it.
        /// </summary>
        private void show_editmode(object sender, RoutedEventArgs e)
        {
            if (UserBusinessLayer == null || UserBusinessLayer.Unit == null || !(UserBusinessLayer.Unit is BusinessData.IProject))
            {
                ApplicationException ex = new ApplicationException("Project Object can not be NULL");
                throw ex;
            }

            // The Disable states are used for an existing user and the plain local state for a new
            // one; an External user with a domain is treated as Domain, any other non-local user
            // as LDAP.
            if (_currentUser != null)
            {
                if (_currentUser.AuthenticaionType == BusinessData.eUserAuthType.Local)
                {
                    VisualStateManager.GoToState(this, "UserEditModeLocalAuthenticationDisable", true);
                }
                else if (_currentUser.AuthenticaionType == BusinessData.eUserAuthType.External && !string.IsNullOrEmpty(_currentUser.Domain))
                {
                    VisualStateManager.GoToState(this, "UserEditModeDomainDisable", true);
                }
                else
                {
                    VisualStateManager.GoToState(this, "UserEditModeLDAPDisable", true);
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "UserEditModeLocalAuthentication", true);
            }
            
            // Save button state change bugfix
            list_roles.Items.Clear();
            // Together with the role list emptied above, clearing these keeps repeated entries
            // into edit mode from duplicating items.
            combo_domain.Items.Clear();
            combo_ldapserver.Items.Clear();
            list_groups.Items.Clear();

            // Enables the quota and keyboard combos and blanks the quota boxes of each type whose
            // combo is at index 0.
            SetQuotaSettingComboBox(true);

            SetPanelKeyboardComboBox(true);

            SetQuotaTextBox();

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            // RoleCounter must equal the number of checked role boxes for cb_Role_Click to enforce
            // _maxRolesPerUser, so it is reset before the loop counts the pre-checked ones.
            udb.RoleCounter = 0;
            // The role with Id 0 never appears in the editable list.
            var rs = ((UserBusinessLayer.Unit as BusinessData.IProject).Roles.Where(c => c.Id != 0)).Select(c => c);
            foreach (BusinessData.IRole role in rs)
            {
                CheckBox cb = new CheckBox();
                cb.Content = role.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;
                cb.IsChecked = false;

                // An existing local user with roles gets its own roles checked, compared by exact
                // name; otherwise (new user, non-local user or no roles) only the default role
                // starts checked.
                if (_currentUser != null && _currentUser.AuthenticaionType == BusinessData.eUserAuthType.Local && _currentUser.Roles != null && _currentUser.Roles.Count() > 0)
                {
                    System.Collections.Generic.IEnumerable<BusinessData.IRole> potentialRoles = _currentUser.Roles;
                    if (potentialRoles.Where(s => s.Name == role.Name).Select(s => s).Count() > 0)
                    {
                        cb.IsChecked = true;
                        udb.RoleCounter++;
                    }
                }
                else
                {
                    if(role.IsDefault)
                    {
                        cb.IsChecked = true;
                        udb.RoleCounter++;
                    }
                }

                cb.Click += new RoutedEventHandler(cb_Role_Click);

                // The default role is remembered for cb_Role_Click and labelled with a suffix;
                // SaveUser strips " " plus that suffix again, so a box showing a role name plus
                // the suffix is saved as the bare role name.
                if (role.IsDefault)
                {
                    _defaultRole = cb;
                    
                    _defaultRole.FontWeight = FontWeights.Bold;
                    _defaultRole.Content = role.Name + " " + RoleManagerTool.Resources.USERPANEL_DEFAULT_ROLE;
                }

                list_roles.Items.Add(cb);
            }

            udb.GroupCounter = 0;
            foreach (BusinessData.IGroup grp in (UserBusinessLayer.Unit as BusinessData.IProject).Groups)
            {
                CheckBox cb = new CheckBox();
                cb.Content = grp.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;
                cb.IsChecked = false;

                // Groups start checked only for an existing local user with groups, matched
                // case-insensitively; a new user starts with none, and NewUser may check one
                // afterwards.
                if (_currentUser != null && _currentUser.AuthenticaionType == BusinessData.eUserAuthType.Local && _currentUser.Groups != null && _currentUser.Groups.Count() > 0)
                {
                    System.Collections.Generic.IEnumerable<BusinessData.IGroup> potentialGroups = _currentUser.Groups;
                    if (potentialGroups.Where(k => k.Name.ToLower() == grp.Name.ToLower()).Select(k => k).Count() > 0)
                    {
                        cb.IsChecked = true;
                        udb.GroupCounter++;
                    }
                }
                // cb_Group_Click keeps GroupCounter in step and enforces _maxGroupsPerUser.
                cb.Click += new RoutedEventHandler(cb_Group_Click);

                list_groups.Items.Add(cb);
            }


            // Blank domain names are skipped. The user's domain is selected on each pass once the
            // combo has items, so after the loop the selection reflects the complete list.
            foreach (BusinessData.DomainInfo domain in (UserBusinessLayer.Unit as BusinessData.IProject).Domains)
            {
                if (domain.name != null && domain.name.Length > 0)
                {
                    combo_domain.Items.Add(domain.name);
                }

                if (_currentUser != null && _currentUser.Domain != null && _currentUser.Domain.Length > 0)
                {
                    combo_domain.SelectedItem = _currentUser.Domain;
                }
            }

            // LDAP server names come from the project; the user's server is selected only after
            // the list is complete.
            List<string> listLdapNames = (UserBusinessLayer.Unit as BusinessData.IProject).GetLdapServerName();

            foreach (string ldapServerName in listLdapNames)
            {
                combo_ldapserver.Items.Add(ldapServerName);
            }

            if (_currentUser != null && _currentUser.LdapServerName != null && _currentUser.LdapServerName.Length > 0)
            {
                combo_ldapserver.SelectedItem = _currentUser.LdapServerName;
            }
                
            // Departments are reloaded with true as the second argument here, while the Project
            // setter passes false; the user's first department is then selected.
            PagingCombo.ContentList = (UserBusinessLayer.Unit as BusinessData.IProject).GetDepartments(_departmentPageSize, true);

            if (_currentUser != null && _currentUser.Departments != null && _currentUser.Departments.Count() > 0)
            {
                PagingCombo.SelectedItem = (_currentUser.Departments.ToList())[0]; 
            }            
            
            // Visible masks are what IsInEdit reads, so combo_authentication_SelectionChanged
            // reacts only after this point.
            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                {
                    mask.Visibility = Visibility.Visible;
                }
            }
            // Reset after the lists and fields are filled so only later edits count as changes.
            udb.ChangeCount = 0;
            // The PasswordBox has no binding, so the PIN is copied from the binding by hand.
            this.txt_pincode.Password = udb.PinCode;

            // For a one-time user the authentication combo is forced to its first entry and
            // disabled.
            setOneTimeUserControls(udb.OneTimeUser);
           
            txt_username.Focus();
        }

        /// <summary>
        /// Keeps RoleCounter equal to the checked role boxes and enforces _maxRolesPerUser: a check
        /// beyond the limit is undone and the RoleMax message shown. Unchecking the last role
        /// re-checks the default role, so the user keeps at least one role when a default exists.
        /// With a limit of 5 and five roles checked, a sixth click leaves the counter at 5 and that
        /// box unchecked.
        /// </summary>
        private void cb_Role_Click(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                // The limit message is hidden on every click and shown again only when this click
                // reaches the limit.
                VisualStateManager.GoToElementState(this.txt_rolemax, "RoleMaxOff", false);

                if (cb.IsChecked == true)
                {
                    if (udb.RoleCounter >= _maxRolesPerUser)
                    {
                        VisualStateManager.GoToElementState(this.txt_rolemax, "RoleMax", false);
                        cb.IsChecked = false;
                        return;
                    }

                    udb.RoleCounter++;
                }
                else
                {
                    udb.RoleCounter--;

                    // Setting IsChecked in code does not raise Click, so the counter is raised
                    // here by hand.
                    if (udb.RoleCounter == 0 && _defaultRole != null)
                    {
                        _defaultRole.IsChecked = true;
                        udb.RoleCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Same counting as for roles, against _maxGroupsPerUser, but with no fallback: unchecking
        /// the last group leaves the user with none.
        /// </summary>
        private void cb_Group_Click(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                VisualStateManager.GoToElementState(this.txt_groupmax, "GroupMaxOff", false);

                if (cb.IsChecked == true)
                {
                    if (udb.GroupCounter >= _maxGroupsPerUser)
                    {
                        VisualStateManager.GoToElementState(this.txt_groupmax, "GroupMax", false);
                        cb.IsChecked = false;
                        return;
                    }

                    udb.GroupCounter++;
                }
                else
                {
                    udb.GroupCounter--;
                }
            }
        }

        /// <summary>
        /// Returns the panel to read-only mode. It picks a visual state for the current user
        /// (built-in users by name), hides every validation message and the masks, limits the save
        /// button to plain save, and clears both new-user flags. btn_Save_Click calls it before
        /// SaveUser, and SetUser calls it before refilling the fields.
        /// </summary>
        private void show_viewmode(object sender, RoutedEventArgs e)
        {
            if (_currentUser != null)
            {
                // Non-built-in users use the same authentication split as edit mode.
                if (!_currentUser.IsBuiltIn)
                {

                    if (_currentUser.AuthenticaionType == BusinessData.eUserAuthType.Local)
                        VisualStateManager.GoToState(this, "UserViewModeLocal", true);
                  else
                    if ( (_currentUser.AuthenticaionType == BusinessData.eUserAuthType.External) && (! string.IsNullOrEmpty(_currentUser.Domain)) )
                        VisualStateManager.GoToState(this, "UserViewModeDomain", true);
                    else
                        VisualStateManager.GoToState(this, "UserViewModeLDAP", true);
                }
                else
                {
                    // Built-in users are matched by lower-cased name; "service" and
                    // "remote-access-service" share one state, and any other built-in name falls
                    // to the generic reserved state.
                    switch (_currentUser.Name.ToLower())
                    {
                        case "guest":
                            VisualStateManager.GoToState(this, "UserViewModeGuest", true);
                            break;
                        case "auditor":
                            VisualStateManager.GoToState(this, "ReservedUserViewModeAuditor", true);
                            break;
                        case "service":
                            VisualStateManager.GoToState(this, "ReservedUserViewModeServiceTech", true);
                            break;
                        case "remote-access-service":
                            VisualStateManager.GoToState(this, "ReservedUserViewModeServiceTech", true);
                            break;
                        case "undefined":
                            VisualStateManager.GoToState(this, "ReservedUserViewModeUndefined", true);
                            break;
                        default:
                            VisualStateManager.GoToState(this, "ReservedUserViewMode", true);
                            break;
                    }
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "UserViewModeLocal", true);
            }

            // Just remove all the error messages!
            VisualStateManager.GoToElementState(this.txt_rolemax, "RoleMaxOff", false);
            VisualStateManager.GoToElementState(this.txt_groupmax, "GroupMaxOff", false);
            txt_errorquota_color.Visibility = Visibility.Hidden;
            txt_errorquota_print.Visibility = Visibility.Hidden;
            txt_errorquota_current_print.Visibility = Visibility.Hidden;
            error_Email_text.Visibility = Visibility.Hidden;
            canvas_password_error.Visibility = Visibility.Hidden;
            canvas_username_error.Visibility = Visibility.Hidden;
            cnv_domain_error.Visibility = Visibility.Hidden;
            txt_error_CardID.Visibility = Visibility.Hidden;
            canvas_cardId_error.Visibility = Visibility.Hidden;
            canvas_pincode_error.Visibility = Visibility.Hidden;
            txt_errorquota_black.Visibility = Visibility.Hidden;

            // set Save & Exit button visibility.
            this.splitbtn_save.SaveOnly = true;

            // Hiding the masks makes IsInEdit return false from now on.
            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                {
                    mask.Visibility = Visibility.Hidden;
                }
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            // Clearing both flags ends new-user mode, so SetUser loads selected users again.
            udb.IsNewUser = false;
            this.txt_pincode.Password = udb.PinCode;

            _newUser = false;
        }

       // The basic property editor
        public void SetUser(BusinessData.IUser user)
        {
            // Loads a user into the binding and shows it read-only, with roles and groups as plain
            // TextBlocks. While a new user is being entered it only resets _oldType and returns,
            // and a null user is ignored, so the current entry stays.
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            if (_newUser)
            {
                _oldType = BusinessData.eUserAuthType.Local;
                return;
            }
            
            if (user == null)
            {
                return;
            }

            // _currentUser is stored first because show_viewmode reads it to choose the visual
            // state.
            _lastSelectedUser = _currentUser;
            _currentUser = user;
            _oldType = user.AuthenticaionType;

            show_viewmode(null, null);

            // The department selection is cleared here and restored at the end from the user's
            // first department.
            list_groups.Items.Clear();
            PagingCombo.SelectedIndex = -1;
            list_roles.Items.Clear();
            combo_domain.Items.Clear();
            combo_ldapserver.Items.Clear();

            udb.OneTimeUser = user.OneTimeUser;

            // Both password boxes get the sentinel rather than the real password, which is kept in
            // udb.Pwd.
            this.txt_password.Password = this._displayPassword;
            this.txt_reenterpassword.Password = this._displayPassword;
            this.txt_pincode.Password = user.PinCode ?? ""; // ?? "" Added to prevent Nullpointer excpetion when loading users without a pincode(generated by PRS)

            udb.Pwd = user.Password;
            udb.AuthenticationTypeEntry = BusinessLog.BusinessLayerUtilities.GetAuthenticationType(user.AuthenticaionType, user.Domain);
            udb.CardId = user.CardId ?? "";
            udb.PinCode = user.PinCode ?? "";
            udb.Homedirectory = user.HomeDirectory ?? "";
            udb.EmailAddress = user.EmailAddress ?? "";

            // Keyboard display is held as the strings "on" or "off".
            if(user.SoftDisplayKeyboard)
                udb.PanelKeyboardDisplay = "on";
            else
                udb.PanelKeyboardDisplay = "off";

            udb.UserName = user.Name.Trim();
            udb.PanelLanguage = (user.PanelLanguage != null ? user.PanelLanguage.Name : "");

            udb.PanelKeyboardEntry = user.PanelKeyboard.ToString();

            udb.Domain = (user.Domain ?? "");

            udb.LdapServerName = (user.LdapServerName ?? "");

            // Tooltips show the full domain, language and LDAP names and stay visible while the
            // combos are disabled in view mode.
            combo_domain.SetValue(ToolTipService.IsEnabledProperty, true);
            combo_language.SetValue(ToolTipService.IsEnabledProperty, true);
            combo_ldapserver.SetValue(ToolTipService.IsEnabledProperty, true);

            ToolTipService.SetShowOnDisabled(this.combo_domain, true);
            ToolTipService.SetToolTip(this.combo_domain, udb.Domain);
            ToolTipService.SetShowOnDisabled(this.combo_language, true);
            ToolTipService.SetToolTip(this.combo_language, udb.PanelLanguage);
            ToolTipService.SetShowOnDisabled(this.combo_ldapserver, true);
            ToolTipService.SetToolTip(this.combo_ldapserver, udb.LdapServerName);

            // In view mode each combo holds only the user's own value; edit mode clears and
            // refills the full lists.
            if (udb.Domain.Length > 0)
            {
                combo_domain.Items.Add(udb.Domain);
                combo_domain.SelectedIndex = 0;
            }

            if (udb.LdapServerName.Length > 0)
            {
                combo_ldapserver.Items.Add(udb.LdapServerName);
                combo_ldapserver.SelectedIndex = 0;
            }

            // Quotas are copied to a list; SingleOrDefault below throws when the user has more
            // than one quota of the same type.
            List<BusinessData.Quota> quotaList = new List<BusinessData.Quota>(user.Quotas);
            List<string> depts = new List<string>(user.Departments);
            List<BusinessData.IGroup> groups = new List<BusinessData.IGroup>(user.Groups);
            List<BusinessData.IRole> roles = new List<BusinessData.IRole>(user.Roles);

            if (depts.Count > 0)
            {
                udb.Department = depts[0];
            }

            // Support Color and Black quota rules!
            BusinessData.Quota quotaColorCounter = quotaList.Where(s => s.type == BusinessData.Quota.Type.Color).Select(s => s).SingleOrDefault();

            // Without a color quota rule the setting shows "off" and both numbers stay empty.
            if (quotaColorCounter != null)
            {
                udb.PanelColorQuotaSetting = quotaColorCounter.quotaSetting == true ? "on" : "off";
                udb.ColorQuota = quotaColorCounter.dflt.ToString();
                udb.ColorCurrent = quotaColorCounter.current.ToString();
            }
            else
            {
                udb.PanelColorQuotaSetting = "off";
                udb.ColorQuota = "";
                udb.ColorCurrent = "";
            }

            // Same handling for the black-and-white quota.
            BusinessData.Quota quotaBWCounter = quotaList.Where(s => s.type == BusinessData.Quota.Type.Black).Select(s => s).SingleOrDefault();
            if (quotaBWCounter != null)
            {
                udb.PanelBlackQuotaSetting = quotaBWCounter.quotaSetting == true ? "on" : "off";
                udb.BWQuota = quotaBWCounter.dflt.ToString();
                udb.BWCurrent = quotaBWCounter.current.ToString();
            }
            else
            {
                udb.PanelBlackQuotaSetting = "off";
                udb.BWQuota = "";
                udb.BWCurrent = "";
            }

            // Print figures come from the PrintJob or the Job quota. With both present, PrintJob
            // is shown when its setting is on, otherwise Job; with one present, that one; with
            // neither, "off" and blank. Values use two decimals, so 12.5 shows as 12.50.
            BusinessData.Quota quotaPrint = quotaList.Where(s => s.type == BusinessData.Quota.Type.PrintJob).Select(s => s).SingleOrDefault();
            BusinessData.Quota quotaJob = quotaList.Where(s => s.type == BusinessData.Quota.Type.Job).Select(s => s).SingleOrDefault();
            if (quotaPrint != null)
            {
                // JOB shows OFF currently if misconfigured.
                // Change to show ON although it is misconfigured.
                if (quotaJob != null)
                {
                    if (quotaPrint.quotaSetting == true)
                    {
                        udb.PanelJobQuotaSetting = quotaPrint.quotaSetting == true ? "on" : "off";
                        udb.PrintQuota = quotaPrint.dflt.ToString("0.00");
                        udb.PrintCurrent = quotaPrint.current.ToString("0.00");
                    }
                    else
                    {
                        udb.PanelJobQuotaSetting = quotaJob.quotaSetting == true ? "on" : "off";
                        udb.PrintQuota = quotaJob.dflt.ToString("0.00");
                        udb.PrintCurrent = quotaJob.current.ToString("0.00");
                    }
                }
                else
                {
                    udb.PanelJobQuotaSetting = quotaPrint.quotaSetting == true ? "on" : "off";
                    udb.PrintQuota = quotaPrint.dflt.ToString("0.00");
                    udb.PrintCurrent = quotaPrint.current.ToString("0.00");
                }
            }
            else if (quotaJob != null)
            {
                udb.PanelJobQuotaSetting = quotaJob.quotaSetting == true ? "on" : "off";
                udb.PrintQuota = quotaJob.dflt.ToString("0.00");
                udb.PrintCurrent = quotaJob.current.ToString("0.00");
            }
            else
            {
                udb.PanelJobQuotaSetting = "off";
                udb.PrintQuota = "";
                udb.PrintCurrent = "";
            }

            // Blanks the quota boxes whose combo sits at index 0 once the values above are
            // assigned.
            SetQuotaTextBox();

            // udb.Groups and GroupCounter are rebuilt from the user so they match the displayed
            // list.
            udb.Groups = new List<string>();
            udb.GroupCounter = 0;
            foreach (BusinessData.IGroup grp in groups)
            {
                TextBlock cb = new TextBlock();
                cb.Text = grp.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;

                list_groups.Items.Add(cb);

                udb.Groups.Add(grp.Name);
                udb.GroupCounter++;
            }


            // Same for roles; SaveUser reads TextBlock items back as selected roles.
            udb.Roles = new List<string>();
            udb.RoleCounter = 0;
            foreach (BusinessData.IRole q in roles)
            {
                TextBlock cb = new TextBlock();
                cb.Text = q.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;

                list_roles.Items.Add(cb);

                udb.Roles.Add(q.Name);
                udb.RoleCounter++;
            }

            // Restores the first department, or no selection when the user has none.
            if (depts.Count > 0)
            {
                PagingCombo.SelectedItem = depts[0];
            }
            else
            {
                PagingCombo.SelectedIndex = -1;
            }

            // Reset last so the field assignments above do not count as edits by the operator.
            udb.ChangeCount = 0;
        }

        #endregion

        #region User Delete / Move / Add / Copy / Save

        /// <summary>
        /// Builds a progress callback for undo and redo. Each reported value is sent to the main
        /// window's dispatcher, which stores it as ProgressCount and calls SetBusyMask with the
        /// given text; the first argument is true only for values 0 to 95, so 40 passes true and
        /// 100 or -1 pass false.
        /// </summary>
        private BusinessData.ProgressReport makeProgressWithBusyText(string busyText)
        {
            return new BusinessData.ProgressReport(
                pct =>
                {
                    Window1 mainW = this.ParentForm.ParentWindow;

                    Action<int> doit =
                        new Action<int>(
                            p =>
                            {
                                (mainW.LayoutRoot.DataContext as BusinessLog.MainWindowDataBinding).ProgressCount = p;
                                mainW.SetBusyMask((p >= 0 && p <= 95), busyText, true, true);
                            }
                        );
                    // Dispatcher.Invoke runs the update on the UI thread and blocks the reporting
                    // thread until it has finished.
                    mainW.Dispatcher.Invoke(doit, pct);
                }
            );
        }
        /// <summary>
        /// Sends a Delete command for the current user and, when given, a list of users. Throws
        /// when there is no business layer, or when both the current user and the list are null.
        /// With a non-empty list the selected ids and an undo context carrying the user names and
        /// progress callbacks are stored on the cached binding before it is passed to
        /// ProcessCommand.
        /// </summary>
        public bool DeleteUser(List<BusinessData.IUser> users)
        {
            if (UserBusinessLayer == null) throw new ApplicationException("User Business Layer is not Ready");
            if (_currentUser == null && users == null)
                throw new ApplicationException("No User selected to be deleted");

            BusinessLog.UserUnitCommand ukc = new BusinessLog.UserUnitCommand();

            ukc.UnitCommand = BusinessLog.UserUnitCommand.eUserUnitCommand.Delete;

            if (users != null && users.Count > 0)
            {
                _udb.SelectedUsers = new List<int>(users.Select(s => s.Id));
                _udb.UndoContext = new BusinessLog.ViewContextUndo { operation = RoleManagerTool.Resources.UNDO_DELETE, entityNames = users.Select(u => u.Name).ToList(),
                    reportProgressUndo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_UNDOING), reportProgressRedo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_DELETE_TEXT), entityType = "User" };
            }

            // auw is an out argument, so ProcessCommand overwrites this initial value.
            BusinessData.IUnitOfWork auw = Project;
            // The result goes through Next, so a StayWithError result shows the form error and returns
            // false.
            return Next(UserBusinessLayer.ProcessCommand(out auw, ukc, _udb, _currentUser));
        }

        /// <summary>
        /// Prepares the panel for a new user with the given id and id list. With bKeepValues false
        /// the fields are reset and show_editmode builds fresh lists; with true
        /// (save-and-duplicate) the current inputs stay and only the new-user visibility values are
        /// set. Card id and PIN are cleared in both cases, and grp, when given, is checked in the
        /// group list.
        /// </summary>
        public void NewUser(int newUserID, bool bKeepValues = false, BusinessData.IGroup grp = null, List<int> userIds = null)
        {
            _sortedUserIds = userIds;
            _newUserID = newUserID;

            // Turn Off IME mode
            InputMethod.SetIsInputMethodEnabled(this.txt_cardid, false);
            // Disabling the input method on these boxes keeps composed input out of the card id
            // and PIN.
            InputMethod.SetIsInputMethodEnabled(this.txt_pincode, false);
            chk_onetimeuser.IsEnabled = true;

            _lastSelectedUser = _currentUser;
            _currentUser = null;

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            // From here SetUser ignores incoming users until show_viewmode clears the flag.
            _newUser = true;
            if (!bKeepValues)
            {
                this.chk_onetimeuser.IsChecked = false;
                udb.IsNewUser = true;
                this.PagingCombo.SelectedIndex = -1;
                this.combo_domain.SetValue(ToolTipService.IsEnabledProperty, false);
                this.combo_language.SetValue(ToolTipService.IsEnabledProperty, false);
                this.combo_ldapserver.SetValue(ToolTipService.IsEnabledProperty, false);
                if (_uiCulture != null)
                {
                    // Preselects the configured UI culture value as the panel language.
                    combo_language.SelectedValue = ConfigurationManager.AppSettings["UICulture"];
                }
                // Index 0 is the first authentication entry, the one setOneTimeUserControls also
                // forces; ValidateClientInput checks passwords only at this index.
                combo_authentication.SelectedIndex = 0;
                // With _currentUser null, show_editmode uses the new-user state and checks only
                // the default role.
                show_editmode(null, null);
                this.txt_password.Password = "";
                this.txt_reenterpassword.Password = "";
            }
            else
            {
                udb.VisibleOnNewUser = Visibility.Visible;
                udb.HiddenOnNewUser = Visibility.Hidden;
                SetQuotaTextBox();
            }
            this.txt_pincode.Password = udb.PinCode = "";
            this.txt_cardid.Text = udb.CardId = "";

            // When the project already holds at least _maxUserCount - 1 users, SaveOnly is set so
            // no further new user can be chained; with the default 10000, that happens at 9999
            // users.
            if ((UserBusinessLayer.Unit as BusinessData.IProject).GetPaged<BusinessData.IUser>().Count >= (_maxUserCount-1))
            {
                this.splitbtn_save.SaveOnly = true;
            }
            else
            {
                this.splitbtn_save.SaveOnly = false;
            }

            _selectedGroup = grp;
            if (grp != null)
            {
                // Each item is cast to CheckBox, so the group list must hold checkboxes whenever
                // grp is given.
                foreach (CheckBox cb in list_groups.Items)
                {
                    // Matching here is by exact name, unlike the case-insensitive match in
                    // show_editmode.
                    if (cb.Content.ToString() == _selectedGroup.Name)
                    {
                        cb.IsChecked = true;
                        udb.GroupCounter++;
                    }
                }
            }

            txt_username.Focus();
            udb.ChangeCount = 0;

            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                {
                    mask.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Discards edits. For a new user it returns to view mode and resets the parent's group
        /// list selection by clearing it and then restoring the previous index, or index 0 when the
        /// group panel has no current group. For an existing user, SetUser reloads the stored
        /// values.
        /// </summary>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            if (_currentUser == null)
            {
                show_viewmode(sender, e);
                if (this.ParentForm != null)
                {
                    int idx = this.ParentForm.list_groups.SelectedIndex;

                    this.ParentForm.list_groups.SelectedIndex = -1;
                    if (this.ParentForm._groupPanel.CurrentGroup != null)
                        this.ParentForm.list_groups.SelectedIndex = idx;
                    else
                        this.ParentForm.list_groups.SelectedIndex = 0;
                }
            }
            else
            {
                SetUser(_currentUser);
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            udb.ChangeCount = 0;
            chk_onetimeuser.IsEnabled = false;
            SetQuotaSettingComboBox(false);
            SetPanelKeyboardComboBox(false);
        }

        /// <summary>
        /// Saves the edited or new user. Non-local types drop card id, PIN, e-mail and home
        /// directory, and any type other than index 2 drops the domain. Uniqueness checks run only
        /// for a new user or a changed field. On failure the panel shakes and stays in edit mode. A
        /// new user is then resolved by id, the parent updated and the user reloaded, and the undo
        /// stack is cleared.
        /// </summary>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            bool bNewUser = false;
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            string oldUserName = "";
            if (_currentUser == null)
            {
                bNewUser = true;
            }
            else
            {
                // oldUserName stays empty unless the name was changed; it is passed to
                // ParentForm.UpdateUser.
                if (_currentUser.Name != udb.UserName)
                {
                    oldUserName = _currentUser.Name ?? "";
                }
            }

            // Binding for password box doesn't work; so do manually
            udb.PinCode = txt_pincode.Password;

            // Index 2 of the authentication combo is treated as Domain.
            if (combo_authentication.SelectedIndex != 2)
            {
                udb.Domain = ""; // Should clear domain when user area not 'Domain'
            }

            // The selected label is compared with the localized local-authentication text,
            // ignoring case.
            if (!combo_authentication.SelectedValue.ToString().Equals(RoleManagerTool.Resources.AUTHENTICATION_LOCAL, StringComparison.CurrentCultureIgnoreCase))
            {
                udb.CardId = "";
                udb.PinCode = "";
                udb.EmailAddress = "";
                udb.Homedirectory = "";
            }

            // The name is passed upper-cased by ConvertASCIIToUpper, the same form
            // ValidateBusinessLogic uses for its lookup.
            bool bCheckUserName = (bNewUser || UserPanelControlUtilities.CheckNameNeeded(_currentUser, Utilities.ConvertASCIIToUpper(udb.UserName), udb.AuthenticationTypeEntry, udb.Domain));
            bool bCheckPinCode = (bNewUser || UserPanelControlUtilities.CheckPinCodeNeeded(_currentUser, udb.PinCode, udb.AuthenticationTypeEntry, udb.Domain));
            bool bCheckCardID = (bNewUser || UserPanelControlUtilities.CheckCardIDNeeded(_currentUser, udb.CardId, udb.AuthenticationTypeEntry, udb.Domain));

            // Because || short-circuits, ValidateClientInput runs only when business validation
            // passes, so format errors are shown only after uniqueness and quota checks succeed.
            if (! ValidateBusinessLogic(bCheckUserName, bCheckPinCode, bCheckCardID) || ! ValidateClientInput())
            {
                VisualEffects2D.Shake((TranslateTransform)this.WindowTranslateTransform, -10);
                return;
            }

            this.Cursor = Cursors.Wait;

            // View mode is entered before SaveUser, so the masks are hidden and the new-user flag
            // is cleared even when the save fails.
            show_viewmode(sender, e);

            if (SaveUser() && this.ParentForm != null)
            {
                if (bNewUser)
                {
                    List<int> temp = new List<int>();
                    temp.Add(_newUserID);
                    // A new user is looked up by _newUserID after the save, since it had no object
                    // before.
                    _currentUser = (UserBusinessLayer.Unit as BusinessData.IProject).ResolveAll<BusinessData.IUser>(temp).Select(
                        s => s.Value).FirstOrDefault();
                }

                if (_currentUser != null)
                {
                    this.ParentForm.UpdateUser(_currentUser, bNewUser, true, oldUserName, _oldType);

                    this.SetUser(_currentUser);

                    udb.ChangeCount = 0;
                }
            }

            // Undo history is cleared after every save attempt, whether or not it succeeded.
            BusinessLog.BusinessLogicFactory.GetUndoStack().Clear(-1);
            this.Cursor = Cursors.Arrow;
            chk_onetimeuser.IsEnabled = false;
            SetQuotaSettingComboBox(false);
            SetPanelKeyboardComboBox(false);
            SetQuotaTextBox();
            txt_username.ScrollToHome();
        }

        private void SetPanelKeyboardComboBox(bool enable)
        {
            combo_PanelKeyBoard.IsEnabled = enable;
        }

        private void SetQuotaSettingComboBox(bool enable)
        {
            combo_colorquota.IsEnabled = enable;
            combo_bwquota.IsEnabled = enable;
            combo_jobquota.IsEnabled = enable;
        }

        /// <summary>
        /// Blanks the count and limit boxes of each quota type whose combo is at index 0, leaving
        /// the other types untouched.
        /// </summary>
        private void SetQuotaTextBox()
        {
            if (combo_colorquota.SelectedIndex == 0)
            {
                txt_colorcount.Text = "";
                txt_colorquota.Text = "";
            }

            if (combo_bwquota.SelectedIndex == 0)
            {
                txt_bwcount.Text = "";
                txt_bwquota.Text = "";
            }

            if (combo_jobquota.SelectedIndex == 0)
            {
                txt_printcount.Text = "";
                txt_printquota.Text = "";
            }
        }

        /// <summary>
        /// Checks formats, lengths and password matching, showing the error element of each failing
        /// field and hiding it for each passing one. Returns true only when all six flags stay
        /// true. Card id, PIN and e-mail are checked only when non-empty, and passwords only at
        /// authentication index 0.
        /// </summary>
        protected bool ValidateClientInput()
        {
            bool bUsernameOk = true;
            bool bPasswordOk = true;
            bool bCardIdOk = true;
            bool bPinOk = true;
            bool bDomainOk = true;

            // Email is not mandatory field. Only check when Email contains.
            bool bEmailOk = true;

                BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
                // A missing or whitespace-only name fails before any pattern is tried.
                if (udb.UserName == null || udb.UserName.Trim().Length <= 0)
                {
                    txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_REQUIRED;
                    canvas_username_error.Visibility = Visibility.Visible;
                    bUsernameOk = false;
                }
                    // Check if username contains russian characters & empty spaces
                    else if (_uiCulture == russianUICulture && (!Regex.IsMatch(udb.UserName, @"^[!-\~]+$")
                                                                 || Regex.IsMatch(udb.UserName, @"[\""\'\(\)\*\+\,\/\:\;\<\=\>\?\[\\\]\`\{\|\}\~]")
                                                                 || udb.UserName.Length > _maxUserNameLength))
                {
                    // Under the Russian culture the name must be printable ASCII without spaces,
                    // must avoid a wider punctuation set and must fit _maxUserNameLength.
                    txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_NAME_INVALID;
                    canvas_username_error.Visibility = Visibility.Visible;
                    bUsernameOk = false;
                }
                    // Check Username has invalid characters
                else if (Regex.IsMatch(udb.UserName, @"[\""\*\+\,\/\:\;\<\=\>\?\[\\\]\|]")
                    || udb.UserName.Length > _maxUserNameLength)
                {
                    // Other cultures reject only a narrower punctuation set and overlong names, so
                    // spaces and non-ASCII letters pass.
                    txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_NAME_INVALID;
                    canvas_username_error.Visibility = Visibility.Visible;
                    bUsernameOk = false;
                }
                else
                {
                    canvas_username_error.Visibility = Visibility.Hidden;
                }

            // Check Domain has invalid characters
            if (Regex.IsMatch(udb.Domain, @"[ \""\'\(\)\*\+\,\/\:\;\<\=\>\?\[\\\]\`\{\|\}\~]"))
            {
                // Unlike the user name, a domain may not contain spaces; an empty domain passes.
                txt_errorDomain.Text = RoleManagerTool.Resources.ERROR_DOMAIN_NAME;
                cnv_domain_error.Visibility = Visibility.Visible;
                bDomainOk = false;
            }
            else
            {
                cnv_domain_error.Visibility = Visibility.Hidden;
            }

            // Set when the two password boxes differ; it selects the mismatch message below.
            bool bPasswordMatches = false;
            // Only index 0 has a local password; other types skip all password checks.
            if (combo_authentication.SelectedIndex == 0)
            {
                if (txt_password.Password != txt_reenterpassword.Password)
                {
                    bPasswordMatches = true;
                }
                else if (txt_password.Password == _displayPassword) // unchanged
                {
                    bPasswordOk = true;
                }
                else if (txt_password.Password.Length > _maxUserPasswordLength)
                {
                    bPasswordOk = false;
                }
                else if (txt_password.Password.Length > 0)
                {
                    // Builtin users need different rules
                    if (_currentUser != null &&
                        (_currentUser.Id == Convert.ToInt32(BusinessData.eBuiltInUser.Service) ||
                         _currentUser.Id == Convert.ToInt32(BusinessData.eBuiltInUser.Remoteaccessservice)))
                    {
                        // For the two built-in service accounts the password must stay within a
                        // narrow ASCII range and avoid a short list of excluded characters.
                        if (Regex.IsMatch(txt_password.Password, @"^[\u0020-\u007F]*$"))
                        {
                            if (Regex.IsMatch(txt_password.Password,
                                              @"[\u0022\u0026\u0027\u003C\u003E\u005B\u005D\u007F]"))
                            {
                                bPasswordOk = false;
                            }
                        }
                        else
                        {
                            bPasswordOk = false;
                        }
                    }
                    else
                    {
                        // reminder : No control characters gets past the textbox any longer.. doesn't matter.
                        
                        // PNP upgrade password policy extended the allowed characters to include all characters from 
                        // the entire basic latin (ANSI) character set, with the exception of NULL(U+0000). it also adds  
                        // additional rules of euro symbol, and common monetary symbols. cyrillic(russian) and greek characters are added to the 
                        // allowed set as well.

                        // Start by doing rough check for ANSI characters
                        if (Regex.IsMatch(txt_password.Password, @"^[\u0020-\u007F\u00C0-\u017F\u0400-\u045F\u03B0-\u03CF\u00A2\u00A3\u00A7\u00AA\u00B0\u00B5\u00BF\u0192\u0490\u0386\u0388\u0389\u038A\u038C\u038E\u038F\u0390\u03AC\u03AD\u03AE\u03AF\u20A3\u20AC]*$"))
                        {
                            // For other users an allow-list covers basic Latin plus selected
                            // extended, Greek, Cyrillic and currency characters; a character
                            // outside it, or any hit on either blacklist, fails.
                            if (Regex.IsMatch(txt_password.Password,
                                              @"[\u0022\u0025\u0026\u0027\u003C\u003E\u005B\u005D\u007F]"))
                            {
                                bPasswordOk = false;
                            }
                            else if (Regex.IsMatch(txt_password.Password, @"[\u00D7\u00F7\u0108\u0109\u010A\u010B\u0111\u0114\u0115\u011C\u011D\u0120\u0121\u0124\u0125\u0126\u0127\u0128\u0129\u012C\u012D\u0132\u0133\u0134\u0135\u0137\u0138\u013F\u0140\u0144\u0145\u0146\u0149\u014A\u014B\u014E\u014F\u0400\u040D\u0440\u0441\u0450\u045D]"))
                            {
                                bPasswordOk = false;
                            }
                        }
                        else
                        {
                            bPasswordOk = false;
                        }
                    }
                }

                // A mismatch takes precedence over the invalid-password message.
                if (bPasswordMatches)
                {
                    txt_errorPassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_MISMATCH;
                    canvas_password_error.Visibility = Visibility.Visible;
                    bPasswordOk = false;
                }
                else if (!bPasswordOk)
                {
                    txt_errorPassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_INVALID;
                    canvas_password_error.Visibility = Visibility.Visible;
                }
                else
                {
                    canvas_password_error.Visibility = Visibility.Hidden;
                }
            }
            
            if (txt_cardid.Text != "")
            {
                // A card id must be printable ASCII or whitespace, avoid the listed punctuation
                // and fit _maxCardIdLength.
                if (!Regex.IsMatch(txt_cardid.Text, @"^[\s!-\~]+$")
                    || Regex.IsMatch(txt_cardid.Text, @"[\""\*\+\,\/\:\;\<\=\>\?\[\\\]\|\]]")
                    || txt_cardid.Text.Length > _maxCardIdLength)
                {
                    txt_error_CardID.Visibility = Visibility.Visible;
                    bCardIdOk = false;
                }
                else
                {
                    txt_error_CardID.Visibility = Visibility.Hidden;
                }
            }

            if (txt_pincode.Password != "")
            {
                // In the case of having our mad CID+PIN card numbers (see bug 821) we have some extra rules here
                if (Regex.IsMatch(txt_pincode.Password, @"^[0-9]+$") ||
                    Regex.IsMatch(txt_pincode.Password, @"^\#11\#[a-zA-Z0-9!#()*\+,-./:;=?@\\^_`{|}~]+\#11\#$"))
                {
                    // A PIN must be all digits or the #11#-wrapped form, and at most
                    // _maxPinCodeLength long: "1234" passes, "12a4" fails.
                    if (txt_pincode.Password.Length <= _maxPinCodeLength)
                    {
                        canvas_pincode_error.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        txt_error_PinCode.Text = RoleManagerTool.Resources.USERPANEL_ERRORPINCODE;
                        canvas_pincode_error.Visibility = Visibility.Visible;
                        bPinOk = false;
                    }
                }
                else
                {
                    txt_error_PinCode.Text = RoleManagerTool.Resources.USERPANEL_ERRORPINCODE;
                    canvas_pincode_error.Visibility = Visibility.Visible;
                    bPinOk = false;
                }
            }

            if (txt_Email.Text != "")
            {
                bEmailOk = Regex.IsMatch(txt_Email.Text,
                                         "\\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\\Z",
                                         RegexOptions.IgnoreCase);
                if (!bEmailOk)
                {
                    error_Email_text.Visibility = Visibility.Visible;
                }
                else
                {
                    error_Email_text.Visibility = Visibility.Hidden;
                }
            }

            if (bUsernameOk && bPasswordOk && bCardIdOk && bPinOk && bDomainOk && bEmailOk)
            {
                return true;
            }

            return false;
        }

        // Business Logic
        protected bool ValidateBusinessLogic(bool bCheckUserName, bool bCheckPinCode, bool bCheckCardID)
        {
            // Asks the business layer to validate selected binding fields. Each dictionary key
            // names one check and maps to the same binding object; FieldValidate returns a flag
            // per key, and only returned keys update their error elements. The uniqueness keys
            // UserName, CardId and PinCode are added only when requested.
            bool bValidatedOk = true;
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            // The name is trimmed in the binding itself, so the saved name carries no outer
            // spaces.
            udb.UserName = udb.UserName.Trim();

            Dictionary<string, object> objects = new Dictionary<string, object>();
            objects.Add("ColorQuota", udb);
            objects.Add("BlackQuota", udb);
            // Print-quota checks are requested only while the job quota setting is "on".
            if (udb.PanelJobQuotaSetting == "on")
            {
                objects.Add("PrintCurrentQuota", udb);
                objects.Add("PrintQuota", udb);
            }
            objects.Add("JobQuota", udb);

            objects.Add("AuthenticationType", udb);

            if (bCheckUserName)
            {
                objects.Add("UserName", udb);
            }
            if (bCheckCardID)
            {
                objects.Add("CardId", udb);
            }

            if (bCheckPinCode)
            {
                objects.Add("PinCode", udb);
            }

            List<string> userNames = new List<string>();
            // The upper-cased name is looked up to see whether it belongs to a built-in user,
            // which switches the "exists" message to "invalid name".
            string upperName = Utilities.ConvertASCIIToUpper(udb.UserName);
            userNames.Add(upperName);

            IPagedEnumerable<KeyValuePair<string, BusinessData.IUser>> foundUser = (_userBusinessLayer.Unit as BusinessData.IProject).ResolveAll<BusinessData.IUser>(userNames);
            
            bool found = foundUser.Any(x => x.Value.IsBuiltIn);
            Dictionary<string, bool> bHypo = _userBusinessLayer.FieldValidate(objects);

            if (bHypo.Keys.Contains("PrintQuota"))
            {
                if (!bHypo["PrintQuota"])
                {
                    txt_errorquota_print.Visibility = Visibility.Visible;
                    bValidatedOk  = false;
                }
                else
                {
                    txt_errorquota_print.Visibility = Visibility.Hidden;
                }
            }

            if (bHypo.Keys.Contains("PrintCurrentQuota"))
            {
                if (!bHypo["PrintCurrentQuota"])
                {
                    txt_errorquota_current_print.Visibility = Visibility.Visible;
                    bValidatedOk = false;
                }
                else
                {
                    txt_errorquota_current_print.Visibility = Visibility.Hidden;
                }
            }

            if (bHypo.Keys.Contains("AuthenticationType"))
            {
                if (!bHypo["AuthenticationType"])
                {
                    txt_errorDomain.Text = RoleManagerTool.Resources.ERROR_DOMAIN_REQUIRED;
                    cnv_domain_error.Visibility = Visibility.Visible;
                    bValidatedOk = false;
                }
                else
                {
                    cnv_domain_error.Visibility = Visibility.Hidden;
                }
            }



            if (bHypo.Keys.Contains("UserName"))
            {
                if (!bHypo["UserName"])
                {
                    txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_EXIST;
                    if (found)
                    {
                        txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_NAME_INVALID;
                    }
                    canvas_username_error.Visibility = Visibility.Visible;
                    bValidatedOk = false;
                }
                else
                {
                    // On success the text goes back to the "required" message that
                    // ValidateClientInput also uses for an empty name.
                    txt_errorFilename.Text = RoleManagerTool.Resources.ERROR_USER_REQUIRED;
                    canvas_username_error.Visibility = Visibility.Hidden;
                    
                }
            }

            if (bHypo.Keys.Contains("CardId"))
            {
                if (!bHypo["CardId"])
                {
                    canvas_cardId_error.Visibility = Visibility.Visible;
                    canvas_cardId_error_text.Text = RoleManagerTool.Resources.ERROR_CARDID_EXIST; ;
                    bValidatedOk = false;
                }
                else
                {
                    canvas_cardId_error.Visibility = Visibility.Hidden;                    
                }
            }

            if (bHypo.Keys.Contains("PinCode"))
            {
                if (!bHypo["PinCode"])
                {
                    txt_error_PinCode.Text = RoleManagerTool.Resources.ERROR_PINCODE_EXIST;
                    canvas_pincode_error.Visibility = Visibility.Visible;
                    bValidatedOk = false;
                }
                else
                {
                    canvas_pincode_error.Visibility = Visibility.Hidden;                    
                }
            }

            return bValidatedOk;
        }

        /// <summary>
        /// Interprets the navigation command returned by the business layer: StayWithError shows
        /// the form-level error and returns false; UpdateGroupListWithError may show a copy or move
        /// warning chosen by a substring of FormLevelError; other commands return true silently.
        /// The argument is cast to UserNavCommand before use.
        /// </summary>
        protected virtual bool Next(MidaTra.RoleManagerTool.BusinessLayer.Interfaces.NavigationCommand cmmd)
        {
            bool retval = true;
            switch ((cmmd as BusinessLog.UserNavCommand).NavCommand)
            {
                case BusinessLog.UserNavCommand.eUserCommand.StayWithError:
                    MessageBox.Show(_udb.FormLevelError, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    retval = false;
                    break;
                // UpdateGroupListWithError still returns true. Only CopyTo and MoveTo form errors produce a warning
                // here.
                case BusinessLog.UserNavCommand.eUserCommand.UpdateGroupListWithError:
                    if (_udb.FormLevelError.Contains("CopyTo"))
                    {
                        MessageBox.Show(RoleManagerTool.Resources.WARNING_COPYTO, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (_udb.FormLevelError.Contains("MoveTo"))
                    {
                        MessageBox.Show(RoleManagerTool.Resources.WARNING_MOVETO, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    break;
                case BusinessLog.UserNavCommand.eUserCommand.UpdateUserList:
                    // Intentional 
                    break;
            }

            return (retval);
        }
        
        /// <summary>
        /// Any password edit counts as a change and hides a shown password error.
        /// </summary>
        private void txt_password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            udb.ChangeCount += 1;
            if (canvas_password_error.Visibility == Visibility.Visible)
            {
                canvas_password_error.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Typing in the name counts as a change, while emptying the box resets the count to zero.
        /// </summary>
        private void txt_username_TextChanged(object sender, TextChangedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            if (txt_username.Text.Length > 0)
            {

                if (canvas_username_error.Visibility == Visibility.Visible)
                {
                    canvas_username_error.Visibility = Visibility.Hidden;
                }
                udb.ChangeCount += 1;
            }
            else
            {
                udb.ChangeCount = 0;
            }
        }

        /// <summary>
        /// Any PIN edit counts as a change and hides a shown PIN error.
        /// </summary>
        private void txt_pincode_PasswordChanged(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            udb.ChangeCount += 1;
            if (canvas_pincode_error.Visibility == Visibility.Visible)
            {
                canvas_pincode_error.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Any card id edit counts as a change and hides a shown card id error.
        /// </summary>
        private void txt_cardid_TextChanged(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            udb.ChangeCount += 1;

            if (canvas_cardId_error.Visibility == Visibility.Visible)
            {
                canvas_cardId_error.Visibility = Visibility.Hidden;
            }
        }

        private void combo_domain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items leaves the index at -1; returning then keeps udb.Domain instead
            // of reading a null SelectedItem.
            if (combo_domain.SelectedIndex < 0)
            {
                return;
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            udb.Domain = combo_domain.SelectedItem.ToString();

            if (udb.Domain.Length > 0)
            {
                ToolTipService.SetToolTip(this.combo_domain, udb.Domain);
            }
        }

        private void combo_ldapserver_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same guard as for domains, for the LDAP list being cleared.
            if (combo_ldapserver.SelectedIndex < 0)
            {
                return;
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            udb.LdapServerName = combo_ldapserver.SelectedItem.ToString();

            if (udb.LdapServerName.Length > 0)
            {
                ToolTipService.SetToolTip(this.combo_ldapserver, udb.LdapServerName);
            }
        }

        /// <summary>
        /// Once the LDAP combo text exceeds 256 characters, every key except Backspace is
        /// swallowed, Delete included.
        /// </summary>
        private void combo_ldap_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (combo_ldapserver.Text.Length > 256)
            {
                if (e.Key != Key.Back) 
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// Any left-button release over the role list counts as a change, even when no box is
        /// toggled.
        /// </summary>
        private void stack_roles_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            
            udb.ChangeCount += 1;
        }

        /// <summary>
        /// Save-and-new. Validates with every uniqueness check on, saves, updates the parent, then
        /// asks for the next user id in a WindowUserId dialog prefilled with the smallest unused
        /// id. Cancelling clears the current user and runs the cancel handler; confirming starts a
        /// fresh new user with the same preselected group and id list.
        /// </summary>
        private void splitbtn_SaveNewClicked(object sender, EventArgs e)
        {
            // The PIN box has no binding, so it is copied by hand before validation reads the
            // binding.
            _udb.PinCode = txt_pincode.Password;

            if (!combo_authentication.SelectedValue.ToString().Equals(RoleManagerTool.Resources.AUTHENTICATION_LOCAL, StringComparison.CurrentCultureIgnoreCase))
            {
                _udb.CardId = "";
                _udb.PinCode = "";
                _udb.EmailAddress = "";
                _udb.Homedirectory = "";
            }

            // Unlike btn_Save_Click, all three uniqueness checks are always requested here.
            if (!ValidateBusinessLogic(true, true, true) || !ValidateClientInput())
            {
                VisualEffects2D.Shake((TranslateTransform)this.WindowTranslateTransform, -10);
                return;
            }

            this.Cursor = Cursors.Wait;

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            // Unlike btn_Save_Click, show_viewmode is not called before saving, so the masks stay
            // visible.
            if (SaveUser() && this.ParentForm != null)
            {
                if (_currentUser != null)
                {
                    ParentForm.UpdateUser(_currentUser, true, true, null, _oldType, true);
                }

                // SaveUser has just added the saved id to the sorted list that SmallestUnusedNo
                // searches.
                int suggestedUserId = Utilities.SmallestUnusedNo(_sortedUserIds, 0, _sortedUserIds.Count);

                BusinessLog.BusinessLogicFactory.GetUndoStack().Clear(-1);

                // The main window is dimmed while the modal id dialog is open; the dialog is
                // placed at a fixed offset from that window.
                this.ParentForm.ParentWindow.Opacity = 0.7;
                WindowUserId wui = new WindowUserId(suggestedUserId, _sortedUserIds);
                wui.Top = this.ParentForm.ParentWindow.Top + 100;
                wui.Left = this.ParentForm.ParentWindow.Left + 95;

                if (wui.ShowDialog() == true) suggestedUserId = wui.UserID;
                else { 
                    this.ParentForm.ParentWindow.Opacity = 1.0; 
                    _currentUser = null;
                    // The EventArgs is cast to RoutedEventArgs for btn_cancel_Click; with
                    // _currentUser null that takes its new-user branch back to view mode.
                    btn_cancel_Click(sender, (RoutedEventArgs)e);
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                this.ParentForm.ParentWindow.Opacity = 1.0;

                // Group and id list are held in locals because NewUser reassigns both fields from
                // its arguments.
                BusinessData.IGroup tempGroup = _selectedGroup;
                List<int> tempSortedUserIds = _sortedUserIds;

                // Clear out groups UI elements
                list_groups.Items.OfType<CheckBox>().ToList().ForEach(cb => cb.IsChecked = false);

                // bKeepValues false gives the next user a fully reset form.
                NewUser(suggestedUserId, false, tempGroup, tempSortedUserIds);
            }
            
            // Scrolls the role list back to its first item for the next entry.
            if (list_roles.Items.Count > 0)
            {
                list_roles.ScrollIntoView(list_roles.Items[0]);
            }
            txt_username.Focus();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Save-and-duplicate. Same flow as save-and-new, except that NewUser keeps the current
        /// inputs, so roles, groups, quotas and other settings carry over while name, password,
        /// card id and PIN are blanked.
        /// </summary>
        private void splitbtn_SaveDuplicateClicked(object sender, EventArgs e)
        {
            _udb.PinCode = txt_pincode.Password;

            if (!combo_authentication.SelectedValue.ToString().Equals(RoleManagerTool.Resources.AUTHENTICATION_LOCAL, StringComparison.CurrentCultureIgnoreCase))
            {
                _udb.CardId = "";
                _udb.PinCode = "";
                _udb.Homedirectory = "";
                _udb.EmailAddress = "";
            }

            if (!ValidateBusinessLogic(true, true, true) || !ValidateClientInput())
            {
                VisualEffects2D.Shake((TranslateTransform)this.WindowTranslateTransform, -10);
                return;
            }
            this.Cursor = Cursors.Wait;

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            if (SaveUser() && this.ParentForm != null)
            {
                if (_currentUser != null)
                {
                    ParentForm.UpdateUser(_currentUser, true, true, null, _oldType);
                }

                int suggestedUserId = Utilities.SmallestUnusedNo(_sortedUserIds, 0, _sortedUserIds.Count);
                BusinessLog.BusinessLogicFactory.GetUndoStack().Clear(-1);
                this.ParentForm.ParentWindow.Opacity = 0.7;
                WindowUserId wui = new WindowUserId(suggestedUserId, _sortedUserIds);
                wui.Top = this.ParentForm.ParentWindow.Top + 100;
                wui.Left = this.ParentForm.ParentWindow.Left + 95;

                if (wui.ShowDialog() == true) suggestedUserId = wui.UserID;
                else {
                    this.ParentForm.ParentWindow.Opacity = 1.0;
                    _currentUser = null;
                    btn_cancel_Click(sender, (RoutedEventArgs)e);
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                this.ParentForm.ParentWindow.Opacity = 1.0;
                // With bKeepValues true, NewUser clears only card id and PIN, so name and
                // passwords are cleared here.
                NewUser(suggestedUserId, true, _selectedGroup, _sortedUserIds);
                udb.UserName = "";
                udb.Pwd = "";
                this.txt_password.Password = "";
                this.txt_reenterpassword.Password = "";
            }

            txt_username.Focus();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Copies what the binding cannot hold by itself: the password (only when changed and
        /// local), the PIN, checked roles with the default suffix stripped, the department and
        /// checked groups. Sends a Save command with the current user and _newUserID, takes the
        /// returned unit as the current user, and records the id in the sorted list. Returns Next's
        /// verdict, false on StayWithError.
        /// </summary>
        protected bool SaveUser()
        {
            if (UserBusinessLayer == null)
            {
                throw new ApplicationException("User Business Layer is not Ready");
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            // Binding for password box doesn't work; so do manually

            if (txt_password.Password != _displayPassword)
            {
                // Index 0 is local authentication; other types never send a password.
                if (combo_authentication.SelectedIndex == 0)
                {
                    udb.Pwd = txt_password.Password;
                }
            }

            udb.PinCode = txt_pincode.Password;

            udb.Roles = new List<string>();
            // TextBlock items from a view-mode list always count as selected, checkboxes only when
            // checked.
            foreach(object o in list_roles.Items)
            {
                if(o is CheckBox)
                {
                    CheckBox cb = o as CheckBox;
                    if(cb.IsChecked == true)
                    {
                        udb.Roles.Add(cb.Content.ToString().Replace(" " + RoleManagerTool.Resources.USERPANEL_DEFAULT_ROLE, ""));
                    }
                }
                else if(o is TextBlock)
                {
                    TextBlock tb = o as TextBlock;
                    udb.Roles.Add(tb.Text);
                }
            }

            // The department is written only when one is selected; PagingCombo_SelectionChanged
            // already empties it on deselection.
            if (PagingCombo.SelectedIndex >= 0)
                udb.Department = PagingCombo.SelectedItem.ToString();

            udb.Groups = new List<string>();
            foreach (object o in list_groups.Items)
            {
                if (o is CheckBox)
                {
                    CheckBox cb = o as CheckBox;
                    if (cb.IsChecked == true)
                    {
                        udb.Groups.Add(cb.Content.ToString());
                    }
                }
                else if (o is TextBlock)
                {
                    TextBlock tb = o as TextBlock;
                    udb.Groups.Add(tb.Text);
                }
            }

            BusinessLog.UserUnitCommand ukc = new BusinessLog.UserUnitCommand();
            ukc.UnitCommand = BusinessLog.UserUnitCommand.eUserUnitCommand.Save;

            BusinessData.IUnitOfWork auw = Project;

            // Same domain rule as in btn_Save_Click, applied to the user object itself.
            if (_currentUser != null && combo_authentication.SelectedIndex != 2 && _currentUser.Domain != null)
            {
                _currentUser.Domain = ""; // Should clear domain when user area not 'Domain'
            }

            bool bResult = Next(UserBusinessLayer.ProcessCommand(out auw, ukc, udb, _currentUser, _newUserID));
            // _currentUser becomes null when the returned unit is not an IUser.
            _currentUser = auw as BusinessData.IUser;
            // The id is added and the list re-sorted on every save, keeping it ordered for
            // SmallestUnusedNo.
            _sortedUserIds.Add(_newUserID);
            _sortedUserIds.Sort();
            return bResult;
        }
        
        /// <summary>
        /// Moves users into the given groups through a MoveTo command. Throws ArgumentException for
        /// an empty user or group list. Stores an undo context on the cached binding, runs the
        /// command and returns Next for the binding's NavCmd; it also subscribes a handler on the
        /// shared undo stack that calls Next again after a redo.
        /// </summary>
        public bool MoveTo(List<BusinessData.IUser> users, List<string> groupNames)
        {
            if (users == null || users.Count <= 0)
            {
                throw new ArgumentException("No user to move");
            }

            if (groupNames == null || groupNames.Count <= 0)
            {
                throw new ArgumentException("No group selected");
            }

            BusinessLog.UserUnitCommand ukc = new BusinessLog.UserUnitCommand();
            ukc.UnitCommand = BusinessLog.UserUnitCommand.eUserUnitCommand.MoveTo;

            BusinessLog.UserDataBinding udb = _udb;
            if (users != null && users.Count > 0)
            {
                udb.UndoContext = new BusinessLog.ViewContextUndo
                {
                    operation = RoleManagerTool.Resources.UNDO_MOVE,
                    entityNames = users.Select(u => u.Name).ToList(),
                    reportProgressUndo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_UNDOING),
                    reportProgressRedo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_MOVETO_TEXT)
                };
            }

            BusinessData.IUnitOfWork auw = Project;
            // Execute move to
            UserBusinessLayer.ProcessCommand(out auw, ukc, udb, users, groupNames);

            // Undo the movement make sure that the buttons still are ok
            MidaTra.RoleManagerTool.BusinessLayer.Interfaces.IUndoStack us = BusinessLog.BusinessLogicFactory.GetUndoStack();
            // Each call adds another handler to the shared stack; every handler calls Next on a
            // redo, reading NavCmd as it is at that moment.
            us.UndoneRedone += (context, redone) =>
            {
                if (redone)
                {
                    Next(new BusinessLog.UserNavCommand {NavCommand = udb.NavCmd});
                }
            };

            return Next(new BusinessLog.UserNavCommand { NavCommand = udb.NavCmd});
        }

        /// <summary>
        /// Copies users into one group through a CopyTo command, with the same argument checks,
        /// undo context, redo subscription and Next result as MoveTo.
        /// </summary>
        public bool CopyTo(List<BusinessData.IUser> users, string groupName)
        {
            if (users == null || users.Count <= 0)
            {
                throw new ArgumentException("No user to copy");
            }

            if (groupName == null || groupName.Length <= 0)
            {
                throw new ArgumentException("No group selected");
            }

            BusinessLog.UserUnitCommand ukc = new BusinessLog.UserUnitCommand();
            ukc.UnitCommand = BusinessLog.UserUnitCommand.eUserUnitCommand.CopyTo;

            BusinessLog.UserDataBinding udb = _udb;
            if (users != null && users.Count > 0)
            {
                udb.UndoContext = new BusinessLog.ViewContextUndo
                {
                    operation = RoleManagerTool.Resources.UNDO_COPY,
                    entityNames = users.Select(u => u.Name).ToList(),
                    reportProgressUndo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_UNDOING),
                    reportProgressRedo = makeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_COPYTO_TEXT)
                };
            }
            BusinessData.IUnitOfWork auw = Project;
            UserBusinessLayer.ProcessCommand(out auw, ukc, udb, users, groupName);

            // Undo the movement make sure that the buttons still are ok
            MidaTra.RoleManagerTool.BusinessLayer.Interfaces.IUndoStack us = BusinessLog.BusinessLogicFactory.GetUndoStack();
            // As in MoveTo, each call adds one more redo handler to the shared stack.
            us.UndoneRedone += (context, redone) =>
            {
                if (redone)
                {
                    Next(new BusinessLog.UserNavCommand { NavCommand = udb.NavCmd });
                }
            };

            return Next(new BusinessLog.UserNavCommand { NavCommand = udb.NavCmd});
        }

        /// <summary>
        /// Edit mode is inferred from the masks: true when any is visible, false when Masks is null
        /// or all are hidden.
        /// </summary>
        public bool IsInEdit()
        {
            bool bRetVal = false;
            
            // Check the state of one of the mask objects and determin edit state
            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                {
                    if (mask.Visibility == Visibility.Visible)
                    {
                        bRetVal = true;
                        break;
                    }
                }
            }

            return(bRetVal);
        }

        /// <summary>
        /// Built-in users get the restricted edit mode with read-only roles, others full edit mode;
        /// both then enable the quota and keyboard combos. Nothing happens without a current user.
        /// </summary>
        private void btn_Edit_Click(object sender, RoutedEventArgs e)
        {
            // Turn Off IME mode
            InputMethod.SetIsInputMethodEnabled(this.txt_cardid, false);
            InputMethod.SetIsInputMethodEnabled(this.txt_pincode, false);

            if (_currentUser == null) return;
            if (_currentUser.IsBuiltIn) show_buildineditmode(sender, e);
            else show_editmode(sender, e);

            SetQuotaSettingComboBox(true);

            SetPanelKeyboardComboBox(true);

            SetQuotaTextBox();

            txt_username.Focus();
            txt_username.SelectionStart = 0;
            txt_username.TabIndex = 1;
        }

        /// <summary>
        /// Edit mode for built-in users: a visual state by lower-cased name, roles shown as
        /// TextBlocks listing only the user's own roles, departments reloaded and masks shown.
        /// Groups, domains and LDAP servers are left as SetUser showed them.
        /// </summary>
        private void show_buildineditmode(object sender, RoutedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            if(_currentUser != null)
            {
                if (_currentUser.IsBuiltIn)
                {
                    switch (_currentUser.Name.ToLower())
                    {
                        case ("guest"):
                            VisualStateManager.GoToState(this, "UserEditModeGuest", true);
                            break;
                        case ("auditor"):
                            VisualStateManager.GoToState(this, "ReservedUserEditModeAuditor", true);
                            break;
                        case ("service"):
                            VisualStateManager.GoToState(this, "ReservedUserEditModeServiceTech", true);
                            break;
                        case ("remote-access-service"):
                            VisualStateManager.GoToState(this, "ReservedUserEditModeServiceTech", true);
                            break;
                        case ("undefined"):
                            VisualStateManager.GoToState(this, "ReservedUserEditModeUndefined", true);
                            break;
                        default:
                            VisualStateManager.GoToState(this, "ReservedUserEditMode", true);
                            break;
                    }
                }
            }
            else
            {
                VisualStateManager.GoToState(this, "ReservedUserEditMode", true);
            }


            udb.RoleCounter = 0;
            list_roles.Items.Clear();
            var rs = ((UserBusinessLayer.Unit as BusinessData.IProject).Roles.Where(c => c.Id != 0)).Select(c => c);
            foreach (BusinessData.IRole role in rs)
            {
                TextBlock cb = new TextBlock();
                cb.Text = role.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;

                // Only roles the user holds are listed, so RoleCounter ends equal to that count
                // and SaveUser reads these TextBlocks back as the user's roles.
                if (_currentUser != null && _currentUser.Roles != null && _currentUser.Roles.Count() > 0)
                {
                    System.Collections.Generic.IEnumerable<BusinessData.IRole> potentialRoles = _currentUser.Roles;
                    if (potentialRoles.Where(s => s.Name == role.Name).Select(s => s).Count() > 0)
                    {
                        list_roles.Items.Add(cb);
                        udb.RoleCounter++;
                    }
                }
            }
 
            PagingCombo.ContentList = (UserBusinessLayer.Unit as BusinessData.IProject).GetDepartments(_departmentPageSize, true);

            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                {
                    mask.Visibility = Visibility.Visible;
                }
            }
            udb.ChangeCount = 0;
        }

        /// <summary>
        /// Keeps udb.Department in step with the paging combo; no selection empties it.
        /// </summary>
        private void PagingCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            if (PagingCombo.SelectedIndex < 0)
            {
                udb.Department = "";
                return;
            }

            udb.Department = PagingCombo.SelectedItem.ToString();
        }

        /// <summary>
        /// Returns focus to the name box when a storyboard finishes.
        /// </summary>
        private void Storyboard_Completed(object sender, EventArgs e)
        {
            txt_username.Focus();
        }

        /// <summary>
        /// Reacts only in edit mode, so SetUser and show_viewmode changing the combo rebuild
        /// nothing. Hides the field errors, switches the visual state by the selected label and
        /// rebuilds roles and groups: for local authentication an existing user's roles and groups
        /// are checked, otherwise only the default role.
        /// </summary>
        private void combo_authentication_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_authentication.SelectedIndex < 0 || !IsInEdit())
            {
                return;
            }

            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            cnv_domain_error.Visibility = Visibility.Hidden;
            canvas_username_error.Visibility = Visibility.Hidden;
            canvas_pincode_error.Visibility = Visibility.Hidden;
            canvas_password_error.Visibility = Visibility.Hidden;
            error_Email_text.Visibility = Visibility.Hidden;
            canvas_cardId_error.Visibility = Visibility.Hidden;
            canvas_pincode_error.Visibility = Visibility.Hidden;
            
            bool isLocalAuth = false;
            // The selected label is matched against the localized resource texts, so the items
            // must carry those exact texts; anything that is neither local nor domain is treated
            // as LDAP.
            if (combo_authentication.SelectedValue.ToString().Equals(RoleManagerTool.Resources.AUTHENTICATION_LOCAL, StringComparison.CurrentCultureIgnoreCase))
            {
                VisualStateManager.GoToState(this, "UserEditModeLocalAuthentication", true);
                isLocalAuth = true;
            }
            else if (combo_authentication.SelectedValue.ToString().Equals(RoleManagerTool.Resources.AUTHENTICATION_DOMAIN, StringComparison.CurrentCultureIgnoreCase))
            {
                VisualStateManager.GoToState(this, "UserEditModeDomain", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "UserEditModeLDAP", true);
            }

            list_roles.Items.Clear();
            list_groups.Items.Clear();

            udb.RoleCounter = 0;
            udb.GroupCounter = 0;
            var rs = ((UserBusinessLayer.Unit as BusinessData.IProject).Roles.Where(c => c.Id != 0)).Select(c => c);
            foreach (BusinessData.IRole role in rs)
            {
                CheckBox cb = new CheckBox();
                cb.Content = role.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;
                cb.IsChecked = false;

                if (_currentUser != null && isLocalAuth != false && _currentUser.Roles != null && _currentUser.Roles.Count() > 0)
                {
                    System.Collections.Generic.IEnumerable<BusinessData.IRole> potentialRoles = _currentUser.Roles;
                    if (potentialRoles.Where(s => s.Name == role.Name).Select(s => s).Count() > 0)
                    {
                        cb.IsChecked = true;
                        udb.RoleCounter++;
                    }
                }
                else
                {
                    if (role.IsDefault)
                    {
                        cb.IsChecked = true;
                        udb.RoleCounter++;
                    }
                }

                cb.Click += new RoutedEventHandler(cb_Role_Click);

                if (role.IsDefault)
                {
                    _defaultRole = cb;

                    _defaultRole.FontWeight = FontWeights.Bold;
                    _defaultRole.Content = role.Name + " " + RoleManagerTool.Resources.USERPANEL_DEFAULT_ROLE;
                }

                list_roles.Items.Add(cb);
            }


            foreach (BusinessData.IGroup grp in (UserBusinessLayer.Unit as BusinessData.IProject).Groups)
            {
                CheckBox cb = new CheckBox();
                cb.Content = grp.Name;
                cb.FontSize = 12;
                cb.HorizontalAlignment = HorizontalAlignment.Left;
                cb.IsChecked = false;

                // Groups are checked only under local authentication; other types start with none.
                if (_currentUser != null && _currentUser.Groups != null)
                {
                    if (isLocalAuth != false && _currentUser.Groups != null && _currentUser.Groups.Count() > 0)
                    {
                        System.Collections.Generic.IEnumerable<BusinessData.IGroup> potentialGroups = _currentUser.Groups;
                        if (potentialGroups.Where(k => k.Name.ToLower() == grp.Name.ToLower()).Select(k => k).Count() > 0)
                        {
                            cb.IsChecked = true;
                            udb.GroupCounter++;
                        }
                    }
                }
                cb.Click += new RoutedEventHandler(cb_Group_Click);

                list_groups.Items.Add(cb);
            }
            
        }

        private void txt_homedirectory_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txt_Email_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// A keyboard choice counts as a change.
        /// </summary>
        private void combo_PanelKeyBoard_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;
            udb.ChangeCount += 1;
        }

        /// <summary>
        /// At the card id limit, typing keys are swallowed: digits, letters, space, numpad
        /// operators, OEM punctuation and anything pressed with Shift held. Editing keys such as
        /// Backspace and the arrows still work.
        /// </summary>
        private void txt_cardid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Cardid length
            if (txt_cardid.Text.Length >= _maxCardIdLength)
            {
                if((e.Key >= Key.D0 && e.Key <= Key.D9) ||
                   (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                   (e.Key >= Key.A && e.Key <= Key.Z) ||
                   e.Key == Key.Space ||                // Space key input not allowed
                   (e.Key >= Key.Multiply && e.Key <= Key.Divide) ||
                   (e.Key >= Key.OemSemicolon && e.Key <= Key.OemBackslash) || // Korean, Japanese "_", Chinease support
                   (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) //text input and shift key input
                    )
                {

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Letters, space, numpad operators, OEM punctuation and any key with Shift held are always
        /// blocked, leaving digits and editing keys; at _maxPinCodeLength digits are blocked too.
        /// </summary>
        private void txt_pincode_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Pincode space allow input
            if ((e.Key >= Key.A && e.Key <= Key.Z) ||
                (e.Key == Key.Space) ||                // Space key input not allowed
                (e.Key >= Key.Multiply && e.Key <= Key.Divide) ||
                (e.Key >= Key.OemSemicolon && e.Key <= Key.OemBackslash) || // Korean, Japanese "_", Chinease support
                (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) //text input and shift key input

                )
            {

                e.Handled = true;
                return;
            }

            if (txt_pincode.Password.Length >= _maxPinCodeLength)
            {
                if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same key filter as the PIN box, using the sender's text so one handler can serve several
        /// boxes; digits are blocked at _maxQuotaLength characters, 8 by default.
        /// </summary>
        private void txt_quota_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // quota space allow input
            if ((e.Key >= Key.A && e.Key <= Key.Z) ||
                (e.Key == Key.Space) ||                // Space key input not allowed
                (e.Key >= Key.Multiply && e.Key <= Key.Divide) ||
                (e.Key >= Key.OemSemicolon && e.Key <= Key.OemBackslash) || // Korean, Japanese "_", Chinease support
                (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) //text input and shift key input
                )
            {

                e.Handled = true;
                return;
            }

            TextBox tb = sender as TextBox;
            if (tb != null && tb.Text.Length >= _maxQuotaLength)
            {
                if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Allows digits and one decimal point with at most two decimals. A second point is
        /// refused. When the caret is after the point, nothing is selected and two decimals exist,
        /// digits are refused: "12.34" with the caret at the end rejects "5". The general filter
        /// then exempts the period keys, and the length cap uses _maxPrintQuotaLength.
        /// </summary>
        private void txt_printquota_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // no decimal inputs
            if(txt_printquota.Text.ToString().IndexOf('.') > -1)
            {
                if (e.Key == Key.OemPeriod || e.Key == Key.Decimal)
                {
                    e.Handled = true;
                    return;
                }
            }

            // decimals under limit 2 position allow input
            if(txt_printquota.Text.IndexOf('.') > -1)
            {
                if(txt_printquota.CaretIndex > txt_printquota.Text.IndexOf('.') && txt_printquota.SelectedText == ""
                    && txt_printquota.Text.Substring(txt_printquota.Text.IndexOf('.')).Length >= 3)
                {
                    if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.OemPeriod || e.Key == Key.Decimal))
                    {
                        e.Handled = true;
                        return;
                    }
                }                
            }

            // quota space, decimals allow input
            if ((e.Key >= Key.A && e.Key <= Key.Z) ||
                (e.Key == Key.Space) ||                // Space key input not allowed
                (e.Key >= Key.Multiply && e.Key <= Key.Divide && e.Key != Key.Decimal) ||
                (e.Key >= Key.OemSemicolon && e.Key <= Key.OemBackslash && e.Key != Key.OemPeriod) || // Korean, Japanese "_", Chinease support
                (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) //text input and shift key input
                )
            {

                e.Handled = true;
                return;
            }


            TextBox tb = sender as TextBox;
            if (tb != null && tb.Text.Length >= _maxPrintQuotaLength)
            {
                if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.OemPeriod || e.Key == Key.Decimal))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same rules as the print quota box, applied to the print count box.
        /// </summary>
        private void txt_printcount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // no decimal inputs
            if (txt_printcount.Text.ToString().IndexOf('.') > -1)
            {
                if (e.Key == Key.OemPeriod || e.Key == Key.Decimal)
                {
                    e.Handled = true;
                    return;
                }
            }

            // decimals under limit 2 position allow input
            if (txt_printcount.Text.IndexOf('.') > -1)
            {
                if (txt_printcount.CaretIndex > txt_printcount.Text.IndexOf('.') && txt_printcount.SelectedText == ""
                    && txt_printcount.Text.Substring(txt_printcount.Text.IndexOf('.')).Length >= 3)
                {
                    if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.OemPeriod || e.Key == Key.Decimal))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // quota space, decimals allow input
            if ((e.Key >= Key.A && e.Key <= Key.Z) ||
                (e.Key == Key.Space) ||                // Space key input not allowed
                (e.Key >= Key.Multiply && e.Key <= Key.Divide && e.Key != Key.Decimal) ||
                (e.Key >= Key.OemSemicolon && e.Key <= Key.OemBackslash && e.Key != Key.OemPeriod) || // Korean, Japanese "_", Chinease support
                (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) //text input and shift key input
                )
            {

                e.Handled = true;
                return;
            }


            TextBox tb = sender as TextBox;
            if (tb != null && tb.Text.Length >= _maxPrintQuotaLength)
            {
                if ((e.Key >= Key.D0 && e.Key <= Key.D9) || (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key == Key.OemPeriod || e.Key == Key.Decimal))
                {
                    e.Handled = true;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Box limits come from the settings read in the constructor, adding to the key
            // handlers' checks.
            txt_cardid.MaxLength = _maxCardIdLength;
            txt_pincode.MaxLength = _maxPinCodeLength;
        }

        /// <summary>
        /// Both Checked and Unchecked pass the box's current state; Convert.ToBoolean turns a null
        /// IsChecked into false.
        /// </summary>
        private void chk_onetimeuser_Checked(object sender, RoutedEventArgs e)
        {
            setOneTimeUserControls(Convert.ToBoolean(chk_onetimeuser.IsChecked));
        }

        private void chk_onetimeuser_Unchecked(object sender, RoutedEventArgs e)
        {
            setOneTimeUserControls(Convert.ToBoolean(chk_onetimeuser.IsChecked));
        }

        /// <summary>
        /// A one-time user is forced to the first authentication entry with the combo disabled;
        /// otherwise the combo is re-enabled without changing its selection.
        /// </summary>
        private void setOneTimeUserControls(bool isOneTimeUser)
        {
            if (isOneTimeUser)
            {
                this.combo_authentication.SelectedIndex = 0;
                this.combo_authentication.IsEnabled = false;
            }
            else
            {
                this.combo_authentication.IsEnabled = true;
            }
        }


        /// <summary>
        /// Index 0 disables both color boxes; any other index enables them and fills empty ones
        /// with 0.
        /// </summary>
        private void combo_colorquota_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_colorquota.SelectedIndex == 0)
            {
                txt_colorquota.IsEnabled = false;
                txt_colorcount.IsEnabled = false;
            }
            else
            {
                txt_colorquota.IsEnabled = true;
                txt_colorcount.IsEnabled = true;
                if (txt_colorquota.Text == "") { txt_colorquota.Text = "0"; }
                if (txt_colorcount.Text == "") { txt_colorcount.Text = "0"; }
            }
        }

        /// <summary>
        /// Same rule for the black-and-white boxes.
        /// </summary>
        private void combo_bwquota_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_bwquota.SelectedIndex == 0)
            {
                txt_bwquota.IsEnabled = false;
                txt_bwcount.IsEnabled = false;
            }
            else
            {
                txt_bwquota.IsEnabled = true;
                txt_bwcount.IsEnabled = true;
                if (txt_bwquota.Text == "") { txt_bwquota.Text = "0"; }
                if (txt_bwcount.Text == "") { txt_bwcount.Text = "0"; }
            }
        }

        /// <summary>
        /// Same rule for the print boxes, filled with 0.00 to match the two-decimal print format.
        /// </summary>
        private void combo_jobquota_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_jobquota.SelectedIndex == 0)
            {
                txt_printquota.IsEnabled = false;
                txt_printcount.IsEnabled = false;
            }
            else
            {
                txt_printquota.IsEnabled = true;
                txt_printcount.IsEnabled = true;
                if (txt_printquota.Text == "") { txt_printquota.Text = "0.00"; }
                if (txt_printcount.Text == "") { txt_printcount.Text = "0.00"; }
            }
        }

        /// <summary>
        /// Any home directory edit counts as a change.
        /// </summary>
        private void txt_homedirectory_TextChanged(object sender, TextChangedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            udb.ChangeCount += 1;
        }

        /// <summary>
        /// An e-mail edit counts as a change and hides the e-mail error until the next validation.
        /// </summary>
        private void txt_Email_TextChanged(object sender, TextChangedEventArgs e)
        {
            BusinessLog.UserDataBinding udb = this.LayoutRoot.DataContext as BusinessLog.UserDataBinding;

            udb.ChangeCount += 1;
            error_Email_text.Visibility = Visibility.Hidden;
        }
    }
}
