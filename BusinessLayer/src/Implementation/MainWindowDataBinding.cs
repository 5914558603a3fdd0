using System.ComponentModel;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Binds the main window. The menu, progress and busy text raise PropertyChanged because the
    /// window binds them; the other members carry the inputs and answers of
    /// MainWindowBusinessLogic.ProcessCommand.
    /// </summary>
    public class MainWindowDataBinding : INotifyPropertyChanged
    {
        #region Properties
        private bool _toggle = false;
        /// <summary>
        /// The project menu is open.
        /// </summary>
        public bool Toggle
        {
            get { return _toggle; }
            set
            {
                if (value != _toggle)
                {
                    _toggle = value;
                    OnPropertyChanged("Toggle");
                }
            }
        }

        private bool _prjMenuItemFlag = false;
        /// <summary>
        /// Enables the menu items that need an open project.
        /// </summary>
        public bool PrjMenuItemFlag
        {
            get { return _prjMenuItemFlag; }
            set
            {
                if (value != _prjMenuItemFlag)
                {
                    _prjMenuItemFlag = value;
                    OnPropertyChanged("PrjMenuItemFlag");
                }
            }
        }

        private int _progressCount = 0;
        /// <summary>
        /// Percentage of the running import; set from the worker thread.
        /// </summary>
        public int ProgressCount
        {
            get { return _progressCount; }
            set
            {
                if (value != _progressCount)
                {
                    _progressCount = value;
                    OnPropertyChanged("ProgressCount");
                }
            }
        }

        private string _busyText = "";
        public string BusyText
        {
            get { return _busyText; }
            set
            {
                if (value != _busyText)
                {
                    _busyText = value;
                    OnPropertyChanged("BusyText");
                }
            }
        }

        public bool ProjectLoaded { get; set; }

        /// <summary>
        /// Set by the Cancel button; the running user import stops at the next row and is rolled
        /// back.
        /// </summary>
        public bool Cancelling { get; set; }

        /// <summary>
        /// The text encoding chosen for the users CSV ("ascii" or "prefix:name", see
        /// BusinessLayerUtilities.GetEncoding). The import clears it once used, so each import
        /// asks again.
        /// </summary>
        public string Encoding { get; set; }

        public string FormLevelError { get; set; }
        public bool ImportUserErrorFlag { get; set; }
        public bool ImportRBACErrorFlag { get; set; }

        /// <summary>
        /// The imported RBAC data carried users too, so the users page must be reloaded.
        /// </summary>
        public bool IsEBX { get; set; }

        // Credentials and device for the import from a device
        public string ImportUserName { get; set; }
        public string ImportPwd { get; set; }
        public DeviceInfo ImportSelectedDevice { get; set; }

        // Whether imported roles and groups replace existing ones of the same name
        public bool roleOverwrite { get; set; }
        public bool groupOverwrite { get; set; }

        public bool ImportMenuItemFlag { get; set; }
        public DeviceInfo SelectedDevice { get; set; }
        #endregion

        #region NotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
