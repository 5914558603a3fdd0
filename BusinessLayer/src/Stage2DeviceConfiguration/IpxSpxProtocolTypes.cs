namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="iPX-SPXType", Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPXSPXType : abstractNetworkSettingType {
        
        private iPXSPXProtocolType wiredField;
        
        private iPXSPXProtocolType wirelessField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public iPXSPXProtocolType Wired {
            get {
                return this.wiredField;
            }
            set {
                this.wiredField = value;
                this.RaisePropertyChanged("Wired");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public iPXSPXProtocolType Wireless {
            get {
                return this.wirelessField;
            }
            set {
                this.wirelessField = value;
                this.RaisePropertyChanged("Wireless");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(appleTalkProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(dPWSProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(fTPClientProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(iPSecProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(iPV6ProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(iPXSPXProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pOP3ProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sLPProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sMBProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sMTPClientType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sMTPServerType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sNMPProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sNTPClientProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tCPIPProtocolType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(xsupplicantProtocolType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNetworkProtocolType : abstractNetworkSettingType {
        
        private bool enableField;
        
        public abstractNetworkProtocolType() {
            this.enableField = true;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="iPX-SPXProtocolType", Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPXSPXProtocolType : abstractNetworkProtocolType {
        
        private bool enableNCPBurstField;
        
        private bool enableNCPBurstFieldSpecified;
        
        private iPXSPXFrametypeNameType frameTypeField;
        
        private iPXSPXFrametypeNameType actualFrameTypeField;
        
        public iPXSPXProtocolType() {
            this.frameTypeField = iPXSPXFrametypeNameType.Value_Auto;
            this.actualFrameTypeField = iPXSPXFrametypeNameType.Value_Auto;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableNCPBurst {
            get {
                return this.enableNCPBurstField;
            }
            set {
                this.enableNCPBurstField = value;
                this.RaisePropertyChanged("EnableNCPBurst");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNCPBurstSpecified {
            get {
                return this.enableNCPBurstFieldSpecified;
            }
            set {
                this.enableNCPBurstFieldSpecified = value;
                this.RaisePropertyChanged("EnableNCPBurstSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public iPXSPXFrametypeNameType FrameType {
            get {
                return this.frameTypeField;
            }
            set {
                this.frameTypeField = value;
                this.RaisePropertyChanged("FrameType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.ComponentModel.DefaultValueAttribute(iPXSPXFrametypeNameType.Value_Auto)]
        public iPXSPXFrametypeNameType ActualFrameType {
            get {
                return this.actualFrameTypeField;
            }
            set {
                this.actualFrameTypeField = value;
                this.RaisePropertyChanged("ActualFrameType");
            }
        }
    }
}
