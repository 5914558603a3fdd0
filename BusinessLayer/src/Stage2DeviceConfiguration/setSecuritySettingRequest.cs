using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
	/// <summary>
	/// setSecuritySetting メッセージです。
	/// </summary>
	[MessageContract(IsWrapped = false)]
	[DebuggerStepThrough()]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]

	public class setSecuritySettingRequest
	{

		[MessageHeader(Namespace = "http://www.devicevendor.example/e-STUDIO/Common")]
		public sessionTokenType sessionHeader;

		[MessageBodyMember(Namespace = "http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration", Order = 0)]
		public setSecuritySetting setSecuritySetting;

		public setSecuritySettingRequest()
		{
		}

		public setSecuritySettingRequest(sessionTokenType sessionHeader, setSecuritySetting setSecuritySetting)
		{
			this.sessionHeader = sessionHeader;
			this.setSecuritySetting = setSecuritySetting;
		}
	}
}
