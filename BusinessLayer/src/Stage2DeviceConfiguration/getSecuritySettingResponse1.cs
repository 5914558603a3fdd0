using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    /// <summary>
    /// getSecuritySettingResponse メッセージです。
    /// </summary>
    [MessageContract(IsWrapped = false)]
    [DebuggerStepThrough()]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]

    public class getSecuritySettingResponse1
    {

        [MessageBodyMember(Namespace = "http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration", Order = 0)]
        public getSecuritySettingResponse getSecuritySettingResponse;

        public getSecuritySettingResponse1()
        {
        }

        public getSecuritySettingResponse1(getSecuritySettingResponse getSecuritySettingResponse)
        {
            this.getSecuritySettingResponse = getSecuritySettingResponse;
        }
    }
}
