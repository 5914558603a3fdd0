namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UserServicePortTypeClient : System.ServiceModel.ClientBase<UserServicePortType>, UserServicePortType
    {
        
        public UserServicePortTypeClient()
        {
        }
        
        public UserServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public UserServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UserServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public UserServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllUserManagementInfoResponse1 UserServicePortType.getAllUserManagementInfo(getAllUserManagementInfoRequest request)
        {
            return base.Channel.getAllUserManagementInfo(request);
        }
        
        public getAllUserManagementInfoResponse getAllUserManagementInfo(sessionTokenType sessionHeader, getAllUserManagementInfo getAllUserManagementInfo1)
        {
            getAllUserManagementInfoRequest inValue = new getAllUserManagementInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllUserManagementInfo = getAllUserManagementInfo1;
            getAllUserManagementInfoResponse1 retVal = ((UserServicePortType)(this)).getAllUserManagementInfo(inValue);
            return retVal.getAllUserManagementInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllUserManagementInfoResponse1 UserServicePortType.setAllUserManagementInfo(setAllUserManagementInfoRequest request)
        {
            return base.Channel.setAllUserManagementInfo(request);
        }
        
        public setAllUserManagementInfoResponse setAllUserManagementInfo(sessionTokenType sessionHeader, setAllUserManagementInfo setAllUserManagementInfo1)
        {
            setAllUserManagementInfoRequest inValue = new setAllUserManagementInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllUserManagementInfo = setAllUserManagementInfo1;
            setAllUserManagementInfoResponse1 retVal = ((UserServicePortType)(this)).setAllUserManagementInfo(inValue);
            return retVal.setAllUserManagementInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importUserInfoResponse1 UserServicePortType.importUserInfo(importUserInfoRequest request)
        {
            return base.Channel.importUserInfo(request);
        }
        
        public importUserInfoResponse importUserInfo(sessionTokenType sessionHeader, importUserInfo importUserInfo1)
        {
            importUserInfoRequest inValue = new importUserInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importUserInfo = importUserInfo1;
            importUserInfoResponse1 retVal = ((UserServicePortType)(this)).importUserInfo(inValue);
            return retVal.importUserInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportUserInfoResponse1 UserServicePortType.exportUserInfo(exportUserInfoRequest request)
        {
            return base.Channel.exportUserInfo(request);
        }
        
        public exportUserInfoResponse exportUserInfo(sessionTokenType sessionHeader, exportUserInfo exportUserInfo1)
        {
            exportUserInfoRequest inValue = new exportUserInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportUserInfo = exportUserInfo1;
            exportUserInfoResponse1 retVal = ((UserServicePortType)(this)).exportUserInfo(inValue);
            return retVal.exportUserInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        importDepartmentInfoResponse1 UserServicePortType.importDepartmentInfo(importDepartmentInfoRequest request)
        {
            return base.Channel.importDepartmentInfo(request);
        }
        
        public importDepartmentInfoResponse importDepartmentInfo(sessionTokenType sessionHeader, importDepartmentInfo importDepartmentInfo1)
        {
            importDepartmentInfoRequest inValue = new importDepartmentInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.importDepartmentInfo = importDepartmentInfo1;
            importDepartmentInfoResponse1 retVal = ((UserServicePortType)(this)).importDepartmentInfo(inValue);
            return retVal.importDepartmentInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        exportDepartmentInfoResponse1 UserServicePortType.exportDepartmentInfo(exportDepartmentInfoRequest request)
        {
            return base.Channel.exportDepartmentInfo(request);
        }
        
        public exportDepartmentInfoResponse exportDepartmentInfo(sessionTokenType sessionHeader, exportDepartmentInfo exportDepartmentInfo1)
        {
            exportDepartmentInfoRequest inValue = new exportDepartmentInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.exportDepartmentInfo = exportDepartmentInfo1;
            exportDepartmentInfoResponse1 retVal = ((UserServicePortType)(this)).exportDepartmentInfo(inValue);
            return retVal.exportDepartmentInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getCountResponse1 UserServicePortType.getCount(getCountRequest request)
        {
            return base.Channel.getCount(request);
        }
        
        public getCountResponse getCount(sessionTokenType sessionHeader, getCount getCount1)
        {
            getCountRequest inValue = new getCountRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getCount = getCount1;
            getCountResponse1 retVal = ((UserServicePortType)(this)).getCount(inValue);
            return retVal.getCountResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserListResponse1 UserServicePortType.getUserList(getUserListRequest request)
        {
            return base.Channel.getUserList(request);
        }
        
        public getUserListResponse getUserList(sessionTokenType sessionHeader, getUserList getUserList1)
        {
            getUserListRequest inValue = new getUserListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getUserList = getUserList1;
            getUserListResponse1 retVal = ((UserServicePortType)(this)).getUserList(inValue);
            return retVal.getUserListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDepartmentListResponse1 UserServicePortType.getDepartmentList(getDepartmentListRequest request)
        {
            return base.Channel.getDepartmentList(request);
        }
        
        public getDepartmentListResponse getDepartmentList(sessionTokenType sessionHeader, getDepartmentList getDepartmentList1)
        {
            getDepartmentListRequest inValue = new getDepartmentListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getDepartmentList = getDepartmentList1;
            getDepartmentListResponse1 retVal = ((UserServicePortType)(this)).getDepartmentList(inValue);
            return retVal.getDepartmentListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDepartmentUserListResponse1 UserServicePortType.getDepartmentUserList(getDepartmentUserListRequest request)
        {
            return base.Channel.getDepartmentUserList(request);
        }
        
        public getDepartmentUserListResponse getDepartmentUserList(sessionTokenType sessionHeader, getDepartmentUserList getDepartmentUserList1)
        {
            getDepartmentUserListRequest inValue = new getDepartmentUserListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getDepartmentUserList = getDepartmentUserList1;
            getDepartmentUserListResponse1 retVal = ((UserServicePortType)(this)).getDepartmentUserList(inValue);
            return retVal.getDepartmentUserListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGroupListResponse1 UserServicePortType.getGroupList(getGroupListRequest request)
        {
            return base.Channel.getGroupList(request);
        }
        
        public getGroupListResponse getGroupList(sessionTokenType sessionHeader, getGroupList getGroupList1)
        {
            getGroupListRequest inValue = new getGroupListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getGroupList = getGroupList1;
            getGroupListResponse1 retVal = ((UserServicePortType)(this)).getGroupList(inValue);
            return retVal.getGroupListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGroupUserListResponse1 UserServicePortType.getGroupUserList(getGroupUserListRequest request)
        {
            return base.Channel.getGroupUserList(request);
        }
        
        public getGroupUserListResponse getGroupUserList(sessionTokenType sessionHeader, getGroupUserList getGroupUserList1)
        {
            getGroupUserListRequest inValue = new getGroupUserListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getGroupUserList = getGroupUserList1;
            getGroupUserListResponse1 retVal = ((UserServicePortType)(this)).getGroupUserList(inValue);
            return retVal.getGroupUserListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllUserResponse1 UserServicePortType.getAllUser(getAllUserRequest request)
        {
            return base.Channel.getAllUser(request);
        }
        
        public getAllUserResponse getAllUser(sessionTokenType sessionHeader, getAllUser getAllUser1)
        {
            getAllUserRequest inValue = new getAllUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllUser = getAllUser1;
            getAllUserResponse1 retVal = ((UserServicePortType)(this)).getAllUser(inValue);
            return retVal.getAllUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllUserResponse1 UserServicePortType.setAllUser(setAllUserRequest request)
        {
            return base.Channel.setAllUser(request);
        }
        
        public setAllUserResponse setAllUser(sessionTokenType sessionHeader, setAllUser setAllUser1)
        {
            setAllUserRequest inValue = new setAllUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllUser = setAllUser1;
            setAllUserResponse1 retVal = ((UserServicePortType)(this)).setAllUser(inValue);
            return retVal.setAllUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserResponse1 UserServicePortType.getUser(getUserRequest request)
        {
            return base.Channel.getUser(request);
        }
        
        public getUserResponse getUser(sessionTokenType sessionHeader, getUser getUser1)
        {
            getUserRequest inValue = new getUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getUser = getUser1;
            getUserResponse1 retVal = ((UserServicePortType)(this)).getUser(inValue);
            return retVal.getUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setUserResponse1 UserServicePortType.setUser(setUserRequest request)
        {
            return base.Channel.setUser(request);
        }
        
        public setUserResponse setUser(sessionTokenType sessionHeader, setUser setUser1)
        {
            setUserRequest inValue = new setUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setUser = setUser1;
            setUserResponse1 retVal = ((UserServicePortType)(this)).setUser(inValue);
            return retVal.setUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        changePasswordResponse1 UserServicePortType.changePassword(changePasswordRequest request)
        {
            return base.Channel.changePassword(request);
        }
        
        public changePasswordResponse changePassword(sessionTokenType sessionHeader, changePassword changePassword1)
        {
            changePasswordRequest inValue = new changePasswordRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.changePassword = changePassword1;
            changePasswordResponse1 retVal = ((UserServicePortType)(this)).changePassword(inValue);
            return retVal.changePasswordResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createUserResponse1 UserServicePortType.createUser(createUserRequest request)
        {
            return base.Channel.createUser(request);
        }
        
        public createUserResponse createUser(sessionTokenType sessionHeader, createUser createUser1)
        {
            createUserRequest inValue = new createUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.createUser = createUser1;
            createUserResponse1 retVal = ((UserServicePortType)(this)).createUser(inValue);
            return retVal.createUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteUserResponse1 UserServicePortType.deleteUser(deleteUserRequest request)
        {
            return base.Channel.deleteUser(request);
        }
        
        public deleteUserResponse deleteUser(sessionTokenType sessionHeader, deleteUser deleteUser1)
        {
            deleteUserRequest inValue = new deleteUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteUser = deleteUser1;
            deleteUserResponse1 retVal = ((UserServicePortType)(this)).deleteUser(inValue);
            return retVal.deleteUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteAllUserResponse1 UserServicePortType.deleteAllUser(deleteAllUserRequest request)
        {
            return base.Channel.deleteAllUser(request);
        }
        
        public deleteAllUserResponse deleteAllUser(sessionTokenType sessionHeader, deleteAllUser deleteAllUser1)
        {
            deleteAllUserRequest inValue = new deleteAllUserRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteAllUser = deleteAllUser1;
            deleteAllUserResponse1 retVal = ((UserServicePortType)(this)).deleteAllUser(inValue);
            return retVal.deleteAllUserResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserInfoResponse1 UserServicePortType.getUserInfo(getUserInfoRequest request)
        {
            return base.Channel.getUserInfo(request);
        }
        
        public getUserInfoResponse getUserInfo(sessionTokenType sessionHeader, string[] getUserInfo1)
        {
            getUserInfoRequest inValue = new getUserInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getUserInfo = getUserInfo1;
            getUserInfoResponse1 retVal = ((UserServicePortType)(this)).getUserInfo(inValue);
            return retVal.getUserInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setUserInfoResponse1 UserServicePortType.setUserInfo(setUserInfoRequest request)
        {
            return base.Channel.setUserInfo(request);
        }
        
        public setUserInfoResponse setUserInfo(sessionTokenType sessionHeader, setUserInfo setUserInfo1)
        {
            setUserInfoRequest inValue = new setUserInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setUserInfo = setUserInfo1;
            setUserInfoResponse1 retVal = ((UserServicePortType)(this)).setUserInfo(inValue);
            return retVal.setUserInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getFavouritesInfoResponse1 UserServicePortType.getFavouritesInfo(getFavouritesInfoRequest request)
        {
            return base.Channel.getFavouritesInfo(request);
        }
        
        public getFavouritesInfoResponse getFavouritesInfo(sessionTokenType sessionHeader, getFavouritesInfo getFavouritesInfo1)
        {
            getFavouritesInfoRequest inValue = new getFavouritesInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getFavouritesInfo = getFavouritesInfo1;
            getFavouritesInfoResponse1 retVal = ((UserServicePortType)(this)).getFavouritesInfo(inValue);
            return retVal.getFavouritesInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setFavouritesInfoResponse1 UserServicePortType.setFavouritesInfo(setFavouritesInfoRequest request)
        {
            return base.Channel.setFavouritesInfo(request);
        }
        
        public setFavouritesInfoResponse setFavouritesInfo(sessionTokenType sessionHeader, setFavouritesInfo setFavouritesInfo1)
        {
            setFavouritesInfoRequest inValue = new setFavouritesInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setFavouritesInfo = setFavouritesInfo1;
            setFavouritesInfoResponse1 retVal = ((UserServicePortType)(this)).setFavouritesInfo(inValue);
            return retVal.setFavouritesInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getOwnershipInfoResponse1 UserServicePortType.getOwnershipInfo(getOwnershipInfoRequest request)
        {
            return base.Channel.getOwnershipInfo(request);
        }
        
        public getOwnershipInfoResponse getOwnershipInfo(sessionTokenType sessionHeader, getOwnershipInfo getOwnershipInfo1)
        {
            getOwnershipInfoRequest inValue = new getOwnershipInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getOwnershipInfo = getOwnershipInfo1;
            getOwnershipInfoResponse1 retVal = ((UserServicePortType)(this)).getOwnershipInfo(inValue);
            return retVal.getOwnershipInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setOwnershipInfoResponse1 UserServicePortType.setOwnershipInfo(setOwnershipInfoRequest request)
        {
            return base.Channel.setOwnershipInfo(request);
        }
        
        public setOwnershipInfoResponse setOwnershipInfo(sessionTokenType sessionHeader, setOwnershipInfo setOwnershipInfo1)
        {
            setOwnershipInfoRequest inValue = new setOwnershipInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setOwnershipInfo = setOwnershipInfo1;
            setOwnershipInfoResponse1 retVal = ((UserServicePortType)(this)).setOwnershipInfo(inValue);
            return retVal.setOwnershipInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getBoxListResponse1 UserServicePortType.getBoxList(getBoxListRequest request)
        {
            return base.Channel.getBoxList(request);
        }
        
        public getBoxListResponse getBoxList(sessionTokenType sessionHeader, getBoxList getBoxList1)
        {
            getBoxListRequest inValue = new getBoxListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getBoxList = getBoxList1;
            getBoxListResponse1 retVal = ((UserServicePortType)(this)).getBoxList(inValue);
            return retVal.getBoxListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setBoxListResponse1 UserServicePortType.setBoxList(setBoxListRequest request)
        {
            return base.Channel.setBoxList(request);
        }
        
        public setBoxListResponse setBoxList(sessionTokenType sessionHeader, setBoxList setBoxList1)
        {
            setBoxListRequest inValue = new setBoxListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setBoxList = setBoxList1;
            setBoxListResponse1 retVal = ((UserServicePortType)(this)).setBoxList(inValue);
            return retVal.setBoxListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getMailBoxListResponse1 UserServicePortType.getMailBoxList(getMailBoxListRequest request)
        {
            return base.Channel.getMailBoxList(request);
        }
        
        public getMailBoxListResponse getMailBoxList(sessionTokenType sessionHeader, getMailBoxList getMailBoxList1)
        {
            getMailBoxListRequest inValue = new getMailBoxListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getMailBoxList = getMailBoxList1;
            getMailBoxListResponse1 retVal = ((UserServicePortType)(this)).getMailBoxList(inValue);
            return retVal.getMailBoxListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setMailBoxListResponse1 UserServicePortType.setMailBoxList(setMailBoxListRequest request)
        {
            return base.Channel.setMailBoxList(request);
        }
        
        public setMailBoxListResponse setMailBoxList(sessionTokenType sessionHeader, setMailBoxList setMailBoxList1)
        {
            setMailBoxListRequest inValue = new setMailBoxListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setMailBoxList = setMailBoxList1;
            setMailBoxListResponse1 retVal = ((UserServicePortType)(this)).setMailBoxList(inValue);
            return retVal.setMailBoxListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllTemplateListResponse1 UserServicePortType.getAllTemplateList(getAllTemplateListRequest request)
        {
            return base.Channel.getAllTemplateList(request);
        }
        
        public getAllTemplateListResponse getAllTemplateList(sessionTokenType sessionHeader, getAllTemplateList getAllTemplateList1)
        {
            getAllTemplateListRequest inValue = new getAllTemplateListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllTemplateList = getAllTemplateList1;
            getAllTemplateListResponse1 retVal = ((UserServicePortType)(this)).getAllTemplateList(inValue);
            return retVal.getAllTemplateListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllTemplateListResponse1 UserServicePortType.setAllTemplateList(setAllTemplateListRequest request)
        {
            return base.Channel.setAllTemplateList(request);
        }
        
        public setAllTemplateListResponse setAllTemplateList(sessionTokenType sessionHeader, setAllTemplateList setAllTemplateList1)
        {
            setAllTemplateListRequest inValue = new setAllTemplateListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllTemplateList = setAllTemplateList1;
            setAllTemplateListResponse1 retVal = ((UserServicePortType)(this)).setAllTemplateList(inValue);
            return retVal.setAllTemplateListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllConfigurationInfoResponse1 UserServicePortType.getAllConfigurationInfo(getAllConfigurationInfoRequest request)
        {
            return base.Channel.getAllConfigurationInfo(request);
        }
        
        public getAllConfigurationInfoResponse getAllConfigurationInfo(sessionTokenType sessionHeader, getAllConfigurationInfo getAllConfigurationInfo1)
        {
            getAllConfigurationInfoRequest inValue = new getAllConfigurationInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllConfigurationInfo = getAllConfigurationInfo1;
            getAllConfigurationInfoResponse1 retVal = ((UserServicePortType)(this)).getAllConfigurationInfo(inValue);
            return retVal.getAllConfigurationInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllConfigurationInfoResponse1 UserServicePortType.setAllConfigurationInfo(setAllConfigurationInfoRequest request)
        {
            return base.Channel.setAllConfigurationInfo(request);
        }
        
        public setAllConfigurationInfoResponse setAllConfigurationInfo(sessionTokenType sessionHeader, setAllConfigurationInfo setAllConfigurationInfo1)
        {
            setAllConfigurationInfoRequest inValue = new setAllConfigurationInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllConfigurationInfo = setAllConfigurationInfo1;
            setAllConfigurationInfoResponse1 retVal = ((UserServicePortType)(this)).setAllConfigurationInfo(inValue);
            return retVal.setAllConfigurationInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllNotificationResponse1 UserServicePortType.getAllNotification(getAllNotificationRequest request)
        {
            return base.Channel.getAllNotification(request);
        }
        
        public getAllNotificationResponse getAllNotification(sessionTokenType sessionHeader, getAllNotification getAllNotification1)
        {
            getAllNotificationRequest inValue = new getAllNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllNotification = getAllNotification1;
            getAllNotificationResponse1 retVal = ((UserServicePortType)(this)).getAllNotification(inValue);
            return retVal.getAllNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllNotificationResponse1 UserServicePortType.setAllNotification(setAllNotificationRequest request)
        {
            return base.Channel.setAllNotification(request);
        }
        
        public setAllNotificationResponse setAllNotification(sessionTokenType sessionHeader, setAllNotification setAllNotification1)
        {
            setAllNotificationRequest inValue = new setAllNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllNotification = setAllNotification1;
            setAllNotificationResponse1 retVal = ((UserServicePortType)(this)).setAllNotification(inValue);
            return retVal.setAllNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNotificationResponse1 UserServicePortType.getNotification(getNotificationRequest request)
        {
            return base.Channel.getNotification(request);
        }
        
        public getNotificationResponse getNotification(sessionTokenType sessionHeader, getNotification getNotification1)
        {
            getNotificationRequest inValue = new getNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getNotification = getNotification1;
            getNotificationResponse1 retVal = ((UserServicePortType)(this)).getNotification(inValue);
            return retVal.getNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setNotificationResponse1 UserServicePortType.setNotification(setNotificationRequest request)
        {
            return base.Channel.setNotification(request);
        }
        
        public setNotificationResponse setNotification(sessionTokenType sessionHeader, setNotification setNotification1)
        {
            setNotificationRequest inValue = new setNotificationRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setNotification = setNotification1;
            setNotificationResponse1 retVal = ((UserServicePortType)(this)).setNotification(inValue);
            return retVal.setNotificationResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getNotificationDestinationListResponse1 UserServicePortType.getNotificationDestinationList(getNotificationDestinationListRequest request)
        {
            return base.Channel.getNotificationDestinationList(request);
        }
        
        public getNotificationDestinationListResponse getNotificationDestinationList(sessionTokenType sessionHeader, getNotificationDestinationList getNotificationDestinationList1)
        {
            getNotificationDestinationListRequest inValue = new getNotificationDestinationListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getNotificationDestinationList = getNotificationDestinationList1;
            getNotificationDestinationListResponse1 retVal = ((UserServicePortType)(this)).getNotificationDestinationList(inValue);
            return retVal.getNotificationDestinationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setNotificationDestinationListResponse1 UserServicePortType.setNotificationDestinationList(setNotificationDestinationListRequest request)
        {
            return base.Channel.setNotificationDestinationList(request);
        }
        
        public setNotificationDestinationListResponse setNotificationDestinationList(sessionTokenType sessionHeader, setNotificationDestinationList setNotificationDestinationList1)
        {
            setNotificationDestinationListRequest inValue = new setNotificationDestinationListRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setNotificationDestinationList = setNotificationDestinationList1;
            setNotificationDestinationListResponse1 retVal = ((UserServicePortType)(this)).setNotificationDestinationList(inValue);
            return retVal.setNotificationDestinationListResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllQuotaResponse1 UserServicePortType.getAllQuota(getAllQuotaRequest request)
        {
            return base.Channel.getAllQuota(request);
        }
        
        public getAllQuotaResponse getAllQuota(sessionTokenType sessionHeader, getAllQuota getAllQuota1)
        {
            getAllQuotaRequest inValue = new getAllQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllQuota = getAllQuota1;
            getAllQuotaResponse1 retVal = ((UserServicePortType)(this)).getAllQuota(inValue);
            return retVal.getAllQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllQuotaResponse1 UserServicePortType.setAllQuota(setAllQuotaRequest request)
        {
            return base.Channel.setAllQuota(request);
        }
        
        public setAllQuotaResponse setAllQuota(sessionTokenType sessionHeader, setAllQuota setAllQuota1)
        {
            setAllQuotaRequest inValue = new setAllQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllQuota = setAllQuota1;
            setAllQuotaResponse1 retVal = ((UserServicePortType)(this)).setAllQuota(inValue);
            return retVal.setAllQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getJobQuotaResponse1 UserServicePortType.getJobQuota(getJobQuotaRequest request)
        {
            return base.Channel.getJobQuota(request);
        }
        
        public getJobQuotaResponse getJobQuota(sessionTokenType sessionHeader, getJobQuota getJobQuota1)
        {
            getJobQuotaRequest inValue = new getJobQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getJobQuota = getJobQuota1;
            getJobQuotaResponse1 retVal = ((UserServicePortType)(this)).getJobQuota(inValue);
            return retVal.getJobQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setJobQuotaResponse1 UserServicePortType.setJobQuota(setJobQuotaRequest request)
        {
            return base.Channel.setJobQuota(request);
        }
        
        public setJobQuotaResponse setJobQuota(sessionTokenType sessionHeader, setJobQuota setJobQuota1)
        {
            setJobQuotaRequest inValue = new setJobQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setJobQuota = setJobQuota1;
            setJobQuotaResponse1 retVal = ((UserServicePortType)(this)).setJobQuota(inValue);
            return retVal.setJobQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getConnectorQuotaResponse1 UserServicePortType.getConnectorQuota(getConnectorQuotaRequest request)
        {
            return base.Channel.getConnectorQuota(request);
        }
        
        public getConnectorQuotaResponse getConnectorQuota(sessionTokenType sessionHeader, getConnectorQuota getConnectorQuota1)
        {
            getConnectorQuotaRequest inValue = new getConnectorQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getConnectorQuota = getConnectorQuota1;
            getConnectorQuotaResponse1 retVal = ((UserServicePortType)(this)).getConnectorQuota(inValue);
            return retVal.getConnectorQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setConnectorQuotaResponse1 UserServicePortType.setConnectorQuota(setConnectorQuotaRequest request)
        {
            return base.Channel.setConnectorQuota(request);
        }
        
        public setConnectorQuotaResponse setConnectorQuota(sessionTokenType sessionHeader, setConnectorQuota setConnectorQuota1)
        {
            setConnectorQuotaRequest inValue = new setConnectorQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setConnectorQuota = setConnectorQuota1;
            setConnectorQuotaResponse1 retVal = ((UserServicePortType)(this)).setConnectorQuota(inValue);
            return retVal.setConnectorQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getApplicationQuotaResponse1 UserServicePortType.getApplicationQuota(getApplicationQuotaRequest request)
        {
            return base.Channel.getApplicationQuota(request);
        }
        
        public getApplicationQuotaResponse getApplicationQuota(sessionTokenType sessionHeader, getApplicationQuota getApplicationQuota1)
        {
            getApplicationQuotaRequest inValue = new getApplicationQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getApplicationQuota = getApplicationQuota1;
            getApplicationQuotaResponse1 retVal = ((UserServicePortType)(this)).getApplicationQuota(inValue);
            return retVal.getApplicationQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setApplicationQuotaResponse1 UserServicePortType.setApplicationQuota(setApplicationQuotaRequest request)
        {
            return base.Channel.setApplicationQuota(request);
        }
        
        public setApplicationQuotaResponse setApplicationQuota(sessionTokenType sessionHeader, setApplicationQuota setApplicationQuota1)
        {
            setApplicationQuotaRequest inValue = new setApplicationQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setApplicationQuota = setApplicationQuota1;
            setApplicationQuotaResponse1 retVal = ((UserServicePortType)(this)).setApplicationQuota(inValue);
            return retVal.setApplicationQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        resetAllQuotaResponse1 UserServicePortType.resetAllQuota(resetAllQuotaRequest request)
        {
            return base.Channel.resetAllQuota(request);
        }
        
        public resetAllQuotaResponse resetAllQuota(sessionTokenType sessionHeader, resetAllQuota resetAllQuota1)
        {
            resetAllQuotaRequest inValue = new resetAllQuotaRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.resetAllQuota = resetAllQuota1;
            resetAllQuotaResponse1 retVal = ((UserServicePortType)(this)).resetAllQuota(inValue);
            return retVal.resetAllQuotaResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllDepartmentResponse1 UserServicePortType.getAllDepartment(getAllDepartmentRequest request)
        {
            return base.Channel.getAllDepartment(request);
        }
        
        public getAllDepartmentResponse getAllDepartment(sessionTokenType sessionHeader, getAllDepartment getAllDepartment1)
        {
            getAllDepartmentRequest inValue = new getAllDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllDepartment = getAllDepartment1;
            getAllDepartmentResponse1 retVal = ((UserServicePortType)(this)).getAllDepartment(inValue);
            return retVal.getAllDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllDepartmentResponse1 UserServicePortType.setAllDepartment(setAllDepartmentRequest request)
        {
            return base.Channel.setAllDepartment(request);
        }
        
        public setAllDepartmentResponse setAllDepartment(sessionTokenType sessionHeader, setAllDepartment setAllDepartment1)
        {
            setAllDepartmentRequest inValue = new setAllDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllDepartment = setAllDepartment1;
            setAllDepartmentResponse1 retVal = ((UserServicePortType)(this)).setAllDepartment(inValue);
            return retVal.setAllDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllResourceLimitResponse1 UserServicePortType.getAllResourceLimit(getAllResourceLimitRequest request)
        {
            return base.Channel.getAllResourceLimit(request);
        }
        
        public getAllResourceLimitResponse getAllResourceLimit(sessionTokenType sessionHeader, getAllResourceLimit getAllResourceLimit1)
        {
            getAllResourceLimitRequest inValue = new getAllResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllResourceLimit = getAllResourceLimit1;
            getAllResourceLimitResponse1 retVal = ((UserServicePortType)(this)).getAllResourceLimit(inValue);
            return retVal.getAllResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllResourceLimitResponse1 UserServicePortType.setAllResourceLimit(setAllResourceLimitRequest request)
        {
            return base.Channel.setAllResourceLimit(request);
        }
        
        public setAllResourceLimitResponse setAllResourceLimit(sessionTokenType sessionHeader, setAllResourceLimit setAllResourceLimit1)
        {
            setAllResourceLimitRequest inValue = new setAllResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllResourceLimit = setAllResourceLimit1;
            setAllResourceLimitResponse1 retVal = ((UserServicePortType)(this)).setAllResourceLimit(inValue);
            return retVal.setAllResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getResourceLimitResponse1 UserServicePortType.getResourceLimit(getResourceLimitRequest request)
        {
            return base.Channel.getResourceLimit(request);
        }
        
        public getResourceLimitResponse getResourceLimit(sessionTokenType sessionHeader, getResourceLimit getResourceLimit1)
        {
            getResourceLimitRequest inValue = new getResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getResourceLimit = getResourceLimit1;
            getResourceLimitResponse1 retVal = ((UserServicePortType)(this)).getResourceLimit(inValue);
            return retVal.getResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setResourceLimitResponse1 UserServicePortType.setResourceLimit(setResourceLimitRequest request)
        {
            return base.Channel.setResourceLimit(request);
        }
        
        public setResourceLimitResponse setResourceLimit(sessionTokenType sessionHeader, setResourceLimit setResourceLimit1)
        {
            setResourceLimitRequest inValue = new setResourceLimitRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setResourceLimit = setResourceLimit1;
            setResourceLimitResponse1 retVal = ((UserServicePortType)(this)).setResourceLimit(inValue);
            return retVal.setResourceLimitResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDepartmentResponse1 UserServicePortType.getDepartment(getDepartmentRequest request)
        {
            return base.Channel.getDepartment(request);
        }
        
        public getDepartmentResponse getDepartment(sessionTokenType sessionHeader, getDepartment getDepartment1)
        {
            getDepartmentRequest inValue = new getDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getDepartment = getDepartment1;
            getDepartmentResponse1 retVal = ((UserServicePortType)(this)).getDepartment(inValue);
            return retVal.getDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setDepartmentResponse1 UserServicePortType.setDepartment(setDepartmentRequest request)
        {
            return base.Channel.setDepartment(request);
        }
        
        public setDepartmentResponse setDepartment(sessionTokenType sessionHeader, setDepartment setDepartment1)
        {
            setDepartmentRequest inValue = new setDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setDepartment = setDepartment1;
            setDepartmentResponse1 retVal = ((UserServicePortType)(this)).setDepartment(inValue);
            return retVal.setDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createDepartmentResponse1 UserServicePortType.createDepartment(createDepartmentRequest request)
        {
            return base.Channel.createDepartment(request);
        }
        
        public createDepartmentResponse createDepartment(sessionTokenType sessionHeader, createDepartment createDepartment1)
        {
            createDepartmentRequest inValue = new createDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.createDepartment = createDepartment1;
            createDepartmentResponse1 retVal = ((UserServicePortType)(this)).createDepartment(inValue);
            return retVal.createDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteDepartmentResponse1 UserServicePortType.deleteDepartment(deleteDepartmentRequest request)
        {
            return base.Channel.deleteDepartment(request);
        }
        
        public deleteDepartmentResponse deleteDepartment(sessionTokenType sessionHeader, deleteDepartment deleteDepartment1)
        {
            deleteDepartmentRequest inValue = new deleteDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteDepartment = deleteDepartment1;
            deleteDepartmentResponse1 retVal = ((UserServicePortType)(this)).deleteDepartment(inValue);
            return retVal.deleteDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteAllDepartmentResponse1 UserServicePortType.deleteAllDepartment(deleteAllDepartmentRequest request)
        {
            return base.Channel.deleteAllDepartment(request);
        }
        
        public deleteAllDepartmentResponse deleteAllDepartment(sessionTokenType sessionHeader, deleteAllDepartment deleteAllDepartment1)
        {
            deleteAllDepartmentRequest inValue = new deleteAllDepartmentRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteAllDepartment = deleteAllDepartment1;
            deleteAllDepartmentResponse1 retVal = ((UserServicePortType)(this)).deleteAllDepartment(inValue);
            return retVal.deleteAllDepartmentResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDepartmentInfoResponse1 UserServicePortType.getDepartmentInfo(getDepartmentInfoRequest request)
        {
            return base.Channel.getDepartmentInfo(request);
        }
        
        public getDepartmentInfoResponse getDepartmentInfo(sessionTokenType sessionHeader, string[] getDepartmentInfo1)
        {
            getDepartmentInfoRequest inValue = new getDepartmentInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getDepartmentInfo = getDepartmentInfo1;
            getDepartmentInfoResponse1 retVal = ((UserServicePortType)(this)).getDepartmentInfo(inValue);
            return retVal.getDepartmentInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setDepartmentInfoResponse1 UserServicePortType.setDepartmentInfo(setDepartmentInfoRequest request)
        {
            return base.Channel.setDepartmentInfo(request);
        }
        
        public setDepartmentInfoResponse setDepartmentInfo(sessionTokenType sessionHeader, setDepartmentInfo setDepartmentInfo1)
        {
            setDepartmentInfoRequest inValue = new setDepartmentInfoRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setDepartmentInfo = setDepartmentInfo1;
            setDepartmentInfoResponse1 retVal = ((UserServicePortType)(this)).setDepartmentInfo(inValue);
            return retVal.setDepartmentInfoResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getAllGroupResponse1 UserServicePortType.getAllGroup(getAllGroupRequest request)
        {
            return base.Channel.getAllGroup(request);
        }
        
        public getAllGroupResponse getAllGroup(sessionTokenType sessionHeader, getAllGroup getAllGroup1)
        {
            getAllGroupRequest inValue = new getAllGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getAllGroup = getAllGroup1;
            getAllGroupResponse1 retVal = ((UserServicePortType)(this)).getAllGroup(inValue);
            return retVal.getAllGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setAllGroupResponse1 UserServicePortType.setAllGroup(setAllGroupRequest request)
        {
            return base.Channel.setAllGroup(request);
        }
        
        public setAllGroupResponse setAllGroup(sessionTokenType sessionHeader, setAllGroup setAllGroup1)
        {
            setAllGroupRequest inValue = new setAllGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setAllGroup = setAllGroup1;
            setAllGroupResponse1 retVal = ((UserServicePortType)(this)).setAllGroup(inValue);
            return retVal.setAllGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getGroupResponse1 UserServicePortType.getGroup(getGroupRequest request)
        {
            return base.Channel.getGroup(request);
        }
        
        public getGroupResponse getGroup(sessionTokenType sessionHeader, getGroup getGroup1)
        {
            getGroupRequest inValue = new getGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.getGroup = getGroup1;
            getGroupResponse1 retVal = ((UserServicePortType)(this)).getGroup(inValue);
            return retVal.getGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        setGroupResponse1 UserServicePortType.setGroup(setGroupRequest request)
        {
            return base.Channel.setGroup(request);
        }
        
        public setGroupResponse setGroup(sessionTokenType sessionHeader, setGroup setGroup1)
        {
            setGroupRequest inValue = new setGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.setGroup = setGroup1;
            setGroupResponse1 retVal = ((UserServicePortType)(this)).setGroup(inValue);
            return retVal.setGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        createGroupResponse1 UserServicePortType.createGroup(createGroupRequest request)
        {
            return base.Channel.createGroup(request);
        }
        
        public createGroupResponse createGroup(sessionTokenType sessionHeader, createGroup createGroup1)
        {
            createGroupRequest inValue = new createGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.createGroup = createGroup1;
            createGroupResponse1 retVal = ((UserServicePortType)(this)).createGroup(inValue);
            return retVal.createGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteGroupResponse1 UserServicePortType.deleteGroup(deleteGroupRequest request)
        {
            return base.Channel.deleteGroup(request);
        }
        
        public deleteGroupResponse deleteGroup(sessionTokenType sessionHeader, deleteGroup deleteGroup1)
        {
            deleteGroupRequest inValue = new deleteGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteGroup = deleteGroup1;
            deleteGroupResponse1 retVal = ((UserServicePortType)(this)).deleteGroup(inValue);
            return retVal.deleteGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        deleteAllGroupResponse1 UserServicePortType.deleteAllGroup(deleteAllGroupRequest request)
        {
            return base.Channel.deleteAllGroup(request);
        }
        
        public deleteAllGroupResponse deleteAllGroup(sessionTokenType sessionHeader, deleteAllGroup deleteAllGroup1)
        {
            deleteAllGroupRequest inValue = new deleteAllGroupRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.deleteAllGroup = deleteAllGroup1;
            deleteAllGroupResponse1 retVal = ((UserServicePortType)(this)).deleteAllGroup(inValue);
            return retVal.deleteAllGroupResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        loginResponse1 UserServicePortType.login(loginRequest request)
        {
            return base.Channel.login(request);
        }
        
        public loginResponse login(login login1)
        {
            loginRequest inValue = new loginRequest();
            inValue.login = login1;
            loginResponse1 retVal = ((UserServicePortType)(this)).login(inValue);
            return retVal.loginResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        logoutResponse1 UserServicePortType.logout(logoutRequest request)
        {
            return base.Channel.logout(request);
        }
        
        public logoutResponse logout(sessionTokenType sessionHeader, logout logout1)
        {
            logoutRequest inValue = new logoutRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.logout = logout1;
            logoutResponse1 retVal = ((UserServicePortType)(this)).logout(inValue);
            return retVal.logoutResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        keepSessionAliveResponse1 UserServicePortType.keepSessionAlive(keepSessionAliveRequest request)
        {
            return base.Channel.keepSessionAlive(request);
        }
        
        public keepSessionAliveResponse keepSessionAlive(sessionTokenType sessionHeader, keepSessionAlive keepSessionAlive1)
        {
            keepSessionAliveRequest inValue = new keepSessionAliveRequest();
            inValue.sessionHeader = sessionHeader;
            inValue.keepSessionAlive = keepSessionAlive1;
            keepSessionAliveResponse1 retVal = ((UserServicePortType)(this)).keepSessionAlive(inValue);
            return retVal.keepSessionAliveResponse;
        }
    }
}
