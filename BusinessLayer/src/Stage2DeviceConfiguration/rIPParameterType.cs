using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(rawJobSettingType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(otherRawJobSettingType))]
    public class rIPParameterType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private pCLSettingType pCLSettingField;

        private string symbolSetField;

        private string paperSourceField;

        private string paperSizeField;

        private string paperTypeField;

        private bool duplexPrintingField;

        private string staplingField;

        private string outputTrayField;

        private string orientationField;

        private bool doNotPrintBlankPageField;

        private bool letterheadPrintModeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public pCLSettingType PCLSetting
        {
            get
            {
                return this.pCLSettingField;
            }
            set
            {
                this.pCLSettingField = value;
                this.RaisePropertyChanged("PCLSetting");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string SymbolSet
        {
            get
            {
                return this.symbolSetField;
            }
            set
            {
                this.symbolSetField = value;
                this.RaisePropertyChanged("SymbolSet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string PaperSource
        {
            get
            {
                return this.paperSourceField;
            }
            set
            {
                this.paperSourceField = value;
                this.RaisePropertyChanged("PaperSource");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string PaperSize
        {
            get
            {
                return this.paperSizeField;
            }
            set
            {
                this.paperSizeField = value;
                this.RaisePropertyChanged("PaperSize");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string PaperType
        {
            get
            {
                return this.paperTypeField;
            }
            set
            {
                this.paperTypeField = value;
                this.RaisePropertyChanged("PaperType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public bool DuplexPrinting
        {
            get
            {
                return this.duplexPrintingField;
            }
            set
            {
                this.duplexPrintingField = value;
                this.RaisePropertyChanged("DuplexPrinting");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string Stapling
        {
            get
            {
                return this.staplingField;
            }
            set
            {
                this.staplingField = value;
                this.RaisePropertyChanged("Stapling");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string OutputTray
        {
            get
            {
                return this.outputTrayField;
            }
            set
            {
                this.outputTrayField = value;
                this.RaisePropertyChanged("OutputTray");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string Orientation
        {
            get
            {
                return this.orientationField;
            }
            set
            {
                this.orientationField = value;
                this.RaisePropertyChanged("Orientation");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public bool DoNotPrintBlankPage
        {
            get
            {
                return this.doNotPrintBlankPageField;
            }
            set
            {
                this.doNotPrintBlankPageField = value;
                this.RaisePropertyChanged("DoNotPrintBlankPage");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public bool LetterheadPrintMode
        {
            get
            {
                return this.letterheadPrintModeField;
            }
            set
            {
                this.letterheadPrintModeField = value;
                this.RaisePropertyChanged("LetterheadPrintMode");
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
