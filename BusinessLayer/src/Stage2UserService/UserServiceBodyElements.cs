/*
 * Declares empty, XML-serializable classes whose names come in request and matching "Response"
 * pairs for the UserService namespace. Each class carries the same anonymous XmlType attribute, so
 * XmlSerializer can read and write it as the body element of a message. None of them declares a
 * field or property, so each serializes to an element with no attributes or children. The classes
 * share no state and call nothing; they matter only as types that other code hands to
 * XmlSerializer.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService
{
    using System.Xml.Serialization;

    /// <summary>
    /// AnonymousType=true makes XmlSerializer treat the class as an anonymous schema type, defined
    /// inline under the element that uses it, so no xsi:type naming the class is written. The
    /// Namespace string is compared ordinally, character by character, against incoming XML.
    /// Changing one character here or in any sibling makes the reader see that element as unknown.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllUserManagementInfo { }

    /// <summary>
    /// With no public members to bind to, every child element inside an incoming response is
    /// unmatched. XmlSerializer skips such content and raises its UnknownElement or UnknownNode
    /// events instead of throwing. Deserializing a reply into this type therefore succeeds, but any
    /// data in it is dropped.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllUserManagementInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllUserManagementInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllUserManagementInfoResponse { }

    /// <summary>
    /// A public field or property added to one of these classes becomes a child element named after
    /// the member, in the type's namespace, written in declaration order. Other classes are
    /// unaffected because none inherits from another.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importDepartmentInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class importDepartmentInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportDepartmentInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class exportDepartmentInfoResponse { }

    /// <summary>
    /// Like every class here, getCount is sealed off from content. Sending it writes an element
    /// whose only information is its name and namespace.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getCount { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getUserList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getUserListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentUserList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentUserListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroupList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroupListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroupUserList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroupUserListResponse { }

    /// <summary>
    /// When XmlSerializer uses one of these types as its root and no XmlRoot attribute is given, it
    /// takes the element name from the type name. Because XmlType sets no TypeName, that name is
    /// the class name itself. Renaming getAllUser, or any sibling, therefore changes the element
    /// that goes on the wire.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllUserResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllUserResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getUserResponse { }

    /// <summary>
    /// XML element names are case-sensitive, so the lower-camel spelling must stay exactly as it
    /// is. For example, setUser and SetUser would be different elements to a reader.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setUserResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class changePassword { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class changePasswordResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createUserResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteUserResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteAllUser { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteAllUserResponse { }

    /// <summary>
    /// The name getUserInfoResponse is matched against the reply element exactly as spelled. Since
    /// the class is empty, a successful read only confirms that an element of this name and
    /// namespace arrived.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getUserInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setUserInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setUserInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getFavouritesInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getFavouritesInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setFavouritesInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setFavouritesInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getOwnershipInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getOwnershipInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setOwnershipInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setOwnershipInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getBoxList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getBoxListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setBoxList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setBoxListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getMailBoxList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getMailBoxListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setMailBoxList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setMailBoxListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllTemplateList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllTemplateListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllTemplateList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllTemplateListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllConfigurationInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllConfigurationInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllConfigurationInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllConfigurationInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllNotificationResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllNotificationResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getNotificationResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setNotification { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setNotificationResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getNotificationDestinationList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getNotificationDestinationListResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setNotificationDestinationList { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setNotificationDestinationListResponse { }

    /// <summary>
    /// The quota classes from here to resetAllQuotaResponse follow the same empty pattern. Any
    /// quota values the service returns are discarded by the skip behaviour described above unless
    /// members are added.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getJobQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getJobQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setJobQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setJobQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getConnectorQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getConnectorQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setConnectorQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setConnectorQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getApplicationQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getApplicationQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setApplicationQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setApplicationQuotaResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class resetAllQuota { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class resetAllQuotaResponse { }

    /// <summary>
    /// Department classes reuse the shared namespace string. Serializing a getAllDepartment and a
    /// getAllUser differs only in the element name produced.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setResourceLimit { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setResourceLimitResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteDepartmentResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteAllDepartment { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class deleteAllDepartmentResponse { }

    /// <summary>
    /// getDepartmentInfoResponse is read by name alone. Its content is ignored just like that of
    /// every other response here.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getDepartmentInfoResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setDepartmentInfo { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setDepartmentInfoResponse { }

    /// <summary>
    /// The group classes here have no base type or interface in common with the user or department
    /// classes, so code that handles them generically must rely on their XmlType metadata or names.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllGroup { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getAllGroupResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllGroup { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setAllGroupResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroup { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class getGroupResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setGroup { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class setGroupResponse { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createGroup { }

    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class createGroupResponse { }

    /// <summary>
    /// keepSessionAlive has no members, so sending it produces an empty element in the shared
    /// namespace.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class keepSessionAlive { }

    /// <summary>
    /// Reading keepSessionAliveResponse succeeds whenever an element of that name and namespace
    /// appears, regardless of what it contains, so a successful read only shows that such a reply
    /// arrived.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/UserService")]
    public class keepSessionAliveResponse { }
}
