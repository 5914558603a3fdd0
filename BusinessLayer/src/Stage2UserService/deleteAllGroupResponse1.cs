namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.ServiceModel;

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class deleteAllGroupResponse1 {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
		public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.deleteAllGroupResponse deleteAllGroupResponse;
		
		public deleteAllGroupResponse1() {
		}
		
		public deleteAllGroupResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.deleteAllGroupResponse deleteAllGroupResponse) {
			this.deleteAllGroupResponse = deleteAllGroupResponse;
		}
	}
}
