using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class voidWidthControlType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool enableField;

        private string imagePositionField;

        private int widthOfShiftOrCutField;

        private bool widthOfShiftOrCutFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public bool Enable
        {
            get
            {
                return this.enableField;
            }
            set
            {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string ImagePosition
        {
            get
            {
                return this.imagePositionField;
            }
            set
            {
                this.imagePositionField = value;
                this.RaisePropertyChanged("ImagePosition");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public int WidthOfShiftOrCut
        {
            get
            {
                return this.widthOfShiftOrCutField;
            }
            set
            {
                this.widthOfShiftOrCutField = value;
                this.RaisePropertyChanged("WidthOfShiftOrCut");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WidthOfShiftOrCutSpecified
        {
            get
            {
                return this.widthOfShiftOrCutFieldSpecified;
            }
            set
            {
                this.widthOfShiftOrCutFieldSpecified = value;
                this.RaisePropertyChanged("WidthOfShiftOrCutSpecified");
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
