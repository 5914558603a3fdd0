/*
 * Holds the editable state of one user form for WPF data binding, along with the option lists its
 * combo boxes read and a small record of undo data. Each settable property stores into a private
 * field and, only when the value differs, calls OnPropertyChanged. That method raises
 * PropertyChanged and, while anyone is subscribed, adds one to ChangeCount, which in turn drives
 * ChangeFlag. The option lists are built per instance by field initializers that read the static
 * AuthenticationTypes and QuotaSettingTypes dictionaries, so those must be filled before an object
 * is constructed. Setting IsNewUser to true swaps two visibility flags and calls Reset, which
 * restores defaults and zeroes the change count last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using MidaTra.RoleManagerTool.Data;
using System.Globalization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Plain container of public fields with no change notification or validation; callers read
    /// back exactly what they stored, and entityNames and the two ProgressReport fields hold
    /// references, not copies.
    /// </summary>
    public class ViewContextUndo
    {
        public string parentEntity;
        public string operation;
        public IEnumerable<string> entityNames;
        public ProgressReport reportProgressUndo;
        public ProgressReport reportProgressRedo;
        public string entityType;
        /// <summary>
        /// Defaults to -1 rather than 0, so an instance whose tab index was never assigned does not
        /// look as if it refers to the first tab.
        /// </summary>
        public int tabIndex = -1;//tabindex of undo delete
    }
    /// <summary>
    /// Databinding for user detail view.
    /// </summary>
    public class UserDataBinding : INotifyPropertyChanged
    {
        /// <summary>
        /// Stores the Undo content
        /// </summary>
        public ViewContextUndo UndoContext;
        #region Members
        /// <summary>
        /// Holds a list of user index that which is selected
        /// </summary>
        public List<Int32> SelectedUsers {get; set;}

        /// <summary>
        /// Holds a Username
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                // The ordinary string comparison means assigning the same text again raises no
                // PropertyChanged and does not add to ChangeCount; most other setters in this
                // class follow the same guarded pattern.
                if (value != _userName)
                {
                    _userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        /// <summary>
        /// Starts as an empty string, not null, and Reset returns it to the same value.
        /// </summary>
        private string _userName = string.Empty;

        /// <summary>
        /// Flag indecattor for one time user or not
        /// </summary>
        public bool OneTimeUser
        {
            // Reset leaves this flag unchanged, so it keeps its value when IsNewUser is set to
            // true.
            get { return _oneTimeUser; }
            
            set
            {
                if (value != _oneTimeUser)
                {
                    _oneTimeUser = value;
                    OnPropertyChanged("OneTimeUser");
                }
            }
        }
        private bool _oneTimeUser;

        /// <summary>
        /// Holds a Password
        /// </summary>
        public string Pwd
        {
            get { return _pwd; }
            set
            {
                if (value != _pwd)
                {
                    _pwd = value;
                    OnPropertyChanged("Pwd");
                }
            }
        }
        private string _pwd = string.Empty;

        /// <summary>
        /// Holds a Domain
        /// </summary>
        public string Domain
        {
            get { return _domain; }
            set
            {
                if (value != _domain)
                {
                    _domain = value;
                    OnPropertyChanged("Domain");
                }
            }
        }
        private string _domain = string.Empty;
                     
        /// <summary>
        /// Holds a LDAP server name
        /// </summary>
        public string LdapServerName
        {
            get { return _ldapservername; }
            set
            {
                if (value != _ldapservername)
                {
                    _ldapservername = value;
                    OnPropertyChanged("LdapServerName");
                }
            }
        }              
        /// <summary>
        /// The LDAP server, home directory and e-mail address all start empty, and Reset clears
        /// each of them back to empty.
        /// </summary>
        private string _ldapservername = string.Empty;

        /// <summary>
        /// Home Directory
        /// </summary>
        public string Homedirectory
        {
            get { return _Homedirectory; }
            set
            {
                if (value != _Homedirectory)
                {
                    _Homedirectory = value;
                    OnPropertyChanged("Homedirectory");
                }
            }
        }
        private string _Homedirectory = string.Empty;

        /// <summary>
        /// Holds a Email Address
        /// </summary>
        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                if (value != _EmailAddress)
                {
                    _EmailAddress = value;
                    OnPropertyChanged("EmailAddress");
                }
            }
        }
        private string _EmailAddress = string.Empty;

        /// <summary>
        /// Builds the keyboard-display options from the static QuotaSettingTypes dictionary. The
        /// text stored under key "ON" becomes the Name of an entry whose Value is "on", then the
        /// text under "OFF" becomes the Name of an entry whose Value is "off". A missing key drops
        /// that entry, and a null dictionary yields an empty list. Example: with ON mapped to
        /// "Enabled" and OFF to "Disabled", the list is Enabled/on followed by Disabled/off.
        /// </summary>
        private static List<ComboxEntry> GetSoftKeyBoardEntries()
        {
            var newEntries = new List<ComboxEntry>();
            // Checked because the dictionary is a static property that may not have been assigned
            // when an instance is built.
            if (QuotaSettingTypes != null)
            {
                // The initial value is overwritten by each TryGetValue call; on a miss it becomes
                // null, but that entry is then skipped.
                string abc = "";
                //configName, configValue
                if (QuotaSettingTypes.TryGetValue("ON", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = "on";
                    newEntries.Add((cbx));
                }
                if (QuotaSettingTypes.TryGetValue("OFF", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = "off";
                    newEntries.Add((cbx));
                }
            }
            return newEntries;
        }

        /// <summary>
        /// Holds a list of panel keyboard display options
        /// </summary>
        public CollectionView PanelKeyboardDisplays
        {
            get { return _panelKeyboardDisplays; }
        }
        /// <summary>
        /// Built once per instance when the field initializer runs, so a later change to
        /// QuotaSettingTypes does not reach an object that already exists; the list handed to the
        /// view is a new copy of the one the method returns.
        /// </summary>
        private readonly CollectionView _panelKeyboardDisplays = new CollectionView(new List<ComboxEntry>(GetSoftKeyBoardEntries()));

        /// <summary>
        /// Holds selected panel keyboard display option
        /// </summary>
        public string PanelKeyboardDisplay
        {
            get { return _panelKeyboardDisplay; }
            set
            {
                if (value != _panelKeyboardDisplay)
                {
                    _panelKeyboardDisplay = value;
                    OnPropertyChanged("PanelKeyboardDisplay");
                }
            }
        }
        /// <summary>
        /// Starts as "on", the Value of the ON entry, and Reset sets it back to "on".
        /// </summary>
        private string _panelKeyboardDisplay = "on";


        /// <summary>
        /// Indicator for new user creation
        /// </summary>
        public bool IsNewUser
        {
            get { return _isNewUser; }
            set
            {
                // There is no equality guard and no notification for IsNewUser itself. Every
                // assignment recomputes the two visibility flags, and each assignment of true
                // calls Reset again, discarding any edits and zeroing ChangeCount.
                _isNewUser = value;
                if (_isNewUser)
                {
                    // The two flags always get opposite values: VisibleOnNewUser becomes Visible
                    // and HiddenOnNewUser Collapsed here, and the reverse in the else branch.
                    VisibleOnNewUser = System.Windows.Visibility.Visible;
                    HiddenOnNewUser = System.Windows.Visibility.Collapsed;
                    // Reset runs after the visibility swap. Because Reset ends with ChangeCount =
                    // 0, the notifications raised by the swap and by Reset itself are not left
                    // counted as changes.
                    Reset();
                }
                else
                {
                    VisibleOnNewUser = System.Windows.Visibility.Collapsed;
                    HiddenOnNewUser = System.Windows.Visibility.Visible;
                }
            }
        }
        private bool _isNewUser;

        /// <summary>
        /// Holds the visible based on new user creation
        /// </summary>
        public Visibility VisibleOnNewUser
        {
            get { return _visibleOnNewUser; }
            set
            {
                if (value != _visibleOnNewUser)
                {
                    _visibleOnNewUser = value;
                    OnPropertyChanged("VisibleOnNewUser");
                }
            }
        }
        /// <summary>
        /// Starts as Hidden, not Collapsed, so until IsNewUser is first assigned the element keeps
        /// its layout space while invisible; after any assignment the value is only Visible or
        /// Collapsed.
        /// </summary>
        private Visibility _visibleOnNewUser = Visibility.Hidden;

        /// <summary>
        /// Holds the visible based on existing user edit
        /// </summary>
        public Visibility HiddenOnNewUser
        {
            get { return _hiddenOnNewUser; }
            set
            {
                if (value != _hiddenOnNewUser)
                {
                    _hiddenOnNewUser = value;
                    OnPropertyChanged("HiddenOnNewUser");
                }
            }
        }
        private Visibility _hiddenOnNewUser = Visibility.Visible;

        /// <summary>
        /// Holds a list of languages which is enabled
        /// </summary>
        public CollectionView PanelLanguageEntries
        {
            get { return _panelLanguageEntries; }
        }
        /// <summary>
        /// Seventeen fixed cultures. Each entry pairs the culture's NativeName, the language name
        /// written in that language, with its Name, such as "ja-JP". PanelLanguage holds one of
        /// these Name strings, and Reset selects "en-US", the first entry.
        /// </summary>
        private readonly CollectionView _panelLanguageEntries =
            new CollectionView(new List<ComboxEntry>()
                {
                    new ComboxEntry()
                        {Name = new CultureInfo("en-US").NativeName, Value = new CultureInfo("en-US").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("ja-JP").NativeName, Value = new CultureInfo("ja-JP").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("en-GB").NativeName, Value = new CultureInfo("en-GB").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("fr-FR").NativeName, Value = new CultureInfo("fr-FR").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("it-IT").NativeName, Value = new CultureInfo("it-IT").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("de-DE").NativeName, Value = new CultureInfo("de-DE").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("es-ES").NativeName, Value = new CultureInfo("es-ES").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("sv-SE").NativeName, Value = new CultureInfo("sv-SE").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("fi-FI").NativeName, Value = new CultureInfo("fi-FI").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("nb-NO").NativeName, Value = new CultureInfo("nb-NO").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("da-DK").NativeName, Value = new CultureInfo("da-DK").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("pl-PL").NativeName, Value = new CultureInfo("pl-PL").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("ru-RU").NativeName, Value = new CultureInfo("ru-RU").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("nl-NL").NativeName, Value = new CultureInfo("nl-NL").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("zh-CN").NativeName, Value = new CultureInfo("zh-CN").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("zh-TW").NativeName, Value = new CultureInfo("zh-TW").Name},
                    new ComboxEntry()
                        {Name = new CultureInfo("tr-TR").NativeName, Value = new CultureInfo("tr-TR").Name},
                });

        /// <summary>
        /// Holds selected Language
        /// </summary>
        public string PanelLanguage
        {
            get { return _panelLanguage; }
            set
            {
                if (value != _panelLanguage)
                {
                    _panelLanguage = value;
                    OnPropertyChanged("PanelLanguage");
                }
            }
        }
        /// <summary>
        /// Starts empty, which matches no entry's Value, until Reset sets it to "en-US".
        /// </summary>
        private string _panelLanguage = String.Empty;

        /// <summary>
        /// Holds a list of Authentication type which is enabled
        /// </summary>
        public static Dictionary<string, string> AuthenticationTypes { get; set; }

        #region Authentication
        /// <summary>
        /// Collects up to three authentication options in a fixed order (local, LDAP, domain) by
        /// looking up the keys AUTHENTICATION_LOCAL, AUTHENTICATION_LDAP and AUTHENTICATION_DOMAIN.
        /// Unlike the quota lists, the looked-up text is used as both Name and Value. Example: a
        /// dictionary holding only the LOCAL and DOMAIN keys gives a two-entry list in that order,
        /// and a null dictionary gives an empty one.
        /// </summary>
        private static List<ComboxEntry> GetNewEntries()
        {
            var newEntries = new List<ComboxEntry>();
            if (AuthenticationTypes != null)
            {
                string abc = "";
                if (AuthenticationTypes.TryGetValue("AUTHENTICATION_LOCAL", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = abc;
                    newEntries.Add((cbx));
                }
                if (AuthenticationTypes.TryGetValue("AUTHENTICATION_LDAP", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = abc;
                    newEntries.Add((cbx));
                }
                if (AuthenticationTypes.TryGetValue("AUTHENTICATION_DOMAIN", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = abc;
                    newEntries.Add((cbx));
                }
            }
            return newEntries;
        } 

        /// <summary>
        /// Holds a list of Authentication types
        /// </summary>
        public CollectionView AuthenticationTypeEntries
        {
            get { return _authenticationTypeEntries; }
        }
        /// <summary>
        /// Filled from the static AuthenticationTypes at construction; if the dictionary has not
        /// been assigned by then, this view stays empty for that object.
        /// </summary>
        private readonly CollectionView _authenticationTypeEntries = new CollectionView(new List<ComboxEntry>(GetNewEntries()));

        /// <summary>
        /// Holds a selected Authentication type
        /// </summary>
        public string AuthenticationTypeEntry
        {
            get { return _authenticationTypeEntry; }
            set
            {
                if (value != _authenticationTypeEntry)
                {
                    _authenticationTypeEntry = value;
                    OnPropertyChanged("AuthenticationTypeEntry");
                }
            }
        }
        /// <summary>
        /// Starts as an empty string; Reset assigns "LOCAL".
        /// </summary>
        private string _authenticationTypeEntry = "";
        #endregion

        /// <summary>
        /// Holds a Cardid
        /// </summary>
        public string CardId
        {
            get { return _cardId; }
            set
            {
                if (value != _cardId)
                {
                    _cardId = value;
                    OnPropertyChanged("CardId");
                }
            }
        }
        /// <summary>
        /// Card id and PIN are kept as text, so leading zeros such as "0042" survive; Reset clears
        /// both to empty.
        /// </summary>
        private string _cardId = string.Empty;

        /// <summary>
        /// Holds a user Pin
        /// </summary>
        public string PinCode
        {
            get { return _pinCode; }
            set
            {
                if (value != _pinCode)
                {
                    _pinCode = value;
                    OnPropertyChanged("PinCode");
                }
            }
        }
        private string _pinCode = string.Empty;

        /// <summary>
        /// Holds a Limit of Color Quota
        /// </summary>
        public string ColorQuota
        {
            get { return _colorQuota; }
            set
            {
                if (value != _colorQuota)
                {
                    _colorQuota = value;
                    OnPropertyChanged("ColorQuota");
                }
            }
        }
        /// <summary>
        /// Quota and current counts are held as strings. The defaults here are "0", and "0.0" for
        /// the print values, but Reset sets each quota and current value to an empty string rather
        /// than back to these defaults.
        /// </summary>
        private string _colorQuota = "0";

        /// <summary>
        /// Holds a Color Print Count
        /// </summary>
        public string ColorCurrent
        {
            get { return _colorCurrent; }
            set
            {
                if (value != _colorCurrent)
                {
                    _colorCurrent = value;
                    OnPropertyChanged("ColorCurrent");
                }
            }
        }
        private string _colorCurrent = "0";

        /// <summary>
        /// Holds a Limit of Black Quota
        /// </summary>
        public string BWQuota
        {
            get { return _bwQuota; }
            set
            {
                if (value != _bwQuota)
                {
                    _bwQuota = value;
                    OnPropertyChanged("BWQuota");
                }
            }
        }
        private string _bwQuota = "0";

        /// <summary>
        /// Holds a B/W Print Count
        /// </summary>
        public string BWCurrent
        {
            get { return _bwCurrent; }
            set
            {
                if (value != _bwCurrent)
                {
                    _bwCurrent = value;
                    OnPropertyChanged("BWCurrent");
                }
            }
        }
        private string _bwCurrent = "0";

        /// <summary>
        /// Holds a Limit of Printing Quota
        /// </summary>
        public string PrintQuota
        {
            get { return _printQuota; }
            set
            {
                if (value != _printQuota)
                {
                    _printQuota = value;
                    OnPropertyChanged("PrintQuota");
                }
            }
        }
        /// <summary>
        /// The print quota and print count default to "0.0", whereas the color, black-and-white and
        /// job values default to "0".
        /// </summary>
        private string _printQuota = "0.0";

        /// <summary>
        /// Holds a Print Count
        /// </summary>
        public string PrintCurrent
        {
            get { return _printCurrent; }
            set
            {
                if (value != _printCurrent)
                {
                    _printCurrent = value;
                    OnPropertyChanged("PrintCurrent");
                }
            }
        }
        private string _printCurrent = "0.0";

        /// <summary>
        /// Holds a Limit of Job Quota
        /// </summary>
        public string JobQuota
        {
            get { return _jobQuota; }
            set
            {
                if (value != _jobQuota)
                {
                    _jobQuota = value;
                    OnPropertyChanged("JobQuota");
                }
            }
        }
        private string _jobQuota = "0";

        /// <summary>
        /// Holds a Job Count
        /// </summary>
        public string JobCurrent
        {
            get { return _jobCurrent; }
            set
            {
                if (value != _jobCurrent)
                {
                    _jobCurrent = value;
                    OnPropertyChanged("JobCurrent");
                }
            }
        }
        private string _jobCurrent = "0";

        /// <summary>
        /// Holds a group name
        /// </summary>
        public string Group
        {
            get { return _group; }
            set
            {
                if (value != _group)
                {
                    _group = value;
                    OnPropertyChanged("Group");
                }
            }
        }
        /// <summary>
        /// Reset leaves Group and the Groups list untouched; only GroupCounter is zeroed.
        /// </summary>
        private string _group = string.Empty;
        /// <summary>
        /// List of group name which is assigned
        /// </summary>
        public List<string> Groups { get; set; }

        public string Department
        {
            get
            {
                return _department;
            }
            set
            {
                if (value != _department)
                {
                    _department = value;
                    OnPropertyChanged("Department");
                }
            }
        }
        /// <summary>
        /// Reset clears Department to an empty string.
        /// </summary>
        private string _department = string.Empty;

        /// <summary>
        /// Holds selected Softkeyboard
        /// </summary>
        public string PanelKeyboardEntry
        {
            get { return _panelKeyboardEntry; }
            set
            {
                if (value != _panelKeyboardEntry)
                {
                    _panelKeyboardEntry = value;
                    OnPropertyChanged("PanelKeyboardEntry");
                }
            }
        }
        private string _panelKeyboardEntry = "on";

        /// <summary>
        /// Holds a list of Softkeyboards
        /// </summary>
        public CollectionView PanelKeyboardEntries
        {
            get { return _panelKeyboardEntries; }
        }
        /// <summary>
        /// Three fixed layouts, with Name in upper case and Value in mixed case. Reset assigns
        /// "Qwerty", which equals the first entry's Value.
        /// </summary>
        private readonly CollectionView _panelKeyboardEntries =
            new CollectionView(new List<ComboxEntry>()
                {
                    new ComboxEntry {Name = "QWERTY", Value = "Qwerty"},
                    new ComboxEntry {Name = "QWERTZ", Value = "Qwertz"},
                    new ComboxEntry {Name = "AZERTY", Value = "Azerty"},
                });

        /// <summary>
        /// Holds a Message regards to Form.
        /// </summary>
        public string FormLevelError
        {
            // Auto-property with no notification, so changing it does not alter ChangeCount and a
            // bound control is not told of the change; Reset clears it.
            get;
            set;
        }

        /// <summary>
        /// Holds a number of Changes
        /// </summary>
        public int ChangeCount
        {
            get { return _count; }
            set
            {
                // There is no equality guard, so each assignment stores the value and recomputes
                // ChangeFlag, while ChangeCount itself raises no notification. Zero or any
                // negative count clears the flag, and any positive count sets it. For example,
                // going from 2 to 3 leaves ChangeFlag true and raises nothing, while going from 1
                // to 0 makes it false and raises one ChangeFlag notification.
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
        private int _count;

        /// <summary>
        /// Holds a state of changes
        /// </summary>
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
        private bool _changeFlag = false;

        /// <summary>
        /// Holds a number of Role count
        /// </summary>
        public int RoleCounter
        {
            get { return _roleCounter; }
            set
            {
                // Stores the value, then formats RoleCount as the count in parentheses. Zero or
                // negative input is clamped: the field goes back to 0 and RoleCount becomes "(0)".
                // For example, 3 gives "(3)" and -2 gives 0 and "(0)". No notification is raised
                // for RoleCounter itself, but a changed RoleCount notifies and, while listened to,
                // adds to ChangeCount.
                _roleCounter = value;
                if (value <= 0)
                {
                    RoleCount = "(0)";
                    _roleCounter = 0;
                }
                else
                    RoleCount = "(" + value.ToString() + ")";
            }
        }
        private int _roleCounter;

        /// <summary>
        /// Holds a Role Count
        /// </summary>
        public string RoleCount
        {
            get { return _roleCount; }
            set
            {
                // Ignores null, empty and unchanged text, so only a new, non-empty label notifies.
                if (value != null && value.Length > 0 && _roleCount != value)
                {
                    _roleCount = value;
                    OnPropertyChanged("RoleCount");
                }
            }
        }
        private string _roleCount = "(0)";

        /// <summary>
        /// Holds a number of Group count
        /// </summary>
        public int GroupCounter
        {
            get { return _groupCounter; }
            set
            {
                // Uses the same clamping as RoleCounter: 5 gives "(5)", and any value at or below
                // zero gives 0 and "(0)".
                _groupCounter = value;
                if (value <= 0)
                {
                    GroupCount = "(0)";
                    _groupCounter = 0;
                }
                else
                    GroupCount = "(" + value.ToString() + ")";
            }
        }
        private int _groupCounter;

        /// <summary>
        /// Holds a Group Count
        /// </summary>
        public string GroupCount
        {
            get { return _groupCount; }
            set
            {
                if (value != null && value.Length > 0 && _groupCount != value)
                {
                    _groupCount = value;
                    OnPropertyChanged("GroupCount");
                }
            }
        }
        private string _groupCount = "(0)";

        /// <summary>
        /// List of Roles which is assigned
        /// </summary>
        public List<string> Roles { get; set; }

        /// <summary>
        /// Public field defaulting to Stay; being a field, it raises no PropertyChanged, and Reset
        /// does not touch it.
        /// </summary>
        public UserNavCommand.eUserCommand NavCmd = UserNavCommand.eUserCommand.Stay;

        /// <summary>
        /// Notify to Binded control
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name and counts the change, but both happen only
        /// while at least one handler is attached, so edits made before a view subscribes are
        /// neither announced nor counted. Example: with a listener, setting UserName from "a" to
        /// "b" takes ChangeCount from 0 to 1, which also sets ChangeFlag true.
        /// </summary>
        private void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
                // ChangeFlag is not counted, so turning the flag on does not add a second change
                // on top of the one that triggered it.
                if (info != "ChangeFlag")
                    ChangeCount += 1;
            }
        }
        #endregion

        /// <summary>
        /// Function which will reset the member variable
        /// </summary>
        public void Reset()
        {
            // Every assignment goes through the public setters, so each real change notifies and,
            // with a listener, increments ChangeCount. The final ChangeCount = 0 must stay last to
            // discard those increments and clear ChangeFlag.
            PanelBlackQuotaSetting = "off";
            BWCurrent = string.Empty;
            BWQuota = string.Empty;
            CardId = string.Empty;
            PinCode = string.Empty;
            PanelColorQuotaSetting = "off";
            ColorCurrent = string.Empty;
            ColorQuota = string.Empty;
            Domain = string.Empty;
            LdapServerName = string.Empty;
            Homedirectory = string.Empty;
            EmailAddress = string.Empty;
            PanelKeyboardDisplay = "on";
            FormLevelError = string.Empty;
            Department = string.Empty;
            PanelKeyboardEntry = "Qwerty";
            // Uses the culture's Name, "en-US", the same form the language list stores as Value.
            PanelLanguage = new CultureInfo("en-US").Name;
            PanelJobQuotaSetting = "off";
            PrintCurrent = string.Empty;
            PrintQuota = string.Empty;
            JobCurrent = string.Empty;
            JobQuota = string.Empty;
            Pwd = string.Empty;
            // Roles is cleared only when it exists, and a null list stays null; Groups and
            // SelectedUsers are not touched.
            if (Roles != null)
                Roles.Clear();
            UserName = string.Empty;
            RoleCounter = 0;
            GroupCounter = 0;
            AuthenticationTypeEntry = "LOCAL";
            ChangeCount = 0;
        }

        public static Dictionary<string, string> QuotaSettingTypes { get; set; }

        /// <summary>
        /// Uses the same lookup as GetSoftKeyBoardEntries but puts OFF first and ON second. Name
        /// takes the dictionary text, and Value is the lower-case "off" or "on", the form that
        /// Reset assigns to the three quota setting properties.
        /// </summary>
        private static List<ComboxEntry> GetNewQuotaEntries()
        {
            var newEntries = new List<ComboxEntry>();
            if (QuotaSettingTypes != null)
            {
                string abc = "";
                //configName, configValue
                if (QuotaSettingTypes.TryGetValue("OFF", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = "off";
                    newEntries.Add((cbx));
                }
                if (QuotaSettingTypes.TryGetValue("ON", out abc))
                {
                    ComboxEntry cbx = new ComboxEntry();
                    cbx.Name = abc;
                    cbx.Value = "on";
                    newEntries.Add((cbx));
                }
            }
            return newEntries;
        }

        public CollectionView PanelColorQuotaSettings
        {
            get { return _panelColorQuotaSettings; }
        }
        /// <summary>
        /// Each of the three quota views gets its own list from a separate call, so their
        /// current-item positions are independent of one another.
        /// </summary>
        private readonly CollectionView _panelColorQuotaSettings = new CollectionView(new List<ComboxEntry>(GetNewQuotaEntries()));

        public CollectionView PanelBlackQuotaSettings
        {
            get { return _panelBlackQuotaSettings; }
        }
        private readonly CollectionView _panelBlackQuotaSettings = new CollectionView(new List<ComboxEntry>(GetNewQuotaEntries()));

        public CollectionView PanelJobQuotaSettings
        {
            get { return _panelJobQuotaSettings; }
        }
        private readonly CollectionView _panelJobQuotaSettings = new CollectionView(new List<ComboxEntry>(GetNewQuotaEntries()));

        public string PanelColorQuotaSetting
        {
            get { return _panelColorQuotaSetting; }
            set
            {
                if (value != _panelColorQuotaSetting)
                {
                    _panelColorQuotaSetting = value;
                    OnPropertyChanged("PanelColorQuotaSetting");
                }
            }
        }
        /// <summary>
        /// Starts empty, unlike the black and job settings, which start as "off"; Reset sets all
        /// three to "off".
        /// </summary>
        private string _panelColorQuotaSetting = String.Empty;

        public string PanelBlackQuotaSetting
        {
            get { return _panelBlackQuotaSetting; }
            set
            {
                if (value != _panelBlackQuotaSetting)
                {
                    _panelBlackQuotaSetting = value;
                    OnPropertyChanged("PanelBlackQuotaSetting");
                }
            }
        }
        private string _panelBlackQuotaSetting = "off";

        public string PanelJobQuotaSetting
        {
            get { return _panelJobQuotaSetting; }
            set
            {
                if (value != _panelJobQuotaSetting)
                {
                    _panelJobQuotaSetting = value;
                    OnPropertyChanged("PanelJobQuotaSetting");
                }
            }
        }
        private string _panelJobQuotaSetting = "off";
    }
    /// <summary>
    /// Name and Value pair used by every option list in this class; the string property that goes
    /// with each list holds Value texts such as "on" or "en-US". It has no change notification, so
    /// editing an entry after it is listed does not refresh a bound control.
    /// </summary>
    public class ComboxEntry
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
