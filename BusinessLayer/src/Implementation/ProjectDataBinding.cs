/*
 * Holds one project's authentication settings (three WD domains, LDAP server names and attribute,
 * three NT domains each with primary and backup controllers, an auth method and a chosen LDAP
 * entry), plus a few screen-state values, all as bindable properties. Each setter compares, stores
 * and then calls OnPropertyChanged, which raises the event and, while anyone is subscribed, feeds
 * ChangeCount. ChangeCount in turn drives ChangeFlag, so a screen can bind to ChangeFlag to see
 * whether anything changed since the count was last reset, and can reset it by writing ChangeCount
 * = 0. The five LDAP choices come from a static list shared by every instance. Each instance
 * copies that list into LDAPEntry objects in its own CollectionView when it is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Settings for one project, bound to WPF screens. Every notifying setter raises
    /// PropertyChanged only when the value actually changes, and each raised event other than
    /// ChangeFlag's also bumps ChangeCount, which drives ChangeFlag.
    /// </summary>
    public class ProjectDataBinding : INotifyPropertyChanged
    {
        #region Private Variables
        /// <summary>
        /// Used until PrjName is set.
        /// </summary>
        private string _prjName = "Untitled.rpf";
        /// <summary>
        /// Resolved once per instance, at construction, so it holds the user's Documents folder as
        /// it was at that moment.
        /// </summary>
        private string _prjFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        
        
        /// <summary>
        /// All string settings start empty rather than null, so bound text boxes show blank and the
        /// first non-empty entry raises an event.
        /// </summary>
        private string _wdDomain1 = "";
        private string _wdDomain2 = "";
        private string _wdDomain3 = "";
        private bool _chkCardId = false;

        private string _ldapWinServerName = "";
        private string _ldapServerName = "";
        private string _ldapAttribute = "";
        
        private string _ntDomainName1 = "";
        private string _ntDomainPDC1 = "";
        private string _ntDomainBDC1 = "";

        private string _ntDomainName2 = "";
        private string _ntDomainPDC2 = "";
        private string _ntDomainBDC2 = "";

        private string _ntDomainName3 = "";
        private string _ntDomainPDC3 = "";
        private string _ntDomainBDC3 = "";

        /// <summary>
        /// No range check is made here or in the setter, so any int is stored.
        /// </summary>
        private int _authMethod = 0;
        /// <summary>
        /// Matches the first default key in LDAPEntryData, so with the default list the initial
        /// choice is the first item of LDAPEntries.
        /// </summary>
        private string _ldapEntry = "Local (MFP)";
        /// <summary>
        /// Static and shared by all instances; it stays empty until the LDAPEntryData getter first
        /// runs and fills it.
        /// </summary>
        private static List<KeyValuePair<string, string>> _ldapEntryData = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Built in a field initializer, which reads LDAPEntryData and so triggers its fill before
        /// indexing. Indexes 0 to 4 exist because the getter adds five entries and the setter only
        /// accepts five-item lists. A later change to LDAPEntryData reaches only instances built
        /// afterwards; this view keeps the entries copied at construction.
        /// </summary>
        private readonly CollectionView _ldapEntries = new CollectionView(new List<LDAPEntry>()
            {
                new LDAPEntry
                {
                    // Key becomes Name and Value becomes Value; in the default list both hold the
                    // same text.
                    Name = LDAPEntryData[0].Key, Value = LDAPEntryData[0].Value
                },
                new LDAPEntry
                {
                    Name = LDAPEntryData[1].Key, Value = LDAPEntryData[1].Value
                },
                new LDAPEntry
                {
                    Name = LDAPEntryData[2].Key, Value = LDAPEntryData[2].Value
                },
                new LDAPEntry
                {
                    Name = LDAPEntryData[3].Key, Value = LDAPEntryData[3].Value
                },
                new LDAPEntry
                {
                    Name = LDAPEntryData[4].Key, Value = LDAPEntryData[4].Value
                }
            });

        private bool _flag = false;
        /// <summary>
        /// Starts collapsed until a screen sets Visible.
        /// </summary>
        private Visibility _visible = Visibility.Collapsed;
        private string _editSaveText = "";

        #region INotifyPropertyChanged Member Variables
        /// <summary>
        /// While this is null, OnPropertyChanged does nothing at all, including the counting.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #endregion
        #region Public Properties
        #region WD Properties

        public string PrjName
        {
            get { return _prjName; }
            set
            {
                // The guard stops a rebind of the same value from raising an event and bumping
                // ChangeCount. String != compares ordinally, so a change in letter case alone
                // still counts as a change.
                if (value != _prjName)
                {
                    _prjName = value;
                    OnPropertyChanged("PrjName");
                }
            }
        }

        public string PrjFolder
        {
            get { return _prjFolder; }
            set
            {
                if (value != _prjFolder)
                {
                    _prjFolder = value;
                    OnPropertyChanged("PrjFolder");
                }
            }
        }

        public string WDDomain1
        {
            get { return _wdDomain1; }
            set
            {
                if (value != _wdDomain1)
                {
                    _wdDomain1 = value;
                    OnPropertyChanged("WDDomain1");
                }
            }
        }

        public string WDDomain2
        {
            get { return _wdDomain2; }
            set
            {
                if (value != _wdDomain2)
                {
                    _wdDomain2 = value;
                    OnPropertyChanged("WDDomain2");
                }
            }
        }

        public string WDDomain3
        {
            get { return _wdDomain3; }
            set
            {
                if (value != _wdDomain3)
                {
                    _wdDomain3 = value;
                    OnPropertyChanged("WDDomain3");
                }
            }
        }

        /// <summary>
        /// Goes through the same guard as the strings, so only a real flip from false to true or
        /// back is counted.
        /// </summary>
        public bool ChkCardId
        {
            get { return _chkCardId; }
            set
            {
                if (value != _chkCardId)
                {
                    _chkCardId = value;
                    OnPropertyChanged("ChkCardId");
                }
            }
        }
        #endregion

        #region LDAP Properties

        public string LDAPWinServerName
        {
            get { return _ldapWinServerName; }
            set
            {
                if (value != _ldapWinServerName)
                {
                    _ldapWinServerName = value;
                    OnPropertyChanged("LDAPWinServerName");
                }
            }
        }

        public string LDAPServerName
        {
            get { return _ldapServerName; }
            set
            {
                if (value != _ldapServerName)
                {
                    _ldapServerName = value;
                    OnPropertyChanged("LDAPServerName");
                }
            }
        }
        

        public string LDAPAttribute
        {
            get { return _ldapAttribute; }
            set
            {
                if (value != _ldapAttribute)
                {
                    _ldapAttribute = value;
                    OnPropertyChanged("LDAPAttribute");
                }
            }
        }
        #endregion

        #region NT Properties

        public string NTDomainName1
        {
            get { return _ntDomainName1; }
            set
            {
                if (value != _ntDomainName1)
                {
                    _ntDomainName1 = value;
                    OnPropertyChanged("NTDomainName1");
                }
            }
        }

        public string NTDomainPDC1
        {
            get { return _ntDomainPDC1; }
            set
            {
                if (value != _ntDomainPDC1)
                {
                    _ntDomainPDC1 = value;
                    OnPropertyChanged("NTDomainPDC1");
                }
            }
        }

        public string NTDomainBDC1
        {
            get { return _ntDomainBDC1; }
            set
            {
                if (value != _ntDomainBDC1)
                {
                    _ntDomainBDC1 = value;
                    OnPropertyChanged("NTDomainBDC1");
                }
            }
        }

        public string NTDomainName2
        {
            get { return _ntDomainName2; }
            set
            {
                if (value != _ntDomainName2)
                {
                    _ntDomainName2 = value;
                    OnPropertyChanged("NTDomainName2");
                }
            }
        }

        public string NTDomainPDC2
        {
            get { return _ntDomainPDC2; }
            set
            {
                if (value != _ntDomainPDC2)
                {
                    _ntDomainPDC2 = value;
                    OnPropertyChanged("NTDomainPDC2");
                }
            }
        }

        public string NTDomainBDC2
        {
            get { return _ntDomainBDC2; }
            set
            {
                if (value != _ntDomainBDC2)
                {
                    _ntDomainBDC2 = value;
                    OnPropertyChanged("NTDomainBDC2");
                }
            }
        }

        public string NTDomainName3
        {
            get { return _ntDomainName3; }
            set
            {
                if (value != _ntDomainName3)
                {
                    _ntDomainName3 = value;
                    OnPropertyChanged("NTDomainName3");
                }
            }
        }

        public string NTDomainPDC3
        {
            get { return _ntDomainPDC3; }
            set
            {
                if (value != _ntDomainPDC3)
                {
                    _ntDomainPDC3 = value;
                    OnPropertyChanged("NTDomainPDC3");
                }
            }
        }

        public string NTDomainBDC3
        {
            get { return _ntDomainBDC3; }
            set
            {
                if (value != _ntDomainBDC3)
                {
                    _ntDomainBDC3 = value;
                    OnPropertyChanged("NTDomainBDC3");
                }
            }
        }
        #endregion

        #region LDAP Entries

        /// <summary>
        /// Any int is accepted and counted as a change when it differs from the current value.
        /// </summary>
        public int AuthMethod
        {
            get { return _authMethod; }
            set
            {
                if (value != _authMethod)
                {
                    _authMethod = value;
                    OnPropertyChanged("AuthMethod");
                }
            }
        }

        /// <summary>
        /// A free string: the setter does not check that the value is one of the LDAPEntryData
        /// keys.
        /// </summary>
        public string LDAPEntry
        {
            get { return _ldapEntry; }
            set
            {
                if (value != _ldapEntry)
                {
                    _ldapEntry = value;
                    OnPropertyChanged("LDAPEntry");
                }
            }
        }

        /// <summary>
        /// Static, so every instance sees the same list.
        /// </summary>
        public static List<KeyValuePair<string,string>> LDAPEntryData
        {
            get
            {
                // Any time the shared list has no entries, reading refills the five defaults, so
                // clearing it from outside restores the defaults on the next read.
                if (_ldapEntryData.Count <= 0)
                {
                    _ldapEntryData.Add(new KeyValuePair<string, string>("Local (MFP)", "Local (MFP)"));
                    _ldapEntryData.Add(new KeyValuePair<string, string>("Windows LDAP Server", "Windows LDAP Server"));
                    _ldapEntryData.Add(new KeyValuePair<string, string>("Other LDAP Server", "Other LDAP Server"));
                    _ldapEntryData.Add(new KeyValuePair<string, string>("Windows Domain Server", "Windows Domain Server"));
                    _ldapEntryData.Add(new KeyValuePair<string, string>("NT Domain Server", "NT Domain Server"));
                    
                }
                // Returns the live shared list itself, so changes made to it by a caller reach
                // every instance built after that.
                return _ldapEntryData;
            }
            set
            {
                // A list with any count other than five is ignored silently; a five-item list
                // replaces the shared reference.
                if (value.Count == 5)
                {
                    _ldapEntryData = value;
                }
            }
        }

        /// <summary>
        /// Has no setter and raises no event; its items are fixed once the instance is built.
        /// </summary>
        public CollectionView LDAPEntries { get { return _ldapEntries; } }
        #endregion
        #endregion
        #region Admin

        /// <summary>
        /// Flag, Visible and EditSaveText go through OnPropertyChanged like the settings, so
        /// changing this screen state also bumps ChangeCount and sets ChangeFlag.
        /// </summary>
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
        /// An auto-property with no event, so writing an error here is never counted and never
        /// flips ChangeFlag.
        /// </summary>
        public String FormLevelError { get; set; }

        #endregion

        #region OnPropertyChanged
        private void OnPropertyChanged(string info)
        {
            // With no subscribers, edits are stored but not counted, so ChangeFlag stays false
            // however many settings change.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
                // This runs after the event, so handlers still see the old count. It also
                // re-enters ChangeCount's setter, which may raise ChangeFlag and come back here
                // once more; ChangeFlag's own event is not counted.
                if (info != "ChangeFlag")
                    ChangeCount += 1;
            }
        }

        #endregion

        #region ChangeConfirmation

        /// <summary>
        /// Written only through the ChangeFlag setter, which ChangeCount drives.
        /// </summary>
        private bool _changeFlag = false;
        /// <summary>
        /// Written only through the ChangeCount setter.
        /// </summary>
        private int _count = 0;

        public bool ChangeFlag
        {
            get { return _changeFlag; }
            set
            {
                // Its own event does not add to ChangeCount, so clearing it stays cleared. Once
                // ChangeFlag already matches, setting it again raises nothing.
                if (value != _changeFlag)
                {
                    _changeFlag = value;
                    OnPropertyChanged("ChangeFlag");
                }
            }
        }

        /// <summary>
        /// Counts raised change events, not edited fields. The first change from 0 also flips
        /// ChangeFlag, whose own event is not counted. A single edit therefore takes the count
        /// from 0 to 1.
        /// </summary>
        public int ChangeCount
        {
            get
            {
                return _count;
            }
            // Stores any value, negatives included, and raises no event for ChangeCount itself, so
            // a binding to ChangeCount is not refreshed. Second edit: the count goes from 1 to 2
            // and ChangeFlag is already true, so nothing more is raised. Reset: writing 0 sets
            // ChangeFlag to false, and that uncounted event leaves the count at 0. Writing -3 also
            // clears the flag; the next edit gives -2, which is still <= 0, so the flag stays
            // false.
            set
            {
                _count = value;
                if (value <= 0)
                {
                    ChangeFlag = false;
                }
                else
                    ChangeFlag = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// A plain name and value pair with no change notification, used as the items of LDAPEntries.
    /// </summary>
    public class LDAPEntry
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
