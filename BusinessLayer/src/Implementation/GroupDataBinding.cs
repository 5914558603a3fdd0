/*
 * Holds the bindable state of one group: its name, a role counter shown as bracketed text, its
 * role list and a changed flag. Each change notification for a property other than ChangeFlag
 * raises ChangeCount by one, and ChangeCount sets or clears ChangeFlag, so any bound edit marks
 * the group as changed. Notifications, and so the counting, happen only while PropertyChanged has
 * a subscriber.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    public class GroupDataBinding : INotifyPropertyChanged
    {
        #region Properties
        // Form level Errors
        public string FormLevelError { get; set; }

        private string _groupName = "";
        public string GroupName
        {
            get { return _groupName; }
            set
            {
                if (value != _groupName)
                {
                    _groupName = value;
                    OnPropertyChanged("GroupName");
                }
            }
        }

        private int _roleCounter = 0;
        /// <summary>
        /// Writes the count text through RoleCount, so setting 3 gives "(3)". Zero or a negative
        /// such as -2 stores 0 and shows "(0)". The counter raises no notification of its own; only
        /// a change in its text does.
        /// </summary>
        public int RoleCounter
        {
            get { return _roleCounter; }
            set
            {
                _roleCounter = value;
                if (value > 0)
                {
                    RoleCount = "(" + value.ToString() + ")";
                }
                else
                {
                    RoleCount = "(0)";
                    _roleCounter = 0;
                }
            }
        }

        private string _roleCount = "(0)";
        public string RoleCount
        {
            get{return _roleCount; }
            set
            {
                // Null or empty text is ignored and the old text is kept. An equal value raises
                // nothing, so it also adds nothing to ChangeCount.
                if (value != null && value.Length > 0)
                {
                    if (_roleCount != value)
                    {
                        _roleCount = value;
                        OnPropertyChanged("RoleCount");
                    }
                }
            }
        }

        public List<string> Roles { get; set; }

        private int _count = 0;
        public int ChangeCount
        {
            get { return _count; }
            // Raises no notification of its own. A value above zero sets ChangeFlag and zero or
            // below clears it, so setting 0 clears the flag.
            set
            {
                _count = value;
                if (value <= 0)
                {
                    ChangeFlag = false;
                }
                else
                {
                    ChangeFlag = true;
                }
            }
        }

        private bool _changeFlag = false;
        public bool ChangeFlag
        {
            get { return _changeFlag; }
            set
            {
                if (value != _changeFlag)
                {
                    _changeFlag = value;
                    OnPropertyChanged("ChangeFlag");
                }
            }
        }

        #endregion

        #region NotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string info)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
                // Raising ChangeCount turns ChangeFlag on, and that calls back here. Without this
                // check the first edit would count twice, once for itself and once for the flag.
                if (info != "ChangeFlag")
                {
                    ChangeCount += 1;
                }
            }
        }

        #endregion

        public ViewContextUndo UndoContext;
    }
}
