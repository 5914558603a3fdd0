namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class protocolNetworkSettingType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private sNMPProtocolType sNMPField;
        
        private xsupplicantProtocolType xsupplicantField;
        
        private sMTPProtocolType sMTPField;
        
        private pOP3ProtocolType pOP3Field;
        
        private sMBProtocolType sMBField;
        
        private iPXSPXType iPXSPXField;
        
        private appleTalkProtocolType appletalkField;
        
        private tCPIPProtocolType tCPIPField;
        
        private sLPProtocolType sLPField;
        
        private fTPClientProtocolType fTPClientField;
        
        private sNTPClientProtocolType sNTPClientField;
        
        private iPV6ProtocolType iPV6Field;
        
        private dPWSProtocolType dPWSField;
        
        private iPSecProtocolType iPSecField;
        
        private iPFilteringType iPFilteringField;
        
        private entityType[] extensionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public sNMPProtocolType SNMP {
            get {
                return this.sNMPField;
            }
            set {
                this.sNMPField = value;
                this.RaisePropertyChanged("SNMP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public xsupplicantProtocolType Xsupplicant {
            get {
                return this.xsupplicantField;
            }
            set {
                this.xsupplicantField = value;
                this.RaisePropertyChanged("Xsupplicant");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public sMTPProtocolType SMTP {
            get {
                return this.sMTPField;
            }
            set {
                this.sMTPField = value;
                this.RaisePropertyChanged("SMTP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public pOP3ProtocolType POP3 {
            get {
                return this.pOP3Field;
            }
            set {
                this.pOP3Field = value;
                this.RaisePropertyChanged("POP3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public sMBProtocolType SMB {
            get {
                return this.sMBField;
            }
            set {
                this.sMBField = value;
                this.RaisePropertyChanged("SMB");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IPX-SPX", Order=5)]
        public iPXSPXType IPXSPX {
            get {
                return this.iPXSPXField;
            }
            set {
                this.iPXSPXField = value;
                this.RaisePropertyChanged("IPXSPX");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public appleTalkProtocolType Appletalk {
            get {
                return this.appletalkField;
            }
            set {
                this.appletalkField = value;
                this.RaisePropertyChanged("Appletalk");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TCP-IP", Order=7)]
        public tCPIPProtocolType TCPIP {
            get {
                return this.tCPIPField;
            }
            set {
                this.tCPIPField = value;
                this.RaisePropertyChanged("TCPIP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public sLPProtocolType SLP {
            get {
                return this.sLPField;
            }
            set {
                this.sLPField = value;
                this.RaisePropertyChanged("SLP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public fTPClientProtocolType FTPClient {
            get {
                return this.fTPClientField;
            }
            set {
                this.fTPClientField = value;
                this.RaisePropertyChanged("FTPClient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public sNTPClientProtocolType SNTPClient {
            get {
                return this.sNTPClientField;
            }
            set {
                this.sNTPClientField = value;
                this.RaisePropertyChanged("SNTPClient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public iPV6ProtocolType IPV6 {
            get {
                return this.iPV6Field;
            }
            set {
                this.iPV6Field = value;
                this.RaisePropertyChanged("IPV6");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public dPWSProtocolType DPWS {
            get {
                return this.dPWSField;
            }
            set {
                this.dPWSField = value;
                this.RaisePropertyChanged("DPWS");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public iPSecProtocolType IPSec {
            get {
                return this.iPSecField;
            }
            set {
                this.iPSecField = value;
                this.RaisePropertyChanged("IPSec");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public iPFilteringType IPFiltering {
            get {
                return this.iPFilteringField;
            }
            set {
                this.iPFilteringField = value;
                this.RaisePropertyChanged("IPFiltering");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IsNullable=false)]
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
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
