namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    using System.Xml.Serialization;
    using System.ServiceModel;

    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class getEWBDefaultPageFileRequest
    {

        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getEWBDefaultPageFile getEWBDefaultPageFile;

        public getEWBDefaultPageFileRequest()
        {
        }

        public getEWBDefaultPageFileRequest(sessionTokenType sessionHeader, getEWBDefaultPageFile getEWBDefaultPageFile)
        {
            this.sessionHeader = sessionHeader;
            this.getEWBDefaultPageFile = getEWBDefaultPageFile;
        }
    }

}
