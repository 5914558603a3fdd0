using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class pCLSettingType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private double formLineField;

        private double fontPitchField;

        private double fontPointSizeField;

        private int fontNumberField;

        private string lineTerminateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public double FormLine
        {
            get
            {
                return this.formLineField;
            }
            set
            {
                this.formLineField = value;
                this.RaisePropertyChanged("FormLine");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public double FontPitch
        {
            get
            {
                return this.fontPitchField;
            }
            set
            {
                this.fontPitchField = value;
                this.RaisePropertyChanged("FontPitch");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public double FontPointSize
        {
            get
            {
                return this.fontPointSizeField;
            }
            set
            {
                this.fontPointSizeField = value;
                this.RaisePropertyChanged("FontPointSize");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public int FontNumber
        {
            get
            {
                return this.fontNumberField;
            }
            set
            {
                this.fontNumberField = value;
                this.RaisePropertyChanged("FontNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string LineTerminate
        {
            get
            {
                return this.lineTerminateField;
            }
            set
            {
                this.lineTerminateField = value;
                this.RaisePropertyChanged("LineTerminate");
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
