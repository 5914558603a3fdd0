using System.Xml.Serialization;
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public  class commonSecurePDFType : System.ComponentModel.INotifyPropertyChanged {
        
        private string encryptionLevelField;
        
        private string encryptComponentField;
        private string userPasswordField;
        private string masterPasswordField;
        private permissionsType permissionsField;
        private entityType[] extensionField;

        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EncryptionLevel {
            get {
                return this.encryptionLevelField;
            }
            set {
                this.encryptionLevelField = value;
                this.RaisePropertyChanged("EncryptionLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EncryptComponent {
            get {
                return this.encryptComponentField;
            }
            set {
                this.encryptComponentField = value;
                this.RaisePropertyChanged("EncryptComponent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string UserPassword {
            get {
                return this.userPasswordField;
            }
            set {
                this.userPasswordField = value;
                this.RaisePropertyChanged("UserPassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MasterPassword {
            get {
                return this.masterPasswordField;
            }
            set {
                this.masterPasswordField = value;
                this.RaisePropertyChanged("MasterPassword");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public permissionsType Permissions {
            get {
                return this.permissionsField;
            }
            set {
                this.permissionsField = value;
                this.RaisePropertyChanged("Permissions");
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        public entityType[] Extension {
            get {
                return this.extensionField;
            }
            set {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
