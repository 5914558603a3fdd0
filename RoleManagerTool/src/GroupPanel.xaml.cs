/*
 * Shows and edits one group at a time through the group business layer. SetGroup and NewGroup
 * choose between showing an existing group and creating one, recorded in _currentGroup and
 * _newGroup. ShowMode switches between view and edit and shows the shared masks. Save validates
 * the name, sends Create or Save to ProcessCommand, then returns to view mode and tells the Users
 * tab. DeleteGroup runs off the UI thread and hands progress to the main window through its
 * dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;

namespace RoleManagerTool
{
    /// <summary>
    /// The group detail panel of the Users tab: shows the selected group (or the "all" and
    /// "unassigned" entries), and creates, edits and deletes groups through the group business
    /// logic.
    /// </summary>
    public partial class GroupPanel : UserControl
    {
        /// <summary>
        /// Null while a new group is being created or while only a label entry is shown.
        /// </summary>
        private IGroup _currentGroup;
        /// <summary>
        /// Chooses Create or Save on save, and what Cancel restores.
        /// </summary>
        private bool _newGroup;

        /// <summary>
        /// Its Unit is cast to IProject to list roles and groups, so it must be set before any
        /// group or role is loaded.
        /// </summary>
        public IBusinessLayer GroupBusinessLayer { get; set; }
        /// <summary>
        /// The Users tab: used to reselect its group list, to report saved groups and to reach the
        /// main window for progress.
        /// </summary>
        public Tab_usermanagement ParentForm { get; set; }
        /// <summary>
        /// May stay null; SetMasks then does nothing.
        /// </summary>
        public List<Canvas> Masks { get; set; }

        public IGroup CurrentGroup
        {
            get { return _currentGroup; }
        }

        public GroupPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a group, or with no group only the label (all members, unassigned members).
        /// </summary>
        public void SetGroup(IGroup g, int selectedUserCount = 0, string label = "")
        {
            // The panel's DataContext is expected to be a GroupDataBinding; the name field and
            // role counter are read from it.
            GroupDataBinding gdb = LayoutRoot.DataContext as GroupDataBinding;
            _currentGroup = g;
            _newGroup = false;
            txt_title.Text = g == null ? label : g.Name;
            SetSelectedUsersCount(selectedUserCount);
            // A label entry has no details, so the detail grid and its buttons are collapsed
            // together.
            grid_details.Visibility = g == null ? Visibility.Collapsed : Visibility.Visible;
            stack_buttons.Visibility = grid_details.Visibility;
            if (g != null)
            {
                gdb.GroupName = g.Name;
                // The member count is the size of the list GetPagedUsers returns.
                txt_membercount.Text = g.GetPagedUsers().Count.ToString();
                LoadRoles(g.Roles.Select(r => r.Name).ToList());
            }
            // Also resets the change count and error text and hides the masks, so a previously
            // open edit is discarded.
            ShowMode(false);
        }

        public void SetSelectedUsersCount(int count)
        {
            // Zero or a negative count clears the text; 3 gives "3 " followed by the
            // selected-users label.
            txt_selected.Text = count > 0 ? count + " " + RoleManagerTool.Resources.LABEL_USER_SELECTED : "";
        }

        /// <summary>
        /// Opens the panel for a new group. keepValues keeps the ticked roles.
        /// </summary>
        public void NewGroup(bool keepValues)
        {
            GroupDataBinding gdb = LayoutRoot.DataContext as GroupDataBinding;
            _currentGroup = null;
            _newGroup = true;
            txt_title.Text = RoleManagerTool.Resources.LABEL_GROUP;
            txt_membercount.Text = "0";
            SetSelectedUsersCount(0);
            gdb.GroupName = "";
            // With keepValues true the check boxes of the group shown before stay ticked, as the
            // start for the new group.
            if (!keepValues)
                LoadRoles(new List<string>());
            grid_details.Visibility = Visibility.Visible;
            stack_buttons.Visibility = Visibility.Visible;
            ShowMode(true);
        }

        /// <summary>
        /// Deletes the group so that it can be undone. Called on a worker thread, so it touches
        /// no UI element.
        /// </summary>
        public void DeleteGroup(IGroup grp)
        {
            // A fresh binding, not the panel's DataContext, since this runs off the UI thread; it
            // carries the undo context and receives any FormLevelError.
            GroupDataBinding gdb = new GroupDataBinding();
            gdb.UndoContext = new ViewContextUndo()
            {
                operation = RoleManagerTool.Resources.UNDO_DELETE,
                entityNames = new string[] { grp.Name },
                parentEntity = grp.Name,
                reportProgressUndo = MakeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_UNDOING),
                reportProgressRedo = MakeProgressWithBusyText(RoleManagerTool.Resources.MAIN_BUSY_DELETE_TEXT)
            };
            IUnitOfWork unit;
            GroupNavCommand nav = GroupBusinessLayer.ProcessCommand(out unit,
                new GroupUnitCommand() { UnitCommand = GroupUnitCommand.eGroupUnitCommand.Delete }, gdb, grp) as GroupNavCommand;
            // The message box must be shown on the UI thread, so it is sent through the
            // Dispatcher.
            if (nav.NavCommand == GroupNavCommand.eGroupCommand.StayWithError)
                Dispatcher.Invoke(new Action(() => MessageBox.Show(gdb.FormLevelError, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error)));
        }

        /// <summary>
        /// The callback is invoked with a percentage and marshals it to the main window's
        /// dispatcher. There it sets the progress count and shows the busy mask while the value
        /// lies in 0 to 95, so 50 shows it and 100 or -1 hides it.
        /// </summary>
        private ProgressReport MakeProgressWithBusyText(string busyText)
        {
            return new ProgressReport(pct =>
            {
                // The main window is looked up each time a report arrives.
                Window1 mainW = ParentForm.ParentWindow;
                mainW.Dispatcher.Invoke(new Action<int>(p =>
                {
                    (mainW.LayoutRoot.DataContext as MainWindowDataBinding).ProgressCount = p;
                    mainW.SetBusyMask(p >= 0 && p <= 95, busyText, true, true);
                }), pct);
            });
        }

        /// <summary>
        /// One check box per project role; the named roles are ticked.
        /// </summary>
        private void LoadRoles(List<string> assigned)
        {
            GroupDataBinding gdb = LayoutRoot.DataContext as GroupDataBinding;
            list_roles.Items.Clear();
            // Roles with Id 0 get no check box.
            foreach (IRole role in (GroupBusinessLayer.Unit as IProject).Roles.Where(r => r.Id != 0))
            {
                CheckBox cb = new CheckBox();
                cb.Content = role.Name;
                // Names are the key, compared exactly, so a differently cased name stays unticked.
                cb.IsChecked = assigned.Contains(role.Name);
                cb.Checked += (s, e) => gdb.RoleCounter++;
                cb.Unchecked += (s, e) => gdb.RoleCounter--;
                list_roles.Items.Add(cb);
            }
            // The ticks were set before the handlers were attached and raised no events, so the
            // counter is set from the list here.
            gdb.RoleCounter = assigned.Count;
        }

        /// <summary>
        /// Edit mode unlocks the name and roles and shows Save/Cancel; view mode shows Edit.
        /// </summary>
        private void ShowMode(bool edit)
        {
            (LayoutRoot.DataContext as GroupDataBinding).ChangeCount = 0;
            txt_error.Text = "";
            txt_groupname.IsReadOnly = !edit;
            list_roles.IsEnabled = edit;
            btn_edit.Visibility = edit ? Visibility.Collapsed : Visibility.Visible;
            btn_save.Visibility = edit ? Visibility.Visible : Visibility.Collapsed;
            btn_cancel.Visibility = btn_save.Visibility;
            // Hidden rather than Collapsed, so the masks keep their place in the layout.
            SetMasks(edit ? Visibility.Visible : Visibility.Hidden);
            if (edit) txt_groupname.Focus();
        }

        private void SetMasks(Visibility visibility)
        {
            if (Masks != null)
            {
                foreach (Canvas mask in Masks)
                    mask.Visibility = visibility;
            }
        }

        private void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            ShowMode(true);
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // A new group has nothing to restore, so the tab's own selection decides what is shown
            // again.
            if (_newGroup)
            {
                ShowMode(false);
                // Reselecting the list entry makes the Users tab show what was selected before.
                int idx = ParentForm.list_groups.SelectedIndex;
                // Going through -1 makes SelectionChanged fire even when the index is unchanged.
                // With nothing selected before, the first entry is taken.
                ParentForm.list_groups.SelectedIndex = -1;
                ParentForm.list_groups.SelectedIndex = idx < 0 ? 0 : idx;
            }
            else
            {
                // Reloads the stored name and roles and drops the edits.
                SetGroup(_currentGroup, 0, "");
            }
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            GroupDataBinding gdb = LayoutRoot.DataContext as GroupDataBinding;
            // The trimmed name is written back, so the checks and the saved name match.
            gdb.GroupName = gdb.GroupName.Trim();
            // Checks run in order: an empty name, then any of the listed punctuation characters,
            // then uniqueness. FieldValidate is asked only for a new group or a real rename, so
            // changing "Admins" to "admins" skips it.
            if (gdb.GroupName.Length == 0)
                txt_error.Text = RoleManagerTool.Resources.EROR_GROUP_REQUIRED;
            else if (Regex.IsMatch(gdb.GroupName, "[\",()*+/:;<=>?\\[\\\\\\]'{|}~`]"))
                txt_error.Text = RoleManagerTool.Resources.ERROR_GROUP_NAME_INVALID;
            else if ((_newGroup || !_currentGroup.Name.Equals(gdb.GroupName, StringComparison.CurrentCultureIgnoreCase))
                && !GroupBusinessLayer.FieldValidate(new Dictionary<string, object>() { { "GroupName", gdb } })["GroupName"])
                txt_error.Text = RoleManagerTool.Resources.ERROR_GROUP_EXIST;
            else
            {
                // Roles are passed by name, taken from the ticked boxes' text.
                gdb.Roles = list_roles.Items.OfType<CheckBox>().Where(cb => cb.IsChecked == true).Select(cb => cb.Content.ToString()).ToList();
                GroupUnitCommand cmd = new GroupUnitCommand();
                cmd.UnitCommand = _newGroup ? GroupUnitCommand.eGroupUnitCommand.Create : GroupUnitCommand.eGroupUnitCommand.Save;
                IUnitOfWork unit;
                GroupNavCommand nav = GroupBusinessLayer.ProcessCommand(out unit, cmd, gdb, _currentGroup) as GroupNavCommand;
                if (nav.NavCommand == GroupNavCommand.eGroupCommand.UpdateGroupList)
                {
                    // Read before SetGroup, which resets _newGroup to false.
                    bool bNew = _newGroup;
                    // Create does not hand the new group back, so it is found by its name.
                    IGroup grp = bNew ? (GroupBusinessLayer.Unit as IProject).Groups.First(g => g.Name == gdb.GroupName) : _currentGroup;
                    SetGroup(grp);
                    ParentForm.UpdateGroup(grp, bNew, true);
                    return;
                }
                // Any other navigation result leaves the panel in edit mode with the business
                // layer's error.
                txt_error.Text = gdb.FormLevelError;
            }
            // Reached on every failed check or save; success returns above.
            VisualEffects2D.Shake(WindowTranslateTransform, -10);
        }
    }
}
