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
    public class userPasswordResetAuthenticationType : authenticationType 
    {
				private string loginNameField;

		private string passwordField;

		private string newPasswordField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string LoginName 
		{
			get 
			{
				return this.loginNameField;
			}
			set 
			{
				this.loginNameField = value;
				this.RaisePropertyChanged("LoginName");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Password 
		{
			get 
			{
				return this.passwordField;
			}
			set 
			{
				this.passwordField = value;
				this.RaisePropertyChanged("Password");
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string NewPassword 
		{
			get 
			{
				return this.newPasswordField;
			}
			set 
			{
				this.newPasswordField = value;
				this.RaisePropertyChanged("NewPassword");
			}
		}
    }
}
