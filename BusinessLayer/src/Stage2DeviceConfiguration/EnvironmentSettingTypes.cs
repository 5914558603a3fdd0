using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [Serializable]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class connectorEnvironmentSettingType : abstractEnvironmentSettingType {
        private iFaxEnvironmentSettingType iFaxField;
        
        private eMailEnvironmentSettingType eMailField;
        
        private saveAsFileEnvironmentSettingType saveAsFileField;
        
        private eFilingEnvironmentSettingType eFilingField;

        [XmlElementAttribute(Order=0)]
        public iFaxEnvironmentSettingType IFax {
            get {
                return this.iFaxField;
            }
            set {
                this.iFaxField = value;
                this.RaisePropertyChanged("IFax");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public eMailEnvironmentSettingType EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
                this.RaisePropertyChanged("EMail");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public saveAsFileEnvironmentSettingType SaveAsFile {
            get {
                return this.saveAsFileField;
            }
            set {
                this.saveAsFileField = value;
                this.RaisePropertyChanged("SaveAsFile");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public eFilingEnvironmentSettingType EFiling {
            get {
                return this.eFilingField;
            }
            set {
                this.eFilingField = value;
                this.RaisePropertyChanged("EFiling");
            }
        }
    }
    
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class iFaxEnvironmentSettingType : abstractEnvironmentSettingType {
        private commonEmailEnvironmentSettingType commonEmailSettingField;
        
        private bool bodyStringTransmissionField;

        [XmlElementAttribute(Order=0)]
        public commonEmailEnvironmentSettingType CommonEmailSetting {
            get {
                return this.commonEmailSettingField;
            }
            set {
                this.commonEmailSettingField = value;
                this.RaisePropertyChanged("CommonEmailSetting");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public bool BodyStringTransmission {
            get {
                return this.bodyStringTransmissionField;
            }
            set {
                this.bodyStringTransmissionField = value;
                this.RaisePropertyChanged("BodyStringTransmission");
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class commonEmailEnvironmentSettingType : INotifyPropertyChanged {
        private string fromAddrField;
        
        private string fromNameField;
        
        private string bodyField;
        
        private string fragmentSizeKBField;
        
        private int numberOfRetryField;
        
        private int retryIntervalField;
        
        private string messageHeaderField;
        
        private entityType[] extensionField;

        [XmlElementAttribute(Order=0)]
        public string FromAddr {
            get {
                return this.fromAddrField;
            }
            set {
                this.fromAddrField = value;
                this.RaisePropertyChanged("FromAddr");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string FromName {
            get {
                return this.fromNameField;
            }
            set {
                this.fromNameField = value;
                this.RaisePropertyChanged("FromName");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("Body");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string FragmentSizeKB {
            get {
                return this.fragmentSizeKBField;
            }
            set {
                this.fragmentSizeKBField = value;
                this.RaisePropertyChanged("FragmentSizeKB");
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public int NumberOfRetry {
            get {
                return this.numberOfRetryField;
            }
            set {
                this.numberOfRetryField = value;
                this.RaisePropertyChanged("NumberOfRetry");
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public int RetryInterval {
            get {
                return this.retryIntervalField;
            }
            set {
                this.retryIntervalField = value;
                this.RaisePropertyChanged("RetryInterval");
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public string MessageHeader {
            get {
                return this.messageHeaderField;
            }
            set {
                this.messageHeaderField = value;
                this.RaisePropertyChanged("MessageHeader");
            }
        }
        
        [XmlArrayItemAttribute("Entity", IsNullable=false, Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        [XmlArrayAttribute(Order=7)]
        public entityType[] Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class eMailEnvironmentSettingType : abstractEnvironmentSettingType {
        private commonEmailEnvironmentSettingType commonEmailSettingField;
        
        private bool enableField;
        
        private fileFormatType fileFormatField;
        
        private string addressSpecifyingMethodField;
        
        private bool bccAddressDisplayField;
        
        private bool bccAddressDisplayFieldSpecified;
        
        private formatType formatField;

        [XmlElementAttribute(Order=0)]
        public commonEmailEnvironmentSettingType CommonEmailSetting {
            get {
                return this.commonEmailSettingField;
            }
            set {
                this.commonEmailSettingField = value;
                this.RaisePropertyChanged("CommonEmailSetting");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public fileFormatType FileFormat {
            get {
                return this.fileFormatField;
            }
            set {
                this.fileFormatField = value;
                this.RaisePropertyChanged("FileFormat");
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string AddressSpecifyingMethod {
            get {
                return this.addressSpecifyingMethodField;
            }
            set {
                this.addressSpecifyingMethodField = value;
                this.RaisePropertyChanged("AddressSpecifyingMethod");
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public bool BccAddressDisplay {
            get {
                return this.bccAddressDisplayField;
            }
            set {
                this.bccAddressDisplayField = value;
                this.RaisePropertyChanged("BccAddressDisplay");
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool BccAddressDisplaySpecified {
            get {
                return this.bccAddressDisplayFieldSpecified;
            }
            set {
                this.bccAddressDisplayFieldSpecified = value;
                this.RaisePropertyChanged("BccAddressDisplaySpecified");
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public formatType Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("Format");
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class fileFormatType : INotifyPropertyChanged {
        private string blackField;
        
        private string colorField;

        [XmlElementAttribute(Order=0)]
        public string Black {
            get {
                return this.blackField;
            }
            set {
                this.blackField = value;
                this.RaisePropertyChanged("Black");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
                this.RaisePropertyChanged("Color");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class formatType : INotifyPropertyChanged {
        private fileNameFormatType fileNameFormatField;
        
        private string fileCompositionField;

        [XmlElementAttribute(Order=0)]
        public fileNameFormatType FileNameFormat {
            get {
                return this.fileNameFormatField;
            }
            set {
                this.fileNameFormatField = value;
                this.RaisePropertyChanged("FileNameFormat");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string FileComposition {
            get {
                return this.fileCompositionField;
            }
            set {
                this.fileCompositionField = value;
                this.RaisePropertyChanged("FileComposition");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class saveAsFileEnvironmentSettingType : abstractEnvironmentSettingType {
        private bool saveToUSBField;

        private localStoragePathType localStoragePathField;

        private storageMaintenanceType storageMaintenanceField;

        private saveAsFileDestinationType destinationField;

        private remoteStoreParameterType remote1Field;

        private remoteStoreParameterType remote2Field;

        private remoteStoreParameterType nWFaxFolderField;

        private string folderNameSettingField;

        private string singlePageDataSavingDirectoryField;

        private string userNameAndPasswordField;

        private formatType formatField;

        [XmlElementAttribute(Order = 0)]
        public bool SaveToUSB {
            get {
                return this.saveToUSBField;
            }
            set {
                this.saveToUSBField = value;
                this.RaisePropertyChanged("SaveToUSB");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public localStoragePathType LocalStoragePath {
            get {
                return this.localStoragePathField;
            }
            set {
                this.localStoragePathField = value;
                this.RaisePropertyChanged("LocalStoragePath");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public storageMaintenanceType StorageMaintenance {
            get {
                return this.storageMaintenanceField;
            }
            set {
                this.storageMaintenanceField = value;
                this.RaisePropertyChanged("StorageMaintenance");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public saveAsFileDestinationType Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
                this.RaisePropertyChanged("Destination");
            }
        }

        [XmlElementAttribute(Order = 4)]
        public remoteStoreParameterType Remote1 {
            get {
                return this.remote1Field;
            }
            set {
                this.remote1Field = value;
                this.RaisePropertyChanged("Remote1");
            }
        }

        [XmlElementAttribute(Order = 5)]
        public remoteStoreParameterType Remote2 {
            get {
                return this.remote2Field;
            }
            set {
                this.remote2Field = value;
                this.RaisePropertyChanged("Remote2");
            }
        }

        [XmlElementAttribute(Order = 6)]
        public remoteStoreParameterType NWFaxFolder {
            get {
                return this.nWFaxFolderField;
            }
            set {
                this.nWFaxFolderField = value;
                this.RaisePropertyChanged("NWFaxFolder");
            }
        }

        [XmlElementAttribute(Order = 7)]
        public string FolderNameSetting {
            get {
                return this.folderNameSettingField;
            }
            set {
                this.folderNameSettingField = value;
                this.RaisePropertyChanged("FolderNameSetting");
            }
        }

        [XmlElementAttribute(Order = 8)]
        public string SinglePageDataSavingDirectory {
            get {
                return this.singlePageDataSavingDirectoryField;
            }
            set {
                this.singlePageDataSavingDirectoryField = value;
                this.RaisePropertyChanged("SinglePageDataSavingDirectory");
            }
        }

        [XmlElementAttribute(Order = 9)]
        public string UserNameAndPassword {
            get {
                return this.userNameAndPasswordField;
            }
            set {
                this.userNameAndPasswordField = value;
                this.RaisePropertyChanged("UserNameAndPassword");
            }
        }

        [XmlElementAttribute(Order = 10)]
        public formatType Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("Format");
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class localStoragePathType : INotifyPropertyChanged {
        private string storagePathField;

        private bool subFolderField;

        [XmlElementAttribute(Order = 0)]
        public string StoragePath {
            get {
                return this.storagePathField;
            }
            set {
                this.storagePathField = value;
                this.RaisePropertyChanged("StoragePath");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public bool SubFolder {
            get {
                return this.subFolderField;
            }
            set {
                this.subFolderField = value;
                this.RaisePropertyChanged("SubFolder");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class storageMaintenanceType : INotifyPropertyChanged {
        private bool enableMaintenanceField;

        private int maintenanceDaysField;

        private bool maintenanceDaysFieldSpecified;

        private int searchingIntervalField;

        private bool searchingIntervalFieldSpecified;

        private string maxSizeField;

        [XmlElementAttribute(Order = 0)]
        public bool EnableMaintenance {
            get {
                return this.enableMaintenanceField;
            }
            set {
                this.enableMaintenanceField = value;
                this.RaisePropertyChanged("EnableMaintenance");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public int MaintenanceDays {
            get {
                return this.maintenanceDaysField;
            }
            set {
                this.maintenanceDaysField = value;
                this.RaisePropertyChanged("MaintenanceDays");
            }
        }

        [XmlIgnoreAttribute()]
        public bool MaintenanceDaysSpecified {
            get {
                return this.maintenanceDaysFieldSpecified;
            }
            set {
                this.maintenanceDaysFieldSpecified = value;
                this.RaisePropertyChanged("MaintenanceDaysSpecified");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public int SearchingInterval {
            get {
                return this.searchingIntervalField;
            }
            set {
                this.searchingIntervalField = value;
                this.RaisePropertyChanged("SearchingInterval");
            }
        }

        [XmlIgnoreAttribute()]
        public bool SearchingIntervalSpecified {
            get {
                return this.searchingIntervalFieldSpecified;
            }
            set {
                this.searchingIntervalFieldSpecified = value;
                this.RaisePropertyChanged("SearchingIntervalSpecified");
            }
        }

        [XmlElementAttribute(Order = 3)]
        public string MaxSize {
            get {
                return this.maxSizeField;
            }
            set {
                this.maxSizeField = value;
                this.RaisePropertyChanged("MaxSize");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class saveAsFileDestinationType : INotifyPropertyChanged {
        private bool networkDestinationField;

        private string defaultFilePathField;

        [XmlElementAttribute(Order = 0)]
        public bool NetworkDestination {
            get {
                return this.networkDestinationField;
            }
            set {
                this.networkDestinationField = value;
                this.RaisePropertyChanged("NetworkDestination");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public string DefaultFilePath {
            get {
                return this.defaultFilePathField;
            }
            set {
                this.defaultFilePathField = value;
                this.RaisePropertyChanged("DefaultFilePath");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    public class eFilingEnvironmentSettingType : abstractEnvironmentSettingType {
        private bool enableField;

        private int daysBeforeExpirationDateField;

        private bool daysBeforeExpirationDateFieldSpecified;

        private storageMaintenanceType storageMaintenanceField;

        [XmlElementAttribute(Order = 0)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public int DaysBeforeExpirationDate {
            get {
                return this.daysBeforeExpirationDateField;
            }
            set {
                this.daysBeforeExpirationDateField = value;
                this.RaisePropertyChanged("DaysBeforeExpirationDate");
            }
        }

        [XmlIgnoreAttribute()]
        public bool DaysBeforeExpirationDateSpecified {
            get {
                return this.daysBeforeExpirationDateFieldSpecified;
            }
            set {
                this.daysBeforeExpirationDateFieldSpecified = value;
                this.RaisePropertyChanged("DaysBeforeExpirationDateSpecified");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public storageMaintenanceType StorageMaintenance {
            get {
                return this.storageMaintenanceField;
            }
            set {
                this.storageMaintenanceField = value;
                this.RaisePropertyChanged("StorageMaintenance");
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class faxEnvironmentSettingType : abstractEnvironmentSettingType {
        private terminalIdType terminalIdField;

        private faxInitialSettingType faxInitialSettingField;

        private reportSettingType reportField;

        [XmlElementAttribute(Order = 0)]
        public terminalIdType TerminalId {
            get {
                return this.terminalIdField;
            }
            set {
                this.terminalIdField = value;
                this.RaisePropertyChanged("TerminalId");
            }
        }

        [XmlElementAttribute(Order = 1)]
        public faxInitialSettingType FaxInitialSetting {
            get {
                return this.faxInitialSettingField;
            }
            set {
                this.faxInitialSettingField = value;
                this.RaisePropertyChanged("FaxInitialSetting");
            }
        }

        [XmlElementAttribute(Order = 2)]
        public reportSettingType Report {
            get {
                return this.reportField;
            }
            set {
                this.reportField = value;
                this.RaisePropertyChanged("Report");
            }
        }
    }
}
