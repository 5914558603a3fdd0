/*
 * Drives the main window of the role manager. Menu clicks, startup and dialogs set one shared
 * MainUnitCommand (_cmd) and pass it, with the window's MainWindowDataBinding, to the business
 * layer's ProcessCommand. Next then reads the NavigationCommand that comes back and switches tabs,
 * fills the tab pages, shows errors or opens further dialogs. File and network imports run the
 * same ProcessCommand on BackgroundWorker threads, using _cmd and _importFile, and hand their
 * result to Next when they complete. An undo stack limited to one entry drives the single
 * undo/redo menu item, and opening, saving as and closing a project first save any discovered
 * devices with a SaveDevices command.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Threading.Tasks;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool;

namespace RoleManagerTool
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Business logic behind every ProcessCommand call in this window. It also holds the loaded
        /// project (ProjectBusines.Unit), the recent-file list and field validation. The factory
        /// result is cast with as, so a factory that returned another implementation would leave
        /// this null.
        /// </summary>
        private MainWindowBusinessLogic _mainBusiness = BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic;
        /// <summary>
        /// One command object reused by every call, and each caller sets UnitCommand just before
        /// calling ProcessCommand. The background workers pass this same object from the pool
        /// thread, so a change made while a worker runs is visible to that worker.
        /// </summary>
        private MainUnitCommand _cmd = new MainUnitCommand { UnitCommand = MainUnitCommand.eMainUnitCommand.Unknown };
        private IUnitOfWork _unit;
        /// <summary>
        /// Worker for the file imports and for the encoding rerun. ImportRoleMap and the network
        /// import create local workers instead.
        /// </summary>
        private BackgroundWorker bgw;
        /// <summary>
        /// Path of the file being imported. ImportFromFile and ImportRoleMap set it. bgw_DoWork
        /// reads it on the worker thread, SelectEncoding reuses it for its rerun, and the
        /// EbxRoleMap case of Next uses it as the starting point for finding a role map file.
        /// </summary>
        private string _importFile = "";
        /// <summary>
        /// Longest undo/redo description that is shown whole. A longer one is cut to its first 26
        /// characters plus "...", which is again 29 characters.
        /// </summary>
        private const int maxMenuLength = 29;
        /// <summary>
        /// Limit passed to TruncateWithEllipsis for recent-file names in the Open Recent submenu.
        /// </summary>
        private const int maxFileMenuLength = 32;

        #region View Management
        /// <summary>
        /// Wires the one Undo/Redo menu item to the shared undo stack. The command bindings run
        /// undo or redo on a pool task, and the undo stack events relabel the item and remember
        /// which tab an action was made on. The constructor calls it once, after
        /// InitializeComponent, so mnu_undo and MainTab already exist.
        /// </summary>
        void RegisterEventsCommands()
        {
            var undoStack = BusinessLogicFactory.GetUndoStack();
            // With a maximum size of one, only the latest action can be undone, so a single menu
            // item can show it as either Undo or Redo.
            undoStack.MaxSize = 1;
            // Routes the menu item's command to this window, so the CommandBindings added below
            // handle it.
            mnu_undo.CommandTarget = this;

            // Builds a menu header from a resource label and an optional description, and the
            // leading underscore makes the label's first character the access key. Example: a
            // 40-character description keeps its first 26 characters and gains "...", while a null
            // description leaves only the label.
            Func<string, string, string> formatMenuItem = (o, c) =>
            {
                if (c != null && c.Length > maxMenuLength)
                    c = c.Substring(0, 26) + "...";
                return Utilities.FormatMe("_{0} {1}", o, c ?? "");
            };

            // The description is the action's operation followed by the names of the entities it
            // touched, joined with commas.
            Func<ViewContextUndo, string> composeUndoDescr = ctx =>
            {
                return ctx.operation + " " + Utilities.JoinMe(ctx.entityNames, ",");
            };

            // The four actions below change the menu item through BeginInvoke. This queues the
            // change on the item's UI thread, so they can be called from handlers raised on
            // another thread. The change is applied later, not by the time the action returns.
            var switchToUndo = new Action<ViewContextUndo>(ctx =>
            {
                mnu_undo.Dispatcher.BeginInvoke(new Action(() =>
                {
                    mnu_undo.Header = formatMenuItem(global::RoleManagerTool.Resources.MAIN_UNDO_MNU, composeUndoDescr(ctx));
                    mnu_undo.Command = ApplicationCommands.Undo;
                }));
            });

            var switchToRedo = new Action<ViewContextUndo>(ctx =>
            {
                mnu_undo.Dispatcher.BeginInvoke(new Action(() =>
                {
                    mnu_undo.Header = formatMenuItem(global::RoleManagerTool.Resources.MAIN_REDO_MNU, composeUndoDescr(ctx));
                    mnu_undo.Command = ApplicationCommands.Redo;
                }));
            });

            var disableUndo = new Action(() =>
            {
                mnu_undo.Dispatcher.BeginInvoke(new Action(() =>
                {
                    mnu_undo.Header = formatMenuItem(global::RoleManagerTool.Resources.MAIN_UNDO_MNU, null);
                    mnu_undo.Command = ApplicationCommands.NotACommand;
                }));
            });

            // Shows the Redo label with the action's description but binds NotACommand, so the
            // item reads as a redo that cannot be run. It is used after undoing an action whose
            // entity type is "User".
            var disableRedo = new Action<ViewContextUndo>(ctx =>
            {
                mnu_undo.Dispatcher.BeginInvoke(new Action(() =>
                {
                    mnu_undo.Header = formatMenuItem(global::RoleManagerTool.Resources.MAIN_REDO_MNU,
                        composeUndoDescr(ctx));
                    mnu_undo.Command = ApplicationCommands.NotACommand;
                }));
            });

            // Undo handler. The undo context is read before the task starts, so the menu can
            // describe the undone action straight away. The undo itself runs on a pool task under
            // a lock on the stack, and the menu is switched without waiting for it to finish.
            this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Undo, (o, e) =>
            {
                var vc = undoStack.UndoContext as ViewContextUndo;

                Task.Factory.StartNew(() =>
                {
                    lock (undoStack)
                        undoStack.Undo(1);
                });

                // An undone action on a "User" entity gets no redo: the item shows the redo text
                // but stays disabled. Any other entity type turns the item into a live Redo.
                if (vc.entityType == "User")
                    disableRedo(vc);
                else
                    switchToRedo(vc);
                e.Handled = true;
            },

            (o, e) =>
            {
                // Undo can run only while the stack holds an action. WPF queries this to enable or
                // disable the bound menu item.
                e.CanExecute = undoStack.Count > 0;
                e.Handled = true;
            }));

            // Redo handler, mirroring Undo. The redo context is read first, the redo runs locked
            // on a pool task, and the item turns back into Undo for the same action without
            // waiting.
            this.CommandBindings.Add(new CommandBinding(ApplicationCommands.Redo, (o, e) =>
            {
                var vc = undoStack.RedoContext as ViewContextUndo;

                Task.Factory.StartNew(() =>
                {
                    lock (undoStack)
                        undoStack.Redo(1);
                });

                switchToUndo(vc);

                e.Handled = true;
            },

            (o, e) =>
            {
                // Redo can run only while the stack has something to redo.
                e.CanExecute = undoStack.RedoCount > 0;
                e.Handled = true;
            }));
            
            // After an undo, but not after a redo, selects again the tab that was current when the
            // action was registered. Invoke blocks the calling thread until the UI thread has
            // changed the tab.
            Action<object, bool> undoneRedone = (context, redone) =>
            {
                var ctx = context as ViewContextUndo;

                if (!redone)
                {
                    MainTab.Dispatcher.Invoke(new Action(() =>
                    {
                        MainTab.SelectedIndex = ctx.tabIndex;
                    }));
                }

            };

            // When a new action is registered, the item becomes Undo for it and the current tab
            // index is stored in the action's context for undoneRedone. The work is queued with
            // BeginInvoke, so the stored index is the tab selected when the queued work runs, not
            // when the event fired.
            undoStack.ActionRegistered += context =>
            {
                Action checkSwitchUndoTab = () =>
                {
                    var ctx = context as ViewContextUndo;
                    switchToUndo(ctx);

                    MainTab.Dispatcher.Invoke(new Action(() =>
                    {
                        // The index goes into the context object, which the undo stack later hands
                        // back to undoneRedone.
                        ctx.tabIndex = MainTab.SelectedIndex;
                    }));

                    undoStack.UndoneRedone += (c, r) => undoneRedone(c, r);
                };
                MainTab.Dispatcher.BeginInvoke(checkSwitchUndoTab);
            };

            // When an action is dropped from the stack and none remain, the item goes back to a
            // plain, disabled Undo.
            undoStack.ActionDisposed += context =>
            {
                if (undoStack.Count == 0)
                    disableUndo();
            };
        }

        /// <summary>
        /// Enables or disables all five tabs and the menu button together. Each tab's content is
        /// set to the same state when it is a UIElement, and content of any other kind is left as
        /// it is.
        /// </summary>
        public void TabEnable(bool isEnableflag)
        {
            this.Tab_settings.IsEnabled = isEnableflag;
            this.Tab_odca.IsEnabled = isEnableflag;
            this.Tab_deployment.IsEnabled = isEnableflag;
            this.Tab_rolemanagement.IsEnabled = isEnableflag;
            this.Tab_usermanagement.IsEnabled = isEnableflag;
            this.btnMenu.IsEnabled = isEnableflag;
            UIElement uc = this.Tab_usermanagement.Content as UIElement;
            if (uc != null)
            {
                uc.IsEnabled = this.Tab_usermanagement.IsEnabled;
            }
            UIElement uc1 = this.Tab_settings.Content as UIElement;
            if (uc1 != null)
            {
                uc1.IsEnabled = Tab_settings.IsEnabled;
            }
            UIElement uc2 = this.Tab_deployment.Content as UIElement;
            if (uc2 != null)
            {
                uc2.IsEnabled = Tab_deployment.IsEnabled;
            }
            UIElement uc3 = this.Tab_rolemanagement.Content as UIElement;
            if (uc3 != null)
            {
                uc3.IsEnabled = Tab_rolemanagement.IsEnabled;
            }
            UIElement uc4 = this.Tab_odca.Content as UIElement;
            if (uc4 != null)
            {
                uc4.IsEnabled = Tab_odca.IsEnabled;
            }
        }
        #endregion

        #region Private member functions
        /// <summary>
        /// Fills the pages once a project is open: settings and ODCA settings first, then the user,
        /// role and deployment pages, then it marks the project as loaded. It ends by selecting the
        /// user management tab, so a Settings navigation that first selects the settings tab
        /// finishes there. A wait cursor is shown while this runs.
        /// </summary>
        protected void SetProjectSettingPage()
        {
            this.Cursor = Cursors.Wait;
            
            // The data context is cast with as, so it must be a MainWindowDataBinding for the
            // later mwb assignments to work.
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            _tabSettings.ProjectBusiness = _mainBusiness.ProjectBusines;
            _tabSettings.LoadProjectData();
            _tabODCA.LoadODCASettings();
            // The title is the project's "ProjectName" reduced by GetProjectName to its last path
            // segment, or to the default name when empty, followed by the window title label.
            this.Title = this.GetProjectName(((_mainBusiness.ProjectBusines.Unit) as IProject)[ "ProjectName" ])
            	    	    	+ " - " + global::RoleManagerTool.Resources.LABEL_WINDOW_TITLE;

            SetUserManagementPage();
            SetRoleManagementPage();
            SetDeploymentPage();
            mwb.ProjectLoaded = true;

            // The tab is found by name and selected only if exactly one tab has that name;
            // otherwise the selection stays as it was.
            var tabitem = from s in MainTab.Items.Cast<TabItem>()
                          where s.Name == "Tab_usermanagement"
                          select s;

            if (tabitem.Count() == 1)
            {
                mwb.PrjMenuItemFlag = true;
                MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Points the user management page at the current project and a new list copied from its
        /// groups, then loads them. When the group panel exists, the first entry of the group list
        /// is selected, and the panel is set with no group, index 0 and the all-members label.
        /// </summary>
        protected void SetUserManagementPage(bool bResetEditMode = true)
        {
            _tabUserManagement.Project = _mainBusiness.ProjectBusines.Unit as IProject;
            _tabUserManagement.Groups = new List<IGroup>((_mainBusiness.ProjectBusines.Unit as IProject).Groups);
            _tabUserManagement.ParentWindow = this;
            _tabUserManagement.LoadGroups();

            if (_tabUserManagement._groupPanel != null)
            {
                _tabUserManagement.list_groups.SelectedIndex = 0;
                _tabUserManagement._groupPanel.SetGroup(null, 0, global::RoleManagerTool.Resources.LABEL_ALLMEMBERS);
            }
        }

        /// <summary>
        /// Prepares the deployment page for the loaded project. Any running discovery or deployment
        /// is stopped and the IP field is cleared. The saved devices and dates are then loaded
        /// through a LoadDevices command, whose result also goes to Next.
        /// </summary>
        protected void SetDeploymentPage()
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            _tabDeployment.Project = _mainBusiness.ProjectBusines.Unit as IProject;
            _tabDeployment.MainBusinessLayer = _mainBusiness;
            _tabDeployment.MainWindowDataBinding = mwb;
            _tabDeployment.MainWindow = this;
            _tabDeployment.StopDiscovery();
            _tabDeployment.StopDeployment();
            _tabDeployment.ClearIpAdressTextBox();

            // Both lists are filled by the business layer's LoadDevices command: doc gets
            // the devices and dstrings gets the dates.
            List<DeviceInfo> doc = new List<DeviceInfo>();
            List<string> dstrings = new List<string>();

            _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.LoadDevices;

            // ProcessCommand fills the two lists passed in. Its navigation result goes through
            // Next like any other, so an Error result shows its message from here too.
            Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, doc, dstrings));
            _tabDeployment.Devices = doc;

            //If the last discovery and deployment dates were returned, show them
            if (dstrings.Count == 2)
            {
                _tabDeployment.LastDiscoverDate = dstrings[0];
                _tabDeployment.LastDeployedDate = dstrings[1];
            }
        }

        protected void SetRoleManagementPage()
        {
            // The role with Id 0 is left out, and every other role of the project is copied into a
            // new list for the page.
            _tabRoleManagement.Roles = new List<IRole>(from c in (_mainBusiness.ProjectBusines.Unit as IProject).Roles where !(c.Id == 0) select c);
            _tabRoleManagement.Project = _mainBusiness.ProjectBusines.Unit as IProject;
            _tabRoleManagement.LoadRoles(null, false, false);
        }

        /// <summary>
        /// Returns the part of the path after the last backslash, or the default project file name
        /// for null or empty input. Example: C:\Projects\plant.rpf gives plant.rpf. With no
        /// backslash LastIndexOf returns -1, so Substring(0) returns the whole string, and forward
        /// slashes are not treated as separators.
        /// </summary>
        protected string GetProjectName(string prjFileName)
        {
            if (prjFileName == null || prjFileName.Length <= 0)
            {
                return global::RoleManagerTool.Resources.DEFAULT_PRJ_FILENAME;
            }

            int idx = prjFileName.LastIndexOf("\\");
            return prjFileName.Substring(idx + 1);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Builds the window and hooks LastChanceHandler to unhandled exceptions of the whole
        /// application domain. It also sets up undo/redo before the window is shown, while loading
        /// a project starts later in LayoutRoot_Loaded.
        /// </summary>
        public Window1()
        {
            InitializeComponent();
            this.Title = global::RoleManagerTool.Resources.LABEL_WINDOW_TITLE;
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(LastChanceHandler);

            RegisterEventsCommands();

            TextBlock_Version.Text = global::RoleManagerTool.Resources.LABEL_VERSION;
            txt_version.Text = global::RoleManagerTool.Resources.LABEL_VERSION;
        }

       /// <summary>
       /// Last stop for exceptions. It hides the busy overlay so the window can be used again,
       /// shakes the window, and shows the exception text, or a generic message when there is no
       /// exception object. The export path also calls it on the UI thread when its task fails.
       /// </summary>
       protected virtual void LastChanceHandler(object sender, UnhandledExceptionEventArgs e)
        {
            cvs_MaskBusy.Visibility = Visibility.Hidden;
            VisualEffects2D.Shake(WindowTranslateTransform, -10.0);
            string errMsg = e.ExceptionObject == null ? global::RoleManagerTool.Resources.ERROR_UNHANDLED_UNKNOWN : e.ExceptionObject.ToString();
            MessageBox.Show(errMsg, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Starts the session once the layout is loaded. With a file name in the application
        /// properties, that project is opened directly, asking for a password if needed; otherwise
        /// a StartUp command runs and its result goes to Next. ProjectLoaded stays false until
        /// SetProjectSettingPage runs.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            txt_progress.Text = global::RoleManagerTool.Resources.LABEL_IMPORT_PROGRESS;

            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            mwb.ProjectLoaded = false;

            //Open the file directly if sent as command line
            if (Application.Current.Properties["FileName"] != null)
            {
                Dictionary<string, string> paramMap = new Dictionary<string, string>();
                paramMap.Add("FileName", Application.Current.Properties["FileName"].ToString());
                // The first attempt always uses an empty password. A protected project answers
                // with RequirePassword.
                paramMap.Add("Password", "");

                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.Open;

                // The open result is cast to MainNavCommand. Only RequirePassword is handled here;
                // any other result, errors included, goes straight to Next.
                MainNavCommand mnc = _mainBusiness.ProcessCommand(out _unit, _cmd, mwb, paramMap) as MainNavCommand;

                if (mnc.NavCommand == MainNavCommand.eMainCommand.RequirePassword)
                {
                    // The dialog receives an empty StringBuilder as its password holder, along
                    // with the business logic, binding and file name. It reports success through a
                    // true dialog result.
                    StringBuilder pstr = new StringBuilder();
                    Project_Password pp = new Project_Password();
                    pp.BusinessLogic = _mainBusiness;
                    pp.MWB = mwb;
                    pp.Top = this.Top + 100;
                    pp.Left = this.Left + 95;
                    pp.FileName = Application.Current.Properties["FileName"].ToString();
                    pp.Password = pstr;
                    this.Opacity = 0.7;
                    if (pp.ShowDialog() == true)
                    {
                        paramMap[ "Password" ] = pstr.ToString();

                        // Once the dialog accepts, the same command is turned into Settings
                        // and the pages are loaded.
                        mnc.NavCommand = MainNavCommand.eMainCommand.Settings;
                        Next(mnc);
                        // Paths are added to the recent list in lower case here and in the other
                        // open paths, while Save As adds the project's FilePath unchanged.
                        _mainBusiness.AddToMru(pp.FileName.ToLower());
                    }
                    else
                    {
                        // Cancelling the password dialog for a file given at startup closes the
                        // main window.
                        this.Close();
                    }
                }
                else
                    Next(mnc);
            }
            else
            {
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.StartUp;

                Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb));
            }

            // Restores full opacity after the password dialog dimmed the window.
            this.Opacity = 1.0;

            // One list holding the upper mask canvas is shared by the user and role pages.
            List<Canvas> cvsList = new List<Canvas>();
            cvsList.Add(this.cvs_MaskUpper);
            _tabUserManagement.Masks = cvsList;
            _tabRoleManagement.Masks = cvsList;
        }

        /// <summary>
        /// Shows or hides the busy overlay and chooses which parts of it appear. An empty or null
        /// busyText falls back to the default busy text. Hidden keeps the elements' layout space.
        /// Example: SetBusyMask(false) hides the overlay but still sets the count, percentage and
        /// cancel button visible inside it.
        /// </summary>
        public void SetBusyMask(bool bOn, string busyText = "", bool bShowPercentage = true, bool bShowCancel = true)
        {
            var mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            if ( string.IsNullOrEmpty( busyText ) )
            {
                busyText = global::RoleManagerTool.Resources.MAIN_BUSY_TEXT;
            }
            mwb.BusyText = busyText;

            if (bOn)
            {
                this.cvs_MaskBusy.Visibility = Visibility.Visible;
            }
            else
            {
                this.cvs_MaskBusy.Visibility = Visibility.Hidden;
            }

            if (bShowPercentage)
            {
                this.txt_progresscount.Visibility = Visibility.Visible;
                this.txt_progresspercent.Visibility = Visibility.Visible;
            }
            else
            {
                this.txt_progresscount.Visibility = Visibility.Hidden;
                this.txt_progresspercent.Visibility = Visibility.Hidden;
            }

            if (bShowCancel)
            {
                this.btn_cancel.Visibility = Visibility.Visible;
            }
            else
            {
                this.btn_cancel.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Central dispatcher for navigation results from the business layer and from this window.
        /// A null command or a missing binding does nothing, and a value without its own case falls
        /// to default and is ignored. Several cases call the business layer and then Next again, so
        /// calls can nest.
        /// </summary>
        protected virtual void Next(NavigationCommand commd)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            if (commd == null || mwb == null)
            {
                return;
            }

            switch ((commd as MainNavCommand).NavCommand)
            {
                default:
                    break;

                case MainNavCommand.eMainCommand.StartPage:
                    while (!StartupPage());
                    break;

                case MainNavCommand.eMainCommand.NewOpenProject:
                    NewOpenProject();
                    break;

                // Selects the settings tab and fills all pages; SetProjectSettingPage then moves
                // on to the user management tab.
                case MainNavCommand.eMainCommand.Settings:
                    var tabitem = from s in MainTab.Items.Cast<TabItem>()
                                  where s.Name == "Tab_settings"
                                  select s;
                    if (tabitem.Count() == 1)
                    {
                        mwb.PrjMenuItemFlag = true;
                        MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
                        SetProjectSettingPage();
                    }
                    break;

                // Reached when a RequirePassword result is passed to Next instead of being caught
                // by the open paths, which handle it themselves. It shows the invalid password
                // message.
                case (MainNavCommand.eMainCommand.RequirePassword):
                    VisualEffects2D.Shake(WindowTranslateTransform, -10.0);
                    MessageBox.Show(global::RoleManagerTool.Resources.ERROR_INVALID_PASSWORD, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                // Warns first when ImportUserErrorFlag is set, then selects the tab and reloads
                // both the user and role pages from the project.
                case MainNavCommand.eMainCommand.UserManagement:
                    if (mwb.ImportUserErrorFlag)
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.WARNING_IMPORT_USER, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    tabitem = from s in MainTab.Items.Cast<TabItem>()
                              where s.Name == "Tab_usermanagement"
                              select s;
                    if (tabitem.Count() == 1)
                    {
                        mwb.PrjMenuItemFlag = true;
                        MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
                        SetUserManagementPage();
                        SetRoleManagementPage();
                    }
                    break;

                case (MainNavCommand.eMainCommand.RoleManagement):
                    if (mwb.ImportRBACErrorFlag)
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.WARNING_IMPORT_RBAC, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    tabitem = from s in MainTab.Items.Cast<TabItem>()
                              where s.Name == "Tab_rolemanagement"
                              select s;
                    if (tabitem.Count() == 1)
                    {
                        mwb.PrjMenuItemFlag = true;
                        MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
                        // For EBX projects the user page is reloaded as well, before the role
                        // page.
                        if (mwb.IsEBX == true)
                        {
                            SetUserManagementPage();
                        }
                        SetRoleManagementPage();
                    }
                    break;

                // Offers a role map file to import, starting from the file in _importFile.
                // CheckRoleMapFile returns "" when it finds none, and the user may then browse for
                // one. When a file is found, its name is shown: Yes imports it, No browses for
                // another, and Cancel or closing the box returns to the role management tab
                // through SetMainWindow.
                case (MainNavCommand.eMainCommand.EbxRoleMap):
                    if (mwb.ImportRBACErrorFlag)
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.WARNING_IMPORT_RBAC, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    string roleMapFile = _mainBusiness.CheckRoleMapFile(_importFile);
                    if (roleMapFile == "")
                    {
                        var rs = MessageBox.Show(global::RoleManagerTool.Resources.IMPORT_ROLE_MAP_FILE_NOTFOUND, global::RoleManagerTool.Resources.IMPORT_ROLE_MAP_TITLE, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                        // The result is compared by enum name, so "OK", "Cancel", "Yes" and "No"
                        // must match the MessageBoxResult member names exactly.
                        switch (rs.ToString())
                        {
                            case "OK":
                                this.Opacity = 0.7;
                                OpenFileDialog dlg = new OpenFileDialog();
                                dlg.DefaultExt = ".xml";          // default file extension
                                dlg.Title = global::RoleManagerTool.Resources.DLG_TITLE_IMPORTRBAC;
                                dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_RBACFILE;  // filter files by extension

                                // Show open file dialog box
                                bool? response = dlg.ShowDialog();

                                // Process open file dialog box results
                                if ((bool)response == true)
                                {
                                    roleMapFile = dlg.FileName;
                                    ImportRoleMap(roleMapFile);
                                }
                                else
                                {
                                    SetMainWindow();
                                }
                                this.Opacity = 1.0;
                                break;

                            case "Cancel":
                                SetMainWindow();
                                break;
                        }
                    }
                    else
                    {
                        // Only the file name after the last backslash is shown in the question.
                        string rf = roleMapFile.Substring(roleMapFile.LastIndexOf("\\") + 1);
                        string res = global::RoleManagerTool.Resources.IMPORT_ROLE_MAP_FILE_FOUND + rf + "\n" + global::RoleManagerTool.Resources.IMPORT_ROLE_MAP_FILE;
                        var rs = MessageBox.Show(res, global::RoleManagerTool.Resources.IMPORT_ROLE_MAP_TITLE, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        switch (rs.ToString())
                        {
                            case "Yes":
                                ImportRoleMap(roleMapFile);
                                break;

                            case "No":
                                this.Opacity = 0.7;
                                OpenFileDialog dlg = new OpenFileDialog();
                                dlg.DefaultExt = ".xml";          // default file extension
                                dlg.Title = global::RoleManagerTool.Resources.DLG_TITLE_IMPORTRBAC;
                                dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_RBACFILE;  // filter files by extension
                                // Show open file dialog box
                                bool? response = dlg.ShowDialog();
                                // Process open file dialog box results
                                if ((bool)response == true)
                                {
                                    roleMapFile = dlg.FileName;
                                    ImportRoleMap(roleMapFile);
                                }
                                else
                                {
                                    SetMainWindow();
                                }
                                this.Opacity = 1.0;
                                break;

                            case "Cancel":
                                SetMainWindow();
                                break;
                        }
                    }
                    break;

                // The message comes from the first phrase found in FormLevelError, so the order of
                // these tests decides when a text contains more than one phrase. "File doesn't
                // exist or corrupted" reuses the invalid data message.
                case (MainNavCommand.eMainCommand.Error):
                    VisualEffects2D.Shake(WindowTranslateTransform, -10.0);

                    if (mwb.FormLevelError.Contains("Invalid Format"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_INVALIDFORMAT, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Data"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_INVALIDDATA, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Credential"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_INVALIDCREDENTIAL, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Name"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_INVALIDNAME, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("File doesn't exist or corrupted"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_INVALIDDATA, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);                        
                    }
                    else if (mwb.FormLevelError.Contains("path that is too long"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_PROJECT_NAME_MAX, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                        // A too-long path closes the window when no project is loaded, and the
                        // generic error below does the same. With a project loaded, the window
                        // stays open.
                        if (!mwb.ProjectLoaded)
                        {
                            Close();
                        }
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Connection"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_BADCONNECTION, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Operation"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_DEVICEERROR, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (mwb.FormLevelError.Contains("Invalid Certificate"))
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_NETWORKIMPORT_CERTERROR, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show(global::RoleManagerTool.Resources.ERROR_GENERIC, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                        if (!mwb.ProjectLoaded)
                        {
                            Close();
                        }
                    }
                    break;

                // Opens the encoding dialog and then reruns the user import with the chosen
                // encoding.
                case (MainNavCommand.eMainCommand.RequireEncoding):
                    SelectEncoding();
                    break;

                case (MainNavCommand.eMainCommand.Close):
                    this.Close();
                    break;

                // Only selects the ODCA tab; SetProjectSettingPage already loaded its settings.
                case (MainNavCommand.eMainCommand.ODCASettings):
                    tabitem = from s in MainTab.Items.Cast<TabItem>()
                              where s.Name == "Tab_odca"
                              select s;
                    if (tabitem.Count() == 1)
                    {
                        mwb.PrjMenuItemFlag = true;
                        MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
                    }
                    break;
            }
        }

        /// <summary>
        /// Imports a role map in the background with the ImportLdapRoleMap command. The file must
        /// first pass the RBAC file check; if it fails, nothing runs and the overlay stays hidden.
        /// _importFile and _cmd are set before the worker starts because bgw_DoWork uses both on
        /// the pool thread.
        /// </summary>
        private void ImportRoleMap(string roleMapFile)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            mwb.ProgressCount = 0;
            mwb.Toggle = false;

            if (!this.ValidateImportFile(roleMapFile, false))
                return;

            mwb.BusyText = global::RoleManagerTool.Resources.MAIN_BUSY_TEXT;
            cvs_MaskBusy.Visibility = Visibility.Visible;

            // A local worker, separate from the bgw field. Its completion goes to
            // bgw_RunWorkerCompleted like the other file imports.
            BackgroundWorker bgw = new BackgroundWorker();

            _importFile = roleMapFile;

            _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.ImportLdapRoleMap;

            bgw.DoWork += bgw_DoWork;
            bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
            bgw.RunWorkerAsync(mwb);
        }

        /// <summary>
        /// Returns to the role management tab when a role map import is not done, and reloads the
        /// user and role pages.
        /// </summary>
        private void SetMainWindow()
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            var tabitem = from s in MainTab.Items.Cast<TabItem>()
                          where s.Name == "Tab_rolemanagement"
                          select s;
            if (tabitem.Count() == 1)
            {
                mwb.PrjMenuItemFlag = true;
                MainTab.SelectedIndex = MainTab.Items.IndexOf(tabitem.Single());
                SetUserManagementPage();
                SetRoleManagementPage();
            }
        }

        /// <summary>
        /// Asks for a text encoding, stores it in the binding, and reruns ImportUser in the
        /// background on the file still held in _importFile. Once the dialog is accepted, a choice
        /// is required, and a null selection throws. Cancelling starts nothing and leaves the
        /// overlay hidden.
        /// </summary>
        protected void SelectEncoding()
        {
            this.Opacity = 0.7;

            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            WindowSelectEncoding wse = new WindowSelectEncoding();

            bool? response = wse.ShowDialog();
            if ((bool)response == true)
            {
                if (wse.SelectedEncoding == null) throw new ApplicationException("Encoding must be selected");
                mwb.Encoding = wse.SelectedEncoding;

                mwb.BusyText = global::RoleManagerTool.Resources.MAIN_BUSY_TEXT;
                cvs_MaskBusy.Visibility = Visibility.Visible;

                bgw = new BackgroundWorker();

                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.ImportUser;

                bgw.DoWork += bgw_DoWork;
                bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
                bgw.RunWorkerAsync(mwb);
            }
            this.Opacity = 1.0;
        }

        /// <summary>
        /// Shows the start page and acts on the choice. No project file means a new project, and a
        /// file means it is opened, asking for a password when needed. It returns false only when
        /// that password dialog is cancelled, which makes the StartPage case of Next show the start
        /// page again. Cancelling the start page issues Close and returns true.
        /// </summary>
        protected bool StartupPage()
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            bool returnFlag = true;
            StartPage sp = new StartPage();
            sp.Top = this.Top + 100;
            sp.Left = this.Left + 95;
            this.Opacity = 0.7;
            bool? response = sp.ShowDialog();
            this.Opacity = 1.0;
            if ((bool)response == true)
            {
                if (sp.ProjectFile == null)
                {
                    _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.NewProject;
                    Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb));
                }
                else
                {
                    _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.Open;

                    Dictionary<string, string> paramMap = new Dictionary<string, string>();
                    paramMap.Add("FileName", sp.ProjectFile);
                    paramMap.Add("Password", "");

                    MainNavCommand mnc = _mainBusiness.ProcessCommand(out _unit, _cmd, mwb, paramMap) as MainNavCommand;

                    if (mnc.NavCommand == MainNavCommand.eMainCommand.RequirePassword)
                    {
                        StringBuilder pstr = new StringBuilder();
                        Project_Password pp = new Project_Password();
                        pp.BusinessLogic = _mainBusiness;
                        pp.MWB = mwb;
                        pp.Top = this.Top + 100;
                        pp.Left = this.Left + 95;
                        pp.FileName = sp.ProjectFile;
                        pp.Password = pstr;
                        this.Opacity = 0.7;
                        if (pp.ShowDialog() == true)
                        {
                            mnc.NavCommand = MainNavCommand.eMainCommand.Settings;
                            Next(mnc);
                            _mainBusiness.AddToMru(sp.ProjectFile.ToLower());
                        }
                        else
                        {
                            returnFlag = false;
                        }
                    }
                    else
                    {
                        Next(mnc);
                        _mainBusiness.AddToMru(sp.ProjectFile.ToLower());
                    }
                }
            }
            else
            {
                Next(new MainNavCommand() { NavCommand = MainNavCommand.eMainCommand.Close });
            }
            return returnFlag;
        }

        /// <summary>
        /// Runs the new-project dialog against the project business object. Accepting resizes and
        /// centres the window and issues Creat. Cancelling with no project loaded issues StartUp,
        /// and cancelling with a project loaded returns without changes. The undo stack is cleared
        /// only in the first two cases, and the dialog result goes to ProcessCommand too.
        /// </summary>
        protected void NewOpenProject()
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            MainWindow newProjectWindow = new MainWindow();
            newProjectWindow.ProjectBusinessObject = _mainBusiness.ProjectBusines;
            newProjectWindow.Top = this.Top + 100;
            newProjectWindow.Left = this.Left + 95;
            this.Opacity = 0.7;
            bool? response = newProjectWindow.ShowDialog();

            if ((bool)response == true)
            {
                //Here resising the window
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                this.Width = 1024;
                this.Height = 751;

                this.Opacity = 1.0;

                mwb.PrjMenuItemFlag = true;
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.Creat;
            }
            else if (!mwb.ProjectLoaded)
            {
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.StartUp;
            }
            else
            {
                this.Opacity = 1.0;
                return;
            }

            // Clear undo/redo structures
            BusinessLogicFactory.GetUndoStack().Clear(-1);

            Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, response));
        }

        /// <summary>
        /// Toggles the drop-down menu, except while the busy overlay is visible, so the menu stays
        /// shut during a background import or export.
        /// </summary>
        private void btnMenu_Click(object sender, RoutedEventArgs e)
        {
            if (this.cvs_MaskBusy.Visibility == Visibility.Visible)
                return;

            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = !mwb.Toggle;
        }

        private void mnu_newproject_Click(object sender, RoutedEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = false;
            NewOpenProject();
            // Discovered devices and credentials on the deployment page are cleared after the
            // dialog whether a project was created or the dialog was cancelled.
            _tabDeployment.ClearDiscovred();
            _tabDeployment.ResetCredientials();
        }

        /// <summary>
        /// Opens a project chosen in a file dialog. Discovered devices are saved to the current
        /// project first. Once a file is chosen, the undo stack is cleared and the file must exist
        /// with an .rpf extension. The same password flow as at startup follows, and cancelling the
        /// password dialog only restores opacity.
        /// </summary>
        private void mnu_openproject_Click(object sender, RoutedEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = false;

            //Saving the Discovered devices if any before opening the Project
            this.Cursor = Cursors.Wait;
            if (_tabDeployment.Devices.Count > 0)
            {
                // Both activities are stopped, and the UI thread sleeps one second before saving,
                // so the window is frozen for that time. The dates go in the order discovery then
                // deployment, the same order SetDeploymentPage reads them.
                _tabDeployment.StopDeployment();
                _tabDeployment.StopDiscovery();
                System.Threading.Thread.Sleep(1000);
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.SaveDevices;
                List<string> dstrings = new List<string>();
                dstrings.Add(_tabDeployment.LastDiscoverDate);
                dstrings.Add(_tabDeployment.LastDeployedDate);
                Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, _tabDeployment.Devices, dstrings));
            }
            this.Cursor = Cursors.Arrow;

            _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.Open;
            this.Opacity = 0.7;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".rpf";                                   // default file extension
            dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_PRJFILE + "|*" + dlg.DefaultExt;

            if ((bool)dlg.ShowDialog() == true)
            {
                BusinessLogicFactory.GetUndoStack().Clear(-1);

                FileInfo fi = new FileInfo(dlg.FileName);

                // The extension is compared in lower case, so plant.RPF is accepted. A file that
                // no longer exists after the dialog is rejected with the open error.
                if (!fi.Exists || fi.Extension.ToLower() != ".rpf")
                {
                    this.Opacity = 1.0;
                    VisualEffects2D.Shake(WindowTranslateTransform, -10.0);
                    MessageBox.Show(global::RoleManagerTool.Resources.ERROR_OPENFILE, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                Dictionary<string, string> paramMap = new Dictionary<string, string>();
                paramMap.Add("FileName", dlg.FileName);
                paramMap.Add("Password", "");

                MainNavCommand mnc = _mainBusiness.ProcessCommand(out _unit, _cmd, mwb, paramMap) as MainNavCommand;

                if (mnc.NavCommand == MainNavCommand.eMainCommand.RequirePassword)
                {
                    StringBuilder pstr = new StringBuilder();
                    Project_Password pp = new Project_Password();
                    pp.BusinessLogic = _mainBusiness;
                    pp.MWB = mwb;
                    pp.Top = this.Top + 100;
                    pp.Left = this.Left + 95;
                    pp.FileName = dlg.FileName;
                    pp.Password = pstr;
                    this.Opacity = 0.7;
                    if (pp.ShowDialog() == true)
                    {
                        mnc.NavCommand = MainNavCommand.eMainCommand.Settings;
                        Next(mnc);
                        _mainBusiness.AddToMru(dlg.FileName.ToLower());
                    }
                }
                else
                {
                    Next(mnc);
                    _mainBusiness.AddToMru(dlg.FileName.ToLower());
                }
            }
            this.Opacity = 1.0;
        }

        /// <summary>
        /// Saves the project under a new name. After the dialog, discovered devices are saved
        /// first, without the one-second pause used when opening or closing. SaveAs receives the
        /// file name and Next as a delegate, and its own result also goes to Next.
        /// </summary>
        private void mnu_saveprojectas_Click(object sender, RoutedEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = false;

            this.Opacity = 0.7;
            //Dialog box forSave As
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".rpf";                                    // default file extension
            dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_PRJFILE + "|*" + dlg.DefaultExt;
            if ((bool)dlg.ShowDialog() == true)
            {
                this.Cursor = Cursors.Wait;
                if (_tabDeployment.Devices.Count > 0)
                {
                    _tabDeployment.StopDeployment();
                    _tabDeployment.StopDiscovery();
                    _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.SaveDevices;
                    List<string> dstrings = new List<string>();
                    dstrings.Add(_tabDeployment.LastDiscoverDate);
                    dstrings.Add(_tabDeployment.LastDeployedDate);
                    Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, _tabDeployment.Devices, dstrings));
                }
                this.Cursor = Cursors.Arrow;

                // ".rpf" is appended unless the name already ends with ".rpf" in any case.
                if (!dlg.FileName.EndsWith(".rpf", StringComparison.OrdinalIgnoreCase))
                {
                    dlg.FileName = dlg.FileName + ".rpf";
                }

                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.SaveAs;
                Action<NavigationCommand> nextAction = this.Next;
                Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, dlg.FileName, nextAction));
                // The recent list gets the FilePath the business layer now holds for the project,
                // not the name typed in the dialog.
                _mainBusiness.AddToMru((_mainBusiness.ProjectBusines.Unit as IProject).FilePath);
            }
            this.Opacity = 1.0;
        }

        private void mnu_exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Imports users from a file and then reloads the current user page. ImportFromFile returns
        /// once the worker has started or the user has cancelled, so this reload runs before the
        /// background import ends.
        /// </summary>
        private void mnu_importuserdata_Click(object sender, RoutedEventArgs e)
        {
            this.ImportFromFile(true);
            _tabUserManagement.LoadUsers(null, global::RoleManagerTool.Tab_usermanagement.ePagedPosition.CurrentPage);
        }

        /// <summary>
        /// RBAC imports use the same path, with the overwrite question added.
        /// </summary>
        private void mnu_importRBACdata_Click(object sender, RoutedEventArgs e)
        {
            this.ImportFromFile(false);
        }

        /// <summary>
        /// Shared by user and RBAC imports. It picks a file and checks its extension. For RBAC it
        /// asks how roles and groups are overwritten and copies those choices to the binding. It
        /// then starts ImportUser or ImportRBAC on the bgw worker with the busy overlay shown, and
        /// the result reaches Next through bgw_RunWorkerCompleted.
        /// </summary>
        protected void ImportFromFile(bool bUser)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            WindowOverwrite wo = new WindowOverwrite();

            mwb.ProgressCount = 0;
            mwb.Toggle = false;

            this.Opacity = 0.7;

            // Configure open file dialog box

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".csv";              // default file extension
            if (bUser == true)
            {
                dlg.Title = global::RoleManagerTool.Resources.DLG_TITLE_IMPORTUSER;
                dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_USERFILE;  // filter files by extension
            }
            else
            {
                dlg.Title = global::RoleManagerTool.Resources.DLG_TITLE_IMPORTRBAC;
                dlg.Filter = global::RoleManagerTool.Resources.DLG_FILTER_RBACFILE;  // filter files by extension
            }

            // Show open file dialog box
            bool? response = dlg.ShowDialog();

            // Process open file dialog box results
            if ((bool)response == true)
            {
                // Stored before validation, because bgw_DoWork, the EbxRoleMap case of Next and
                // SelectEncoding all use this field later.
                _importFile = dlg.FileName;

                #region Validatation
                if (!this.ValidateImportFile(this._importFile, bUser))
                {
                    this.Opacity = 1.0;
                    return;
                }
                #endregion

                #region Popup Window Overwrite
                if (!bUser)
                {
                    bool? ready = wo.ShowDialog();

                    // A closed or cancelled overwrite window stops the import before anything
                    // runs.
                    if (ready == null || (bool)ready == false)
                    {
                        this.Opacity = 1.0;
                        return;
                    }

                    mwb.roleOverwrite = wo.OverwritePanel.roleOverwrite;
                    mwb.groupOverwrite = wo.OverwritePanel.groupOverwrite;
                }
                #endregion

                mwb.BusyText = global::RoleManagerTool.Resources.MAIN_BUSY_TEXT;
                cvs_MaskBusy.Visibility = Visibility.Visible;

                // Process on background thread
                bgw = new BackgroundWorker();

                if (bUser)
                {
                    _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.ImportUser;
                }
                else
                {
                    _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.ImportRBAC;
                }

                bgw.DoWork += bgw_DoWork;
                bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;
                bgw.RunWorkerAsync(mwb);
            }
            this.Opacity = 1.0;
        }

        /// <summary>
        /// Checks a file before import: it must be named and exist, and FieldValidate must accept
        /// its extension under "UserFile" or "RBACFile". Each failure shows a message and returns
        /// false, and an answer holding neither key counts as valid. Example: roles.xml in an RBAC
        /// import is sent as "RBACFile" with ".xml".
        /// </summary>
        protected bool ValidateImportFile(string file, bool bUser)
        {
            bool valid = true;
            var mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            if (string.IsNullOrEmpty(file) || string.IsNullOrWhiteSpace(file))
            {
                MessageBox.Show(global::RoleManagerTool.Resources.ERROR_IMPORT_FILENOTEXIST, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            FileInfo fi = new FileInfo(file);

            MainNavCommand mnc = new MainNavCommand();
            if ( !fi.Exists )
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10.0);
                MessageBox.Show( global::RoleManagerTool.Resources.ERROR_IMPORT_FILENOTEXIST, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error );
                return false;
            }

            Dictionary<string, object> fielddata = new Dictionary<string, object>();
            if (bUser)
            {
                fielddata.Add("UserFile", fi.Extension);
            }
            else
            {
                fielddata.Add("RBACFile", fi.Extension);
            }

            Dictionary<string, bool> retval = this._mainBusiness.FieldValidate(fielddata);
            if (retval.Keys.Contains("UserFile"))
            {
                valid = retval[ "UserFile" ];
            }
            else if (retval.Keys.Contains("RBACFile"))
            {
                valid = retval[ "RBACFile" ];
            }

            if ( !valid )
            {
                VisualEffects2D.Shake(WindowTranslateTransform, -10.0);
                MessageBox.Show(global::RoleManagerTool.Resources.ERROR_OPENFILE, global::RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Opacity = 1.0;
            }

            return valid;
        }

        /// <summary>
        /// Runs on the UI thread after a file import. It hides the overlay and passes the business
        /// result to Next, and a missing result leaves the window as it is.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            cvs_MaskBusy.Visibility = Visibility.Hidden;

            if (e != null)
                if (e.Result != null)
                    Next(e.Result as NavigationCommand);
        }

        /// <summary>
        /// Runs on a pool thread. It passes _cmd, _importFile and the binding given to
        /// RunWorkerAsync to ProcessCommand, so the command and file name are whatever the fields
        /// hold at this moment.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = _mainBusiness.ProcessCommand(out _unit, _cmd, e.Argument as MainWindowDataBinding, _importFile);
        }

        /// <summary>
        /// Any left button release in the window closes the main menu and the menus of the user and
        /// role pages. As a tunnelling preview event, it runs before the clicked element's own
        /// handlers. A release over btn_close_about re-enables the tabs and menu button that
        /// txt_version_MouseLeftButtonUp disabled.
        /// </summary>
        private void Application_Window_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = false;
            this._tabUserManagement.MenuOff();
            this._tabRoleManagement.MenuOff();

            if (this.btn_close_about.IsMouseOver)
            {
                this.MainTab.IsEnabled = true;
                this.btnMenu.IsEnabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the Open Recent submenu each time the pointer enters it, listing only recent
        /// paths whose files still exist. Underscores are doubled so WPF shows them rather than
        /// reading them as access keys, and the name is then cut to maxFileMenuLength. Example:
        /// my_plant.rpf becomes my__plant.rpf and shows as my_plant.rpf. Doubling comes first, so
        /// each underscore counts twice toward the limit.
        /// </summary>
        private void mnu_openRecent_MouseEnter(object sender, MouseEventArgs e)
        {
            this.mnu_openRecent.Items.Clear();
            foreach (string fullPath in this._mainBusiness.MruPaths)
            {
                FileInfo mruFile = new FileInfo(fullPath);
                if (mruFile.Exists)
                {
                    FileInfo fi = new FileInfo(fullPath);
                    MenuItem mruItem = new MenuItem();
                    mruItem.Header = Utilities.TruncateWithEllipsis(fi.Name.Replace("_", "__"), maxFileMenuLength);
                    mruItem.Width = 350;
                    // The full path goes to both the tooltip and the Tag, and
                    // mnu_openRecent_ItemClick reads it back from Tag.
                    mruItem.ToolTip = mruItem.Tag = fullPath;
                    mruItem.Click += new RoutedEventHandler(this.mnu_openRecent_ItemClick);
                    this.mnu_openRecent.Items.Add(mruItem);
                }
            }
            this.mnu_openRecent.IsSubmenuOpen = true;
        }

        /// <summary>
        /// Opens a recent project. The undo stack is cleared at once, even if the open fails or the
        /// password is cancelled. Devices are saved first, as in the open menu. The path is added
        /// to the recent list on success and removed from it on an Error result.
        /// </summary>
        private void mnu_openRecent_ItemClick(object sender, RoutedEventArgs e)
        {
            BusinessLogicFactory.GetUndoStack().Clear(-1);

            MenuItem mi = sender as MenuItem;
            string fullPath = mi.Tag as string;

            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            mwb.Toggle = false;

            //Saving the Discovered devices if any before opening the Project
            this.Cursor = Cursors.Wait;
            if (_tabDeployment.Devices.Count > 0)
            {
                _tabDeployment.StopDiscovery();
                _tabDeployment.StopDeployment();
                System.Threading.Thread.Sleep(1000);
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.SaveDevices;
                List<string> dstrings = new List<string>();
                dstrings.Add(_tabDeployment.LastDiscoverDate);
                dstrings.Add(_tabDeployment.LastDeployedDate);
                Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, _tabDeployment.Devices, dstrings));
            }
            this.Cursor = Cursors.Arrow;

            Dictionary<string, string> paramMap = new Dictionary<string, string>();
            _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.Open;
            paramMap.Add("FileName", fullPath);
            paramMap.Add("Password", "");

            MainNavCommand mnc = _mainBusiness.ProcessCommand(out _unit, _cmd, mwb, paramMap) as MainNavCommand;

            if (mnc.NavCommand == MainNavCommand.eMainCommand.RequirePassword)
            {
                StringBuilder pstr = new StringBuilder();
                Project_Password pp = new Project_Password();
                pp.BusinessLogic = _mainBusiness;
                pp.MWB = mwb;
                pp.Top = this.Top + 100;
                pp.Left = this.Left + 95;
                pp.FileName = fullPath;
                pp.Password = pstr;
                this.Opacity = 0.7;
                if (pp.ShowDialog() == true)
                {
                    this.Opacity = 1.0;

                    mnc.NavCommand = MainNavCommand.eMainCommand.Settings;
                    Next(mnc);
                    _mainBusiness.AddToMru(fullPath.ToLower());
                }
                else
                {
                    this.Opacity = 1.0;
                    return;
                }
            }
            else if (mnc.NavCommand == MainNavCommand.eMainCommand.Error)
            {
                // An Error answer means the file could not be opened, so it is dropped from
                // the recent list before the error is shown.
                _mainBusiness.RemoveMru(fullPath);
                Next(mnc);
            }
            else
            {
                // Success adds the lower-cased path, and Next then fills the pages.
                _mainBusiness.AddToMru(fullPath.ToLower());
                Next(mnc);
            }
        }

        private void mnu_undo_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Imports from a device over the network. The dialog supplies the user name, password,
        /// device and overwrite choices, which are copied to the binding, and ImportFromNetwork
        /// runs on its own worker. Cancelling the dialog starts nothing.
        /// </summary>
        private void mnu_importfromdevice_Click(object sender, RoutedEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;
            this.Opacity = 0.7;
            WindowNetworkImport wni = new WindowNetworkImport();
            wni.Project = _mainBusiness.ProjectBusines.Unit as IProject;

            bool? ready = wni.ShowDialog();
            if ((bool)ready == true)
            {
                mwb.ImportUserName = wni.UserName;
                mwb.ImportPwd = wni.Pwd;
                mwb.ImportSelectedDevice = wni.SelectedDevice;
                mwb.roleOverwrite = wni.OverwritePanel.roleOverwrite;
                mwb.groupOverwrite = wni.OverwritePanel.groupOverwrite;


                BackgroundWorker bgwNetworkImport = new BackgroundWorker();
                bgwNetworkImport.DoWork += bgwNetworkImport_DoWork;
                bgwNetworkImport.RunWorkerCompleted += bgwNetworkImport_RunWorkerCompleted;
                bgwNetworkImport.RunWorkerAsync(mwb);
                // The mask is shown after RunWorkerAsync. Completion is raised on this UI thread,
                // so it cannot hide the mask before this handler returns.
                this.SetBusyMask(true, global::RoleManagerTool.Resources.LABEL_IMPORT_PROGRESS );
            }
            this.Opacity = 1.0;
        }

        /// <summary>
        /// Hides the overlay and passes the result on; Next ignores a null result.
        /// </summary>
        private void bgwNetworkImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.SetBusyMask(false);
            Next(e.Result as NavigationCommand);
        }

        /// <summary>
        /// Runs on the pool thread. It resets progress, sets the shared _cmd, and passes the
        /// binding that carries the credentials and device.
        /// </summary>
        private void bgwNetworkImport_DoWork(object sender, DoWorkEventArgs e)
        {
            MainWindowDataBinding mwb = e.Argument as MainWindowDataBinding;
            mwb.ProgressCount = 0;

            _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.ImportFromNetwork;

            e.Result = _mainBusiness.ProcessCommand(out _unit, _cmd, mwb);
        }

        /// <summary>
        /// Only sets Cancelling on the binding. Nothing here stops the worker or hides the overlay.
        /// </summary>
        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            mwb.Cancelling = true;
        }

        /// <summary>
        /// With a project open, saves discovered devices and their dates before the window closes.
        /// Without a project it returns at once, and the close is never cancelled here.
        /// </summary>
        private void Application_Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var project = _mainBusiness.ProjectBusines.Unit as IProject;

            if (project == null)
                return;

            this.Cursor = Cursors.Wait;
            MainWindowDataBinding mwb = LayoutRoot.DataContext as MainWindowDataBinding;

            //Saving the Discovered devices if any before closing
            if (_tabDeployment.Devices != null && _tabDeployment.Devices.Count > 0)
            {
                _tabDeployment.StopDiscovery();
                _tabDeployment.StopDeployment();
                System.Threading.Thread.Sleep(1000);
                _cmd.UnitCommand = MainUnitCommand.eMainUnitCommand.SaveDevices;
                List<string> dstrings = new List<string>();
                dstrings.Add(_tabDeployment.LastDiscoverDate);
                dstrings.Add(_tabDeployment.LastDeployedDate);
                Next(_mainBusiness.ProcessCommand(out _unit, _cmd, mwb, _tabDeployment.Devices, dstrings));
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Exports the project through the exporter's ExportCombined to an XML file chosen in a
        /// save dialog, and a cancelled dialog returns without exporting.
        /// </summary>
        private void mnu_exportRBACdata_Click(object sender, RoutedEventArgs e)
        {
            var prj = _mainBusiness.ProjectBusines.Unit as IProject;
            var exporter = BusinessLogicFactory.GetExporter();

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = ".xml";
            sfd.Filter = "*.xml|*.xml";

            bool? ready = sfd.ShowDialog();

            if (ready == false)
                return;

            FileInfo fi = new FileInfo(sfd.FileName);

            // Resetting an existing target to Normal clears flags such as read-only before the
            // export writes to it.
            if (fi.Exists)
                fi.Attributes = FileAttributes.Normal;

            // The export runs on a pool task and reports progress through the callback. A failure
            // goes to LastChanceHandler, which hides the overlay and shows the error.
            Task.Factory.StartNew(() =>
            {
                exporter.ExportCombined(prj, fi, true, (pct) =>
                {
                    // Each progress value goes to the UI thread through Invoke, so the export
                    // waits until the binding and overlay are updated. The overlay stays up for
                    // values 0 to 95, with no cancel button, and hides otherwise. Example: 95
                    // keeps it, while 96, 100 or a negative value hide it.
                    Action<int> uiSafeProgressIndicator = p =>
                    {
                        (LayoutRoot.DataContext as MainWindowDataBinding).ProgressCount = p;
                        SetBusyMask(p >= 0 && p <= 95, global::RoleManagerTool.Resources.MAIN_BUSY_EXPORTING_COMBINED, true, false);
                    };

                    Dispatcher.Invoke(uiSafeProgressIndicator, pct);
                });
            }).ContinueWith(t => Dispatcher.Invoke(new Action(() => LastChanceHandler(this, new UnhandledExceptionEventArgs(t.Exception.InnerException, false)))),
                TaskContinuationOptions.OnlyOnFaulted);
        }

		/// <summary>
		/// Disables the tabs and menu button. Application_Window_PreviewMouseLeftButtonUp enables
		/// them again when a release lands on btn_close_about.
		/// </summary>
		private void txt_version_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.btnMenu.IsEnabled = false;
			this.MainTab.IsEnabled = false;
		}
	
		private void about_logo_image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
		}
        #endregion
    }
}
