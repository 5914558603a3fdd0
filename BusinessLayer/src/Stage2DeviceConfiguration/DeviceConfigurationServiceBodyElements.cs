/*
 * Declares empty XML-serializable classes, most of them in sets named after an operation verb
 * (get, set, getAll, setAll, export, import, delete, create, reset, restore), with a matching
 * class that adds the Response suffix. No class has members. XmlSerializer therefore writes each
 * one as an empty element. When reading, it passes over any child content instead of failing. Each
 * class carries XmlType with AnonymousType=true and a Namespace URI. With no XmlRoot or TypeName
 * given, the class name, lowercase initial included, is the XML name, so renaming a class changes
 * which XML it maps to.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    using System.Xml.Serialization;

    /// <summary>
    /// The Namespace value is compared exactly as written, so a change of case, scheme or trailing
    /// character puts the type in a different XML namespace.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllConfigurationSetting { }

    /// <summary>
    /// Each Response class is a separate type. It neither derives from nor refers to its request
    /// class, so only the name pairs them.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllConfigurationSettingResponse { }

    /// <summary>
    /// To carry data, a class needs public read/write properties or public fields, because
    /// XmlSerializer maps only public members. The classes are not partial, so such members must be
    /// declared here.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllConfigurationSetting { }

    /// <summary>
    /// None of these classes declares a constructor, so each keeps the implicit public
    /// parameterless one that XmlSerializer needs to create instances when reading.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllConfigurationSettingResponse { }

    /// <summary>
    /// An instance with no members serializes to one empty element. Unless an empty
    /// XmlSerializerNamespaces is passed, XmlSerializer also adds its default xsi and xsd namespace
    /// declarations to that element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllNetworkSetting { }

    /// <summary>
    /// On reading, child elements or attributes have no member to fill. XmlSerializer reports them
    /// through its UnknownElement and UnknownAttribute events and otherwise drops them without
    /// throwing.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllNetworkSettingResponse { }

    /// <summary>
    /// setAllNetworkSetting, like each set-prefixed class here, has no members, so an instance
    /// written out holds no setting values at all.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllNetworkSetting { }

    /// <summary>
    /// No class overrides Equals or GetHashCode. Two instances are equal only when they are the
    /// same reference, even though their XML is identical.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllNetworkSettingResponse { }

    /// <summary>
    /// The ServiceNetworkSetting group uses the same four-class getAll/setAll shape as the
    /// NetworkSetting group, but its distinct names make it map to different elements.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllServiceNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllServiceNetworkSettingResponse { }

    /// <summary>
    /// AnonymousType=true makes schema export nest this type inside its element declaration instead
    /// of emitting a named complexType, so no other schema type can refer to it by name.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllServiceNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllServiceNetworkSettingResponse { }

    /// <summary>
    /// The ProtocolNetworkSetting classes are unrelated in code to the other network groups; giving
    /// one of them members changes no other class.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllProtocolNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllProtocolNetworkSettingResponse { }

    /// <summary>
    /// The classes are not sealed. If a derived type is ever serialized through a serializer built
    /// for one of these, XmlSerializer throws InvalidOperationException unless the derived type is
    /// declared with XmlInclude.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllProtocolNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllProtocolNetworkSettingResponse { }

    /// <summary>
    /// The AdapterNetworkSetting group closes the getAll/setAll network families; its four classes
    /// follow the shape described above.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllAdapterNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllAdapterNetworkSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllAdapterNetworkSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllAdapterNetworkSettingResponse { }

    /// <summary>
    /// getNetworkSetting is a separate type from getAllNetworkSetting. The All prefix is part of
    /// the element name, so the two never match each other's XML.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getNetworkSetting { }

    /// <summary>
    /// setNetworkSettingResponse reads from an empty element as readily as from one with children,
    /// because it has nothing to fill either way.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setNetworkSettingResponse { }

    /// <summary>
    /// The DiagnosticInfo classes come in three shapes: All-prefixed get/set, single get/set, and
    /// the reset pair below. Every class among them is empty.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDiagnosticInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDiagnosticInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDiagnosticInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDiagnosticInfoResponse { }

    /// <summary>
    /// The single-item getDiagnosticInfo and setDiagnosticInfo classes carry no key or identifier
    /// member, so as declared an instance does not say which item is meant.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getDiagnosticInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getDiagnosticInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setDiagnosticInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setDiagnosticInfoResponse { }

    /// <summary>
    /// Here the verb reset takes the place of get or set in the name, and the Response suffix again
    /// marks the reply class.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class resetDiagnosticInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class resetDiagnosticInfoResponse { }

    /// <summary>
    /// EnvironmentSetting and DeviceEnvironmentSetting are distinct families. Because their names
    /// differ, they map to different elements even within one namespace.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllEnvironmentSettingResponse { }

    /// <summary>
    /// The DeviceEnvironmentSetting classes follow the same getAll/setAll shape, and their
    /// namespace string matches the groups above character for character.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDeviceEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDeviceEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDeviceEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDeviceEnvironmentSettingResponse { }

    /// <summary>
    /// From here, the single-topic groups (energy save, time, log management, logging status, log
    /// life, log export) use get and set without the All prefix.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getEnergySaveSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getEnergySaveSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setEnergySaveSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setEnergySaveSettingResponse { }

    /// <summary>
    /// getTimeSetting and setTimeSetting hold no DateTime member. A DateTime property added later
    /// would be written by XmlSerializer in xs:dateTime form.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getTimeSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getTimeSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setTimeSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setTimeSettingResponse { }

    /// <summary>
    /// The four log setting groups (management, logging status, life, export) are separate types,
    /// so each element name maps to exactly one of them.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogManagementSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogManagementSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLoggingStatusSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLoggingStatusSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLoggingStatusSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLoggingStatusSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogLifeSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogLifeSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogLifeSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogLifeSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogExportSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogExportSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogExportSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLogExportSettingResponse { }

    /// <summary>
    /// getLogCapability and its Response form a get-only pair among the log classes.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogCapability { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getLogCapabilityResponse { }

    /// <summary>
    /// setLocaleSetting opens the locale group, whose other classes use the verbs export, import
    /// and delete instead of get and set.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLocaleSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setLocaleSettingResponse { }

    /// <summary>
    /// The export and import classes hold no payload member, so as declared they carry no file
    /// content in either direction. A byte[] property added here would be written by XmlSerializer
    /// as base64 text.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportLocale { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportLocaleResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importLocale { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importLocaleResponse { }

    /// <summary>
    /// deleteLocale, like the other delete classes, names no target, so an instance written out
    /// does not identify what to remove.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteLocale { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteLocaleResponse { }

    /// <summary>
    /// The notification classes fall into three groups: NotificationSetting with the All prefix,
    /// single Notification, and NotificationDestinationList.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllNotificationSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllNotificationSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllNotificationSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllNotificationSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getNotificationResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setNotificationResponse { }

    /// <summary>
    /// Despite the name, these classes hold no collection member. An array or List&lt;T&gt;
    /// property added later would serialize as a wrapper element with one child per item.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getNotificationDestinationList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getNotificationDestinationListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setNotificationDestinationList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setNotificationDestinationListResponse { }

    /// <summary>
    /// The All-prefixed and single MaintenanceSetting classes are unrelated types, so adding
    /// members to one leaves the other empty.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllMaintenanceSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllMaintenanceSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllMaintenanceSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllMaintenanceSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getMaintenanceSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getMaintenanceSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setMaintenanceSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setMaintenanceSettingResponse { }

    /// <summary>
    /// The ResourceLimit classes repeat the All-prefixed and single get/set shape, eight empty
    /// classes in all.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setResourceLimitResponse { }

    /// <summary>
    /// The ICCProfile group uses five verbs: get, set, export, import and delete. The restore pair
    /// after it is declared with a different Namespace URI.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getICCProfileResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setICCProfileResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportICCProfileResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importICCProfileResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteICCProfileResponse { }

    /// <summary>
    /// Through getQuotaManagementSettingResponse, these classes carry a second Namespace URI.
    /// XmlSerializer uses whatever each attribute states, so their XML belongs to that namespace
    /// and not to the one their neighbours use.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class restoreICCProfile { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class restoreICCProfileResponse { }

    /// <summary>
    /// The PDLFilter group has export, import and delete pairs but no get/set pair, and it shares
    /// the second namespace with the restore pair above.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportPDLFilter { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class exportPDLFilterResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importPDLFilter { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class importPDLFilterResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deletePDLFilter { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deletePDLFilterResponse { }

    /// <summary>
    /// getQuotaManagementSetting and its Response use the second URI. setQuotaManagementSetting and
    /// its Response below return to the first, so the get and set halves of this operation sit in
    /// different XML namespaces.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getQuotaManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getQuotaManagementSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setQuotaManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setQuotaManagementSettingResponse { }

    /// <summary>
    /// DocumentEnvironmentSetting and JobEnvironmentSetting each use the getAll/setAll shape under
    /// the first namespace URI.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDocumentEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllDocumentEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDocumentEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllDocumentEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllJobEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllJobEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllJobEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllJobEnvironmentSettingResponse { }

    /// <summary>
    /// The ChargeManagementSetting classes are single get/set pairs; nothing in their declarations
    /// ties them to the quota classes above.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getChargeManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getChargeManagementSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setChargeManagementSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setChargeManagementSettingResponse { }

    /// <summary>
    /// getJobSetting and getAllJobEnvironmentSetting are unrelated types with different element
    /// names, despite the shared word Job.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getJobSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getJobSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setJobSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setJobSettingResponse { }

    /// <summary>
    /// ConnectorEnvironmentSetting is the first family of the last block to have both All-prefixed
    /// and single get/set classes, eight in total.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllConnectorEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllConnectorEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllConnectorEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllConnectorEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getConnectorEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getConnectorEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setConnectorEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setConnectorEnvironmentSettingResponse { }

    /// <summary>
    /// ApplicationEnvironmentSetting repeats the eight-class shape of the connector group.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllApplicationEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllApplicationEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllApplicationEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllApplicationEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getApplicationEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getApplicationEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setApplicationEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setApplicationEnvironmentSettingResponse { }

    /// <summary>
    /// getEWBDefaultPageFile and setEWBDefaultPageFile follow get/set naming. As with the export
    /// classes, carrying file content would need a public member added.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getEWBDefaultPageFile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getEWBDefaultPageFileResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setEWBDefaultPageFile { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setEWBDefaultPageFileResponse { }

    /// <summary>
    /// WorkflowEnvironmentSetting again has both All-prefixed and single get/set classes.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllWorkflowEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllWorkflowEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllWorkflowEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllWorkflowEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getWorkflowEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getWorkflowEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setWorkflowEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setWorkflowEnvironmentSettingResponse { }

    /// <summary>
    /// UserEnvironmentSetting has only the All-prefixed get/set classes.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllUserEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllUserEnvironmentSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllUserEnvironmentSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllUserEnvironmentSettingResponse { }

    /// <summary>
    /// The RBACSetting classes use the All prefix; the per-role operations follow as separate
    /// types.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllRBACSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllRBACSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllRBACSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllRBACSettingResponse { }

    /// <summary>
    /// The Role group adds create and delete to get and set. None of its classes has a role
    /// identifier member.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getRole { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getRoleResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setRole { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setRoleResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class createRole { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class createRoleResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteRole { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class deleteRoleResponse { }

    /// <summary>
    /// OperationDefaultSetting has both All-prefixed and single get/set classes, all empty.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllOperationDefaultSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllOperationDefaultSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllOperationDefaultSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllOperationDefaultSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getOperationDefaultSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getOperationDefaultSettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setOperationDefaultSetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setOperationDefaultSettingResponse { }

    /// <summary>
    /// The SecurityLevel classes form a plain get/set pair under the first namespace URI.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getSecurityLevel { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getSecurityLevelResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setSecurityLevel { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setSecurityLevelResponse { }

    /// <summary>
    /// The All-prefixed SecuritySetting classes use the first URI; the single-setting classes that
    /// follow are declared under a third URI.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllSecuritySetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAllSecuritySettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllSecuritySetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setAllSecuritySettingResponse { }

    /// <summary>
    /// These three classes use a third Namespace URI, so their elements fall outside both
    /// namespaces used elsewhere.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getSecuritySettingResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setSecuritySetting { }

    [XmlType(AnonymousType=true, Namespace="http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class setSecuritySettingResponse { }

    /// <summary>
    /// getAuthenticationInfo and its Response use the first URI again. Like every class here, they
    /// lack [Serializable], so binary formatters that require that attribute reject them, unlike
    /// DeviceInfo.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAuthenticationInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class getAuthenticationInfoResponse { }
}
