/*
 * Declares two XmlSerializer types that form a configuration tree: environmentSettingType groups
 * seven areas, and its Device branch, deviceEnvironmentSettingType, groups ten device-level
 * settings. Each setter stores the reference it is given and then raises PropertyChanged with the
 * property's name. The tree is built from separate objects, and a parent only raises events when
 * one of its own properties is reassigned. Order attributes fix the child element sequence in both
 * types.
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
    public partial class deviceEnvironmentSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Every child setting is held by reference; a null child is left out of the output, so a
        /// partly filled tree is still written.
        /// </summary>
        private energySaveSettingType energySaveField;
        
        private timeSettingType timeField;
        
        private logManagementSettingType logField;
        
        private panelManagementSettingType panelField;
        
        private localeSettingType localeField;
        
        private notificationSettingListType notificationField;
        
        private maintenanceSettingType maintenanceField;
        
        /// <summary>
        /// The only collection member: an array written through the XmlArray and XmlArrayItem
        /// attributes on ResourceLimit, not as repeated direct elements.
        /// </summary>
        private resourceType[] resourceLimitField;
        
        private iCCProfileType iCCProfileField;
        
        private quotaManagementSettingType quotaField;

        /// <summary>
        /// EnergySave leads at Order 0; in the whole device sequence EnergySave, Time, Log, Panel,
        /// Locale, Notification, Maintenance, ResourceLimit, ICCProfile, Quota, a new member needs
        /// its own unused Order so the output sequence stays fixed.
        /// </summary>
        [XmlElement(Order = 0)]
        public energySaveSettingType EnergySave {
            get {
                return this.energySaveField;
            }
            set {
                // Only the reference changes here; the setter does not subscribe to the child's
                // PropertyChanged, so changes made inside the energy-save object do not raise this
                // object's event.
                this.energySaveField = value;
                this.RaisePropertyChanged("EnergySave");
            }
        }
        [XmlElement(Order = 1)]
        public timeSettingType Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
                this.RaisePropertyChanged("Time");
            }
        }
        [XmlElement(Order = 2)]
        public logManagementSettingType Log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
                this.RaisePropertyChanged("Log");
            }
        }
        [XmlElement(Order = 3)]
        public panelManagementSettingType Panel {
            get {
                return this.panelField;
            }
            set {
                this.panelField = value;
                this.RaisePropertyChanged("Panel");
            }
        }
        [XmlElement(Order = 4)]
        public localeSettingType Locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
                this.RaisePropertyChanged("Locale");
            }
        }
        [XmlElement(Order = 5)]
        public notificationSettingListType Notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
                this.RaisePropertyChanged("Notification");
            }
        }
        [XmlElement(Order = 6)]
        public maintenanceSettingType Maintenance {
            get {
                return this.maintenanceField;
            }
            set {
                this.maintenanceField = value;
                this.RaisePropertyChanged("Maintenance");
            }
        }
        /// <summary>
        /// The array is written as one ResourceLimit wrapper holding a Resource element per entry,
        /// and those items use the common namespace rather than the device-configuration one;
        /// IsNullable=false means null entries are written with no xsi:nil element.
        /// </summary>
        [XmlArrayItem("Resource", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IsNullable=false)]
        [XmlArray(Order = 7)]
        public resourceType[] ResourceLimit {
            // The getter hands out the stored array itself, so changing one of its entries in
            // place raises no PropertyChanged; only assigning a new array does.
            get {
                return this.resourceLimitField;
            }
            set {
                this.resourceLimitField = value;
                this.RaisePropertyChanged("ResourceLimit");
            }
        }
        [XmlElement(Order = 8)]
        public iCCProfileType ICCProfile {
            get {
                return this.iCCProfileField;
            }
            set {
                this.iCCProfileField = value;
                this.RaisePropertyChanged("ICCProfile");
            }
        }
        /// <summary>
        /// Quota is last in the sequence at Order 9, after ICCProfile.
        /// </summary>
        [XmlElement(Order = 9)]
        public quotaManagementSettingType Quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
                this.RaisePropertyChanged("Quota");
            }
        }
        
        #region INotifyPropertyChanged Members
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
        
        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Reading PropertyChanged once into a local avoids a NullReferenceException if the
            // last handler is removed between the test and the call.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class environmentSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Top-level fields hold one branch object each; Device points to the
        /// deviceEnvironmentSettingType declared above, and the other six branch types are declared
        /// elsewhere in the namespace.
        /// </summary>
        private deviceEnvironmentSettingType deviceField;
        
        private documentEnvironmentSettingType documentField;
        
        private jobEnvironmentSettingType jobField;
        
        private connectorEnvironmentSettingType connectorField;
        
        private applicationEnvironmentSettingType applicationField;
        
        private workflowEnvironmentSettingType workflowField;
        
        private userEnvironmentSettingType userField;

        /// <summary>
        /// Elements are written in the order Device, Document, Job, Connector, Application,
        /// Workflow, User, following Order 0 to 6.
        /// </summary>
        [XmlElement(Order = 0)]
        public deviceEnvironmentSettingType Device {
            get {
                return this.deviceField;
            }
            set {
                // Replacing the Device branch raises only "Device" on this object; listeners that
                // need to track settings inside the branch must subscribe to the branch itself.
                this.deviceField = value;
                this.RaisePropertyChanged("Device");
            }
        }
        [XmlElement(Order = 1)]
        public documentEnvironmentSettingType Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
                this.RaisePropertyChanged("Document");
            }
        }
        [XmlElement(Order = 2)]
        public jobEnvironmentSettingType Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
                this.RaisePropertyChanged("Job");
            }
        }
        [XmlElement(Order = 3)]
        public connectorEnvironmentSettingType Connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
                this.RaisePropertyChanged("Connector");
            }
        }
        [XmlElement(Order = 4)]
        public applicationEnvironmentSettingType Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
                this.RaisePropertyChanged("Application");
            }
        }
        [XmlElement(Order = 5)]
        public workflowEnvironmentSettingType Workflow {
            get {
                return this.workflowField;
            }
            set {
                this.workflowField = value;
                this.RaisePropertyChanged("Workflow");
            }
        }
        /// <summary>
        /// User is last at Order 6; a property added after it would take Order 7 to keep the
        /// current sequence.
        /// </summary>
        [XmlElement(Order = 6)]
        public userEnvironmentSettingType User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
                this.RaisePropertyChanged("User");
            }
        }
        
        #region INotifyPropertyChanged Members
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
        
        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Same local-copy pattern as the device type: the delegate is read once, tested and
            // then called, so a concurrent unsubscribe cannot null it between the two steps.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
