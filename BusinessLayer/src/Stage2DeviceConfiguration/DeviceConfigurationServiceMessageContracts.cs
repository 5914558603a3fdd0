/*
 * Defines the SOAP message contracts for the device-configuration service operations, mostly as
 * request and response pairs named after each operation. Every class sets IsWrapped=false, so WCF
 * writes its single body member directly inside the SOAP Body with no extra wrapper element. Every
 * request except getAuthenticationInfoRequest carries a sessionTokenType header in the Common
 * namespace, and every response holds only one body member. Most response classes end in 1 so they
 * do not collide with the body types they carry, such as importRoleInfoFileResponse. A caller
 * fills in the header and body of a request, sends it, and reads the one body field of the
 * matching response.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Request message for reading the whole configuration. Set sessionHeader and
    /// getAllConfigurationSetting before handing it to the service call.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllConfigurationSettingRequest
    {
        /// <summary>
        /// MessageHeader turns this field into a SOAP header named sessionHeader in the Common
        /// namespace, rather than a body element. Its Token child carries the string set on
        /// sessionTokenType.
        /// </summary>
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// Becomes a body element named after the field, getAllConfigurationSetting, in the
        /// DeviceConfiguration namespace. Order=0 marks it as the first part of the body, and here
        /// the only one.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllConfigurationSetting getAllConfigurationSetting;
    }

    /// <summary>
    /// The trailing 1 keeps this contract's name apart from getAllConfigurationSettingResponse, the
    /// body type it carries, because two types in one namespace cannot share a name.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllConfigurationSettingResponse1
    {
        /// <summary>
        /// The response payload arrives in this field. With IsWrapped=false, its element sits
        /// directly under the SOAP Body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllConfigurationSettingResponse getAllConfigurationSettingResponse;
    }

    /// <summary>
    /// Write side of the configuration pair. It has the same header-and-body layout as the read
    /// request, with setAllConfigurationSetting as the body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllConfigurationSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllConfigurationSetting setAllConfigurationSetting;
    }

    /// <summary>
    /// Result of the set-all configuration call, taken from the single body element.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllConfigurationSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllConfigurationSettingResponse setAllConfigurationSettingResponse;
    }

    /// <summary>
    /// Reads all network setting groups in one call. The body element is getAllNetworkSetting, and
    /// the token goes in the SOAP header block beside it.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllNetworkSetting getAllNetworkSetting;
    }

    /// <summary>
    /// Wrapper for the network read result. Callers take getAllNetworkSettingResponse from this
    /// field.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllNetworkSettingResponse getAllNetworkSettingResponse;
    }

    /// <summary>
    /// Write counterpart of getAllNetworkSettingRequest. Its body type, setAllNetworkSetting, is a
    /// different type from what the read returns.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllNetworkSetting setAllNetworkSetting;
    }

    /// <summary>
    /// Outcome of the all-network write, carried as setAllNetworkSettingResponse.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllNetworkSettingResponse setAllNetworkSettingResponse;
    }

    /// <summary>
    /// Reads the service-level network settings. It has the same header field as the other requests
    /// and uses getAllServiceNetworkSetting as its body element name.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllServiceNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllServiceNetworkSetting getAllServiceNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllServiceNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllServiceNetworkSettingResponse getAllServiceNetworkSettingResponse;
    }

    /// <summary>
    /// Write request for service-level network settings. The header element name and namespace are
    /// identical to those on the read request, so the same token object can be reused for both.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllServiceNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllServiceNetworkSetting setAllServiceNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllServiceNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllServiceNetworkSettingResponse setAllServiceNetworkSettingResponse;
    }

    /// <summary>
    /// Protocol-level network settings read. Only the body element name separates it on the wire
    /// from the service and adapter variants.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllProtocolNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllProtocolNetworkSetting getAllProtocolNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllProtocolNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllProtocolNetworkSettingResponse getAllProtocolNetworkSettingResponse;
    }

    /// <summary>
    /// Protocol-level write. It has one header and one body part, ordered by Order=0.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllProtocolNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllProtocolNetworkSetting setAllProtocolNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllProtocolNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllProtocolNetworkSettingResponse setAllProtocolNetworkSettingResponse;
    }

    /// <summary>
    /// Reads adapter-level network settings through getAllAdapterNetworkSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllAdapterNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllAdapterNetworkSetting getAllAdapterNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllAdapterNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllAdapterNetworkSettingResponse getAllAdapterNetworkSettingResponse;
    }

    /// <summary>
    /// Adapter-level write, the last of the all-network get and set pairs.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllAdapterNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllAdapterNetworkSetting setAllAdapterNetworkSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllAdapterNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllAdapterNetworkSettingResponse setAllAdapterNetworkSettingResponse;
    }

    /// <summary>
    /// Reads selected network settings. Unlike the get-all forms, its response is a bare array
    /// rather than a wrapper type.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getNetworkSetting getNetworkSetting;
    }

    /// <summary>
    /// Keeps the plain name getNetworkSettingResponse, so the field below cannot use that name,
    /// because C# forbids a member named the same as its enclosing type.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getNetworkSettingResponse
    {
        /// <summary>
        /// Name= restores the wire element name getNetworkSettingResponse, which the field's C#
        /// name cannot carry. Under XmlSerializer, each array item is written with the runtime
        /// subtype of abstractNetworkSettingType, and the serializer throws if it does not know
        /// that subtype.
        /// </summary>
        [MessageBodyMember(Name="getNetworkSettingResponse", Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public abstractNetworkSettingType[] getNetworkSettingResponse1;
    }

    /// <summary>
    /// The body is the array itself, so each network setting object placed in it becomes one item
    /// under the setNetworkSetting element; for example, two items give two child elements.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setNetworkSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// No Name override is given, so the field name setNetworkSetting is also the body element
        /// name.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public abstractNetworkSettingType[] setNetworkSetting;
    }

    /// <summary>
    /// Ends in 1 because setNetworkSettingResponse is the name of the body type it carries.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setNetworkSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setNetworkSettingResponse setNetworkSettingResponse;
    }

    /// <summary>
    /// Read-all request for diagnostic information. The reset request further down is a separate
    /// operation on the same area, not a form of set.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllDiagnosticInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDiagnosticInfo getAllDiagnosticInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllDiagnosticInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDiagnosticInfoResponse getAllDiagnosticInfoResponse;
    }

    /// <summary>
    /// Writes the full diagnostic information set through setAllDiagnosticInfo.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllDiagnosticInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllDiagnosticInfo setAllDiagnosticInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllDiagnosticInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllDiagnosticInfoResponse setAllDiagnosticInfoResponse;
    }

    /// <summary>
    /// Single-item diagnostic read, narrower than getAllDiagnosticInfoRequest, with its own body
    /// type.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getDiagnosticInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getDiagnosticInfo getDiagnosticInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getDiagnosticInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getDiagnosticInfoResponse getDiagnosticInfoResponse;
    }

    /// <summary>
    /// Single-item diagnostic write. The header and body layout matches every other token-bearing
    /// request here.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setDiagnosticInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setDiagnosticInfo setDiagnosticInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setDiagnosticInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setDiagnosticInfoResponse setDiagnosticInfoResponse;
    }

    /// <summary>
    /// Reset request. It carries its own body element, resetDiagnosticInfo, so a reset also sends a
    /// body alongside the token.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class resetDiagnosticInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public resetDiagnosticInfo resetDiagnosticInfo;
    }

    /// <summary>
    /// Result of the reset, read from resetDiagnosticInfoResponse.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class resetDiagnosticInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public resetDiagnosticInfoResponse resetDiagnosticInfoResponse;
    }

    /// <summary>
    /// Reads environment settings as a whole via getAllEnvironmentSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllEnvironmentSetting getAllEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllEnvironmentSettingResponse getAllEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes environment settings as a whole. Its body type differs from the read request's body
    /// type.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllEnvironmentSetting setAllEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllEnvironmentSettingResponse setAllEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads device environment settings. It uses a distinct body element from
    /// getAllEnvironmentSetting, so the two requests are not interchangeable on the wire.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllDeviceEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDeviceEnvironmentSetting getAllDeviceEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllDeviceEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDeviceEnvironmentSettingResponse getAllDeviceEnvironmentSettingResponse;
    }

    /// <summary>
    /// Log management read. The requests in this log group all follow the same token-plus-body
    /// shape and differ only in body element name.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLogManagementSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogManagementSetting getLogManagementSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getLogManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogManagementSettingResponse getLogManagementSettingResponse;
    }

    /// <summary>
    /// Log management write through setLogManagementSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setLogManagementSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogManagementSetting setLogManagementSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setLogManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogManagementSettingResponse setLogManagementSettingResponse;
    }

    /// <summary>
    /// Reads the logging status setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLoggingStatusSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLoggingStatusSetting getLoggingStatusSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getLoggingStatusSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLoggingStatusSettingResponse getLoggingStatusSettingResponse;
    }

    /// <summary>
    /// Writes the logging status setting. The reply arrives in setLoggingStatusSettingResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setLoggingStatusSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLoggingStatusSetting setLoggingStatusSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setLoggingStatusSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLoggingStatusSettingResponse setLoggingStatusSettingResponse;
    }

    /// <summary>
    /// Reads the log lifetime setting through getLogLifeSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLogLifeSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogLifeSetting getLogLifeSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getLogLifeSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogLifeSettingResponse getLogLifeSettingResponse;
    }

    /// <summary>
    /// Writes the log lifetime setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setLogLifeSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogLifeSetting setLogLifeSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setLogLifeSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogLifeSettingResponse setLogLifeSettingResponse;
    }

    /// <summary>
    /// Reads the log export setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLogExportSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogExportSetting getLogExportSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getLogExportSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogExportSettingResponse getLogExportSettingResponse;
    }

    /// <summary>
    /// Writes the log export setting through setLogExportSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setLogExportSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogExportSetting setLogExportSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setLogExportSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLogExportSettingResponse setLogExportSettingResponse;
    }

    /// <summary>
    /// Capability query for logging. Its answer comes back in getLogCapabilityResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLogCapabilityRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogCapability getLogCapability;
    }

    [MessageContract(IsWrapped=false)]
    public class getLogCapabilityResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLogCapabilityResponse getLogCapabilityResponse;
    }

    /// <summary>
    /// Reads the locale setting. localeSettingType in the data types file is an empty class and is
    /// not referenced by this contract.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getLocaleSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLocaleSetting getLocaleSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getLocaleSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getLocaleSettingResponse getLocaleSettingResponse;
    }

    /// <summary>
    /// Writes the locale setting through setLocaleSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setLocaleSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLocaleSetting setLocaleSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setLocaleSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setLocaleSettingResponse setLocaleSettingResponse;
    }

    /// <summary>
    /// Locale export request. The export result comes back in exportLocaleResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class exportLocaleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportLocale exportLocale;
    }

    [MessageContract(IsWrapped=false)]
    public class exportLocaleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportLocaleResponse exportLocaleResponse;
    }

    /// <summary>
    /// Locale import request, carrying importLocale as its body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class importLocaleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importLocale importLocale;
    }

    [MessageContract(IsWrapped=false)]
    public class importLocaleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importLocaleResponse importLocaleResponse;
    }

    /// <summary>
    /// Locale deletion request. Like every other operation that needs a token, it sends the token
    /// header together with a body element, deleteLocale.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class deleteLocaleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteLocale deleteLocale;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteLocaleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteLocaleResponse deleteLocaleResponse;
    }

    /// <summary>
    /// Reads all notification settings in one call.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllNotificationSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllNotificationSetting getAllNotificationSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllNotificationSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllNotificationSettingResponse getAllNotificationSettingResponse;
    }

    /// <summary>
    /// Writes all notification settings through setAllNotificationSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllNotificationSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllNotificationSetting setAllNotificationSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllNotificationSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllNotificationSettingResponse setAllNotificationSettingResponse;
    }

    /// <summary>
    /// Single notification read, narrower than the get-all form.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getNotification getNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getNotificationResponse getNotificationResponse;
    }

    /// <summary>
    /// Single notification write.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setNotification setNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setNotificationResponse setNotificationResponse;
    }

    /// <summary>
    /// Reads the notification destination list through getNotificationDestinationList.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getNotificationDestinationListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getNotificationDestinationList getNotificationDestinationList;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationDestinationListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getNotificationDestinationListResponse getNotificationDestinationListResponse;
    }

    /// <summary>
    /// Writes the notification destination list, the write half of the preceding request.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setNotificationDestinationListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setNotificationDestinationList setNotificationDestinationList;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationDestinationListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setNotificationDestinationListResponse setNotificationDestinationListResponse;
    }

    /// <summary>
    /// Reads all maintenance settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllMaintenanceSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllMaintenanceSetting getAllMaintenanceSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllMaintenanceSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllMaintenanceSettingResponse getAllMaintenanceSettingResponse;
    }

    /// <summary>
    /// Writes all maintenance settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllMaintenanceSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllMaintenanceSetting setAllMaintenanceSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllMaintenanceSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllMaintenanceSettingResponse setAllMaintenanceSettingResponse;
    }

    /// <summary>
    /// Reads a single maintenance setting through getMaintenanceSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getMaintenanceSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getMaintenanceSetting getMaintenanceSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getMaintenanceSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getMaintenanceSettingResponse getMaintenanceSettingResponse;
    }

    /// <summary>
    /// Writes a single maintenance setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setMaintenanceSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setMaintenanceSetting setMaintenanceSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setMaintenanceSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setMaintenanceSettingResponse setMaintenanceSettingResponse;
    }

    /// <summary>
    /// Reads all resource limits in one message.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllResourceLimit getAllResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllResourceLimitResponse getAllResourceLimitResponse;
    }

    /// <summary>
    /// Writes all resource limits through setAllResourceLimit.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllResourceLimit setAllResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllResourceLimitResponse setAllResourceLimitResponse;
    }

    /// <summary>
    /// Reads a single resource limit.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getResourceLimit getResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class getResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getResourceLimitResponse getResourceLimitResponse;
    }

    /// <summary>
    /// Writes a single resource limit. The reply type is setResourceLimitResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setResourceLimit setResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class setResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setResourceLimitResponse setResourceLimitResponse;
    }

    /// <summary>
    /// Reads an ICC profile setting. The following requests cover set, export, import and delete of
    /// the same area, each as its own operation.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getICCProfileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getICCProfile getICCProfile;
    }

    [MessageContract(IsWrapped=false)]
    public class getICCProfileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getICCProfileResponse getICCProfileResponse;
    }

    /// <summary>
    /// Sets an ICC profile through setICCProfile.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setICCProfileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setICCProfile setICCProfile;
    }

    [MessageContract(IsWrapped=false)]
    public class setICCProfileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setICCProfileResponse setICCProfileResponse;
    }

    /// <summary>
    /// ICC profile export request. The result returns in exportICCProfileResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class exportICCProfileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportICCProfile exportICCProfile;
    }

    [MessageContract(IsWrapped=false)]
    public class exportICCProfileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportICCProfileResponse exportICCProfileResponse;
    }

    /// <summary>
    /// ICC profile import request, carrying importICCProfile as its body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class importICCProfileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importICCProfile importICCProfile;
    }

    [MessageContract(IsWrapped=false)]
    public class importICCProfileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importICCProfileResponse importICCProfileResponse;
    }

    /// <summary>
    /// ICC profile deletion request.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class deleteICCProfileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteICCProfile deleteICCProfile;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteICCProfileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteICCProfileResponse deleteICCProfileResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getQuotaManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getQuotaManagementSettingResponse getQuotaManagementSettingResponse;
    }

    /// <summary>
    /// Writes the quota management setting. Its header and body use the same namespaces as the
    /// other requests in this file.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setQuotaManagementSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setQuotaManagementSetting setQuotaManagementSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setQuotaManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setQuotaManagementSettingResponse setQuotaManagementSettingResponse;
    }

    /// <summary>
    /// Reads all document environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllDocumentEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDocumentEnvironmentSetting getAllDocumentEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllDocumentEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllDocumentEnvironmentSettingResponse getAllDocumentEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes all document environment settings through setAllDocumentEnvironmentSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllDocumentEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllDocumentEnvironmentSetting setAllDocumentEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllDocumentEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllDocumentEnvironmentSettingResponse setAllDocumentEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads all job environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllJobEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllJobEnvironmentSetting getAllJobEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllJobEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllJobEnvironmentSettingResponse getAllJobEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes all job environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllJobEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllJobEnvironmentSetting setAllJobEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllJobEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllJobEnvironmentSettingResponse setAllJobEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads the charge management setting through getChargeManagementSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getChargeManagementSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getChargeManagementSetting getChargeManagementSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getChargeManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getChargeManagementSettingResponse getChargeManagementSettingResponse;
    }

    /// <summary>
    /// Writes the charge management setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setChargeManagementSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setChargeManagementSetting setChargeManagementSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setChargeManagementSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setChargeManagementSettingResponse setChargeManagementSettingResponse;
    }

    /// <summary>
    /// Reads a job setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getJobSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getJobSetting getJobSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getJobSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getJobSettingResponse getJobSettingResponse;
    }

    /// <summary>
    /// Writes a job setting. The reply is read from setJobSettingResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setJobSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setJobSetting setJobSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setJobSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setJobSettingResponse setJobSettingResponse;
    }

    /// <summary>
    /// Reads all connector environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllConnectorEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllConnectorEnvironmentSetting getAllConnectorEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllConnectorEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllConnectorEnvironmentSettingResponse getAllConnectorEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes all connector environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllConnectorEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllConnectorEnvironmentSetting setAllConnectorEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllConnectorEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllConnectorEnvironmentSettingResponse setAllConnectorEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads a single connector environment setting, narrower than the get-all form above.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getConnectorEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getConnectorEnvironmentSetting getConnectorEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getConnectorEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getConnectorEnvironmentSettingResponse getConnectorEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes a single connector environment setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setConnectorEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setConnectorEnvironmentSetting setConnectorEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setConnectorEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setConnectorEnvironmentSettingResponse setConnectorEnvironmentSettingResponse;
    }

    /// <summary>
    /// Response wrapper for reading the default page file. Its payload is
    /// getEWBDefaultPageFileResponse.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getEWBDefaultPageFileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getEWBDefaultPageFileResponse getEWBDefaultPageFileResponse;
    }

    /// <summary>
    /// Sends the default page file setting through setEWBDefaultPageFile, with the usual token
    /// header.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setEWBDefaultPageFileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setEWBDefaultPageFile setEWBDefaultPageFile;
    }

    [MessageContract(IsWrapped=false)]
    public class setEWBDefaultPageFileResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setEWBDefaultPageFileResponse setEWBDefaultPageFileResponse;
    }

    /// <summary>
    /// Reads all workflow environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllWorkflowEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllWorkflowEnvironmentSetting getAllWorkflowEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllWorkflowEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllWorkflowEnvironmentSettingResponse getAllWorkflowEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes all workflow environment settings through setAllWorkflowEnvironmentSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllWorkflowEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllWorkflowEnvironmentSetting setAllWorkflowEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllWorkflowEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllWorkflowEnvironmentSettingResponse setAllWorkflowEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads a single workflow environment setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getWorkflowEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getWorkflowEnvironmentSetting getWorkflowEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getWorkflowEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getWorkflowEnvironmentSettingResponse getWorkflowEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes a single workflow environment setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setWorkflowEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setWorkflowEnvironmentSetting setWorkflowEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setWorkflowEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setWorkflowEnvironmentSettingResponse setWorkflowEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads all user environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllUserEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllUserEnvironmentSetting getAllUserEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllUserEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllUserEnvironmentSettingResponse getAllUserEnvironmentSettingResponse;
    }

    /// <summary>
    /// Writes all user environment settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllUserEnvironmentSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllUserEnvironmentSetting setAllUserEnvironmentSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllUserEnvironmentSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllUserEnvironmentSettingResponse setAllUserEnvironmentSettingResponse;
    }

    /// <summary>
    /// Reads all RBAC settings through getAllRBACSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllRBACSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllRBACSetting getAllRBACSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllRBACSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllRBACSettingResponse getAllRBACSettingResponse;
    }

    /// <summary>
    /// Writes all RBAC settings as one body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllRBACSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllRBACSetting setAllRBACSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllRBACSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllRBACSettingResponse setAllRBACSettingResponse;
    }

    /// <summary>
    /// Reads a single role. The requests that follow cover set, create and delete for roles, each
    /// with its own body type.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getRoleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getRole getRole;
    }

    [MessageContract(IsWrapped=false)]
    public class getRoleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getRoleResponse getRoleResponse;
    }

    /// <summary>
    /// Updates a role through setRole.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setRoleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setRole setRole;
    }

    [MessageContract(IsWrapped=false)]
    public class setRoleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setRoleResponse setRoleResponse;
    }

    /// <summary>
    /// Creates a role. The reply arrives in createRoleResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class createRoleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public createRole createRole;
    }

    [MessageContract(IsWrapped=false)]
    public class createRoleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public createRoleResponse createRoleResponse;
    }

    /// <summary>
    /// Deletes a role, carrying deleteRole as the body together with the token header.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class deleteRoleRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteRole deleteRole;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteRoleResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public deleteRoleResponse deleteRoleResponse;
    }

    /// <summary>
    /// Role information file import. The body type is importRoleInfoFile from the data types file,
    /// which holds FileName and MethodType.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class importRoleInfoFileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// For example, with FileName set to roles.xml and MethodType left at Overwrite,
        /// XmlSerializer writes this body element containing FileName first and then MethodType
        /// with the text Overwrite.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importRoleInfoFile importRoleInfoFile;
    }

    /// <summary>
    /// Import reply wrapper. Its single field holds the operation result.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class importRoleInfoFileResponse1
    {
        /// <summary>
        /// The Result inside reads OperationSuccess both when the service reports success and when
        /// the Result element is absent, because OperationSuccess is the enum default.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public importRoleInfoFileResponse importRoleInfoFileResponse;
    }

    /// <summary>
    /// Role information file export request, carrying exportRoleInfoFile as its body.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class exportRoleInfoFileRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// A freshly created exportRoleInfoFile already has ExportFileFormat set to XML, the only
        /// member of its enum, so no further setup of the body is needed.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportRoleInfoFile exportRoleInfoFile;
    }

    /// <summary>
    /// Export reply wrapper.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class exportRoleInfoFileResponse1
    {
        /// <summary>
        /// The FileName inside names the exported file and is null if the response has no FileName
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public exportRoleInfoFileResponse exportRoleInfoFileResponse;
    }

    /// <summary>
    /// Reads all operation default settings.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllOperationDefaultSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllOperationDefaultSetting getAllOperationDefaultSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllOperationDefaultSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllOperationDefaultSettingResponse getAllOperationDefaultSettingResponse;
    }

    /// <summary>
    /// Writes all operation default settings through setAllOperationDefaultSetting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllOperationDefaultSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllOperationDefaultSetting setAllOperationDefaultSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllOperationDefaultSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllOperationDefaultSettingResponse setAllOperationDefaultSettingResponse;
    }

    /// <summary>
    /// Reads a single operation default setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getOperationDefaultSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getOperationDefaultSetting getOperationDefaultSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getOperationDefaultSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getOperationDefaultSettingResponse getOperationDefaultSettingResponse;
    }

    /// <summary>
    /// Writes a single operation default setting.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setOperationDefaultSettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setOperationDefaultSetting setOperationDefaultSetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setOperationDefaultSettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setOperationDefaultSettingResponse setOperationDefaultSettingResponse;
    }

    /// <summary>
    /// Reads the security level through getSecurityLevel.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getSecurityLevelRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getSecurityLevel getSecurityLevel;
    }

    [MessageContract(IsWrapped=false)]
    public class getSecurityLevelResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getSecurityLevelResponse getSecurityLevelResponse;
    }

    /// <summary>
    /// Sets the security level.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setSecurityLevelRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setSecurityLevel setSecurityLevel;
    }

    [MessageContract(IsWrapped=false)]
    public class setSecurityLevelResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setSecurityLevelResponse setSecurityLevelResponse;
    }

    /// <summary>
    /// Reads all security settings in one message.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAllSecuritySettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllSecuritySetting getAllSecuritySetting;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllSecuritySettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAllSecuritySettingResponse getAllSecuritySettingResponse;
    }

    /// <summary>
    /// Writes all security settings. The reply is read from setAllSecuritySettingResponse1.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class setAllSecuritySettingRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllSecuritySetting setAllSecuritySetting;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllSecuritySettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setAllSecuritySettingResponse setAllSecuritySettingResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setSecuritySettingResponse1
    {
        [MessageBodyMember(Namespace="http://www.devicevendor.example/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public setSecuritySettingResponse setSecuritySettingResponse;
    }

    /// <summary>
    /// The only request in this file without a sessionHeader field, so it can be built and sent
    /// without any session token.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAuthenticationInfoRequest
    {
        /// <summary>
        /// Body element getAuthenticationInfo in the DeviceConfiguration namespace. It is the sole
        /// part of the message, with nothing in the SOAP header.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAuthenticationInfo getAuthenticationInfo;
    }

    /// <summary>
    /// Reply wrapper for the authentication info request.
    /// </summary>
    [MessageContract(IsWrapped=false)]
    public class getAuthenticationInfoResponse1
    {
        /// <summary>
        /// The payload arrives as getAuthenticationInfoResponse directly under the SOAP Body.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public getAuthenticationInfoResponse getAuthenticationInfoResponse;
    }
}
