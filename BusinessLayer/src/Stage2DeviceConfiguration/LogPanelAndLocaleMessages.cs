using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    #pragma warning disable 1591

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogOptionalInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private logCategoryNameType logCategoryField;
        
        private string nameField;
        
        [XmlElementAttribute(Order=0)]
        public logCategoryNameType LogCategory {
            get {
                return this.logCategoryField;
            }
            set {
                this.logCategoryField = value;
                this.RaisePropertyChanged("LogCategory");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogOptionalInfoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] optionalFieldNameListField;
        
        [XmlArrayAttribute(Order=0)]
        [XmlArrayItemAttribute("Item", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IsNullable=false)]
        public string[] OptionalFieldNameList {
            get {
                return this.optionalFieldNameListField;
            }
            set {
                this.optionalFieldNameListField = value;
                this.RaisePropertyChanged("OptionalFieldNameList");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class getLogOptionalInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogOptionalInfo getLogOptionalInfo;
        
        public getLogOptionalInfoRequest() {
        }
        
        public getLogOptionalInfoRequest(sessionTokenType sessionHeader, getLogOptionalInfo getLogOptionalInfo) {
            this.sessionHeader = sessionHeader;
            this.getLogOptionalInfo = getLogOptionalInfo;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class getLogOptionalInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogOptionalInfoResponse getLogOptionalInfoResponse;
        
        public getLogOptionalInfoResponse1() {
        }
        
        public getLogOptionalInfoResponse1(getLogOptionalInfoResponse getLogOptionalInfoResponse) {
            this.getLogOptionalInfoResponse = getLogOptionalInfoResponse;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogOptionalInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private logCategoryNameType logCategoryField;
        
        private string nameField;
        
        private string[] optionalFieldNameListField;
        
        [XmlElementAttribute(Order=0)]
        public logCategoryNameType LogCategory {
            get {
                return this.logCategoryField;
            }
            set {
                this.logCategoryField = value;
                this.RaisePropertyChanged("LogCategory");
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [XmlArrayAttribute(Order=2)]
        [XmlArrayItemAttribute("Item", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IsNullable=false)]
        public string[] OptionalFieldNameList {
            get {
                return this.optionalFieldNameListField;
            }
            set {
                this.optionalFieldNameListField = value;
                this.RaisePropertyChanged("OptionalFieldNameList");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogOptionalInfoResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private operationResultType resultField;
        
        [XmlElementAttribute(Order=0)]
        public operationResultType Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class setLogOptionalInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogOptionalInfo setLogOptionalInfo;
        
        public setLogOptionalInfoRequest() {
        }
        
        public setLogOptionalInfoRequest(sessionTokenType sessionHeader, setLogOptionalInfo setLogOptionalInfo) {
            this.sessionHeader = sessionHeader;
            this.setLogOptionalInfo = setLogOptionalInfo;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class setLogOptionalInfoResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogOptionalInfoResponse setLogOptionalInfoResponse;
        
        public setLogOptionalInfoResponse1() {
        }
        
        public setLogOptionalInfoResponse1(setLogOptionalInfoResponse setLogOptionalInfoResponse) {
            this.setLogOptionalInfoResponse = setLogOptionalInfoResponse;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getPanelSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getPanelSettingResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private panelDisplayManagementSettingType panelDisplayManagementSettingField;
        
        [XmlElementAttribute(Order=0)]
        public panelDisplayManagementSettingType PanelDisplayManagementSetting {
            get {
                return this.panelDisplayManagementSettingField;
            }
            set {
                this.panelDisplayManagementSettingField = value;
                this.RaisePropertyChanged("PanelDisplayManagementSetting");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class getPanelSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getPanelSetting getPanelSetting;
        
        public getPanelSettingRequest() {
        }
        
        public getPanelSettingRequest(sessionTokenType sessionHeader, getPanelSetting getPanelSetting) {
            this.sessionHeader = sessionHeader;
            this.getPanelSetting = getPanelSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class getPanelSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getPanelSettingResponse getPanelSettingResponse;
        
        public getPanelSettingResponse1() {
        }
        
        public getPanelSettingResponse1(getPanelSettingResponse getPanelSettingResponse) {
            this.getPanelSettingResponse = getPanelSettingResponse;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setPanelSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        private panelDisplayManagementSettingType panelDisplayManagementSettingField;
        
        [XmlElementAttribute(Order=0)]
        public panelDisplayManagementSettingType PanelDisplayManagementSetting {
            get {
                return this.panelDisplayManagementSettingField;
            }
            set {
                this.panelDisplayManagementSettingField = value;
                this.RaisePropertyChanged("PanelDisplayManagementSetting");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setPanelSettingResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private operationResultType resultField;
        
        [XmlElementAttribute(Order=0)]
        public operationResultType Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class setPanelSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setPanelSetting setPanelSetting;
        
        public setPanelSettingRequest() {
        }
        
        public setPanelSettingRequest(sessionTokenType sessionHeader, setPanelSetting setPanelSetting) {
            this.sessionHeader = sessionHeader;
            this.setPanelSetting = setPanelSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    public class setPanelSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setPanelSettingResponse setPanelSettingResponse;
        
        public setPanelSettingResponse1() {
        }
        
        public setPanelSettingResponse1(setPanelSettingResponse setPanelSettingResponse) {
            this.setPanelSettingResponse = setPanelSettingResponse;
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLocaleSetting : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SerializableAttribute()]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLocaleSettingResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private localeSettingType localeSettingField;
        
        [XmlElementAttribute(Order=0)]
        public localeSettingType LocaleSetting {
            get {
                return this.localeSettingField;
            }
            set {
                this.localeSettingField = value;
                this.RaisePropertyChanged("LocaleSetting");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    #pragma warning restore 1591
}
