/*
 * Holds the view state of a user-and-group management screen for WPF binding. This covers which
 * menu panels and detail views are visible, what is selected or exists, whether copy and move are
 * allowed, and start, end and total counts for the user list. Most properties store a value and
 * raise PropertyChanged only when it differs. Toggle, GroupToggle and ShowUserDetails raise
 * nothing for themselves; they drive Visibility properties, and only those notify. Unlike
 * UserDataBinding, notifications here are not counted as changes.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Databinding for user management view.
    /// </summary>
    public class UserManagementBinding : INotifyPropertyChanged
    {
        #region Members        
        /// <summary>
        /// Indecator for user panel highlight
        /// </summary>
        public bool Toggle 
        {
            get
            {
                return _toggle;
            }
            set
            {
                // Only a real change is acted on: true makes MenuToggle Visible and false makes it
                // Collapsed. Binding to Toggle itself gives no updates, since no notification is
                // raised for it; MenuToggle carries the change.
                if (value != _toggle)
                {
                    _toggle = value;
                    if (value)
                    {
                        MenuToggle = Visibility.Visible;
                    }
                    else
                    {
                        MenuToggle = Visibility.Collapsed;
                    }
                }
            }
        }
        /// <summary>
        /// Starts false, in step with MenuToggle's initial Collapsed.
        /// </summary>
        private bool _toggle;

        /// <summary>
        /// Indecator for User panel visible/collapsed
        /// </summary>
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
        private Visibility _menuToggle = Visibility.Collapsed;

        /// <summary>
        /// Indecator for Group panel highlight
        /// </summary>
        public bool GroupToggle
        {
            get
            {
                return _groupToggle;
            }
            set
            {
                // Mirrors Toggle for the group panel: only MenuGroupToggle notifies, becoming
                // Visible for true and Collapsed for false.
                if (value != _groupToggle)
                {
                    _groupToggle = value;
                    if (value)
                    {
                        MenuGroupToggle = Visibility.Visible;
                    }
                    else
                    {
                        MenuGroupToggle = Visibility.Collapsed;
                    }
                }
            }
        }
        /// <summary>
        /// Starts false, in step with MenuGroupToggle's initial Collapsed.
        /// </summary>
        private bool _groupToggle = false;

        /// <summary>
        /// Indecator for Group panel visible/collapsed
        /// </summary>
        public Visibility MenuGroupToggle
        {
            get
            {
                return _menuGroupToggle;
            }
            set
            {
                if (value != _menuGroupToggle)
                {
                    _menuGroupToggle = value;
                    OnPropertyChanged("MenuGroupToggle");
                }
            }
        }
        private Visibility _menuGroupToggle = Visibility.Collapsed;

        /// <summary>
        /// Indicator if User is selected
        /// </summary>
        public bool UserSelected 
        {
            get
            {
                return _userSelected;
            }
            set
            {
                // UserSelected, UserSelectedWithReserved and GroupSelected are separate flags;
                // setting one does not clear or update the others, so callers keep them
                // consistent.
                if (value != _userSelected)
                {
                    _userSelected = value;
                    OnPropertyChanged("UserSelected");
                }
            }
        }
        private bool _userSelected;

        /// <summary>
        /// Indicator if User is selected with reserved?
        /// </summary>
        public bool UserSelectedWithReserved
        {
            get
            {
                return _userSelectedWithReserved;
            }
            set
            {
                if (value != _userSelectedWithReserved)
                {
                    _userSelectedWithReserved = value;
                    OnPropertyChanged("UserSelectedWithReserved");
                }
            }
        }
        private bool _userSelectedWithReserved;

        /// <summary>
        /// Indicator if Group is selected
        /// </summary>
        public bool GroupSelected 
        {
            get
            {
                return _groupSelected;
            }
            set
            {
                if (value != _groupSelected)
                {
                    _groupSelected = value;
                    OnPropertyChanged("GroupSelected");
                }
            }
        }
        private bool _groupSelected;

        /// <summary>
        /// Indicator whether any user detail exists
        /// </summary>
        public bool HasUsers 
        {
            get
            {
                return _hasUsers;
            }
            set
            {
                if (value != _hasUsers)
                {
                    _hasUsers = value;
                    OnPropertyChanged("HasUsers");
                }
            }
        }
        /// <summary>
        /// HasUsers and HasGroups start false and change only when callers assign them; nothing
        /// here counts users or groups.
        /// </summary>
        private bool _hasUsers;

        /// <summary>
        /// Indicator whether any group exists
        /// </summary>
        public bool HasGroups 
        {
            get
            {
                return _hasGroups;
            }
            set
            {
                if (value != _hasGroups)
                {
                    _hasGroups = value;
                    OnPropertyChanged("HasGroups");
                }
            }
        }
        private bool _hasGroups;

        /// <summary>
        /// Indicator for group allocation
        /// </summary>
        public bool MaxGroupNotMet 
        {
            get
            {
                return _maxGroupNotMet;
            }
            set
            {
                if (value != _maxGroupNotMet)
                {
                    _maxGroupNotMet = value;
                    OnPropertyChanged("MaxGroupNotMet");
                }
            }
        }
        /// <summary>
        /// MaxGroupNotMet and MaxUserNotMet start true and are never computed here; they become
        /// false only when a caller sets them.
        /// </summary>
        private bool _maxGroupNotMet = true;

        /// <summary>
        /// Indicator for User allocation
        /// </summary>
        public bool MaxUserNotMet  
        {
            get
            {
                return _maxUserNotMet;
            }
            set
            {
                if (value != _maxUserNotMet)
                {
                    _maxUserNotMet = value;
                    OnPropertyChanged("MaxUserNotMet");
                }
            }
        }
        private bool _maxUserNotMet = true;

        /// <summary>
        /// whether show user detail view or not
        /// </summary>
        public bool ShowUserDetails 
        {
            get
            {
                return _showUserDetails;
            }
            set
            {
                // There is no equality guard and no notification for this property. Each
                // assignment sets the two detail visibilities to opposite values: true shows the
                // user detail and collapses the group detail, and false does the reverse.
                // Repeating the same value raises nothing, because the Visibility setters compare
                // first.
                _showUserDetails = value;
                if (value)
                {
                    UserDetailVisibility= Visibility.Visible;
                    GroupDetailVisibility = Visibility.Collapsed;
                }
                else
                {
                    UserDetailVisibility = Visibility.Collapsed;
                    GroupDetailVisibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Starts true, in step with UserDetailVisibility starting Visible and
        /// GroupDetailVisibility starting Collapsed.
        /// </summary>
        private bool _showUserDetails = true;

        /// <summary>
        /// Indicator for enabling copy to
        /// </summary>
        public bool AllowCopyTo 
        {
            get
            {
                return _allowCopyTo;
            }
            set
            {
                if (value != _allowCopyTo)
                {
                    _allowCopyTo = value;
                    OnPropertyChanged("AllowCopyTo");
                }
            }
        }
        /// <summary>
        /// AllowCopyTo and AllowMoveTo both start false and are independent of any selection flag
        /// here.
        /// </summary>
        private bool _allowCopyTo;

        /// <summary>
        /// Indicator for enabling move to
        /// </summary>
        public bool AllowMoveTo 
        {
            get
            {
                return _allowMoveTo;
            }
            set
            {
                if (value != _allowMoveTo)
                {
                    _allowMoveTo = value;
                    OnPropertyChanged("AllowMoveTo");
                }
            }
        }
        private bool _allowMoveTo;

        /// <summary>
        /// Holds a starting count of user display
        /// </summary>
        public int StartCount
        {
            get
            {
                return _startCount;
            }
            set
            {
                if (value != _startCount)
                {
                    _startCount = value;
                    OnPropertyChanged("StartCount");
                }
            }
        }
        /// <summary>
        /// StartCount, EndCount and TotalCount all start at 1 and are plain stored values. Nothing
        /// here checks that StartCount is at most EndCount and EndCount at most TotalCount, or
        /// derives one from another.
        /// </summary>
        private int _startCount = 1;

        /// <summary>
        /// Holds an Ending count of user display
        /// </summary>
        public int EndCount
        {
            get
            {
                return _endCount;
            }
            set
            {
                if (value != _endCount)
                {
                    _endCount = value;
                    OnPropertyChanged("EndCount");
                }
            }
        }
        private int _endCount = 1;

        /// <summary>
        /// Holds a Total Count of user display
        /// </summary>
        public int TotalCount 
        {
            get
            {
                return _totalCount;
            }
            set
            {
                if (value != _totalCount)
                {
                    _totalCount = value;
                    OnPropertyChanged("TotalCount");
                }
            }
        }
        private int _totalCount = 1;

        /// <summary>
        /// Visibility for User detail
        /// </summary>
        public Visibility UserDetailVisibility 
        {
            get
            {
                return _userDetailVisibility;
            }
            set
            {
                if (value != _userDetailVisibility)
                {
                    _userDetailVisibility = value;
                    OnPropertyChanged("UserDetailVisibility");
                }
            }
        }
        private Visibility _userDetailVisibility = Visibility.Visible;

        /// <summary>
        /// Visibility for Group detail
        /// </summary>
        public Visibility GroupDetailVisibility 
        {
            get
            {
                return _groupDetailVisibility;
            }
            set
            {
                if (value != _groupDetailVisibility)
                {
                    _groupDetailVisibility = value;
                    OnPropertyChanged("GroupDetailVisibility");
                }
            }
        }
        private Visibility _groupDetailVisibility = Visibility.Collapsed;

        /// <summary>
        /// Indicator for whether to fire for user selection change
        /// </summary>
        public bool HandleUserSelectionChange 
        {
            get
            {
                return _handleUserSelectionChange;
            }
            set
            {
                if (value != _handleUserSelectionChange)
                {
                    _handleUserSelectionChange = value;
                    OnPropertyChanged("HandleUserSelectionChange");
                }
            }
        }
        /// <summary>
        /// Starts true; it notifies like the others, but nothing in this class reads it, so its
        /// effect lies with code that reads the property.
        /// </summary>
        private bool _handleUserSelectionChange = true;

        /// <summary>
        /// Notify any changes to the Binded control
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; unlike UserDataBinding's
        /// version, it keeps no count of changes.
        /// </summary>
        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
