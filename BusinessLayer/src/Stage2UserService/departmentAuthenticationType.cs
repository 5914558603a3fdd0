namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService/UserAuthentication")]
    public class departmentAuthenticationType : authenticationType 
    {
		private string departmentCodeField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string DepartmentCode 
		{
			get 
			{
				return this.departmentCodeField;
			}
			set 
			{
				this.departmentCodeField = value;
				this.RaisePropertyChanged("DepartmentCode");
			}
		}
    }
}
