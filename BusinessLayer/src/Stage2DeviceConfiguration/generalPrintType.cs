using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class generalPrintType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string numberOfDaysToSavePrintJobsField;

        private bool printDocumentOfDifferentSizeField;

        private bool printStartupPageField;

        private bool wideA4ModeField;

        private voidWidthControlType voidWidthControlField;

        private entityType[] extensionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string NumberOfDaysToSavePrintJobs
        {
            get
            {
                return this.numberOfDaysToSavePrintJobsField;
            }
            set
            {
                this.numberOfDaysToSavePrintJobsField = value;
                this.RaisePropertyChanged("NumberOfDaysToSavePrintJobs");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public bool PrintDocumentOfDifferentSize
        {
            get
            {
                return this.printDocumentOfDifferentSizeField;
            }
            set
            {
                this.printDocumentOfDifferentSizeField = value;
                this.RaisePropertyChanged("PrintDocumentOfDifferentSize");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public bool PrintStartupPage
        {
            get
            {
                return this.printStartupPageField;
            }
            set
            {
                this.printStartupPageField = value;
                this.RaisePropertyChanged("PrintStartupPage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public bool WideA4Mode
        {
            get
            {
                return this.wideA4ModeField;
            }
            set
            {
                this.wideA4ModeField = value;
                this.RaisePropertyChanged("WideA4Mode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public voidWidthControlType VoidWidthControl
        {
            get
            {
                return this.voidWidthControlField;
            }
            set
            {
                this.voidWidthControlField = value;
                this.RaisePropertyChanged("VoidWidthControl");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 5)]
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
