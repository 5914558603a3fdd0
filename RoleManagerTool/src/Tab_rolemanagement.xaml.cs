using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;

namespace RoleManagerTool
{
    /// <summary>
    /// The Roles tab: the role list (the default role marked), the role detail panel and the
    /// role menu.
    /// </summary>
    public partial class Tab_rolemanagement : UserControl
    {
        private readonly int _maxRoleCount;
        private IProject _project;
        private List<Canvas> _masks;
        private Window1 _window;

        public List<IRole> Roles { get; set; }

        public IProject Project
        {
            get { return _project; }
            set
            {
                _project = value;
                _rolePanel.RoleBusinessLogic = new RoleBusinessLogic() { Unit = value };
            }
        }

        /// <summary>
        /// This tab's own mask is added to the list before it is shared with the role panel.
        /// </summary>
        public List<Canvas> Masks
        {
            get { return _masks; }
            set
            {
                _masks = value ?? new List<Canvas>();
                _masks.Add(cvs_Mask);
                _rolePanel.Masks = _masks;
            }
        }

        /// <summary>
        /// The main window, which the role panel's progress reports reach through Parent.Parent.
        /// Held in a field because those reports may come from a worker thread.
        /// </summary>
        public new Window1 Parent
        {
            get { return _window; }
        }

        public Tab_rolemanagement()
        {
            _maxRoleCount = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxRoles"), 30);
            InitializeComponent();
            _rolePanel.Parent = this;

            // An undo or redo of a role delete adds or removes the role, so the list is read again
            // and the role named by the undo context reselected.
            BusinessLogicFactory.GetUndoStack().UndoneRedone += (context, redone) => Dispatcher.Invoke(new Action(() =>
            {
                var ctx = context as ViewContextUndo;
                if (_project != null && ctx != null)
                    LoadRoles(_project.Roles.FirstOrDefault(r => r.Name == ctx.parentEntity) ?? SelectedRole, navigateHome: true);
            }));
        }

        private IRole SelectedRole
        {
            get { return list_roles.SelectedItem == null ? null : (list_roles.SelectedItem as ListBoxItem).Tag as IRole; }
        }

        /// <summary>
        /// Fills the role list. navigateHome reads the roles from the project again (after a save
        /// or delete). The given role is selected; with no role the first one is, unless select
        /// asks to keep the list without a selection (a new role still being edited).
        /// </summary>
        public void LoadRoles(IRole role, bool select = false, bool navigateHome = false)
        {
            if (_project == null)
                return;
            if (navigateHome || Roles == null)
                Roles = _project.Roles.Where(r => r.Id != 0).ToList();

            RoleManagementBinding rmb = LayoutRoot.DataContext as RoleManagementBinding;
            list_roles.Items.Clear();
            ListBoxItem toSelect = null;
            foreach (IRole r in Roles)
            {
                ListBoxItem item = new ListBoxItem();
                item.Tag = r;
                item.Cursor = System.Windows.Input.Cursors.Hand;
                item.Content = r.IsDefault ? r.Name + " " + RoleManagerTool.Resources.USERPANEL_DEFAULT_ROLE : r.Name;
                if (r.IsDefault)
                    item.FontWeight = FontWeights.Bold;
                list_roles.Items.Add(item);
                if (role != null && r.Name == role.Name)
                    toSelect = item;
            }

            rmb.HasRoles = Roles.Count > 0;
            rmb.MaxRolesNotMet = Roles.Count(r => !r.IsBuiltIn) < _maxRoleCount;
            txt_rolemax.Visibility = rmb.MaxRolesNotMet ? Visibility.Collapsed : Visibility.Visible;

            if (toSelect == null && !select && list_roles.Items.Count > 0)
                toSelect = list_roles.Items[0] as ListBoxItem;
            if (toSelect != null)
                list_roles.SelectedItem = toSelect;
            else
                rmb.RoleSelected = false;
        }

        public void MenuOff()
        {
            (LayoutRoot.DataContext as RoleManagementBinding).Toggle = false;
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            _window = Window.GetWindow(this) as Window1;
        }

        private void list_roles_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            IRole role = SelectedRole;
            (LayoutRoot.DataContext as RoleManagementBinding).RoleSelected = role != null && !role.IsBuiltIn;
            if (role != null)
                _rolePanel.LoadRole(role);
        }

        private void btn_rolemenu_Click(object sender, RoutedEventArgs e)
        {
            RoleManagementBinding rmb = LayoutRoot.DataContext as RoleManagementBinding;
            rmb.Toggle = !rmb.Toggle;
        }

        private void mnu_newrole_Click(object sender, RoutedEventArgs e)
        {
            MenuOff();
            list_roles.SelectedItem = null;
            _rolePanel.NewRole();
        }

        private void mnu_ascending_Click(object sender, RoutedEventArgs e)
        {
            MenuOff();
            Roles = Roles.OrderBy(r => r.Name).ToList();
            LoadRoles(SelectedRole);
        }

        private void mnu_descending_Click(object sender, RoutedEventArgs e)
        {
            MenuOff();
            Roles = Roles.OrderByDescending(r => r.Name).ToList();
            LoadRoles(SelectedRole);
        }

        private void mnu_default_Click(object sender, RoutedEventArgs e)
        {
            MenuOff();
            IRole role = SelectedRole;
            if (role != null && _rolePanel.SetDefaultRole(role, Roles.FirstOrDefault(r => r.IsDefault)))
                LoadRoles(role);
        }

        private void mnu_delete_Click(object sender, RoutedEventArgs e)
        {
            MenuOff();
            IRole role = SelectedRole;
            if (role != null && _rolePanel.DeleteRole(role))
                LoadRoles(null, false, true);
        }
    }
}
