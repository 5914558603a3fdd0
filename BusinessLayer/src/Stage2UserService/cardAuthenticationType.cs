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
    public class cardAuthenticationType : authenticationType 
    {
		private string typeField;

		private string pINField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Type 
		{
			get 
			{
				return this.typeField;
			}
			set 
			{
				this.typeField = value;
				this.RaisePropertyChanged("Type");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string PIN 
		{
			get 
			{
				return this.pINField;
			}
			set 
			{
				this.pINField = value;
				this.RaisePropertyChanged("PIN");
			}
		}
    }
}
