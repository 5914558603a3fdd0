/*
 * Declares two XmlSerializer types that describe which values a setting allows: rangeType holds a
 * maximum and a minimum as text, and restrictionType holds a range, a list of allowed values, or
 * both. Each setter stores its value and then raises PropertyChanged with the property's name.
 * rangeType is bound to the common XML namespace and restrictionType to the device-configuration
 * namespace.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public partial class rangeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The limits are kept as strings, so no numeric parsing happens here, and nothing checks
        /// that Minimum is not greater than Maximum.
        /// </summary>
        private string maximumField;
        
        private string minimumField;

        /// <summary>
        /// Maximum comes first in the XML, before Minimum, because of the Order values 0 and 1.
        /// </summary>
        [XmlElement(Order = 0)]
        public string Maximum {
            get {
                return this.maximumField;
            }
            set {
                this.maximumField = value;
                this.RaisePropertyChanged("Maximum");
            }
        }
        [XmlElement(Order = 1)]
        public string Minimum {
            get {
                return this.minimumField;
            }
            set {
                this.minimumField = value;
                this.RaisePropertyChanged("Minimum");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        /// <summary>
        /// The event is copied to a local before the null test, so a handler removed between test
        /// and call does not cause a NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class restrictionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A null range or a null value list is left out of the output, so a restriction may carry
        /// either one, both, or neither.
        /// </summary>
        private rangeType rangeField;
        
        private string[] valueListField;

        [XmlElement(Order = 0)]
        public rangeType Range {
            get {
                return this.rangeField;
            }
            set {
                this.rangeField = value;
                this.RaisePropertyChanged("Range");
            }
        }
        /// <summary>
        /// The list is written as a ValueList wrapper with one Item element per string, in the
        /// common namespace; with IsNullable=false a null string in the array is skipped rather
        /// than written as xsi:nil.
        /// </summary>
        [XmlArrayItem("Item", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common", IsNullable=false)]
        [XmlArray(Order = 1)]
        public string[] ValueList {
            // The stored array is returned directly, so changing an entry in place raises no
            // PropertyChanged; assigning a new array does.
            get {
                return this.valueListField;
            }
            set {
                this.valueListField = value;
                this.RaisePropertyChanged("ValueList");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Same copy-then-test pattern as rangeType: the delegate is read once, so the test and
            // the call see the same handlers.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
