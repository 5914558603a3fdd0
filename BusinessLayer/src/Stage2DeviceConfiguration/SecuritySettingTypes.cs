namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class securityLevelSettingType : abstractSecuritySettingType {
        
        private securityLevelNameType levelField;
        
        private bool enableCertificateField;
        
        private dataProtectionLevelNameType dataProtectionLevelField;
        
        private bool enableSecureEraseField;
        
        private bool enableJobLimitsField;
        
        private bool enableNetworkConnectionLimitsField;
        
        private userAuthenticationNameType userAuthenticationField;
        
        private bool enableTimeServerUsageField;
        
        private bool enableFirewallField;
        
        private bool enableRBACField;
        
        private bool enableSecureLogField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public securityLevelNameType Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
                this.RaisePropertyChanged("Level");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableCertificate {
            get {
                return this.enableCertificateField;
            }
            set {
                this.enableCertificateField = value;
                this.RaisePropertyChanged("EnableCertificate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public dataProtectionLevelNameType DataProtectionLevel {
            get {
                return this.dataProtectionLevelField;
            }
            set {
                this.dataProtectionLevelField = value;
                this.RaisePropertyChanged("DataProtectionLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool EnableSecureErase {
            get {
                return this.enableSecureEraseField;
            }
            set {
                this.enableSecureEraseField = value;
                this.RaisePropertyChanged("EnableSecureErase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool EnableJobLimits {
            get {
                return this.enableJobLimitsField;
            }
            set {
                this.enableJobLimitsField = value;
                this.RaisePropertyChanged("EnableJobLimits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool EnableNetworkConnectionLimits {
            get {
                return this.enableNetworkConnectionLimitsField;
            }
            set {
                this.enableNetworkConnectionLimitsField = value;
                this.RaisePropertyChanged("EnableNetworkConnectionLimits");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public userAuthenticationNameType UserAuthentication {
            get {
                return this.userAuthenticationField;
            }
            set {
                this.userAuthenticationField = value;
                this.RaisePropertyChanged("UserAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool EnableTimeServerUsage {
            get {
                return this.enableTimeServerUsageField;
            }
            set {
                this.enableTimeServerUsageField = value;
                this.RaisePropertyChanged("EnableTimeServerUsage");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool EnableFirewall {
            get {
                return this.enableFirewallField;
            }
            set {
                this.enableFirewallField = value;
                this.RaisePropertyChanged("EnableFirewall");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool EnableRBAC {
            get {
                return this.enableRBACField;
            }
            set {
                this.enableRBACField = value;
                this.RaisePropertyChanged("EnableRBAC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool EnableSecureLog {
            get {
                return this.enableSecureLogField;
            }
            set {
                this.enableSecureLogField = value;
                this.RaisePropertyChanged("EnableSecureLog");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class certificateSettingType : abstractSecuritySettingType {
        
        private selfSignedCertificateType selfSignedCertificateField;
        
        private importedCertificateType importedCertificateField;
        
        private sCEPType sCEPField;
        
        private string[] cAListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public selfSignedCertificateType SelfSignedCertificate {
            get {
                return this.selfSignedCertificateField;
            }
            set {
                this.selfSignedCertificateField = value;
                this.RaisePropertyChanged("SelfSignedCertificate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public importedCertificateType ImportedCertificate {
            get {
                return this.importedCertificateField;
            }
            set {
                this.importedCertificateField = value;
                this.RaisePropertyChanged("ImportedCertificate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public sCEPType SCEP {
            get {
                return this.sCEPField;
            }
            set {
                this.sCEPField = value;
                this.RaisePropertyChanged("SCEP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FileName", IsNullable=false)]
        public string[] CAList {
            get {
                return this.cAListField;
            }
            set {
                this.cAListField = value;
                this.RaisePropertyChanged("CAList");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class cryptographySettingType : abstractSecuritySettingType {
        
        private cryptoLevelNameType cryptoLevelField;
        
        private encryptionType encryptionField;
        
        private hashingAlgorithmNameType hashingAlgorithmField;
        
        private signatureAlgorithmNameType signatureAlgorithmField;
        
        private int publicKeyLengthField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public cryptoLevelNameType CryptoLevel {
            get {
                return this.cryptoLevelField;
            }
            set {
                this.cryptoLevelField = value;
                this.RaisePropertyChanged("CryptoLevel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public encryptionType Encryption {
            get {
                return this.encryptionField;
            }
            set {
                this.encryptionField = value;
                this.RaisePropertyChanged("Encryption");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public hashingAlgorithmNameType HashingAlgorithm {
            get {
                return this.hashingAlgorithmField;
            }
            set {
                this.hashingAlgorithmField = value;
                this.RaisePropertyChanged("HashingAlgorithm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public signatureAlgorithmNameType SignatureAlgorithm {
            get {
                return this.signatureAlgorithmField;
            }
            set {
                this.signatureAlgorithmField = value;
                this.RaisePropertyChanged("SignatureAlgorithm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int PublicKeyLength {
            get {
                return this.publicKeyLengthField;
            }
            set {
                this.publicKeyLengthField = value;
                this.RaisePropertyChanged("PublicKeyLength");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class documentSecuritySettingType : abstractSecuritySettingType {
        
        private securePDFType securePDFField;
        
        private secureEraseSettingType secureEraseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public securePDFType SecurePDF {
            get {
                return this.securePDFField;
            }
            set {
                this.securePDFField = value;
                this.RaisePropertyChanged("SecurePDF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public secureEraseSettingType SecureErase {
            get {
                return this.secureEraseField;
            }
            set {
                this.secureEraseField = value;
                this.RaisePropertyChanged("SecureErase");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class securePDFType : abstractSecuritySettingType {
        
        private commonSecurePDFType commonSecurePDFField;
        
        private bool useAuthenticationCodeField;
        
        private bool forceEncryptionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public commonSecurePDFType CommonSecurePDF {
            get {
                return this.commonSecurePDFField;
            }
            set {
                this.commonSecurePDFField = value;
                this.RaisePropertyChanged("CommonSecurePDF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool UseAuthenticationCode {
            get {
                return this.useAuthenticationCodeField;
            }
            set {
                this.useAuthenticationCodeField = value;
                this.RaisePropertyChanged("UseAuthenticationCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ForceEncryption {
            get {
                return this.forceEncryptionField;
            }
            set {
                this.forceEncryptionField = value;
                this.RaisePropertyChanged("ForceEncryption");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class secureEraseSettingType : abstractSecuritySettingType {
        
        private bool enableField;
        
        private secureEraseModeNameType modeField;
        
        private bool modeFieldSpecified;
        
        private secureEraseOverwriteNameType overWriteMethodField;
        
        private bool overWriteMethodFieldSpecified;
        
        private secureEraseScheduleType secureEraseScheduleField;
        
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
        public secureEraseModeNameType Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModeSpecified {
            get {
                return this.modeFieldSpecified;
            }
            set {
                this.modeFieldSpecified = value;
                this.RaisePropertyChanged("ModeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public secureEraseOverwriteNameType OverWriteMethod {
            get {
                return this.overWriteMethodField;
            }
            set {
                this.overWriteMethodField = value;
                this.RaisePropertyChanged("OverWriteMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverWriteMethodSpecified {
            get {
                return this.overWriteMethodFieldSpecified;
            }
            set {
                this.overWriteMethodFieldSpecified = value;
                this.RaisePropertyChanged("OverWriteMethodSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public secureEraseScheduleType SecureEraseSchedule {
            get {
                return this.secureEraseScheduleField;
            }
            set {
                this.secureEraseScheduleField = value;
                this.RaisePropertyChanged("SecureEraseSchedule");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class authenticationSettingType : abstractSecuritySettingType {
        
        private userAuthenticationModeNameType userAuthenticationModeField;
        
        private userAuthenticationSettingType userAuthenticationField;
        
        private bool enableDepartmentAuthenticationField;
        
        private departmentAuthenticationSettingType departmentAuthenticationField;
        
        private eMailAuthenticationModeNameType eMailAuthenticationModeField;
        
        private eMailAuthenticationSettingType eMailAuthenticationField;
        
        private bool enableSingleSignOnField;
        
        private cardAuthenticationSettingType cardAuthenticationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public userAuthenticationModeNameType UserAuthenticationMode {
            get {
                return this.userAuthenticationModeField;
            }
            set {
                this.userAuthenticationModeField = value;
                this.RaisePropertyChanged("UserAuthenticationMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public userAuthenticationSettingType UserAuthentication {
            get {
                return this.userAuthenticationField;
            }
            set {
                this.userAuthenticationField = value;
                this.RaisePropertyChanged("UserAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableDepartmentAuthentication {
            get {
                return this.enableDepartmentAuthenticationField;
            }
            set {
                this.enableDepartmentAuthenticationField = value;
                this.RaisePropertyChanged("EnableDepartmentAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public departmentAuthenticationSettingType DepartmentAuthentication {
            get {
                return this.departmentAuthenticationField;
            }
            set {
                this.departmentAuthenticationField = value;
                this.RaisePropertyChanged("DepartmentAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public eMailAuthenticationModeNameType EMailAuthenticationMode {
            get {
                return this.eMailAuthenticationModeField;
            }
            set {
                this.eMailAuthenticationModeField = value;
                this.RaisePropertyChanged("EMailAuthenticationMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public eMailAuthenticationSettingType EMailAuthentication {
            get {
                return this.eMailAuthenticationField;
            }
            set {
                this.eMailAuthenticationField = value;
                this.RaisePropertyChanged("EMailAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool EnableSingleSignOn {
            get {
                return this.enableSingleSignOnField;
            }
            set {
                this.enableSingleSignOnField = value;
                this.RaisePropertyChanged("EnableSingleSignOn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public cardAuthenticationSettingType CardAuthentication {
            get {
                return this.cardAuthenticationField;
            }
            set {
                this.cardAuthenticationField = value;
                this.RaisePropertyChanged("CardAuthentication");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class userAuthenticationSettingType : abstractSecuritySettingType {
        
        private printJobProcessingForUserType printJobField;
        
        private bool enableGuestUserField;
        
        private bool enableGuestUserFieldSpecified;
        
        private roleAuthenticationSettingType roleBasedAccessField;
        
        private localAuthenticationSettingType localAuthenticationField;
        
        private windowsDomainAuthenticationSettingType windowsDomainAuthenticationField;
        
        private lDAPAuthenticationSettingType lDAPAuthenticationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public printJobProcessingForUserType PrintJob {
            get {
                return this.printJobField;
            }
            set {
                this.printJobField = value;
                this.RaisePropertyChanged("PrintJob");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool EnableGuestUser {
            get {
                return this.enableGuestUserField;
            }
            set {
                this.enableGuestUserField = value;
                this.RaisePropertyChanged("EnableGuestUser");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableGuestUserSpecified {
            get {
                return this.enableGuestUserFieldSpecified;
            }
            set {
                this.enableGuestUserFieldSpecified = value;
                this.RaisePropertyChanged("EnableGuestUserSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public roleAuthenticationSettingType RoleBasedAccess {
            get {
                return this.roleBasedAccessField;
            }
            set {
                this.roleBasedAccessField = value;
                this.RaisePropertyChanged("RoleBasedAccess");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public localAuthenticationSettingType LocalAuthentication {
            get {
                return this.localAuthenticationField;
            }
            set {
                this.localAuthenticationField = value;
                this.RaisePropertyChanged("LocalAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public windowsDomainAuthenticationSettingType WindowsDomainAuthentication {
            get {
                return this.windowsDomainAuthenticationField;
            }
            set {
                this.windowsDomainAuthenticationField = value;
                this.RaisePropertyChanged("WindowsDomainAuthentication");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public lDAPAuthenticationSettingType LDAPAuthentication {
            get {
                return this.lDAPAuthenticationField;
            }
            set {
                this.lDAPAuthenticationField = value;
                this.RaisePropertyChanged("LDAPAuthentication");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class departmentAuthenticationSettingType : abstractSecuritySettingType {
        
        private printJobProcessingForDepartmentType printJobField;
        
        private bool printJobFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public printJobProcessingForDepartmentType PrintJob {
            get {
                return this.printJobField;
            }
            set {
                this.printJobField = value;
                this.RaisePropertyChanged("PrintJob");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintJobSpecified {
            get {
                return this.printJobFieldSpecified;
            }
            set {
                this.printJobFieldSpecified = value;
                this.RaisePropertyChanged("PrintJobSpecified");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class eMailAuthenticationSettingType : abstractSecuritySettingType {
        
        private bool denyIFaxField;
        
        private lDAPAuthenticationSettingType lDAPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool DenyIFax {
            get {
                return this.denyIFaxField;
            }
            set {
                this.denyIFaxField = value;
                this.RaisePropertyChanged("DenyIFax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lDAPAuthenticationSettingType LDAP {
            get {
                return this.lDAPField;
            }
            set {
                this.lDAPField = value;
                this.RaisePropertyChanged("LDAP");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class cardAuthenticationSettingType : abstractSecuritySettingType {
        
        private bool enableCardIDField;
        
        private bool enableCardIDFieldSpecified;
        
        private string lDAPServerField;
        
        private bool enableUserInfoCreationField;
        
        private bool enableUserInfoCreationFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableCardID {
            get {
                return this.enableCardIDField;
            }
            set {
                this.enableCardIDField = value;
                this.RaisePropertyChanged("EnableCardID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCardIDSpecified {
            get {
                return this.enableCardIDFieldSpecified;
            }
            set {
                this.enableCardIDFieldSpecified = value;
                this.RaisePropertyChanged("EnableCardIDSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LDAPServer {
            get {
                return this.lDAPServerField;
            }
            set {
                this.lDAPServerField = value;
                this.RaisePropertyChanged("LDAPServer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableUserInfoCreation {
            get {
                return this.enableUserInfoCreationField;
            }
            set {
                this.enableUserInfoCreationField = value;
                this.RaisePropertyChanged("EnableUserInfoCreation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableUserInfoCreationSpecified {
            get {
                return this.enableUserInfoCreationFieldSpecified;
            }
            set {
                this.enableUserInfoCreationFieldSpecified = value;
                this.RaisePropertyChanged("EnableUserInfoCreationSpecified");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class passwordPolicySettingType : abstractSecuritySettingType {
        
        private passwordSettingType userPolicyField;
        
        private passwordSettingType adminPolicyField;
        
        private passwordSettingType functionPolicyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public passwordSettingType UserPolicy {
            get {
                return this.userPolicyField;
            }
            set {
                this.userPolicyField = value;
                this.RaisePropertyChanged("UserPolicy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public passwordSettingType AdminPolicy {
            get {
                return this.adminPolicyField;
            }
            set {
                this.adminPolicyField = value;
                this.RaisePropertyChanged("AdminPolicy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public passwordSettingType FunctionPolicy {
            get {
                return this.functionPolicyField;
            }
            set {
                this.functionPolicyField = value;
                this.RaisePropertyChanged("FunctionPolicy");
            }
        }
    }
}
