/*
 * DeviceInfo keeps one device's discovery data (name, model, address, firmware and so on) together
 * with the outcome and progress of its latest deployment. Every property setter stores the new
 * value and then raises PropertyChanged with that property's name, so views bound to the object
 * refresh. The class is [Serializable] and its event is excluded, so serializing an instance
 * copies the fields, including the DeviceContext bytes, but not the subscribers.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    /// <summary>
    /// One MFP: what discovery found and the state of its last deployment.
    /// </summary>
    [Serializable]
    public class DeviceInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// NONE is the first member, so its value is 0; a new DeviceInfo therefore has LastStatus
        /// NONE until something assigns one.
        /// </summary>
        public enum DeploymentStatus
        {
            NONE,
            New,
            Pending,
            Success,
            PartialSuccess,
            Cancelled,
            CannotConnect,
            InvalidCredential,
            InvalidCertificate,
            ErrorDuringDeployment,
            RunningTaskInterrupted,
            UnexpectedError
        }

        /// <summary>
        /// These backing fields are serialized with the object; each is written only through its
        /// notifying property below.
        /// </summary>
        private string _name, _model, _location, _firmwareId, _applicationSoftwareID, _errorDesc;
        private IPAddress _ip;
        private bool _isEFI, _isPartialSuccess;
        private DeploymentStatus _lastStatus;
        private DeploymentProgress _currentProgress;
        private DateTime _lastDeploymentAttempt;

        /// <summary>
        /// No setter compares old and new values, so assigning the same value again still raises
        /// PropertyChanged.
        /// </summary>
        public string Name { get { return _name; } set { _name = value; OnPropertyChanged("Name"); } }
        public string Model { get { return _model; } set { _model = value; OnPropertyChanged("Model"); } }
        public string Location { get { return _location; } set { _location = value; OnPropertyChanged("Location"); } }
        public string FirmwareId { get { return _firmwareId; } set { _firmwareId = value; OnPropertyChanged("FirmwareId"); } }
        public string ApplicationSoftwareID { get { return _applicationSoftwareID; } set { _applicationSoftwareID = value; OnPropertyChanged("ApplicationSoftwareID"); } }
        public IPAddress IP { get { return _ip; } set { _ip = value; OnPropertyChanged("IP"); } }
        public bool IsEFI { get { return _isEFI; } set { _isEFI = value; OnPropertyChanged("IsEFI"); } }
        public string ErrorDesc { get { return _errorDesc; } set { _errorDesc = value; OnPropertyChanged("ErrorDesc"); } }
        public DeploymentStatus LastStatus { get { return _lastStatus; } set { _lastStatus = value; OnPropertyChanged("LastStatus"); } }
        public DeploymentProgress CurrentProgress { get { return _currentProgress; } set { _currentProgress = value; OnPropertyChanged("CurrentProgress"); } }
        /// <summary>
        /// Until assigned, this holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        public DateTime LastDeploymentAttempt { get { return _lastDeploymentAttempt; } set { _lastDeploymentAttempt = value; OnPropertyChanged("LastDeploymentAttempt"); } }
        public bool IsPartialSuccess { get { return _isPartialSuccess; } set { _isPartialSuccess = value; OnPropertyChanged("IsPartialSuccess"); } }

        /// <summary>
        /// The suspended deployment state machine of this device, as Suspend stored it.
        /// </summary>
        public byte[] DeviceContext { get; set; }

        /// <summary>
        /// An attribute cannot target an event directly, so field: applies NonSerialized to the
        /// compiler-generated delegate field; without it, serialization would try to carry every
        /// subscriber along.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string info)
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot leave a null reference to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
