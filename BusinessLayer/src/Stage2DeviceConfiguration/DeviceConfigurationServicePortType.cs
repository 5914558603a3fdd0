namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;  
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", ConfigurationName="DeviceConfiguration.DeviceConfigurationServicePortType")]
    public interface DeviceConfigurationServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllConfigurationS" +
            "etting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllConfigurationS" +
            "etting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
     
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllConfigurationSettingResponse1 getAllConfigurationSetting(getAllConfigurationSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllConfigurationS" +
            "etting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllConfigurationS" +
            "etting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllConfigurationSettingResponse1 setAllConfigurationSetting(setAllConfigurationSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllNetworkSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllNetworkSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllNetworkSettingResponse1 getAllNetworkSetting(getAllNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllNetworkSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllNetworkSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllNetworkSettingResponse1 setAllNetworkSetting(setAllNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllServiceN" +
            "etworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllServiceN" +
            "etworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllServiceNetworkSettingResponse1 getAllServiceNetworkSetting(getAllServiceNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllService" +
            "NetworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllService" +
            "NetworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllServiceNetworkSettingResponse1 setAllServiceNetworkSetting(setAllServiceNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllProtoco" +
            "lNetworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllProtoco" +
            "lNetworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllProtocolNetworkSettingResponse1 getAllProtocolNetworkSetting(getAllProtocolNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllProtoco" +
            "lNetworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllProtoco" +
            "lNetworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllProtocolNetworkSettingResponse1 setAllProtocolNetworkSetting(setAllProtocolNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllAdapter" +
            "NetworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllAdapter" +
            "NetworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllAdapterNetworkSettingResponse1 getAllAdapterNetworkSetting(getAllAdapterNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllAdapter" +
            "NetworkSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllAdapter" +
            "NetworkSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllAdapterNetworkSettingResponse1 setAllAdapterNetworkSetting(setAllAdapterNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNetworkSet" +
            "ting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNetworkSet" +
            "ting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNetworkSettingResponse getNetworkSetting(getNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNetworkSet" +
            "ting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNetworkSet" +
            "ting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setNetworkSettingResponse1 setNetworkSetting(setNetworkSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDiagno" +
            "sticInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDiagno" +
            "sticInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllDiagnosticInfoResponse1 getAllDiagnosticInfo(getAllDiagnosticInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDiagnos" +
            "ticInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDiagnos" +
            "ticInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllDiagnosticInfoResponse1 setAllDiagnosticInfo(setAllDiagnosticInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getDiagnosticI" +
            "nfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getDiagnosticI" +
            "nfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDiagnosticInfoResponse1 getDiagnosticInfo(getDiagnosticInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setDiagnost" +
            "icInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setDiagnost" +
            "icInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setDiagnosticInfoResponse1 setDiagnosticInfo(setDiagnosticInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/resetDiagnos" +
            "ticInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/resetDiagnos" +
            "ticInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        resetDiagnosticInfoResponse1 resetDiagnosticInfo(resetDiagnosticInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllEnvir" +
            "onmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllEnvir" +
            "onmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllEnvironmentSettingResponse1 getAllEnvironmentSetting(getAllEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllEnviro" +
            "nmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllEnviro" +
            "nmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllEnvironmentSettingResponse1 setAllEnvironmentSetting(setAllEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDevic" +
            "eEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDevic" +
            "eEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllDeviceEnvironmentSettingResponse1 getAllDeviceEnvironmentSetting(getAllDeviceEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDevic" +
            "eEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDevic" +
            "eEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllDeviceEnvironmentSettingResponse1 setAllDeviceEnvironmentSetting(setAllDeviceEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getEnergySa" +
            "veSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getEnergySa" +
            "veSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEnergySaveSettingResponse1 getEnergySaveSetting(getEnergySaveSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setEnergySa" +
            "veSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setEnergySa" +
            "veSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setEnergySaveSettingResponse1 setEnergySaveSetting(setEnergySaveSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getTimeSett" +
            "ing", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getTimeSett" +
            "ing", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getTimeSettingResponse1 getTimeSetting(getTimeSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setTimeSett" +
            "ing", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setTimeSett" +
            "ing", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setTimeSettingResponse1 setTimeSetting(setTimeSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogManage" +
            "mentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogManage" +
            "mentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLogManagementSettingResponse1 getLogManagementSetting(getLogManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogManage" +
            "mentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogManage" +
            "mentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLogManagementSettingResponse1 setLogManagementSetting(setLogManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLoggingS" +
            "tatusSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLoggingS" +
            "tatusSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLoggingStatusSettingResponse1 getLoggingStatusSetting(getLoggingStatusSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLoggingS" +
            "tatusSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLoggingS" +
            "tatusSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLoggingStatusSettingResponse1 setLoggingStatusSetting(setLoggingStatusSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogLifeSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogLifeSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLogLifeSettingResponse1 getLogLifeSetting(getLogLifeSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogLifeSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogLifeSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLogLifeSettingResponse1 setLogLifeSetting(setLogLifeSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogExpor" +
            "tSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogExpor" +
            "tSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLogExportSettingResponse1 getLogExportSetting(getLogExportSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogExpor" +
            "tSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogExpor" +
            "tSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLogExportSettingResponse1 setLogExportSetting(setLogExportSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogCapab" +
            "ility", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogCapab" +
            "ility", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLogCapabilityResponse1 getLogCapability(getLogCapabilityRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogOption" +
            "alInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLogOption" +
            "alInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLogOptionalInfoResponse1 getLogOptionalInfo(getLogOptionalInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogOption" +
            "alInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLogOption" +
            "alInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLogOptionalInfoResponse1 setLogOptionalInfo(setLogOptionalInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getPanelSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getPanelSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
     
   [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPanelSettingResponse1 getPanelSetting(getPanelSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setPanelSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setPanelSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setPanelSettingResponse1 setPanelSetting(setPanelSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLocaleSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getLocaleSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLocaleSettingResponse1 getLocaleSetting(getLocaleSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLocaleSe" +
            "tting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setLocaleSe" +
            "tting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setLocaleSettingResponse1 setLocaleSetting(setLocaleSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportLocale" +
            "", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportLocale" +
            "", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportLocaleResponse1 exportLocale(exportLocaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importLocale" +
            "", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importLocale" +
            "", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importLocaleResponse1 importLocale(importLocaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteLocal" +
            "e", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteLocal" +
            "e", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteLocaleResponse1 deleteLocale(deleteLocaleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllNotif" +
            "icationSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllNotif" +
            "icationSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllNotificationSettingResponse1 getAllNotificationSetting(getAllNotificationSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllNotif" +
            "icationSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllNotif" +
            "icationSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllNotificationSettingResponse1 setAllNotificationSetting(setAllNotificationSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNotific" +
            "ation", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNotific" +
            "ation", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNotificationResponse1 getNotification(getNotificationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNotific" +
            "ation", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNotific" +
            "ation", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setNotificationResponse1 setNotification(setNotificationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNotific" +
            "ationDestinationList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getNotific" +
            "ationDestinationList", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNotificationDestinationListResponse1 getNotificationDestinationList(getNotificationDestinationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNotific" +
            "ationDestinationList", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setNotific" +
            "ationDestinationList", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setNotificationDestinationListResponse1 setNotificationDestinationList(setNotificationDestinationListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllMaint" +
            "enanceSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllMaint" +
            "enanceSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllMaintenanceSettingResponse1 getAllMaintenanceSetting(getAllMaintenanceSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllMain" +
            "tenanceSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllMain" +
            "tenanceSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllMaintenanceSettingResponse1 setAllMaintenanceSetting(setAllMaintenanceSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getMainten" +
            "anceSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getMainten" +
            "anceSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getMaintenanceSettingResponse1 getMaintenanceSetting(getMaintenanceSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setMainten" +
            "anceSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setMainten" +
            "anceSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setMaintenanceSettingResponse1 setMaintenanceSetting(setMaintenanceSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllResou" +
            "rceLimit", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllResou" +
            "rceLimit", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllResourceLimitResponse1 getAllResourceLimit(getAllResourceLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllReso" +
            "urceLimit", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllReso" +
            "urceLimit", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllResourceLimitResponse1 setAllResourceLimit(setAllResourceLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getResourc" +
            "eLimit", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getResourc" +
            "eLimit", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getResourceLimitResponse1 getResourceLimit(getResourceLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setResourc" +
            "eLimit", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setResourc" +
            "eLimit", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setResourceLimitResponse1 setResourceLimit(setResourceLimitRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getICCPro" +
            "file", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getICCPro" +
            "file", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getICCProfileResponse1 getICCProfile(getICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setICCPro" +
            "file", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setICCPro" +
            "file", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setICCProfileResponse1 setICCProfile(setICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportICCP" +
            "rofile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportICCP" +
            "rofile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportICCProfileResponse1 exportICCProfile(exportICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importICCP" +
            "rofile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importICCP" +
            "rofile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importICCProfileResponse1 importICCProfile(importICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteICCP" +
            "rofile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteICCP" +
            "rofile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteICCProfileResponse1 deleteICCProfile(deleteICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/restoreIC" +
            "CProfile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/restoreIC" +
            "CProfile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        restoreICCProfileResponse1 restoreICCProfile(restoreICCProfileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportPDLF" +
            "ilter", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportPDLF" +
            "ilter", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportPDLFilterResponse1 exportPDLFilter(exportPDLFilterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importPDLF" +
            "ilter", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importPDLF" +
            "ilter", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importPDLFilterResponse1 importPDLFilter(importPDLFilterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deletePDL" +
            "Filter", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deletePDL" +
            "Filter", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deletePDLFilterResponse1 deletePDLFilter(deletePDLFilterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getQuotaMa" +
            "nagementSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getQuotaMa" +
            "nagementSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getQuotaManagementSettingResponse1 getQuotaManagementSetting(getQuotaManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setQuotaMa" +
            "nagementSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setQuotaMa" +
            "nagementSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setQuotaManagementSettingResponse1 setQuotaManagementSetting(setQuotaManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDocum" +
            "entEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllDocum" +
            "entEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
     
   [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllDocumentEnvironmentSettingResponse1 getAllDocumentEnvironmentSetting(getAllDocumentEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDocu" +
            "mentEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllDocu" +
            "mentEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllDocumentEnvironmentSettingResponse1 setAllDocumentEnvironmentSetting(setAllDocumentEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllJobEn" +
            "vironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllJobEn" +
            "vironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllJobEnvironmentSettingResponse1 getAllJobEnvironmentSetting(getAllJobEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllJobE" +
            "nvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllJobE" +
            "nvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
       
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllJobEnvironmentSettingResponse1 setAllJobEnvironmentSetting(setAllJobEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getCharge" +
            "ManagementSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getCharge" +
            "ManagementSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getChargeManagementSettingResponse1 getChargeManagementSetting(getChargeManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setCharge" +
            "ManagementSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setCharge" +
            "ManagementSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setChargeManagementSettingResponse1 setChargeManagementSetting(setChargeManagementSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getJobSett" +
            "ing", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getJobSett" +
            "ing", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getJobSettingResponse1 getJobSetting(getJobSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setJobSett" +
            "ing", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setJobSett" +
            "ing", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setJobSettingResponse1 setJobSetting(setJobSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllConne" +
            "ctorEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllConne" +
            "ctorEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
     
   [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllConnectorEnvironmentSettingResponse1 getAllConnectorEnvironmentSetting(getAllConnectorEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllConn" +
            "ectorEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllConn" +
            "ectorEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllConnectorEnvironmentSettingResponse1 setAllConnectorEnvironmentSetting(setAllConnectorEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getConnec" +
            "torEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getConnec" +
            "torEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getConnectorEnvironmentSettingResponse1 getConnectorEnvironmentSetting(getConnectorEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setConnec" +
            "torEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setConnec" +
            "torEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setConnectorEnvironmentSettingResponse1 setConnectorEnvironmentSetting(setConnectorEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllAppl" +
            "icationEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllAppl" +
            "icationEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllApplicationEnvironmentSettingResponse1 getAllApplicationEnvironmentSetting(getAllApplicationEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllAppl" +
            "icationEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllAppl" +
            "icationEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllApplicationEnvironmentSettingResponse1 setAllApplicationEnvironmentSetting(setAllApplicationEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAppli" +
            "cationEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAppli" +
            "cationEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getApplicationEnvironmentSettingResponse1 getApplicationEnvironmentSetting(getApplicationEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAppli" +
            "cationEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAppli" +
            "cationEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setApplicationEnvironmentSettingResponse1 setApplicationEnvironmentSetting(setApplicationEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getEWBDef" +
            "aultPageFile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getEWBDef" +
            "aultPageFile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEWBDefaultPageFileResponse1 getEWBDefaultPageFile(getEWBDefaultPageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setEWBDef" +
            "aultPageFile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setEWBDef" +
            "aultPageFile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setEWBDefaultPageFileResponse1 setEWBDefaultPageFile(setEWBDefaultPageFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllWork" +
            "flowEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllWork" +
            "flowEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        
      [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllWorkflowEnvironmentSettingResponse1 getAllWorkflowEnvironmentSetting(getAllWorkflowEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllWork" +
            "flowEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllWork" +
            "flowEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllWorkflowEnvironmentSettingResponse1 setAllWorkflowEnvironmentSetting(setAllWorkflowEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getWorkfl" +
            "owEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getWorkfl" +
            "owEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getWorkflowEnvironmentSettingResponse1 getWorkflowEnvironmentSetting(getWorkflowEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setWorkfl" +
            "owEnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setWorkfl" +
            "owEnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
     
   [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setWorkflowEnvironmentSettingResponse1 setWorkflowEnvironmentSetting(setWorkflowEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllUser" +
            "EnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllUser" +
            "EnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllUserEnvironmentSettingResponse1 getAllUserEnvironmentSetting(getAllUserEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllUser" +
            "EnvironmentSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllUser" +
            "EnvironmentSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllUserEnvironmentSettingResponse1 setAllUserEnvironmentSetting(setAllUserEnvironmentSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllRBAC" +
            "Setting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllRBAC" +
            "Setting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllRBACSettingResponse1 getAllRBACSetting(getAllRBACSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllRBAC" +
            "Setting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllRBAC" +
            "Setting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllRBACSettingResponse1 setAllRBACSetting(setAllRBACSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getRole", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getRole", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getRoleResponse1 getRole(getRoleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setRole", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setRole", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setRoleResponse1 setRole(setRoleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/createRole", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/createRole", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createRoleResponse1 createRole(createRoleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteRole", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/deleteRole", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteRoleResponse1 deleteRole(deleteRoleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importRoleInf" +
            "oFile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/importRoleInf" +
            "oFile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importRoleInfoFileResponse1 importRoleInfoFile(importRoleInfoFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportRoleIn" +
            "foFile", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/exportRoleIn" +
            "foFile", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportRoleInfoFileResponse1 exportRoleInfoFile(exportRoleInfoFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllOperat" +
            "ionDefaultSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllOperat" +
            "ionDefaultSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllOperationDefaultSettingResponse1 getAllOperationDefaultSetting(getAllOperationDefaultSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllOpera" +
            "tionDefaultSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllOpera" +
            "tionDefaultSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllOperationDefaultSettingResponse1 setAllOperationDefaultSetting(setAllOperationDefaultSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getOperat" +
            "ionDefaultSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getOperat" +
            "ionDefaultSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOperationDefaultSettingResponse1 getOperationDefaultSetting(getOperationDefaultSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setOperat" +
            "ionDefaultSetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setOperat" +
            "ionDefaultSetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setOperationDefaultSettingResponse1 setOperationDefaultSetting(setOperationDefaultSettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getSecurityLevel", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getSecurityLevel", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getSecurityLevelResponse1 getSecurityLevel(getSecurityLevelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setSecurityLevel", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setSecurityLevel", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setSecurityLevelResponse1 setSecurityLevel(setSecurityLevelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllSecur" +
            "itySetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAllSecur" +
            "itySetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllSecuritySettingResponse1 getAllSecuritySetting(getAllSecuritySettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllSecur" +
            "itySetting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setAllSecur" +
            "itySetting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        
     [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllSecuritySettingResponse1 setAllSecuritySetting(setAllSecuritySettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getSecurity" +
            "Setting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getSecurity" +
            "Setting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getSecuritySettingResponse1 getSecuritySetting(getSecuritySettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setSecurity" +
            "Setting", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/setSecurity" +
            "Setting", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
      
       [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setSecuritySettingResponse1 setSecuritySetting(setSecuritySettingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAuthent" +
            "icationInfo", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.dalmevo.co.jp/e-STUDIO/DeviceService/DeviceConfiguation/getAuthent" +
            "icationInfo", Name="e-BridgeServiceException", Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractAuthenticationMethodSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNetworkSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractEnvironmentSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractDefaultSettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractSecuritySettingType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractJobParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractConnectorParameterType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(destinationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(rIPParameterType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAuthenticationInfoResponse1 getAuthenticationInfo(getAuthenticationInfoRequest request);
    }
}
