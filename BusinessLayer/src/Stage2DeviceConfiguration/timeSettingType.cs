/*
 * Holds the device's clock settings for XmlSerializer: a time-zone string, a nested
 * dayLightSavingType and a date format value. Each setter stores its value and then raises
 * PropertyChanged with the property's name. Elements come out in the sequence TimeZone,
 * DayLightSaving, DateFormat.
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
    public partial class timeSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The time zone is free text; nothing here checks that it names a valid zone, and a null
        /// string is left out of the output.
        /// </summary>
        private string timeZoneField;
        
        /// <summary>
        /// Holds the daylight-saving object by reference; changes made inside it raise that
        /// object's own PropertyChanged, not this one.
        /// </summary>
        private dayLightSavingType dayLightSavingField;
        
        private dateFormatValueType dateFormatField;

        [XmlElement(Order = 0)]
        public string TimeZone {
            get {
                return this.timeZoneField;
            }
            set {
                this.timeZoneField = value;
                this.RaisePropertyChanged("TimeZone");
            }
        }
        /// <summary>
        /// A null DayLightSaving writes no element, so the daylight-saving block is optional in the
        /// output.
        /// </summary>
        [XmlElement(Order = 1)]
        public dayLightSavingType DayLightSaving {
            get {
                return this.dayLightSavingField;
            }
            set {
                this.dayLightSavingField = value;
                this.RaisePropertyChanged("DayLightSaving");
            }
        }
        /// <summary>
        /// DateFormat has no Specified companion, so XmlSerializer has no flag here for leaving it
        /// out.
        /// </summary>
        [XmlElement(Order = 2)]
        public dateFormatValueType DateFormat {
            get {
                return this.dateFormatField;
            }
            set {
                this.dateFormatField = value;
                this.RaisePropertyChanged("DateFormat");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event into a local before testing it means a handler removed on another
            // thread cannot leave a null delegate to call.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
