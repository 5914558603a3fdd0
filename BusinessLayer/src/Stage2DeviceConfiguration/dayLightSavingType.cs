/*
 * Holds the daylight-saving settings that XmlSerializer reads and writes: an on/off switch, an
 * optional offset, and start and end points held as dayLightSavingTimeType objects. Each setter
 * stores the value in its backing field and then calls RaisePropertyChanged with the property's
 * name, so any PropertyChanged subscriber hears about every assignment. The Order values fix the
 * element sequence as Enable, Offset, StartDate, EndDate. OffsetSpecified decides whether Offset
 * appears in the output at all.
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
    public partial class dayLightSavingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableField;
        
        private dayLightSavingOffsetValueType offsetField;
        
        /// <summary>
        /// Companion flag for offsetField under XmlSerializer's Specified convention: Offset is
        /// written only while this is true, and reading an Offset element sets it to true.
        /// </summary>
        private bool offsetFieldSpecified;
        
        private dayLightSavingTimeType startDateField;
        
        private dayLightSavingTimeType endDateField;

        /// <summary>
        /// Enable has no Specified companion, so it is always written; an instance that was never
        /// set writes false.
        /// </summary>
        [XmlElement(Order = 0)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
        [XmlElement(Order = 1)]
        public dayLightSavingOffsetValueType Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
                this.RaisePropertyChanged("Offset");
            }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Assigning Offset does not touch this
        /// flag, so a caller who sets only Offset gets no Offset element on write.
        /// </summary>
        [XmlIgnore()]
        public bool OffsetSpecified {
            get {
                return this.offsetFieldSpecified;
            }
            set {
                this.offsetFieldSpecified = value;
                this.RaisePropertyChanged("OffsetSpecified");
            }
        }
        [XmlElement(Order = 2)]
        public dayLightSavingTimeType StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        [XmlElement(Order = 3)]
        public dayLightSavingTimeType EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the event to a local before the null test means a handler removed on another
            // thread between the test and the call cannot cause a NullReferenceException; the
            // event fires on every set, even when the value is unchanged.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
