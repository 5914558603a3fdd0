namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.ServiceModel;

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class deleteGroupRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
		public sessionTokenType sessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
		public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.deleteGroup deleteGroup;
		
		public deleteGroupRequest() {
		}
		
		public deleteGroupRequest(sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.deleteGroup deleteGroup) {
			this.sessionHeader = sessionHeader;
			this.deleteGroup = deleteGroup;
		}
	}
}
