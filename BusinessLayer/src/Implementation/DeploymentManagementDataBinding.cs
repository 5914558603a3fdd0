using System;
using System.Collections.Generic;
using System.ComponentModel;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Binds the deployment tab: counters, dates, the selected devices, the credentials and the
    /// running deployment.
    /// </summary>
    public class DeploymentManagementDataBinding : INotifyPropertyChanged
    {
        private int _nSelected, _nError, _nPending, _nUpdated, _nDiscovered;
        public int NSelected { get { return _nSelected; } set { _nSelected = value; OnPropertyChanged("NSelected"); } }
        public int NError { get { return _nError; } set { _nError = value; OnPropertyChanged("NError"); } }
        public int NPending { get { return _nPending; } set { _nPending = value; OnPropertyChanged("NPending"); } }
        public int NUpdated { get { return _nUpdated; } set { _nUpdated = value; OnPropertyChanged("NUpdated"); } }
        public int NDiscovered { get { return _nDiscovered; } set { _nDiscovered = value; OnPropertyChanged("NDiscovered"); } }

        private string _discoveredDate, _deployedDate;
        public string DiscoveredDate { get { return _discoveredDate; } set { _discoveredDate = value; OnPropertyChanged("DiscoveredDate"); } }
        public string DeployedDate { get { return _deployedDate; } set { _deployedDate = value; OnPropertyChanged("DeployedDate"); } }

        private DateTime _discoveredOn, _deployedOn;
        /// <summary>
        /// Also shown as DiscoveredDate
        /// </summary>
        public DateTime DiscoveredOn { get { return _discoveredOn; } set { _discoveredOn = value; DiscoveredDate = value.ToString(); } }
        /// <summary>
        /// Also shown as DeployedDate
        /// </summary>
        public DateTime DeployedOn { get { return _deployedOn; } set { _deployedOn = value; DeployedDate = value.ToString(); } }

        private bool _deviceSelected;
        public bool DeviceSelected { get { return _deviceSelected; } set { _deviceSelected = value; OnPropertyChanged("DeviceSelected"); } }

        private List<DeviceInfo> _selectedDevices = new List<DeviceInfo>();
        public List<DeviceInfo> SelectedDevices { get { return _selectedDevices; } set { _selectedDevices = value; OnPropertyChanged("SelectedDevices"); } }

        public string UserName { get; set; }
        public string Pwd { get; set; }

        /// <summary>
        /// Attempts per device
        /// </summary>
        public int Retries { get; set; } = 1;

        /// <summary>
        /// The deployment engine of the last Deploy or Redeploy
        /// </summary>
        public IDeployment DEP { get; set; }

        /// <summary>
        /// Handed to IDeployment.DeployCounters when a deployment starts
        /// </summary>
        public bool DeployCounters { get; set; }

        /// <summary>
        /// Called once per device when its deployment has ended
        /// </summary>
        public NotifyDeployed completeDel { get; set; }

        private bool _allDeploymentCompleted;
        /// <summary>
        /// Set once every device of the last Deploy or Redeploy has ended
        /// </summary>
        public bool AllDeploymentCompleted { get { return _allDeploymentCompleted; } set { _allDeploymentCompleted = value; OnPropertyChanged("AllDeploymentCompleted"); } }

        private string _formLevelError = "";
        public string FormLevelError { get { return _formLevelError; } set { _formLevelError = value; OnPropertyChanged("FormLevelError"); } }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
