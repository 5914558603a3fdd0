using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eMailPrintType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool printMessageBodyField;

        private bool printHeaderField;

        private int maxEmailBodyPrintField;

        private entityType[] extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool PrintMessageBody
        {
            get
            {
                return this.printMessageBodyField;
            }
            set
            {
                this.printMessageBodyField = value;
                this.RaisePropertyChanged("PrintMessageBody");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool PrintHeader
        {
            get
            {
                return this.printHeaderField;
            }
            set
            {
                this.printHeaderField = value;
                this.RaisePropertyChanged("PrintHeader");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int MaxEmailBodyPrint
        {
            get
            {
                return this.maxEmailBodyPrintField;
            }
            set
            {
                this.maxEmailBodyPrintField = value;
                this.RaisePropertyChanged("MaxEmailBodyPrint");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 3)]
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
