using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class rXPrintType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool discardField;

        private bool reductionField;

        private bool duplexPrintField;

        private bool rotateSortField;

        private entityType[] extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool Discard
        {
            get
            {
                return this.discardField;
            }
            set
            {
                this.discardField = value;
                this.RaisePropertyChanged("Discard");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool Reduction
        {
            get
            {
                return this.reductionField;
            }
            set
            {
                this.reductionField = value;
                this.RaisePropertyChanged("Reduction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool DuplexPrint
        {
            get
            {
                return this.duplexPrintField;
            }
            set
            {
                this.duplexPrintField = value;
                this.RaisePropertyChanged("DuplexPrint");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool RotateSort
        {
            get
            {
                return this.rotateSortField;
            }
            set
            {
                this.rotateSortField = value;
                this.RaisePropertyChanged("RotateSort");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 4)]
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
