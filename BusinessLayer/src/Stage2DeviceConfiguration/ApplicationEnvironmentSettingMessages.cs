namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getAllApplicationEnvironmentSettingRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllApplicationEnvironmentSetting getAllApplicationEnvironmentSetting;

        public getAllApplicationEnvironmentSettingRequest()
        {
        }

        public getAllApplicationEnvironmentSettingRequest(sessionTokenType sessionHeader, getAllApplicationEnvironmentSetting getAllApplicationEnvironmentSetting)
        {
            this.sessionHeader = sessionHeader;
            this.getAllApplicationEnvironmentSetting = getAllApplicationEnvironmentSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getAllApplicationEnvironmentSettingResponse1
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllApplicationEnvironmentSettingResponse getAllApplicationEnvironmentSettingResponse;

        public getAllApplicationEnvironmentSettingResponse1()
        {
        }

        public getAllApplicationEnvironmentSettingResponse1(getAllApplicationEnvironmentSettingResponse getAllApplicationEnvironmentSettingResponse)
        {
            this.getAllApplicationEnvironmentSettingResponse = getAllApplicationEnvironmentSettingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setAllApplicationEnvironmentSettingRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllApplicationEnvironmentSetting setAllApplicationEnvironmentSetting;

        public setAllApplicationEnvironmentSettingRequest()
        {
        }

        public setAllApplicationEnvironmentSettingRequest(sessionTokenType sessionHeader, setAllApplicationEnvironmentSetting setAllApplicationEnvironmentSetting)
        {
            this.sessionHeader = sessionHeader;
            this.setAllApplicationEnvironmentSetting = setAllApplicationEnvironmentSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setAllApplicationEnvironmentSettingResponse1
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllApplicationEnvironmentSettingResponse setAllApplicationEnvironmentSettingResponse;

        public setAllApplicationEnvironmentSettingResponse1()
        {
        }

        public setAllApplicationEnvironmentSettingResponse1(setAllApplicationEnvironmentSettingResponse setAllApplicationEnvironmentSettingResponse)
        {
            this.setAllApplicationEnvironmentSettingResponse = setAllApplicationEnvironmentSettingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getApplicationEnvironmentSettingRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getApplicationEnvironmentSetting getApplicationEnvironmentSetting;

        public getApplicationEnvironmentSettingRequest()
        {
        }

        public getApplicationEnvironmentSettingRequest(sessionTokenType sessionHeader, getApplicationEnvironmentSetting getApplicationEnvironmentSetting)
        {
            this.sessionHeader = sessionHeader;
            this.getApplicationEnvironmentSetting = getApplicationEnvironmentSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getApplicationEnvironmentSettingResponse1
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getApplicationEnvironmentSettingResponse getApplicationEnvironmentSettingResponse;

        public getApplicationEnvironmentSettingResponse1()
        {
        }

        public getApplicationEnvironmentSettingResponse1(getApplicationEnvironmentSettingResponse getApplicationEnvironmentSettingResponse)
        {
            this.getApplicationEnvironmentSettingResponse = getApplicationEnvironmentSettingResponse;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setApplicationEnvironmentSettingRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setApplicationEnvironmentSetting setApplicationEnvironmentSetting;

        public setApplicationEnvironmentSettingRequest()
        {
        }

        public setApplicationEnvironmentSettingRequest(sessionTokenType sessionHeader, setApplicationEnvironmentSetting setApplicationEnvironmentSetting)
        {
            this.sessionHeader = sessionHeader;
            this.setApplicationEnvironmentSetting = setApplicationEnvironmentSetting;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class setApplicationEnvironmentSettingResponse1
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setApplicationEnvironmentSettingResponse setApplicationEnvironmentSettingResponse;

        public setApplicationEnvironmentSettingResponse1()
        {
        }

        public setApplicationEnvironmentSettingResponse1(setApplicationEnvironmentSettingResponse setApplicationEnvironmentSettingResponse)
        {
            this.setApplicationEnvironmentSettingResponse = setApplicationEnvironmentSettingResponse;
        }
    }
}
