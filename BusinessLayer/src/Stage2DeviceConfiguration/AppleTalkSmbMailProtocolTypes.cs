namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class appleTalkProtocolType : abstractNetworkProtocolType {
        
        private string zoneField;
        
        private string deviceNameField;
        
        private int pSMaxConnectionField;
        
        private int pSActiveConnectionField;

        public appleTalkProtocolType() {
            this.zoneField = "*";
            this.pSMaxConnectionField = 10;
            this.pSActiveConnectionField = 10;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Zone {
            get {
                return this.zoneField;
            }
            set {
                this.zoneField = value;
                this.RaisePropertyChanged("Zone");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
                this.RaisePropertyChanged("DeviceName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int PSMaxConnection {
            get {
                return this.pSMaxConnectionField;
            }
            set {
                this.pSMaxConnectionField = value;
                this.RaisePropertyChanged("PSMaxConnection");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int PSActiveConnection {
            get {
                return this.pSActiveConnectionField;
            }
            set {
                this.pSActiveConnectionField = value;
                this.RaisePropertyChanged("PSActiveConnection");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sMBProtocolType : abstractNetworkProtocolType {
        
        private string deviceNameField;
        
        private inetProtocolNameType inetProtocolField;
        
        private bool enableDomainLoginField;
        
        private string groupNameField;
        
        private string winsField;
        
        private string wins2Field;
        
        private bool enablePrintingField;
        
        private bool enableFileshareField;
        
        private string domainNameField;
        
        private string primaryDomainControllerField;
        
        private string backupDomainControllerField;
        
        private string logonUserField;
        
        private string passwordField;
        
        private sMBSigningNameType digitalSigningSMBServerField;
        
        private sMBSigningNameType digitalSigningSMBClientField;

        public sMBProtocolType() {
            this.inetProtocolField = inetProtocolNameType.IPV4;
            this.enableDomainLoginField = false;
            this.groupNameField = "Workgroup";
            this.winsField = "0.0.0.0";
            this.wins2Field = "0.0.0.0";
            this.enablePrintingField = true;
            this.enableFileshareField = true;
            this.digitalSigningSMBServerField = sMBSigningNameType.disabled;
            this.digitalSigningSMBClientField = sMBSigningNameType.auto;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
                this.RaisePropertyChanged("DeviceName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public inetProtocolNameType InetProtocol {
            get {
                return this.inetProtocolField;
            }
            set {
                this.inetProtocolField = value;
                this.RaisePropertyChanged("InetProtocol");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableDomainLogin {
            get {
                return this.enableDomainLoginField;
            }
            set {
                this.enableDomainLoginField = value;
                this.RaisePropertyChanged("EnableDomainLogin");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
                this.RaisePropertyChanged("GroupName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Wins {
            get {
                return this.winsField;
            }
            set {
                this.winsField = value;
                this.RaisePropertyChanged("Wins");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Wins2 {
            get {
                return this.wins2Field;
            }
            set {
                this.wins2Field = value;
                this.RaisePropertyChanged("Wins2");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EnablePrinting {
            get {
                return this.enablePrintingField;
            }
            set {
                this.enablePrintingField = value;
                this.RaisePropertyChanged("EnablePrinting");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool EnableFileshare {
            get {
                return this.enableFileshareField;
            }
            set {
                this.enableFileshareField = value;
                this.RaisePropertyChanged("EnableFileshare");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DomainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
                this.RaisePropertyChanged("DomainName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string PrimaryDomainController {
            get {
                return this.primaryDomainControllerField;
            }
            set {
                this.primaryDomainControllerField = value;
                this.RaisePropertyChanged("PrimaryDomainController");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string BackupDomainController {
            get {
                return this.backupDomainControllerField;
            }
            set {
                this.backupDomainControllerField = value;
                this.RaisePropertyChanged("BackupDomainController");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string LogonUser {
            get {
                return this.logonUserField;
            }
            set {
                this.logonUserField = value;
                this.RaisePropertyChanged("LogonUser");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public sMBSigningNameType DigitalSigningSMBServer {
            get {
                return this.digitalSigningSMBServerField;
            }
            set {
                this.digitalSigningSMBServerField = value;
                this.RaisePropertyChanged("DigitalSigningSMBServer");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public sMBSigningNameType DigitalSigningSMBClient {
            get {
                return this.digitalSigningSMBClientField;
            }
            set {
                this.digitalSigningSMBClientField = value;
                this.RaisePropertyChanged("DigitalSigningSMBClient");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class pOP3ProtocolType : abstractNetworkProtocolType {
        
        private string serverField;
        
        private int pollingRateField;
        
        private int portNumberField;
        
        private pOP3AuthenticationType authenticationField;
        
        private sSLCertNameType enableSSLField;
        
        private int sSLPortNumberField;
        
        private int connectionTimeOutField;

        public pOP3ProtocolType() {
            this.pollingRateField = 5;
            this.portNumberField = 110;
            this.enableSSLField = sSLCertNameType.Disable;
            this.sSLPortNumberField = 995;
            this.connectionTimeOutField = 30;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
                this.RaisePropertyChanged("Server");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PollingRate {
            get {
                return this.pollingRateField;
            }
            set {
                this.pollingRateField = value;
                this.RaisePropertyChanged("PollingRate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public pOP3AuthenticationType Authentication {
            get {
                return this.authenticationField;
            }
            set {
                this.authenticationField = value;
                this.RaisePropertyChanged("Authentication");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public sSLCertNameType EnableSSL {
            get {
                return this.enableSSLField;
            }
            set {
                this.enableSSLField = value;
                this.RaisePropertyChanged("EnableSSL");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int SSLPortNumber {
            get {
                return this.sSLPortNumberField;
            }
            set {
                this.sSLPortNumberField = value;
                this.RaisePropertyChanged("SSLPortNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ConnectionTimeOut {
            get {
                return this.connectionTimeOutField;
            }
            set {
                this.connectionTimeOutField = value;
                this.RaisePropertyChanged("ConnectionTimeOut");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sMTPServerType : abstractNetworkProtocolType {
        
        private string emailAddressField;
        
        private offRampType offRampField;
        
        private int portNumberField;

        public sMTPServerType() {
            this.portNumberField = 25;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
                this.RaisePropertyChanged("EmailAddress");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public offRampType OffRamp {
            get {
                return this.offRampField;
            }
            set {
                this.offRampField = value;
                this.RaisePropertyChanged("OffRamp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
}
