/*
 * The new-project dialog collects a name, folder, password and authentication settings into a
 * ProjectDataBinding. OK runs Validate, which checks the inputs locally and then through
 * FieldValidate. It then confirms overwriting an existing file and sends Create to the business
 * layer. Any failure shows its text and shakes the window; a Close result ends the dialog with
 * DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;

namespace RoleManagerTool
{
    /// <summary>
    /// The "New project" dialog. OK creates the project through the project business logic and
    /// closes with DialogResult true once the project exists.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Must be set before OK is pressed; Validate and the Create command both call it.
        /// </summary>
        public IBusinessLayer ProjectBusinessObject { get; set; }

        public MainWindow()
        {
            InitializeComponent();
            txt_projectname.Focus();
        }

        private void btn_select_Click(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding pdb = LayoutRoot.DataContext as ProjectDataBinding;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".rpf";
            dlg.Filter = RoleManagerTool.Resources.DLG_FILTER_PRJFILE + "|*.rpf";
            dlg.InitialDirectory = pdb.PrjFolder;
            dlg.FileName = pdb.PrjName;
            if (dlg.ShowDialog(this) == true)
            {
                // The chosen path is split back into folder and file name, so the binding holds
                // the file name with its extension.
                pdb.PrjFolder = Path.GetDirectoryName(dlg.FileName);
                pdb.PrjName = Path.GetFileName(dlg.FileName);
            }
        }

        private void combo_authentication_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The index follows the order of ProjectDataBinding.LDAPEntryData; 0 (local) shows no
            // panel.
            int i = combo_authentication.SelectedIndex;
            panel_LDAPwindows.Visibility = i == 1 ? Visibility.Visible : Visibility.Collapsed;
            panel_LDAPother.Visibility = i == 2 ? Visibility.Visible : Visibility.Collapsed;
            panel_Windowsdomain.Visibility = i == 3 ? Visibility.Visible : Visibility.Collapsed;
            panel_NTdomain.Visibility = i == 4 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding pdb = LayoutRoot.DataContext as ProjectDataBinding;
            string error = Validate(pdb);
            if (error == null)
            {
                // The name is trimmed, and ".rpf" is added only when there is no extension:
                // "Plant1" becomes "Plant1.rpf", while "Plant1.xml" stays as it is.
                string file = Path.Combine(pdb.PrjFolder, pdb.PrjName.Trim());
                if (!Path.HasExtension(file))
                    file += ".rpf";
                // Any answer other than Yes cancels silently, with no error text and no shake.
                if (File.Exists(file) && MessageBox.Show(RoleManagerTool.Resources.INFO_FILE_OVERWRITE_CONFIRM, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE,
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;

                IUnitOfWork unit;
                // The password is passed beside the binding, taken from the password box.
                ProjectNavCommand nav = ProjectBusinessObject.ProcessCommand(out unit,
                    new ProjectUnitCommand() { UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Create },
                    pdb, txt_password.Password) as ProjectNavCommand;
                // Close is the only result that ends the dialog; any other result shows the
                // binding's FormLevelError.
                if (nav.NavCommand == ProjectNavCommand.ePrjCommand.Close)
                {
                    DialogResult = true;
                    return;
                }
                error = pdb.FormLevelError;
            }
            txt_error.Text = error;
            VisualEffects2D.Shake(WindowTranslateTransform, -10);
        }

        /// <summary>
        /// Returns the first error text, or null when the inputs can be used.
        /// </summary>
        private string Validate(ProjectDataBinding pdb)
        {
            // A name of only spaces is treated like a missing one.
            if (string.IsNullOrEmpty(pdb.PrjName) || pdb.PrjName.Trim().Length == 0)
                return RoleManagerTool.Resources.ERROR_PROJECT_NAME;
            // Spaces are rejected here before the policy is checked, so they get their own
            // message.
            if (txt_password.Password.Contains(" "))
                return RoleManagerTool.Resources.ERROR_PASSWORD_POLICY_FORSPACECHAR;

            // Each key gets its own true or false result. The three settings keys each carry the
            // whole binding.
            var args = new Dictionary<string, object>();
            args.Add("Password", txt_password.Password);
            args.Add("Domain", pdb);
            args.Add("LDAP", pdb);
            args.Add("LDAPUSERATTRIBUTE", pdb);
            var result = ProjectBusinessObject.FieldValidate(args);
            // Order sets which error is shown: a weak password is reported before a mismatch with
            // the second entry, and both before the domain and LDAP checks.
            if (!result["Password"])
                return RoleManagerTool.Resources.ERROR_PASSWORD_POLICY;
            if (txt_password.Password != txt_reenterpassword.Password)
                return RoleManagerTool.Resources.ERROR_PASSWORD_MISMATCH;
            if (!result["Domain"])
                return RoleManagerTool.Resources.ERROR_PROJECT_DOMAIN_POLICY;
            if (!result["LDAP"])
                return RoleManagerTool.Resources.ERROR_PROJECT_LDAPSERVER_POLICY;
            if (!result["LDAPUSERATTRIBUTE"])
                return RoleManagerTool.Resources.ERROR_PROJECT_LDAPUSERATTRIBUTE_POLICY;
            return null;
        }
    }
}
