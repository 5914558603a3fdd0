using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <summary>
    /// getSecuritySetting メッセージです。
    /// </summary>
    [MessageContract(IsWrapped = false)]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]

    public class getSecuritySettingRequest
    {

        [MessageHeader(Namespace = "http://www.devicevendor.example/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;

        [MessageBodyMember(Namespace = "http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration", Order = 0)]
        [XmlArrayItem("Type", IsNullable = false)]
        public string[] getSecuritySetting;

        public getSecuritySettingRequest()
        {
        }

        public getSecuritySettingRequest(sessionTokenType sessionHeader, string[] getSecuritySetting)
        {
            this.sessionHeader = sessionHeader;
            this.getSecuritySetting = getSecuritySetting;
        }
    }
}
