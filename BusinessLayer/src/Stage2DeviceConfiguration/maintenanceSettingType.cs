using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class maintenanceSettingType : abstractEnvironmentSettingType
    {

        private supplyOrderType supplyOrderField;

        private serviceNotifyType[] serviceNotifyField;

        private systemUpdateType systemUpdateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public supplyOrderType SupplyOrder
        {
            get
            {
                return this.supplyOrderField;
            }
            set
            {
                this.supplyOrderField = value;
                this.RaisePropertyChanged("SupplyOrder");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ServiceNotify", Order = 1)]
        public serviceNotifyType[] ServiceNotify
        {
            get
            {
                return this.serviceNotifyField;
            }
            set
            {
                this.serviceNotifyField = value;
                this.RaisePropertyChanged("ServiceNotify");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public systemUpdateType SystemUpdate
        {
            get
            {
                return this.systemUpdateField;
            }
            set
            {
                this.systemUpdateField = value;
                this.RaisePropertyChanged("SystemUpdate");
            }
        }
    }
}
