namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class hTTPServiceType : abstractNetworkServiceType {
        
        private int primaryPortNumberField;
        
        private int secondaryPortNumberField;
        
        private bool enableSSLField;
        
        private int sSLPortNumberField;
        
        public hTTPServiceType() {
            this.primaryPortNumberField = 80;
            this.secondaryPortNumberField = 8080;
            this.enableSSLField = false;
            this.sSLPortNumberField = 443;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PrimaryPortNumber {
            get {
                return this.primaryPortNumberField;
            }
            set {
                this.primaryPortNumberField = value;
                this.RaisePropertyChanged("PrimaryPortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int SecondaryPortNumber {
            get {
                return this.secondaryPortNumberField;
            }
            set {
                this.secondaryPortNumberField = value;
                this.RaisePropertyChanged("SecondaryPortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableSSL {
            get {
                return this.enableSSLField;
            }
            set {
                this.enableSSLField = value;
                this.RaisePropertyChanged("EnableSSL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int SSLPortNumber {
            get {
                return this.sSLPortNumberField;
            }
            set {
                this.sSLPortNumberField = value;
                this.RaisePropertyChanged("SSLPortNumber");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPPServiceType : abstractNetworkServiceType {
        
        private int portNumberField;
        
        private bool enablePort80Field;
        
        private string adminUserNameField;
        
        private string adminPasswordField;
        
        private iPPAuthenticationNameType authenticationMethodField;
        
        private string userNameField;
        
        private string userPasswordField;
        
        private bool enableSSLField;
        
        private int sSLPortNumberField;
        
        private int authenticationFromLDAPField;
        
        private int maxConnectionField;
        
        private int activeConnectionField;
        
        public iPPServiceType() {
            this.portNumberField = 631;
            this.enablePort80Field = false;
            this.authenticationMethodField = iPPAuthenticationNameType.None;
            this.enableSSLField = false;
            this.sSLPortNumberField = 443;
            this.authenticationFromLDAPField = 2;
            this.maxConnectionField = 16;
            this.activeConnectionField = 10;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnablePort80 {
            get {
                return this.enablePort80Field;
            }
            set {
                this.enablePort80Field = value;
                this.RaisePropertyChanged("EnablePort80");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AdminUserName {
            get {
                return this.adminUserNameField;
            }
            set {
                this.adminUserNameField = value;
                this.RaisePropertyChanged("AdminUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AdminPassword {
            get {
                return this.adminPasswordField;
            }
            set {
                this.adminPasswordField = value;
                this.RaisePropertyChanged("AdminPassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public iPPAuthenticationNameType AuthenticationMethod {
            get {
                return this.authenticationMethodField;
            }
            set {
                this.authenticationMethodField = value;
                this.RaisePropertyChanged("AuthenticationMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
                this.RaisePropertyChanged("UserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string UserPassword {
            get {
                return this.userPasswordField;
            }
            set {
                this.userPasswordField = value;
                this.RaisePropertyChanged("UserPassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool EnableSSL {
            get {
                return this.enableSSLField;
            }
            set {
                this.enableSSLField = value;
                this.RaisePropertyChanged("EnableSSL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int SSLPortNumber {
            get {
                return this.sSLPortNumberField;
            }
            set {
                this.sSLPortNumberField = value;
                this.RaisePropertyChanged("SSLPortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        [System.ComponentModel.DefaultValueAttribute(2)]
        public int AuthenticationFromLDAP {
            get {
                return this.authenticationFromLDAPField;
            }
            set {
                this.authenticationFromLDAPField = value;
                this.RaisePropertyChanged("AuthenticationFromLDAP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.ComponentModel.DefaultValueAttribute(16)]
        public int MaxConnection {
            get {
                return this.maxConnectionField;
            }
            set {
                this.maxConnectionField = value;
                this.RaisePropertyChanged("MaxConnection");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int ActiveConnection {
            get {
                return this.activeConnectionField;
            }
            set {
                this.activeConnectionField = value;
                this.RaisePropertyChanged("ActiveConnection");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class fTPPrintServiceType : abstractNetworkServiceType {
        
        private int portNumberField;
        
        private string loginNameField;
        
        private string passwordField;
        
        public fTPPrintServiceType() {
            this.portNumberField = 21;
            this.loginNameField = "Print";
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
                this.RaisePropertyChanged("LoginName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class hPJetDirectServiceType : abstractNetworkServiceType {
        
        private int portNumberField;
        
        private bool enableBiDiField;
        
        private int maxConnectionField;
        
        private int activeConnectionField;
        
        private bool activeConnectionFieldSpecified;
        
        public hPJetDirectServiceType() {
            this.portNumberField = 9100;
            this.enableBiDiField = false;
            this.maxConnectionField = 10;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableBiDi {
            get {
                return this.enableBiDiField;
            }
            set {
                this.enableBiDiField = value;
                this.RaisePropertyChanged("EnableBiDi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int MaxConnection {
            get {
                return this.maxConnectionField;
            }
            set {
                this.maxConnectionField = value;
                this.RaisePropertyChanged("MaxConnection");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ActiveConnection {
            get {
                return this.activeConnectionField;
            }
            set {
                this.activeConnectionField = value;
                this.RaisePropertyChanged("ActiveConnection");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActiveConnectionSpecified {
            get {
                return this.activeConnectionFieldSpecified;
            }
            set {
                this.activeConnectionFieldSpecified = value;
                this.RaisePropertyChanged("ActiveConnectionSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class lPDServiceType : abstractNetworkServiceType {
        
        private int portNumberField;
        
        private bool enableBannerField;
        
        private int maxConnectionField;
        
        private int activeConnectionField;
        
        public lPDServiceType() {
            this.portNumberField = 515;
            this.enableBannerField = false;
            this.maxConnectionField = 10;
            this.activeConnectionField = 10;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableBanner {
            get {
                return this.enableBannerField;
            }
            set {
                this.enableBannerField = value;
                this.RaisePropertyChanged("EnableBanner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int MaxConnection {
            get {
                return this.maxConnectionField;
            }
            set {
                this.maxConnectionField = value;
                this.RaisePropertyChanged("MaxConnection");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int ActiveConnection {
            get {
                return this.activeConnectionField;
            }
            set {
                this.activeConnectionField = value;
                this.RaisePropertyChanged("ActiveConnection");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class netWareServiceType : abstractNetworkServiceType {
        
        private string contextField;
        
        private string treeField;
        
        private string loginNameField;
        
        private string passwordField;
        
        private string searchRootField;
        
        private int queueScanRateField;
        
        private bool queueScanRateFieldSpecified;
        
        private netWareEnvironmentType environmentField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
                this.RaisePropertyChanged("Context");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Tree {
            get {
                return this.treeField;
            }
            set {
                this.treeField = value;
                this.RaisePropertyChanged("Tree");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
                this.RaisePropertyChanged("LoginName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SearchRoot {
            get {
                return this.searchRootField;
            }
            set {
                this.searchRootField = value;
                this.RaisePropertyChanged("SearchRoot");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int QueueScanRate {
            get {
                return this.queueScanRateField;
            }
            set {
                this.queueScanRateField = value;
                this.RaisePropertyChanged("QueueScanRate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueueScanRateSpecified {
            get {
                return this.queueScanRateFieldSpecified;
            }
            set {
                this.queueScanRateFieldSpecified = value;
                this.RaisePropertyChanged("QueueScanRateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public netWareEnvironmentType Environment {
            get {
                return this.environmentField;
            }
            set {
                this.environmentField = value;
                this.RaisePropertyChanged("Environment");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class bluetoothAdapterType : abstractNetworkAdapterType {
        
        private bool discoverableField;
        
        private bool encryptionField;
        
        private bool securityField;
        
        private string pinField;
        
        private string deviceAddressField;
        
        private string deviceNameField;
        
        public bluetoothAdapterType() {
            this.discoverableField = true;
            this.encryptionField = false;
            this.securityField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Discoverable {
            get {
                return this.discoverableField;
            }
            set {
                this.discoverableField = value;
                this.RaisePropertyChanged("Discoverable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Encryption {
            get {
                return this.encryptionField;
            }
            set {
                this.encryptionField = value;
                this.RaisePropertyChanged("Encryption");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
                this.RaisePropertyChanged("Security");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
                this.RaisePropertyChanged("Pin");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DeviceAddress {
            get {
                return this.deviceAddressField;
            }
            set {
                this.deviceAddressField = value;
                this.RaisePropertyChanged("DeviceAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
                this.RaisePropertyChanged("DeviceName");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(wirelessEthernetAdapterType))]
    public class ethernetAdapterType : abstractNetworkAdapterType {
        
        private string macAddressField;
        
        private bool autoLinkSpeedField;
        
        private frameNameType frameTypeField;
        
        private bool frameTypeFieldSpecified;
        
        public ethernetAdapterType() {
            this.autoLinkSpeedField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MacAddress {
            get {
                return this.macAddressField;
            }
            set {
                this.macAddressField = value;
                this.RaisePropertyChanged("MacAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AutoLinkSpeed {
            get {
                return this.autoLinkSpeedField;
            }
            set {
                this.autoLinkSpeedField = value;
                this.RaisePropertyChanged("AutoLinkSpeed");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public frameNameType FrameType {
            get {
                return this.frameTypeField;
            }
            set {
                this.frameTypeField = value;
                this.RaisePropertyChanged("FrameType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrameTypeSpecified {
            get {
                return this.frameTypeFieldSpecified;
            }
            set {
                this.frameTypeFieldSpecified = value;
                this.RaisePropertyChanged("FrameTypeSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessEthernetAdapterType : ethernetAdapterType {
        
        private string countryField;
        
        private string manufacturerField;
        
        private string modelField;
        
        private string firmwareVersionField;
        
        private wirelessNetworkNameType networkTypeField;
        
        private string sSIDField;
        
        private wirelessAuthenticationNameType authenticationField;
        
        private bool authenticationFieldSpecified;
        
        private string defAccessPointField;
        
        private channelType channelField;
        
        private int dataRetriesField;
        
        private bool dataRetriesFieldSpecified;
        
        private int fragmentThresholdField;
        
        private bool fragmentThresholdFieldSpecified;
        
        private int rTSThresholdField;
        
        private bool rTSThresholdFieldSpecified;
        
        private wirelessSecurityConfigurationType securityField;
        
        private transmitType transmitField;
        
        private bool enableRadioWaveField;
        
        private string networkModeField;
        
        public wirelessEthernetAdapterType() {
            this.enableRadioWaveField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("Country");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
                this.RaisePropertyChanged("Manufacturer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
                this.RaisePropertyChanged("Model");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
                this.RaisePropertyChanged("FirmwareVersion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public wirelessNetworkNameType NetworkType {
            get {
                return this.networkTypeField;
            }
            set {
                this.networkTypeField = value;
                this.RaisePropertyChanged("NetworkType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SSID {
            get {
                return this.sSIDField;
            }
            set {
                this.sSIDField = value;
                this.RaisePropertyChanged("SSID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public wirelessAuthenticationNameType Authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
                this.RaisePropertyChanged("Authentication");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthenticationSpecified {
            get {
                return this.authenticationFieldSpecified;
            }
            set {
                this.authenticationFieldSpecified = value;
                this.RaisePropertyChanged("AuthenticationSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DefAccessPoint {
            get {
                return this.defAccessPointField;
            }
            set {
                this.defAccessPointField = value;
                this.RaisePropertyChanged("DefAccessPoint");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public channelType Channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
                this.RaisePropertyChanged("Channel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int DataRetries {
            get {
                return this.dataRetriesField;
            }
            set {
                this.dataRetriesField = value;
                this.RaisePropertyChanged("DataRetries");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataRetriesSpecified {
            get {
                return this.dataRetriesFieldSpecified;
            }
            set {
                this.dataRetriesFieldSpecified = value;
                this.RaisePropertyChanged("DataRetriesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int FragmentThreshold {
            get {
                return this.fragmentThresholdField;
            }
            set {
                this.fragmentThresholdField = value;
                this.RaisePropertyChanged("FragmentThreshold");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FragmentThresholdSpecified {
            get {
                return this.fragmentThresholdFieldSpecified;
            }
            set {
                this.fragmentThresholdFieldSpecified = value;
                this.RaisePropertyChanged("FragmentThresholdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int RTSThreshold {
            get {
                return this.rTSThresholdField;
            }
            set {
                this.rTSThresholdField = value;
                this.RaisePropertyChanged("RTSThreshold");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RTSThresholdSpecified {
            get {
                return this.rTSThresholdFieldSpecified;
            }
            set {
                this.rTSThresholdFieldSpecified = value;
                this.RaisePropertyChanged("RTSThresholdSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public wirelessSecurityConfigurationType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
                this.RaisePropertyChanged("Security");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public transmitType Transmit {
            get {
                return this.transmitField;
            }
            set {
                this.transmitField = value;
                this.RaisePropertyChanged("Transmit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableRadioWave {
            get {
                return this.enableRadioWaveField;
            }
            set {
                this.enableRadioWaveField = value;
                this.RaisePropertyChanged("EnableRadioWave");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NetworkMode {
            get {
                return this.networkModeField;
            }
            set {
                this.networkModeField = value;
                this.RaisePropertyChanged("NetworkMode");
            }
        }
    }
}
