/*
 * Edits the ODCA port settings with one button whose text switches between Edit and Save. The
 * Cancel button's visibility serves as the mode flag: collapsed means read-only, visible means
 * editing. Loading, saving and cancelling all pass the shared cmd object to the business layer's
 * ProcessCommand, with UnitCommand set just before each call, together with the
 * ODCASettingsDataBinding taken from LayoutRoot.DataContext. Keyboard filters limit what can be
 * typed into the port boxes. ValidateInputs, then the business layer's FieldValidate, must pass
 * before a save goes ahead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using System.Text.RegularExpressions;

namespace RoleManagerTool
{
    /// <summary>
    /// Tab control for ODCA settings
    /// </summary>
    public partial class Tab_odca : UserControl
    {
        /// <summary>
        /// Receives the unit of work returned by the Load and Cancel commands through the out
        /// parameter.
        /// </summary>
        private IUnitOfWork _odca;
        private ISettingsODCA _currentSettings;
    
        private IBusinessLayer _odcaSettigsBusinessLayer = null;
        private ODCASettingsDataBinding _odcaDB = null;

        //Method to access ODCASettings data.
        public IBusinessLayer ODCASettigsBusiness
        {
            get { return _odcaSettigsBusinessLayer; }
            // Null is ignored, so once a business layer is set it cannot be cleared through this
            // property.
            set { if (value != null) _odcaSettigsBusinessLayer = value; }
        }
        //Method to access ODCASettingsDataBinding.
        public ODCASettingsDataBinding ODCASettigsDB
        {
            get { return _odcaDB; }
            // Handlers assign LayoutRoot.DataContext through this setter. If that cast gives null,
            // the assignment is dropped and the previously stored binding is used instead.
            set { if (value != null) _odcaDB = value; }
        }

        //Max length for Port number
        private int _maxPortNumberLength = 5;

        /// <summary>
        /// This one command object is shared by every handler, and each handler overwrites
        /// UnitCommand before calling ProcessCommand. It starts as Unknown until the first load.
        /// </summary>
        private ODCAUnitCommand cmd = new ODCAUnitCommand { UnitCommand = ODCAUnitCommand.eODCAUnitCommand.Unknown };

        public Tab_odca()
        {
            // These static option lists are rebuilt each time a tab is constructed, before
            // InitializeComponent, so they are filled when the XAML loads. Their keys are the
            // ePortStatus names "disable" and "enable", which ChangeTextBoxStatus and
            // ValidateInputs compare against.
            ODCASettingsDataBinding.EnablePortSettings = new Dictionary<string, string>();
            ODCASettingsDataBinding.EnablePortSettings.Add(ePortStatus.disable.ToString(), RoleManagerTool.Resources.SELECT_DISABLE);
            ODCASettingsDataBinding.EnablePortSettings.Add(ePortStatus.enable.ToString(), RoleManagerTool.Resources.SELECT_ENABLE);
            ODCASettingsDataBinding.EnableSSLPortSettings = new Dictionary<string, string>();
            ODCASettingsDataBinding.EnableSSLPortSettings.Add(ePortStatus.disable.ToString(), RoleManagerTool.Resources.SELECT_DISABLE);
            ODCASettingsDataBinding.EnableSSLPortSettings.Add(ePortStatus.enable.ToString(), RoleManagerTool.Resources.SELECT_ENABLE);

            ODCASettigsBusiness = BusinessLogicFactory.GetODCABusinessLogic();
            InitializeComponent();
       }

        /// <summary>
        /// Method to load and retrieve existing data in ODCASettings XML file.
        /// </summary>
        public void LoadODCASettings()
        {
            // Without a business layer there is nothing to load from, so the view is left as it
            // is.
            if (ODCASettigsBusiness == null)
                return;

            ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;

            // Puts the tab in read-only mode: the button reads Edit, Flag is false and both port
            // boxes are disabled. The Load command then fills the binding from the stored
            // settings.
            ODCASettigsDB.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
            ODCASettigsDB.SaveEnableFlag = true;
            ODCASettigsDB.Flag = false;

            txt_portnumber.IsEnabled = false;
            txt_sslportnumber.IsEnabled = false;

            //Hide the Cancel Button.
            ODCASettigsDB.Visible = System.Windows.Visibility.Collapsed;

            //Load settings from file
            cmd.UnitCommand = ODCAUnitCommand.eODCAUnitCommand.Load;
            (ODCASettigsBusiness as ODCASettingsBusinessLogic).ProcessCommand(out _odca, cmd, ODCASettigsDB);
         }

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once for the same control. Reloading only when Cancel is
            // hidden keeps unsaved edits while the tab is in edit mode.
            if (btn_cancel.Visibility == System.Windows.Visibility.Collapsed)
            {
                LoadODCASettings();
            }
        }

        /// <summary>
        /// Save button click, it allows to edit/save the data before being saved into ODCASettings XML file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;

  
            // A collapsed Cancel button means the tab is read-only, so this click enters edit
            // mode. Otherwise the click is a save.
            if (btn_cancel.Visibility == System.Windows.Visibility.Collapsed)
            {
                //Enable controls for data entry.
                ODCASettigsDB.EditSaveText = RoleManagerTool.Resources.LABEL_SAVE_BUTTON;
                ODCASettigsDB.SaveEnableFlag = false;
                ODCASettigsDB.Flag = true;
                //Display Cancel button.
                ODCASettigsDB.Visible = System.Windows.Visibility.Visible;
                
                // Each port box is enabled only if its combo is not set to "disable".
                ChangeTextBoxStatus(txt_portnumber, combo_enableport.SelectedValue.ToString());
                ChangeTextBoxStatus(txt_sslportnumber, combo_enablesslport.SelectedValue.ToString());
            }
            else
            {
                // validate inputs.
                if (!ValidateInputs())
                { 
                    // On a failed check the window shakes and edit mode stays on, so the user can
                    // correct the entries. ValidateInputs has already written the error text.
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);
                    return;
                }
                if (ODCASettigsBusiness != null)
                {
                    Dictionary<string, object> dataContexts = new Dictionary<string, object>()
                    {
                        {"PortNumber", ODCASettigsDB},
                        {"SSLPortNumber", ODCASettigsDB},
                        {"EnablePortEntry", ODCASettigsDB},
                        {"EnableSSLPortEntry", ODCASettigsDB}
                    };
                    //Retrieve the status of each text box
                    Dictionary<string, bool> validateData = ODCASettigsBusiness.FieldValidate(dataContexts);
                    // If FieldValidate reports on the port fields, a false for either one stops
                    // the save and shows ERROR_ODCA. Edit mode remains active.
                    if (validateData.Keys.Contains("PortNumber") ||
                        validateData.Keys.Contains("SSLPortNumber"))
                    {
                        if (!validateData["PortNumber"] ||
                            !validateData["SSLPortNumber"])
                        {
                            txt_error_ODCA.Text = RoleManagerTool.Resources.ERROR_ODCA;
                            return;
                        }
                    }
                    //Save settings before leaving the tab control.
                    IUnitOfWork _unitOfWork = ODCASettigsBusiness.Unit;
                    // Unlike Load and Cancel, the Save call goes through the IBusinessLayer
                    // interface without casting to ODCASettingsBusinessLogic. The out argument
                    // replaces the unit of work read from Unit.
                    cmd.UnitCommand = ODCAUnitCommand.eODCAUnitCommand.Save;
                    (ODCASettigsBusiness).ProcessCommand(out _unitOfWork, cmd, ODCASettigsDB);
                }
                //Disbale controls for data entry.
                ODCASettigsDB.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
                // After saving, the tab returns to the same read-only state that LoadODCASettings
                // sets up, and the error text is cleared.
                ODCASettigsDB.SaveEnableFlag = true;
                ODCASettigsDB.Flag = false;
                //Hide the Cancel Button.
                ODCASettigsDB.Visible = System.Windows.Visibility.Collapsed;
                //reset coloring of form entries
                txt_error_ODCA.Text = "";
                txt_portnumber.IsEnabled = false;
                txt_sslportnumber.IsEnabled = false;
            }
        }

        /// <summary>
        /// Cancel button click, it allows to cancel former changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // The Cancel command, sent with the current binding, restores the settings from before
            // editing. The view is then reset to read-only.
            if (ODCASettigsBusiness == null) 
                return;

            ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;
                
            //Load settings from file
            cmd.UnitCommand = ODCAUnitCommand.eODCAUnitCommand.Cancel;
            (ODCASettigsBusiness as ODCASettingsBusinessLogic).ProcessCommand(out _odca, cmd, ODCASettigsDB);

            //refresh from changes before cancel
            ODCASettigsDB.EditSaveText = RoleManagerTool.Resources.LABEL_EDIT_BUTTON;
            ODCASettigsDB.SaveEnableFlag = true;
            ODCASettigsDB.Flag = false;
            //Hide the Cancel Button.
            ODCASettigsDB.Visible = System.Windows.Visibility.Collapsed;
            //reset coloring of form entries
            txt_error_ODCA.Text = "";
            // The text boxes are rewritten from the binding's port values after the Cancel
            // command, so they show the restored numbers.
            txt_portnumber.Text = ODCASettigsDB.PortNumber.ToString();
            txt_sslportnumber.Text = ODCASettigsDB.SSLPortNumber.ToString();
            txt_portnumber.IsEnabled = false;
            txt_sslportnumber.IsEnabled = false;
        }
        /// <summary>
        /// To enable/diable Enbale Port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void combo_enableport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler can run while the XAML is still loading, before the text box exists.
            // The null check skips that case.
            if (txt_portnumber != null)
            {
                ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;
                // Any change of port status re-enables saving and clears the error message. The
                // status is then applied to the port box.
                ODCASettigsDB.SaveEnableFlag = true;
                //reset coloring of form entries
                txt_error_ODCA.Text = "";

                ChangeTextBoxStatus(txt_portnumber, combo_enableport.SelectedValue.ToString());
            }
        }
        /// <summary>
        ///To enable/diable SSLEnable Port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void combo_enablesslport_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (txt_sslportnumber != null)
            {
                // Same steps as the plain port combo, applied to the SSL port box.
                ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;
                ODCASettigsDB.SaveEnableFlag = true;
                //reset coloring of form entries
                txt_error_ODCA.Text = "";

                ChangeTextBoxStatus(txt_sslportnumber, combo_enablesslport.SelectedValue.ToString());
            }
        }
        /// <summary>
        /// To restrict user entry to only numbers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_portnumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Block letters A-Z, space, numeric keypad operators, punctuation and shifted keys.
            if (((e.Key >= Key.A) && (e.Key <= Key.Z)) || (e.Key == Key.Space)
                || ((e.Key >= Key.Multiply) && (e.Key <= Key.Divide))
                || ((e.Key >= Key.OemSemicolon) && (e.Key <= Key.OemBackslash))
                || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                // The Key enum ranges cover A to Z, the numeric-keypad operators from Multiply to
                // Divide, and the OEM punctuation keys. Any key pressed with Shift is blocked too,
                // which stops shifted digits such as "!". Backspace, Delete, arrows and Tab still
                // pass. Text that arrives other than by key press is not filtered here;
                // ValidateInputs checks it before saving.
                e.Handled = true;
                return;
            }
            // At the five-character limit only digit keys are blocked. For example, with "65535"
            // entered, pressing 1 is swallowed but Backspace still works. A digit typed over a
            // selection is also blocked at the limit.
            if (txt_portnumber.Text.Length >= _maxPortNumberLength)
            {
                if ((e.Key >= Key.D0) && (e.Key <= Key.D9) || ((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// To restrict user entry to only numbers.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_sslportnumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Block letters A-Z, space, numeric keypad operators, punctuation and shifted keys.
            if (((e.Key >= Key.A) && (e.Key <= Key.Z)) || (e.Key == Key.Space)
                || ((e.Key >= Key.Multiply) && (e.Key <= Key.Divide))
                || ((e.Key >= Key.OemSemicolon) && (e.Key <= Key.OemBackslash))
                || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                e.Handled = true;
                return;
            }
            // Same limit for the SSL box. Both boxes share _maxPortNumberLength.
            if (txt_sslportnumber.Text.Length >= _maxPortNumberLength)
            {
                if ((e.Key >= Key.D0) && (e.Key <= Key.D9) || ((e.Key >= Key.NumPad0) && (e.Key <= Key.NumPad9)))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// To make "SaveButton" visible on Text Changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_portnumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The error block may not exist yet while the XAML loads. Once it does, any edit
            // re-enables saving and clears the previous error.
            if (txt_error_ODCA != null)
            {
                ODCASettigsDB = LayoutRoot.DataContext as ODCASettingsDataBinding;
                ODCASettigsDB.SaveEnableFlag = true;
                //reset coloring of form entries
                txt_error_ODCA.Text = "";
            }
        }

        /// <summary>
        /// When both ports are disabled, only ERROR_ODCA_PORT is reported and the other checks are
        /// skipped. Otherwise all three checks run, and each writes ERROR_ODCA. Both boxes must
        /// hold digits even if one port is disabled. For example, "8080" in both boxes fails as a
        /// duplicate, and an empty box fails because the pattern needs at least one digit. Only
        /// digits are checked, so "99999" passes.
        /// </summary>
        protected bool ValidateInputs()
        {
            bool validationSuccess = true;

            if (combo_enableport.SelectedValue.ToString() == "disable" &&
                combo_enablesslport.SelectedValue.ToString() == "disable")
            {
                txt_error_ODCA.Text = RoleManagerTool.Resources.ERROR_ODCA_PORT;
                validationSuccess = false;
            }
            else
            {
                if (txt_portnumber.Text == txt_sslportnumber.Text)
                {
                    txt_error_ODCA.Text = RoleManagerTool.Resources.ERROR_ODCA;
                    validationSuccess = false;
                }
                if (!Regex.IsMatch(txt_portnumber.Text, @"^[0-9]+$"))
                {
                    txt_error_ODCA.Text = RoleManagerTool.Resources.ERROR_ODCA;
                    validationSuccess = false;
                }
                if(!Regex.IsMatch(txt_sslportnumber.Text, @"^[0-9]+$"))
                {
                    txt_error_ODCA.Text = RoleManagerTool.Resources.ERROR_ODCA;
                    validationSuccess = false;
                }
            }
            return validationSuccess;
        }

        private void ChangeTextBoxStatus(TextBox txtPort, string portStatus)
        {
            // Any status other than the exact "disable" key, including "enable", enables the box.
            if (portStatus == ePortStatus.disable.ToString())
            {
                txtPort.IsEnabled = false;
            }
            else
            {
                txtPort.IsEnabled = true;
            }
        }
    }
}
