namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class transmitType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private transmitPowerValueType transmitPowerField;
        
        private int transmitRateField;
        
        private bool enableAutoRateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public transmitPowerValueType TransmitPower {
            get {
                return this.transmitPowerField;
            }
            set {
                this.transmitPowerField = value;
                this.RaisePropertyChanged("TransmitPower");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int TransmitRate {
            get {
                return this.transmitRateField;
            }
            set {
                this.transmitRateField = value;
                this.RaisePropertyChanged("TransmitRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool EnableAutoRate {
            get {
                return this.enableAutoRateField;
            }
            set {
                this.enableAutoRateField = value;
                this.RaisePropertyChanged("EnableAutoRate");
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
