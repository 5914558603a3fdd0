/*
 * A WPF dialog that asks for a project password and checks it through whichever business logic
 * object the caller assigned. Before showing it, the caller sets FileName, a non-null Password
 * builder, BusinessLogic, and either PDB or MWB to match that logic. On OK, an empty entry is
 * rejected locally, and any other entry goes to ValidatePassword. Only an accepted password is
 * appended to Password and closes the dialog with DialogResult true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text;

using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.Data;


namespace RoleManagerTool
{
    public partial class Project_Password : Window
    { 
        public string FileName { get; set; }
        /// <summary>
        /// Appended to rather than assigned, so the caller must create it beforehand and then read
        /// the accepted password from it.
        /// </summary>
        public StringBuilder Password { get; set; }
        /// <summary>
        /// ValidatePassword handles only ProjectBusinessLogic and MainWindowBusinessLogic; with any
        /// other type every password is rejected.
        /// </summary>
        public IBusinessLayer BusinessLogic { get; set; }
        public ProjectDataBinding PDB { get; set; }
        public MainWindowDataBinding MWB { get; set; }

        public Project_Password()
        {
            InitializeComponent();
            txt_password.Focus();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            // An empty entry shows the required message and shakes the window without calling the
            // business logic.
            if (txt_password.Password.Length <= 0)
            {
                txt_errorpassword.Text = RoleManagerTool.Resources.ERROR_PASSWORD_REQUIRED;
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
            }
            else if (ValidatePassword(txt_password.Password))
            {
                    Password.Append(txt_password.Password);
                    DialogResult = true;
                    Close();
            }
            else
            {
                txt_errorpassword.Text = RoleManagerTool.Resources.ERROR_INVALID_PASSWORD;
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
            }
        }

        //To show the file name when the window is loaded
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // When FileName is null the label keeps the text set in the markup.
            if (FileName != null)
            {
                this.txt_filename.Text = FileName;           
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves Password unchanged, so the caller can tell the outcomes apart only by
            // DialogResult.
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Runs one command through the business logic and reads the returned navigation command to
        /// decide acceptance; the unit of work it outputs is not used.
        /// </summary>
        private bool ValidatePassword(string pwd)
        {
            IUnitOfWork unitOfWork;

            if (BusinessLogic is ProjectBusinessLogic)
            {
                ProjectNavCommand nextCommand;

                nextCommand = (BusinessLogic as ProjectBusinessLogic).
                    ProcessCommand(out unitOfWork, 
                        new ProjectUnitCommand() 
                        { UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Open }, 
                        PDB, pwd) as ProjectNavCommand;

                // The project logic opens the project with the password and answers Close once
                // it is open; any other command means rejection.
                if (nextCommand.NavCommand == ProjectNavCommand.ePrjCommand.Close)
                    return true;
                else
                    return false;
            }
            else if (BusinessLogic is MainWindowBusinessLogic)
            {
                MainNavCommand nextCommand;
                // The main window logic takes its inputs as a dictionary keyed "FileName" and
                // "Password".
                Dictionary<string, string> prmDict = new Dictionary<string,string>();
                prmDict.Add("FileName",FileName);
                prmDict.Add("Password",pwd);

                nextCommand = (BusinessLogic as MainWindowBusinessLogic).
                    ProcessCommand(out unitOfWork, 
                        new MainUnitCommand() 
                        { UnitCommand = MainUnitCommand.eMainUnitCommand.ValidatePassword }, 
                        MWB, prmDict) as MainNavCommand;

                // Update_MainWindow_Values is the only answer that counts as acceptance.
                if (nextCommand.NavCommand == MainNavCommand.eMainCommand.Update_MainWindow_Values)
                    return true;
                else
                    return false;
            }
        
            return false;
        }

        private void txt_password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The error text is cleared once anything is typed, and it does not come back if the
            // box is emptied again.
            if (txt_password.Password.Length > 0)
                txt_errorpassword.Text = "";
        }
    }
}
