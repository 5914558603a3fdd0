/*
 * Holds the bindable state of a port settings form: plain and SSL port numbers, an enable or
 * disable choice for each from a dropdown, and flags, button text and visibility for the view.
 * Each instance builds its dropdown lists once, from the static dictionaries EnablePortSettings
 * and EnableSSLPortSettings. Those dictionaries must therefore be filled before an instance is
 * created, and later changes to them do not reach an existing instance. Each setter raises
 * PropertyChanged for its own name, and unlike GroupDataBinding nothing here counts changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    public class ODCASettingsDataBinding : INotifyPropertyChanged
    {
        #region Properties

        private int _portNumber = 0;
        public int PortNumber
        {
            get { return _portNumber; }
            // Raises PropertyChanged on every set, even when the number is unchanged, unlike the
            // string and flag setters below.
            set
            {
                _portNumber = value;
                OnPropertyChanged("PortNumber");
            }
        }
        private int _sslPortNumber = 0;
        public int SSLPortNumber
        {
            get { return _sslPortNumber; }
            set
            {
                _sslPortNumber = value;
                OnPropertyChanged("SSLPortNumber");
            }
        }

        // bag of port show port settings details for dropdown.

        public static Dictionary<string, string> EnablePortSettings { get; set; }

        /// <summary>
        /// Builds at most two entries, enable first and then disable. Each is added only if its enum
        /// name is a key in the dictionary. Name takes the dictionary's display text and Value the
        /// enum name. A null dictionary gives an empty list.
        /// </summary>
        private static List<ComboxEntry> GetNewPortEntries()
        {
            List<ComboxEntry> temp = new List<ComboxEntry>();
            if (EnablePortSettings != null)
            {
                string name = string.Empty;
                if (EnablePortSettings.TryGetValue(Data.ePortStatus.enable.ToString(), out name))
                {
                    temp.Add(new ComboxEntry() { Name = name, Value = RoleManagerTool.Data.ePortStatus.enable.ToString() });
                }
                if (EnablePortSettings.TryGetValue(Data.ePortStatus.disable.ToString(), out name))
                {
                    temp.Add(new ComboxEntry() { Name = name , Value = RoleManagerTool.Data.ePortStatus.disable.ToString() });
                }
            }

            return temp;
        }
        /// <summary>
        /// Calls the static builder in the field initializer, so the list is fixed when the
        /// instance is made. For example, a dictionary holding only the disable key gives a view
        /// with one entry. The builder's list is copied into a new list before it is wrapped.
        /// </summary>
        private readonly CollectionView _portSettingsEntries = new CollectionView(new List<ComboxEntry>(GetNewPortEntries()));
        public CollectionView EnablePortEntries
        {
            get { return _portSettingsEntries; }
        }
        
        private string _enablePortEntry = "";
        public string EnablePortEntry
        {
            get { return _enablePortEntry; }
            set
            {
                // Raises PropertyChanged only when the text differs from the stored one. The
                // starting empty string matches none of the entry Values built above.
                if (value != _enablePortEntry)
                {
                    _enablePortEntry = value;
                    OnPropertyChanged("EnablePortEntry");
                }
            }
        }
        

        // bag of port show port settings details for dropdown.

        public static Dictionary<string, string> EnableSSLPortSettings { get; set; }

        /// <summary>
        /// Builds entries the same way as GetNewPortEntries but reads EnableSSLPortSettings. It
        /// gives at most enable then disable, and an empty list when that dictionary is null.
        /// </summary>
        private static List<ComboxEntry> GetNewSSLEntries()
        {
            List<ComboxEntry> temp = new List<ComboxEntry>();
            if (EnableSSLPortSettings != null)
            {
                string name = string.Empty;
                if (EnableSSLPortSettings.TryGetValue(Data.ePortStatus.enable.ToString(), out name))
                {
                    temp.Add(new ComboxEntry() { Name = name, Value = RoleManagerTool.Data.ePortStatus.enable.ToString() });
                }
                if (EnableSSLPortSettings.TryGetValue(Data.ePortStatus.disable.ToString(), out name))
                {
                    temp.Add(new ComboxEntry() { Name = name, Value = RoleManagerTool.Data.ePortStatus.disable.ToString() });
                }
            }

            return temp;
        }
        /// <summary>
        /// Built from EnableSSLPortSettings when the instance is made, separately from the plain
        /// port list, so either dropdown can be empty while the other is filled.
        /// </summary>
        private readonly CollectionView _sslPortSettingsEntries = new CollectionView(new List<ComboxEntry>(GetNewSSLEntries()));
        public CollectionView EnableSSLPortSettingEntries
        {
            get { return _sslPortSettingsEntries; }
        } 
        
        private string _enableSSLPortEntry = "";
        public string EnableSSLPortEntry
        {
            get { return _enableSSLPortEntry; }
            set
            {
                if (value != _enableSSLPortEntry)
                {
                    _enableSSLPortEntry = value;
                    OnPropertyChanged("EnableSSLPortEntry");
                }
            }
        }

        // Form level Errors
        public string FormLevelError { get; set; }

        private bool _flag = false;
        public bool Flag
        {
            get { return _flag; }
            set
            {
                if (value != _flag)
                {
                    _flag = value;
                    OnPropertyChanged("Flag");
                }
            }
        }

        private bool _saveFlag = false;
        public bool SaveEnableFlag
        {
            get { return _saveFlag; }
            set
            {
                if (value != _saveFlag)
                {
                    _saveFlag = value;
                    OnPropertyChanged("SaveEnableFlag");
                }
            }
        }

 #endregion
        #region NotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only notifies subscribers. With no handler attached, the change is stored silently and
        /// no count or flag is touched.
        /// </summary>
        private void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        /// <summary>
        /// Starts as Collapsed, so bound elements stay hidden and take no layout space until this
        /// is set.
        /// </summary>
        private Visibility _visible = Visibility.Collapsed;
        public Visibility Visible
        {
            get { return _visible; }
            set
            {
                if (value != _visible)
                {
                    _visible = value;
                    OnPropertyChanged("Visible");
                }
            }
        }

        private string _editSaveText = "";
        public string EditSaveText
        {
            get { return _editSaveText; }
            set
            {
                if (value != _editSaveText)
                {
                    _editSaveText = value;
                    OnPropertyChanged("EditSaveText");
                }
            }
        }

        /// <summary>
        /// Starts at Stay. It is a plain field with no notification, so the view is not told when
        /// it changes.
        /// </summary>
        public ODCASettingsNavCommand.eODCACommand NavCmd = ODCASettingsNavCommand.eODCACommand.Stay;

        public ViewContextUndo UndoContext;
    }
}
