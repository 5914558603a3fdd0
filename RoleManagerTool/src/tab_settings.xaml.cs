/*
 * Settings tab for a project: it shows and edits the project password and the authentication
 * method, switching between a read-only view and an edit mode. Each handler reads the
 * ProjectDataBinding held in LayoutRoot.DataContext and changes its EditSaveText, Flag and Visible
 * values to move between the two modes. Saving checks the inputs locally, then asks the business
 * layer to check the domain and LDAP fields. Only then does it send a Save command through the
 * shared cmd object. Cancel sends Reload, and LoadProjectData sends Load; both show the stored
 * password as asterisks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.Data;

namespace RoleManagerTool
{
    public partial class Tab_settings : UserControl
    {
        /// <summary>
        /// The settings panel now on show for the chosen authentication method, or null for the
        /// local method; the selection handler hides it before it picks the next one.
        /// </summary>
        private UIElement _uie;
        /// <summary>
        /// One command object shared by every handler; each call sets UnitCommand (Save, Reload or
        /// Load) just before ProcessCommand, so the last value set is the one sent.
        /// </summary>
        ProjectUnitCommand cmd = new ProjectUnitCommand() { UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Unknown };

        private IUnitOfWork _prj;


        public IBusinessLayer ProjectBusiness
        { get; set;}

        public Tab_settings()
        {

            // Fills the static list of authentication choices before InitializeComponent, so the
            // list already has its entries when the XAML is loaded. Its order of five entries
            // matches indices 0 to 4 in combo_settingsauthentication_SelectionChanged.
            ProjectDataBinding.LDAPEntryData = new List<KeyValuePair<string, string>>(){ 
                new KeyValuePair<string,string>(RoleManagerTool.Resources.LDAPENTRY_LOCALMFP, "Local (MFP)"),
                new KeyValuePair<string,string>(RoleManagerTool.Resources.LDAPENTRY_WINLDAP, "Windows LDAP Server"),
                new KeyValuePair<string,string>(RoleManagerTool.Resources.LDAPENTRY_OTHERLDAP, "Other LDAP Server"),
                new KeyValuePair<string,string>(RoleManagerTool.Resources.LDAPENTRY_WINDOMAIN, "Windows Domain Server"),
                new KeyValuePair<string,string>(RoleManagerTool.Resources.LDAPENTRY_NTDOMAIN, "NT Domain Server")
            };

            InitializeComponent();

        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding b = LayoutRoot.DataContext as ProjectDataBinding;

            // The same button serves as Edit and Save. A collapsed Cancel button means the tab is
            // in view mode, so this click enters edit mode and clears both password boxes.
            // Otherwise the click is a save.
            if (btn_cancel.Visibility == Visibility.Collapsed)
            {
                b.EditSaveText = RoleManagerTool.Resources.LABEL_SAVE_BUTTON;
                b.Flag = true;
                b.Visible = System.Windows.Visibility.Visible;
                b.ChangeCount = -1;
                txt_password.Password = "";
                txt_reenterpassword.Password = "";
            }
            else
            {
                #region validation
                // On a local failure the window shakes and the edit mode stays, so the user can
                // correct the fields.
                if (ValidateInputs() == false)
                {
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);
                    return;
                }
                #endregion
                

                // command business unit to save
                if (ProjectBusiness != null)
                {
                    ProjectDataBinding db = LayoutRoot.DataContext as ProjectDataBinding;
                    var args = new Dictionary<string, object>();
                    args.Add("Domain", db);
                    args.Add("LDAPUSERATTRIBUTE", db);
                    args.Add("LDAP", db);
                    // The same binding is passed under all three keys. The results are read in the
                    // order Domain, LDAP, LDAPUSERATTRIBUTE, and only the first one that fails
                    // shows its message.
                    var result = ProjectBusiness.FieldValidate(args);
                    if (!result["Domain"])
                    {
                        VisualEffects2D.Shake(WindowTranslateTransform, -10);
                        txt_errorAuthentication.Text = RoleManagerTool.Resources.ERROR_PROJECT_DOMAIN_POLICY;
                        return;
                    }
                    else if (!result["LDAP"])
                    {
                        VisualEffects2D.Shake(WindowTranslateTransform, -10);
                        txt_errorAuthentication.Text = RoleManagerTool.Resources.ERROR_PROJECT_LDAPSERVER_POLICY;
                        return;
                    }
                    else if (!result["LDAPUSERATTRIBUTE"])
                    {
                        VisualEffects2D.Shake(WindowTranslateTransform, -10);
                        txt_errorAuthentication.Text = RoleManagerTool.Resources.ERROR_PROJECT_LDAPUSERATTRIBUTE_POLICY;
                        return;
                    }

                    IUnitOfWork u = ProjectBusiness.Unit;
                    cmd.UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Save;
                    // The typed password goes to Save only when it differs from the stored
                    // ProjectPwd; otherwise Save gets the binding alone.
                    if (txt_password.Password != (ProjectBusiness as ProjectBusinessLogic).ProjectPwd)
                        ProjectBusiness.ProcessCommand(out u, cmd, new Object[] { db, txt_password.Password });
                    else
                        ProjectBusiness.ProcessCommand(out u, cmd, new Object[] { db });
                }

                // Back to view mode. This also runs when ProjectBusiness is null, and then nothing
                // is saved.
                b.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
                b.Flag = false;
                b.Visible = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Clears both error texts, then applies the password rules. Later rules can overwrite the
        /// earlier message. Example: a 41-character password with a space fails the length check,
        /// skips the match check, then shows the space-character message.
        /// </summary>
        protected Boolean ValidateInputs()
        {
            Boolean isValid = true;
            txt_errorPassword.Text = "";
            txt_errorAuthentication.Text = "";
            
            if (txt_password.Password.Length > 40)
            {
                txt_errorPassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_LENGTH;
                isValid = false;
            }

            // Checked only when the length rule passed, so a too-long password shows the length
            // error and not the mismatch error.
            if (isValid==true && txt_password.Password != txt_reenterpassword.Password)
            {
                txt_errorPassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_MISMATCH;
                isValid = false;
            }

            Boolean containsspacechar = txt_password.Password.Contains(" ");
            if (containsspacechar)
            {
                txt_errorPassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_POLICY_FORSPACECHAR;
                isValid = false;
            }

            return isValid;
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding b = LayoutRoot.DataContext as ProjectDataBinding;
            // Reload passes the binding so the business layer can restore the saved values into
            // it, and the user's edits are dropped.
            cmd.UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Reload;
            (ProjectBusiness as ProjectBusinessLogic).ProcessCommand(out _prj, cmd, new Object[] { b });

            var pwd = (ProjectBusiness as ProjectBusinessLogic).ProjectPwd;
            if (pwd == null)
                pwd = "";
            // Shows as many asterisks as the stored password has characters, and never its actual
            // text; a null password gives empty boxes.
            txt_password.Password = new string('*', pwd.Length);
            txt_reenterpassword.Password = new string('*', pwd.Length);
            
            b.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
            b.Flag = false;
            b.Visible = System.Windows.Visibility.Hidden;
            txt_errorAuthentication.Text = "";
            txt_errorPassword.Text = "";
        }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding b = LayoutRoot.DataContext as ProjectDataBinding;
            // On load in view mode, the shared button starts with the Edit label.
            if (btn_cancel.Visibility == Visibility.Collapsed)
            {
                b.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
            }
        }

        public void LoadProjectData()
        {
            if (ProjectBusiness == null)
                return;

            ProjectDataBinding b = LayoutRoot.DataContext as ProjectDataBinding;
            b.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
            b.Flag = false;
            b.Visible = System.Windows.Visibility.Hidden;


            // The project name shown is the unit's file path.
            b.PrjName = (ProjectBusiness.Unit as IProject).FilePath;
            cmd.UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Load;

            var pwd = (ProjectBusiness as ProjectBusinessLogic).ProjectPwd;
            if (pwd == null)
                pwd = "";
            // The password is masked before Load runs; after that the quota table of the loaded
            // project is updated.
            txt_password.Password = new string('*', pwd.Length);
            txt_reenterpassword.Password = new string('*', pwd.Length);

            (ProjectBusiness as ProjectBusinessLogic).ProcessCommand(out _prj, cmd, new Object[] { b });
            (ProjectBusiness.Unit as IProject).ModifyQuotaTable();
        }

        private void combo_settingsauthentication_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (combo_settingsauthentication.SelectedIndex < 0)
                return;

            // Hides and clears the opacity of the earlier panel first, so only one method's panel
            // is visible at a time.
            if (_uie != null)
            {
                _uie.Visibility = System.Windows.Visibility.Hidden;
                _uie.Opacity = 0;            
            }
            // An index past 4 leaves _uie as it was, so the panel that was just hidden is shown
            // again below.
            switch (combo_settingsauthentication.SelectedIndex)
            {
                case 0://local - mfp
                    _uie = null;
                    break;
                case 1://Windows LDAP
                    _uie = panel_LDAPwindows;
                    break;
                case 2://Other LDAP
                    _uie = panel_LDAPother;
                    break;
                case 3://Windows Active Directory Domain
                    _uie = panel_Windowsdomain;
                    break;
                case 4://NT Domain
                    _uie = panel_NTdomain;
                    break;
            }
            if (_uie != null)
            {
                _uie.Opacity = 1;
                _uie.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void txt_password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ProjectDataBinding b = LayoutRoot.DataContext as ProjectDataBinding;
            // Any change to the password box sets ChangeCount to 1.
            b.ChangeCount = 1;
            // Fades the password warning out when the box has text and in when it is empty, over
            // 200 ms. The opacity checks keep a fade from starting again when the warning is
            // already in that state.
            if (txt_password.Password.Length > 0)
            {
                if (cvs_PasswordWarning.Opacity > 0)
                    VisualEffects2D.Fade(cvs_PasswordWarning, 0,new Duration (TimeSpan.FromMilliseconds (200)), null,"");
            }
            else 
            {
                if (cvs_PasswordWarning.Opacity <= 0)
                    VisualEffects2D.Fade(cvs_PasswordWarning, 1, new Duration(TimeSpan.FromMilliseconds(200)), null, "");
            }
                
            // Typing in either password box clears an old password error message.
            if (txt_errorPassword.Text.Length > 0)
                txt_errorPassword.Text = "";
        }

        private void txt_reenterpassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (txt_errorPassword.Text.Length > 0)
                txt_errorPassword.Text = "";
        }
    }
}
