namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService {
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/UserService", ConfigurationName="UserService.UserServicePortType")]
    public interface UserServicePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (getAllUserManagementInfoRequest) of message getAllUserManagementInfo does not match the default value (getAllUserManagementInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllUserManagementInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllUserManagementInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllUserManagementInfoResponse1 getAllUserManagementInfo(getAllUserManagementInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (setAllUserManagementInfoRequest) of message setAllUserManagementInfo does not match the default value (setAllUserManagementInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllUserManagementInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllUserManagementInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllUserManagementInfoResponse1 setAllUserManagementInfo(setAllUserManagementInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation importUserInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/importUserInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/importUserInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importUserInfoResponse1 importUserInfo(importUserInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation exportUserInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/exportUserInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/exportUserInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportUserInfoResponse1 exportUserInfo(exportUserInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation importDepartmentInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/importDepartmentInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/importDepartmentInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        importDepartmentInfoResponse1 importDepartmentInfo(importDepartmentInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation exportDepartmentInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/exportDepartmentInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/exportDepartmentInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        exportDepartmentInfoResponse1 exportDepartmentInfo(exportDepartmentInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getCount is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getCount", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getCount", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getCountResponse1 getCount(getCountRequest request);
        
        // CODEGEN: Generating message contract since the operation getUserList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUserList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUserList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUserListResponse1 getUserList(getUserListRequest request);
        
        // CODEGEN: Generating message contract since the operation getDepartmentList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDepartmentListResponse1 getDepartmentList(getDepartmentListRequest request);
        
        // CODEGEN: Generating message contract since the operation getDepartmentUserList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentUserList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentUserList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDepartmentUserListResponse1 getDepartmentUserList(getDepartmentUserListRequest request);
        
        // CODEGEN: Generating message contract since the operation getGroupList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroupList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroupList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGroupListResponse1 getGroupList(getGroupListRequest request);
        
        // CODEGEN: Generating message contract since the operation getGroupUserList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroupUserList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroupUserList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGroupUserListResponse1 getGroupUserList(getGroupUserListRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllUserResponse1 getAllUser(getAllUserRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllUserResponse1 setAllUser(setAllUserRequest request);
        
        // CODEGEN: Generating message contract since the operation getUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUserResponse1 getUser(getUserRequest request);
        
        // CODEGEN: Generating message contract since the operation setUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setUserResponse1 setUser(setUserRequest request);
        
        // CODEGEN: Generating message contract since the operation changePassword is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/changePassword", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/changePassword", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        changePasswordResponse1 changePassword(changePasswordRequest request);
        
        // CODEGEN: Generating message contract since the operation createUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createUserResponse1 createUser(createUserRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteUserResponse1 deleteUser(deleteUserRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteAllUser is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllUser", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllUser", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteAllUserResponse1 deleteAllUser(deleteAllUserRequest request);
        
        // CODEGEN: Generating message contract since the operation getUserInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUserInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getUserInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUserInfoResponse1 getUserInfo(getUserInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation setUserInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setUserInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setUserInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setUserInfoResponse1 setUserInfo(setUserInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getFavouritesInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getFavouritesInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getFavouritesInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getFavouritesInfoResponse1 getFavouritesInfo(getFavouritesInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation setFavouritesInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setFavouritesInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setFavouritesInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setFavouritesInfoResponse1 setFavouritesInfo(setFavouritesInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getOwnershipInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getOwnershipInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getOwnershipInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOwnershipInfoResponse1 getOwnershipInfo(getOwnershipInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation setOwnershipInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setOwnershipInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setOwnershipInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setOwnershipInfoResponse1 setOwnershipInfo(setOwnershipInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getBoxList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getBoxList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getBoxList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getBoxListResponse1 getBoxList(getBoxListRequest request);
        
        // CODEGEN: Generating message contract since the operation setBoxList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setBoxList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setBoxList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setBoxListResponse1 setBoxList(setBoxListRequest request);
        
        // CODEGEN: Generating message contract since the operation getMailBoxList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getMailBoxList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getMailBoxList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getMailBoxListResponse1 getMailBoxList(getMailBoxListRequest request);
        
        // CODEGEN: Generating message contract since the operation setMailBoxList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setMailBoxList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setMailBoxList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setMailBoxListResponse1 setMailBoxList(setMailBoxListRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllTemplateList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllTemplateList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllTemplateList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllTemplateListResponse1 getAllTemplateList(getAllTemplateListRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllTemplateList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllTemplateList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllTemplateList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllTemplateListResponse1 setAllTemplateList(setAllTemplateListRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllConfigurationInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllConfigurationInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllConfigurationInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllConfigurationInfoResponse1 getAllConfigurationInfo(getAllConfigurationInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllConfigurationInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllConfigurationInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllConfigurationInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllConfigurationInfoResponse1 setAllConfigurationInfo(setAllConfigurationInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllNotification is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllNotification", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllNotification", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllNotificationResponse1 getAllNotification(getAllNotificationRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllNotification is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllNotification", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllNotification", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllNotificationResponse1 setAllNotification(setAllNotificationRequest request);
        
        // CODEGEN: Generating message contract since the operation getNotification is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getNotification", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getNotification", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNotificationResponse1 getNotification(getNotificationRequest request);
        
        // CODEGEN: Generating message contract since the operation setNotification is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setNotification", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setNotification", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setNotificationResponse1 setNotification(setNotificationRequest request);
        
        // CODEGEN: Generating message contract since the operation getNotificationDestinationList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getNotificationDestinationList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getNotificationDestinationList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNotificationDestinationListResponse1 getNotificationDestinationList(getNotificationDestinationListRequest request);
        
        // CODEGEN: Generating message contract since the operation setNotificationDestinationList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setNotificationDestinationList", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setNotificationDestinationList", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setNotificationDestinationListResponse1 setNotificationDestinationList(setNotificationDestinationListRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllQuotaResponse1 getAllQuota(getAllQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllQuotaResponse1 setAllQuota(setAllQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation getJobQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getJobQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getJobQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getJobQuotaResponse1 getJobQuota(getJobQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation setJobQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setJobQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setJobQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setJobQuotaResponse1 setJobQuota(setJobQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation getConnectorQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getConnectorQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getConnectorQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getConnectorQuotaResponse1 getConnectorQuota(getConnectorQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation setConnectorQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setConnectorQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setConnectorQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setConnectorQuotaResponse1 setConnectorQuota(setConnectorQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation getApplicationQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getApplicationQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getApplicationQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getApplicationQuotaResponse1 getApplicationQuota(getApplicationQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation setApplicationQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setApplicationQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setApplicationQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setApplicationQuotaResponse1 setApplicationQuota(setApplicationQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation resetAllQuota is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/resetAllQuota", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/resetAllQuota", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        resetAllQuotaResponse1 resetAllQuota(resetAllQuotaRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllDepartmentResponse1 getAllDepartment(getAllDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllDepartmentResponse1 setAllDepartment(setAllDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllResourceLimit is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllResourceLimit", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllResourceLimit", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllResourceLimitResponse1 getAllResourceLimit(getAllResourceLimitRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllResourceLimit is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllResourceLimit", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllResourceLimit", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllResourceLimitResponse1 setAllResourceLimit(setAllResourceLimitRequest request);
        
        // CODEGEN: Generating message contract since the operation getResourceLimit is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getResourceLimit", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getResourceLimit", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getResourceLimitResponse1 getResourceLimit(getResourceLimitRequest request);
        
        // CODEGEN: Generating message contract since the operation setResourceLimit is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setResourceLimit", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setResourceLimit", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setResourceLimitResponse1 setResourceLimit(setResourceLimitRequest request);
        
        // CODEGEN: Generating message contract since the operation getDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDepartmentResponse1 getDepartment(getDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation setDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setDepartmentResponse1 setDepartment(setDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation createDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createDepartmentResponse1 createDepartment(createDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteDepartmentResponse1 deleteDepartment(deleteDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteAllDepartment is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllDepartment", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllDepartment", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteAllDepartmentResponse1 deleteAllDepartment(deleteAllDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the operation getDepartmentInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getDepartmentInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDepartmentInfoResponse1 getDepartmentInfo(getDepartmentInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation setDepartmentInfo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setDepartmentInfo", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setDepartmentInfo", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setDepartmentInfoResponse1 setDepartmentInfo(setDepartmentInfoRequest request);
        
        // CODEGEN: Generating message contract since the operation getAllGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getAllGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAllGroupResponse1 getAllGroup(getAllGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation setAllGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setAllGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setAllGroupResponse1 setAllGroup(setAllGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation getGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/getGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getGroupResponse1 getGroup(getGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation setGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/setGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        setGroupResponse1 setGroup(setGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation createGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/createGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createGroupResponse1 createGroup(createGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteGroupResponse1 deleteGroup(deleteGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation deleteAllGroup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/deleteAllGroup", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteAllGroupResponse1 deleteAllGroup(deleteAllGroupRequest request);
        
        // CODEGEN: Generating message contract since the operation login is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/login", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/login", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        loginResponse1 login(loginRequest request);
        
        // CODEGEN: Generating message contract since the operation logout is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/logout", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/logout", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        logoutResponse1 logout(logoutRequest request);
        
        // CODEGEN: Generating message contract since the operation keepSessionAlive is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/keepSessionAlive", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(abstractNotificationType))]
        [System.ServiceModel.FaultContractAttribute(typeof(midaTraServiceExceptionType), Action="http://www.solvimextec.co.jp/e-STUDIO/UserService/UserAuthentication/keepSessionAlive", Name="e-BridgeServiceException", Namespace="http://www.solvimextec.co.jp/e-STUDIO/Common/Exception")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        keepSessionAliveResponse1 keepSessionAlive(keepSessionAliveRequest request);
    }
}
