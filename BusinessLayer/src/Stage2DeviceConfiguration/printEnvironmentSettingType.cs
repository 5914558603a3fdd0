#pragma warning disable 1591

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using System.Xml;
    using System.CodeDom.Compiler;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.printer-vendor.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class printEnvironmentSettingType : abstractEnvironmentSettingType {
        
        private bool usbDirectPrintField;
        
        private generalPrintType generalField;
        
        private rawJobSettingType defaultRawJobSettingField;
        
        private otherRawJobSettingType[] otherRawJobSettingListField;
        
        private eFilingPrintType efilingField;
        
        private eMailPrintType emailField;
        
        private rXPrintType rXPrintField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool UsbDirectPrint {
            get {
                return this.usbDirectPrintField;
            }
            set {
                this.usbDirectPrintField = value;
                this.RaisePropertyChanged("UsbDirectPrint");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public generalPrintType General {
            get {
                return this.generalField;
            }
            set {
                this.generalField = value;
                this.RaisePropertyChanged("General");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public rawJobSettingType DefaultRawJobSetting {
            get {
                return this.defaultRawJobSettingField;
            }
            set {
                this.defaultRawJobSettingField = value;
                this.RaisePropertyChanged("DefaultRawJobSetting");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OtherRawJobSetting", IsNullable=false)]
        public otherRawJobSettingType[] OtherRawJobSettingList {
            get {
                return this.otherRawJobSettingListField;
            }
            set {
                this.otherRawJobSettingListField = value;
                this.RaisePropertyChanged("OtherRawJobSettingList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public eFilingPrintType Efiling {
            get {
                return this.efilingField;
            }
            set {
                this.efilingField = value;
                this.RaisePropertyChanged("Efiling");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public eMailPrintType Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public rXPrintType RXPrint {
            get {
                return this.rXPrintField;
            }
            set {
                this.rXPrintField = value;
                this.RaisePropertyChanged("RXPrint");
            }
        }
    }
}

#pragma warning restore 1591
