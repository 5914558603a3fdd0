/*
 * Holds one switch-on time and one switch-off time for XmlSerializer, each written as an XML
 * Schema time value rather than a full date-time. Each setter stores its value and then raises
 * PropertyChanged with the property's name, and OnTime is written before OffTime.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public partial class onOffTimeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Both fields are DateTime, but with DataType="time" only the time-of-day part is written,
        /// so the date part of an assigned value never reaches the XML.
        /// </summary>
        private System.DateTime onTimeField;
        
        private System.DateTime offTimeField;

        /// <summary>
        /// Nothing here requires OnTime to come before OffTime; for example, an on time of 18:00
        /// with an off time of 08:00 is stored and written as is.
        /// </summary>
        [XmlElement(DataType="time", Order = 0)]
        public System.DateTime OnTime {
            get {
                return this.onTimeField;
            }
            set {
                this.onTimeField = value;
                this.RaisePropertyChanged("OnTime");
            }
        }
        [XmlElement(DataType="time", Order = 1)]
        public System.DateTime OffTime {
            get {
                return this.offTimeField;
            }
            set {
                this.offTimeField = value;
                this.RaisePropertyChanged("OffTime");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null test and the call on one delegate, so a handler
            // removed in between causes no NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
