/*
 * Holds page-level state for a role management screen that user controls bind to. Setters raise
 * PropertyChanged only when the value actually changes. Toggle raises nothing itself but drives
 * MenuToggle, so views see the menu show or hide through MenuToggle. Unlike RoleDataBinding, it
 * keeps no change count, and FormLevelError raises no notification.
 */
using System.ComponentModel;
using System.Windows;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Role Management Binding
    /// 
    /// This class represents the data that gets bound to user controls on the Role 
    /// management page. 
    /// </summary>
    public class RoleManagementBinding : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts Collapsed to match _toggle's default of false.
        /// </summary>
        private Visibility _menuToggle = Visibility.Collapsed;
        private bool _toggle;
        /// <summary>
        /// Starts true, so the page treats the role limit as not reached until a caller sets it
        /// otherwise.
        /// </summary>
        private bool _maxRolesNotMet = true;
        private bool _roleSelected;
        private bool _hasRoles;

        public bool Toggle
        {
            get { return _toggle; }
            set
            {
                if (value != _toggle)
                {
                    _toggle = value;
                    // Maps true to Visible and false to Collapsed. This runs only when Toggle's
                    // own value changes, so a MenuToggle set directly stays as set until Toggle
                    // next flips.
                    if (value)
                        MenuToggle = Visibility.Visible;
                    else
                        MenuToggle = Visibility.Collapsed;
                }
            }
        }

        public Visibility MenuToggle
        {
            get
            {
                return _menuToggle;
            }
            set
            {
                if (value != _menuToggle)
                {
                    _menuToggle = value;
                    OnPropertyChanged("MenuToggle");
                }
            }
        }

        public bool RoleSelected
        {
            get
            {
                return _roleSelected;
            }
            set
            {
                if (value != _roleSelected)
                {
                    _roleSelected = value;
                    OnPropertyChanged("RoleSelected");
                }
            }
        }

        public bool HasRoles
        {
            get { return _hasRoles; }
            set
            {
                if (value != _hasRoles)
                {
                    _hasRoles = value;
                    OnPropertyChanged("HasRoles");
                }
            }
        }

        public bool MaxRolesNotMet
        {
            get
            {
                return _maxRolesNotMet;
            }
            set
            {
                if (value != _maxRolesNotMet)
                {
                    _maxRolesNotMet = value;
                    OnPropertyChanged("MaxRolesNotMet");
                }
            }
        }
        
        public string FormLevelError { get; set; }
    
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string info)
        {
            // With no subscriber, the notification is simply dropped.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}
