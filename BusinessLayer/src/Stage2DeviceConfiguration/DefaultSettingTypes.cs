namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class scanDefaultSettingType : abstractDefaultSettingType {
        
        private commonScanType commonScanField;
        
        private int aCSAdjustmentField;
        
        private bool aCSAdjustmentFieldSpecified;
        
        private string imageQualityForBlackField;
        
        private int bWAdjustmentField;
        
        private bool bWAdjustmentFieldSpecified;
        
        private scanInitialValueType colorModeInitialValueField;
        
        private grayScaleModeScanInitialValueType grayScaleModeInitialValueField;
        
        private scanInitialValueType blackModeInitialValueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public commonScanType CommonScan {
            get {
                return this.commonScanField;
            }
            set {
                this.commonScanField = value;
                this.RaisePropertyChanged("CommonScan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ACSAdjustment {
            get {
                return this.aCSAdjustmentField;
            }
            set {
                this.aCSAdjustmentField = value;
                this.RaisePropertyChanged("ACSAdjustment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACSAdjustmentSpecified {
            get {
                return this.aCSAdjustmentFieldSpecified;
            }
            set {
                this.aCSAdjustmentFieldSpecified = value;
                this.RaisePropertyChanged("ACSAdjustmentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ImageQualityForBlack {
            get {
                return this.imageQualityForBlackField;
            }
            set {
                this.imageQualityForBlackField = value;
                this.RaisePropertyChanged("ImageQualityForBlack");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int BWAdjustment {
            get {
                return this.bWAdjustmentField;
            }
            set {
                this.bWAdjustmentField = value;
                this.RaisePropertyChanged("BWAdjustment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BWAdjustmentSpecified {
            get {
                return this.bWAdjustmentFieldSpecified;
            }
            set {
                this.bWAdjustmentFieldSpecified = value;
                this.RaisePropertyChanged("BWAdjustmentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public scanInitialValueType ColorModeInitialValue {
            get {
                return this.colorModeInitialValueField;
            }
            set {
                this.colorModeInitialValueField = value;
                this.RaisePropertyChanged("ColorModeInitialValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public grayScaleModeScanInitialValueType GrayScaleModeInitialValue {
            get {
                return this.grayScaleModeInitialValueField;
            }
            set {
                this.grayScaleModeInitialValueField = value;
                this.RaisePropertyChanged("GrayScaleModeInitialValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public scanInitialValueType BlackModeInitialValue {
            get {
                return this.blackModeInitialValueField;
            }
            set {
                this.blackModeInitialValueField = value;
                this.RaisePropertyChanged("BlackModeInitialValue");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/Common")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class commonScanType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string colorModeField;
        
        private string compressField;
        
        private string duplexModeField;
        
        private int rotationField;
        
        private bool rotationFieldSpecified;
        
        private omitBlankPageType omitBlankPageField;
        
        private previewType previewField;
        
        private entityType[] extensionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
                this.RaisePropertyChanged("ColorMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Compress {
            get {
                return this.compressField;
            }
            set {
                this.compressField = value;
                this.RaisePropertyChanged("Compress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DuplexMode {
            get {
                return this.duplexModeField;
            }
            set {
                this.duplexModeField = value;
                this.RaisePropertyChanged("DuplexMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
                this.RaisePropertyChanged("Rotation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RotationSpecified {
            get {
                return this.rotationFieldSpecified;
            }
            set {
                this.rotationFieldSpecified = value;
                this.RaisePropertyChanged("RotationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public omitBlankPageType OmitBlankPage {
            get {
                return this.omitBlankPageField;
            }
            set {
                this.omitBlankPageField = value;
                this.RaisePropertyChanged("OmitBlankPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public previewType Preview {
            get {
                return this.previewField;
            }
            set {
                this.previewField = value;
                this.RaisePropertyChanged("Preview");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", IsNullable=false)]
        public entityType[] Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/Common")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class omitBlankPageType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableField;
        
        private int detectBlankLevelField;
        
        private bool detectBlankLevelFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int DetectBlankLevel {
            get {
                return this.detectBlankLevelField;
            }
            set {
                this.detectBlankLevelField = value;
                this.RaisePropertyChanged("DetectBlankLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DetectBlankLevelSpecified {
            get {
                return this.detectBlankLevelFieldSpecified;
            }
            set {
                this.detectBlankLevelFieldSpecified = value;
                this.RaisePropertyChanged("DetectBlankLevelSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/Common")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class previewType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableField;
        
        private string initialPreviewTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InitialPreviewType {
            get {
                return this.initialPreviewTypeField;
            }
            set {
                this.initialPreviewTypeField = value;
                this.RaisePropertyChanged("InitialPreviewType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class copyDefaultSettingType : abstractDefaultSettingType {
        
        private int aCSAdjustmentField;
        
        private bool aCSAdjustmentFieldSpecified;
        
        private omitBlankPageType omitBlankPageField;
        
        private string colorModeField;
        
        private bool imageDirectionField;
        
        private bool imageDirectionFieldSpecified;
        
        private originalModeCopyDefaultSettingType originalModeField;
        
        private exposureCopyDefaultSettingType exposureField;
        
        private string byPassFeedField;
        
        private pageArrangementType pageArrangementField;
        
        private customPaperMemoryType[] customPaperField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ACSAdjustment {
            get {
                return this.aCSAdjustmentField;
            }
            set {
                this.aCSAdjustmentField = value;
                this.RaisePropertyChanged("ACSAdjustment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ACSAdjustmentSpecified {
            get {
                return this.aCSAdjustmentFieldSpecified;
            }
            set {
                this.aCSAdjustmentFieldSpecified = value;
                this.RaisePropertyChanged("ACSAdjustmentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public omitBlankPageType OmitBlankPage {
            get {
                return this.omitBlankPageField;
            }
            set {
                this.omitBlankPageField = value;
                this.RaisePropertyChanged("OmitBlankPage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ColorMode {
            get {
                return this.colorModeField;
            }
            set {
                this.colorModeField = value;
                this.RaisePropertyChanged("ColorMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ImageDirection {
            get {
                return this.imageDirectionField;
            }
            set {
                this.imageDirectionField = value;
                this.RaisePropertyChanged("ImageDirection");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ImageDirectionSpecified {
            get {
                return this.imageDirectionFieldSpecified;
            }
            set {
                this.imageDirectionFieldSpecified = value;
                this.RaisePropertyChanged("ImageDirectionSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public originalModeCopyDefaultSettingType OriginalMode {
            get {
                return this.originalModeField;
            }
            set {
                this.originalModeField = value;
                this.RaisePropertyChanged("OriginalMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public exposureCopyDefaultSettingType Exposure {
            get {
                return this.exposureField;
            }
            set {
                this.exposureField = value;
                this.RaisePropertyChanged("Exposure");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ByPassFeed {
            get {
                return this.byPassFeedField;
            }
            set {
                this.byPassFeedField = value;
                this.RaisePropertyChanged("ByPassFeed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public pageArrangementType PageArrangement {
            get {
                return this.pageArrangementField;
            }
            set {
                this.pageArrangementField = value;
                this.RaisePropertyChanged("PageArrangement");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Memory", IsNullable=false)]
        public customPaperMemoryType[] CustomPaper {
            get {
                return this.customPaperField;
            }
            set {
                this.customPaperField = value;
                this.RaisePropertyChanged("CustomPaper");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class printDefaultSettingType : abstractDefaultSettingType {
        
        private eFilingPrintDefaultSettingType efilingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public eFilingPrintDefaultSettingType Efiling {
            get {
                return this.efilingField;
            }
            set {
                this.efilingField = value;
                this.RaisePropertyChanged("Efiling");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class faxDefaultSettingType : abstractDefaultSettingType {
        
        private commonFaxType commonFaxField;
        
        private bool tTIField;
        
        private bool tTIFieldSpecified;
        
        private bool rTIField;
        
        private bool rTIFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public commonFaxType CommonFax {
            get {
                return this.commonFaxField;
            }
            set {
                this.commonFaxField = value;
                this.RaisePropertyChanged("CommonFax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool TTI {
            get {
                return this.tTIField;
            }
            set {
                this.tTIField = value;
                this.RaisePropertyChanged("TTI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TTISpecified {
            get {
                return this.tTIFieldSpecified;
            }
            set {
                this.tTIFieldSpecified = value;
                this.RaisePropertyChanged("TTISpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RTI {
            get {
                return this.rTIField;
            }
            set {
                this.rTIField = value;
                this.RaisePropertyChanged("RTI");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTISpecified {
            get {
                return this.rTIFieldSpecified;
            }
            set {
                this.rTIFieldSpecified = value;
                this.RaisePropertyChanged("RTISpecified");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/Common")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class commonFaxType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string resolutionField;
        
        private string originalModeField;
        
        private exposureType exposureField;
        
        private string tXTypeField;
        
        private bool eCMField;
        
        private bool eCMFieldSpecified;
        
        private entityType[] extensionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
                this.RaisePropertyChanged("Resolution");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OriginalMode {
            get {
                return this.originalModeField;
            }
            set {
                this.originalModeField = value;
                this.RaisePropertyChanged("OriginalMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public exposureType Exposure {
            get {
                return this.exposureField;
            }
            set {
                this.exposureField = value;
                this.RaisePropertyChanged("Exposure");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TXType {
            get {
                return this.tXTypeField;
            }
            set {
                this.tXTypeField = value;
                this.RaisePropertyChanged("TXType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ECM {
            get {
                return this.eCMField;
            }
            set {
                this.eCMField = value;
                this.RaisePropertyChanged("ECM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ECMSpecified {
            get {
                return this.eCMFieldSpecified;
            }
            set {
                this.eCMFieldSpecified = value;
                this.RaisePropertyChanged("ECMSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", IsNullable=false)]
        public entityType[] Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class operationDefaultSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private jobDefaultSettingType jobField;
        
        private connectorDefaultSettingType connectorField;
        
        private applicationDefaultSettingType applicationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public jobDefaultSettingType Job {
            get {
                return this.jobField;
            }
            set {
                this.jobField = value;
                this.RaisePropertyChanged("Job");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public connectorDefaultSettingType Connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
                this.RaisePropertyChanged("Connector");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public applicationDefaultSettingType Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
                this.RaisePropertyChanged("Application");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/Common")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class nameValueType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.devicemaker.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class rateSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private nameValueType[] entityInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EntityInfo", Order=1)]
        public nameValueType[] EntityInfo {
            get {
                return this.entityInfoField;
            }
            set {
                this.entityInfoField = value;
                this.RaisePropertyChanged("EntityInfo");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
