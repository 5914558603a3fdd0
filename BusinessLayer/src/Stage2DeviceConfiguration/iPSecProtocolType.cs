namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class iPSecProtocolType : abstractNetworkProtocolType {
        
        private iPSecFilterType[] filterListField;
        
        private iPSecIKEKeyType[] iKEKeyListField;
        
        private iPSecManualKeyType[] manualKeyListField;
        
        private iPSecProfileType[] profileListField;
        
        private string[][] policyListField;
        
        private string selectedPolicyField;
        
        private bool flushConnectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Filter", IsNullable=false)]
        public iPSecFilterType[] FilterList {
            get {
                return this.filterListField;
            }
            set {
                this.filterListField = value;
                this.RaisePropertyChanged("FilterList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("IKEKey", IsNullable=false)]
        public iPSecIKEKeyType[] IKEKeyList {
            get {
                return this.iKEKeyListField;
            }
            set {
                this.iKEKeyListField = value;
                this.RaisePropertyChanged("IKEKeyList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ManualKey", IsNullable=false)]
        public iPSecManualKeyType[] ManualKeyList {
            get {
                return this.manualKeyListField;
            }
            set {
                this.manualKeyListField = value;
                this.RaisePropertyChanged("ManualKeyList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Profile", IsNullable=false)]
        public iPSecProfileType[] ProfileList {
            get {
                return this.profileListField;
            }
            set {
                this.profileListField = value;
                this.RaisePropertyChanged("ProfileList");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Policy", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SelectedProfile", IsNullable=false, NestingLevel=1)]
        public string[][] PolicyList {
            get {
                return this.policyListField;
            }
            set {
                this.policyListField = value;
                this.RaisePropertyChanged("PolicyList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SelectedPolicy {
            get {
                return this.selectedPolicyField;
            }
            set {
                this.selectedPolicyField = value;
                this.RaisePropertyChanged("SelectedPolicy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool FlushConnection {
            get {
                return this.flushConnectionField;
            }
            set {
                this.flushConnectionField = value;
                this.RaisePropertyChanged("FlushConnection");
            }
        }
    }
}
