/*
 * Holds a week of power schedules for XmlSerializer as seven onOffTimeType entries, one per
 * weekday from Sunday to Saturday. Each setter stores the reference and then raises
 * PropertyChanged with the day's name. The Order values write the days Sunday first and Saturday
 * last, and a day left null is written with no element.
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
    public partial class weeklyTimerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Each day is a separate reference. Assigning the same onOffTimeType object to two days
        /// makes them share it, so editing one day's times changes the other's too.
        /// </summary>
        private onOffTimeType sundayField;
        
        private onOffTimeType mondayField;
        
        private onOffTimeType tuesdayField;
        
        private onOffTimeType wednesdayField;
        
        private onOffTimeType thursdayField;
        
        private onOffTimeType fridayField;
        
        private onOffTimeType saturdayField;

        /// <summary>
        /// Sunday takes Order 0, so the week starts on Sunday in the XML; the sequence runs Sunday,
        /// Monday, Tuesday, Wednesday, Thursday, Friday, Saturday at Orders 0 to 6.
        /// </summary>
        [XmlElement(Order = 0)]
        public onOffTimeType Sunday {
            get {
                return this.sundayField;
            }
            set {
                // This setter does not subscribe to the day object's PropertyChanged, so later
                // changes to that day's OnTime or OffTime raise no event on the weekly timer.
                this.sundayField = value;
                this.RaisePropertyChanged("Sunday");
            }
        }
        [XmlElement(Order = 1)]
        public onOffTimeType Monday {
            get {
                return this.mondayField;
            }
            set {
                this.mondayField = value;
                this.RaisePropertyChanged("Monday");
            }
        }
        [XmlElement(Order = 2)]
        public onOffTimeType Tuesday {
            get {
                return this.tuesdayField;
            }
            set {
                this.tuesdayField = value;
                this.RaisePropertyChanged("Tuesday");
            }
        }
        [XmlElement(Order = 3)]
        public onOffTimeType Wednesday {
            get {
                return this.wednesdayField;
            }
            set {
                this.wednesdayField = value;
                this.RaisePropertyChanged("Wednesday");
            }
        }
        [XmlElement(Order = 4)]
        public onOffTimeType Thursday {
            get {
                return this.thursdayField;
            }
            set {
                this.thursdayField = value;
                this.RaisePropertyChanged("Thursday");
            }
        }
        [XmlElement(Order = 5)]
        public onOffTimeType Friday {
            get {
                return this.fridayField;
            }
            set {
                this.fridayField = value;
                this.RaisePropertyChanged("Friday");
            }
        }
        /// <summary>
        /// Saturday ends the sequence at Order 6; renumbering any day changes the element order in
        /// the output.
        /// </summary>
        [XmlElement(Order = 6)]
        public onOffTimeType Saturday {
            get {
                return this.saturdayField;
            }
            set {
                this.saturdayField = value;
                this.RaisePropertyChanged("Saturday");
            }
        }
        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region property change functions
        protected void RaisePropertyChanged(string propertyName) {
            // Copying PropertyChanged to a local before the null test stops a concurrent
            // unsubscribe from causing a NullReferenceException between the test and the call.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
