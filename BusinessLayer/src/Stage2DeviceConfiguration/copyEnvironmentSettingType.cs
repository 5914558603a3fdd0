using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class copyEnvironmentSettingType : abstractEnvironmentSettingType
    {

        private int maxCopyField;

        private string auto2SideModeField;

        private string sortModePriorityField;

        private string autoPaperSourceChangeField;

        private bool suspendPrintingField;

        private string defaultModeOfAutoColorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public int MaxCopy
        {
            get
            {
                return this.maxCopyField;
            }
            set
            {
                this.maxCopyField = value;
                this.RaisePropertyChanged("MaxCopy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Auto2SideMode
        {
            get
            {
                return this.auto2SideModeField;
            }
            set
            {
                this.auto2SideModeField = value;
                this.RaisePropertyChanged("Auto2SideMode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string SortModePriority
        {
            get
            {
                return this.sortModePriorityField;
            }
            set
            {
                this.sortModePriorityField = value;
                this.RaisePropertyChanged("SortModePriority");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string DefaultModeOfAutoColor
        {
            get
            {
                return this.defaultModeOfAutoColorField;
            }
            set
            {
                this.defaultModeOfAutoColorField = value;
                this.RaisePropertyChanged("DefaultModeOfAutoColor");
            }
        }
    }
}
