using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;


namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
	public class eMailPrintServiceType : abstractNetworkServiceType {
		
		private bool printOnErrorField;
		
		private bool printMessageBodyField;
		
		private bool printHeaderField;
		
		private bool enableErrorTransferField;
		
		private string errorTransferAddressField;
		
		private bool enableEMailPartialField;
		
		private int partialWaitTimeField;
		
		private int maxEMailBodyPrintField;
		
		private bool mDNReplyField;
		
		private string timeZoneField;
		
		public eMailPrintServiceType() {
			this.printOnErrorField = true;
			this.printMessageBodyField = true;
			this.printHeaderField = true;
			this.enableErrorTransferField = false;
			this.enableEMailPartialField = false;
			this.partialWaitTimeField = 24;
			this.maxEMailBodyPrintField = 5;
			this.mDNReplyField = false;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public bool PrintOnError {
			get {
				return this.printOnErrorField;
			}
			set {
				this.printOnErrorField = value;
				this.RaisePropertyChanged("PrintOnError");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public bool PrintMessageBody {
			get {
				return this.printMessageBodyField;
			}
			set {
				this.printMessageBodyField = value;
				this.RaisePropertyChanged("PrintMessageBody");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public bool PrintHeader {
			get {
				return this.printHeaderField;
			}
			set {
				this.printHeaderField = value;
				this.RaisePropertyChanged("PrintHeader");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public bool EnableErrorTransfer {
			get {
				return this.enableErrorTransferField;
			}
			set {
				this.enableErrorTransferField = value;
				this.RaisePropertyChanged("EnableErrorTransfer");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string ErrorTransferAddress {
			get {
				return this.errorTransferAddressField;
			}
			set {
				this.errorTransferAddressField = value;
				this.RaisePropertyChanged("ErrorTransferAddress");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public bool EnableEMailPartial {
			get {
				return this.enableEMailPartialField;
			}
			set {
				this.enableEMailPartialField = value;
				this.RaisePropertyChanged("EnableEMailPartial");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public int PartialWaitTime {
			get {
				return this.partialWaitTimeField;
			}
			set {
				this.partialWaitTimeField = value;
				this.RaisePropertyChanged("PartialWaitTime");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public int MaxEMailBodyPrint {
			get {
				return this.maxEMailBodyPrintField;
			}
			set {
				this.maxEMailBodyPrintField = value;
				this.RaisePropertyChanged("MaxEMailBodyPrint");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public bool MDNReply {
			get {
				return this.mDNReplyField;
			}
			set {
				this.mDNReplyField = value;
				this.RaisePropertyChanged("MDNReply");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public string TimeZone {
			get {
				return this.timeZoneField;
			}
			set {
				this.timeZoneField = value;
				this.RaisePropertyChanged("TimeZone");
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
	public class lDAPServiceType : abstractNetworkServiceType {
		
		private string attribute1Field;
		
		private string attribute2Field;
		
		private lDAPSearchMethodNameType searchMethodField;
		
		public lDAPServiceType() {
			this.searchMethodField = lDAPSearchMethodNameType.PartialMatch;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Attribute1 {
			get {
				return this.attribute1Field;
			}
			set {
				this.attribute1Field = value;
				this.RaisePropertyChanged("Attribute1");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Attribute2 {
			get {
				return this.attribute2Field;
			}
			set {
				this.attribute2Field = value;
				this.RaisePropertyChanged("Attribute2");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public lDAPSearchMethodNameType SearchMethod {
			get {
				return this.searchMethodField;
			}
			set {
				this.searchMethodField = value;
				this.RaisePropertyChanged("SearchMethod");
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
	public class netWareEnvironmentType : object, System.ComponentModel.INotifyPropertyChanged {
		
		private bool nDSField;
		
		private bool binderyField;

	    public event PropertyChangedEventHandler PropertyChanged;
		
		public netWareEnvironmentType() {
			this.nDSField = true;
			this.binderyField = true;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public bool NDS {
			get {
				return this.nDSField;
			}
			set {
				this.nDSField = value;
				this.RaisePropertyChanged("NDS");
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public bool Bindery {
			get {
				return this.binderyField;
			}
			set {
				this.binderyField = value;
				this.RaisePropertyChanged("Bindery");
			}
		}
		
		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
