namespace MidaTra.RoleManagerTool.BusinessLayer.Schema {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class RoleBasedAccessControl {
        
        private string versionField;
        
        private string rBACSettingNameField;
        
        private RoleBasedAccessControlRoleSet[] roleSettingField;
        
        private RoleBasedAccessControlACLSet[] aCLSettingField;
        
        private RoleBasedAccessControlGuestACLSet guestACLSetField;
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string RBACSettingName {
            get {
                return this.rBACSettingNameField;
            }
            set {
                this.rBACSettingNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RoleSet", IsNullable=false)]
        public RoleBasedAccessControlRoleSet[] RoleSetting {
            get {
                return this.roleSettingField;
            }
            set {
                this.roleSettingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ACLSet", IsNullable=false)]
        public RoleBasedAccessControlACLSet[] ACLSetting {
            get {
                return this.aCLSettingField;
            }
            set {
                this.aCLSettingField = value;
            }
        }
        
        /// <remarks/>
        public RoleBasedAccessControlGuestACLSet GuestACLSet {
            get {
                return this.guestACLSetField;
            }
            set {
                this.guestACLSetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RoleBasedAccessControlRoleSet {
        
        private string[] attributeField;
        
        private string[] attributeValueField;
        
        private string roleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Attribute")]
        public string[] Attribute {
            get {
                return this.attributeField;
            }
            set {
                this.attributeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AttributeValue")]
        public string[] AttributeValue {
            get {
                return this.attributeValueField;
            }
            set {
                this.attributeValueField = value;
            }
        }
        
        /// <remarks/>
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RoleBasedAccessControlACLSet {
        
        private string roleField;
        
        private string[] permitField;
        
        private string[] denyField;
        
        /// <remarks/>
        public string Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Permit")]
        public string[] Permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Deny")]
        public string[] Deny {
            get {
                return this.denyField;
            }
            set {
                this.denyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RoleBasedAccessControlGuestACLSet {
        
        private string[] permitField;
        
        private string[] denyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Permit")]
        public string[] Permit {
            get {
                return this.permitField;
            }
            set {
                this.permitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Deny")]
        public string[] Deny {
            get {
                return this.denyField;
            }
            set {
                this.denyField = value;
            }
        }
    }
}
