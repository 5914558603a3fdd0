namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeviceConfigurationServicePortTypeClient : System.ServiceModel.ClientBase<DeviceConfigurationServicePortType>, DeviceConfigurationServicePortType {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfigurationServicePortTypeClient"/> class.
        /// </summary>
        public DeviceConfigurationServicePortTypeClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfigurationServicePortTypeClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint configuration.</param>
        public DeviceConfigurationServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfigurationServicePortTypeClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DeviceConfigurationServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfigurationServicePortTypeClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DeviceConfigurationServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceConfigurationServicePortTypeClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public DeviceConfigurationServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllConfigurationSettingResponse1 DeviceConfigurationServicePortType.getAllConfigurationSetting(getAllConfigurationSettingRequest request) {
            return base.Channel.getAllConfigurationSetting(request);
        }
        
        public getAllConfigurationSettingResponse getAllConfigurationSetting(sessionTokenType sessionHeader, getAllConfigurationSetting getAllConfigurationSetting1) {
            getAllConfigurationSettingRequest inValue = new getAllConfigurationSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllConfigurationSetting = getAllConfigurationSetting1;
            getAllConfigurationSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllConfigurationSetting(inValue);
            return retVal.getAllConfigurationSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllConfigurationSettingResponse1 DeviceConfigurationServicePortType.setAllConfigurationSetting(setAllConfigurationSettingRequest request) {
            return base.Channel.setAllConfigurationSetting(request);
        }
        
        public setAllConfigurationSettingResponse setAllConfigurationSetting(sessionTokenType sessionHeader, setAllConfigurationSetting setAllConfigurationSetting1) {
            setAllConfigurationSettingRequest inValue = new setAllConfigurationSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllConfigurationSetting = setAllConfigurationSetting1;
            setAllConfigurationSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllConfigurationSetting(inValue);
            return retVal.setAllConfigurationSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllNetworkSettingResponse1 DeviceConfigurationServicePortType.getAllNetworkSetting(getAllNetworkSettingRequest request) {
            return base.Channel.getAllNetworkSetting(request);
        }
        
        public getAllNetworkSettingResponse getAllNetworkSetting(sessionTokenType sessionHeader, getAllNetworkSetting getAllNetworkSetting1) {
            getAllNetworkSettingRequest inValue = new getAllNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllNetworkSetting = getAllNetworkSetting1;
            getAllNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllNetworkSetting(inValue);
            return retVal.getAllNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllNetworkSettingResponse1 DeviceConfigurationServicePortType.setAllNetworkSetting(setAllNetworkSettingRequest request) {
            return base.Channel.setAllNetworkSetting(request);
        }
        
        public setAllNetworkSettingResponse setAllNetworkSetting(sessionTokenType sessionHeader, setAllNetworkSetting setAllNetworkSetting1) {
            setAllNetworkSettingRequest inValue = new setAllNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllNetworkSetting = setAllNetworkSetting1;
            setAllNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllNetworkSetting(inValue);
            return retVal.setAllNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllServiceNetworkSettingResponse1 DeviceConfigurationServicePortType.getAllServiceNetworkSetting(getAllServiceNetworkSettingRequest request) {
            return base.Channel.getAllServiceNetworkSetting(request);
        }
        
        public getAllServiceNetworkSettingResponse getAllServiceNetworkSetting(sessionTokenType sessionHeader, getAllServiceNetworkSetting getAllServiceNetworkSetting1) {
            getAllServiceNetworkSettingRequest inValue = new getAllServiceNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllServiceNetworkSetting = getAllServiceNetworkSetting1;
            getAllServiceNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllServiceNetworkSetting(inValue);
            return retVal.getAllServiceNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllServiceNetworkSettingResponse1 DeviceConfigurationServicePortType.setAllServiceNetworkSetting(setAllServiceNetworkSettingRequest request) {
            return base.Channel.setAllServiceNetworkSetting(request);
        }
        
        public setAllServiceNetworkSettingResponse setAllServiceNetworkSetting(sessionTokenType sessionHeader, setAllServiceNetworkSetting setAllServiceNetworkSetting1) {
            setAllServiceNetworkSettingRequest inValue = new setAllServiceNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllServiceNetworkSetting = setAllServiceNetworkSetting1;
            setAllServiceNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllServiceNetworkSetting(inValue);
            return retVal.setAllServiceNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllProtocolNetworkSettingResponse1 DeviceConfigurationServicePortType.getAllProtocolNetworkSetting(getAllProtocolNetworkSettingRequest request) {
            return base.Channel.getAllProtocolNetworkSetting(request);
        }
        
        public getAllProtocolNetworkSettingResponse getAllProtocolNetworkSetting(sessionTokenType sessionHeader, getAllProtocolNetworkSetting getAllProtocolNetworkSetting1) {
            getAllProtocolNetworkSettingRequest inValue = new getAllProtocolNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllProtocolNetworkSetting = getAllProtocolNetworkSetting1;
            getAllProtocolNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllProtocolNetworkSetting(inValue);
            return retVal.getAllProtocolNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllProtocolNetworkSettingResponse1 DeviceConfigurationServicePortType.setAllProtocolNetworkSetting(setAllProtocolNetworkSettingRequest request) {
            return base.Channel.setAllProtocolNetworkSetting(request);
        }
        
        public setAllProtocolNetworkSettingResponse setAllProtocolNetworkSetting(sessionTokenType sessionHeader, setAllProtocolNetworkSetting setAllProtocolNetworkSetting1) {
            setAllProtocolNetworkSettingRequest inValue = new setAllProtocolNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllProtocolNetworkSetting = setAllProtocolNetworkSetting1;
            setAllProtocolNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllProtocolNetworkSetting(inValue);
            return retVal.setAllProtocolNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllAdapterNetworkSettingResponse1 DeviceConfigurationServicePortType.getAllAdapterNetworkSetting(getAllAdapterNetworkSettingRequest request) {
            return base.Channel.getAllAdapterNetworkSetting(request);
        }
        
        public getAllAdapterNetworkSettingResponse getAllAdapterNetworkSetting(sessionTokenType sessionHeader, getAllAdapterNetworkSetting getAllAdapterNetworkSetting1) {
            getAllAdapterNetworkSettingRequest inValue = new getAllAdapterNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllAdapterNetworkSetting = getAllAdapterNetworkSetting1;
            getAllAdapterNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllAdapterNetworkSetting(inValue);
            return retVal.getAllAdapterNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllAdapterNetworkSettingResponse1 DeviceConfigurationServicePortType.setAllAdapterNetworkSetting(setAllAdapterNetworkSettingRequest request) {
            return base.Channel.setAllAdapterNetworkSetting(request);
        }
        
        public setAllAdapterNetworkSettingResponse setAllAdapterNetworkSetting(sessionTokenType sessionHeader, setAllAdapterNetworkSetting setAllAdapterNetworkSetting1) {
            setAllAdapterNetworkSettingRequest inValue = new setAllAdapterNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllAdapterNetworkSetting = setAllAdapterNetworkSetting1;
            setAllAdapterNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllAdapterNetworkSetting(inValue);
            return retVal.setAllAdapterNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNetworkSettingResponse DeviceConfigurationServicePortType.getNetworkSetting(getNetworkSettingRequest request) {
            return base.Channel.getNetworkSetting(request);
        }
        
        public abstractNetworkSettingType[] getNetworkSetting(sessionTokenType sessionHeader, getNetworkSetting getNetworkSetting1) {
            getNetworkSettingRequest inValue = new getNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getNetworkSetting = getNetworkSetting1;
            getNetworkSettingResponse retVal = ((DeviceConfigurationServicePortType)(this)).getNetworkSetting(inValue);
            return retVal.getNetworkSettingResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setNetworkSettingResponse1 DeviceConfigurationServicePortType.setNetworkSetting(setNetworkSettingRequest request) {
            return base.Channel.setNetworkSetting(request);
        }
        
        public setNetworkSettingResponse setNetworkSetting(sessionTokenType sessionHeader, abstractNetworkSettingType[] setNetworkSetting1) {
            setNetworkSettingRequest inValue = new setNetworkSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setNetworkSetting = setNetworkSetting1;
            setNetworkSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setNetworkSetting(inValue);
            return retVal.setNetworkSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllDiagnosticInfoResponse1 DeviceConfigurationServicePortType.getAllDiagnosticInfo(getAllDiagnosticInfoRequest request) {
            return base.Channel.getAllDiagnosticInfo(request);
        }
        
        public getAllDiagnosticInfoResponse getAllDiagnosticInfo(sessionTokenType sessionHeader, getAllDiagnosticInfo getAllDiagnosticInfo1) {
            getAllDiagnosticInfoRequest inValue = new getAllDiagnosticInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllDiagnosticInfo = getAllDiagnosticInfo1;
            getAllDiagnosticInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllDiagnosticInfo(inValue);
            return retVal.getAllDiagnosticInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllDiagnosticInfoResponse1 DeviceConfigurationServicePortType.setAllDiagnosticInfo(setAllDiagnosticInfoRequest request) {
            return base.Channel.setAllDiagnosticInfo(request);
        }
        
        public setAllDiagnosticInfoResponse setAllDiagnosticInfo(sessionTokenType sessionHeader, setAllDiagnosticInfo setAllDiagnosticInfo1) {
            setAllDiagnosticInfoRequest inValue = new setAllDiagnosticInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllDiagnosticInfo = setAllDiagnosticInfo1;
            setAllDiagnosticInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllDiagnosticInfo(inValue);
            return retVal.setAllDiagnosticInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDiagnosticInfoResponse1 DeviceConfigurationServicePortType.getDiagnosticInfo(getDiagnosticInfoRequest request) {
            return base.Channel.getDiagnosticInfo(request);
        }
        
        public getDiagnosticInfoResponse getDiagnosticInfo(sessionTokenType sessionHeader, getDiagnosticInfo getDiagnosticInfo1) {
            getDiagnosticInfoRequest inValue = new getDiagnosticInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getDiagnosticInfo = getDiagnosticInfo1;
            getDiagnosticInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getDiagnosticInfo(inValue);
            return retVal.getDiagnosticInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setDiagnosticInfoResponse1 DeviceConfigurationServicePortType.setDiagnosticInfo(setDiagnosticInfoRequest request) {
            return base.Channel.setDiagnosticInfo(request);
        }
        
        public setDiagnosticInfoResponse setDiagnosticInfo(sessionTokenType sessionHeader, setDiagnosticInfo setDiagnosticInfo1) {
            setDiagnosticInfoRequest inValue = new setDiagnosticInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setDiagnosticInfo = setDiagnosticInfo1;
            setDiagnosticInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setDiagnosticInfo(inValue);
            return retVal.setDiagnosticInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        resetDiagnosticInfoResponse1 DeviceConfigurationServicePortType.resetDiagnosticInfo(resetDiagnosticInfoRequest request) {
            return base.Channel.resetDiagnosticInfo(request);
        }
        
        public resetDiagnosticInfoResponse resetDiagnosticInfo(sessionTokenType sessionHeader, resetDiagnosticInfo resetDiagnosticInfo1) {
            resetDiagnosticInfoRequest inValue = new resetDiagnosticInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.resetDiagnosticInfo = resetDiagnosticInfo1;
            resetDiagnosticInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).resetDiagnosticInfo(inValue);
            return retVal.resetDiagnosticInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllEnvironmentSetting(getAllEnvironmentSettingRequest request) {
            return base.Channel.getAllEnvironmentSetting(request);
        }
        
        public getAllEnvironmentSettingResponse getAllEnvironmentSetting(sessionTokenType sessionHeader, getAllEnvironmentSetting getAllEnvironmentSetting1) {
            getAllEnvironmentSettingRequest inValue = new getAllEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllEnvironmentSetting = getAllEnvironmentSetting1;
            getAllEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllEnvironmentSetting(inValue);
            return retVal.getAllEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllEnvironmentSetting(setAllEnvironmentSettingRequest request) {
            return base.Channel.setAllEnvironmentSetting(request);
        }
        
        public setAllEnvironmentSettingResponse setAllEnvironmentSetting(sessionTokenType sessionHeader, setAllEnvironmentSetting setAllEnvironmentSetting1) {
            setAllEnvironmentSettingRequest inValue = new setAllEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllEnvironmentSetting = setAllEnvironmentSetting1;
            setAllEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllEnvironmentSetting(inValue);
            return retVal.setAllEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllDeviceEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllDeviceEnvironmentSetting(getAllDeviceEnvironmentSettingRequest request) {
            return base.Channel.getAllDeviceEnvironmentSetting(request);
        }
        
        public getAllDeviceEnvironmentSettingResponse getAllDeviceEnvironmentSetting(sessionTokenType sessionHeader, getAllDeviceEnvironmentSetting getAllDeviceEnvironmentSetting1) {
            getAllDeviceEnvironmentSettingRequest inValue = new getAllDeviceEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllDeviceEnvironmentSetting = getAllDeviceEnvironmentSetting1;
            getAllDeviceEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllDeviceEnvironmentSetting(inValue);
            return retVal.getAllDeviceEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllDeviceEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllDeviceEnvironmentSetting(setAllDeviceEnvironmentSettingRequest request) {
            return base.Channel.setAllDeviceEnvironmentSetting(request);
        }
        
        public setAllDeviceEnvironmentSettingResponse setAllDeviceEnvironmentSetting(sessionTokenType sessionHeader, setAllDeviceEnvironmentSetting setAllDeviceEnvironmentSetting1) {
            setAllDeviceEnvironmentSettingRequest inValue = new setAllDeviceEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllDeviceEnvironmentSetting = setAllDeviceEnvironmentSetting1;
            setAllDeviceEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllDeviceEnvironmentSetting(inValue);
            return retVal.setAllDeviceEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEnergySaveSettingResponse1 DeviceConfigurationServicePortType.getEnergySaveSetting(getEnergySaveSettingRequest request) {
            return base.Channel.getEnergySaveSetting(request);
        }
        
        public getEnergySaveSettingResponse getEnergySaveSetting(sessionTokenType sessionHeader, getEnergySaveSetting getEnergySaveSetting1) {
            getEnergySaveSettingRequest inValue = new getEnergySaveSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getEnergySaveSetting = getEnergySaveSetting1;
            getEnergySaveSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getEnergySaveSetting(inValue);
            return retVal.getEnergySaveSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setEnergySaveSettingResponse1 DeviceConfigurationServicePortType.setEnergySaveSetting(setEnergySaveSettingRequest request) {
            return base.Channel.setEnergySaveSetting(request);
        }
        
        public setEnergySaveSettingResponse setEnergySaveSetting(sessionTokenType sessionHeader, setEnergySaveSetting setEnergySaveSetting1) {
            setEnergySaveSettingRequest inValue = new setEnergySaveSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setEnergySaveSetting = setEnergySaveSetting1;
            setEnergySaveSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setEnergySaveSetting(inValue);
            return retVal.setEnergySaveSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getTimeSettingResponse1 DeviceConfigurationServicePortType.getTimeSetting(getTimeSettingRequest request) {
            return base.Channel.getTimeSetting(request);
        }
        
        public getTimeSettingResponse getTimeSetting(sessionTokenType sessionHeader, getTimeSetting getTimeSetting1) {
            getTimeSettingRequest inValue = new getTimeSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getTimeSetting = getTimeSetting1;
            getTimeSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getTimeSetting(inValue);
            return retVal.getTimeSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setTimeSettingResponse1 DeviceConfigurationServicePortType.setTimeSetting(setTimeSettingRequest request) {
            return base.Channel.setTimeSetting(request);
        }
        
        public setTimeSettingResponse setTimeSetting(sessionTokenType sessionHeader, setTimeSetting setTimeSetting1) {
            setTimeSettingRequest inValue = new setTimeSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setTimeSetting = setTimeSetting1;
            setTimeSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setTimeSetting(inValue);
            return retVal.setTimeSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogManagementSettingResponse1 DeviceConfigurationServicePortType.getLogManagementSetting(getLogManagementSettingRequest request) {
            return base.Channel.getLogManagementSetting(request);
        }
        
        public getLogManagementSettingResponse getLogManagementSetting(sessionTokenType sessionHeader, getLogManagementSetting getLogManagementSetting1) {
            getLogManagementSettingRequest inValue = new getLogManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLogManagementSetting = getLogManagementSetting1;
            getLogManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLogManagementSetting(inValue);
            return retVal.getLogManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLogManagementSettingResponse1 DeviceConfigurationServicePortType.setLogManagementSetting(setLogManagementSettingRequest request) {
            return base.Channel.setLogManagementSetting(request);
        }
        
        public setLogManagementSettingResponse setLogManagementSetting(sessionTokenType sessionHeader, setLogManagementSetting setLogManagementSetting1) {
            setLogManagementSettingRequest inValue = new setLogManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLogManagementSetting = setLogManagementSetting1;
            setLogManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLogManagementSetting(inValue);
            return retVal.setLogManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLoggingStatusSettingResponse1 DeviceConfigurationServicePortType.getLoggingStatusSetting(getLoggingStatusSettingRequest request) {
            return base.Channel.getLoggingStatusSetting(request);
        }
        
        public getLoggingStatusSettingResponse getLoggingStatusSetting(sessionTokenType sessionHeader, getLoggingStatusSetting getLoggingStatusSetting1) {
            getLoggingStatusSettingRequest inValue = new getLoggingStatusSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLoggingStatusSetting = getLoggingStatusSetting1;
            getLoggingStatusSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLoggingStatusSetting(inValue);
            return retVal.getLoggingStatusSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLoggingStatusSettingResponse1 DeviceConfigurationServicePortType.setLoggingStatusSetting(setLoggingStatusSettingRequest request) {
            return base.Channel.setLoggingStatusSetting(request);
        }
        
        public setLoggingStatusSettingResponse setLoggingStatusSetting(sessionTokenType sessionHeader, setLoggingStatusSetting setLoggingStatusSetting1) {
            setLoggingStatusSettingRequest inValue = new setLoggingStatusSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLoggingStatusSetting = setLoggingStatusSetting1;
            setLoggingStatusSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLoggingStatusSetting(inValue);
            return retVal.setLoggingStatusSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogLifeSettingResponse1 DeviceConfigurationServicePortType.getLogLifeSetting(getLogLifeSettingRequest request) {
            return base.Channel.getLogLifeSetting(request);
        }
        
        public getLogLifeSettingResponse getLogLifeSetting(sessionTokenType sessionHeader, getLogLifeSetting getLogLifeSetting1) {
            getLogLifeSettingRequest inValue = new getLogLifeSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLogLifeSetting = getLogLifeSetting1;
            getLogLifeSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLogLifeSetting(inValue);
            return retVal.getLogLifeSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLogLifeSettingResponse1 DeviceConfigurationServicePortType.setLogLifeSetting(setLogLifeSettingRequest request) {
            return base.Channel.setLogLifeSetting(request);
        }
        
        public setLogLifeSettingResponse setLogLifeSetting(sessionTokenType sessionHeader, setLogLifeSetting setLogLifeSetting1) {
            setLogLifeSettingRequest inValue = new setLogLifeSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLogLifeSetting = setLogLifeSetting1;
            setLogLifeSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLogLifeSetting(inValue);
            return retVal.setLogLifeSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogExportSettingResponse1 DeviceConfigurationServicePortType.getLogExportSetting(getLogExportSettingRequest request) {
            return base.Channel.getLogExportSetting(request);
        }
        
        public getLogExportSettingResponse getLogExportSetting(sessionTokenType sessionHeader, getLogExportSetting getLogExportSetting1) {
            getLogExportSettingRequest inValue = new getLogExportSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLogExportSetting = getLogExportSetting1;
            getLogExportSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLogExportSetting(inValue);
            return retVal.getLogExportSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLogExportSettingResponse1 DeviceConfigurationServicePortType.setLogExportSetting(setLogExportSettingRequest request) {
            return base.Channel.setLogExportSetting(request);
        }
        
        public setLogExportSettingResponse setLogExportSetting(sessionTokenType sessionHeader, setLogExportSetting setLogExportSetting1) {
            setLogExportSettingRequest inValue = new setLogExportSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLogExportSetting = setLogExportSetting1;
            setLogExportSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLogExportSetting(inValue);
            return retVal.setLogExportSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogCapabilityResponse1 DeviceConfigurationServicePortType.getLogCapability(getLogCapabilityRequest request) {
            return base.Channel.getLogCapability(request);
        }
        
        public getLogCapabilityResponse getLogCapability(sessionTokenType sessionHeader, getLogCapability getLogCapability1) {
            getLogCapabilityRequest inValue = new getLogCapabilityRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLogCapability = getLogCapability1;
            getLogCapabilityResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLogCapability(inValue);
            return retVal.getLogCapabilityResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLogOptionalInfoResponse1 DeviceConfigurationServicePortType.getLogOptionalInfo(getLogOptionalInfoRequest request) {
            return base.Channel.getLogOptionalInfo(request);
        }
        
        public getLogOptionalInfoResponse getLogOptionalInfo(sessionTokenType sessionHeader, getLogOptionalInfo getLogOptionalInfo1) {
            getLogOptionalInfoRequest inValue = new getLogOptionalInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLogOptionalInfo = getLogOptionalInfo1;
            getLogOptionalInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLogOptionalInfo(inValue);
            return retVal.getLogOptionalInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLogOptionalInfoResponse1 DeviceConfigurationServicePortType.setLogOptionalInfo(setLogOptionalInfoRequest request) {
            return base.Channel.setLogOptionalInfo(request);
        }
        
        public setLogOptionalInfoResponse setLogOptionalInfo(sessionTokenType sessionHeader, setLogOptionalInfo setLogOptionalInfo1) {
            setLogOptionalInfoRequest inValue = new setLogOptionalInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLogOptionalInfo = setLogOptionalInfo1;
            setLogOptionalInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLogOptionalInfo(inValue);
            return retVal.setLogOptionalInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPanelSettingResponse1 DeviceConfigurationServicePortType.getPanelSetting(getPanelSettingRequest request) {
            return base.Channel.getPanelSetting(request);
        }
        
        public getPanelSettingResponse getPanelSetting(sessionTokenType sessionHeader, getPanelSetting getPanelSetting1) {
            getPanelSettingRequest inValue = new getPanelSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getPanelSetting = getPanelSetting1;
            getPanelSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getPanelSetting(inValue);
            return retVal.getPanelSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setPanelSettingResponse1 DeviceConfigurationServicePortType.setPanelSetting(setPanelSettingRequest request) {
            return base.Channel.setPanelSetting(request);
        }
        
        public setPanelSettingResponse setPanelSetting(sessionTokenType sessionHeader, setPanelSetting setPanelSetting1) {
            setPanelSettingRequest inValue = new setPanelSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setPanelSetting = setPanelSetting1;
            setPanelSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setPanelSetting(inValue);
            return retVal.setPanelSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getLocaleSettingResponse1 DeviceConfigurationServicePortType.getLocaleSetting(getLocaleSettingRequest request) {
            return base.Channel.getLocaleSetting(request);
        }
        
        public getLocaleSettingResponse getLocaleSetting(sessionTokenType sessionHeader, getLocaleSetting getLocaleSetting1) {
            getLocaleSettingRequest inValue = new getLocaleSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getLocaleSetting = getLocaleSetting1;
            getLocaleSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getLocaleSetting(inValue);
            return retVal.getLocaleSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setLocaleSettingResponse1 DeviceConfigurationServicePortType.setLocaleSetting(setLocaleSettingRequest request) {
            return base.Channel.setLocaleSetting(request);
        }
        
        public setLocaleSettingResponse setLocaleSetting(sessionTokenType sessionHeader, setLocaleSetting setLocaleSetting1) {
            setLocaleSettingRequest inValue = new setLocaleSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setLocaleSetting = setLocaleSetting1;
            setLocaleSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setLocaleSetting(inValue);
            return retVal.setLocaleSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportLocaleResponse1 DeviceConfigurationServicePortType.exportLocale(exportLocaleRequest request) {
            return base.Channel.exportLocale(request);
        }
        
        public exportLocaleResponse exportLocale(sessionTokenType sessionHeader, exportLocale exportLocale1) {
            exportLocaleRequest inValue = new exportLocaleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportLocale = exportLocale1;
            exportLocaleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).exportLocale(inValue);
            return retVal.exportLocaleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importLocaleResponse1 DeviceConfigurationServicePortType.importLocale(importLocaleRequest request) {
            return base.Channel.importLocale(request);
        }
        
        public importLocaleResponse importLocale(sessionTokenType sessionHeader, importLocale importLocale1) {
            importLocaleRequest inValue = new importLocaleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importLocale = importLocale1;
            importLocaleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).importLocale(inValue);
            return retVal.importLocaleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteLocaleResponse1 DeviceConfigurationServicePortType.deleteLocale(deleteLocaleRequest request) {
            return base.Channel.deleteLocale(request);
        }
        
        public deleteLocaleResponse deleteLocale(sessionTokenType sessionHeader, deleteLocale deleteLocale1) {
            deleteLocaleRequest inValue = new deleteLocaleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteLocale = deleteLocale1;
            deleteLocaleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).deleteLocale(inValue);
            return retVal.deleteLocaleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllNotificationSettingResponse1 DeviceConfigurationServicePortType.getAllNotificationSetting(getAllNotificationSettingRequest request) {
            return base.Channel.getAllNotificationSetting(request);
        }
        
        public getAllNotificationSettingResponse getAllNotificationSetting(sessionTokenType sessionHeader, getAllNotificationSetting getAllNotificationSetting1) {
            getAllNotificationSettingRequest inValue = new getAllNotificationSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllNotificationSetting = getAllNotificationSetting1;
            getAllNotificationSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllNotificationSetting(inValue);
            return retVal.getAllNotificationSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllNotificationSettingResponse1 DeviceConfigurationServicePortType.setAllNotificationSetting(setAllNotificationSettingRequest request) {
            return base.Channel.setAllNotificationSetting(request);
        }
        
        public setAllNotificationSettingResponse setAllNotificationSetting(sessionTokenType sessionHeader, setAllNotificationSetting setAllNotificationSetting1) {
            setAllNotificationSettingRequest inValue = new setAllNotificationSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllNotificationSetting = setAllNotificationSetting1;
            setAllNotificationSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllNotificationSetting(inValue);
            return retVal.setAllNotificationSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNotificationResponse1 DeviceConfigurationServicePortType.getNotification(getNotificationRequest request) {
            return base.Channel.getNotification(request);
        }
        
        public getNotificationResponse getNotification(sessionTokenType sessionHeader, getNotification getNotification1) {
            getNotificationRequest inValue = new getNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getNotification = getNotification1;
            getNotificationResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getNotification(inValue);
            return retVal.getNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setNotificationResponse1 DeviceConfigurationServicePortType.setNotification(setNotificationRequest request) {
            return base.Channel.setNotification(request);
        }
        
        public setNotificationResponse setNotification(sessionTokenType sessionHeader, setNotification setNotification1) {
            setNotificationRequest inValue = new setNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setNotification = setNotification1;
            setNotificationResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setNotification(inValue);
            return retVal.setNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNotificationDestinationListResponse1 DeviceConfigurationServicePortType.getNotificationDestinationList(getNotificationDestinationListRequest request) {
            return base.Channel.getNotificationDestinationList(request);
        }
        
        public getNotificationDestinationListResponse getNotificationDestinationList(sessionTokenType sessionHeader, getNotificationDestinationList getNotificationDestinationList1) {
            getNotificationDestinationListRequest inValue = new getNotificationDestinationListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getNotificationDestinationList = getNotificationDestinationList1;
            getNotificationDestinationListResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getNotificationDestinationList(inValue);
            return retVal.getNotificationDestinationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setNotificationDestinationListResponse1 DeviceConfigurationServicePortType.setNotificationDestinationList(setNotificationDestinationListRequest request) {
            return base.Channel.setNotificationDestinationList(request);
        }
        
        public setNotificationDestinationListResponse setNotificationDestinationList(sessionTokenType sessionHeader, setNotificationDestinationList setNotificationDestinationList1) {
            setNotificationDestinationListRequest inValue = new setNotificationDestinationListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setNotificationDestinationList = setNotificationDestinationList1;
            setNotificationDestinationListResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setNotificationDestinationList(inValue);
            return retVal.setNotificationDestinationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllMaintenanceSettingResponse1 DeviceConfigurationServicePortType.getAllMaintenanceSetting(getAllMaintenanceSettingRequest request) {
            return base.Channel.getAllMaintenanceSetting(request);
        }
        
        public getAllMaintenanceSettingResponse getAllMaintenanceSetting(sessionTokenType sessionHeader, getAllMaintenanceSetting getAllMaintenanceSetting1) {
            getAllMaintenanceSettingRequest inValue = new getAllMaintenanceSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllMaintenanceSetting = getAllMaintenanceSetting1;
            getAllMaintenanceSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllMaintenanceSetting(inValue);
            return retVal.getAllMaintenanceSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllMaintenanceSettingResponse1 DeviceConfigurationServicePortType.setAllMaintenanceSetting(setAllMaintenanceSettingRequest request) {
            return base.Channel.setAllMaintenanceSetting(request);
        }
        
        public setAllMaintenanceSettingResponse setAllMaintenanceSetting(sessionTokenType sessionHeader, setAllMaintenanceSetting setAllMaintenanceSetting1) {
            setAllMaintenanceSettingRequest inValue = new setAllMaintenanceSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllMaintenanceSetting = setAllMaintenanceSetting1;
            setAllMaintenanceSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllMaintenanceSetting(inValue);
            return retVal.setAllMaintenanceSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMaintenanceSettingResponse1 DeviceConfigurationServicePortType.getMaintenanceSetting(getMaintenanceSettingRequest request) {
            return base.Channel.getMaintenanceSetting(request);
        }
        
        public getMaintenanceSettingResponse getMaintenanceSetting(sessionTokenType sessionHeader, getMaintenanceSetting getMaintenanceSetting1) {
            getMaintenanceSettingRequest inValue = new getMaintenanceSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getMaintenanceSetting = getMaintenanceSetting1;
            getMaintenanceSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getMaintenanceSetting(inValue);
            return retVal.getMaintenanceSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMaintenanceSettingResponse1 DeviceConfigurationServicePortType.setMaintenanceSetting(setMaintenanceSettingRequest request) {
            return base.Channel.setMaintenanceSetting(request);
        }
        
        public setMaintenanceSettingResponse setMaintenanceSetting(sessionTokenType sessionHeader, setMaintenanceSetting setMaintenanceSetting1) {
            setMaintenanceSettingRequest inValue = new setMaintenanceSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setMaintenanceSetting = setMaintenanceSetting1;
            setMaintenanceSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setMaintenanceSetting(inValue);
            return retVal.setMaintenanceSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllResourceLimitResponse1 DeviceConfigurationServicePortType.getAllResourceLimit(getAllResourceLimitRequest request) {
            return base.Channel.getAllResourceLimit(request);
        }
        
        public getAllResourceLimitResponse getAllResourceLimit(sessionTokenType sessionHeader, getAllResourceLimit getAllResourceLimit1) {
            getAllResourceLimitRequest inValue = new getAllResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllResourceLimit = getAllResourceLimit1;
            getAllResourceLimitResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllResourceLimit(inValue);
            return retVal.getAllResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllResourceLimitResponse1 DeviceConfigurationServicePortType.setAllResourceLimit(setAllResourceLimitRequest request) {
            return base.Channel.setAllResourceLimit(request);
        }
        
        public setAllResourceLimitResponse setAllResourceLimit(sessionTokenType sessionHeader, setAllResourceLimit setAllResourceLimit1) {
            setAllResourceLimitRequest inValue = new setAllResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllResourceLimit = setAllResourceLimit1;
            setAllResourceLimitResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllResourceLimit(inValue);
            return retVal.setAllResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getResourceLimitResponse1 DeviceConfigurationServicePortType.getResourceLimit(getResourceLimitRequest request) {
            return base.Channel.getResourceLimit(request);
        }
        
        public getResourceLimitResponse getResourceLimit(sessionTokenType sessionHeader, getResourceLimit getResourceLimit1) {
            getResourceLimitRequest inValue = new getResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getResourceLimit = getResourceLimit1;
            getResourceLimitResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getResourceLimit(inValue);
            return retVal.getResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setResourceLimitResponse1 DeviceConfigurationServicePortType.setResourceLimit(setResourceLimitRequest request) {
            return base.Channel.setResourceLimit(request);
        }
        
        public setResourceLimitResponse setResourceLimit(sessionTokenType sessionHeader, setResourceLimit setResourceLimit1) {
            setResourceLimitRequest inValue = new setResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setResourceLimit = setResourceLimit1;
            setResourceLimitResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setResourceLimit(inValue);
            return retVal.setResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getICCProfileResponse1 DeviceConfigurationServicePortType.getICCProfile(getICCProfileRequest request) {
            return base.Channel.getICCProfile(request);
        }
        
        public getICCProfileResponse getICCProfile(sessionTokenType sessionHeader, getICCProfile getICCProfile1) {
            getICCProfileRequest inValue = new getICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getICCProfile = getICCProfile1;
            getICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getICCProfile(inValue);
            return retVal.getICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setICCProfileResponse1 DeviceConfigurationServicePortType.setICCProfile(setICCProfileRequest request) {
            return base.Channel.setICCProfile(request);
        }
        
        public setICCProfileResponse setICCProfile(sessionTokenType sessionHeader, setICCProfile setICCProfile1) {
            setICCProfileRequest inValue = new setICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setICCProfile = setICCProfile1;
            setICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setICCProfile(inValue);
            return retVal.setICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportICCProfileResponse1 DeviceConfigurationServicePortType.exportICCProfile(exportICCProfileRequest request) {
            return base.Channel.exportICCProfile(request);
        }
        
        public exportICCProfileResponse exportICCProfile(sessionTokenType sessionHeader, exportICCProfile exportICCProfile1) {
            exportICCProfileRequest inValue = new exportICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportICCProfile = exportICCProfile1;
            exportICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).exportICCProfile(inValue);
            return retVal.exportICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importICCProfileResponse1 DeviceConfigurationServicePortType.importICCProfile(importICCProfileRequest request) {
            return base.Channel.importICCProfile(request);
        }
        
        public importICCProfileResponse importICCProfile(sessionTokenType sessionHeader, importICCProfile importICCProfile1) {
            importICCProfileRequest inValue = new importICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importICCProfile = importICCProfile1;
            importICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).importICCProfile(inValue);
            return retVal.importICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteICCProfileResponse1 DeviceConfigurationServicePortType.deleteICCProfile(deleteICCProfileRequest request) {
            return base.Channel.deleteICCProfile(request);
        }
        
        public deleteICCProfileResponse deleteICCProfile(sessionTokenType sessionHeader, deleteICCProfile deleteICCProfile1) {
            deleteICCProfileRequest inValue = new deleteICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteICCProfile = deleteICCProfile1;
            deleteICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).deleteICCProfile(inValue);
            return retVal.deleteICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        restoreICCProfileResponse1 DeviceConfigurationServicePortType.restoreICCProfile(restoreICCProfileRequest request) {
            return base.Channel.restoreICCProfile(request);
        }
        
        public restoreICCProfileResponse restoreICCProfile(sessionTokenType sessionHeader, restoreICCProfile restoreICCProfile1) {
            restoreICCProfileRequest inValue = new restoreICCProfileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.restoreICCProfile = restoreICCProfile1;
            restoreICCProfileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).restoreICCProfile(inValue);
            return retVal.restoreICCProfileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportPDLFilterResponse1 DeviceConfigurationServicePortType.exportPDLFilter(exportPDLFilterRequest request) {
            return base.Channel.exportPDLFilter(request);
        }
        
        public exportPDLFilterResponse exportPDLFilter(sessionTokenType sessionHeader, exportPDLFilter exportPDLFilter1) {
            exportPDLFilterRequest inValue = new exportPDLFilterRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportPDLFilter = exportPDLFilter1;
            exportPDLFilterResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).exportPDLFilter(inValue);
            return retVal.exportPDLFilterResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importPDLFilterResponse1 DeviceConfigurationServicePortType.importPDLFilter(importPDLFilterRequest request) {
            return base.Channel.importPDLFilter(request);
        }
        
        public importPDLFilterResponse importPDLFilter(sessionTokenType sessionHeader, importPDLFilter importPDLFilter1) {
            importPDLFilterRequest inValue = new importPDLFilterRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importPDLFilter = importPDLFilter1;
            importPDLFilterResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).importPDLFilter(inValue);
            return retVal.importPDLFilterResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deletePDLFilterResponse1 DeviceConfigurationServicePortType.deletePDLFilter(deletePDLFilterRequest request) {
            return base.Channel.deletePDLFilter(request);
        }
        
        public deletePDLFilterResponse deletePDLFilter(sessionTokenType sessionHeader, deletePDLFilter deletePDLFilter1) {
            deletePDLFilterRequest inValue = new deletePDLFilterRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deletePDLFilter = deletePDLFilter1;
            deletePDLFilterResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).deletePDLFilter(inValue);
            return retVal.deletePDLFilterResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getQuotaManagementSettingResponse1 DeviceConfigurationServicePortType.getQuotaManagementSetting(getQuotaManagementSettingRequest request) {
            return base.Channel.getQuotaManagementSetting(request);
        }
        
        public getQuotaManagementSettingResponse getQuotaManagementSetting(sessionTokenType sessionHeader, getQuotaManagementSetting getQuotaManagementSetting1) {
            getQuotaManagementSettingRequest inValue = new getQuotaManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getQuotaManagementSetting = getQuotaManagementSetting1;
            getQuotaManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getQuotaManagementSetting(inValue);
            return retVal.getQuotaManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setQuotaManagementSettingResponse1 DeviceConfigurationServicePortType.setQuotaManagementSetting(setQuotaManagementSettingRequest request) {
            return base.Channel.setQuotaManagementSetting(request);
        }
        
        public setQuotaManagementSettingResponse setQuotaManagementSetting(sessionTokenType sessionHeader, setQuotaManagementSetting setQuotaManagementSetting1) {
            setQuotaManagementSettingRequest inValue = new setQuotaManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setQuotaManagementSetting = setQuotaManagementSetting1;
            setQuotaManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setQuotaManagementSetting(inValue);
            return retVal.setQuotaManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllDocumentEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllDocumentEnvironmentSetting(getAllDocumentEnvironmentSettingRequest request) {
            return base.Channel.getAllDocumentEnvironmentSetting(request);
        }
        
        public getAllDocumentEnvironmentSettingResponse getAllDocumentEnvironmentSetting(sessionTokenType sessionHeader, getAllDocumentEnvironmentSetting getAllDocumentEnvironmentSetting1) {
            getAllDocumentEnvironmentSettingRequest inValue = new getAllDocumentEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllDocumentEnvironmentSetting = getAllDocumentEnvironmentSetting1;
            getAllDocumentEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllDocumentEnvironmentSetting(inValue);
            return retVal.getAllDocumentEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllDocumentEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllDocumentEnvironmentSetting(setAllDocumentEnvironmentSettingRequest request) {
            return base.Channel.setAllDocumentEnvironmentSetting(request);
        }
        
        public setAllDocumentEnvironmentSettingResponse setAllDocumentEnvironmentSetting(sessionTokenType sessionHeader, setAllDocumentEnvironmentSetting setAllDocumentEnvironmentSetting1) {
            setAllDocumentEnvironmentSettingRequest inValue = new setAllDocumentEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllDocumentEnvironmentSetting = setAllDocumentEnvironmentSetting1;
            setAllDocumentEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllDocumentEnvironmentSetting(inValue);
            return retVal.setAllDocumentEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllJobEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllJobEnvironmentSetting(getAllJobEnvironmentSettingRequest request) {
            return base.Channel.getAllJobEnvironmentSetting(request);
        }
        
        public getAllJobEnvironmentSettingResponse getAllJobEnvironmentSetting(sessionTokenType sessionHeader, getAllJobEnvironmentSetting getAllJobEnvironmentSetting1) {
            getAllJobEnvironmentSettingRequest inValue = new getAllJobEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllJobEnvironmentSetting = getAllJobEnvironmentSetting1;
            getAllJobEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllJobEnvironmentSetting(inValue);
            return retVal.getAllJobEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllJobEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllJobEnvironmentSetting(setAllJobEnvironmentSettingRequest request) {
            return base.Channel.setAllJobEnvironmentSetting(request);
        }
        
        public setAllJobEnvironmentSettingResponse setAllJobEnvironmentSetting(sessionTokenType sessionHeader, setAllJobEnvironmentSetting setAllJobEnvironmentSetting1) {
            setAllJobEnvironmentSettingRequest inValue = new setAllJobEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllJobEnvironmentSetting = setAllJobEnvironmentSetting1;
            setAllJobEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllJobEnvironmentSetting(inValue);
            return retVal.setAllJobEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getChargeManagementSettingResponse1 DeviceConfigurationServicePortType.getChargeManagementSetting(getChargeManagementSettingRequest request) {
            return base.Channel.getChargeManagementSetting(request);
        }
        
        public getChargeManagementSettingResponse getChargeManagementSetting(sessionTokenType sessionHeader, getChargeManagementSetting getChargeManagementSetting1) {
            getChargeManagementSettingRequest inValue = new getChargeManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getChargeManagementSetting = getChargeManagementSetting1;
            getChargeManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getChargeManagementSetting(inValue);
            return retVal.getChargeManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setChargeManagementSettingResponse1 DeviceConfigurationServicePortType.setChargeManagementSetting(setChargeManagementSettingRequest request) {
            return base.Channel.setChargeManagementSetting(request);
        }
        
        public setChargeManagementSettingResponse setChargeManagementSetting(sessionTokenType sessionHeader, setChargeManagementSetting setChargeManagementSetting1) {
            setChargeManagementSettingRequest inValue = new setChargeManagementSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setChargeManagementSetting = setChargeManagementSetting1;
            setChargeManagementSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setChargeManagementSetting(inValue);
            return retVal.setChargeManagementSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobSettingResponse1 DeviceConfigurationServicePortType.getJobSetting(getJobSettingRequest request) {
            return base.Channel.getJobSetting(request);
        }
        
        public getJobSettingResponse getJobSetting(sessionTokenType sessionHeader, getJobSetting getJobSetting1) {
            getJobSettingRequest inValue = new getJobSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getJobSetting = getJobSetting1;
            getJobSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getJobSetting(inValue);
            return retVal.getJobSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setJobSettingResponse1 DeviceConfigurationServicePortType.setJobSetting(setJobSettingRequest request) {
            return base.Channel.setJobSetting(request);
        }
        
        public setJobSettingResponse setJobSetting(sessionTokenType sessionHeader, setJobSetting setJobSetting1) {
            setJobSettingRequest inValue = new setJobSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setJobSetting = setJobSetting1;
            setJobSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setJobSetting(inValue);
            return retVal.setJobSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllConnectorEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllConnectorEnvironmentSetting(getAllConnectorEnvironmentSettingRequest request) {
            return base.Channel.getAllConnectorEnvironmentSetting(request);
        }
        
        public getAllConnectorEnvironmentSettingResponse getAllConnectorEnvironmentSetting(sessionTokenType sessionHeader, getAllConnectorEnvironmentSetting getAllConnectorEnvironmentSetting1) {
            getAllConnectorEnvironmentSettingRequest inValue = new getAllConnectorEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllConnectorEnvironmentSetting = getAllConnectorEnvironmentSetting1;
            getAllConnectorEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllConnectorEnvironmentSetting(inValue);
            return retVal.getAllConnectorEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllConnectorEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllConnectorEnvironmentSetting(setAllConnectorEnvironmentSettingRequest request) {
            return base.Channel.setAllConnectorEnvironmentSetting(request);
        }
        
        public setAllConnectorEnvironmentSettingResponse setAllConnectorEnvironmentSetting(sessionTokenType sessionHeader, setAllConnectorEnvironmentSetting setAllConnectorEnvironmentSetting1) {
            setAllConnectorEnvironmentSettingRequest inValue = new setAllConnectorEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllConnectorEnvironmentSetting = setAllConnectorEnvironmentSetting1;
            setAllConnectorEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllConnectorEnvironmentSetting(inValue);
            return retVal.setAllConnectorEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getConnectorEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getConnectorEnvironmentSetting(getConnectorEnvironmentSettingRequest request) {
            return base.Channel.getConnectorEnvironmentSetting(request);
        }
        
        public getConnectorEnvironmentSettingResponse getConnectorEnvironmentSetting(sessionTokenType sessionHeader, getConnectorEnvironmentSetting getConnectorEnvironmentSetting1) {
            getConnectorEnvironmentSettingRequest inValue = new getConnectorEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getConnectorEnvironmentSetting = getConnectorEnvironmentSetting1;
            getConnectorEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getConnectorEnvironmentSetting(inValue);
            return retVal.getConnectorEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setConnectorEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setConnectorEnvironmentSetting(setConnectorEnvironmentSettingRequest request) {
            return base.Channel.setConnectorEnvironmentSetting(request);
        }
        
        public setConnectorEnvironmentSettingResponse setConnectorEnvironmentSetting(sessionTokenType sessionHeader, setConnectorEnvironmentSetting setConnectorEnvironmentSetting1) {
            setConnectorEnvironmentSettingRequest inValue = new setConnectorEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setConnectorEnvironmentSetting = setConnectorEnvironmentSetting1;
            setConnectorEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setConnectorEnvironmentSetting(inValue);
            return retVal.setConnectorEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllApplicationEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllApplicationEnvironmentSetting(getAllApplicationEnvironmentSettingRequest request) {
            return base.Channel.getAllApplicationEnvironmentSetting(request);
        }
        
        public getAllApplicationEnvironmentSettingResponse getAllApplicationEnvironmentSetting(sessionTokenType sessionHeader, getAllApplicationEnvironmentSetting getAllApplicationEnvironmentSetting1) {
            getAllApplicationEnvironmentSettingRequest inValue = new getAllApplicationEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllApplicationEnvironmentSetting = getAllApplicationEnvironmentSetting1;
            getAllApplicationEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllApplicationEnvironmentSetting(inValue);
            return retVal.getAllApplicationEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllApplicationEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllApplicationEnvironmentSetting(setAllApplicationEnvironmentSettingRequest request) {
            return base.Channel.setAllApplicationEnvironmentSetting(request);
        }
        
        public setAllApplicationEnvironmentSettingResponse setAllApplicationEnvironmentSetting(sessionTokenType sessionHeader, setAllApplicationEnvironmentSetting setAllApplicationEnvironmentSetting1) {
            setAllApplicationEnvironmentSettingRequest inValue = new setAllApplicationEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllApplicationEnvironmentSetting = setAllApplicationEnvironmentSetting1;
            setAllApplicationEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllApplicationEnvironmentSetting(inValue);
            return retVal.setAllApplicationEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getApplicationEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getApplicationEnvironmentSetting(getApplicationEnvironmentSettingRequest request) {
            return base.Channel.getApplicationEnvironmentSetting(request);
        }
        
        public getApplicationEnvironmentSettingResponse getApplicationEnvironmentSetting(sessionTokenType sessionHeader, getApplicationEnvironmentSetting getApplicationEnvironmentSetting1) {
            getApplicationEnvironmentSettingRequest inValue = new getApplicationEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getApplicationEnvironmentSetting = getApplicationEnvironmentSetting1;
            getApplicationEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getApplicationEnvironmentSetting(inValue);
            return retVal.getApplicationEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setApplicationEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setApplicationEnvironmentSetting(setApplicationEnvironmentSettingRequest request) {
            return base.Channel.setApplicationEnvironmentSetting(request);
        }
        
        public setApplicationEnvironmentSettingResponse setApplicationEnvironmentSetting(sessionTokenType sessionHeader, setApplicationEnvironmentSetting setApplicationEnvironmentSetting1) {
            setApplicationEnvironmentSettingRequest inValue = new setApplicationEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setApplicationEnvironmentSetting = setApplicationEnvironmentSetting1;
            setApplicationEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setApplicationEnvironmentSetting(inValue);
            return retVal.setApplicationEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEWBDefaultPageFileResponse1 DeviceConfigurationServicePortType.getEWBDefaultPageFile(getEWBDefaultPageFileRequest request) {
            return base.Channel.getEWBDefaultPageFile(request);
        }
        
        public getEWBDefaultPageFileResponse getEWBDefaultPageFile(sessionTokenType sessionHeader, getEWBDefaultPageFile getEWBDefaultPageFile1) {
            getEWBDefaultPageFileRequest inValue = new getEWBDefaultPageFileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getEWBDefaultPageFile = getEWBDefaultPageFile1;
            getEWBDefaultPageFileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getEWBDefaultPageFile(inValue);
            return retVal.getEWBDefaultPageFileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setEWBDefaultPageFileResponse1 DeviceConfigurationServicePortType.setEWBDefaultPageFile(setEWBDefaultPageFileRequest request) {
            return base.Channel.setEWBDefaultPageFile(request);
        }
        
        public setEWBDefaultPageFileResponse setEWBDefaultPageFile(sessionTokenType sessionHeader, setEWBDefaultPageFile setEWBDefaultPageFile1) {
            setEWBDefaultPageFileRequest inValue = new setEWBDefaultPageFileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setEWBDefaultPageFile = setEWBDefaultPageFile1;
            setEWBDefaultPageFileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setEWBDefaultPageFile(inValue);
            return retVal.setEWBDefaultPageFileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllWorkflowEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllWorkflowEnvironmentSetting(getAllWorkflowEnvironmentSettingRequest request) {
            return base.Channel.getAllWorkflowEnvironmentSetting(request);
        }
        
        public getAllWorkflowEnvironmentSettingResponse getAllWorkflowEnvironmentSetting(sessionTokenType sessionHeader, getAllWorkflowEnvironmentSetting getAllWorkflowEnvironmentSetting1) {
            getAllWorkflowEnvironmentSettingRequest inValue = new getAllWorkflowEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllWorkflowEnvironmentSetting = getAllWorkflowEnvironmentSetting1;
            getAllWorkflowEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllWorkflowEnvironmentSetting(inValue);
            return retVal.getAllWorkflowEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllWorkflowEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllWorkflowEnvironmentSetting(setAllWorkflowEnvironmentSettingRequest request) {
            return base.Channel.setAllWorkflowEnvironmentSetting(request);
        }
        
        public setAllWorkflowEnvironmentSettingResponse setAllWorkflowEnvironmentSetting(sessionTokenType sessionHeader, setAllWorkflowEnvironmentSetting setAllWorkflowEnvironmentSetting1) {
            setAllWorkflowEnvironmentSettingRequest inValue = new setAllWorkflowEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllWorkflowEnvironmentSetting = setAllWorkflowEnvironmentSetting1;
            setAllWorkflowEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllWorkflowEnvironmentSetting(inValue);
            return retVal.setAllWorkflowEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getWorkflowEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getWorkflowEnvironmentSetting(getWorkflowEnvironmentSettingRequest request) {
            return base.Channel.getWorkflowEnvironmentSetting(request);
        }
        
        public getWorkflowEnvironmentSettingResponse getWorkflowEnvironmentSetting(sessionTokenType sessionHeader, getWorkflowEnvironmentSetting getWorkflowEnvironmentSetting1) {
            getWorkflowEnvironmentSettingRequest inValue = new getWorkflowEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getWorkflowEnvironmentSetting = getWorkflowEnvironmentSetting1;
            getWorkflowEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getWorkflowEnvironmentSetting(inValue);
            return retVal.getWorkflowEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setWorkflowEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setWorkflowEnvironmentSetting(setWorkflowEnvironmentSettingRequest request) {
            return base.Channel.setWorkflowEnvironmentSetting(request);
        }
        
        public setWorkflowEnvironmentSettingResponse setWorkflowEnvironmentSetting(sessionTokenType sessionHeader, setWorkflowEnvironmentSetting setWorkflowEnvironmentSetting1) {
            setWorkflowEnvironmentSettingRequest inValue = new setWorkflowEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setWorkflowEnvironmentSetting = setWorkflowEnvironmentSetting1;
            setWorkflowEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setWorkflowEnvironmentSetting(inValue);
            return retVal.setWorkflowEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllUserEnvironmentSettingResponse1 DeviceConfigurationServicePortType.getAllUserEnvironmentSetting(getAllUserEnvironmentSettingRequest request) {
            return base.Channel.getAllUserEnvironmentSetting(request);
        }
        
        public getAllUserEnvironmentSettingResponse getAllUserEnvironmentSetting(sessionTokenType sessionHeader, getAllUserEnvironmentSetting getAllUserEnvironmentSetting1) {
            getAllUserEnvironmentSettingRequest inValue = new getAllUserEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllUserEnvironmentSetting = getAllUserEnvironmentSetting1;
            getAllUserEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllUserEnvironmentSetting(inValue);
            return retVal.getAllUserEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllUserEnvironmentSettingResponse1 DeviceConfigurationServicePortType.setAllUserEnvironmentSetting(setAllUserEnvironmentSettingRequest request) {
            return base.Channel.setAllUserEnvironmentSetting(request);
        }
        
        public setAllUserEnvironmentSettingResponse setAllUserEnvironmentSetting(sessionTokenType sessionHeader, setAllUserEnvironmentSetting setAllUserEnvironmentSetting1) {
            setAllUserEnvironmentSettingRequest inValue = new setAllUserEnvironmentSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllUserEnvironmentSetting = setAllUserEnvironmentSetting1;
            setAllUserEnvironmentSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllUserEnvironmentSetting(inValue);
            return retVal.setAllUserEnvironmentSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllRBACSettingResponse1 DeviceConfigurationServicePortType.getAllRBACSetting(getAllRBACSettingRequest request) {
            return base.Channel.getAllRBACSetting(request);
        }
        
        public getAllRBACSettingResponse getAllRBACSetting(sessionTokenType sessionHeader, getAllRBACSetting getAllRBACSetting1) {
            getAllRBACSettingRequest inValue = new getAllRBACSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllRBACSetting = getAllRBACSetting1;
            getAllRBACSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllRBACSetting(inValue);
            return retVal.getAllRBACSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllRBACSettingResponse1 DeviceConfigurationServicePortType.setAllRBACSetting(setAllRBACSettingRequest request) {
            return base.Channel.setAllRBACSetting(request);
        }
        
        public setAllRBACSettingResponse setAllRBACSetting(sessionTokenType sessionHeader, setAllRBACSetting setAllRBACSetting1) {
            setAllRBACSettingRequest inValue = new setAllRBACSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllRBACSetting = setAllRBACSetting1;
            setAllRBACSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllRBACSetting(inValue);
            return retVal.setAllRBACSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRoleResponse1 DeviceConfigurationServicePortType.getRole(getRoleRequest request) {
            return base.Channel.getRole(request);
        }
        
        public getRoleResponse getRole(sessionTokenType sessionHeader, getRole getRole1) {
            getRoleRequest inValue = new getRoleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getRole = getRole1;
            getRoleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getRole(inValue);
            return retVal.getRoleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setRoleResponse1 DeviceConfigurationServicePortType.setRole(setRoleRequest request) {
            return base.Channel.setRole(request);
        }
        
        public setRoleResponse setRole(sessionTokenType sessionHeader, setRole setRole1) {
            setRoleRequest inValue = new setRoleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setRole = setRole1;
            setRoleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setRole(inValue);
            return retVal.setRoleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createRoleResponse1 DeviceConfigurationServicePortType.createRole(createRoleRequest request) {
            return base.Channel.createRole(request);
        }
        
        public createRoleResponse createRole(sessionTokenType sessionHeader, createRole createRole1) {
            createRoleRequest inValue = new createRoleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.createRole = createRole1;
            createRoleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).createRole(inValue);
            return retVal.createRoleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteRoleResponse1 DeviceConfigurationServicePortType.deleteRole(deleteRoleRequest request) {
            return base.Channel.deleteRole(request);
        }
        
        public deleteRoleResponse deleteRole(sessionTokenType sessionHeader, deleteRole deleteRole1) {
            deleteRoleRequest inValue = new deleteRoleRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteRole = deleteRole1;
            deleteRoleResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).deleteRole(inValue);
            return retVal.deleteRoleResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importRoleInfoFileResponse1 DeviceConfigurationServicePortType.importRoleInfoFile(importRoleInfoFileRequest request) {
            return base.Channel.importRoleInfoFile(request);
        }
        
        public importRoleInfoFileResponse importRoleInfoFile(sessionTokenType sessionHeader, importRoleInfoFile importRoleInfoFile1) {
            importRoleInfoFileRequest inValue = new importRoleInfoFileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importRoleInfoFile = importRoleInfoFile1;
            importRoleInfoFileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).importRoleInfoFile(inValue);
            return retVal.importRoleInfoFileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportRoleInfoFileResponse1 DeviceConfigurationServicePortType.exportRoleInfoFile(exportRoleInfoFileRequest request) {
            return base.Channel.exportRoleInfoFile(request);
        }
        
        public exportRoleInfoFileResponse exportRoleInfoFile(sessionTokenType sessionHeader, exportRoleInfoFile exportRoleInfoFile1) {
            exportRoleInfoFileRequest inValue = new exportRoleInfoFileRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportRoleInfoFile = exportRoleInfoFile1;
            exportRoleInfoFileResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).exportRoleInfoFile(inValue);
            return retVal.exportRoleInfoFileResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllOperationDefaultSettingResponse1 DeviceConfigurationServicePortType.getAllOperationDefaultSetting(getAllOperationDefaultSettingRequest request) {
            return base.Channel.getAllOperationDefaultSetting(request);
        }
        
        public getAllOperationDefaultSettingResponse getAllOperationDefaultSetting(sessionTokenType sessionHeader, getAllOperationDefaultSetting getAllOperationDefaultSetting1) {
            getAllOperationDefaultSettingRequest inValue = new getAllOperationDefaultSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllOperationDefaultSetting = getAllOperationDefaultSetting1;
            getAllOperationDefaultSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllOperationDefaultSetting(inValue);
            return retVal.getAllOperationDefaultSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllOperationDefaultSettingResponse1 DeviceConfigurationServicePortType.setAllOperationDefaultSetting(setAllOperationDefaultSettingRequest request) {
            return base.Channel.setAllOperationDefaultSetting(request);
        }
        
        public setAllOperationDefaultSettingResponse setAllOperationDefaultSetting(sessionTokenType sessionHeader, setAllOperationDefaultSetting setAllOperationDefaultSetting1) {
            setAllOperationDefaultSettingRequest inValue = new setAllOperationDefaultSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllOperationDefaultSetting = setAllOperationDefaultSetting1;
            setAllOperationDefaultSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllOperationDefaultSetting(inValue);
            return retVal.setAllOperationDefaultSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOperationDefaultSettingResponse1 DeviceConfigurationServicePortType.getOperationDefaultSetting(getOperationDefaultSettingRequest request) {
            return base.Channel.getOperationDefaultSetting(request);
        }
        
        public getOperationDefaultSettingResponse getOperationDefaultSetting(sessionTokenType sessionHeader, getOperationDefaultSetting getOperationDefaultSetting1) {
            getOperationDefaultSettingRequest inValue = new getOperationDefaultSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getOperationDefaultSetting = getOperationDefaultSetting1;
            getOperationDefaultSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getOperationDefaultSetting(inValue);
            return retVal.getOperationDefaultSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setOperationDefaultSettingResponse1 DeviceConfigurationServicePortType.setOperationDefaultSetting(setOperationDefaultSettingRequest request) {
            return base.Channel.setOperationDefaultSetting(request);
        }
        
        public setOperationDefaultSettingResponse setOperationDefaultSetting(sessionTokenType sessionHeader, setOperationDefaultSetting setOperationDefaultSetting1) {
            setOperationDefaultSettingRequest inValue = new setOperationDefaultSettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setOperationDefaultSetting = setOperationDefaultSetting1;
            setOperationDefaultSettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setOperationDefaultSetting(inValue);
            return retVal.setOperationDefaultSettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSecurityLevelResponse1 DeviceConfigurationServicePortType.getSecurityLevel(getSecurityLevelRequest request) {
            return base.Channel.getSecurityLevel(request);
        }
        
        public getSecurityLevelResponse getSecurityLevel(sessionTokenType sessionHeader, getSecurityLevel getSecurityLevel1) {
            getSecurityLevelRequest inValue = new getSecurityLevelRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getSecurityLevel = getSecurityLevel1;
            getSecurityLevelResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getSecurityLevel(inValue);
            return retVal.getSecurityLevelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setSecurityLevelResponse1 DeviceConfigurationServicePortType.setSecurityLevel(setSecurityLevelRequest request) {
            return base.Channel.setSecurityLevel(request);
        }
        
        public setSecurityLevelResponse setSecurityLevel(sessionTokenType sessionHeader, setSecurityLevel setSecurityLevel1) {
            setSecurityLevelRequest inValue = new setSecurityLevelRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setSecurityLevel = setSecurityLevel1;
            setSecurityLevelResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setSecurityLevel(inValue);
            return retVal.setSecurityLevelResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllSecuritySettingResponse1 DeviceConfigurationServicePortType.getAllSecuritySetting(getAllSecuritySettingRequest request) {
            return base.Channel.getAllSecuritySetting(request);
        }
        
        public getAllSecuritySettingResponse getAllSecuritySetting(sessionTokenType sessionHeader, getAllSecuritySetting getAllSecuritySetting1) {
            getAllSecuritySettingRequest inValue = new getAllSecuritySettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllSecuritySetting = getAllSecuritySetting1;
            getAllSecuritySettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAllSecuritySetting(inValue);
            return retVal.getAllSecuritySettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllSecuritySettingResponse1 DeviceConfigurationServicePortType.setAllSecuritySetting(setAllSecuritySettingRequest request) {
            return base.Channel.setAllSecuritySetting(request);
        }
        
        public setAllSecuritySettingResponse setAllSecuritySetting(sessionTokenType sessionHeader, setAllSecuritySetting setAllSecuritySetting1) {
            setAllSecuritySettingRequest inValue = new setAllSecuritySettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllSecuritySetting = setAllSecuritySetting1;
            setAllSecuritySettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setAllSecuritySetting(inValue);
            return retVal.setAllSecuritySettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getSecuritySettingResponse1 DeviceConfigurationServicePortType.getSecuritySetting(getSecuritySettingRequest request) {
            return base.Channel.getSecuritySetting(request);
        }
        
        public getSecuritySettingResponse getSecuritySetting(sessionTokenType sessionHeader, string[] getSecuritySetting1) {
            getSecuritySettingRequest inValue = new getSecuritySettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getSecuritySetting = getSecuritySetting1;
            getSecuritySettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getSecuritySetting(inValue);
            return retVal.getSecuritySettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setSecuritySettingResponse1 DeviceConfigurationServicePortType.setSecuritySetting(setSecuritySettingRequest request) {
            return base.Channel.setSecuritySetting(request);
        }
        
        public setSecuritySettingResponse setSecuritySetting(sessionTokenType sessionHeader, setSecuritySetting setSecuritySetting1) {
            setSecuritySettingRequest inValue = new setSecuritySettingRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setSecuritySetting = setSecuritySetting1;
            setSecuritySettingResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).setSecuritySetting(inValue);
            return retVal.setSecuritySettingResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAuthenticationInfoResponse1 DeviceConfigurationServicePortType.getAuthenticationInfo(getAuthenticationInfoRequest request) {
            return base.Channel.getAuthenticationInfo(request);
        }
        
        public getAuthenticationInfoResponse getAuthenticationInfo(getAuthenticationInfo getAuthenticationInfo1) {
            getAuthenticationInfoRequest inValue = new getAuthenticationInfoRequest();
            inValue.getAuthenticationInfo = getAuthenticationInfo1;
            getAuthenticationInfoResponse1 retVal = ((DeviceConfigurationServicePortType)(this)).getAuthenticationInfo(inValue);
            return retVal.getAuthenticationInfoResponse;
        }
    }
}
