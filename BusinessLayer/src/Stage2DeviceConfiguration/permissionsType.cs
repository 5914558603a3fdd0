using System.Xml.Serialization;
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/Common")]
    public class permissionsType : System.ComponentModel.INotifyPropertyChanged
    {
        private string printField;
        private string editField;
        private bool accessibilityField;
        private bool accessibilityFieldSpecified;
        private bool copyField;
        private bool copyFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Print
        {
            get
            {
                return this.printField;
            }
            set
            {
                this.printField = value;
                this.RaisePropertyChanged("Print");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Edit
        {
            get
            {
                return this.editField;
            }
            set
            {
                this.editField = value;
                this.RaisePropertyChanged("Edit");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool Accessibility
        {
            get
            {
                return this.accessibilityField;
            }
            set
            {
                this.accessibilityField = value;
                this.RaisePropertyChanged("Accessibility");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessibilitySpecified
        {
            get
            {
                return this.accessibilityFieldSpecified;
            }
            set
            {
                this.accessibilityFieldSpecified = value;
                this.RaisePropertyChanged("AccessibilitySpecified");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool Copy
        {
            get
            {
                return this.copyField;
            }
            set
            {
                this.copyField = value;
                this.RaisePropertyChanged("Copy");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopySpecified
        {
            get
            {
                return this.copyFieldSpecified;
            }
            set
            {
                this.copyFieldSpecified = value;
                this.RaisePropertyChanged("CopySpecified");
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
