namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessSecurityConfigurationType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private wirelessSecurityProtocolNameType modeField;
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private string configurationFileField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public wirelessSecurityProtocolNameType Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
                this.RaisePropertyChanged("Mode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WPA-PSK", typeof(wirelessSecurityType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("WEP", typeof(wEPSecurityType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("S8021X", typeof(wirelessSecurityType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("WPA", typeof(wirelessSecurityType), Order=1)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ConfigurationFile {
            get {
                return this.configurationFileField;
            }
            set {
                this.configurationFileField = value;
                this.RaisePropertyChanged("ConfigurationFile");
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
