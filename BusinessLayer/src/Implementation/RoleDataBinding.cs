/*
 * Holds the editable state of one role for data binding and counts edits to it. Each notifying
 * setter stores its value and raises PropertyChanged only when the value differs.
 * OnPropertyChanged then raises ChangeCount, whose setter turns ChangeFlag on, so any notified
 * edit marks the role as changed. FormLevelError, Permissions and UndoContext are plain members
 * that raise nothing and count nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Role Data Binding
    /// 
    /// A class that represents a data binding for a LDAP managemnet role in the 
    /// LDAP tool interface.
    /// </summary>
    public class RoleDataBinding : INotifyPropertyChanged
    {
        //---------------------------------------------------------------------
        //  Class Attributes
        //---------------------------------------------------------------------
        public ViewContextUndo UndoContext;
        /// <summary>
        /// Stays null until a caller assigns LDAPFilterPairs; the class never creates it.
        /// </summary>
        private Dictionary<string, string> _ldapFilterPairs;
        
        private bool _maxRoleCountMet = true;
        private string _roleName = "";
        private string _filterText = "";
        private int _permissionCounter = 0;

        /// <summary>
        /// Number of notifications counted since ChangeCount was last set; backs ChangeCount.
        /// </summary>
        private int _count = 0;
        private bool _changeFlag = false;


	    /// <summary>
	    /// Gets or sets a _formLevelError.
	    /// </summary>
	    public string FormLevelError { get; set; }
    
        /// <summary>
        /// Gets or sets a _maxRoleCountMet.
        /// </summary>
        public bool MaxRoleCountMet
        {
            get
            {
                return _maxRoleCountMet;
            }
            set
            {
                if (value != _maxRoleCountMet)
                {
                    _maxRoleCountMet = value;
                    OnPropertyChanged("MaxRoleCountMet");
                }
            }
        }

        /// <summary>
        /// Gets or sets a _roleName.
        /// </summary>
        public string RoleName
        {
            get
            {
                return _roleName;
            }
            set
            {
                if (value != _roleName)
                {
                    _roleName = value;
                    OnPropertyChanged("RoleName");
                }
            }
        }

        /// <summary>
        /// Gets or sets a _filter Text.
        /// </summary>
        public string FilterText
        {
            get
            {
                return _filterText;
            }
            set
            {
                if (value != _filterText)
                {
                    _filterText = value;
                    OnPropertyChanged("FilterText");
                }
            }
        }
    
        /// <summary>
        /// Gets or sets a _ldapFilterPairs.
        /// </summary>
        public Dictionary<string, string> LDAPFilterPairs
        {
            get
            {
                return _ldapFilterPairs;
            }
            set
            {
                // A null assignment is ignored, so the dictionary can't be cleared through this
                // setter. Any non-null value, even the same instance, raises a notification and so
                // adds to ChangeCount.
                if( value != null)
                {
                    _ldapFilterPairs = value;
                    OnPropertyChanged("LDAPFilterPairs");
                }
            }
        }

        /// <summary>
        /// Gets or sets a _permissionCounter.
        /// </summary>
        public int PermissionCounter
        {
            get
            {
                return _permissionCounter;
            }
            set
            {
                if (value != _permissionCounter)
                {
                    _permissionCounter = value;
                    OnPropertyChanged("PermissionCounter");
                }
            }
        }

	    /// <summary>
	    /// Gets or sets a _permissionsList.
	    /// </summary>
	    public List<string> Permissions { get; set; }


	    public int ChangeCount
	    {
		    get
		    {
			    return _count;
		    }
		    set
		    {
				// Stored unconditionally and never notified itself; observers learn of edits
				// through ChangeFlag. Setting it to 0 or below clears ChangeFlag, which lets a
				// caller mark the role as unchanged.
				_count = value;
                if( value <= 0)
                {
                    ChangeFlag = false;
                }
                else
                {
                    ChangeFlag = true;
                }
		    }
	    }

	    public bool ChangeFlag
	    {
		    get
		    {
			    return _changeFlag;
		    }
		    set
		    {
			    if( value != _changeFlag)
			    {
				    _changeFlag = value;
                    OnPropertyChanged( "ChangeFlag" );
                }
		    }
	    }



        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string info)
        {
            // With no subscriber, nothing is raised and nothing is counted, so edits made before a
            // view attaches leave ChangeCount at 0.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
                // ChangeFlag is skipped because the increment below sets ChangeFlag, which calls
                // back here. Without the check, the first edit would count twice. Example:
                // RoleName "" to "Admin" raises RoleName and moves ChangeCount from 0 to 1.
                // ChangeFlag then goes from false to true and raises ChangeFlag, and the count
                // stays at 1.
                if( info != "ChangeFlag")
                    ChangeCount += 1;
            }
        }
    }
}
