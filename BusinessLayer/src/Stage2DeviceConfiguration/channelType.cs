namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class channelType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool enableAutoField;
        
        private int channelField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableAuto {
            get {
                return this.enableAutoField;
            }
            set {
                this.enableAutoField = value;
                this.RaisePropertyChanged("EnableAuto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Channel {
            get {
                return this.channelField;
            }
            set {
                this.channelField = value;
                this.RaisePropertyChanged("Channel");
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
