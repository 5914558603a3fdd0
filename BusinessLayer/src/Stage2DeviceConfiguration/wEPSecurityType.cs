namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wEPSecurityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private encryptionStrengthNameType encryptionStrengthField;
        
        private wEPKeyFormatNameType keyFormatField;
        
        private string wEPKeyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public encryptionStrengthNameType EncryptionStrength {
            get {
                return this.encryptionStrengthField;
            }
            set {
                this.encryptionStrengthField = value;
                this.RaisePropertyChanged("EncryptionStrength");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public wEPKeyFormatNameType KeyFormat {
            get {
                return this.keyFormatField;
            }
            set {
                this.keyFormatField = value;
                this.RaisePropertyChanged("KeyFormat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WEPKey {
            get {
                return this.wEPKeyField;
            }
            set {
                this.wEPKeyField = value;
                this.RaisePropertyChanged("WEPKey");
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
