/*
 * Defines the SOAP message contracts for five user-service operations: setting favourites, getting
 * and setting ownership, and getting and setting box lists. Each operation has a request class and
 * a response class. Each request class carries a session token that is sent as a SOAP header in
 * the Common namespace, plus one operation body element in the UserService namespace. Each
 * response class holds only the single body element returned by the service. Because every
 * contract is unwrapped, the body member object becomes the direct child of the SOAP Body with no
 * extra wrapper element, so its own type decides the element that appears on the wire.
 */
namespace MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService {
    /// <summary>
    /// Request message for the set-favourites call. The DebuggerStepThrough attribute makes the
    /// debugger skip over these members, and EditorBrowsable Advanced hides the class from default
    /// IntelliSense listings.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setFavouritesInfoRequest {
        
        /// <summary>
        /// The session token travels as a SOAP header, not in the body, so the service can read it
        /// separately from the operation payload; it belongs to a different XML namespace than the
        /// body.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader;
        
        /// <summary>
        /// The only body part, so Order 0 places it first; with IsWrapped false it is serialized
        /// directly under the SOAP Body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setFavouritesInfo setFavouritesInfo;
        
        /// <summary>
        /// Leaves both fields null; callers that use this form must assign the header and body
        /// before the message is sent.
        /// </summary>
        public setFavouritesInfoRequest() {
        }
        
        /// <summary>
        /// Copies the two references into the fields unchanged, with no null check and no cloning.
        /// </summary>
        public setFavouritesInfoRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setFavouritesInfo setFavouritesInfo) {
            this.sessionHeader = sessionHeader;
            this.setFavouritesInfo = setFavouritesInfo;
        }
    }
    /// <summary>
    /// Represents the return value of the remote method.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setFavouritesInfoResponse1 {
        
        /// <summary>
        /// Holds the returned body element. The message class carries a digit suffix so that its
        /// name differs from the body type it wraps, which already ends in Response.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setFavouritesInfoResponse setFavouritesInfoResponse;
        
        /// <summary>
        /// Lets an empty response object be created before its body field is filled in.
        /// </summary>
        public setFavouritesInfoResponse1() {
        }
        
        /// <summary>
        /// Stores the given body reference as is; a null argument leaves the message without a body
        /// value.
        /// </summary>
        public setFavouritesInfoResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setFavouritesInfoResponse setFavouritesInfoResponse) {
            this.setFavouritesInfoResponse = setFavouritesInfoResponse;
        }
    }
    /// <summary>
    /// Request message for reading ownership information; it follows the same header-plus-body
    /// layout as the other request classes in this namespace.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOwnershipInfoRequest {
        
        /// <summary>
        /// Same Common-namespace session header as every other request here; the token is what ties
        /// this call to an established session.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader;
        
        /// <summary>
        /// The operation payload, serialized unwrapped as the first and only body element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getOwnershipInfo getOwnershipInfo;
        
        public getOwnershipInfoRequest() {
        }
        
        /// <summary>
        /// Assigns the header and the body in parameter order; no validation is done here.
        /// </summary>
        public getOwnershipInfoRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getOwnershipInfo getOwnershipInfo) {
            this.sessionHeader = sessionHeader;
            this.getOwnershipInfo = getOwnershipInfo;
        }
    }
    /// <summary>
    /// Represents the return value of the remote method.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getOwnershipInfoResponse1 {
        
        /// <summary>
        /// Body element returned by the ownership query, placed directly under the SOAP Body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getOwnershipInfoResponse getOwnershipInfoResponse;
        
        public getOwnershipInfoResponse1() {
        }
        
        /// <summary>
        /// Wraps an existing body object without copying it.
        /// </summary>
        public getOwnershipInfoResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getOwnershipInfoResponse getOwnershipInfoResponse) {
            this.getOwnershipInfoResponse = getOwnershipInfoResponse;
        }
    }
    /// <summary>
    /// Request message for writing ownership information; its structure mirrors the ownership read
    /// request, and only the body type differs.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setOwnershipInfoRequest {
        
        /// <summary>
        /// The session token sent as a header, so the write is made under the caller's session.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader;
        
        /// <summary>
        /// The data to be written, sent as the single unwrapped body part.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setOwnershipInfo setOwnershipInfo;
        
        public setOwnershipInfoRequest() {
        }
        
        /// <summary>
        /// Fills both fields from the arguments; passing null leaves that part unset.
        /// </summary>
        public setOwnershipInfoRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setOwnershipInfo setOwnershipInfo) {
            this.sessionHeader = sessionHeader;
            this.setOwnershipInfo = setOwnershipInfo;
        }
    }
    /// <summary>
    /// Represents the return value of the remote method.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setOwnershipInfoResponse1 {
        
        /// <summary>
        /// The body element that the service returns for the ownership write.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setOwnershipInfoResponse setOwnershipInfoResponse;
        
        public setOwnershipInfoResponse1() {
        }
        
        /// <summary>
        /// Stores the response body reference directly.
        /// </summary>
        public setOwnershipInfoResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setOwnershipInfoResponse setOwnershipInfoResponse) {
            this.setOwnershipInfoResponse = setOwnershipInfoResponse;
        }
    }
    /// <summary>
    /// Request message for fetching a box list, using the same session-header pattern as the
    /// requests above.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getBoxListRequest {
        
        /// <summary>
        /// Session header in the Common namespace, shared in form with all the other request
        /// contracts.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader;
        
        /// <summary>
        /// The query payload for the box list, sent unwrapped at body position 0.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getBoxList getBoxList;
        
        public getBoxListRequest() {
        }
        
        /// <summary>
        /// Sets the header and the body as given, without checks.
        /// </summary>
        public getBoxListRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getBoxList getBoxList) {
            this.sessionHeader = sessionHeader;
            this.getBoxList = getBoxList;
        }
    }
    /// <summary>
    /// Represents the return value of the remote method.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class getBoxListResponse1 {
        
        /// <summary>
        /// The box-list result element; callers read the list from this object.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getBoxListResponse getBoxListResponse;
        
        public getBoxListResponse1() {
        }
        
        /// <summary>
        /// Keeps the given body object as the message's only content.
        /// </summary>
        public getBoxListResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.getBoxListResponse getBoxListResponse) {
            this.getBoxListResponse = getBoxListResponse;
        }
    }
    /// <summary>
    /// Request message for storing a box list; it pairs with the box-list fetch request above.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setBoxListRequest {
        
        /// <summary>
        /// Header carrying the session token for the write.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/Common")]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader;
        
        /// <summary>
        /// The box-list data to store, serialized as the only body element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setBoxList setBoxList;
        
        public setBoxListRequest() {
        }
        
        /// <summary>
        /// Assigns both parts unchanged; no defaulting is applied when an argument is null.
        /// </summary>
        public setBoxListRequest(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.sessionTokenType sessionHeader, MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setBoxList setBoxList) {
            this.sessionHeader = sessionHeader;
            this.setBoxList = setBoxList;
        }
    }
    /// <summary>
    /// Represents the return value of the remote method.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class setBoxListResponse1 {
        
        /// <summary>
        /// Body element that the service returns after the box list is stored.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.toshibatec.co.jp/e-STUDIO/UserService", Order=0)]
        public MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setBoxListResponse setBoxListResponse;
        
        public setBoxListResponse1() {
        }
        
        /// <summary>
        /// Stores the returned body reference as the message content.
        /// </summary>
        public setBoxListResponse1(MidaTra.RoleManagerTool.BusinessLayer.Stage2UserService.setBoxListResponse setBoxListResponse) {
            this.setBoxListResponse = setBoxListResponse;
        }
    }
}
