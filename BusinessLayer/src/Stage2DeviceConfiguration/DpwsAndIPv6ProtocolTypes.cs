namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class dPWSProtocolType : abstractNetworkProtocolType {
        
        private string friendlyNameField;
        
        private bool printServiceStatusField;
        
        private string printerNameField;
        
        private string printerInformationField;
        
        private bool scanServiceStatusField;
        
        private string scannerNameField;
        
        private string scannerInformationField;
        
        public dPWSProtocolType() {
            this.printServiceStatusField = true;
            this.scanServiceStatusField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FriendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
                this.RaisePropertyChanged("FriendlyName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool PrintServiceStatus {
            get {
                return this.printServiceStatusField;
            }
            set {
                this.printServiceStatusField = value;
                this.RaisePropertyChanged("PrintServiceStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PrinterInformation {
            get {
                return this.printerInformationField;
            }
            set {
                this.printerInformationField = value;
                this.RaisePropertyChanged("PrinterInformation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ScanServiceStatus {
            get {
                return this.scanServiceStatusField;
            }
            set {
                this.scanServiceStatusField = value;
                this.RaisePropertyChanged("ScanServiceStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ScannerName {
            get {
                return this.scannerNameField;
            }
            set {
                this.scannerNameField = value;
                this.RaisePropertyChanged("ScannerName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ScannerInformation {
            get {
                return this.scannerInformationField;
            }
            set {
                this.scannerInformationField = value;
                this.RaisePropertyChanged("ScannerInformation");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace=@"http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class iPV6ProtocolType : abstractNetworkProtocolType {
        
        private iPV6AddressModeNameType addressModeField;
        
        private string linkLocalAddressField;
        
        private string primaryDNSIPField;
        
        private string secondaryDNSIPField;
        
        private iPV6ManualType manualField;
        
        private iPV6StatelessType statelessField;
        
        private iPV6StatefulType statefulField;
        
        public iPV6ProtocolType() {
            this.addressModeField = iPV6AddressModeNameType.Manual;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public iPV6AddressModeNameType AddressMode {
            get {
                return this.addressModeField;
            }
            set {
                this.addressModeField = value;
                this.RaisePropertyChanged("AddressMode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LinkLocalAddress {
            get {
                return this.linkLocalAddressField;
            }
            set {
                this.linkLocalAddressField = value;
                this.RaisePropertyChanged("LinkLocalAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PrimaryDNSIP {
            get {
                return this.primaryDNSIPField;
            }
            set {
                this.primaryDNSIPField = value;
                this.RaisePropertyChanged("PrimaryDNSIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SecondaryDNSIP {
            get {
                return this.secondaryDNSIPField;
            }
            set {
                this.secondaryDNSIPField = value;
                this.RaisePropertyChanged("SecondaryDNSIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public iPV6ManualType Manual {
            get {
                return this.manualField;
            }
            set {
                this.manualField = value;
                this.RaisePropertyChanged("Manual");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public iPV6StatelessType Stateless {
            get {
                return this.statelessField;
            }
            set {
                this.statelessField = value;
                this.RaisePropertyChanged("Stateless");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public iPV6StatefulType Stateful {
            get {
                return this.statefulField;
            }
            set {
                this.statefulField = value;
                this.RaisePropertyChanged("Stateful");
            }
        }
    }
}
