namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.ServiceModel;

	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class loginResponse1 {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService/UserAuthentication", Order=0)]
		public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.loginResponse loginResponse;
		
		public loginResponse1() {
		}
		
		public loginResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.loginResponse loginResponse) 
            : base() {
			this.loginResponse = loginResponse;
		}
	}
}
