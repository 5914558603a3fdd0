namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sNTPClientProtocolType : abstractNetworkProtocolType {
        
        private int pollingRateField;
        
        private int portNumberField;

        private int pollNowField;

        private string primaryServerField;

        private string secondaryServerField;
        
        public sNTPClientProtocolType() {
            this.pollingRateField = 24;
            this.portNumberField = 123;
            this.pollNowField = 1;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PollingRate {
            get {
                return this.pollingRateField;
            }
            set {
                this.pollingRateField = value;
                this.RaisePropertyChanged("PollingRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(1)]
        public int PollNow {
            get {
                return this.pollNowField;
            }
            set {
                this.pollNowField = value;
                this.RaisePropertyChanged("PollNow");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PrimaryServer {
            get {
                return this.primaryServerField;
            }
            set {
                this.primaryServerField = value;
                this.RaisePropertyChanged("PrimaryServer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string SecondaryServer {
            get {
                return this.secondaryServerField;
            }
            set {
                this.secondaryServerField = value;
                this.RaisePropertyChanged("SecondaryServer");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class fTPClientProtocolType : abstractNetworkProtocolType {
        
        private int portNumberField;
        
        public fTPClientProtocolType() {
            this.portNumberField = 21;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sLPProtocolType : abstractNetworkProtocolType {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="tCP-IPProtocolType", Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class tCPIPProtocolType : abstractNetworkProtocolType {
        
        private dNSType dNSField;
        
        private dDNSType dDNSField;
        
        private string iPAddressField;
        
        private string subnetMaskField;
        
        private string gatewayField;
        
        private addressModeNameType addressModeField;
        
        private dHCPType dHCPField;
        
        private bool enableIPConflictDetectField;
        
        public tCPIPProtocolType() {
            this.iPAddressField = "0.0.0.0";
            this.subnetMaskField = "0.0.0.0";
            this.gatewayField = "0.0.0.0";
            this.addressModeField = addressModeNameType.dhcp;
            this.enableIPConflictDetectField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public dNSType DNS {
            get {
                return this.dNSField;
            }
            set {
                this.dNSField = value;
                this.RaisePropertyChanged("DNS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public dDNSType DDNS {
            get {
                return this.dDNSField;
            }
            set {
                this.dDNSField = value;
                this.RaisePropertyChanged("DDNS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
                this.RaisePropertyChanged("IPAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SubnetMask {
            get {
                return this.subnetMaskField;
            }
            set {
                this.subnetMaskField = value;
                this.RaisePropertyChanged("SubnetMask");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Gateway {
            get {
                return this.gatewayField;
            }
            set {
                this.gatewayField = value;
                this.RaisePropertyChanged("Gateway");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public addressModeNameType AddressMode {
            get {
                return this.addressModeField;
            }
            set {
                this.addressModeField = value;
                this.RaisePropertyChanged("AddressMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public dHCPType DHCP {
            get {
                return this.dHCPField;
            }
            set {
                this.dHCPField = value;
                this.RaisePropertyChanged("DHCP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool EnableIPConflictDetect {
            get {
                return this.enableIPConflictDetectField;
            }
            set {
                this.enableIPConflictDetectField = value;
                this.RaisePropertyChanged("EnableIPConflictDetect");
            }
        }
    }
}
