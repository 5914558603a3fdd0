namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class restoreICCProfileRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.restoreICCProfile restoreICCProfile;
        
        public restoreICCProfileRequest() {
        }
        
        public restoreICCProfileRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.restoreICCProfile restoreICCProfile) {
            this.sessionHeader = sessionHeader;
            this.restoreICCProfile = restoreICCProfile;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class restoreICCProfileResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.restoreICCProfileResponse restoreICCProfileResponse;
        
        public restoreICCProfileResponse1() {
        }
        
        public restoreICCProfileResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.restoreICCProfileResponse restoreICCProfileResponse) {
            this.restoreICCProfileResponse = restoreICCProfileResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class exportPDLFilterRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.exportPDLFilter exportPDLFilter;
        
        public exportPDLFilterRequest() {
        }
        
        public exportPDLFilterRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.exportPDLFilter exportPDLFilter) {
            this.sessionHeader = sessionHeader;
            this.exportPDLFilter = exportPDLFilter;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class exportPDLFilterResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.exportPDLFilterResponse exportPDLFilterResponse;
        
        public exportPDLFilterResponse1() {
        }
        
        public exportPDLFilterResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.exportPDLFilterResponse exportPDLFilterResponse) {
            this.exportPDLFilterResponse = exportPDLFilterResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class importPDLFilterRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.importPDLFilter importPDLFilter;
        
        public importPDLFilterRequest() {
        }
        
        public importPDLFilterRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.importPDLFilter importPDLFilter) {
            this.sessionHeader = sessionHeader;
            this.importPDLFilter = importPDLFilter;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class importPDLFilterResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.importPDLFilterResponse importPDLFilterResponse;
        
        public importPDLFilterResponse1() {
        }
        
        public importPDLFilterResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.importPDLFilterResponse importPDLFilterResponse) {
            this.importPDLFilterResponse = importPDLFilterResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class deletePDLFilterRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.deletePDLFilter deletePDLFilter;
        
        public deletePDLFilterRequest() {
        }
        
        public deletePDLFilterRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.deletePDLFilter deletePDLFilter) {
            this.sessionHeader = sessionHeader;
            this.deletePDLFilter = deletePDLFilter;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class deletePDLFilterResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.deletePDLFilterResponse deletePDLFilterResponse;
        
        public deletePDLFilterResponse1() {
        }
        
        public deletePDLFilterResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.deletePDLFilterResponse deletePDLFilterResponse) {
            this.deletePDLFilterResponse = deletePDLFilterResponse;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class getQuotaManagementSettingRequest {
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getQuotaManagementSetting getQuotaManagementSetting;
        
        public getQuotaManagementSettingRequest() {
        }
        
        public getQuotaManagementSettingRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2DeviceConfiguration.getQuotaManagementSetting getQuotaManagementSetting) {
            this.sessionHeader = sessionHeader;
            this.getQuotaManagementSetting = getQuotaManagementSetting;
        }
    }
}
