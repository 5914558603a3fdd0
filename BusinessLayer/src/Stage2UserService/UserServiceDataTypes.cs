/*
 * Declares the XML types the user service exchanges for its session token, for user import and
 * export, and for user, group and role counts. A request wrapper such as importUserInfo holds a
 * parameter object. That parameter's Item is either a detailed options object or an operation
 * status ID string. Each reply wrapper holds a typed response body. Every class that has
 * properties raises PropertyChanged from each setter through its own RaisePropertyChanged helper,
 * and the XmlElement Order values fix the element sequence XmlSerializer writes and expects when
 * reading.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.Xml.Serialization;

    /// <summary>
    /// Carries the session token that every request contract in the message contracts sends as its
    /// sessionHeader SOAP header; the token string travels as a single Token element.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public class sessionTokenType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string tokenField;

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, including one that stores the
        /// value already held, so a listener cannot take the event as proof that the value changed.
        /// </summary>
        [XmlElement(Order=0)]
        public string Token { get { return this.tokenField; } set { this.tokenField = value; this.RaisePropertyChanged("Token"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the event into a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot leave a null delegate to invoke; with no
        /// subscribers the call does nothing. Each class below repeats this helper with the same
        /// behaviour.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Has no members, so it is written as an empty element and carries no data beyond being
    /// present.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
    public class midaTraServiceExceptionType { }

    /// <summary>
    /// Being abstract with no members, it cannot be created itself; any value of this type is an
    /// instance of some derived class.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public abstract class abstractNotificationType { }

    /// <summary>
    /// OperationSuccess is the first member and therefore the default value, so a Result that was
    /// never assigned, or whose element was missing when the XML was read, reads as success rather
    /// than failure.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public enum operationResultType { OperationSuccess, OperationFailed }

    /// <summary>
    /// Overwrite is the only named member and also the default, so a new importUserInfoType already
    /// carries it in MethodType without being set.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public enum importMethodNameType { Overwrite }

    /// <summary>
    /// XML is both the sole member and the default, so ExportFileFormat needs no assignment to be
    /// valid.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public enum exportFileFormatNameType { XML }

    /// <summary>
    /// Combined is the only member; whether it is sent at all is decided by ExtendedInfoSpecified
    /// on exportUserInfoType, not by this value.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public enum exportUserExtendedInfoNameType { Combined }

    /// <summary>
    /// AnonymousType=true gives the schema type no name of its own, so it is defined inline by the
    /// element that uses it; the message contracts send it as the body of the import request, and
    /// its only content is Parameter.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importUserInfo : object, System.ComponentModel.INotifyPropertyChanged
    {
        private importUserInfoParameterType parameterField;

        [XmlElement(Order=0)]
        public importUserInfoParameterType Parameter { get { return this.parameterField; } set { this.parameterField = value; this.RaisePropertyChanged("Parameter"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importUserInfoParameterType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private object itemField;

        /// <summary>
        /// XmlSerializer picks the element from the runtime type of Item: an importUserInfoType is
        /// written as ImportUserInfo and a string as OperationStatusID. Reading either element sets
        /// Item to an object of that type. A value of any other type makes serialization fail, and
        /// code reading Item has to test its type before casting.
        /// </summary>
        [XmlElement("ImportUserInfo", typeof(importUserInfoType), Order=0)]
        [XmlElement("OperationStatusID", typeof(string), Order=0)]
        public object Item { get { return this.itemField; } set { this.itemField = value; this.RaisePropertyChanged("Item"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Holds the import options; the four elements are written in the Order shown, FileName first
    /// and TimeOut last, and a reader expecting that sequence depends on it.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importUserInfoType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string fileNameField;

        private importMethodNameType methodTypeField;

        /// <summary>
        /// With no RoleGroupSpecified companion, RoleGroup is always written, as false unless it
        /// was set.
        /// </summary>
        private bool roleGroupField;

        /// <summary>
        /// Kept as a string rather than a number, so its text is sent exactly as assigned and is
        /// not checked or converted here.
        /// </summary>
        private string timeOutField;

        [XmlElement(Order=0)]
        public string FileName { get { return this.fileNameField; } set { this.fileNameField = value; this.RaisePropertyChanged("FileName"); } }

        [XmlElement(Order=1)]
        public importMethodNameType MethodType { get { return this.methodTypeField; } set { this.methodTypeField = value; this.RaisePropertyChanged("MethodType"); } }

        [XmlElement(Order=2)]
        public bool RoleGroup { get { return this.roleGroupField; } set { this.roleGroupField = value; this.RaisePropertyChanged("RoleGroup"); } }

        [XmlElement(Order=3)]
        public string TimeOut { get { return this.timeOutField; } set { this.timeOutField = value; this.RaisePropertyChanged("TimeOut"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Anonymous body of the import reply; Response stays null if the reply has no Response
    /// element, so callers check it before reading the status.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importUserInfoResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        private operationStatusResponseType responseField;

        [XmlElement(Order=0)]
        public operationStatusResponseType Response { get { return this.responseField; } set { this.responseField = value; this.RaisePropertyChanged("Response"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Reports the outcome of an operation as an ID plus a result, written in that order.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class operationStatusResponseType : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// OperationStatusID is also the element name of the string choice in
        /// importUserInfoParameterType.Item and exportUserInfoParameterType.Item.
        /// </summary>
        private string operationStatusIDField;

        private operationResultType resultField;

        [XmlElement(Order=0)]
        public string OperationStatusID { get { return this.operationStatusIDField; } set { this.operationStatusIDField = value; this.RaisePropertyChanged("OperationStatusID"); } }

        [XmlElement(Order=1)]
        public operationResultType Result { get { return this.resultField; } set { this.resultField = value; this.RaisePropertyChanged("Result"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Anonymous body of the export request, wrapping a single Parameter in the same shape as
    /// importUserInfo.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportUserInfo : object, System.ComponentModel.INotifyPropertyChanged
    {
        private exportUserInfoParameterType parameterField;

        [XmlElement(Order=0)]
        public exportUserInfoParameterType Parameter { get { return this.parameterField; } set { this.parameterField = value; this.RaisePropertyChanged("Parameter"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportUserInfoParameterType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private object itemField;

        /// <summary>
        /// Same choice rule as the import parameter: an exportUserInfoType is written as
        /// ExportUserInfo and a string as OperationStatusID, and any other runtime type fails to
        /// serialize.
        /// </summary>
        [XmlElement("ExportUserInfo", typeof(exportUserInfoType), Order=0)]
        [XmlElement("OperationStatusID", typeof(string), Order=0)]
        public object Item { get { return this.itemField; } set { this.itemField = value; this.RaisePropertyChanged("Item"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Export options: ExportFileFormat is always written, ExtendedInfo only when
    /// ExtendedInfoSpecified is true.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportUserInfoType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private exportFileFormatNameType exportFileFormatField;

        private exportUserExtendedInfoNameType extendedInfoField;

        private bool extendedInfoFieldSpecified;

        [XmlElement(Order=0)]
        public exportFileFormatNameType ExportFileFormat { get { return this.exportFileFormatField; } set { this.exportFileFormatField = value; this.RaisePropertyChanged("ExportFileFormat"); } }

        [XmlElement(Order=1)]
        public exportUserExtendedInfoNameType ExtendedInfo { get { return this.extendedInfoField; } set { this.extendedInfoField = value; this.RaisePropertyChanged("ExtendedInfo"); } }

        /// <summary>
        /// XmlSerializer treats a bool property named after another member plus Specified as that
        /// member's presence flag. While it is false, the default, ExtendedInfo is left out of the
        /// XML, and when reading it is set to true only if the element was present. XmlIgnore keeps
        /// the flag itself from becoming an element. Assigning ExtendedInfo alone therefore does
        /// not send it; this flag must be set too.
        /// </summary>
        [XmlIgnore]
        public bool ExtendedInfoSpecified { get { return this.extendedInfoFieldSpecified; } set { this.extendedInfoFieldSpecified = value; this.RaisePropertyChanged("ExtendedInfoSpecified"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Anonymous body of the export reply; Response is null if the reply omits that element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportUserInfoResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        private exportUserInfoResponseType responseField;

        [XmlElement(Order=0)]
        public exportUserInfoResponseType Response { get { return this.responseField; } set { this.responseField = value; this.RaisePropertyChanged("Response"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportUserInfoResponseType : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The only data the export reply carries; it is null when the element is absent.
        /// </summary>
        private string fileNameField;

        [XmlElement(Order=0)]
        public string FileName { get { return this.fileNameField; } set { this.fileNameField = value; this.RaisePropertyChanged("FileName"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Anonymous body of the count reply, holding one countResponseType in Count.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getCountResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        private countResponseType countField;

        [XmlElement(Order=0)]
        public countResponseType Count { get { return this.countField; } set { this.countField = value; this.RaisePropertyChanged("Count"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// The three counts are plain ints written in User, Group, Role order. An element missing from
    /// the reply leaves its value at 0, which cannot be told apart from a real count of zero.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class countResponseType : object, System.ComponentModel.INotifyPropertyChanged
    {
        private int userField;

        private int groupField;

        private int roleField;

        [XmlElement(Order=0)]
        public int User { get { return this.userField; } set { this.userField = value; this.RaisePropertyChanged("User"); } }

        [XmlElement(Order=1)]
        public int Group { get { return this.groupField; } set { this.groupField = value; this.RaisePropertyChanged("Group"); } }

        [XmlElement(Order=2)]
        public int Role { get { return this.roleField; } set { this.roleField = value; this.RaisePropertyChanged("Role"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }
}
