/*
 * A WPF control that takes an IP address or an a-b address range, runs device discovery on a
 * BackgroundWorker through the deployment business layer, and lists the found devices in a grid. A
 * search click clears the grid, validates the input locally and then through the business layer,
 * and starts the worker with the DeploymentDataBinding that is the LayoutRoot DataContext. Each
 * DeviceCount change on that binding triggers a progress report. On the UI thread, that report
 * rebuilds the "Devices" resource collection from FoundDevices under the binding's Lock, keeping
 * only EFI or supported-firmware devices. On completion the returned navigation command goes to
 * Next, listeners are told through the refresh events, and grid selection changes update
 * MainWindowDataBinding and raise DeviceSelected. Rows are coloured by a version number parsed
 * from ApplicationSoftwareID.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using System.Collections.Generic;

namespace RoleManagerTool
{
    public partial class DiscoveryControl : UserControl
    {

        #region Static Member Variables

        /// <summary>
        /// Lower version bounds checked in dgDevices_LoadingRow, for "T14" rows and "T13" rows
        /// respectively; a parsed version below its bound gets an orange row background.
        /// </summary>
        private const int MASH_MINUMUM_SUPPORTED_VERSION_ID = 1050;
        private const int BP_MINIMUM_SUPPORTED_VERSION_ID   = 1060;
        /// <summary>
        /// ValidateClientInput rejects address text longer than this before the business layer sees
        /// it, so a 256-character entry fails at once.
        /// </summary>
        private const int maxHostNameLength = 255;

        #region Public Properties

        /// <summary>
        /// While true, selection changes take the "nothing selected" path: no SelectedState,
        /// HasDevicesSelected false, and DeviceSelected gets an empty list.
        /// </summary>
        public bool IsDeploymentInProgress { get; set; }

        public IBusinessLayer DeploymentBusinessLayer
        {
            get
            {
                return _deploymentBusinessLayer;
            }
            set
            {
                // A null assignment is ignored, so the property keeps its current instance, which
                // starts as the one from BusinessLogicFactory.
                if (value != null)
                {
                    _deploymentBusinessLayer = value;
                }
            }
        }

        public List<DeviceInfo> Devices
        {
            get
            {
                // ToList returns a new list, so callers get a snapshot; later searches or removals
                // don't change a list already returned.
                Devices devices = LayoutRoot.Resources["Devices"] as Devices;
                return devices.ToList();
            }
            set
            {
                // The setter replaces the displayed devices. Each added device bumps DeviceCount,
                // which reaches ddb_PropertyChanged but only forwards progress while a search
                // worker is running.
                DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
                Devices devices = LayoutRoot.Resources["Devices"] as Devices;
                devices.Clear();

                if (value != null && value.Count > 0)
                {
                    foreach (DeviceInfo device in value)
                    {
                        devices.Add(device);
                        ddb.DeviceCount += 1;
                    }
                }
                else
                {
                    bool bDefaultEmulatorMode_Off = false;
                    // Emulator mode comes from app settings, with false passed as the fallback for
                    // ToBoolean.
                    var bEmulatorMode = BusinessLayerUtilities.ToBoolean(ConfigurationManager.AppSettings.Get("EmulatorMode"), bDefaultEmulatorMode_Off);
                
                    if (bEmulatorMode)
                    {
                        // Any exception while reading or parsing the file, such as IPAddress.Parse
                        // on a bad address, is swallowed; devices added before the failing row
                        // stay in the grid.
                        try
                        {
                            // Without the setting the file is "Devices.csv", which FileInfo
                            // resolves against the process's current directory.
                            var fileEmulatorInput = ConfigurationManager.AppSettings.Get("EmulatorInputFile") ?? "Devices.csv";
                            FileInfo infoEmulatorInput = new FileInfo(fileEmulatorInput);

                            if (infoEmulatorInput.Exists)
                            {
                                List<string[]> dataList = new List<string[]>();

                                using (StreamReader reader = infoEmulatorInput.OpenText())
                                {
                                    while (!(reader.EndOfStream))
                                    {
                                        // Lines are split on every comma with no quoting, so a
                                        // field that contains a comma adds a column and the row
                                        // then fails the five-field check below.
                                        dataList.Add(reader.ReadLine().Split(','));
                                    }
                                }

                                // The first line is treated as a header and dropped, so a file
                                // with one line or none adds no devices.
                                if (dataList.Count > 1)
                                {
                                    dataList.RemoveAt(0);

                                    foreach (string[] row in dataList)
                                    {
                                        if (row.Length == 5)
                                        {
                                            string[] foundEmulatorDevices = new string[] { row[0], row[1], row[2], row[3], row[4] };

                                            // Assuming the values are Name, FirmwareID, Location, Model, IP
                                            devices.Add(new DeviceInfo()
                                            {
                                                Name = foundEmulatorDevices[0],
                                                FirmwareId = foundEmulatorDevices[1],
                                                Location = foundEmulatorDevices[2],
                                                Model = foundEmulatorDevices[3],
                                                LastStatus = DeviceInfo.DeploymentStatus.NONE,
                                                IP = IPAddress.Parse(foundEmulatorDevices[4])
                                            });

                                            ddb.DeviceCount += 1;
                                        }
                                    }

                                }
                            }
                            
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Optional. When null, selection handling skips the import-menu flag and the
        /// selected-device update.
        /// </summary>
        public MainWindowDataBinding MainWindowDataBinding { get; set; }

        public bool DiscoveryOnly
        {
            get
            {
                return _discoveryOnly;
            }
            set
            {
                // When true, the select/remove links stay hidden. bgw_RunWorkerCompleted also
                // checks this before showing them again, and selection won't enter SelectedState.
                _discoveryOnly = value;

                if (value)
                {
                    cvs_links.Visibility = Visibility.Collapsed;
                    return;
                }

                cvs_links.Visibility = Visibility.Visible;
            }
        }

        public bool SingleSelectionMode
        {
            set
            {
                // Single allows only one row to be selected. Extended allows several, which
                // select-all and multi-row removal depend on.
                if (value)
                {
                    dgDevices.SelectionMode = DataGridSelectionMode.Single;
                    return;
                }

                dgDevices.SelectionMode = DataGridSelectionMode.Extended;
            }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Raised on every grid selection change with the devices that count as selected, which is
        /// an empty list when nothing is selected, a search is running or a deployment is in
        /// progress.
        /// </summary>
        public event DeviceOperationHandler DeviceSelected;
        /// <summary>
        /// Raised after every search completes, including failed or stopped ones, with a copy of
        /// all displayed devices.
        /// </summary>
        public event DeviceOperationHandler DeviceListRefreshed;
        /// <summary>
        /// Raised on each search click before validation, so listeners learn the list was emptied
        /// even when the input is then rejected.
        /// </summary>
        public event DeviceOperationHandler DeviceListRefreshing;
        /// <summary>
        /// Raised as the last step of search completion, after the refresh event and after the
        /// links are restored.
        /// </summary>
        public event DeviceOperationHandler DiscoveredMsgClear;

        #endregion

        #region Member Variables

        /// <summary>
        /// Used only by IsFirmwareSupported to decide which non-EFI devices are shown.
        /// </summary>
        private MainWindowBusinessLogic _mainBusiness = BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic; 
        private IBusinessLayer _deploymentBusinessLayer = BusinessLogicFactory.GetDeploymentBusinessLogic();
        /// <summary>
        /// A new worker is created for each accepted search. ddb_PropertyChanged and StopSearch
        /// read it to tell whether a search is still running.
        /// </summary>
        private BackgroundWorker _bgw;
        /// <summary>
        /// Set on the worker thread when DoWork starts and cleared on the UI thread at completion;
        /// StopSearch uses it to decide whether to signal the back end.
        /// </summary>
        private Boolean _discoveryingFlag;
        private Boolean _discoveryOnly = false;

        #endregion

        #region Constructors

        public DiscoveryControl()
        {
            InitializeComponent();
            
            // Start off with property values not in process
            IsDeploymentInProgress = false;

            // We need to add a handler to the Property 'DeviceCount' to indicate
            // an update to the datagrid table showing that a device has been added
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
            // The subscription is what turns DeviceCount changes into grid refreshes during a
            // search; it needs the XAML DataContext already set by InitializeComponent.
            ddb.PropertyChanged += new PropertyChangedEventHandler(ddb_PropertyChanged);
        }

        #endregion

        #region Event Handlers

        void ddb_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only DeviceCount changes matter. ReportProgress hands the update to
            // bgw_ProgressChanged on the UI thread, which ignores the value 50. The checks stop
            // refreshes once a stop has been requested or after the worker finishes.
            if ( e.PropertyName == "DeviceCount" )
            {
                // Check to see if we are still searching
                if (_bgw != null && _bgw.IsBusy && !_bgw.CancellationPending)
                {
                    // Push the update status information over to the UI
                    _bgw.ReportProgress(50);
                }
            }
        }

        #endregion
        
        #region Click Events

        private void Link_selectall_MouseEnter(object sender, MouseEventArgs e)
        {
            // Shows a hand cursor while over a link; MouseLeave restores the arrow.
            Cursor = Cursors.Hand;
        }

        private void Link_selectall_MouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void btn_search_Click(Object sender, RoutedEventArgs e)
        {

            bool bDefaultEmulatorMode_Off = false;
            string sDefaultPattern = "";
            var bEmulatorMode = BusinessLayerUtilities.ToBoolean(ConfigurationManager.AppSettings.Get("EmulatorMode"), bDefaultEmulatorMode_Off);
            // Both settings are read again on each click; the name pattern falls back to an empty
            // string.
            var sEmulatorPattern = ConfigurationManager.AppSettings.Get("EmulatorPatternNameStartWith") ?? sDefaultPattern;

            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
            Devices devices = LayoutRoot.Resources["Devices"] as Devices;

            if (bEmulatorMode)
            {
                // The emulator values are set only when the mode is on. bgw_RunWorkerCompleted
                // resets them, so they last one search only.
                devices.EmulatorMode = true;
                devices.EmulatorPatternNameStartWith = sEmulatorPattern;
            }

            // The old results are cleared before validation, so a rejected search still leaves an
            // empty grid, a zero count and hidden links.
            devices.Clear();
            cvs_links.Visibility = Visibility.Collapsed;

            ddb.DeviceBinding = devices;
            this.txt_ndiscovered.Text = "";
            ddb.DeviceCount = 0;

            // Raised before validation, whatever its outcome.
            if (DeviceListRefreshing != null)
            {
                DeviceListRefreshing(this, new DeviceEventArgs());
            }

            // Do client side validation first
            if (ValidateClientInput() &&
                // Do business layer validation now that the client is valid
                ValidateBusinessLogic(IsIPRange(ddb.IPAddress)))
            {
                // Reached only when both validations pass. The && short-circuit means IsIPRange
                // never gets a null or empty address, which its Split call would need. IsIdle
                // false keeps selection changes from acting during the search.
                ddb.IsIdle = false;

                // Block UI and show device discovery animation.
                _bgw = new BackgroundWorker();

                // Hook-up 'ProgressChanged' event to report progress changes from DoWork
                _bgw.WorkerReportsProgress = true;
                // All handlers are attached before RunWorkerAsync. WorkerSupportsCancellation is
                // what lets StopSearch call CancelAsync, and the binding passed as the argument
                // lets DoWork reach its data without touching UI elements.
                _bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
                _bgw.ProgressChanged += new ProgressChangedEventHandler(bgw_ProgressChanged);
                _bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
                _bgw.WorkerSupportsCancellation = true;

                // fire off the worker process
                _bgw.RunWorkerAsync(ddb);

                // Force the GUI to go to the Discovering state
                VisualStateManager.GoToState(this, "DiscoveringState", true);
            }
            else
            {
                // Shake the border rect if there is an error
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each progress report and rebuilds the whole displayed list
        /// from FoundDevices instead of appending. A device dropped by the filter therefore
        /// disappears again on every refresh.
        /// </summary>
        void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
            Devices devices = LayoutRoot.Resources["Devices"] as Devices;

            // This lock is also taken by Link_remove_MouseLeftButtonDown while it edits the same
            // collection.
            lock (ddb.Lock)
            {
                devices.Clear();

                // Copy the information from the duplicate list over into the Devices collection
                foreach (DeviceInfo device in ddb.FoundDevices)
                {
                    // EFI devices are shown whatever their version. Other devices appear only if
                    // IsFirmwareSupported accepts their ApplicationSoftwareID.
                    if (device.IsEFI)
                    {
                        devices.Add(device);
                    }
                    else if (IsFirmwareSupported(device.ApplicationSoftwareID))
                    {
                        devices.Add(device);
                    }
                    
                }
            }

            // The count reflects the filtered displayed list, not FoundDevices; for example, 5
            // found with 2 unsupported shows 3.
            txt_ndiscovered.Text = devices.Count.ToString() + " " + RoleManagerTool.Resources.LABEL_N_DISCOVERED;
        }

        /// <summary>
        /// Runs on a pool thread, so it must not touch UI elements. Its Result is whatever
        /// ProcessCommand returns, and completion reads it as a DeploymentNavCommand. The
        /// unit-of-work out value is discarded.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            _discoveryingFlag = true;

            DeploymentDataBinding binding = e.Argument as DeploymentDataBinding;

            // Issue the command to the backend
            DeploymentUnitCommand cmmd = new DeploymentUnitCommand();
            cmmd.UnitCommand = DeploymentUnitCommand.eDeploymentUnitCommand.DISCOVER;
            
            IUnitOfWork uoWork = null;
            e.Result = DeploymentBusinessLayer.ProcessCommand(out uoWork, cmmd, binding);
        }

        /// <summary>
        /// Runs on the UI thread and restores the default state and emulator settings whatever the
        /// outcome.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // We are done with the search so change back the visual state
            VisualStateManager.GoToState(this, "DefaultState", true);
            _discoveryingFlag = false;
            
            Devices devices = LayoutRoot.Resources["Devices"] as Devices;
            devices.EmulatorMode = false;
            devices.EmulatorPatternNameStartWith = "";

            // Figures out the next workflow position
            DeploymentNavCommand navCmd = (e.Error == null && !e.Cancelled) ? e.Result as DeploymentNavCommand : null;
            if (navCmd != null)
            {
                Next(navCmd);
            }
            else
            {
                DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
                // With no usable command the control is only made idle again and shaken; Next is
                // skipped.
                ddb.IsIdle = true;
                VisualEffects2D.Shake(WindowTranslateTransform, -10);
            }

            if (DeviceListRefreshed != null)
            {
                // Listeners get a new list of the displayed devices, not the collection itself.
                DeviceListRefreshed(this, new DeviceEventArgs() { SelectedDevices = devices.ToList() });
            }

            // Show the links if we have to
            if (!_discoveryOnly)
                cvs_links.Visibility = Visibility.Visible;

            if (DiscoveredMsgClear != null)
            {
                DiscoveredMsgClear(this, new DeviceEventArgs());
            }

        }

        #endregion
                
        #region Selected Changes Events

        /// <summary>
        /// Selection counts only when the grid has selected items, the binding is idle and no
        /// deployment is running; otherwise it is handled as no selection.
        /// </summary>
        private void dgDevices_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;

            // Transition to selected state
            List<DeviceInfo> selected_devices = new List<DeviceInfo>();
            if (dgDevices.SelectedItems.Count > 0 && ddb.IsIdle == true && !IsDeploymentInProgress)
            {
                if (!DiscoveryOnly)
                {
                    VisualStateManager.GoToState(this, "SelectedState", true);
                }

                ddb.HasDevicesSelected = true;

                if (MainWindowDataBinding != null)
                {
                    // With exactly one row, the import menu is enabled and that row becomes
                    // SelectedDevice. With several rows the import menu is disabled, but
                    // SelectedDevice keeps its earlier value.
                    if (dgDevices.SelectedItems.Count == 1)
                    {
                        MainWindowDataBinding.ImportMenuItemFlag = true;
                        MainWindowDataBinding.SelectedDevice = dgDevices.SelectedItems[0] as DeviceInfo;
                    }
                    else
                    {
                        MainWindowDataBinding.ImportMenuItemFlag = false;
                    }
                }

                // A copy is taken so listeners aren't given the grid's live SelectedItems.
                selected_devices = new List<DeviceInfo>(dgDevices.SelectedItems.Cast<DeviceInfo>());
            }
            else
            {
                // During a search IsIdle is false, so the discovering animation is not replaced by
                // DefaultState.
                if (ddb.IsIdle == true)
                {
                    // Transition to default state
                    VisualStateManager.GoToState(this, "DefaultState", true);
                }

                ddb.HasDevicesSelected = false;

                if (MainWindowDataBinding != null)
                {
                    MainWindowDataBinding.SelectedDevice = null;
                    MainWindowDataBinding.ImportMenuItemFlag = false;
                }
            }

            // Call the event with the list
            if (DeviceSelected != null)
            {
                DeviceSelected(this, new DeviceEventArgs() { SelectedDevices = selected_devices });
            }
        }

        private void Link_selectall_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting every cell fires dgDevices_SelectedCellsChanged, which then reports all
            // rows.
            dgDevices.SelectAllCells();
        }

        private void Link_selectnone_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An index of -1 clears the selection, which in turn raises the selection handler with
            // an empty list.
            dgDevices.SelectedIndex = -1;
        }

        /// <summary>
        /// Removal asks the user first and does nothing unless they answer Yes.
        /// </summary>
        private void Link_remove_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MessageBoxResult mbr = MessageBox.Show(RoleManagerTool.Resources.INFO_REMOVE_DEVICE, RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (mbr != MessageBoxResult.Yes)
                return;

            Devices devices = LayoutRoot.Resources["Devices"] as Devices;
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;

            var singles = new List<string>();
            foreach (DeviceInfo n in dgDevices.SelectedItems)
            {
                singles.Add(n.Name + n.IP);
            }

            lock (ddb.Lock)
            {
                foreach (var item in singles)
                {
                    // Single needs exactly one match, so two displayed devices with the same name
                    // and address make it throw InvalidOperationException.
                    devices.Remove(devices.Where(s => s.Name + s.IP == item).Select(s => s).Single());
                }

                txt_ndiscovered.Text = devices.Count.ToString() + " " + RoleManagerTool.Resources.LABEL_N_DISCOVERED;
            }

            // HasDevices is only cleared here, once the list is empty; removal never sets it.
            if (devices.Count <= 0)
            {
                ddb.HasDevices = false;
            }
        }

        #endregion

        #region Visual State Handlers

        #region Stop Search

        /// <summary>
        /// The stop link delegates to StopSearch, which the host can also call directly.
        /// </summary>
        private void Link_stopsearch_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            StopSearch();
        }

        #endregion

        #endregion

        #region Business Layer Actions

        /**
        * Stop the search
        */
        public void StopSearch()
        {
            // Stop search worker
            if (_bgw != null && _bgw.IsBusy)
            {
                // CancelAsync only sets CancellationPending. That halts progress refreshes through
                // ddb_PropertyChanged, but DoWork doesn't check it.
                _bgw.CancelAsync();              
            }

            // The back end is signalled only while DoWork is running. ContinueSearch false is the
            // stop request, and Next sets it back to true after a NEXT result.
            if (_discoveryingFlag)
            {
                // Stop back-end processing, called from UI thread
                DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
                ddb.ContinueSearch = false;

                // Put the GUI back to default state
                VisualStateManager.GoToState(this, "DefaultState", true);
            }
        }   

        // Reset the updated data
        public void ClearIPAdressText()
        {
            // Clears the text box, the bound address and any error text together, so the next
            // search starts with no input.
            this.txt_devicerange.Text = "";
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
            ddb.IPAddress = null;
            this.txt_errordevicerange.Text = "";
        }

        // Enable or disable the search button
        public void EnableAndDisableSearchButton(bool _isEnable)
        {
            // Lets the host block new searches, for example while another operation runs.
            this.btn_search.IsEnabled = _isEnable;
        }

        // UnSelect the values in datagrid
        public void UnSelectAll()
        {
            // Same as the select-none link, and it fires the selection handler with an empty list.
            this.dgDevices.SelectedIndex = -1;
        }

        /**
        * Next
        * 
        * Called when the discovery has completed. This method determines the next possible set of steps in the workflow.
        */
        protected virtual bool Next(NavigationCommand cmmd)
        {
            // IsIdle is restored before branching so that selection works again after either
            // result. Navigation values other than BACK and NEXT return true with no UI change.
            // bgw_RunWorkerCompleted ignores the return value.
            bool bSucceeded = true;
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;
            ddb.IsIdle = true;
            
            DeploymentNavCommand cmd = cmmd as DeploymentNavCommand;
            switch (cmd.NavCommand)
            {
                // BACK shows the binding's FormLevelError in a message box and reports failure.
                case DeploymentNavCommand.eDeploymentCommand.BACK:

                    // Shake the border rect if there is an error
                    VisualEffects2D.Shake(WindowTranslateTransform, -10);

                    // Notify the user of the error
                    MessageBox.Show(ddb.FormLevelError, 
                                    RoleManagerTool.Resources.EXIT_CONF_MSG_TITLE, 
                                    MessageBoxButton.OK, 
                                    MessageBoxImage.Hand);
                    
                    bSucceeded = false;
                    break;

                // Show whats on the UI since everything continued
                case DeploymentNavCommand.eDeploymentCommand.NEXT:

                    Devices devices = LayoutRoot.Resources["Devices"] as Devices;
                    this.txt_ndiscovered.Text = devices.Count.ToString() + " " + RoleManagerTool.Resources.LABEL_N_DISCOVERED;
                    VisualStateManager.GoToState(this, "DefaultState", true);
                    // The flag is re-armed so that the next search isn't stopped by an earlier
                    // StopSearch.
                    ddb.ContinueSearch = true;
                    break;
            }

            return (bSucceeded);
        }

        #endregion

        #region Helpers

        // Client side input validation for discovery input settings
        protected Boolean ValidateClientInput()
        {
            // Rejects null, empty or over-255-character input and sets the error text. Success
            // leaves any existing error text, which ValidateBusinessLogic then updates.
            Boolean bSucceeded = true;
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;

            // Search paramaters did not follow the required format
            if( ddb.IPAddress == null || ddb.IPAddress.Length <= 0 || ddb.IPAddress.Length > maxHostNameLength )
            {
                this.txt_errordevicerange.Text = RoleManagerTool.Resources.ERROR_IPADDRESS_REQUIRED;
                bSucceeded = false;
            }

            return ( bSucceeded );
        }

        // Check to see if the input is a valid IPAddress range
        protected Boolean IsIPRange(string address)
        {
            Boolean bRangeCheck = false;
            string[] addrRange = address.Split('-');

            if (addrRange.Length == 2 &&
                Regex.IsMatch((string)addrRange[0].Trim(), @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$") &&
                Regex.IsMatch((string)addrRange[1].Trim(), @"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))
            {
                bRangeCheck = true;
            }

            return bRangeCheck;
        }

        // Business layer validation of the search input
        protected Boolean ValidateBusinessLogic(Boolean bRangeCheck)
        {
            // The whole binding is sent under a key that names the input kind, and the result is
            // read back under the same key. A key missing from the results counts as success.
            Boolean bSucceeded = true;

            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;

            // Send data binding over to the deployment business layer for validation
            Dictionary<string, object> fields = new Dictionary<string, object>();
            if (bRangeCheck)
            {
                fields.Add("IPAddressRange", ddb);
            }
            else
            {
                fields.Add("IPAddress", ddb);
            }

            var validationResults = DeploymentBusinessLayer.FieldValidate(fields);

            // Check to see if the results have IPAddressRange in them
            if (validationResults.Keys.Contains("IPAddressRange"))
            {
                if (!validationResults["IPAddressRange"])
                {
                    this.txt_errordevicerange.Text = RoleManagerTool.Resources.ERROR_IPADDRESS_RANGE;
                    bSucceeded = false;
                }
                else
                {
                    this.txt_errordevicerange.Text = "";
                }
            }

            // Check to see if the results have IPAddress in them
            if (validationResults.Keys.Contains("IPAddress"))
            {
                if (!validationResults["IPAddress"])
                {
                    this.txt_errordevicerange.Text = RoleManagerTool.Resources.ERROR_INVALID_IPADDRESS;
                    bSucceeded = false;
                }
                else
                {
                    this.txt_errordevicerange.Text = "";
                }
            }

            return bSucceeded;
        }

        /// <summary>
        /// Called for every non-EFI device on every progress refresh. Any exception hides that
        /// device and puts the missing-config message in the error area.
        /// </summary>
        private bool IsFirmwareSupported(string versionID)
        {
            try
            {
                return _mainBusiness.IsSupportingVersion(versionID);
            }
            catch (Exception)
            {
                txt_errordevicerange.Text = RoleManagerTool.Resources.ERROR_NOTEXIST_CONFIGFILE;
                return false;
            }
        }

        #endregion

        private void txt_devicerange_TextChanged(Object sender, TextChangedEventArgs e)
        {
            // Any edit clears the previous error message.
            this.txt_errordevicerange.Text = "";
        }

        private void LayoutRoot_Loaded(Object sender, RoutedEventArgs e)
        {
            // Syncs the grid width to the control and seeds DeviceCount from devices already
            // present, such as ones loaded through the Devices setter before load.
            this.dgDevices.Width = this.Width;
            DeploymentDataBinding ddb = LayoutRoot.DataContext as DeploymentDataBinding;

            Devices _devices = LayoutRoot.Resources["Devices"] as Devices;
            ddb.DeviceCount = _devices.Count;
        }

        /// <summary>
        /// The first three characters choose a rule group. The number after the last occurrence of
        /// the last letter is the version: "T13A1055" splits on 'A' into "T13" and "1055", giving
        /// 1055, which is below 4100 (outdated) and below 1060 (orange). Any exception, from a null
        /// model, an ID shorter than three characters, no letters, or a non-numeric tail, leaves
        /// the row unstyled.
        /// </summary>
        private void dgDevices_LoadingRow(Object sender, DataGridRowEventArgs e)
        {
            DeviceInfo model = e.Row.Item as DeviceInfo;
            try
            {
                string devicemode = model.ApplicationSoftwareID.Substring(0, 3);
                char lastLetter = model.ApplicationSoftwareID.Last(char.IsLetter);
                string[] splitversionid = model.ApplicationSoftwareID.Split(lastLetter);
                int applicationversionid = int.Parse(splitversionid[splitversionid.Length - 1]);

                bool isOutdated = false;

                if (devicemode == "T13")
                {
                    if (applicationversionid < 4100)
                    {
                        isOutdated = true;
                    }

                    if (applicationversionid < BP_MINIMUM_SUPPORTED_VERSION_ID)
                    {
                        e.Row.Background = new SolidColorBrush(Color.FromRgb(255, 180, 60));
                    }
                    else if (applicationversionid >= BP_MINIMUM_SUPPORTED_VERSION_ID && applicationversionid <= 2020)
                    {
                        // Any version that reaches this branch is at most 2020 and so also below
                        // 4100, so its tooltip is later replaced with WARNING_DEPLOYMENT_v3.
                        e.Row.Background = new SolidColorBrush(Color.FromRgb(255, 255, 150));
                        e.Row.ToolTip = RoleManagerTool.Resources.WARNING_DEPLOYMENT_v2;
                    }
                }
                else if (devicemode == "T14")
                {
                    if (applicationversionid < 4100)
                    {
                        isOutdated = true;
                    }

                    if (applicationversionid < MASH_MINUMUM_SUPPORTED_VERSION_ID)
                    {
                        e.Row.Background = new SolidColorBrush(Color.FromRgb(255, 180, 60));
                    }
                    else if (applicationversionid >= MASH_MINUMUM_SUPPORTED_VERSION_ID && applicationversionid <= 2020)
                    {
                        e.Row.Background = new SolidColorBrush(Color.FromRgb(255, 255, 150));
                        e.Row.ToolTip = RoleManagerTool.Resources.WARNING_DEPLOYMENT_v2;
                    }
                }
                else if (devicemode == "T16" || devicemode == "T19" || devicemode == "T20")
                {
                    if (applicationversionid < 2100)
                    {
                        isOutdated = true;
                    }
                }
                else if (devicemode == "T21")
                {
                    // "T21" IDs are split further by their first four characters; those other than
                    // "T212" and "T210" get no outdated check.
                    string modelid = model.ApplicationSoftwareID.Substring(0, 4);

                    switch (modelid)
                    {
                        case "T212":
                            if (applicationversionid < 2150)
                            {
                                isOutdated = true;
                            }
                            break;
                        case "T210":
                            if (applicationversionid < 2110)
                            {
                                isOutdated = true;
                            }
                            break;
                    }                    
                }
                else if (devicemode == "T29" || devicemode == "T56")
                {
                    if (applicationversionid < 2150)
                    {
                        isOutdated = true;
                    }
                }
                else if (devicemode == "T23")
                {
                    if (applicationversionid < 2110)
                    {
                        isOutdated = true;
                    }
                }
                else if (devicemode == "T32" || devicemode == "T33" || devicemode == "T34")
                {
                    if (applicationversionid < 1250)
                    {
                        isOutdated = true;
                    }

                }
                else if (devicemode == "T28")
                {
                    if (applicationversionid < 2350)
                    {
                        isOutdated = true;
                    }
                }

                // Outdated styling is applied after any background colour, so a row can show both,
                // and its tooltip overrides the one set above.
                if (isOutdated)
                {
                    e.Row.Foreground = new SolidColorBrush(Color.FromRgb(165, 42, 42));
                    e.Row.FontStyle = FontStyles.Italic;
                    e.Row.ToolTip = RoleManagerTool.Resources.WARNING_DEPLOYMENT_v3;
                }
            }
            catch (Exception)
            {}

        }
        
    }
}
