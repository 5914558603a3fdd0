namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSECInboundKeyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint spiField;
        
        private string eSPEncryKeyField;
        
        private string eSPAuthKeyField;
        
        private string aHAuthKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint Spi {
            get {
                return this.spiField;
            }
            set {
                this.spiField = value;
                this.RaisePropertyChanged("Spi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ESPEncryKey {
            get {
                return this.eSPEncryKeyField;
            }
            set {
                this.eSPEncryKeyField = value;
                this.RaisePropertyChanged("ESPEncryKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ESPAuthKey {
            get {
                return this.eSPAuthKeyField;
            }
            set {
                this.eSPAuthKeyField = value;
                this.RaisePropertyChanged("ESPAuthKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AHAuthKey {
            get {
                return this.aHAuthKeyField;
            }
            set {
                this.aHAuthKeyField = value;
                this.RaisePropertyChanged("AHAuthKey");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSECOutboundKeyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint spiField;
        
        private string eSPEncryKeyField;
        
        private string eSPAuthKeyField;
        
        private string aHAuthKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint Spi {
            get {
                return this.spiField;
            }
            set {
                this.spiField = value;
                this.RaisePropertyChanged("Spi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ESPEncryKey {
            get {
                return this.eSPEncryKeyField;
            }
            set {
                this.eSPEncryKeyField = value;
                this.RaisePropertyChanged("ESPEncryKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ESPAuthKey {
            get {
                return this.eSPAuthKeyField;
            }
            set {
                this.eSPAuthKeyField = value;
                this.RaisePropertyChanged("ESPAuthKey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AHAuthKey {
            get {
                return this.aHAuthKeyField;
            }
            set {
                this.aHAuthKeyField = value;
                this.RaisePropertyChanged("AHAuthKey");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecProfileType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool tunnelModeField;
        
        private string inetAddressField;
        
        private string keySelectedField;
        
        private iPSecProfileProposalsType proposalsField;
        
        private string[] filterListField;
        
        public iPSecProfileType() {
            this.tunnelModeField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool TunnelMode {
            get {
                return this.tunnelModeField;
            }
            set {
                this.tunnelModeField = value;
                this.RaisePropertyChanged("TunnelMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InetAddress {
            get {
                return this.inetAddressField;
            }
            set {
                this.inetAddressField = value;
                this.RaisePropertyChanged("InetAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string KeySelected {
            get {
                return this.keySelectedField;
            }
            set {
                this.keySelectedField = value;
                this.RaisePropertyChanged("KeySelected");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public iPSecProfileProposalsType Proposals {
            get {
                return this.proposalsField;
            }
            set {
                this.proposalsField = value;
                this.RaisePropertyChanged("Proposals");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Filter", IsNullable=false)]
        public string[] FilterList {
            get {
                return this.filterListField;
            }
            set {
                this.filterListField = value;
                this.RaisePropertyChanged("FilterList");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPSecProfileProposalsType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private eSPTransformationType eSPTransformationField;
        
        private aHTransformationType aHTransformationField;
        
        private ulong sessionKeyGenTimeIntervalField;
        
        private ulong sessionKeyGenSizeIntervalField;
        
        public iPSecProfileProposalsType() {
            this.sessionKeyGenTimeIntervalField = ((ulong)(3600UL));
            this.sessionKeyGenSizeIntervalField = ((ulong)(100000UL));
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public eSPTransformationType ESPTransformation {
            get {
                return this.eSPTransformationField;
            }
            set {
                this.eSPTransformationField = value;
                this.RaisePropertyChanged("ESPTransformation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public aHTransformationType AHTransformation {
            get {
                return this.aHTransformationField;
            }
            set {
                this.aHTransformationField = value;
                this.RaisePropertyChanged("AHTransformation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ulong SessionKeyGenTimeInterval {
            get {
                return this.sessionKeyGenTimeIntervalField;
            }
            set {
                this.sessionKeyGenTimeIntervalField = value;
                this.RaisePropertyChanged("SessionKeyGenTimeInterval");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ulong SessionKeyGenSizeInterval {
            get {
                return this.sessionKeyGenSizeIntervalField;
            }
            set {
                this.sessionKeyGenSizeIntervalField = value;
                this.RaisePropertyChanged("SessionKeyGenSizeInterval");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eSPTransformationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableSHA1Field;
        
        private bool enableMD5Field;
        
        private bool enableAESXCBCField;
        
        private bool enableAES256CBCField;
        
        private bool enableAES192CBCField;
        
        private bool enableAES128CBCField;
        
        private bool enableAESCTRField;
        
        private bool enable3DESCBCField;
        
        private bool enableDESCBCField;
        
        private bool noEncryptionField;
        
        public eSPTransformationType() {
            this.enableSHA1Field = true;
            this.enableMD5Field = false;
            this.enableAESXCBCField = false;
            this.enableAES256CBCField = false;
            this.enableAES192CBCField = false;
            this.enableAES128CBCField = true;
            this.enableAESCTRField = false;
            this.enable3DESCBCField = true;
            this.enableDESCBCField = false;
            this.noEncryptionField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableSHA1 {
            get {
                return this.enableSHA1Field;
            }
            set {
                this.enableSHA1Field = value;
                this.RaisePropertyChanged("EnableSHA1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableMD5 {
            get {
                return this.enableMD5Field;
            }
            set {
                this.enableMD5Field = value;
                this.RaisePropertyChanged("EnableMD5");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableAESXCBC {
            get {
                return this.enableAESXCBCField;
            }
            set {
                this.enableAESXCBCField = value;
                this.RaisePropertyChanged("EnableAESXCBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EnableAES256CBC {
            get {
                return this.enableAES256CBCField;
            }
            set {
                this.enableAES256CBCField = value;
                this.RaisePropertyChanged("EnableAES256CBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EnableAES192CBC {
            get {
                return this.enableAES192CBCField;
            }
            set {
                this.enableAES192CBCField = value;
                this.RaisePropertyChanged("EnableAES192CBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EnableAES128CBC {
            get {
                return this.enableAES128CBCField;
            }
            set {
                this.enableAES128CBCField = value;
                this.RaisePropertyChanged("EnableAES128CBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EnableAESCTR {
            get {
                return this.enableAESCTRField;
            }
            set {
                this.enableAESCTRField = value;
                this.RaisePropertyChanged("EnableAESCTR");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool Enable3DESCBC {
            get {
                return this.enable3DESCBCField;
            }
            set {
                this.enable3DESCBCField = value;
                this.RaisePropertyChanged("Enable3DESCBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool EnableDESCBC {
            get {
                return this.enableDESCBCField;
            }
            set {
                this.enableDESCBCField = value;
                this.RaisePropertyChanged("EnableDESCBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool NoEncryption {
            get {
                return this.noEncryptionField;
            }
            set {
                this.noEncryptionField = value;
                this.RaisePropertyChanged("NoEncryption");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class aHTransformationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableAESXCBCField;
        
        private bool enableSHA1Field;
        
        private bool enableMD5Field;
        
        public aHTransformationType() {
            this.enableAESXCBCField = false;
            this.enableSHA1Field = true;
            this.enableMD5Field = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableAESXCBC {
            get {
                return this.enableAESXCBCField;
            }
            set {
                this.enableAESXCBCField = value;
                this.RaisePropertyChanged("EnableAESXCBC");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableSHA1 {
            get {
                return this.enableSHA1Field;
            }
            set {
                this.enableSHA1Field = value;
                this.RaisePropertyChanged("EnableSHA1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableMD5 {
            get {
                return this.enableMD5Field;
            }
            set {
                this.enableMD5Field = value;
                this.RaisePropertyChanged("EnableMD5");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPV6ManualType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private autoIPV6ConfigType iPAddressField;
        
        private bool useDHCPV6OptionsField;
        
        public iPV6ManualType() {
            this.useDHCPV6OptionsField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public autoIPV6ConfigType IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
                this.RaisePropertyChanged("IPAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool UseDHCPV6Options {
            get {
                return this.useDHCPV6OptionsField;
            }
            set {
                this.useDHCPV6OptionsField = value;
                this.RaisePropertyChanged("UseDHCPV6Options");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class autoIPV6ConfigType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iPAddressField;
        
        private int prefixField;
        
        private string gatewayAddressField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
                this.RaisePropertyChanged("IPAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
                this.RaisePropertyChanged("Prefix");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string GatewayAddress {
            get {
                return this.gatewayAddressField;
            }
            set {
                this.gatewayAddressField = value;
                this.RaisePropertyChanged("GatewayAddress");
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
