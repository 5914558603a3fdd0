using System.Collections.Generic;
using System.ComponentModel;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Binds the discovery panel: the search input and what the search found so far.
    /// </summary>
    public class DeploymentDataBinding : INotifyPropertyChanged
    {
        private string _ipAddress;
        /// <summary>
        /// One address, a host name, or a range "a.b.c.d-e.f.g.h"
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; OnPropertyChanged("IPAddress"); }
        }

        private int _deviceCount;
        /// <summary>
        /// Raised for every device found, so the panel refreshes its grid
        /// </summary>
        public int DeviceCount
        {
            get { return _deviceCount; }
            set { _deviceCount = value; OnPropertyChanged("DeviceCount"); }
        }

        private readonly List<DeviceInfo> _foundDevices = new List<DeviceInfo>();
        /// <summary>
        /// Filled by the search on a worker thread; read and written under Lock
        /// </summary>
        public List<DeviceInfo> FoundDevices
        {
            get { return _foundDevices; }
        }

        private readonly object _lock = new object();
        public object Lock
        {
            get { return _lock; }
        }

        private bool _continueSearch = true;
        /// <summary>
        /// Set to false to stop a running search
        /// </summary>
        public bool ContinueSearch
        {
            get { return _continueSearch; }
            set { _continueSearch = value; OnPropertyChanged("ContinueSearch"); }
        }

        private bool _isIdle = true;
        public bool IsIdle
        {
            get { return _isIdle; }
            set { _isIdle = value; OnPropertyChanged("IsIdle"); }
        }

        private bool _hasDevices;
        public bool HasDevices
        {
            get { return _hasDevices; }
            set { _hasDevices = value; OnPropertyChanged("HasDevices"); }
        }

        private bool _hasDevicesSelected;
        public bool HasDevicesSelected
        {
            get { return _hasDevicesSelected; }
            set { _hasDevicesSelected = value; OnPropertyChanged("HasDevicesSelected"); }
        }

        private Devices _deviceBinding;
        /// <summary>
        /// The panel's device list
        /// </summary>
        public Devices DeviceBinding
        {
            get { return _deviceBinding; }
            set { _deviceBinding = value; OnPropertyChanged("DeviceBinding"); }
        }

        private string _formLevelError = "";
        public string FormLevelError
        {
            get { return _formLevelError; }
            set { _formLevelError = value; OnPropertyChanged("FormLevelError"); }
        }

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
