using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eFilingPrintType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string autoPaperSourceChangeField;

        private bool suspendPrintingField;

        private entityType[] extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string AutoPaperSourceChange
        {
            get
            {
                return this.autoPaperSourceChangeField;
            }
            set
            {
                this.autoPaperSourceChangeField = value;
                this.RaisePropertyChanged("AutoPaperSourceChange");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool SuspendPrinting
        {
            get
            {
                return this.suspendPrintingField;
            }
            set
            {
                this.suspendPrintingField = value;
                this.RaisePropertyChanged("SuspendPrinting");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entity", Namespace = "http://www.solvimextec.co.jp/e-STUDIO/Common", IsNullable = false)]
        public entityType[] Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
                this.RaisePropertyChanged("Extension");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
