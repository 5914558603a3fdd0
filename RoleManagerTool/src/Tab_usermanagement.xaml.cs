/*
 * Drives a WPF tab that lists a project's groups on the left and a paged list of that project's
 * users on the right. Picking a group entry assigns a paged user set to Users, which updates the
 * paging state. LoadUsers then runs a BackgroundWorker whose progress reports build one StackPanel
 * row per user on the UI side, with the row's Name encoding a hashed user key. Copy, move and
 * delete collect the selected users by matching those keys against Users.CurrentPage and run the
 * business call on a worker through _userPanel or _groupPanel. They then reload the group list and
 * hook undo/redo handlers that restore the affected group and selection. The UserManagementBinding
 * held in LayoutRoot.DataContext carries the menu toggles, counts and enable flags, and
 * _donotUpdateUser stops programmatic group reselection from clearing and refilling the user list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using MidaTra.RoleManagerTool;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using System.Configuration;
using System.Windows.Media.Effects;
using System.Windows.Media;
using System.Windows.Data;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Documents;

namespace RoleManagerTool
{
    public partial class Tab_usermanagement : UserControl
    {
        /// <summary>
        /// Only the Id and Name are joined with this separator in GetUniqueUserKey; the
        /// authentication text and LDAP server name follow the name with nothing between them.
        /// </summary>
        private readonly string seperator = "#"; //Spearator to create unique key from row
        /// <summary>
        /// Compared against Groups.Count in LoadGroups; once the count reaches this value,
        /// MaxGroupNotMet becomes false.
        /// </summary>
        private int _maxGroupCount; //Maximum groups allowed
        /// <summary>
        /// Compared against Users.Count in LoadUsers to set MaxUserNotMet; the constructor's
        /// default is 10000 when the setting is absent or not a number.
        /// </summary>
        private int _maxUserCount; //Maximum users allowed
        /// <summary>
        /// Copy-to is offered in list_users_SelectionChanged only for users whose group count is
        /// below this value.
        /// </summary>
        private int _maxGroupsPerUser; //Maximum groups allowed a user can be a part of.
        /// <summary>
        /// Page length for every paged user set this tab builds, and the divisor in UpdateUser's
        /// page-number arithmetic and in the Start/End counters of the paging handlers.
        /// </summary>
        private int _userPagingSize; //Used for Paging of Users
        /// <summary>
        /// Taken by both the progress handler and the completion handler of the user-loading
        /// worker, so row creation and selection restore do not interleave.
        /// </summary>
        private object _lock; //Provides synchronization when updating users
        /// <summary>
        /// While true, group selection changes and ClearGroupList keep the current user rows and do
        /// not replace Users; UpdateUser raises it around its LoadGroups calls and clears it before
        /// returning.
        /// </summary>
        private bool _donotUpdateUser;
        /// <summary>
        /// Unique names of users affected by an undone or redone operation; bgk_RunWorkerCompleted
        /// selects the matching rows after the next load and then sets this back to null.
        /// </summary>
        private HashSet<string> _usersToSelect;
        /// <summary>
        /// Hover-delay timer that opens either the move-to or the copy-to submenu;
        /// _bMoveToMenuEntered chooses which one.
        /// </summary>
        private DispatcherTimer _dtMenu;
        private bool _bMoveToMenuEntered;
        private int _userPageCounts;
        /// <summary>
        /// Row index within the current page to scroll to and select once loading finishes; -1
        /// means no row is pending, and UpdateUser sets it after locating a user.
        /// </summary>
        private int _newUserIndex;
        /// <summary>
        /// Paged user set currently shown; it is replaced through the Users property so the binding
        /// counters and paging state follow.
        /// </summary>
        private IPagedEnumerable<IUser> _users;
        private IUser _selectedUser;
        private string _selectedUserName;
        private List<IGroup> _groups;
        private IGroup _selectedGroup;
        private IProject _project;
        private List<Canvas> _masks;
        /// <summary>
        /// Debounce timer for the search box; the search runs only after the text has stayed
        /// unchanged for the full interval.
        /// </summary>
        private DispatcherTimer _searchTimer;
        /// <summary>
        /// Last text that started a search, compared case-insensitively so a change of letter case
        /// alone does not search again.
        /// </summary>
        string _lastSearchText;
        /// <summary>
        /// True while the move-to or copy-to submenu is open; MenuOff leaves the user menu open
        /// while it is set.
        /// </summary>
        private bool _menuHoldFlag;

        /// <summary>
        /// Reads limits from app settings, falling back to the given defaults, and creates the
        /// timers and sentinel values before InitializeComponent so that any handler raised while
        /// the XAML loads finds them already set.
        /// </summary>
        public Tab_usermanagement()
        {
            //Getting Settings from app.config file
            _maxGroupCount = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxGroups"), 30);
            _maxUserCount = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxUsers"), 10000);
            _maxGroupsPerUser = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxGroupsPerUser"), 3);
            _userPagingSize = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("UserPageSize"), 64);

            _lock = new object();
            _dtMenu = new DispatcherTimer();
            _bMoveToMenuEntered = true; //The first separator after Move To menu item.

            // -1 marks that no new-user row is waiting to be selected after a load.
            _newUserIndex = -1;
            _selectedUserName = "";
            _searchTimer = new DispatcherTimer();
            _lastSearchText = "";

            InitializeComponent();

            // Each TextChanged stops and restarts this timer, so a burst of keystrokes gives a
            // single search 500 ms after the last one.
            _searchTimer.Tick += _searchTimer_Tick;
            _searchTimer.Interval = TimeSpan.FromMilliseconds(500);

            // A submenu opens only if the pointer stays on its menu item for 300 ms; the
            // MouseLeave handlers stop the timer before it can fire.
            _dtMenu.Tick += _dtMenu_Tick;
            _dtMenu.Interval = TimeSpan.FromMilliseconds(300);

            list_users.PreviewKeyUp += delegate(object s, KeyEventArgs e) { };
            list_users.KeyDown += delegate(object s, KeyEventArgs e) { };
            list_users.PreviewKeyDown += delegate(object s, KeyEventArgs e) { };
        }

        /// <summary>
        /// Fires once per hover: it opens whichever submenu last raised MouseEnter and then stops
        /// itself, so the submenu is not reopened on each tick.
        /// </summary>
        private void _dtMenu_Tick(object sender, EventArgs e)
        {
            if (_bMoveToMenuEntered)
            {
                //Timer kicked in on the move to menu.
                mnu_moveto.IsSubmenuOpen = true;
            }
            else
            {
                //Timer kicked in on the copy to menu.
                mnu_copyto.IsSubmenuOpen = true;
            }
            _dtMenu.Stop();
        }

        /// <summary>
        /// Every assignment refreshes the binding's HasUsers and TotalCount and picks the paging
        /// state. A set larger than one page is rewound to its first page with counters 1 to page
        /// size. For example, 150 users with page size 64 give PagingFirst and 1–64. A set that
        /// fits one page gets PagingNone and leaves StartCount and EndCount untouched for the
        /// caller to set.
        /// </summary>
        public IPagedEnumerable<IUser> Users
        {
            get { return _users; }
            set
            {
                UserManagementBinding binding = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
                _users = value;
                if (_users != null)
                {
                    if (binding != null) binding.HasUsers = true;

                    binding.TotalCount = _users.Count;

                    // Only sets with more users than one page need the first/next/last controls;
                    // the counters shown are then the first page's range.
                    if (binding.TotalCount > _userPagingSize)
                    {
                        _userPageCounts = _userPagingSize/binding.TotalCount;
                        VisualStateManager.GoToState(this, "PagingFirst", true);

                        // The field was assigned above, so this rewinds the new set rather than
                        // the one it replaces.
                        Users.FirstPage();
                        binding.StartCount = 1;
                        binding.EndCount = _userPagingSize;
                    }
                    else
                    {
                        VisualStateManager.GoToState(this, "PagingNone", true);
                    }
                }
                else
                {
                    if (binding != null) binding.HasUsers = false;
                }
            }
        }

        /// <summary>
        /// A null assignment is ignored, so the last selected user and its cached name stay in
        /// place.
        /// </summary>
        public IUser SelectedUser
        {
            get { return _selectedUser; }
            set
            {
                if (value != null)
                {
                    _selectedUser = value;
                    _selectedUserName = _selectedUser.Name;
                }
            }
        }

        /// <summary>
        /// HasGroups becomes true only when more than one group is present; a single group or null
        /// reports no groups to the binding.
        /// </summary>
        public List<IGroup> Groups
        {
            get { return _groups; }
            set
            {
                UserManagementBinding binding = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

                _groups = value;
                if (_groups != null && _groups.Count > 1)
                {
                    if (binding != null) binding.HasGroups = true;
                }
                else
                {
                    if (binding != null) binding.HasGroups = false;
                }
            }
        }

        /// <summary>
        /// Null is ignored, and a value whose name equals the current group's name, ignoring case,
        /// does not replace the stored instance.
        /// </summary>
        public IGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                if (value != null)
                {
                    if (_selectedGroup == null || !value.Name.Equals(_selectedGroup.Name, StringComparison.CurrentCultureIgnoreCase))
                    {
                        _selectedGroup = value;
                    }
                }
            }
        }

        /// <summary>
        /// Setting a project wires new user and group business layers to it, hands this tab to both
        /// panels as their parent, and refreshes the two fixed list entries with their member
        /// counts. Null is ignored.
        /// </summary>
        public IProject Project
        {
            get
            {
                return _project;
            }
            set
            {
                if (value != null)
                {
                    _project = value;

                    //Set Context for User Panel
                    {
                        IBusinessLayer ublayer = BusinessLogicFactory.GetUserBusinessLogic();
                        // The project object must also implement IUnitOfWork; otherwise this cast
                        // throws InvalidCastException.
                        ublayer.Unit = (IUnitOfWork)Project;
                        _userPanel.UserBusinessLayer = ublayer;
                        _userPanel.ParentForm = this;
                        _userPanel.Project = value;
                    }

                    //Set Context for Group Panel
                    {
                        IBusinessLayer gblayer = BusinessLogicFactory.GetGroupBusinessLogic();
                        gblayer.Unit = (IUnitOfWork)Project;
                        _groupPanel.GroupBusinessLayer = gblayer;
                        _groupPanel.ParentForm = this;
                    }
                    // Entries 0 and 1 are fixed ListBoxItems for all members and unassigned
                    // members; the unassigned count comes from the user-to-group mapping filtered
                    // From a null group.
                    if (list_groups.Items.Count >= 2)
                    {
                        (list_groups.Items[0] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_ALLMEMBERS + " (" + Project.GetPaged<IUser>(64).Count + ")"; ;
                        (list_groups.Items[1] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS + " (" + new PagedEnumerable<IUser>(Project.GetUsers2Groups().From<IGroup>(null), _userPagingSize).Count + ")"; ;
                        list_groups.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Whatever list is given, this tab's own mask canvas is appended and the same list
        /// instance is shared with both panels; null or an empty list starts a new list holding
        /// only this tab's mask.
        /// </summary>
        public List<Canvas> Masks
        {
            get { return _masks; }
            set
            {
                if (value != null && value.Count > 0)
                {
                    _masks = value;
                }
                else
                {
                    _masks = new List<Canvas>();
                }
                _masks.Add(cvs_Mask); //Add this tab's canvas mask
                if (_userPanel != null)
                {
                    _userPanel.Masks = _masks;
                }
                if (_groupPanel != null)
                {
                    _groupPanel.Masks = _masks;
                }
            }
        }

        public Window1 ParentWindow { get; set; }

        /// <summary>
        /// Closes the user menu unless a move/copy submenu is holding it open, always closes the
        /// group menu, and then asks the user panel to close its own menu.
        /// </summary>
        public void MenuOff()
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (uBind.Toggle && !_menuHoldFlag)
            {
                uBind.Toggle = false;
            }
            if (uBind.GroupToggle)
            {
                uBind.GroupToggle = false;
            }

            //Toggle Menu of User Control
            _userPanel.MenuOff();
        }

        /// <summary>
        /// Closes only the group menu; the user menu and submenu hold flag are untouched.
        /// </summary>
        public void Group_MenuOff()
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (uBind.GroupToggle)
            {
                uBind.GroupToggle = false;
            }
        }

        /// <summary>
        /// Closes the user menu regardless of _menuHoldFlag, unlike MenuOff.
        /// </summary>
        public void User_MenuOff()
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (uBind.Toggle)
            {
                uBind.Toggle = false;
            }
        }

        public void LoadUsers(List<IUser> usersToBeLoaded = null, ePagedPosition pos = ePagedPosition.CurrentPage)
        {
            // Fills list_users from either an explicit list, shown in the given order, or
            // Users.CurrentPage ordered by Id. FirstPage and LastPage hand over to the paging
            // handlers, which call back here with CurrentPage. The rows are built asynchronously
            // by a BackgroundWorker whose progress events create one row each.
            var userManagementBinding = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (userManagementBinding == null)
                throw new ArgumentNullException("User Management Binding Object cannot be NULL");

            // At least one source of users is required; a missing binding or missing source throws
            // before anything is cleared.
            if (Users == null && usersToBeLoaded == null)
                throw new ArgumentException("No User to load");

            // With no users anywhere there is nothing to load, and the existing rows are left as
            // they are.
            if (Users.Count <= 0 && (usersToBeLoaded == null || usersToBeLoaded.Count <= 0))
            {
                return;
            }

            // With the default limit of 10000, a set of exactly 10000 users already sets
            // MaxUserNotMet to false.
            if (Users.Count >= _maxUserCount)
            {
                userManagementBinding.MaxUserNotMet = false;
            }
            else
            {
                userManagementBinding.MaxUserNotMet = true;
            }

            // Both paging handlers move the page, set the counters and call LoadUsers again with
            // CurrentPage, so this call must return and not load a second time.
            switch (pos)
            {
                case ePagedPosition.FirstPage:
                    image_first_MouseLeftButtonUp(null, null);
                    break;
                case ePagedPosition.LastPage:
                    image_last_MouseLeftButtonUp(null, null);
                    break;
                default:
                    break;
            }
            if (pos != ePagedPosition.CurrentPage)
            {
                return;
            }

            // Rows are appended by progress events, so the list is emptied first; CreateUserItem
            // also skips any row whose name is already present.
            list_users.Items.Clear();

            // A new worker is created on each call; its handlers are the shared bgk_ methods,
            // which use _lock and _newUserIndex.
            var bgk = new BackgroundWorker();
            bgk.DoWork += bgk_DoWork;
            bgk.WorkerReportsProgress = true;
            bgk.ProgressChanged += bgk_ProgressChanged;
            bgk.RunWorkerCompleted += bgk_RunWorkerCompleted;

            // The explicit list is passed as the worker argument; bgk_DoWork falls back to the
            // current page when no argument is given.
            if (usersToBeLoaded != null)
                bgk.RunWorkerAsync(usersToBeLoaded);
            else
                bgk.RunWorkerAsync();
        }

        /// <summary>
        /// Reloads the list with Groups
        /// </summary>
        /// <param name="bResetFocus">Reset to default group list view</param>
        public void LoadGroups(bool bResetFocus = true, int lastIndex = -1, IGroup selectedGroup = null, bool bSetFocus = true)
        {
            // Rebuilds the group rows and the copy-to/move-to menus from Groups, refreshes the
            // fixed-entry counts and chooses a selection. bResetFocus selects All members;
            // otherwise bSetFocus restores lastIndex, or the row of the group whose name matches
            // selectedGroup. With both false the selection stays at -1.
            var uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (Groups == null)
                throw new ArgumentException("No Group to load");

            // The current index must be read before ClearGroupList removes the rows it refers to.
            if (lastIndex == -1)
                lastIndex = list_groups.SelectedIndex;

            ClearGroupList();

            // CreateGroupItem adds one copy-to and one move-to item per group, so both menus are
            // emptied first to avoid duplicates.
            mnu_moveto.Items.Clear();
            mnu_copyto.Items.Clear();
            //Add Default Groups
            if (list_groups.Items.Count >= 2)
            {
                (list_groups.Items[0] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_ALLMEMBERS + " (" + Project.GetPaged<IUser>(64).Count + ")";
                (list_groups.Items[1] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS + " (" + new PagedEnumerable<IUser>(Project.GetUsers2Groups().From<IGroup>(null), _userPagingSize).Count + ")";
            }
            // A group matching selectedGroup by name, ignoring case, overrides lastIndex with the
            // index of its newly created row.
            foreach (IGroup grp in Groups)
            {
                if (selectedGroup != null && grp.Name.Equals(selectedGroup.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    lastIndex = CreateGroupItem(grp);
                }
                else
                {
                    CreateGroupItem(grp);
                }
            }

            // Clearing the selection first means that setting the same index again still raises
            // SelectionChanged, so the user list for that entry is reloaded.
            list_groups.SelectedIndex = -1;

            if (bResetFocus)
            {
                list_groups.SelectedIndex = 0;
            }
            else if (bSetFocus)
            {
                if (lastIndex >= 0)
                    list_groups.SelectedIndex = lastIndex;

                // The view scrolls back to the top entry even when a lower row is selected.
                list_groups.ScrollIntoView(list_groups.Items[0]);
                list_groups.Focus();
            }

            //Max Group not met - Add Group as avail in UI.
            if (Groups.Count >= _maxGroupCount)
            {
                uBind.MaxGroupNotMet = false;
            }
            else
            {
                uBind.MaxGroupNotMet = true;
            }
        }

        /// <summary>
        /// Reads a fresh group set from the project and returns the single group whose name
        /// matches, ignoring case, or null. Once a match is found, every other fetched group is
        /// disposed and only the returned one stays in use. SingleOrDefault throws if two groups
        /// match.
        /// </summary>
        private IGroup ResolveGroupByName(string name)
        {
            var groups = Project.Groups;
            var filterd = groups.Where(g => g.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
            var matched = filterd.SingleOrDefault();
            if (matched != null)
                Utilities.Dispose(groups.Except(filterd)); //groups that are not matched should be disposed.
            return matched;
        }
        /// <summary>
        /// Handles Copy to Menu Items Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miCopyTo_Click(object sender, RoutedEventArgs e)
        {
            // Copies the selected users of the current page into the group named by the clicked
            // menu item. The work runs on a worker with the menu buttons and parent window
            // disabled until copyToBgw_RunWorkerCompleted re-enables them.
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            // The toggle is flipped before the early returns, so a click with no selection or an
            // unexpected sender still changes the menu state.
            uBind.Toggle = !uBind.Toggle;

            var mi = sender as MenuItem;
            if (mi == null)
                return;
            if (list_users.SelectedItems.Count <= 0)
                return;

            var listUsers = new List<IUser>(); //List of users that need to be added to the group.
            // Copy selected users to the group.
            foreach (StackPanel selectedSP in list_users.SelectedItems)
            {
                // Rows are matched by stripping the three-character "SP_" prefix from the row name
                // and comparing it with the hashed key of each user on the current page, so only
                // users of the page in view can be collected.
                var userToAdd =
                Users.CurrentPage.Where(s => GetUniqueUserKey(s) == selectedSP.Name.Substring(3)).Select(s => s).SingleOrDefault();
                if (userToAdd != null)
                    listUsers.Add(userToAdd);
            };
            // Disable controls
            var bgwCopyTo = new BackgroundWorker();
            btn_usermenu.IsEnabled = false;
            btn_groupmenu.IsEnabled = false;
            ParentWindow.IsEnabled = false;
            bgwCopyTo.DoWork += copyToBgw_DoWork;
            bgwCopyTo.RunWorkerCompleted += copyToBgw_RunWorkerCompleted;
            // The header is bound to the group row's "Name (count)" text, and GetGroupName turns
            // it into the bare group name for the business call.
            bgwCopyTo.RunWorkerAsync(new Tuple<List<IUser>, string>(listUsers, PresentationUtilities.GetGroupName(mi.Header.ToString()))); //Async call to copyto user

            //Toggle Menu of User Control
            if (uBind.Toggle)
            {
                uBind.Toggle = false;
            }
        }

        private void copyToBgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the controls disabled when the copy started; the user-menu button serves
            // as the marker that they were disabled.
            if (!btn_usermenu.IsEnabled)
            {
                btn_usermenu.IsEnabled = true;
                btn_groupmenu.IsEnabled = true;
                ParentWindow.IsEnabled = true;
            }

            if ((bool)e.Result)
            {
                // Clearing the flag lets the reselection done by LoadGroups reload the user list
                // with the new memberships.
                _donotUpdateUser = false;
                LoadGroups(false, -1, _selectedGroup);

                //Select the user back if present in the current view
                if (_selectedUser != null)
                {
                    // A row is reselected when its name without "SP_" equals GetUniqueName of the
                    // user's name followed by its authentication text.
                    var usr = list_users.Items.Cast<StackPanel>().Where(s =>
                    s.Name.Substring(3).Equals(
                            PresentationUtilities.GetUniqueName(_selectedUser.Name + GetAuthenticationTypeString(_selectedUser.AuthenticaionType, _selectedUser.Domain)))).SingleOrDefault();
                    if (usr != null)
                    {
                        list_users.SelectedItem = usr;
                    }
                }


                // create undoable context with the effected entities
                var undoStack = BusinessLogicFactory.GetUndoStack();
                var ctx = undoStack.UndoContext as ViewContextUndo;
                ctx.parentEntity = getSelectedGroupName();
                undoStack.UndoneRedone += delegate(object c, bool b)
                {
                    var vcu = c as ViewContextUndo;
                    _usersToSelect = vcu.entityNames.Select(n => PresentationUtilities.GetUniqueName(n)).ToHashSet();

                    Action act = (() =>
                    {
                        if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_ALLMEMBERS)
                        {
                            LoadGroups(false, 0, _selectedGroup);
                        }
                        else if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS)
                        {
                            LoadGroups(false, 1, _selectedGroup);
                        }
                        else
                        {
                            LoadGroups(false, -1, ResolveGroupByName(ctx.parentEntity));
                        }
                    });

                    // The undo stack event may be raised on another thread, so the reload is sent
                    // to the UI dispatcher when needed.
                    if (Dispatcher.CheckAccess())
                        act();
                    else
                        Dispatcher.Invoke(act);
                };
            }
        }

        /// <summary>
        /// BackgroundWorker threads do not take the UI thread's culture, so the configured
        /// UICulture is applied here for any resource text produced during the copy; without the
        /// setting the thread keeps its default.
        /// </summary>
        private void copyToBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            //Set the culture to display the UI in
            string uiCulture = ConfigurationManager.AppSettings["UICulture"];
            if (uiCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
            }

            var argsObj = e.Argument as Tuple<List<IUser>, string>;
            if (argsObj == null)
                throw new ArgumentNullException("COPYTO Arguments cannot be NULL");

            // The boolean from CopyTo becomes e.Result, which the completion handler casts to
            // decide whether to reload and register undo handling.
            e.Result = _userPanel.CopyTo(argsObj.Item1, argsObj.Item2);
        }

        /// <summary>
        /// Handles Move to Event of Users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mi_Click(object sender, RoutedEventArgs e)
        {
            // Moves the selected users of the current page into the group chosen in the menu,
            // using the currently viewed group as the source, on a worker with the controls
            // disabled until moveToBgw_RunWorkerCompleted.
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            uBind.Toggle = !uBind.Toggle;

            var mi = sender as MenuItem;
            if (mi == null)
                return;

            //Return from here if no user is selected.
            if (list_users.SelectedItems.Count <= 0)
                return;

            // The first name is the target; a second, source name is added only when a real group
            // is selected, so moves from the fixed entries pass just the target.
            var groupNames = new List<string>();
            groupNames.Add(PresentationUtilities.GetGroupName(mi.Header.ToString())); //Get the name sans count to move to.
            if (_selectedGroup != null)
            {
                groupNames.Add(_selectedGroup.Name); //Get the name of the group to move from
            }
            // move users
            var listUsers = new List<IUser>(); //List of users that need to be added to the group.
            // Copy selected users to the group.
            foreach (StackPanel selectedSP in list_users.SelectedItems)
            {
                var userToAdd = Users.CurrentPage.Where(s => GetUniqueUserKey(s) == selectedSP.Name.Substring(3)).Select(s => s).SingleOrDefault();
                if (userToAdd != null)
                    listUsers.Add(userToAdd);
            };

            // Disable controls
            var bgwMoveTo = new BackgroundWorker();
            btn_usermenu.IsEnabled = false;
            btn_groupmenu.IsEnabled = false;
            bgwMoveTo.RunWorkerCompleted += moveToBgw_RunWorkerCompleted;
            bgwMoveTo.DoWork += moveToBgw_DoWork;
            ParentWindow.IsEnabled = false;
            // The tuple carries the group names first and the users second; moveToBgw_DoWork swaps
            // them into MoveTo's parameter order.
            bgwMoveTo.RunWorkerAsync(new Tuple<List<string>, List<IUser>>(groupNames, listUsers)); //Async call to MoveTo user

            //Toggle Menu of User Control
            if (uBind.Toggle)
            {
                uBind.Toggle = false;
            }
        }

        /// <summary>
        /// Applies the configured UI culture to the worker thread, then runs the move and stores
        /// its boolean result.
        /// </summary>
        private void moveToBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            //Set the culture to display the UI in
            string uiCulture = ConfigurationManager.AppSettings["UICulture"];
            if (uiCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
            }

            var argsObj = e.Argument as Tuple<List<string>, List<IUser>>;
            if (argsObj == null)
                throw new ArgumentNullException("MOVETO Arguments cannot be NULL");

            e.Result = _userPanel.MoveTo(argsObj.Item2, argsObj.Item1);
        }

        /// <summary>
        /// Re-enables the controls, and on success reloads the groups at the same list position
        /// rather than by group name. It then hooks undo/redo to return to the group being viewed.
        /// </summary>
        private void moveToBgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (!btn_usermenu.IsEnabled)
            {
                btn_usermenu.IsEnabled = true;
                btn_groupmenu.IsEnabled = true;
                ParentWindow.IsEnabled = true;
            }
            if ((bool)e.Result)
            {
                LoadGroups(false, list_groups.SelectedIndex);

                // create undoable context with the effected entities
                var undoStack = BusinessLogicFactory.GetUndoStack();
                var ctx = undoStack.UndoContext as ViewContextUndo;
                ctx.parentEntity = getSelectedGroupName();
                undoStack.UndoneRedone += delegate(object c, bool b)
                {
                    var vcu = c as ViewContextUndo;
                    _usersToSelect = vcu.entityNames.Select(n => PresentationUtilities.GetUniqueName(n)).ToHashSet();

                    Action act = (() =>
                    {
                        if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_ALLMEMBERS)
                        {
                            LoadGroups(false, 0);
                        }
                        else if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS)
                        {
                            LoadGroups(false, 1);
                        }
                        else
                        {
                            LoadGroups(false, -1, ResolveGroupByName(ctx.parentEntity));
                        }
                    });

                    // The control's own CheckAccess tests the same dispatcher as
                    // Dispatcher.CheckAccess, so either form decides whether to marshal the
                    // reload.
                    if (CheckAccess())
                        act();
                    else
                        Dispatcher.Invoke(act);
                };
            }
        }

        #region Users Wiring

        /// <summary>
        /// Clears the group list
        /// </summary>
        private void ClearGroupList()
        {
            //Clear Groups
            int count = list_groups.Items.Count;
            for (int i = 3; i < count; i++)
            {
                list_groups.Items.RemoveAt(list_groups.Items.Count - 1);
            }

            //Clean the users list box
            if (!_donotUpdateUser)
                list_users.Items.Clear();
        }

        /// <summary>
        /// Load Users
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgk_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a flag rather than a percentage: 20 means the name
            // collides with a neighbour, so the row shows the authentication text, and 10 means a
            // plain row.
            lock (_lock)
            {
                var user = e.UserState as IUser;
                if (e.ProgressPercentage == 20)
                {
                    CreateUserItem(user, true);
                }
                else
                {
                    CreateUserItem(user, false);
                }
            }
        }

        /// <summary>
        /// Load Users Completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //reload users that are slected in list
            lock (_lock)
            {
                // After all rows exist, a pending new-user row is scrolled to and selected and the
                // marker reset to -1; otherwise the list scrolls to the top. Selections saved by
                // an undo or redo are then applied.
                if (list_users.Items.Count > 0)
                {
                    if (_newUserIndex != -1)
                    {
                        list_users.ScrollIntoView(list_users.Items[_newUserIndex]);
                        list_users.SelectedIndex = _newUserIndex;
                        _newUserIndex = -1;
                    }
                    else
                    {
                        list_users.ScrollIntoView(list_users.Items[0]);
                    }
                    if (_usersToSelect != null)
                    {
                        // The query is lazy and scans the rows again on each use, matching row
                        // names without "SP_" against the saved unique names.
                        var items = list_users.Items.OfType<StackPanel>().Where(sp => _usersToSelect.Contains(sp.Name.Substring(3)));
                        // The last matching row is applied last, with selection handling turned
                        // on.
                        var firstItem = items.LastOrDefault();
                        Action<StackPanel> act = si => { list_users.SelectedItems.Add(si); si.InvalidateVisual(); };

                        var ub = LayoutRoot.DataContext as UserManagementBinding;
                        if (firstItem != null)
                        {
                            // WPF elements hash by identity, so this excludes exactly that one
                            // panel from the first batch.
                            var lastHashCode = firstItem.GetHashCode(); //sort of maintain the view.
                            // Selection handling is off while the other rows are added, so
                            // list_users_SelectionChanged does its work once, on the final add,
                            // with the full selection in place.
                            ub.HandleUserSelectionChange = false;
                            items.Where(sp => sp.GetHashCode() != lastHashCode).ForEach(act); //block event handling because the first one is set after.
                            ub.HandleUserSelectionChange = true;
                            act(firstItem);
                        }
                        else
                            items.ForEach(act);
                        list_users.InvalidateVisual();
                        _usersToSelect = null;
                    }
                }
            }
        }

        /// <summary>
        /// Builds no UI itself: it orders the users and passes each to ReportProgress, whose
        /// handler runs where the worker was started and creates the row there.
        /// </summary>
        private void bgk_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            if (worker == null)
                return;

            //Convert the data into type IUser
            var usersToBeLoaded = new List<IUser>();
            // An explicit list keeps the caller's order, as the sort menus need; otherwise the
            // current page is shown by ascending Id.
            if (e.Argument != null && e.Argument is List<IUser>)
                usersToBeLoaded.AddRange(e.Argument as List<IUser>);
            else
                usersToBeLoaded.AddRange(Users.CurrentPage.Select(s => s).OrderBy(s => s.Id).ToList());

            //Iterate thr users in Current cache and move list to user list box.
            int i = 0;

            foreach (IUser user in usersToBeLoaded)
            {
                // A user is flagged 20 when its ConvertASCIIToUpper name equals that of the
                // previous or next entry. For example, entries 3 and 4 with equal converted names
                // both get 20 and show their authentication type. Only immediate neighbours in
                // this order are compared.
                String currentChar = user.Name.ConvertASCIIToUpper();
                //Setting the size of the progress to 10% if we have to differentiate the user by authentication type. Otherwise default 20%.
                int percentageOfProgress = 10;
                if (i + 1 < usersToBeLoaded.Count && currentChar.Equals(usersToBeLoaded[i + 1].Name.ConvertASCIIToUpper()))
                    percentageOfProgress = 20;
                if (i - 1 >= 0 && currentChar.Equals(usersToBeLoaded[i - 1].Name.ConvertASCIIToUpper()))
                    percentageOfProgress = 20;
                worker.ReportProgress(percentageOfProgress, user);
                i++;
            }
        }

        /// <summary>
        /// Opens or closes the user menu by flipping the bound toggle.
        /// </summary>
        private void btn_usermenu_Click(object sender, RoutedEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            uBind.Toggle = !uBind.Toggle;
        }

        /// <summary>
        /// Recomputes the details panel, the UserSelected/AllowMoveTo/AllowCopyTo flags and the
        /// group panel's selection count from the current selection. It returns at once while
        /// HandleUserSelectionChange is off during a bulk restore.
        /// </summary>
        private void list_users_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            if (!uBind.HandleUserSelectionChange)
                return;
            // All three flags start false and are raised only if some selected user qualifies
            // below.
            uBind.UserSelected = false;
            uBind.AllowMoveTo = false;
            uBind.AllowCopyTo = false;
            // With no valid selection, the details are hidden unless the user panel is editing or
            // a programmatic update is running, and the group panel's count drops to zero.
            if (list_users.SelectedIndex < 0 || list_users.SelectedIndex >= list_users.Items.Count)
            {
                //Goto User Default Paging!!
                //User didn;t change the focus, it was probably a deletion or reload?
                //If user is in edit mode don't hide user details
                if (!_userPanel.IsInEdit() && !_donotUpdateUser)
                {
                    uBind.ShowUserDetails = false;
                }
                //Set groupname and count
                if (_groupPanel != null)
                    _groupPanel.SetSelectedUsersCount(0);
                return;
            }
            // Details are driven by the row at SelectedIndex, while the flags below consider every
            // selected row.
            var sp = list_users.Items[list_users.SelectedIndex] as StackPanel;
            if (sp == null || Users == null)
                return;
            IUser selectedUser = null;
            // Any exception during the lookup leaves selectedUser null, which takes the
            // UserListEmpty path.
            try
            {
                selectedUser = Users.CurrentPage.Where(
            user => (GetUniqueUserKey(user)) == sp.Name.Substring(3)).Select(s => s).
            FirstOrDefault();
            }
            catch
            {
            }
            if (selectedUser == null)
            {
                VisualStateManager.GoToState(this, "UserListEmpty", true);
                return;
            }

            SelectedUser = selectedUser;
            VisualStateManager.GoToState(this, "UserListFull", true);

            _userPanel.SetUser(selectedUser);

            // Keys are hashed once into a dictionary so each selected row is resolved without
            // rescanning the page.
            var uniqueUserMap = Users.CurrentPage.ToDictionary(user => GetUniqueUserKey(user)); //Get all the users in the current page after being hashed for fast lookup.
            foreach (StackPanel selectedSP in list_users.SelectedItems)
            {
                IUser matchedUser = null;
                uniqueUserMap.TryGetValue(selectedSP.Name.Substring(3), out matchedUser);

                // Built-in users never raise the action flags; one ordinary selected user is
                // enough for UserSelected.
                if (matchedUser != null && !matchedUser.IsBuiltIn)
                {
                    uBind.UserSelected = true;
                    // A move or copy needs some other group to go to: either more than one group
                    // exists, or a fixed entry is in view and at least one group exists. For
                    // example, with one group, viewing All members passes, while viewing that
                    // group itself does not.
                    if (Project.Groups.Count() > 1 || ((list_groups.SelectedIndex == 0 || list_groups.SelectedIndex == 1) && Project.Groups.Count() > 0))
                    {
                        // Index 0 is All members, so moving is offered only from Unassigned
                        // members or a real group.
                        if (list_groups.SelectedIndex > 0)
                        {
                            uBind.AllowMoveTo = true;

                        }
                        // With the default limit of 3, a user already in three groups cannot be
                        // copied.
                        if (matchedUser.Groups.Count() < _maxGroupsPerUser && list_groups.SelectedIndex != 1) //Copy To is not allowed for unassigned users Group.
                        {
                            uBind.AllowCopyTo = true;
                        }
                    }
                }
            }

            // With several rows selected, the details panel gives way to the group panel showing
            // the selection count under the label of the viewed entry.
            if (list_users.SelectedItems.Count > 1 && !_userPanel.IsInEdit())
            {
                uBind.ShowUserDetails = false;
                switch (list_groups.SelectedIndex)
                {
                    case 0:
                        _groupPanel.SetGroup(null, list_users.SelectedItems.Count, RoleManagerTool.Resources.LABEL_ALLMEMBERS);
                        break;
                    case 1:
                        _groupPanel.SetGroup(null, list_users.SelectedItems.Count, RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS);
                        break;
                    default:
                        _groupPanel.SetGroup(_groupPanel.CurrentGroup, list_users.SelectedItems.Count, "");
                        break;
                }
            }
            else
            {
                uBind.ShowUserDetails = true;
            }
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            // Selects All members on first load. Later loads with a real group selected and
            // details hidden set the selection to -1 and back, so SelectionChanged runs again and
            // the users reload.
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (list_groups.SelectedIndex == -1)
            {
                list_groups.SelectedIndex = 0;
                list_groups.Focus();
            }
            else if (!uBind.ShowUserDetails && list_groups.SelectedIndex > 2)
            {
                //Preserve the Existing Group if the user has pressed F12
                int selIndex = list_groups.SelectedIndex;
                list_groups.SelectedIndex = -1;
                list_groups.SelectedIndex = selIndex;
            }
        }

        /// <summary>
        /// Returns the name of the selected real group, or the label of the fixed entry at index 0
        /// or 1; any other unmatched row falls back to the all-members label. The undo handlers
        /// compare this value with those labels to decide how to reselect.
        /// </summary>
        private string getSelectedGroupName()
        {
            string parentEntity = null;
            var spGroup = list_groups.Items[list_groups.SelectedIndex] as StackPanel;
            if (spGroup != null)
                parentEntity = Groups.Where(g => PresentationUtilities.GetUniqueName(g.Name) == spGroup.Name.Substring(3)).Select(g => g.Name).SingleOrDefault();
            if (parentEntity == null)
                switch (list_groups.SelectedIndex)
                {
                    case 0:
                        parentEntity = RoleManagerTool.Resources.LABEL_ALLMEMBERS;
                        break;
                    case 1:
                        parentEntity = RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS;
                        break;
                    default:
                        parentEntity = RoleManagerTool.Resources.LABEL_ALLMEMBERS;
                        break;
                }
            ;
            return parentEntity;
        }


        #endregion Users Wiring

        private void mnu_delete_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation, then deletes the selected non-built-in users of the current
            // page on a worker; delUserBgw_RunWorkerCompleted reloads the lists and hooks
            // undo/redo.
            User_MenuOff();

            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (list_users.SelectedItems.Count <= 0 || !uBind.UserSelected)
                return;

            MessageBoxResult msgResult = MessageBox.Show(RoleManagerTool.Resources.USER_CONFIRMATION, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE + " - " + RoleManagerTool.Resources.LDAPPAIR_DELETE + RoleManagerTool.Resources.USER_USERS,
                                            MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (msgResult == MessageBoxResult.Yes)
            {
                // delete selected users
                var lstUsers = new List<IUser>();
                var uniqueUserMap = Users.CurrentPage.ToDictionary(user => GetUniqueUserKey(user));
                foreach (StackPanel selectedSP in list_users.SelectedItems)
                {
                    // Built-in users are dropped here even if selected, so the delete list may end
                    // up empty.
                    lstUsers.AddRange(uniqueUserMap.Where(s => s.Key == selectedSP.Name.Substring(3) && !s.Value.IsBuiltIn).Select(s => s.Value));
                }

                var bgwDeleteUser = new BackgroundWorker();
                bgwDeleteUser.DoWork += delUserBgw_DoWork;
                bgwDeleteUser.RunWorkerCompleted += delUserBgw_RunWorkerCompleted;
                bgwDeleteUser.RunWorkerAsync(lstUsers);
            }

        }

        private void delUserBgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success, reloads the groups at the current index, which refreshes the user list,
            // and tags the undo context with the viewed entry so an undo or redo returns there and
            // reselects the restored users.
            var retVal = (bool)e.Result;
            if (retVal)
            {
                LoadGroups(false); //Force reload the groups list & user list
                // create undoable context with the effected entities
                var undoStack = BusinessLogicFactory.GetUndoStack();
                var ctx = undoStack.UndoContext as ViewContextUndo;
                ctx.parentEntity = getSelectedGroupName();
                undoStack.UndoneRedone += delegate(object c, bool b)
                {
                    var vcu = c as ViewContextUndo;
                    _usersToSelect = vcu.entityNames.Select(n => PresentationUtilities.GetUniqueName(n)).ToHashSet();

                    Action act = (() =>
                    {
                        if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_ALLMEMBERS)
                        {
                            LoadGroups(false, 0);
                        }
                        else if (ctx.parentEntity == RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS)
                        {
                            LoadGroups(false, 1);
                        }
                        else
                        {
                            LoadGroups(false, -1, ResolveGroupByName(ctx.parentEntity));
                        }
                    });

                    if (Dispatcher.CheckAccess())
                        act();
                    else
                        Dispatcher.Invoke(act);
                };

            }
        }

        /// <summary>
        /// Applies the configured UI culture to the worker thread and passes the boolean result of
        /// DeleteUser back to the completion handler.
        /// </summary>
        private void delUserBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            //Set the culture to display the UI in
            string uiCulture = ConfigurationManager.AppSettings["UICulture"];
            if (uiCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
            }

            var users = e.Argument as List<IUser>;

            e.Result = _userPanel.DeleteUser(users);
        }

        /// <summary>
        /// Updates the Users list
        /// </summary>
        /// <param name="user">User to Select</param>
        /// <param name="bNew">Update from a new user creation</param>
        /// <param name="focus">Indicates whther to focus the user</param>
        /// <param name="oldUserName">Used to find out the old User</param>
        /// <param name="oldAuthType">Used to find out the old user</param>
        /// <param name="bGroupResetFocus">Called from GROUP</param>
        public void UpdateUser(IUser user, bool bNew = false, bool focus = false, string oldUserName = null, eUserAuthType oldAuthType = eUserAuthType.Local, bool bGroupResetFocus = false)
        {
            // Brings the view to a user just created or edited. It picks the paged set the user
            // belongs in, works out the user's 1-based position in it, and reloads the groups.
            // When focus is requested, it jumps to the page holding the user and marks the row for
            // selection after the load.
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            int index = -1;
            //Refresh the count of "All Members" and "Unassigned Members" groups

            if (list_groups.Items.Count >= 2)
            {
                (list_groups.Items[0] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_ALLMEMBERS + " (" + Project.GetPaged<IUser>(_userPagingSize).Count() + ")";
                (list_groups.Items[1] as ListBoxItem).Content = RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS + " (" + new PagedEnumerable<IUser>(Project.GetUsers2Groups().From<IGroup>(null), _userPagingSize).Count + ")";
            }

            // Starts from the group open in the user panel; it is replaced by the user's first
            // group when the user is not found in it.
            IGroup _currentgrp = _userPanel.SelectedGroup;

            if (_userPanel.SelectedGroup != null)
            {
                // Assigning Users rewinds the set and resets the counters through the property
                // setter.
                Users = _userPanel.SelectedGroup.GetPagedUsers(_userPagingSize);
                // The position is zero-based per GetUserOrdinalByID; the entry at that position
                // must carry the same name before it is trusted, otherwise index stays 0.
                var index1 = _userPanel.SelectedGroup.GetUserOrdinalByID(user.Id, true); //id returned starts with 0

                //Checking if there is a user with this ID in the page
                var user1 = Users.Skip(index1).FirstOrDefault();
                if (user1 != null && user1.Name.Equals(user.Name))
                {
                    index = index1 + 1;
                }
                else
                {
                    index = 0;
                }
                if (user.Groups != null && user.Groups.Count() > 0)
                {
                    // A user not found in the open group is shown in its first group; a user found
                    // there keeps the list, and the flag stops the group reload from clearing it.
                    if (index <= 0)
                    {
                        _currentgrp = user.Groups.ToList()[0];
                    }
                    else
                    {
                        _donotUpdateUser = true;
                    }
                    foreach (var item in list_groups.Items)
                    {
                        if (item is StackPanel && (item as StackPanel).Name.Substring(3).Equals(PresentationUtilities.GetUniqueName(_currentgrp.Name), StringComparison.CurrentCultureIgnoreCase))
                        {
                            break;
                        }
                    }
                    LoadGroups(bGroupResetFocus, -1, _currentgrp);
                }
                else
                {
                    // A user with no groups is shown under All members, at its project-wide
                    // position.
                    Users = Project.GetPaged<IUser>(_userPagingSize);
                    index = Project.GetOrdinalByID<IUser>(user.Id, true) + 1;
                    _donotUpdateUser = true;
                    LoadGroups(true, -1, null);
                }

            }
            else
            {
                // When a fixed entry is open, the user list is rebuilt here, so the group reload
                // must not clear or replace it.
                _donotUpdateUser = true;
                if (user.Groups != null && user.Groups.Count() > 0)
                {

                    _currentgrp = user.Groups.ToList()[0];
                    if (_currentgrp != null)
                    {
                        {
                            Users = _currentgrp.GetPagedUsers(_userPagingSize);
                            index = _currentgrp.GetUserOrdinalByID(user.Id, true) + 1;
                            LoadGroups(false, -1, _currentgrp);
                        }
                    }
                }
                else
                {
                    //Go to All Users
                    if (list_groups.SelectedIndex == 0)
                    {
                        Users = Project.GetPaged<IUser>(_userPagingSize);
                        index = Project.GetOrdinalByID<IUser>(user.Id, true) + 1;
                    }
                    //Go to Unassigned Users
                    else if (list_groups.SelectedIndex == 1)
                    {
                        // The current lists are offered for reuse unless probing them throws, in
                        // which case null is passed.
                        Users = new PagedEnumerable<IUser>(Project.GetUsers2Groups(EnumerableOrDefault(Users), EnumerableOrDefault(Groups)).From<IGroup>(null), _userPagingSize);
                        index = Project.GetUsersNotInGroupsOrdinalById(user.Id, true) + 1;
                    }
                    LoadGroups(false, -1, null);
                }
            }

            // Without focus, the lists are reloaded but no page jump or row selection happens; the
            // flag is cleared on this exit as well.
            if (!focus)
            {
                _donotUpdateUser = false;
                return;
            }

            //Select the item
            if (index > 0)
            {
                Users.FirstPage(); //Page one to start from start
                // The 1-based position is turned into a 1-based page number with rounding up. For
                // example, index 130 with page size 64 gives 130/64 = 2 plus 1 for the remainder,
                // so page 3; GoToPage takes 2 as it is zero-based.
                var pageNo = (index / _userPagingSize) + ((index % _userPagingSize) > 0 ? 1 : 0);
                Users.GoToPage(pageNo - 1); //Page one to start from start

                //Set the Count Labels
                uBind.StartCount = ((pageNo - 1) * _userPagingSize) + 1;
                uBind.EndCount = uBind.StartCount + (Users.CurrentPage.Count() - 1);

                // Paging state follows the page reached: a single page hides paging, otherwise
                // first, last or middle.
                uBind.TotalCount = Users.Count;
                if (uBind.TotalCount <= _userPagingSize)
                {
                    VisualStateManager.GoToState(this, "PagingNone", true);
                }
                else if (Users.IsFirstPage)
                {
                    VisualStateManager.GoToState(this, "PagingFirst", true);
                }
                else if (Users.IsLastPage)
                {
                    VisualStateManager.GoToState(this, "PagingLast", true);
                }
                else
                {
                    VisualStateManager.GoToState(this, "PagingMiddle", true);
                }

                // The row within the page, zero-based: index 130 on page 3 gives 130 − 128 − 1 =
                // 1, and index 128 on page 2 gives 63, the last row.
                _newUserIndex = index - ((pageNo - 1) * _userPagingSize) - 1;

                // Loads the current page; bgk_RunWorkerCompleted uses _newUserIndex to scroll to
                // and select the user.
                LoadUsers(null);
            }
            list_users.Focus();
            _donotUpdateUser = false;
        }

        /// <summary>
        /// Builds "Id#Name" followed by the authentication text and LDAP server name, hashes it
        /// with string.GetHashCode and returns the absolute value as digits. For example, Id 7 and
        /// Name user1 start the key as "7#user1". The value is only comparable within one run of
        /// the process, so it is never stored, only matched against rows built in the same run.
        /// </summary>
        private string GetUniqueUserKey(IUser user)
        {
            string key = string.Format("{0}{1}{2}{3}{4}", user.Id, seperator, user.Name, GetAuthenticationTypeString(user.AuthenticaionType, user.Domain), user.LdapServerName);
            return Math.Abs(key.GetHashCode()).ToString();
        }

        /// <summary>
        /// Builds one user row: a hidden animated check, an icon chosen by IsBuiltIn, the Id and
        /// the name with any search match in bold. It returns the new row index, or -1 for a null
        /// user, a row already present, or any exception while building.
        /// </summary>
        private int CreateUserItem(IUser user, bool bShowAuthentication = false)
        {
            int ret = -1;
            if (user == null)
                return ret;

            try
            {
                StackPanel sp = new StackPanel();
                sp.Width = 194;
                sp.Height = 20;
                sp.Orientation = Orientation.Horizontal;
                sp.Cursor = System.Windows.Input.Cursors.Hand;

                //Making sure the user is not added to the listbox twice.
                sp.Name = "SP_" + GetUniqueUserKey(user);
                if (list_users.Items.OfType<StackPanel>().Any(stackpanel => stackpanel.Name == sp.Name))
                    return ret;

                animatedCheck animCheck = new animatedCheck();
                animCheck.Visibility = System.Windows.Visibility.Hidden;
                sp.Children.Add(animCheck);

                System.Windows.Controls.Image img = new System.Windows.Controls.Image();
                img.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                img.Width = 14;
                img.Height = 14;
                img.Stretch = System.Windows.Media.Stretch.None;
                BitmapImage UserIcon = new BitmapImage();
                UserIcon.BeginInit();
                //Verify if the user is a built in one to display user icon
                if (user.IsBuiltIn)
                {
                    UserIcon.UriSource = new System.Uri("images/reserveduser.png", UriKind.Relative);
                }
                else
                {
                    UserIcon.UriSource = new System.Uri("images/user.png", UriKind.Relative);
                }
                UserIcon.EndInit();
                img.Source = UserIcon;

                sp.Children.Add(img);

                TextBlock id = new TextBlock();
                id.Width = 45;
                id.Height = 15;
                id.Text = user.Id.ToString();
                id.TextTrimming = TextTrimming.CharacterEllipsis;

                sp.Children.Add(id);

                TextBlock name = new TextBlock();
                name.Width = 110;
                name.Height = 17;
                name.TextTrimming = TextTrimming.CharacterEllipsis;
                // The authentication text is appended only for flagged names that collide with a
                // neighbour; otherwise only the name, with the search match highlighted, is shown.
                name.Inlines.AddRange(GetInlines(user.Name, txt_search.Text, bShowAuthentication ? GetAuthenticationTypeString(user.AuthenticaionType, user.Domain) : null));

                // The tooltip shows the full name, since the visible text is trimmed with an
                // ellipsis at 110 pixels.
                ToolTipService.SetToolTip(name, user.Name + (bShowAuthentication ? " (" + GetAuthenticationTypeString(user.AuthenticaionType, user.Domain) + ")" : ""));
                name.FontSize = 13.33;

                name.Cursor = System.Windows.Input.Cursors.Hand;
                name.Padding = new Thickness(4, 0, 0, 0);

                sp.Children.Add(name);

                ret = list_users.Items.Add(sp);
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Computes the Authentication Type String for a user.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string GetAuthenticationTypeString(eUserAuthType type, string domain)
        {
            string strType = "";
            switch (type)
            {
                case eUserAuthType.Local:
                    strType = RoleManagerTool.Resources.AUTHENTICATION_LOCAL;
                    break;
                case eUserAuthType.External:
                    if (!string.IsNullOrEmpty(domain))
                        strType = domain;
                    else
                        strType = RoleManagerTool.Resources.AUTHENTICATION_LDAP;
                    break;
            }
            return strType;
        }

        /// <summary>
        /// Splits the name into runs around the first case-insensitive occurrence of the search
        /// text and makes that occurrence bold. For example, name "administrator" with search "min"
        /// gives "ad", bold "min", "istrator". An empty name gives no runs; the authentication
        /// text, when given, is appended in parentheses.
        /// </summary>
        private List<Run> GetInlines(string name, string search, string authentication = null)
        {
            var inlines = new List<Run>();

            if (string.IsNullOrEmpty(name))
                return inlines;

            // The placeholder text counts as no search, so the name is shown plain.
            if (string.IsNullOrEmpty(search) || search.Equals(RoleManagerTool.Resources.LABEL_SEARCH, StringComparison.CurrentCultureIgnoreCase))
            {
                inlines.Add(new Run(name));
                if (!string.IsNullOrEmpty(authentication))
                {
                    inlines.Add(new Run(" (" + authentication + ")"));

                }
                return inlines;
            }

            int foundat = name.IndexOf(search, StringComparison.CurrentCultureIgnoreCase);
            if (foundat == -1)
            {
                inlines.Add(new Run(name));
                if (!string.IsNullOrEmpty(authentication))
                {
                    inlines.Add(new Run(" (" + authentication + ")"));
                }
                return inlines;
            }

            // A match at position 0 yields an empty first run, which shows nothing.
            inlines.Add(new Run(name.Substring(0, foundat)));
            inlines.Add(new Run(name.Substring(foundat, search.Length)) { FontWeight = FontWeights.Bold });
            inlines.Add(new Run(name.Substring(foundat + search.Length)));
            if (!string.IsNullOrEmpty(authentication))
            {
                inlines.Add(new Run(" (" + authentication + ")"));
            }
            return inlines;
        }

        /// <summary>
        /// To create a user - Pop the Window and create the user for the user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnu_newuser_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;

            User_MenuOff();

            // Id 0 is put in the used list up front, so it is treated as taken when the id is
            // proposed and checked in the dialog.
            List<int> usedIds = new List<int>() { 0 };

            // project users
            List<IUser> lstUsers = (from s in Project.Users
                                    orderby s.Id
                                    select s).ToList();

            usedIds.AddRange((from s in lstUsers
                              select s.Id).ToList());

            // The used ids, including the seeded 0, are handed to SmallestUnusedNo to pick the id
            // offered in the dialog.
            int id = Utilities.SmallestUnusedNo(usedIds, 0, usedIds.Count);

            // The main window is dimmed while the topmost dialog is open, and restored on both
            // outcomes.
            ParentWindow.Opacity = 0.9;

            WindowUserId frmIDPropert = new WindowUserId(id, usedIds);
            frmIDPropert.Top = ParentWindow.Top + 100;
            frmIDPropert.Left = ParentWindow.Left + 95;
            frmIDPropert.Topmost = true;
            if (frmIDPropert.ShowDialog() == true)
            {
                id = frmIDPropert.UserID;
            }
            else
            {
                //Bring back the main window back to clarity
                ParentWindow.Opacity = 1;

                this.Cursor = System.Windows.Input.Cursors.Arrow;
                return;
            }

            ParentWindow.Opacity = 1;

            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            uBind.ShowUserDetails = true;

            // The fixed entries are ListBoxItems, not StackPanels, so for them grp stays null and
            // the new user gets no group.
            if (list_groups.SelectedIndex >= 0 && list_groups.SelectedIndex < list_groups.Items.Count)
            {
                var sp = list_groups.Items[list_groups.SelectedIndex] as StackPanel;

                IGroup grp = null;
                if (sp != null && Groups != null)
                    grp = Groups.Where(s => PresentationUtilities.GetUniqueName(s.Name) == sp.Name.Substring(3)).Select(s => s).SingleOrDefault();

                _userPanel.NewUser(id, false, grp, usedIds);

            }
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Clears the italic grey placeholder on focus so typing starts from an empty box; real
        /// text that differs from the placeholder is kept.
        /// </summary>
        private void txt_search_GotFocus(object sender, RoutedEventArgs e)
        {
            txt_search.FontStyle = FontStyles.Normal;
            txt_search.Foreground = new SolidColorBrush(Colors.Black);
            if (txt_search.Text.Equals(RoleManagerTool.Resources.LABEL_SEARCH, StringComparison.CurrentCultureIgnoreCase))
            {
                txt_search.Text = "";
            }
        }

        private void txt_search_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Restores the placeholder look and text; the resulting TextChanged may start the search
        /// timer, and the search treats the placeholder as empty.
        /// </summary>
        private void ResetSearchBox()
        {
            txt_search.FontStyle = FontStyles.Italic;
            txt_search.Foreground = new SolidColorBrush(Colors.DarkGray);
            txt_search.Text = RoleManagerTool.Resources.LABEL_SEARCH;
        }

        /// <summary>
        /// Clicking the search icon clears the search and moves focus to the user list.
        /// </summary>
        private void img_search_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ResetSearchBox();
            list_users.Focus();
        }

        /// <summary>
        /// Probes the sequence by starting one enumeration. It returns the sequence unchanged if
        /// that works, and null if enumerating throws InvalidOperationException. Callers pass the
        /// result so GetUsers2Groups receives either a usable list or null. Other exceptions are
        /// not caught.
        /// </summary>
        private IEnumerable<T> EnumerableOrDefault<T>(IEnumerable<T> enumerable)
        {
            try
            {
                using (IEnumerator<T> enumerator = enumerable.GetEnumerator())
                {
                    enumerator.MoveNext();
                }
                return enumerable;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private void list_groups_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // -1 occurs while LoadGroups clears and rebuilds the selection; no project means there
            // is nothing to show.
            if (list_groups.SelectedIndex < 0 || Project == null)
                return;

            // Resetting the search raises TextChanged, which may start the timer; the timer is
            // stopped further down so that a stale search does not replace this entry's users.
            ResetSearchBox();

            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            // Unless an update is suppressing it, the old rows go before the new set loads, and
            // the details panel is hidden when not editing.
            if (!_donotUpdateUser) list_users.Items.Clear();

            if (!_userPanel.IsInEdit())
            {
                if (uBind.ShowUserDetails && !_donotUpdateUser)
                {
                    uBind.ShowUserDetails = false;
                }
            }
            uBind.GroupSelected = false;
            _searchTimer.Stop();

            _selectedGroup = null;
            IGroup selectedGroup = null;
            // Index 0 shows all project users, index 1 users without a group, and any other row a
            // real group resolved from the row name; Users is replaced only when no update is
            // suppressing it.
            switch (list_groups.SelectedIndex)
            {
                case 0:
                    if (!_userPanel.IsInEdit())
                    {
                        _groupPanel.SetGroup(null, 0, RoleManagerTool.Resources.LABEL_ALLMEMBERS);
                    }
                    if (!_donotUpdateUser)
                    {
                        Users = Project.GetPaged<IUser>(_userPagingSize);
                    }
                    break;
                case 1:
                    if (!_userPanel.IsInEdit())
                    {
                        _groupPanel.SetGroup(null, 0, RoleManagerTool.Resources.LABEL_UNASSIGNEDMEMBERS);
                    }
                    if (!_donotUpdateUser)
                    {
                        Users = new PagedEnumerable<IUser>(Project.GetUsers2Groups(EnumerableOrDefault(Users), EnumerableOrDefault(Groups)).From<IGroup>(null), _userPagingSize); //reuse the users list if possible
                    }
                    break;
                default:

                    {
                        var sp = list_groups.Items[list_groups.SelectedIndex] as StackPanel;

                        if (sp != null && Groups != null)
                        {
                            uBind.GroupSelected = true;
                            selectedGroup = Groups.Where(s => PresentationUtilities.GetUniqueName(s.Name) == sp.Name.Substring(3)).Select(s => s).SingleOrDefault();
                            if (selectedGroup != null)
                            {
                                _selectedGroup = selectedGroup;
                                if (!_userPanel.IsInEdit())
                                {
                                    _groupPanel.SetGroup(selectedGroup);
                                }
                                if (!_donotUpdateUser)
                                {
                                    Users = _selectedGroup.GetPagedUsers(_userPagingSize);
                                }
                            }
                        }
                    }
                    break;
            }

            // The user panel receives null for the fixed entries, so new users created there get
            // no group.
            _userPanel.SelectedGroup = selectedGroup;
            var moveToItems = mnu_moveto.Items.Cast<MenuItem>().Select(s => s).ToList();
            MenuItem itemToHide = null;
            //Hide the current group in the move to menu
            if (moveToItems.Count > 0)
            {
                if (selectedGroup != null)
                {
                    // Move-to headers read "Name (count)"; the text before the first '(' is
                    // compared with the group name plus a space. For example, "Sales (4)" gives
                    // "Sales ", which hides the entry for group Sales, since a group cannot be its
                    // own target. All other entries are shown again first.
                    itemToHide = moveToItems.Where(s => s.Header.ToString().Substring(0, s.Header.ToString().IndexOf('(')) == selectedGroup.Name + " ").Select(s => s).SingleOrDefault();
                }
                foreach (var item in moveToItems)
                {
                    item.Visibility = Visibility.Visible;
                }
                if (itemToHide != null)
                {
                    itemToHide.Visibility = Visibility.Collapsed;
                }
            }

            // A non-empty set is rewound and loaded unless an update is suppressing it; an empty
            // one clears the selection and shows the empty state.
            if (Users.Count > 0)
            {
                VisualStateManager.GoToState(this, "UserListFull", true);
                list_users.IsEnabled = true;
                if (!_donotUpdateUser)
                {
                    Users.FirstPage();
                    LoadUsers(null, ePagedPosition.CurrentPage);
                }
            }
            else
            {
                if (!_donotUpdateUser) list_users.SelectedIndex = -1;
                VisualStateManager.GoToState(this, "UserListEmpty", true);
            }
        }

        /// <summary>
        /// Restarts the debounce only when the text really changed, ignoring case; with no project
        /// nothing is searched.
        /// </summary>
        private void txt_search_TextChanged(object sender, TextChangedEventArgs e)
        {
            _searchTimer.Stop();
            if (Project == null)
                return;
            if (!_lastSearchText.Equals(txt_search.Text, StringComparison.CurrentCultureIgnoreCase))
            {
                _lastSearchText = txt_search.Text;
                _searchTimer.Start();
            }
        }

        /// <summary>
        /// Runs once per debounce: it empties the rows and rebuilds Users either from the viewed
        /// entry, when the box is empty or shows the placeholder, or from a project-wide search. It
        /// then loads the first page or shows the empty state.
        /// </summary>
        private void _searchTimer_Tick(object sender, EventArgs e)
        {
            _searchTimer.Stop();
            list_users.Items.Clear();

            //Search the user
            if ((txt_search.Text.Length <= 0) || (txt_search.Text.Equals(RoleManagerTool.Resources.LABEL_SEARCH, StringComparison.CurrentCultureIgnoreCase)))
            {
                // For empty search text the source list is restored; a real group takes precedence
                // over the fixed-entry index.
                if (_selectedGroup != null)
                {
                    Users = _selectedGroup.GetPagedUsers(_userPagingSize);
                }
                else
                {
                    //Go to All Users
                    if (list_groups.SelectedIndex == 0)
                    {
                        Users = Project.GetPaged<IUser>(_userPagingSize);
                    }
                    //Go to Unassigned Users
                    else if (list_groups.SelectedIndex == 1)
                    {
                        Users = new PagedEnumerable<IUser>(Project.GetUsers2Groups().From<IGroup>(null), _userPagingSize);
                    }
                }
            }
            else
            {
                // The typed text is wrapped in % on both sides before it is passed to ResolveAll;
                // each result's Value is a user.
                var resultsCombined = Project.ResolveAll<IUser>("%" + txt_search.Text + "%", false, 64);
                IEnumerable<IUser> searchUsers = new List<IUser>();
                // With a real group open, only that group's users whose Id appears in the search
                // results are kept; otherwise every result is shown.
                if (_selectedGroup != null)
                {
                    var grpUsers = _selectedGroup.GetPagedUsers(_userPagingSize);
                    searchUsers = (from o in grpUsers
                                  join i in resultsCombined
                                  on o.Id
                                  equals i.Value.Id
                                  select o).ToList();
                }
                else
                {
                    searchUsers = resultsCombined.Select(s => s.Value).ToList();
                }

                Users = new PagedEnumerable<IUser>(searchUsers, _userPagingSize);
            }

            if (Users.Count > 0)
            {
                Users.FirstPage();

                VisualStateManager.GoToState(this, "UserListFull", true);
                list_users.IsEnabled = true;
                LoadUsers(null, ePagedPosition.CurrentPage);
            }
            else
            {
                list_users.SelectedIndex = -1;
                VisualStateManager.GoToState(this, "UserListEmpty", true);
            }
        }

        //Menu Options
        private void mnu_ascending_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();

            List<IUser> lstUsers = new List<IUser>();
            // Without a current page there is nothing to sort, so the list is left unchanged.
            if (Users.CurrentPage != null)
            {
                lstUsers = (from s in Users.CurrentPage
                            orderby s.Name ascending
                            select s).ToList();
            }
            else
            {
                return;
            }

            LoadUsers(lstUsers);
        }

        private void mnu_descending_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();

            List<IUser> lstUsers = new List<IUser>();
            if (Users.CurrentPage != null)
            {
                lstUsers = (from s in Users.CurrentPage
                            orderby s.Name descending
                            select s).ToList();
            }
            else
            {
                return;
            }
            LoadUsers(lstUsers);
        }

        private void mnu_id_ascending_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();

            List<IUser> lstUsers = new List<IUser>();
            if (Users.CurrentPage != null)
            {
                lstUsers = (from s in Users.CurrentPage
                            orderby s.Id ascending
                            select s).ToList();
            }
            else
            {
                return;
            }
            LoadUsers(lstUsers);
        }

        private void mnu_id_descending_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();

            List<IUser> lstUsers = new List<IUser>();
            if (Users.CurrentPage != null)
            {
                lstUsers = (from s in Users.CurrentPage
                            orderby s.Id descending
                            select s).ToList();
            }
            else
            {
                return;
            }

            LoadUsers(lstUsers);
        }

        /// <summary>
        /// Clears the user selection; SelectionChanged then hides the details unless an edit is
        /// running.
        /// </summary>
        private void mnu_selectnone_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();
            list_users.UnselectAll();
        }

        /// <summary>
        /// Selects every row on the current page and focuses the list so the selection shows as
        /// active.
        /// </summary>
        private void mnu_selectall_Click(object sender, RoutedEventArgs e)
        {
            User_MenuOff();
            list_users.SelectAll();
            list_users.Focus();
        }

        /// <summary>
        /// Leaving the move-to item cancels any pending hover-open and releases the menu hold.
        /// </summary>
        private void mnu_moveto_MouseLeave(object sender, MouseEventArgs e)
        {
            _menuHoldFlag = false;
            _dtMenu.Stop();
        }

        /// <summary>
        /// Holds the user menu open while the submenu is showing, so MenuOff will not collapse it.
        /// </summary>
        private void mnu_moveto_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = true;
        }

        private void mnu_moveto_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = false;
        }

        private void mnu_moveto_Click(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = false;
        }

        /// <summary>
        /// Closes the group menu, hides the user details and starts a new group in the group panel.
        /// </summary>
        private void mnu_newgroup_Click(object sender, RoutedEventArgs e)
        {
            Group_MenuOff();

            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            uBind.ShowUserDetails = false;
            _groupPanel.NewGroup(false);
        }

        /// <summary>
        /// Sorts Groups by name through the setter, which refreshes HasGroups, and rebuilds the
        /// list with the group panel's current group selected again.
        /// </summary>
        private void mnu_ascendgrp_Click(object sender, RoutedEventArgs e)
        {
            Group_MenuOff();

            Groups = Groups.Select(s => s).OrderBy(s => s.Name).ToList();
            var grp = _groupPanel.CurrentGroup;
            LoadGroups(false, -1, grp);
        }

        private void mnu_descendgrp_Click(object sender, RoutedEventArgs e)
        {
            Group_MenuOff();

            Groups = Groups.Select(s => s).OrderByDescending(s => s.Name).ToList();
            var grp = _groupPanel.CurrentGroup;
            LoadGroups(false, -1, grp);
        }

        /// <summary>
        /// Builds one group row showing "Name (count)" and adds matching items to the copy-to and
        /// move-to menus, returning the new row index. The count comes from the group's paged
        /// users.
        /// </summary>
        private int CreateGroupItem(IGroup grp)
        {
            int ret = -1;

            if (grp == null)
                return ret;

            Style menuItemStyle = (Style)this.FindResource("MenuItemStyle");

            StackPanel sp = new StackPanel();
            sp.Width = 194;
            sp.Height = 17;
            sp.Orientation = Orientation.Horizontal;
            sp.Cursor = System.Windows.Input.Cursors.Hand;

            // GetUniqueName makes the group name usable as an element name; rows are matched back
            // to groups by comparing it with the name minus "SP_".
            sp.Name = "SP_" + PresentationUtilities.GetUniqueName(grp.Name);

            //StackPanel Child
            animatedCheck animCheck = new animatedCheck();
            animCheck.Visibility = System.Windows.Visibility.Hidden;
            sp.Children.Add(animCheck);

            System.Windows.Controls.Image img = new System.Windows.Controls.Image();
            img.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            img.Width = 14;
            img.Height = 14;
            img.Stretch = System.Windows.Media.Stretch.None;
            BitmapImage UserIcon = new BitmapImage();
            UserIcon.BeginInit();
            //Verify if the group is a built in one to display group icon
            if (grp.IsBuiltIn)
            {
                UserIcon.UriSource = new System.Uri("images/group.png", UriKind.Relative);
            }
            else
            {
                UserIcon.UriSource = new System.Uri("images/group.png", UriKind.Relative);
            }
            UserIcon.EndInit();
            img.Source = UserIcon;
            img.Stretch = System.Windows.Media.Stretch.UniformToFill;
            sp.Children.Add(img);

            TextBlock tb = new TextBlock();
            tb.Width = 164;
            tb.Height = 17;
            tb.TextTrimming = TextTrimming.CharacterEllipsis;
            tb.Text = grp.Name + " (" + grp.GetPagedUsers(64).Count() + ")";
            // One binding to the TextBlock's Text feeds the tooltip and both menu headers, so when
            // UpdateGroup rewrites the text the tooltip and menu entries follow.
            Binding toolTip = new Binding("Text");
            toolTip.Source = tb;
            toolTip.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            tb.SetBinding(ToolTipProperty, toolTip);
            tb.FontSize = 13.33;

            tb.Cursor = System.Windows.Input.Cursors.Hand;
            tb.Padding = new Thickness(4, 0, 0, 0);
            sp.Children.Add(tb);

            // Menus Creation
            {
                //MenuItem for "copy to" and "move to" menus
                MenuItem miCopyToGroup = new MenuItem();
                miCopyToGroup.SetBinding(MenuItem.HeaderProperty, toolTip);
                miCopyToGroup.Cursor = System.Windows.Input.Cursors.Hand;
                // Each group gets its own copy-to and move-to item; the click handlers recover the
                // group name from the bound header text.
                miCopyToGroup.Click += new RoutedEventHandler(miCopyTo_Click);
                mnu_copyto.Items.Add(miCopyToGroup);

                MenuItem mi = new MenuItem();
                mi.SetBinding(MenuItem.HeaderProperty, toolTip);
                mi.Cursor = System.Windows.Input.Cursors.Hand;
                mi.Click += new RoutedEventHandler(mi_Click);
                mnu_moveto.Items.Add(mi);
            }

            ret = list_groups.Items.Add(sp);

            return ret;
        }

        private void mnu_deletegrp_Click(object sender, RoutedEventArgs e)
        {
            Group_MenuOff();

            // The first three rows are the fixed entries, which cannot be deleted.
            if (list_groups.SelectedIndex < 3)
                return;

            IGroup grp = null;
            {
                var sp = list_groups.SelectedItem as StackPanel;
                grp = Groups.Where(s => PresentationUtilities.GetUniqueName(s.Name) == sp.Name.Substring(3)).Select(s => s).SingleOrDefault();
            }

            // The delete runs on a worker under the parent window's busy mask, which the
            // completion handler removes.
            if (grp != null)
            {
                var bgwDeleteGroup = new BackgroundWorker();
                bgwDeleteGroup.DoWork += delgrpBgw_DoWork;
                bgwDeleteGroup.RunWorkerCompleted += delgrpBgw_RunWorkerCompleted;
                if (ParentWindow != null)
                    ParentWindow.SetBusyMask(true, RoleManagerTool.Resources.MAIN_BUSY_DELETE_TEXT, false, false);
                bgwDeleteGroup.RunWorkerAsync(grp);
            }
        }

        /// <summary>
        /// A non-empty undo stack is taken as the sign that the delete was recorded. The deleted
        /// instance is then removed from Groups and the list reloaded onto All members, and an
        /// undo/redo handler is hooked that refreshes the groups from the project.
        /// </summary>
        private void delgrpBgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var undoStack = BusinessLogicFactory.GetUndoStack();
            if (undoStack.Count > 0)
            {
                var deletedGroup = e.Result as IGroup;
                Groups.Remove(deletedGroup);

                LoadGroups();
                list_groups.Focus();

                var undoCtx = undoStack.UndoContext;

                var undoStack2 = BusinessLogicFactory.GetUndoStack();
                UndoneRedoneHandler undoneRedone = (o, b) =>
                {
                    var undoContext = o as ViewContextUndo;
                    Action act = (() =>
                            {
                                // The current group objects are disposed before a fresh set is
                                // read from the project and the list is reloaded onto the entity
                                // named in the undo context.
                                Utilities.Dispose(Groups); //Release old ones before the new rush of groups
                                Groups = _project.Groups.ToList();
                                LoadGroups(false, -1, ResolveGroupByName(undoContext.parentEntity)); //set focus again to the same entity after load.
                            });
                    if (Dispatcher.CheckAccess())
                        act();
                    else
                        Dispatcher.Invoke(act);
                };

                undoStack2.UndoneRedone += undoneRedone;
            }

            // The busy mask is removed whether or not the delete was recorded.
            if (ParentWindow != null) ParentWindow.SetBusyMask(false, "", true, true);
        }

        /// <summary>
        /// Applies the configured UI culture to the worker thread, deletes the group through the
        /// group panel and passes the same group object back as the result.
        /// </summary>
        private void delgrpBgw_DoWork(object sender, DoWorkEventArgs e)
        {
            //Set the culture to display the UI in
            string uiCulture = ConfigurationManager.AppSettings["UICulture"];
            if (uiCulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(uiCulture);
            }

            var grp = e.Argument as IGroup;
            _groupPanel.DeleteGroup(grp);

            e.Result = grp;
        }

        /// <summary>
        /// Opens or closes the group menu by flipping the bound toggle.
        /// </summary>
        private void btn_groupmenu_Click(object sender, RoutedEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            uBind.GroupToggle = !uBind.GroupToggle;
        }

        /// <summary>
        /// Updates the Groups list
        /// </summary>
        /// <param name="grp">Group to Select</param>
        /// <param name="bNew">Update from a new Group creation</param>
        /// <param name="focus">Indicates whther to focus the user</param>
        public void UpdateGroup(IGroup grp, bool bNew = false, bool focus = false)
        {
            // For an existing group (bNew false), rewrites the selected row's name and text; the
            // shared binding updates the tooltip and menu headers. For a new group, it adds a row
            // and the group, selects the new row when focus is asked, and rebuilds the list.
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (!bNew)
            {
                // Nothing is selected, or there is no group, so there is no row to update.
                if (list_groups.SelectedIndex < 0 || grp == null)
                    return;

                var sp = list_groups.Items[list_groups.SelectedIndex] as StackPanel;
                if (sp != null)
                {

                    sp.Name = "SP_" + PresentationUtilities.GetUniqueName(grp.Name);
                    foreach (var item in sp.Children)
                    {
                        if (item is TextBlock)
                        {
                            var tb = item as TextBlock;
                            tb.Text = grp.Name + " (" + grp.GetPagedUsers(64).Count() + ")";
                            break;
                        }
                    }
                }
            }
            else
            {
                // The row is appended after the last group and the group appended to Groups, so
                // after the rebuild the group sits at the same index. For example, with three
                // fixed entries and two groups, the new row gets index 5 in both lists.
                var index = CreateGroupItem(grp);
                Groups.Add(grp);
                // Same rule as the Groups setter: HasGroups becomes true only with more than one
                // group.
                if (Groups.Count > 1)
                {
                    uBind.HasGroups = true;
                }
                else
                {
                    uBind.HasGroups = false;
                }
                if (focus && index != -1)
                {
                    list_groups.SelectedIndex = index;
                }

                // LoadGroups reads the current SelectedIndex as lastIndex, so the new row selected
                // above stays selected after the rebuild.
                LoadGroups(false); //Reload the groups
            }
            list_groups.Focus();
        }

        /// <summary>
        /// Delete runs the delete-users command; an Alt key, which WPF reports in SystemKey, opens
        /// the user menu, and any other key closes it.
        /// </summary>
        private void list_users_KeyUp(object sender, KeyEventArgs e)
        {

            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            if (e.Key == Key.Delete)
            {
                mnu_delete_Click(null, null);
            }
            else if (e.SystemKey == Key.RightAlt)
            {
                uBind.Toggle = true;
            }
            else if (e.SystemKey == Key.LeftAlt)
            {
                uBind.Toggle = true;
            }
            else
            {
                uBind.Toggle = false;
            }

        }

        /// <summary>
        /// Same key handling for the group list: Delete removes the selected group, Alt opens the
        /// group menu, other keys close it.
        /// </summary>
        private void list_groups_KeyUp(object sender, KeyEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (e.Key == Key.Delete)
            {
                mnu_deletegrp_Click(null, null);
            }
            else if (e.SystemKey == Key.RightAlt)
            {
                uBind.GroupToggle = true;
            }
            else if (e.SystemKey == Key.LeftAlt)
            {
                uBind.GroupToggle = true;
            }
            else
            {
                uBind.GroupToggle = false;
            }
        }

        /// <summary>
        /// Focusing the group list drops the user selection, which hides the user details through
        /// SelectionChanged.
        /// </summary>
        private void list_groups_GotFocus(object sender, RoutedEventArgs e)
        {
            list_users.SelectedIndex = -1;
        }

        /// <summary>
        /// Starts the hover delay for the move-to submenu; _dtMenu_Tick opens it if the pointer
        /// stays.
        /// </summary>
        private void mnu_moveto_MouseEnter(object sender, MouseEventArgs e)
        {
            _bMoveToMenuEntered = true;
            _dtMenu.Start();
        }

        /// <summary>
        /// Ctrl+O clears the user selection, Ctrl+A selects all rows and Ctrl+F focuses the search
        /// box. These shortcuts are ignored while this tab's mask canvas is visible.
        /// </summary>
        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e)
        {
            //Return if one of the popups are open
            if (cvs_Mask.Visibility == System.Windows.Visibility.Visible)
                return;

            if (e.Key == Key.O)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    mnu_selectnone_Click(null, null);
                    return;
                }
            }

            if (e.Key == Key.A)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    mnu_selectall_Click(null, null);
                    return;
                }
            }

            if (e.Key == Key.F)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    txt_search.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Starts the same hover delay for the copy-to submenu.
        /// </summary>
        private void mnu_copyto_MouseEnter(object sender, MouseEventArgs e)
        {
            //Hack to open menu on mouse enter on menu item.
            _bMoveToMenuEntered = false;
            _dtMenu.Start();
        }

        /// <summary>
        /// Leaving the copy-to item cancels the pending open and releases the menu hold.
        /// </summary>
        private void mnu_copyto_MouseLeave(object sender, MouseEventArgs e)
        {
            _menuHoldFlag = false;
            _dtMenu.Stop();
        }

        private void mnu_copyto_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = true;
        }

        private void mnu_copyto_SubmenuClosed(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = false;
        }

        private void mnu_copyto_item_Click(object sender, RoutedEventArgs e)
        {
            _menuHoldFlag = false;
        }

        //Pagination events..
        private void image_first_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            try
            {
                Users.FirstPage();
            }
            catch (Exception)
            {
                Users = Project.GetPaged<IUser>(_userPagingSize);
                Users.FirstPage();
            }
            uBind.StartCount = 1;
            uBind.EndCount = Users.CurrentPage.Count();
            LoadUsers(null, ePagedPosition.CurrentPage);
            VisualStateManager.GoToState(this, "PagingFirst", true);
        }

        /// <summary>
        /// Moves back one page and shifts the counters. For example, with 150 users, page 3 shows
        /// 129–150; going back gives 65 and 150 − 22 = 128, then 1–64. It returns without action
        /// when StartCount is below 1 or EndCount is below one page.
        /// </summary>
        private void image_back_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            int _prevCount = Users.CurrentPage.Count();

            if (uBind.StartCount < 1 || uBind.EndCount < _userPagingSize)
                return;
            try
            {
                Users.PageUp();
            }
            catch (Exception)
            {
                // When PageUp throws, the set is rebuilt from the project at the same page number.
                // The counters are saved and restored because the Users setter resets them for
                // multi-page sets.
                var prevIdx = ((PagedEnumerable<IUser>)Users).PageNo;
                var prevStart = uBind.StartCount;
                var prevEnd = uBind.EndCount;

                Users = Project.GetPaged<IUser>(_userPagingSize);
                ((PagedEnumerable<IUser>)Users).PageNo = prevIdx;
                Users.PageUp();

                uBind.StartCount = prevStart;
                uBind.EndCount = prevEnd;
            }
            uBind.StartCount -= _userPagingSize;
            uBind.EndCount -= _prevCount;

            //Start count limiting
            if (uBind.StartCount < 0)
                uBind.StartCount = 1;

            //End count limiting
            if (uBind.EndCount < _userPagingSize)
                uBind.EndCount = _userPagingSize;

            LoadUsers(null, ePagedPosition.CurrentPage);

            if (Users.IsFirstPage)
            {
                VisualStateManager.GoToState(this, "PagingFirst", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "PagingMiddle", true);
            }

        }

        /// <summary>
        /// Moves forward one page, unless the end counter already reaches the total or the counters
        /// are inconsistent. For example, with 150 users, 1–64 becomes 65–128, then 129–150 once
        /// the end passes the total and is clamped.
        /// </summary>
        private void image_next_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.

            if (uBind.EndCount >= uBind.TotalCount)
                return;

            if (uBind.StartCount > uBind.EndCount)
                return;

            try
            {
                Users.PageDown();
            }
            catch (Exception)
            {
                // When PageDown throws, the set is rebuilt from the project at the same page
                // number, and the counters overwritten by the Users setter are put back before
                // paging on.
                var prevIdx = ((PagedEnumerable<IUser>)Users).PageNo;
                var prevStart = uBind.StartCount;
                var prevEnd = uBind.EndCount;
                Users = Project.GetPaged<IUser>(_userPagingSize);
                ((PagedEnumerable<IUser>)Users).PageNo = prevIdx;
                uBind.StartCount = prevStart;
                uBind.EndCount = prevEnd;
                Users.PageDown();
            }
            uBind.StartCount += _userPagingSize;
            uBind.EndCount += Users.CurrentPage.Count();

            if (uBind.StartCount > uBind.TotalCount)
            {
                uBind.StartCount -= _userPagingSize;
            }
            if (uBind.EndCount > uBind.TotalCount)
            {
                uBind.EndCount = uBind.TotalCount;
            }


            LoadUsers(null, ePagedPosition.CurrentPage);
            Thread.Sleep(50);
            if (Users.IsLastPage)
            {
                VisualStateManager.GoToState(this, "PagingLast", true);
            }
            else
            {
                VisualStateManager.GoToState(this, "PagingMiddle", true);
            }
        }

        /// <summary>
        /// Jumps to the last page and sets the counters to that page's range; for example, 150
        /// users with 22 on the last page give 129–150.
        /// </summary>
        private void image_last_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            UserManagementBinding uBind = LayoutRoot.DataContext as UserManagementBinding; //View a UserManagementBinding object was created and set as DataContext for LayoutRoot.
            if (uBind.EndCount >= uBind.TotalCount)
                return;

            if (uBind.StartCount > uBind.EndCount)
                return;

            try
            {
                Users.LastPage();
            }
            catch (Exception)
            {
                // TotalCount is saved and restored because rebuilding Users from the project
                // resets it to the count of all project users.
                var total = uBind.TotalCount;
                Users = Project.GetPaged<IUser>(_userPagingSize);
                Users.LastPage();
                uBind.TotalCount = total;
            }
            uBind.StartCount = uBind.TotalCount - Users.CurrentPage.Count() + 1;
            uBind.EndCount = uBind.TotalCount;
            LoadUsers(null, ePagedPosition.CurrentPage);
            VisualStateManager.GoToState(this, "PagingLast", true);
        }

        /// <summary>
        /// FirstPage and LastPage make LoadUsers hand over to the paging handlers; CurrentPage
        /// loads the page already in view.
        /// </summary>
        public enum ePagedPosition
        {
            FirstPage,
            LastPage,
            CurrentPage
        }

        private void _groupPanel_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Sort menu items open their submenu on hover right away, without the delay timer used for
        /// move-to and copy-to.
        /// </summary>
        private void mnu_sort_MouseEnter(object sender, MouseEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            mi.IsSubmenuOpen = true;
        }
    }
}
