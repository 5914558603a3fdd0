/*
 * Declares the XML-serializable types that carry device-configuration data to and from the
 * service. These are a session token, the role-info import and export messages with their results,
 * a family of abstract setting bases, enumerations of wire values, and many empty placeholder
 * classes. Each XmlType attribute fixes the XML namespace the serializer writes and expects, so
 * moving a type to another namespace stops it matching incoming elements. Types that have
 * properties share one pattern: a private backing field, a setter that stores the value and then
 * raises PropertyChanged, and an XmlElement Order that pins element sequence. The message
 * contracts in DeviceConfigurationServiceMessageContracts.cs embed these types as SOAP headers and
 * bodies.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    using System.Xml.Serialization;

    /// <summary>
    /// Holds the session token that request messages send as a SOAP header. Under XmlSerializer it
    /// becomes an element whose single child, Token, carries the string; for example, Token set to
    /// "T1" yields a Token child with the text T1.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public class sessionTokenType : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for Token. It stays null until assigned, and a null string with no
        /// IsNullable setting is left out of XmlSerializer output entirely.
        /// </summary>
        private string tokenField;

        /// <summary>
        /// Order=0 makes Token the first child element. Once any member of a type uses Order,
        /// XmlSerializer requires every serialized member of that type to use it too, so a property
        /// added here also needs an Order.
        /// </summary>
        [XmlElement(Order=0)]
        public string Token { get { return this.tokenField; } set { this.tokenField = value; this.RaisePropertyChanged("Token"); } }

        /// <summary>
        /// Raised after every assignment to Token, even one that stores the same value again,
        /// because the setter never compares the old and new values.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            // The delegate is copied to a local first. A subscriber removed on another thread
            // between the null test and the call therefore cannot leave a null delegate to be
            // invoked.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers the handler is null and nothing happens. Setters pass the
            // property name as a string literal, so renaming a property means renaming that
            // literal as well, or listeners get the old name.
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Empty type in the Common Exception namespace. When read by XmlSerializer, any child content
    /// of its element has no member to bind to and is dropped.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
    public class midaTraServiceExceptionType { }

    /// <summary>
    /// Request body for importing a role information file. AnonymousType=true tells XmlSerializer
    /// that this type has no named schema type of its own, because its structure is defined inline
    /// at the element that uses it.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importRoleInfoFile : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Name of the file to import. A null value leaves the FileName element out of the
        /// serialized body.
        /// </summary>
        private string fileNameField;

        /// <summary>
        /// This field is enum-typed, so it is never null. If it is never assigned it holds the
        /// enum's first member, Overwrite, and that value is what gets serialized.
        /// </summary>
        private importMethodNameType methodTypeField;

        [XmlElement(Order=0)]
        public string FileName { get { return this.fileNameField; } set { this.fileNameField = value; this.RaisePropertyChanged("FileName"); } }

        /// <summary>
        /// Order=1 writes MethodType after FileName. Keep the two Order values distinct and in this
        /// sequence so the element order stays the same.
        /// </summary>
        [XmlElement(Order=1)]
        public importMethodNameType MethodType { get { return this.methodTypeField; } set { this.methodTypeField = value; this.RaisePropertyChanged("MethodType"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Response body for the import. Its only content is the Result value.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importRoleInfoFileResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// If the response carries no Result element, deserialization leaves this field at the enum
        /// default, OperationSuccess. An absent element and a reported success therefore read the
        /// same to callers.
        /// </summary>
        private operationResultType resultField;

        [XmlElement(Order=0)]
        public operationResultType Result { get { return this.resultField; } set { this.resultField = value; this.RaisePropertyChanged("Result"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Request body for exporting role information. The only choice it carries is the file format.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportRoleInfoFile : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults to XML, the single member of exportFileFormatNameType, so an unassigned request
        /// still serializes a format value.
        /// </summary>
        private exportFileFormatNameType exportFileFormatField;

        [XmlElement(Order=0)]
        public exportFileFormatNameType ExportFileFormat { get { return this.exportFileFormatField; } set { this.exportFileFormatField = value; this.RaisePropertyChanged("ExportFileFormat"); } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportRoleInfoFileResponse : object, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// File name returned by the export. It is null when the response has no FileName element.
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
    /// Base for the network setting types. Because it is abstract, XmlSerializer can only create
    /// instances of concrete subclasses, and it picks the subclass from the xsi:type attribute on
    /// the incoming element.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNetworkSettingType : object, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so that subclasses can raise PropertyChanged from their own setters. The
        /// abstract setting bases here declare no properties of their own.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Security-setting counterpart of the network base, with the same notification plumbing and no
    /// data members.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractSecuritySettingType : object, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Environment-setting base. Like the other abstract setting bases, it contributes only
    /// PropertyChanged.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractEnvironmentSettingType : object, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Default-setting base with the same shape: an event and a protected raiser, with no data.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractDefaultSettingType : object, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) { handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
        }
    }

    /// <summary>
    /// Derives from the network setting base and inherits its PropertyChanged event. Instances fit
    /// wherever abstractNetworkSettingType is expected, such as the arrays in
    /// getNetworkSettingResponse and setNetworkSettingRequest.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNetworkServiceType : abstractNetworkSettingType { }

    /// <summary>
    /// A second abstract branch under the network base, with no members of its own.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNetworkAdapterType : abstractNetworkSettingType { }

    /// <summary>
    /// Unlike the setting bases above, these abstract types implement no change notification and
    /// declare no members.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNotificationType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractAuthenticationMethodSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractConnectorParameterType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractJobParameterType { }

    /// <summary>
    /// These three derive from abstractNetworkProtocolType and add no members. Each has its own XML
    /// type name in the DeviceConfiguration namespace, which is how a serialized element identifies
    /// which one it is.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sMTPClientType : abstractNetworkProtocolType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sNMPProtocolType : abstractNetworkProtocolType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class xsupplicantProtocolType : abstractNetworkProtocolType { }

    /// <summary>
    /// Both derive from rIPParameterType without adding members, so they carry whatever that base
    /// declares under two distinct XML type names.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class rawJobSettingType : rIPParameterType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class otherRawJobSettingType : rIPParameterType { }

    /// <summary>
    /// IncludeInSchema=false keeps this enum out of any schema exported from these types. XmlEnum
    /// maps WPAPSK to the wire text WPA-PSK, because a hyphen is not allowed in a C# identifier;
    /// WEP, S8021X and WPA serialize as their own names.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", IncludeInSchema=false)]
    public enum ItemChoiceType { [XmlEnum("WPA-PSK")] WPAPSK, WEP, S8021X, WPA }

    /// <summary>
    /// Result codes carried by operation responses. OperationSuccess is member 0, so it is the
    /// value of any unassigned field of this type.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public enum operationResultType { OperationSuccess, OperationFailed }

    /// <summary>
    /// Single-member enumeration: a field of this type can only serialize as Overwrite. When
    /// reading, any other text makes XmlSerializer throw an InvalidOperationException; the enums
    /// with one member that follow behave the same way.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum importMethodNameType { Overwrite }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum exportFileFormatNameType { XML }

    /// <summary>
    /// Enum text is matched exactly, so lower-case dhcp is the only accepted spelling; DHCP in
    /// capitals would fail to deserialize.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum addressModeNameType { dhcp }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum diffieHellmanAlgorithmNameType { MODP768 }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iKEAuthenticationNameType { Certificate }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iKEIDType { IPAddress }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iKEVersionNameType { IKEv1 }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum inetProtocolNameType { IPV4 }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPPAuthenticationNameType { None }

    /// <summary>
    /// The C# name Value_AES128 differs from the wire text. XmlEnum makes the serializer read and
    /// write AES128 instead.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSECEncryptionAlgorithmNameType { [XmlEnum("AES128")] Value_AES128 }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSecFilterActionNameType { Permit }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSecFilterDestinationAddressNameType { Any }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSecFilterProtocolNameType { Any }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSECIntegrityAlgorithmNameType { SHA1 }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPSecPortNumberType { Any }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPV6AddressModeNameType { Manual }

    /// <summary>
    /// Same mapping as above: the member is named Value_Auto in code but appears as Auto in XML.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum iPXSPXFrametypeNameType { [XmlEnum("Auto")] Value_Auto }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum lDAPSearchMethodNameType { PartialMatch }

    /// <summary>
    /// Two accepted values, disabled and auto, both lower case. Disabled is member 0 and therefore
    /// the default.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum sMBSigningNameType { disabled, auto }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public enum sSLCertNameType { Disable }

    /// <summary>
    /// The classes from here on are empty. The serializer writes each as an empty element, and when
    /// reading it drops any child content because no member maps to it. Adding a property later
    /// changes what is read and written in every message that uses the type.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class applicationDefaultSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class applicationEnvironmentSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class connectorDefaultSettingType { }

    /// <summary>
    /// Declared as a class rather than an enum, so any text content of its element is not captured
    /// on deserialization.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class cryptoLevelNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class customPaperMemoryType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dataProtectionLevelNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dateFormatValueType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dayLightSavingOffsetValueType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dayLightSavingTimeType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dDNSType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class destinationType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dHCPType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dNSType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eAPUserNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eFilingPrintDefaultSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class eMailAuthenticationModeNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class encodingFormatNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class encryptionIntensityNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class encryptionNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class encryptionStrengthNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class encryptionType { }

    /// <summary>
    /// entityType, like destinationType above, follows the same empty pattern, so no content of its
    /// element is kept after reading.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class entityType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exposureCopyDefaultSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exposureType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class faxInitialSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class fileNameFormatType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class frameNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class grayScaleModeScanInitialValueType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class hashingAlgorithmNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iCCProfileType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importedCertificateType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPFilteringType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPV6StatefulType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class iPV6StatelessType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class jobDefaultSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class jobEnvironmentSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class lDAPAuthenticationSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class localAuthenticationSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class localeSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class logCategoryNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class logManagementSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class notificationSettingListType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class offRampType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class originalModeCopyDefaultSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class pageArrangementType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class panelDisplayManagementSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class panelManagementSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class passwordSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class pOP3AuthenticationType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class printJobProcessingForDepartmentType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class printJobProcessingForUserType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class quotaManagementSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class remoteStoreParameterType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class reportSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class resourceType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class roleAuthenticationSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class scanInitialValueType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sCEPType { }

    /// <summary>
    /// The secure-erase types here are empty classes as well, so no mode, overwrite or schedule
    /// value is kept after deserialization into them.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class secureEraseModeNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class secureEraseOverwriteNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class secureEraseScheduleType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class securityLevelNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class selfSignedCertificateType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class serverNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class serviceNotifyType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class signatureAlgorithmNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class sMTPProtocolType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class supplyOrderType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class systemUpdateType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class terminalIdType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class transmitPowerValueType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class userAuthenticationModeNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class userAuthenticationNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class userCertificateNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class userEnvironmentSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wEPKeyFormatNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class windowsDomainAuthenticationSettingType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessAuthenticationNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessAuthenticationProtocolNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessNetworkNameType { }

    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class wirelessSecurityProtocolNameType { }

    /// <summary>
    /// The last of the empty placeholder types. Its DeviceConfiguration namespace matches the
    /// namespace used by most body members in the message contracts.
    /// </summary>
    [XmlType(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class workflowEnvironmentSettingType { }
}
