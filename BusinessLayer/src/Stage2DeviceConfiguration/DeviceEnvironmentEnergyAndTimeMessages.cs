using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ComponentModel;


namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setAllDeviceEnvironmentSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setAllDeviceEnvironmentSetting setAllDeviceEnvironmentSetting;
        
        public setAllDeviceEnvironmentSettingRequest() {
        }
        
        public setAllDeviceEnvironmentSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setAllDeviceEnvironmentSetting setAllDeviceEnvironmentSetting) {
            this.sessionHeader = sessionHeader;
            this.setAllDeviceEnvironmentSetting = setAllDeviceEnvironmentSetting;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setAllDeviceEnvironmentSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setAllDeviceEnvironmentSettingResponse setAllDeviceEnvironmentSettingResponse;
        
        public setAllDeviceEnvironmentSettingResponse1() {
        }
        
        public setAllDeviceEnvironmentSettingResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setAllDeviceEnvironmentSettingResponse setAllDeviceEnvironmentSettingResponse) {
            this.setAllDeviceEnvironmentSettingResponse = setAllDeviceEnvironmentSettingResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getEnergySaveSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getEnergySaveSetting getEnergySaveSetting;
        
        public getEnergySaveSettingRequest() {
        }
        
        public getEnergySaveSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getEnergySaveSetting getEnergySaveSetting) {
            this.sessionHeader = sessionHeader;
            this.getEnergySaveSetting = getEnergySaveSetting;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getEnergySaveSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getEnergySaveSettingResponse getEnergySaveSettingResponse;
        
        public getEnergySaveSettingResponse1() {
        }
        
        public getEnergySaveSettingResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getEnergySaveSettingResponse getEnergySaveSettingResponse) {
            this.getEnergySaveSettingResponse = getEnergySaveSettingResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setEnergySaveSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setEnergySaveSetting setEnergySaveSetting;
        
        public setEnergySaveSettingRequest() {
        }
        
        public setEnergySaveSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setEnergySaveSetting setEnergySaveSetting) {
            this.sessionHeader = sessionHeader;
            this.setEnergySaveSetting = setEnergySaveSetting;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setEnergySaveSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setEnergySaveSettingResponse setEnergySaveSettingResponse;
        
        public setEnergySaveSettingResponse1() {
        }
        
        public setEnergySaveSettingResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setEnergySaveSettingResponse setEnergySaveSettingResponse) {
            this.setEnergySaveSettingResponse = setEnergySaveSettingResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getTimeSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getTimeSetting getTimeSetting;
        
        public getTimeSettingRequest() {
        }
        
        public getTimeSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getTimeSetting getTimeSetting) {
            this.sessionHeader = sessionHeader;
            this.getTimeSetting = getTimeSetting;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getTimeSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getTimeSettingResponse getTimeSettingResponse;
        
        public getTimeSettingResponse1() {
        }
        
        public getTimeSettingResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getTimeSettingResponse getTimeSettingResponse) {
            this.getTimeSettingResponse = getTimeSettingResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setTimeSettingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setTimeSetting setTimeSetting;
        
        public setTimeSettingRequest() {
        }
        
        public setTimeSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setTimeSetting setTimeSetting) {
            this.sessionHeader = sessionHeader;
            this.setTimeSetting = setTimeSetting;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setTimeSettingResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setTimeSettingResponse setTimeSettingResponse;
        
        public setTimeSettingResponse1() {
        }
        
        public setTimeSettingResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.setTimeSettingResponse setTimeSettingResponse) {
            this.setTimeSettingResponse = setTimeSettingResponse;
        }
    }
}
