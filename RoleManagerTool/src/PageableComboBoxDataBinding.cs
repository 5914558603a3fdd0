/*
 * Holds the three counters a paging display shows as "start - end of total". Each setter stores
 * its value and raises PropertyChanged with its own name, even when the value is unchanged, so
 * bound text always refreshes.
 */
using System;
using System.ComponentModel;

namespace RoleManagerTool
{
    /// <summary>
    /// The counters shown by the paging drop-down (UserControl1): "StartCount - EndCount of TotalCount".
    /// </summary>
    public class PageableComboBoxDataBinding : INotifyPropertyChanged
    {
        private int _totalCount;
        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; OnPropertyChanged("TotalCount"); }
        }

        private int _startCount;
        public int StartCount
        {
            get { return _startCount; }
            set { _startCount = value; OnPropertyChanged("StartCount"); }
        }

        private int _endCount;
        public int EndCount
        {
            get { return _endCount; }
            set { _endCount = value; OnPropertyChanged("EndCount"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(String info)
        {
            // With no subscribers nothing is raised.
            if (PropertyChanged != null)
            {
                // The name passed must match the property name exactly, or bound controls do not
                // update.
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
