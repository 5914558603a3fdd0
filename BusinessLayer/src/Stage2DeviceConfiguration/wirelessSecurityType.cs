namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessSecurityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private wirelessAuthenticationProtocolNameType authenticationProtocolField;
        
        private bool authenticationProtocolFieldSpecified;
        
        private eAPUserNameType eAPUserNameField;
        
        private bool eAPUserNameFieldSpecified;
        
        private string eAPPasswordField;
        
        private userCertificateNameType userCertificateField;
        
        private bool userCertificateFieldSpecified;
        
        private string passwordField;
        
        private encodingFormatNameType encodingFormatField;
        
        private bool encodingFormatFieldSpecified;
        
        private string cACertificateField;
        
        private bool bFullAgreementField;
        
        private serverNameType serverNameField;
        
        private bool serverNameFieldSpecified;
        
        private encryptionIntensityNameType encryptionIntensityField;
        
        private bool encryptionIntensityFieldSpecified;
        
        private encryptionNameType encryptionField;
        
        private bool encryptionFieldSpecified;
        
        private string pEAPUserNameField;
        
        private string clientCertificatePasswordField;
        
        private string secretKeyClientCertificateField;
        
        private int certificationIntervalField;
        
        private int heldIntervalField;
        
        private int eAPOLStartPacketField;
        
        private int sessionResumeField;
        
        private int mACFrameSizeField;
        
        private int interfaceTypeField;
        
        private int etherealOutField;
        
        private string clientCertificateField;
        
        private int renewalIntervalOfPTKField;
        
        private int eAPTLSLevelField;
        
        private string etherealOutPathField;
        
        private string cipherSuiteField;
        
        public wirelessSecurityType() {
            this.bFullAgreementField = true;
            this.certificationIntervalField = 30;
            this.heldIntervalField = 60;
            this.eAPOLStartPacketField = 3;
            this.sessionResumeField = 2;
            this.mACFrameSizeField = 1398;
            this.interfaceTypeField = 3;
            this.etherealOutField = 1;
            this.renewalIntervalOfPTKField = 0;
            this.eAPTLSLevelField = 1;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public wirelessAuthenticationProtocolNameType AuthenticationProtocol {
            get {
                return this.authenticationProtocolField;
            }
            set {
                this.authenticationProtocolField = value;
                this.RaisePropertyChanged("AuthenticationProtocol");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthenticationProtocolSpecified {
            get {
                return this.authenticationProtocolFieldSpecified;
            }
            set {
                this.authenticationProtocolFieldSpecified = value;
                this.RaisePropertyChanged("AuthenticationProtocolSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public eAPUserNameType EAPUserName {
            get {
                return this.eAPUserNameField;
            }
            set {
                this.eAPUserNameField = value;
                this.RaisePropertyChanged("EAPUserName");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EAPUserNameSpecified {
            get {
                return this.eAPUserNameFieldSpecified;
            }
            set {
                this.eAPUserNameFieldSpecified = value;
                this.RaisePropertyChanged("EAPUserNameSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EAPPassword {
            get {
                return this.eAPPasswordField;
            }
            set {
                this.eAPPasswordField = value;
                this.RaisePropertyChanged("EAPPassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public userCertificateNameType UserCertificate {
            get {
                return this.userCertificateField;
            }
            set {
                this.userCertificateField = value;
                this.RaisePropertyChanged("UserCertificate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserCertificateSpecified {
            get {
                return this.userCertificateFieldSpecified;
            }
            set {
                this.userCertificateFieldSpecified = value;
                this.RaisePropertyChanged("UserCertificateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public encodingFormatNameType EncodingFormat {
            get {
                return this.encodingFormatField;
            }
            set {
                this.encodingFormatField = value;
                this.RaisePropertyChanged("EncodingFormat");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncodingFormatSpecified {
            get {
                return this.encodingFormatFieldSpecified;
            }
            set {
                this.encodingFormatFieldSpecified = value;
                this.RaisePropertyChanged("EncodingFormatSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CACertificate {
            get {
                return this.cACertificateField;
            }
            set {
                this.cACertificateField = value;
                this.RaisePropertyChanged("CACertificate");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool BFullAgreement {
            get {
                return this.bFullAgreementField;
            }
            set {
                this.bFullAgreementField = value;
                this.RaisePropertyChanged("BFullAgreement");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public serverNameType ServerName {
            get {
                return this.serverNameField;
            }
            set {
                this.serverNameField = value;
                this.RaisePropertyChanged("ServerName");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServerNameSpecified {
            get {
                return this.serverNameFieldSpecified;
            }
            set {
                this.serverNameFieldSpecified = value;
                this.RaisePropertyChanged("ServerNameSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public encryptionIntensityNameType EncryptionIntensity {
            get {
                return this.encryptionIntensityField;
            }
            set {
                this.encryptionIntensityField = value;
                this.RaisePropertyChanged("EncryptionIntensity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptionIntensitySpecified {
            get {
                return this.encryptionIntensityFieldSpecified;
            }
            set {
                this.encryptionIntensityFieldSpecified = value;
                this.RaisePropertyChanged("EncryptionIntensitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public encryptionNameType Encryption {
            get {
                return this.encryptionField;
            }
            set {
                this.encryptionField = value;
                this.RaisePropertyChanged("Encryption");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptionSpecified {
            get {
                return this.encryptionFieldSpecified;
            }
            set {
                this.encryptionFieldSpecified = value;
                this.RaisePropertyChanged("EncryptionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string PEAPUserName {
            get {
                return this.pEAPUserNameField;
            }
            set {
                this.pEAPUserNameField = value;
                this.RaisePropertyChanged("PEAPUserName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ClientCertificatePassword {
            get {
                return this.clientCertificatePasswordField;
            }
            set {
                this.clientCertificatePasswordField = value;
                this.RaisePropertyChanged("ClientCertificatePassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string SecretKeyClientCertificate {
            get {
                return this.secretKeyClientCertificateField;
            }
            set {
                this.secretKeyClientCertificateField = value;
                this.RaisePropertyChanged("SecretKeyClientCertificate");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(30)]
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public int CertificationInterval {
            get {
                return this.certificationIntervalField;
            }
            set {
                this.certificationIntervalField = value;
                this.RaisePropertyChanged("CertificationInterval");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(60)]
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public int HeldInterval {
            get {
                return this.heldIntervalField;
            }
            set {
                this.heldIntervalField = value;
                this.RaisePropertyChanged("HeldInterval");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(3)]
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public int EAPOLStartPacket {
            get {
                return this.eAPOLStartPacketField;
            }
            set {
                this.eAPOLStartPacketField = value;
                this.RaisePropertyChanged("EAPOLStartPacket");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(2)]
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int SessionResume {
            get {
                return this.sessionResumeField;
            }
            set {
                this.sessionResumeField = value;
                this.RaisePropertyChanged("SessionResume");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1398)]
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int MACFrameSize {
            get {
                return this.mACFrameSizeField;
            }
            set {
                this.mACFrameSizeField = value;
                this.RaisePropertyChanged("MACFrameSize");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(3)]
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public int InterfaceType {
            get {
                return this.interfaceTypeField;
            }
            set {
                this.interfaceTypeField = value;
                this.RaisePropertyChanged("InterfaceType");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int EtherealOut {
            get {
                return this.etherealOutField;
            }
            set {
                this.etherealOutField = value;
                this.RaisePropertyChanged("EtherealOut");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string ClientCertificate {
            get {
                return this.clientCertificateField;
            }
            set {
                this.clientCertificateField = value;
                this.RaisePropertyChanged("ClientCertificate");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public int RenewalIntervalOfPTK {
            get {
                return this.renewalIntervalOfPTKField;
            }
            set {
                this.renewalIntervalOfPTKField = value;
                this.RaisePropertyChanged("RenewalIntervalOfPTK");
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(1)]
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int EAPTLSLevel {
            get {
                return this.eAPTLSLevelField;
            }
            set {
                this.eAPTLSLevelField = value;
                this.RaisePropertyChanged("EAPTLSLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string EtherealOutPath {
            get {
                return this.etherealOutPathField;
            }
            set {
                this.etherealOutPathField = value;
                this.RaisePropertyChanged("EtherealOutPath");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string CipherSuite {
            get {
                return this.cipherSuiteField;
            }
            set {
                this.cipherSuiteField = value;
                this.RaisePropertyChanged("CipherSuite");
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
