/*
 * Holds energy-save settings for XmlSerializer: two integer timings, an optional super-sleep
 * switch and a weekly on/off timer. Every setter stores its value and then raises PropertyChanged
 * with the property's name. Elements are written in Order sequence AutoPowerSave, SleepMode,
 * EnableSuperSleep, WeeklyTimer, and EnableSuperSleep is left out unless EnableSuperSleepSpecified
 * is true.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class energySaveSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The two int fields take any Int32 value; nothing here checks a range or keeps one value
        /// relative to the other, and both are always written, as 0 if never set.
        /// </summary>
        private int autoPowerSaveField;
        
        private int sleepModeField;
        
        private bool enableSuperSleepField;
        
        /// <summary>
        /// Under the Specified convention, EnableSuperSleep is written only when this is true; it
        /// becomes true when the element is present in input XML.
        /// </summary>
        private bool enableSuperSleepFieldSpecified;
        
        private weeklyTimerType weeklyTimerField;

        /// <summary>
        /// Once Order is given on one serialized member, XmlSerializer requires it on every element
        /// member of the class, so a new property must also get an Order or serialization fails
        /// with an InvalidOperationException.
        /// </summary>
        [XmlElement(Order = 0)]
        public int AutoPowerSave {
            get {
                return this.autoPowerSaveField;
            }
            set {
                this.autoPowerSaveField = value;
                this.RaisePropertyChanged("AutoPowerSave");
            }
        }
        [XmlElement(Order = 1)]
        public int SleepMode {
            get {
                return this.sleepModeField;
            }
            set {
                this.sleepModeField = value;
                this.RaisePropertyChanged("SleepMode");
            }
        }
        [XmlElement(Order = 2)]
        public bool EnableSuperSleep {
            get {
                return this.enableSuperSleepField;
            }
            set {
                this.enableSuperSleepField = value;
                this.RaisePropertyChanged("EnableSuperSleep");
            }
        }
        /// <summary>
        /// Setting EnableSuperSleep leaves this flag unchanged; for example, assigning
        /// EnableSuperSleep = true on a new instance still writes no element until this is set to
        /// true as well.
        /// </summary>
        [XmlIgnore()]
        public bool EnableSuperSleepSpecified {
            get {
                return this.enableSuperSleepFieldSpecified;
            }
            set {
                this.enableSuperSleepFieldSpecified = value;
                this.RaisePropertyChanged("EnableSuperSleepSpecified");
            }
        }
        /// <summary>
        /// The setter keeps the caller's reference and does not subscribe to the timer's own
        /// PropertyChanged, so edits made later inside the timer raise no event here; a null timer
        /// is left out of the XML.
        /// </summary>
        [XmlElement(Order = 3)]
        public weeklyTimerType WeeklyTimer {
            get {
                return this.weeklyTimerField;
            }
            set {
                this.weeklyTimerField = value;
                this.RaisePropertyChanged("WeeklyTimer");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Taking a local copy of the handler before testing it keeps the null test and the
            // call on the same delegate, even if subscribers change in between.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
