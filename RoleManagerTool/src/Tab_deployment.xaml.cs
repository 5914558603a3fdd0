using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Threading;

/// <summary>
/// Represents a user control for deploying roles based on the resources
/// </summary>
namespace RoleManagerTool
{
    public partial class Tab_deployment : UserControl
    {
        private const int maxHostNameLength = 255;
        private bool _bDeploying;
        private bool _bLastPagePending;
        private DeploymentManagementDataBinding _dmdb;
        private IProject _project;
        private IBusinessLayer _deploymentBusinessLayer = BusinessLogicFactory.GetDeploymentBusinessLogic();

        /// <summary>
        /// Gets the is deploying.
        /// </summary>
        public bool IsDeploying
        {
            get { return _bDeploying; }
        }

        /// <summary>
        /// gets and sets the main business layer, which represents all business
        /// functions for the main menus and misc. features
        /// </summary>
        public IBusinessLayer MainBusinessLayer { get; set; }

        /// <summary>
        /// Gets and sets the main window data binding (stores user data for this
        /// UI session, eg: offline deployment options).
        /// </summary>
        public MainWindowDataBinding MainWindowDataBinding { get; set; }

        /// <summary>
        /// Gets or sets the selected project.
        /// </summary>
        /// <value>The project.</value>
        public IProject Project 
        {
            get { return _project; }
            set
            {
                // A null project is ignored, so the previous project and the discovery panel's
                // Unit are kept.
                if (value != null)
                {
                    _project = value;
                    if (discoveryPanel != null)
                    {
                        discoveryPanel.DeploymentBusinessLayer = _deploymentBusinessLayer;
                        discoveryPanel.DeploymentBusinessLayer.Unit = _project;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or Sets the last discover date.
        /// </summary>
        /// <value>The Last Discover Date</value>
        public string LastDiscoverDate
        {
            get
            {
                DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;

                return dmd.DiscoveredDate;
            }
            set
            {
                DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
                dmd.DiscoveredDate = value;
            }
        }

        /// <summary>
        /// Gets or Sets the last laster deployment date.
        /// </summary>
        /// <value>The Last Deployed Date</value>
        public string LastDeployedDate
        {
            get
            {
                DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;

                return dmd.DeployedDate;
            }
            set
            {
                DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
                dmd.DeployedDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the devices.
        /// </summary>
        /// <value>The devices.</value>
        public List<DeviceInfo> Devices
        {
            get { return discoveryPanel.Devices; }
            set
            {
                DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
                // Subscribes and reads the retry setting once, on the first assignment; later
                // assignments reuse the same data context without adding another handler. A
                // missing or unreadable DeploymentRetries setting gives 1.
                if (_dmdb == null)
                {
                    _dmdb = dmd;
                    _dmdb.PropertyChanged += new PropertyChangedEventHandler(_dmdb_PropertyChanged);
                    _dmdb.Retries = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("DeploymentRetries"), 1);
                }

                discoveryPanel.Devices = value;

                dmd.NError = 0;
                dmd.NDiscovered = 0;
                dmd.NPending = 0;
                dmd.NSelected = 0;
                dmd.NUpdated = 0;

                // Counters are rebuilt from zero on every assignment, so a null or empty list
                // always leaves all five counts at 0 and the tab in DefaultState.
                if (value != null && value.Count > 0)
                {
                    // If there is any device in pending state ( - pending is used to mean either: 
                    // successfully processed but cannot verify deployment status or temporarily blocked)
                    // it indicates that there were available devices at the end of the
                    // last deployment that may need to be verified again
                    if ((from s in value
                            where s.LastStatus == DeviceInfo.DeploymentStatus.Pending || (s.LastStatus == DeviceInfo.DeploymentStatus.New && (s.CurrentProgress == DeploymentProgress.Composing || s.CurrentProgress == DeploymentProgress.Composed 
                            || s.CurrentProgress == DeploymentProgress.Connected || s.CurrentProgress == DeploymentProgress.PackageUploading))
                            select s).Count() > 0)
                    {
                        VisualStateManager.GoToState(this, "LastPageDeployedPending", true);
                        // Remembered so that later selections can tell retried pending devices
                        // from newly chosen ones; cleared by refresh, deploy and redeploy.
                        _bLastPagePending = true;
                    }
                    // if any device is in a completed state, the last displayed page will be the LastPageDeployed
                    else if ((from s in value
                              where s.CurrentProgress == DeploymentProgress.Deployed || s.LastStatus == DeviceInfo.DeploymentStatus.Success
                              select s).Count() > 0)
                    {
                        VisualStateManager.GoToState(this, "LastPageDeployed", true);
                    }
                    else
                    {
                        // NDiscovered is set only on this branch, so the discovered count shows
                        // only when no device carries a deployment result.
                        dmd.NDiscovered = value.Count; ;
                        discoveryPanel.txt_ndiscovered.Text = "";
                        // value.Count is greater than 0 inside this block, so this test always
                        // holds and LastPageDiscovered is not reached from here.
                        if (dmd.NDiscovered > 0)
                        {
                            // if no deployment before
                            VisualStateManager.GoToState(this, "SelectedStateNewCanvas", true);
                        }
                        else
                        {
                            VisualStateManager.GoToState(this, "LastPageDiscovered", true);
                        }
                    }

                    // Each device adds to at most one counter. New, InvalidCertificate, PartialSuccess
                    // and RunningTaskInterrupted are not counted, so NUpdated + NError + NPending can be less
                    // than value.Count.
                    foreach (DeviceInfo d in value)
                    {
                        if (d.LastStatus == DeviceInfo.DeploymentStatus.Pending)
                            dmd.NPending++;
                        else if (d.LastStatus == DeviceInfo.DeploymentStatus.Success)
                            dmd.NUpdated++;
                        else if (d.LastStatus == DeviceInfo.DeploymentStatus.CannotConnect ||
                                 d.LastStatus == DeviceInfo.DeploymentStatus.ErrorDuringDeployment ||
                                 d.LastStatus == DeviceInfo.DeploymentStatus.InvalidCredential ||
                                 d.LastStatus == DeviceInfo.DeploymentStatus.UnexpectedError)  
                            dmd.NError++;
                    }
                }
                else
                {
                    discoveryPanel.txt_ndiscovered.Text = "";
                    VisualStateManager.GoToState(this, "DefaultState", true);
                }
            }
        }

        /// <summary>
        /// Gets and sets a mainWindow object
        /// </summary>
        public Window1 MainWindow { get; set; }

        private void _dmdb_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The binding may raise this from a worker thread, hence the Dispatcher.Invoke before
            // changing visual state.
            if (e.PropertyName == "AllDeploymentCompleted" && _dmdb.AllDeploymentCompleted == true)
            {
                Dispatcher.Invoke(new Action(() => VisualStateManager.GoToState(this, "SelectedState", true)));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Tab_deployment"/> class.
        /// </summary>
        public Tab_deployment()
        {
            InitializeComponent();

            discoveryPanel.DiscoveryOnly = false;
            discoveryPanel.DeviceSelected += new DeviceOperationHandler(discoveryPanel_DeviceSelected);
            discoveryPanel.DeviceListRefreshing += new DeviceOperationHandler(discoveryPanel_DeviceListRefreshing);
            discoveryPanel.DiscoveredMsgClear += new DeviceOperationHandler(discoveryPanel_DeviceClear);
         
        }

        /// <summary>
        /// Stop Discovery if it is still in progress when the user switches to other tab
        /// </summary>
        public void StopDiscovery()
        {
            discoveryPanel.StopSearch();
        }

        /// <summary>
        ///  Stop Deployment if the user wants to navigate to another tab
        /// </summary>
        public void StopDeployment()
        {
            // Suspends the running deployment rather than cancelling it; when no deployment has
            // started, DEP is null and only the search button is re-enabled.
            DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
            if (dmd.DEP != null)
                dmd.DEP.Suspend();

            discoveryPanel.btn_search.IsEnabled = true;
        }

        /// <summary>
        /// Clears the IP address from the text box if the user switch to another tab
        /// </summary>
        public void ClearIpAdressTextBox()
        {
            discoveryPanel.ClearIPAdressText();
        }


        /// <summary>
        /// the load the project, the number of discovered should not be displayed in Tab 1 and Tab 2
        /// but only 
        /// </summary>
        public void ClearDiscovred()
        {
            discoveryPanel.txt_ndiscovered.Text = "";
        }

        // when you have done some search, and if you then do some deployment, the search information have to be deleted 
        // after the deployment has been done, you would need the device to be spertaed by pending and to be refreshed for deployment, which means that 
        // the lastpageStutas is not appropriate here, so the search information should be disregard here
        private void discoveryPanel_DeviceListRefreshing(object sender, DeviceEventArgs e)
        {
            VisualStateManager.GoToState(this, "DefaultState", true);
            _bLastPagePending = false;
            DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
        
            // Refreshing the list drops all stored results: status keys starting with
            // "JWDeviceStatus-" and both date keys are removed from the project.
            dmd.DiscoveredOn = DateTime.Now;

            if (Project != null)
            {
                IEnumerable<string> keys = from s in Project.UserData where s.Key.StartsWith("JWDeviceStatus-") || s.Key.StartsWith("DiscoveredDate") || s.Key.StartsWith("DeployedDate") select s.Key;
                // Any() runs before the removal loop, so the flag reflects whether there was
                // something to remove; Commit runs only then, so a refresh with nothing stored
                // does not write the project.
                bool bDirty = keys.Any<string>();

                // keys is a deferred query over UserData; removing while enumerating is allowed
                // here only if UserData tolerates it, so keep the query and the loop in this shape
                // when changing the collection type.
                foreach (string s in keys)
                {
                    Project.UserData.Remove(s);
                }
             
                if (bDirty) Project.Commit();
            }
        }

        private void discoveryPanel_DeviceClear(object sender, DeviceEventArgs e)
        {
            VisualStateManager.GoToState(this, "SelectedStateNew", true);
        }

        private void discoveryPanel_DeviceSelected(object sender, DeviceEventArgs e)
        {
            // Selection changes during a deployment do not touch the selected set or the counts.
            if (_bDeploying)
                return;

            DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;

            dmd.SelectedDevices = e.SelectedDevices;
            if (e.SelectedDevices.Count > 0)
            {
                dmd.DeviceSelected = true;
                dmd.NSelected = e.SelectedDevices.Count;

                if (_bLastPagePending == true)
                {
                    // in the last deployment the process has been interrupted by the user 
                    // and there is at least one device that has deployment result unknown
                    if (e.SelectedDevices.Count > (from s in e.SelectedDevices
                                                   where s.LastStatus == DeviceInfo.DeploymentStatus.Pending select s).Count())
                    {
                        // there is new device selected for deployment
                        VisualStateManager.GoToState(this, "LastPageDeployedPendingSelected", true); 
                    }
                    else
                    {
                        VisualStateManager.GoToState(this, "LastPageDeployedPending", true);  
                    }

                }
                else
                {
                    VisualStateManager.GoToState(this, "SelectedState", true);
                }
            }
            else
            {
                dmd.DeviceSelected = false;
                dmd.NSelected = 0;
                VisualStateManager.GoToState(this, "DefaultState", true);
            }
        }

        /// <summary>
        /// Handles the Click event of the btn_deploy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void btn_deploy_Click(object sender, RoutedEventArgs e)
        {
            // whatever how to start the deployment, whether to select new device or not 
            // the last page will be the regular DeployingState, because any device that is to be deployed still needs be indicated as pending
            // it means that there is just only one type of errors where we do show on device status Error: which is invalid credential, which still be displayed as 
                  //  pending in the list even though the error message has been shown
            _bLastPagePending = false;
            // Credentials are copied into the binding before the branch, so a cancel also
            // overwrites them with the current input.
            DeploymentManagementDataBinding dmd = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;

            dmd.UserName = credentialsControl.UserName;
            dmd.Pwd = credentialsControl.Pwd;
            
            DeploymentUnitCommand dnc = new DeploymentUnitCommand();

            // The same button starts and cancels; _bDeploying decides which.
            if (_bDeploying)
            {
                // Cancel Deploy
                // if bDeploying, hit the cancel welcome message box -> to cancel this ongoing deployment process 
                // this button has to be enabled during the deployment
                discoveryPanel.IsDeploymentInProgress = _bDeploying;
                MainWindow.menu_project.IsEnabled = !_bDeploying;
                dnc.UnitCommand = DeploymentUnitCommand.eDeploymentUnitCommand.Cancel;
                // Cancel runs on a worker thread under a busy mask so the UI stays responsive; the
                // completion handler removes the mask and resets the state.
                BackgroundWorker gbk = new BackgroundWorker();
                gbk.DoWork += new DoWorkEventHandler(gbk_DoWork);
                gbk.RunWorkerCompleted += new RunWorkerCompletedEventHandler(gbk_RunWorkerCompleted);
                if (MainWindow != null)
                {
                    MainWindow.SetBusyMask(true, RoleManagerTool.Resources.DEPLOYMENT_INFO_CANCEL_DEPLOYMENT, false, false);
                }
                
                gbk.RunWorkerAsync(dnc);
            }
            else
            {
                // No deployment starts and nothing is unselected when either credential is empty.
                if (string.IsNullOrEmpty(credentialsControl.UserName) || string.IsNullOrEmpty(credentialsControl.Pwd))
                {
                    credentialsControl.Error = true;
                    return;
                }

                // Start Deploy
                dnc.UnitCommand = DeploymentUnitCommand.eDeploymentUnitCommand.Deploy;

                // Replace pending status with new status
                foreach (DeviceInfo di in dmd.SelectedDevices)
                {
                    // Pending devices keep their status so they stay counted as pending; every
                    // other selected device restarts as New.
                    if (di.LastStatus != DeviceInfo.DeploymentStatus.Pending)
                        di.LastStatus = DeviceInfo.DeploymentStatus.New;
                }

                VisualStateManager.GoToState(this, "DeployingState", true);
                dmd.DeployedOn = DateTime.Now;
                // The completion callback is set before ProcessCommand so that results reported
                // during the call reach DeploymentCompleted.
                dmd.completeDel = new NotifyDeployed(DeploymentCompleted);
                IUnitOfWork f = null;
                // Flipped only after ProcessCommand returns, so IsDeploying stays false while the
                // call runs, and only when the deployment started.
                if (Next(_deploymentBusinessLayer.ProcessCommand(out f, dnc, dmd)))
                {
                    _bDeploying = !_bDeploying;
                    discoveryPanel.IsDeploymentInProgress = _bDeploying;
                    MainWindow.menu_project.IsEnabled = !_bDeploying;
                }
            }
            
            // Runs for both start and cancel, clearing the selection and the selected count.
            discoveryPanel.UnSelectAll();
            dmd.NSelected = 0;
        }

        private void gbk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (MainWindow != null)
            {
                MainWindow.SetBusyMask(false, "", true, true);
            }
            Next(e.Result as DeploymentNavCommand);
            _bDeploying = false;
            discoveryPanel.IsDeploymentInProgress = _bDeploying;
            MainWindow.menu_project.IsEnabled = !_bDeploying;
            VisualStateManager.GoToState(this, "DefaultState", true);
        }

        private void gbk_DoWork(object sender, DoWorkEventArgs e)
        {
            DeploymentUnitCommand dnc = e.Argument as DeploymentUnitCommand;
            // Without a command or a bound context no cancel is sent and Result stays null.
            if (dnc == null || _dmdb == null)
                return;

            IUnitOfWork f = null;
            e.Result = _deploymentBusinessLayer.ProcessCommand(out f, dnc, _dmdb) as DeploymentNavCommand;
        }

        /// <summary>
        /// Reports the progress.
        /// </summary>
        /// <param name="di">The di.</param>
        /// <param name="progress">The progress.</param>
        protected void ReportProgress(DeviceInfo di, DeploymentProgress progress)
        {
            di.CurrentProgress = progress;
        }

        /// <summary>
        /// Deployments the completed.
        /// </summary>
        /// <param name="di">The di.</param>
        /// <param name="exList">The ex list.</param>
        protected void DeploymentCompleted(DeviceInfo di, Exception[] exList)
        {
            // Called per device, possibly on a worker thread, so the configured UI culture is set
            // here to make the error text below come out in that language.
            string defaultCulture = ConfigurationManager.AppSettings["UICulture"];

            if (defaultCulture != null)
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(defaultCulture);
            }
            if (_dmdb == null)
                return;

            // Deferred query: it is evaluated at the Count() below, after this device's status has
            // been set by the caller.
            IEnumerable<DeviceInfo> dispList = from s in _dmdb.SelectedDevices where ((s.LastStatus == DeviceInfo.DeploymentStatus.New)||(s.LastStatus == DeviceInfo.DeploymentStatus.Pending)) select s;

            // provide the string description for any error condition 
            di.ErrorDesc = GetErrorDescription(di.LastStatus);

            // Deployment counts as finished once no selected device is still New or Pending; only
            // then is the UI unlocked, on the dispatcher.
            if (dispList.Count() <= 0)
            {
                Dispatcher.Invoke(new Action(() => { discoveryPanel.btn_search.IsEnabled = true; }));

                Dispatcher.Invoke(new Action(() =>
                {
                    discoveryPanel.UnSelectAll();
                    VisualStateManager.GoToState(this, "DefaultState", true);
                    _dmdb.NSelected = 0;

                    MainWindow.menu_project.IsEnabled = true;
                }));

                _bDeploying = false;

                discoveryPanel.IsDeploymentInProgress = _bDeploying;
            }
        }

        protected string GetErrorDescription(DeviceInfo.DeploymentStatus status)
        {
            // Statuses without an error text, including New, Ok and Pending, give an empty string.
            string errorMessage = "";
            switch (status)
            {
                case DeviceInfo.DeploymentStatus.CannotConnect:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_ERROR_CANNOTCONNECT; 
                    break;
                case DeviceInfo.DeploymentStatus.InvalidCredential:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_ERROR_INVALIDCREDENTIAL; 
                    break;
                case DeviceInfo.DeploymentStatus.UnexpectedError:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_ERROR_UNEXPECTEDERROR; 
                    break;
                case DeviceInfo.DeploymentStatus.ErrorDuringDeployment:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_ERROR_DURINGDEPLOYMENT; 
                    break;
                case DeviceInfo.DeploymentStatus.InvalidCertificate:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_ERROR_INVALIDCERT; 
                    break;
                case DeviceInfo.DeploymentStatus.PartialSuccess:
                    errorMessage = RoleManagerTool.Resources.DEPLOYMENT_PARTIAL_SUCCESS;
                    break;
            	case DeviceInfo.DeploymentStatus.RunningTaskInterrupted:
		        errorMessage = RoleManagerTool.Resources.DEPLOYMENT_RUNNING_TASK_INTERRUPTED;
		        break;
                case DeviceInfo.DeploymentStatus.New:
                case DeviceInfo.DeploymentStatus.Success:
                case DeviceInfo.DeploymentStatus.Pending:
                default:
                    break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Next processing for current view
        /// </summary>
        /// <param name="cmmd"></param>
        /// <returns>True for successful execution. False otherwise.</returns>
        protected virtual bool Next(NavigationCommand cmmd)
        {
            bool bRet = true;
            DeploymentManagementDataBinding dmdb = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
            // The command must be a DeploymentNavCommand; a null result, as from a skipped cancel,
            // makes this cast and switch throw.
            switch ((cmmd as DeploymentNavCommand).NavCommand)
            {
                case DeploymentNavCommand.eDeploymentCommand.DeployError:
                    // Only DeployError is handled; the form-level message from the binding is
                    // shown after the shake.
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);
                    MessageBox.Show(
                        dmdb.FormLevelError,
                        RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                    bRet = false;
                    break;
                default:
                    break;
            }
            return bRet;
        }

        private void img_refresh_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The username box shows a placeholder text, which counts as empty here.
            if (txt_username.Text == RoleManagerTool.Resources.CREDENTIALS_USERNAME_CONTENT || txt_username.Text.Length <= 0 || txt_password.Password.Length <= 0)
            {
                txt_errorcredentials.Visibility = Visibility.Visible;
            }
            else
            {
                txt_errorcredentials.Visibility = Visibility.Hidden;
                DeploymentManagementDataBinding dmdb = this.LayoutRoot.DataContext as DeploymentManagementDataBinding;
                dmdb.UserName = txt_username.Text;
                dmdb.Pwd = txt_password.Password;
                DeploymentUnitCommand dnc = new DeploymentUnitCommand();
                dnc.UnitCommand = DeploymentUnitCommand.eDeploymentUnitCommand.Redeploy;
                IUnitOfWork f = null;
                // Redeploy only sends devices whose last status is Pending, using the credentials
                // typed in this panel, not those of credentialsControl.
                Next(_deploymentBusinessLayer.ProcessCommand
                    (out f,
                     dnc,
                     dmdb,
                     Devices.Where(s => s.LastStatus == DeviceInfo.DeploymentStatus.Pending).Select(s => s).ToList()
                    ));

                VisualStateManager.GoToState(this, "DefaultState", true);

                _bLastPagePending = false;
                discoveryPanel.UnSelectAll();
            }
        }
        
        private void txt_username_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the placeholder text on first focus so it is not sent as a username.
            if (txt_username.Text == RoleManagerTool.Resources.CREDENTIALS_USERNAME_CONTENT)
            {
                txt_username.FontStyle = FontStyles.Normal;
                txt_username.Foreground = new SolidColorBrush(Colors.Black);
                txt_username.Text = "";
            }

            txt_errorcredentials.Visibility = Visibility.Hidden;
        }

        private void txt_username_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only restyles; the placeholder text is not put back when the box was left empty.
            if (txt_username.Text == RoleManagerTool.Resources.CREDENTIALS_USERNAME_CONTENT)
            {
                txt_username.FontStyle = FontStyles.Italic;
                txt_username.Foreground = new SolidColorBrush(Colors.LightGray);
            }
        }

        private void txt_password_GotFocus(object sender, RoutedEventArgs e)
        {
            txt_errorcredentials.Visibility = Visibility.Hidden;
        }

        #region reset credentials
       
        /// <summary>
        /// Resets the Username and Password fields to empty strings
        /// </summary>
        public void ResetCredientials()
        {
            credentialsControl.Reset();
        }

        #endregion
    }
}
