namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.Xml.Serialization;

	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteGroupResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
		private operationResultType resultField;

		private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public operationResultType Result 
		{
			get 
			{
				return this.resultField;
			}
			set 
			{
				this.resultField = value;
				this.RaisePropertyChanged("Result");
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged 
		{
			add 
			{
				System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler handler2;
				
				do 
				{
					handler2 = handler;
					var handler3 = System.Delegate.Combine(handler2, value);
					handler = 
						System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, (System.ComponentModel.PropertyChangedEventHandler)handler3, handler2);
				}
				while (((object)handler != (object)handler2));
				
			}
			remove 
			{
				System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
				System.ComponentModel.PropertyChangedEventHandler handler2;
				
				do 
				{
					handler2 = handler;
					var handler3 = System.Delegate.Remove(handler2, value);
					handler = 
						System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, (System.ComponentModel.PropertyChangedEventHandler)handler3, handler2);
				}
				while (((object)handler != (object)handler2));
				
			}
		}

		protected void RaisePropertyChanged(string propertyName) 
		{
			System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
			if ((handler != null)) 
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
