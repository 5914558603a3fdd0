/*
 * Defines the WCF message contracts for the user service, one request class and one reply class
 * per operation. Every request class carries a sessionTokenType field sent as a SOAP header in the
 * Common namespace, plus a single body member in the UserService namespace. Every reply class
 * carries only a body member. IsWrapped=false makes WCF place the body member directly under the
 * SOAP Body with no operation wrapper element, so the member's own element is what crosses the
 * wire, and reply class names end in 1 because the unsuffixed name already belongs to the body
 * type they hold.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    [MessageContract(IsWrapped=false)]
    public class getAllUserManagementInfoRequest
    {
        /// <summary>
        /// With no Name given, the header element takes the field name sessionHeader and sits in
        /// the Common namespace, while the body uses the UserService namespace. Renaming this field
        /// or changing either namespace changes the XML, and the service then no longer finds the
        /// token where it looks.
        /// </summary>
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// The body element is likewise named after the field; Order=0 is the only order used
        /// because each contract has exactly one body member.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllUserManagementInfo getAllUserManagementInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllUserManagementInfoResponse1
    {
        /// <summary>
        /// Reply contracts have no header member, so only the body is read from a reply; the field
        /// name must match the element the service sends for the field to be filled.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllUserManagementInfoResponse getAllUserManagementInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllUserManagementInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllUserManagementInfo setAllUserManagementInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllUserManagementInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllUserManagementInfoResponse setAllUserManagementInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class importUserInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// The body is the importUserInfo wrapper from the data types. Its Parameter.Item carries
        /// either an importUserInfoType with the file name and options, or an operation status ID
        /// string.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public importUserInfo importUserInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class importUserInfoResponse1
    {
        /// <summary>
        /// The outcome is at importUserInfoResponse.Response, holding OperationStatusID and Result.
        /// Either reference can be null when the reply lacks that element, and a missing Result
        /// reads as OperationSuccess, so a null check on Response comes before trusting the result.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public importUserInfoResponse importUserInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class exportUserInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// The body is exportUserInfo; to request extended info, ExtendedInfoSpecified on the
        /// exportUserInfoType must be set as well, otherwise ExtendedInfo is not sent.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public exportUserInfo exportUserInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class exportUserInfoResponse1
    {
        /// <summary>
        /// The exported file name is at exportUserInfoResponse.Response.FileName; each level can be
        /// null when the reply omits the element, so each needs a check.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public exportUserInfoResponse exportUserInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class importDepartmentInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public importDepartmentInfo importDepartmentInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class importDepartmentInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public importDepartmentInfoResponse importDepartmentInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class exportDepartmentInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public exportDepartmentInfo exportDepartmentInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class exportDepartmentInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public exportDepartmentInfoResponse exportDepartmentInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getCountRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getCount getCount;
    }

    [MessageContract(IsWrapped=false)]
    public class getCountResponse1
    {
        /// <summary>
        /// The counts are at getCountResponse.Count.User, Group and Role, and any count element
        /// missing from the reply reads as 0.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getCountResponse getCountResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getUserList getUserList;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getUserListResponse getUserListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentList getDepartmentList;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentListResponse getDepartmentListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentUserListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentUserList getDepartmentUserList;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentUserListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentUserListResponse getDepartmentUserListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroupList getGroupList;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroupListResponse getGroupListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupUserListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroupUserList getGroupUserList;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupUserListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroupUserListResponse getGroupUserListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllUser getAllUser;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllUserResponse getAllUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllUser setAllUser;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllUserResponse setAllUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getUser getUser;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getUserResponse getUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setUser setUser;
    }

    [MessageContract(IsWrapped=false)]
    public class setUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setUserResponse setUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class changePasswordRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public changePassword changePassword;
    }

    [MessageContract(IsWrapped=false)]
    public class changePasswordResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public changePasswordResponse changePasswordResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class createUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createUser createUser;
    }

    [MessageContract(IsWrapped=false)]
    public class createUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createUserResponse createUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteUser deleteUser;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteUserResponse deleteUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteAllUserRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteAllUser deleteAllUser;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteAllUserResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteAllUserResponse deleteAllUserResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// Unlike most requests here, the body member is a bare string array rather than a type of
        /// the same name. Callers fill the array directly, and it is written under the getUserInfo
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public string[] getUserInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getUserInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getUserInfoResponse getUserInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setUserInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setUserInfo setUserInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setUserInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setUserInfoResponse setUserInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getFavouritesInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getFavouritesInfo getFavouritesInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getFavouritesInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getFavouritesInfoResponse getFavouritesInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getMailBoxListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getMailBoxList getMailBoxList;
    }

    [MessageContract(IsWrapped=false)]
    public class getMailBoxListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getMailBoxListResponse getMailBoxListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setMailBoxListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setMailBoxList setMailBoxList;
    }

    [MessageContract(IsWrapped=false)]
    public class setMailBoxListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setMailBoxListResponse setMailBoxListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllTemplateListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllTemplateList getAllTemplateList;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllTemplateListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllTemplateListResponse getAllTemplateListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllTemplateListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllTemplateList setAllTemplateList;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllTemplateListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllTemplateListResponse setAllTemplateListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllConfigurationInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllConfigurationInfo getAllConfigurationInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllConfigurationInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllConfigurationInfoResponse getAllConfigurationInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllConfigurationInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllConfigurationInfo setAllConfigurationInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllConfigurationInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllConfigurationInfoResponse setAllConfigurationInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllNotification getAllNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllNotificationResponse getAllNotificationResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllNotification setAllNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllNotificationResponse setAllNotificationResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getNotification getNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getNotificationResponse getNotificationResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setNotification setNotification;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setNotificationResponse setNotificationResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationDestinationListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getNotificationDestinationList getNotificationDestinationList;
    }

    [MessageContract(IsWrapped=false)]
    public class getNotificationDestinationListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getNotificationDestinationListResponse getNotificationDestinationListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationDestinationListRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setNotificationDestinationList setNotificationDestinationList;
    }

    [MessageContract(IsWrapped=false)]
    public class setNotificationDestinationListResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setNotificationDestinationListResponse setNotificationDestinationListResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllQuota getAllQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllQuotaResponse getAllQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllQuota setAllQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllQuotaResponse setAllQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getJobQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getJobQuota getJobQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class getJobQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getJobQuotaResponse getJobQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setJobQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setJobQuota setJobQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class setJobQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setJobQuotaResponse setJobQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getConnectorQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getConnectorQuota getConnectorQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class getConnectorQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getConnectorQuotaResponse getConnectorQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setConnectorQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setConnectorQuota setConnectorQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class setConnectorQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setConnectorQuotaResponse setConnectorQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getApplicationQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getApplicationQuota getApplicationQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class getApplicationQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getApplicationQuotaResponse getApplicationQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setApplicationQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setApplicationQuota setApplicationQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class setApplicationQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setApplicationQuotaResponse setApplicationQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class resetAllQuotaRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public resetAllQuota resetAllQuota;
    }

    [MessageContract(IsWrapped=false)]
    public class resetAllQuotaResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public resetAllQuotaResponse resetAllQuotaResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllDepartment getAllDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllDepartmentResponse getAllDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllDepartment setAllDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllDepartmentResponse setAllDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllResourceLimit getAllResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllResourceLimitResponse getAllResourceLimitResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllResourceLimit setAllResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllResourceLimitResponse setAllResourceLimitResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getResourceLimit getResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class getResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getResourceLimitResponse getResourceLimitResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setResourceLimitRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setResourceLimit setResourceLimit;
    }

    [MessageContract(IsWrapped=false)]
    public class setResourceLimitResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setResourceLimitResponse setResourceLimitResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartment getDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentResponse getDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setDepartment setDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class setDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setDepartmentResponse setDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class createDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createDepartment createDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class createDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createDepartmentResponse createDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteDepartment deleteDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteDepartmentResponse deleteDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteAllDepartmentRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteAllDepartment deleteAllDepartment;
    }

    [MessageContract(IsWrapped=false)]
    public class deleteAllDepartmentResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public deleteAllDepartmentResponse deleteAllDepartmentResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        /// <summary>
        /// Also takes a bare string array as its body, written under the getDepartmentInfo element
        /// in the same shape as getUserInfoRequest.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public string[] getDepartmentInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class getDepartmentInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getDepartmentInfoResponse getDepartmentInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setDepartmentInfoRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setDepartmentInfo setDepartmentInfo;
    }

    [MessageContract(IsWrapped=false)]
    public class setDepartmentInfoResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setDepartmentInfoResponse setDepartmentInfoResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllGroupRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllGroup getAllGroup;
    }

    [MessageContract(IsWrapped=false)]
    public class getAllGroupResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getAllGroupResponse getAllGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllGroupRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllGroup setAllGroup;
    }

    [MessageContract(IsWrapped=false)]
    public class setAllGroupResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setAllGroupResponse setAllGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroup getGroup;
    }

    [MessageContract(IsWrapped=false)]
    public class getGroupResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public getGroupResponse getGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class setGroupRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setGroup setGroup;
    }

    [MessageContract(IsWrapped=false)]
    public class setGroupResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public setGroupResponse setGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class createGroupRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createGroup createGroup;
    }

    [MessageContract(IsWrapped=false)]
    public class createGroupResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public createGroupResponse createGroupResponse;
    }

    [MessageContract(IsWrapped=false)]
    public class keepSessionAliveRequest
    {
        [MessageHeader(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
        public sessionTokenType sessionHeader;
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public keepSessionAlive keepSessionAlive;
    }

    [MessageContract(IsWrapped=false)]
    public class keepSessionAliveResponse1
    {
        [MessageBodyMember(Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService", Order=0)]
        public keepSessionAliveResponse keepSessionAliveResponse;
    }
}
