/*
 * Validates user-form fields and carries out save, delete, copy-to-group and move-to-group actions
 * on users of the project held in Unit, returning a navigation command. Callers set Unit to an
 * IProject first. FieldValidate checks each named field against that project and against limits
 * read from application settings in the constructor. ProcessCommand picks its inputs out of a
 * loose params array by runtime type; Save writes the UserDataBinding into a new or existing user
 * through FillUserData. Delete, CopyTo and MoveTo register do/undo pairs on the shared undo stack,
 * using the small context classes at the end to carry what an undo needs, and failures inside
 * processing become a StayWithError result with the message stored on the binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Utils;
using System.Globalization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation 
{
    /// <summary>
    /// Navigation result returned by ProcessCommand; a new instance starts at Stay, and the code
    /// here only changes it to UpdateUserList after Save or Delete, or to StayWithError when
    /// processing throws.
    /// </summary>
    public class UserNavCommand : NavigationCommand
    {
        public enum eUserCommand
        {
            Unknown,
            Close,
            Hide,
            Restart,
            Stay,
            StayWithError,
            UpdateUserList,
            /// <summary>
            /// These two group values are not set on the returned command here; CopyTo and MoveTo
            /// write them to the binding's NavCmd instead, depending on whether every user was
            /// handled.
            /// </summary>
            UpdateGroupList,
            UpdateGroupListWithError
        }
        public eUserCommand NavCommand { get; set; }
        public UserNavCommand()
            : base()
        {
            NavCommand = eUserCommand.Stay;
        }
    }

    /// <summary>
    /// Command passed into ProcessCommand; its UnitCommand value picks the switch branch, and a
    /// value with no matching case, such as Unknown, does nothing but commit the project and return
    /// Stay.
    /// </summary>
    public class UserUnitCommand : UnitCommand
    {
        public enum eUserUnitCommand
        {
            Unknown = 0,
            Save = 2,
            Delete = 5,
            CopyTo = 6,
            MoveTo = 7
        }

        public eUserUnitCommand UnitCommand { get; set; }
    }

    /// <summary>
    /// UI Business Logic class - Encapsulate all the business logic related to Users User Country 
    /// and Settings Screens.
    /// </summary>
    public class UserBusinessLogic : IBusinessLayer
    {
        #region Private Members

        /// <summary>
        /// Every method here needs this to be an IProject: FieldValidate otherwise returns an empty
        /// result, ProcessCommand throws, and FillUserData skips roles, departments and groups.
        /// </summary>
        private IUnitOfWork unit;
        private int _maxDomainsPerProject;	// Maximum number of domains per RoleManager project
        private int _maxDomainNameLength;	// Max length of a domain name
        private int _maxLDAPNameLength;	// Max length of a LDAP server name
        private int _maxCardIdLength;		// Max length of a card ID
        private int _maxPinCodeLength;		// Max length of a PIN code
        private int _maxGroupsPerUser;   // Max number of groups one user can belong to

        #endregion

        #region IBusinessLayer Implementation

        /// <summary>
        /// IBusinessLayer Override -
        /// A virtual unit of work as a workspace is implemented for UI BL.. Initially Unit of work(i.e. workspace) 
        /// will be null.. Default BL will serve the needs with the UnitOfWork object of IProject type.. 
        /// Its'upto to the BL layer to typecast as per the need..
        /// </summary>
        public IUnitOfWork Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// Dictionary tells if entry data is valid or not...
        /// </summary>
        public Dictionary<string, Boolean> FieldValidate(Dictionary<string, object> fieldValuePair)
        {
            // Builds one true/false entry per input key; keys are matched after ToUpper so their
            // case doesn't matter, each value must be a UserDataBinding for its check to run, and
            // unknown keys or other value types come back as false.
            Dictionary<string, Boolean> retValidData = new Dictionary<string, bool>();

            IProject prj = this.Unit as IProject;
            
            // With nothing to check against, null or empty input or a non-project Unit yields an
            // empty dictionary rather than all-false entries.
            if (fieldValuePair == null || fieldValuePair.Count <= 0 || prj == null)
                return retValidData;
            
            foreach (KeyValuePair<string, object> data in fieldValuePair)
            {
                bool fieldValidation = false; // Default is invalid
                
                // Inside each case, a break in a nested if leaves the switch early with the result
                // set so far; the entry is still added after the switch.
                switch (data.Key.ToUpper())
                {
                    case "PRINTQUOTA":
                        {
                            if (data.Value is UserDataBinding)
                            {
                                UserDataBinding userDataBinding = (UserDataBinding)data.Value;
                                // Passes when the parsed quota, with fallback argument 0, does not
                                // exceed 99999999.99; for example "99999999.99" passes and
                                // "100000000" fails.
                                fieldValidation = (BusinessLayerUtilities.ToPosDouble(userDataBinding.PrintQuota, 0) <= 99999999.99);
                            }
                        }
                        break;

                    case "PRINTCURRENTQUOTA":
                        {
                            if (data.Value is UserDataBinding)
                            {
                                UserDataBinding userDataBinding = (UserDataBinding)data.Value;
                                fieldValidation = (BusinessLayerUtilities.ToPosDouble(userDataBinding.PrintCurrent, 0) <= 99999999.99);
                            }
                        }
                        break;

                    case "USERNAME":
                        {
                            if (data.Value is UserDataBinding)
                            {
                                UserDataBinding udb = data.Value as UserDataBinding;
                                List<String> nameList = new List<string>();
                                // The project lookup below is done with the upper-cased name, and
                                // the list holds only that one name.
                                string name = Utilities.ConvertASCIIToUpper(((UserDataBinding)data.Value).UserName);
                                nameList.Add(name);
                                // Order of checks: an empty name is invalid, a name no user has is
                                // valid, a name held by any built-in user is invalid, and
                                // otherwise the matching users are judged by CheckUserUniqueness
                                // against the entered authentication type and domain.
                                if (String.IsNullOrEmpty(udb.UserName))
                                {
                                    fieldValidation = false;
                                    break;
                                }

                                IPagedEnumerable<KeyValuePair<string, IUser>> resolvedUsers = prj.ResolveAll<IUser>(nameList);
                                if (resolvedUsers.Count <= 0)
                                {
                                    fieldValidation = true;
                                    break;
                                }
                           
                                // (2) user allows to create new-user with same name
                                if (resolvedUsers.Count > 0 && resolvedUsers.Any(keyValue => keyValue.Value.IsBuiltIn))
                                {
                                    fieldValidation = false;
                                    break;
                                }

                                // (3) user allows to create new user with same name across domain

                                fieldValidation = BusinessLayerUtilities.CheckUserUniqueness(resolvedUsers.Select(s => s.Value).ToList(), udb.AuthenticationTypeEntry, udb.Domain);
                               
                            }
                        }
                        break;

                    case "AUTHENTICATIONTYPE":
                        {
                            if (data.Value is UserDataBinding)
                            {
                                UserDataBinding udb = data.Value as UserDataBinding;
                                // Starts valid, so any authentication type other than an exact,
                                // case-sensitive "Domain" or "LDAP" passes; for LDAP the server
                                // name must not be null, since its Length is read directly, and
                                // must fit the configured limit (64 by default).
                                fieldValidation = true;
                                
                                // authentication is domain
                                if (udb.AuthenticationTypeEntry == "Domain")
                                {
                                    // Domain authentication needs a domain name; an empty or null
                                    // one fails at once.
                                    if (String.IsNullOrEmpty(udb.Domain))
                                    {
                                        fieldValidation = false;
                                        break;
                                    }
                                    // Existing domains are matched with case-sensitive Equals, so
                                    // "Corp" and "CORP" count as different names here.
                                    IEnumerable<DomainInfo> domainList = from s in prj.Domains.Where(
                                        s => s.name.Equals(udb.Domain)) select s;

                                    // An existing domain is accepted without the limits that
                                    // follow; a new one fails when the project already holds the
                                    // maximum (50 by default, so a 51st is rejected) or when its
                                    // name is longer than the length limit (50 by default).
                                    if (domainList.Count() > 0)
                                    {
                                        break;
                                    }
                                    // validate: number of domain
                                    if (prj.Domains.Count() >= this._maxDomainsPerProject)
                                        fieldValidation = false;

                                    // validate: Max length of a domain name
                                    if (udb.Domain.Length > this._maxDomainNameLength)
                                        fieldValidation = false;
                                }
                                else if (udb.AuthenticationTypeEntry == "LDAP")
                                {
                                    // validate: Max length of a LDAP server name
                                    if(udb.LdapServerName.Length > this._maxLDAPNameLength)
                                        fieldValidation = false;
                                }
                                    
                            }
                        }
                        break;

                    case "CARDID":
                        {
                            if (data.Value is UserDataBinding)
                            {
                                UserDataBinding udb = data.Value as UserDataBinding;

                                // An empty card ID is always valid; a non-empty one is valid when
                                // no user holds it, or when CheckUserUniqueness accepts the users
                                // who do.
                                if (string.IsNullOrEmpty(udb.CardId))
                                {
                                    fieldValidation = true;
                                    break;
                                }

                                List<string> cardIdList = new List<string>();
                                cardIdList.Add(udb.CardId);

                                IPagedEnumerable<KeyValuePair<string, IUser>> resolvedUsers = prj.ResolveCardId<IUser>(cardIdList);
                                if(resolvedUsers.Count <= 0)
                                {
                                    fieldValidation = true;
                                    break;
                                }
                                fieldValidation = BusinessLayerUtilities.CheckUserUniqueness(resolvedUsers.Select(s => s.Value).ToList(), udb.AuthenticationTypeEntry, udb.Domain);
                            }
                        }
                        break;

                    case "PINCODE":
                        {
                                if (data.Value is UserDataBinding)
                                {
                                    UserDataBinding udb = data.Value as UserDataBinding;

                                    // Same rule as the card ID: empty is valid, unused is valid,
                                    // otherwise CheckUserUniqueness decides against the entered
                                    // authentication type and domain.
                                    if (string.IsNullOrEmpty(udb.PinCode))
                                    {
                                        fieldValidation = true;
                                        break;
                                    }
                                    List<string> pinCodeList = new List<string>();
                                    pinCodeList.Add(udb.PinCode);
                                    IPagedEnumerable<KeyValuePair<string, IUser>> resolvedUsers = prj.ResolvePinCode<IUser>(pinCodeList);
                                    if (resolvedUsers.Count <= 0)
                                    {
                                        fieldValidation = true;
                                        break;
                                    }
                                    fieldValidation = BusinessLayerUtilities.CheckUserUniqueness(resolvedUsers.Select(s => s.Value).ToList(), udb.AuthenticationTypeEntry, udb.Domain);
                                }
                            }
                        break;

                    default:
                        break;
                }

                // Add would throw on a repeated key, but the original keys come from a dictionary,
                // so each appears once.
                retValidData.Add(data.Key, fieldValidation);
            }

            return retValidData;
        }

        /// <summary>
        /// Command processing with the parameters passed as a list
        /// to be processed by the business logic layer.
        /// </summary>
        /// <param name="unit">Unit of work is passed as output object</param>
        /// <param name="command">Tells the type of command</param>
        /// <param name="inputs">inputs references to all the inputs passed to business logic layer</param>
        /// <returns></returns>
        public NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs)
        {
            // Only these argument checks ahead of the try block reach the caller as exceptions;
            // anything thrown inside the try becomes a StayWithError result instead.
            if (command == null || !(command is UserUnitCommand))
                throw new ArgumentException("Command is Invalid");

            UserNavCommand navCmd = new UserNavCommand();
            unit = null;

            String userName = null;
            // At most one string and one Int32 may be passed, since SingleOrDefault throws on two;
            // the same string is also read as the target group name by CopyTo.
            object objUserName = inputs.Where(s => s is String).Select(s => s).SingleOrDefault();
            object index = inputs.Where(s => s is Int32).Select(s => s).SingleOrDefault();

            if (objUserName != null)
                userName = objUserName.ToString();
            
            // Check for the data binding instance - Actually we should only have one data binding object..
            // Hence, assuming single...
            UserDataBinding udb = null;
            // The last UserDataBinding and the last IUser in the array win; the IUser becomes the
            // out unit that Save edits and single-user Delete removes.
            foreach (object obj in inputs)         
            {
                if (obj is UserDataBinding)
                    udb = obj as UserDataBinding;

                if (obj is IUser)
                    unit = obj as IUser;
            }
            // IProject input object is imperative for this layer
            if (this.Unit == null || !(this.Unit is IProject))
                throw new ArgumentException("Project Object can not be NULL");
            // IUserDataBinding input object is imperative for this layer
            if (udb == null)
                throw new ArgumentNullException("User Data Binding Object can not be NULL");
            IProject prj = this.Unit as IProject;

            try
            {
                Action<UndoCopyContext> undoCopy = null;
                switch ((command as UserUnitCommand).UnitCommand)
                {
                    case UserUnitCommand.eUserUnitCommand.Delete:
                        IEnumerable<IUser> usersToDel;
                        // With a selection, the names in SelectedUsers are resolved and built-in
                        // users are left out; without one, the IUser passed in inputs is deleted
                        // instead.
                        if (udb.SelectedUsers != null && udb.SelectedUsers.Count > 0)
                        {
                            // The query is lazy, so resolution and the built-in filter run only
                            // when RegisterDelete enumerates it.
                            usersToDel = from s in prj.ResolveAll<IUser>(udb.SelectedUsers).Select(s => s.Value) where !s.IsBuiltIn select s;
                            // After the project and users come the undo action, a serializer
                            // turning each user into a SerializedUser, and the redo action; undo
                            // rebuilds users from those snapshots, commits, calls Clear(-1) on the
                            // undo stack and reports 100%.
                            BusinessLogicFactory.GetUndoStack().RegisterDelete(prj, usersToDel,
                                (p, es) =>
                                {
                                    SerializedUser.Deserialize(p, es, udb.UndoContext.reportProgressUndo);
                                    p.Commit();
                                    BusinessLogicFactory.GetUndoStack().Clear(-1);
                                    Progress.Report(udb.UndoContext.reportProgressRedo, 100, 100);
                                }, eu => eu.Select(u => new SerializedUser(u)).ToList(),
                                (p, es) =>
                                {
                                    // Redo groups the snapshots by IdClass so each class is
                                    // resolved with one ResolveAll call; three snapshots spread
                                    // over two classes make two calls.
                                    IEnumerable<IGrouping<eIdClass, SerializedUser>> groupedByClass = es.GroupBy(su => su.Key.IdClass);
                                    IEnumerable<IUser> usersByClass = groupedByClass.SelectMany(clsGrp => p.ResolveAll<IUser>(clsGrp.Select(g => g.Key.Id), new eIdClass[] { clsGrp.Key }).Select(v => v.Value));
                                    p.Remove(usersByClass, udb.UndoContext.reportProgressRedo);
                                    p.Commit();
                                    Progress.Report(udb.UndoContext.reportProgressRedo, 100, 100);
                                }, true, udb.UndoContext);
                        }
                        else
                        {
                            BusinessLogicFactory.GetUndoStack().RegisterDelete(prj, unit as IUser,
                                (p, s) =>
                                {
                                    s.Deserialize(p);
                                    p.Commit();
                                },
                                u => new SerializedUser(u),
                                // Redo
                                (p, s) =>
                                {
                                    // Single-user redo looks the user up again by the snapshot's
                                    // Id and IdClass rather than reusing the IUser passed in.
                                    IUser removeUser = p.Resolve<IUser>(s.Key.Id, s.Key.IdClass);
                                    p.Remove(removeUser);
                                    p.Commit();
                                }, true, udb.UndoContext);
                        }
                        navCmd.NavCommand = UserNavCommand.eUserCommand.UpdateUserList;
                        break;
                    
                    case UserUnitCommand.eUserUnitCommand.Save:
                        {
                            // Without an IUser in inputs a new user is added at the Int32 index
                            // from inputs, so Save in that case needs the index to be present.
                            if (unit == null)
                                unit = prj.AddUser((int)index);

                            // The form's domain is appended to the project as a local domain only
                            // when no domain has that exact name and the project is below its
                            // domain limit; otherwise the list is left alone.
                            IEnumerable<DomainInfo> searchDoInfo = from s in prj.Domains.Where(s => s.name.Equals(udb.Domain)) select s;

                            // determine whether the domian input was added not...
                            if (searchDoInfo.Count() <= 0 && prj.Domains.Count() < this._maxDomainsPerProject)
                            {
                                List<DomainInfo> domainInfo = prj.Domains.ToList();
                                DomainInfo d = new DomainInfo { name = udb.Domain, type = eDomainType.local};
                                domainInfo.Add(d);
                                try
                                {
                                    prj.Domains = domainInfo;
                                }
                                catch (Exception ex)
                                {
                                    // On a unique-index clash the appended entry is dropped, the
                                    // binding's Domain takes the spelling of the stored name that
                                    // equals it ignoring case, and the list is assigned again.
                                    if (ex.Message.Contains("A duplicate value cannot be inserted into a unique index"))
                                    {
                                        domainInfo.RemoveAt(domainInfo.Count - 1);
                                        for (int i = 0; i < domainInfo.Count; i++)
                                        {
                                            if (string.Equals(domainInfo[i].name, udb.Domain, StringComparison.OrdinalIgnoreCase))
                                            {
                                                udb.Domain = domainInfo[i].name;
                                                d = new DomainInfo { name = udb.Domain, type = eDomainType.local };
                                                domainInfo.Add(d);
                                                break;
                                            }
                                        }
                                        prj.Domains = domainInfo;
                                    }
                                }
                            }

                            // Edit Mode: Remove all the existing Quotas etc.. from user in edit mode
                            FillUserData(unit as IUser, udb, userName ?? udb.Pwd);
                            navCmd.NavCommand = UserNavCommand.eUserCommand.UpdateUserList;
                        }
                        break;
                    case UserUnitCommand.eUserUnitCommand.CopyTo:
                        {
                            // The string input names the target group and a List<IUser> input
                            // holds the users; the group is matched ignoring case, non-matching
                            // groups go to Utilities.Dispose at once, and no match raises an error
                            // that ends as StayWithError.
                            string grpNameCopyTo = "";
                            List< IUser> usersToCopy = null;
                            foreach( object input in inputs )
                            {
                                if( input is string )
                                    grpNameCopyTo = input.ToString();
                                else if( input is List< IUser > )
                                    usersToCopy = input as List< IUser >;
                            }
                            IEnumerable< IGroup > allGrp = prj.Groups;
                            List< IGroup > copyToGrp = allGrp.Where( s => s.Name.Equals( grpNameCopyTo, StringComparison.CurrentCultureIgnoreCase ) ).ToList();
                            Utilities.Dispose( allGrp.Except( copyToGrp ) );
                            if( copyToGrp == null || copyToGrp.Count() == 0 )
                                throw new ApplicationException( "The group is invalid, no user copied" );

                            // The redo step needs exactly one matching group, since Single throws
                            // otherwise; it filters the users, adds the group to each, commits,
                            // and records the outcome on the binding rather than on the returned
                            // command.
                            Func< UndoCopyContext > createUndoCopy = () =>
                                {
                                    int nUser = 0;
                                    UndoCopyContext undoContext = new UndoCopyContext
                                    {
                                        project = prj,
                                        grpCopiedTo = copyToGrp.Single(),
                                        usersCopied = usersToCopy.Where( u =>
                                        {
                                            // Filtering fills the first 40% of progress in integer
                                            // steps; with 10 users it reports 0, 4, 8 and so on up
                                            // to 36.
                                            Progress.Report( udb.UndoContext.reportProgressRedo, ( nUser++ * 40 / usersToCopy.Count ), 100 );
                                            // A user is copied only when below the group limit,
                                            // not yet in the group and not built-in; with the
                                            // default limit of 1, anyone already in one group is
                                            // skipped, because 1 < 1 is false.
                                            return u.Groups.Count() < _maxGroupsPerUser && !u.Groups.Contains( copyToGrp.Single() ) && !u.IsBuiltIn;
                                        } ).ToList()
                                    };
                                    // Any skipped user turns the outcome into
                                    // UpdateGroupListWithError with FormLevelError set to
                                    // "CopyTo:PartialFailed".
                                    if( undoContext.usersCopied.Count == usersToCopy.Count )
                                    {
                                        udb.NavCmd = UserNavCommand.eUserCommand.UpdateGroupList;
                                        udb.FormLevelError = "";
                                    }
                                    else
                                    {
                                        udb.NavCmd = UserNavCommand.eUserCommand.UpdateGroupListWithError;
                                        udb.FormLevelError = "CopyTo:PartialFailed";
                                    }
                                    nUser = 0;
                                    Utilities.ForEach( undoContext.usersCopied, u =>
                                    {
                                        // Adding the group fills 40 to 100 percent; with 4 copied
                                        // users the reports are 40, 55, 70, 85, then 100 after the
                                        // commit.
                                        Progress.Report( udb.UndoContext.reportProgressRedo, ( nUser++ * 60 / undoContext.usersCopied.Count + 40 ), 100 );
                                        u.Groups = u.Groups.Concat( new IGroup[] { undoContext.grpCopiedTo } ).ToList();
                                    }, false );
                                    prj.Commit();
                                    Progress.Report( udb.UndoContext.reportProgressRedo, 100, 100 );
                                    return undoContext;
                                };
                            // Undo removes the group only from the users recorded in the context,
                            // so users the filter skipped keep their groups untouched.
                            undoCopy = undoContext =>
                                {
                                    int nUser = 0;
                                    foreach( IUser u in undoContext.usersCopied )
                                    {
                                        Progress.Report( udb.UndoContext.reportProgressUndo, nUser++ * 100 / undoContext.usersCopied.Count, 100 );
                                        u.Groups = u.Groups.Except( new IGroup[] { undoContext.grpCopiedTo } ).ToList();
                                    }
                                    prj.Commit();
                                    Progress.Report( udb.UndoContext.reportProgressUndo, 100, 100 );
                                };
                            IUndoStack undoStack = BusinessLogicFactory.GetUndoStack();
                            // udb.UndoContext is passed both here and to WhenActionDropped, and
                            // that shared object is what links the registered action to its later
                            // cleanup.
                            undoStack.Register( createUndoCopy, undoContext =>
                                {
                                    undoCopy( undoContext );
                                }, true, udb.UndoContext );
                            // The users and the matched group are kept while the action is on the
                            // stack and go to Utilities.Dispose only when the stack drops the
                            // action registered under this binding's UndoContext.
                            WhenActionDropped( undoStack, udb.UndoContext, () =>
                                {
                                    Utilities.Dispose( usersToCopy, false );
                                    Utilities.Dispose( copyToGrp, false );
                                } );
                        }
                        break;
                    case UserUnitCommand.eUserUnitCommand.MoveTo:
                        {
                            // A List<string> input carries group names: the first names the
                            // target, and a second one, if present, names a group removed from
                            // each user.
                            List< string > grpNames = null;
                            List< IUser > usersToMove = null;
                            foreach( object input in inputs )
                            {
                                if( input is List< string > )
                                    grpNames = input as List< string >;
                                else if( input is List< IUser > )
                                    usersToMove = input as List< IUser >;
                            }
                            if( grpNames == null || grpNames.Count <= 0 )
                                throw new ApplicationException( "No Group to move to!" );
                            IEnumerable< IGroup > allGrp = prj.Groups;
                            // Every group whose name matches ignoring case is added to the users,
                            // whereas CopyTo requires exactly one match.
                            List< IGroup > moveToGrp = allGrp.Where( s => s.Name.Equals( grpNames[0], StringComparison.CurrentCultureIgnoreCase ) ).ToList();
                            Utilities.Dispose( allGrp.Except( moveToGrp ) );
                            if( moveToGrp == null || moveToGrp.Count() == 0 )
                                throw new ApplicationException( "The group is invalid, no user moved" );

                            // For making undo simple, we save old group for every user in a dictionary,
                            // which maps user primary key to user's old group list. Since we need to
                            // save several kinds of data as well as allows to throw away data on exception,
                            // we define aggregated structure UndoMoveContext for saving this dictionary
                            // and the project.
                            Func< UndoMoveContext > createUndoMove = () =>
                            {
                                int i = 0;
                                UndoMoveContext undoContext = new UndoMoveContext
                                {
                                    project = prj,
                                    oldGroups = new Dictionary< UndoMoveContext.PrimaryKey, List< IGroup > >()
                                };
                                bool allMoved = true;
                                foreach( IUser u in usersToMove )
                                {
                                    // Built-in users are skipped and left out of oldGroups, which
                                    // marks the result as partial and keeps undo from changing
                                    // them.
                                    if( u.IsBuiltIn )
                                    {
                                        allMoved = false;
                                        continue;
                                    }
                                    UndoMoveContext.PrimaryKey pk = new UndoMoveContext.PrimaryKey
                                    {
                                        Id = u.Id,
                                        IdClass = u.IdClass
                                    };
                                    // The chained assignment stores a copy of the user's groups in
                                    // oldGroups before u.Groups is replaced, and curGrp points at
                                    // that same copy.
                                    List< IGroup > newGrpList, curGrp =
                                        undoContext.oldGroups[ pk ] = u.Groups.ToList();
                                    newGrpList = curGrp.Concat( moveToGrp ).ToList();
                                    // Example: a user in {A, B} with names [C, A] ends in {B, C};
                                    // removal compares names case-sensitively, and with only [C]
                                    // the user keeps A and B and gains C.
                                    if( grpNames.Count == 2 )
                                        u.Groups = newGrpList.Where( s => s.Name != grpNames[ 1 ] );
                                    else
                                        u.Groups = newGrpList;
                                    // Progress rises by 100 / count per user in integer steps,
                                    // e.g. 0, 25, 50, 75 for four users, then 100 after the
                                    // commit.
                                    Progress.Report( udb.UndoContext.reportProgressRedo, i++ * 100 / usersToMove.Count, 100 );
                                }
                                if( allMoved )
                                {
                                    udb.FormLevelError = "";
                                    udb.NavCmd = UserNavCommand.eUserCommand.UpdateGroupList;
                                }
                                else
                                {
                                    udb.FormLevelError = "MoveTo:PartialFailed";
                                    udb.NavCmd = UserNavCommand.eUserCommand.UpdateGroupListWithError;
                                }
                                prj.Commit();
                                Progress.Report( udb.UndoContext.reportProgressRedo, 100, 100 );
                                return undoContext;
                            };
                            // Undo walks the same users and restores the recorded list where one
                            // exists; lookups succeed only because keys are rebuilt from the same
                            // Id and IdClass.
                            Action< UndoMoveContext > undoMove = undoContext =>
                            {
                                int i = 0;
                                UndoMoveContext.PrimaryKey pk;
                                foreach( IUser u in usersToMove )
                                {
                                    pk = new UndoMoveContext.PrimaryKey
                                    {
                                        Id = u.Id,
                                        IdClass = u.IdClass
                                    };
                                    List< IGroup > oldGrp;
                                    if( undoContext.oldGroups.TryGetValue( pk, out oldGrp ) )
                                        u.Groups = oldGrp;
                                    // Built-in users have no recorded groups but still advance the
                                    // undo progress count.
                                    Progress.Report( udb.UndoContext.reportProgressUndo, i++ * 100 / usersToMove.Count, 100 );
                                }
                                undoContext.project.Commit();
                                Progress.Report( udb.UndoContext.reportProgressUndo, 100, 100 );
                            };
                            IUndoStack undoStack = BusinessLogicFactory.GetUndoStack();
                            undoStack.Register( createUndoMove, undoContext =>
                                {
                                    undoMove( undoContext );
                                }, true, udb.UndoContext );
                            WhenActionDropped( undoStack, udb.UndoContext, () =>
                            {
                                Utilities.Dispose( usersToMove, false );
                                Utilities.Dispose( moveToGrp, false );
                            } );
                        }
                        break;
                }
                // Runs after every branch, including Save and unmatched commands, once any undo
                // registration above is done.
                prj.Commit();
            }
            catch (Exception ex)
            {
                // The exception's message is kept in FormLevelError, and the returned command
                // tells the caller to stay on the form.
                navCmd.NavCommand = UserNavCommand.eUserCommand.StayWithError;
                udb.FormLevelError = ex.Message;
            }

            return navCmd;
        }

        /// <summary>
        /// Runs dispose once, when the undo stack drops the action registered with context.
        /// </summary>
        private static void WhenActionDropped(IUndoStack undoStack, object context, Action dispose)
        {
            // Declared before assignment so the lambda can refer to itself and unsubscribe; only a
            // call whose argument is this context triggers dispose, and it runs once because the
            // handler removes itself first.
            ActionDisposedHandler handler = null;
            handler = s =>
            {
                if (s != context)
                    return;
                undoStack.ActionDisposed -= handler;
                dispose();
            };
            undoStack.ActionDisposed += handler;
        }

        /// <summary>
        /// Copies the binding onto the user: plain fields, a fixed set of four quotas, and, when
        /// Unit is a project, roles, department and groups looked up there by name.
        /// </summary>
        protected void FillUserData(IUser user, UserDataBinding udb, String pwd = "")
        {
            if (user == null || udb == null)
                throw new ArgumentNullException("Neither User object nor Data Binding object can be NULL");

            // String comparison is cheaper than unwanted string assignment..
            if (!user.Name.Equals(udb.UserName))
                user.Name = udb.UserName;
            user.OneTimeUser = udb.OneTimeUser;
            // A null home directory or email becomes an empty string, as do a null card ID and PIN
            // code below.
            user.HomeDirectory = udb.Homedirectory ?? "";
            user.EmailAddress  = udb.EmailAddress ?? "";

            // Only the exact string "on" turns the soft keyboard on; any other value, null
            // included, turns it off.
            if (udb.PanelKeyboardDisplay == "on")
                user.SoftDisplayKeyboard = true;
            else
                user.SoftDisplayKeyboard = false;
            user.CardId = udb.CardId ?? "";
            user.PinCode = udb.PinCode ?? "";
            // Domain and LDAP server are overwritten only with non-empty values, so leaving them
            // blank in the form keeps the stored ones.
            if (udb.Domain != null && udb.Domain.Length > 0)
                user.Domain = udb.Domain;
            if (udb.LdapServerName != null && udb.LdapServerName.Length > 0)
                user.LdapServerName = udb.LdapServerName;

            // The keyboard name is parsed ignoring case and the culture is built from the language
            // name; an unknown name throws here, which ProcessCommand turns into StayWithError.
            user.PanelKeyboard = (eKeyboardType)Enum.Parse(typeof(eKeyboardType), udb.PanelKeyboardEntry, true);
            user.PanelLanguage = new CultureInfo(udb.PanelLanguage);
            user.AuthenticaionType = BusinessLayerUtilities.SetAuthenticationType(udb.AuthenticationTypeEntry, udb.Domain);

            // Only refresh password in case its not null
            if (pwd != null)
                user.Password = pwd;

            // First get the previous quotas from the database object if they exist..
            Quota colQuota = user.Quotas.Where(s => s.type == Quota.Type.Color).Select(s => s).SingleOrDefault();
            // If according Quota does not exits create a new quota
            if (colQuota == null) colQuota = new Quota();
            // The stored quota of this type is reused when present; SingleOrDefault throws if the
            // user holds two quotas of the same type.
            colQuota.type = Quota.Type.Color;
            // With the setting off both counts are zeroed; with it on, the colour and black counts
            // use fallback argument -1 while the job and page counts use 0.
            colQuota.quotaSetting = udb.PanelColorQuotaSetting == "on" ? true : false;
            if (colQuota.quotaSetting)
            {
                colQuota.current = BusinessLayerUtilities.ToPosInt(udb.ColorCurrent, -1);
                colQuota.dflt = BusinessLayerUtilities.ToPosInt(udb.ColorQuota, -1);
            }
            else
            {
                colQuota.current = 0;
                colQuota.dflt = 0;
            }

            Quota blackQuota = user.Quotas.Where(s => s.type == Quota.Type.Black).Select(s => s).SingleOrDefault();
            if (blackQuota == null) blackQuota = new Quota();
            blackQuota.type = Quota.Type.Black;
            blackQuota.quotaSetting = udb.PanelBlackQuotaSetting == "on" ? true :false;
            if (blackQuota.quotaSetting)
            {
                blackQuota.current = BusinessLayerUtilities.ToPosInt(udb.BWCurrent, -1);
                blackQuota.dflt = BusinessLayerUtilities.ToPosInt(udb.BWQuota, -1);
            }
            else
            {
                blackQuota.current = 0;
                blackQuota.dflt = 0;
            }

            Quota jobQuota = user.Quotas.Where(s => s.type == Quota.Type.Job).Select(s => s).SingleOrDefault();
            if (jobQuota == null) jobQuota = new Quota();
            jobQuota.type = Quota.Type.Job;
            jobQuota.quotaSetting = udb.PanelJobQuotaSetting == "on" ? true :false;
            if (jobQuota.quotaSetting)
            {
                jobQuota.current = BusinessLayerUtilities.ToPosDouble(udb.PrintCurrent, 0);
                jobQuota.dflt = BusinessLayerUtilities.ToPosDouble(udb.PrintQuota, 0);
            }
            else
            {
                jobQuota.current = 0;
                jobQuota.dflt = 0;
            }

            Quota pageQuota = user.Quotas.Where(s => s.type == Quota.Type.PrintJob).Select(s => s).SingleOrDefault();
            if (pageQuota == null) pageQuota = new Quota();
            pageQuota.type = Quota.Type.PrintJob;
            // The PrintJob quota takes its switch and both values from the same fields as the Job
            // quota above, so the two end up equal.
            pageQuota.quotaSetting = udb.PanelJobQuotaSetting == "on" ? true : false;
            if (pageQuota.quotaSetting)
            {
                pageQuota.current = BusinessLayerUtilities.ToPosDouble(udb.PrintCurrent, 0);
                pageQuota.dflt = BusinessLayerUtilities.ToPosDouble(udb.PrintQuota, 0);
            }
            else
            {
                pageQuota.current = 0;
                pageQuota.dflt = 0;
            }
            List<Quota> quotas = new List<Quota>();
            quotas.Add(colQuota);
            quotas.Add(blackQuota);
            quotas.Add(jobQuota);
            quotas.Add(pageQuota);
            // The user ends with exactly these four quotas; any quota of another type it held
            // before is not carried over.
            user.Quotas = quotas;

            if (udb.Roles != null && this.Unit != null && this.Unit is IProject)
            {
                List<IRole> roleList = new List<IRole>();
                foreach (String roleName in udb.Roles)
                {
                    // Roles are matched by exact name and unknown names add nothing; Distinct is
                    // applied to the combined list before it is assigned.
                    roleList.AddRange((this.Unit as IProject).Roles.Where(s => s.Name == roleName).Select(s => s));
                }
                user.Roles = roleList.Distinct<IRole>();
            }
                
            if(udb.Department != null && this.Unit != null && this.Unit is IProject)
            {
                List<string> departs = new List<string>();
                // Any existing departments are replaced by a single entry holding the form's
                // value.
                departs.Add(udb.Department);
                user.Departments = departs;
            }
            if (udb.Groups != null && this.Unit != null && this.Unit is IProject)
            {
                List<IGroup> groups = new List<IGroup>();
                // Project groups are kept when their name occurs in the binding's list; names with
                // no group are ignored, and groups missing from the list are dropped from the
                // user.
                groups.AddRange((this.Unit as IProject).Groups.Where(s => udb.Groups.Contains(s.Name)).Select(s => s));
                user.Groups = groups;
            }
        }

        /// <summary>
        /// Undo data for MoveTo: the project to commit and each moved user's group list from before
        /// the move, keyed by Id and IdClass.
        /// </summary>
        private class UndoMoveContext
        {
            public IProject project;
            /// <summary>
            /// Implementing IEquatable lets the dictionary's default comparer use this
            /// field-by-field Equals, so rebuilt keys find the stored entries.
            /// </summary>
            [ Serializable ]
            public struct PrimaryKey : IEquatable< PrimaryKey >
            {
                public Int32 Id;
                public eIdClass IdClass;
                public override int GetHashCode()
                {
                    // Shift binds tighter than XOR, so this is (IdClass << 24) ^ Id; an IdClass of
                    // value 2 with Id 5 gives 0x02000005.
                    return ( int )IdClass << 24 ^ Id;
                }
                public bool Equals( PrimaryKey other )
                {
                    return Id == other.Id && IdClass == other.IdClass;
                }
            }
            public Dictionary< PrimaryKey, List< IGroup > > oldGroups;
        }

        /// <summary>
        /// Undo data for CopyTo: the users that actually received the group, the group itself, and
        /// the project.
        /// </summary>
        private class UndoCopyContext
        {
            public IProject project;
            public IList< IUser > usersCopied;
            public IGroup grpCopiedTo;
        }

        /// <summary>
        /// Each limit is read from an appSettings key through ToInt, with the hard-coded value as
        /// fallback argument: 50 domains, 50 and 64 characters for domain and LDAP names, 64 and 32
        /// for card ID and PIN, and 1 group per user.
        /// </summary>
        public UserBusinessLogic()
        {
            int squotaVal = 50;
            _maxDomainsPerProject = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxDomainsPerProject"), squotaVal);

            squotaVal = 50;
            _maxDomainNameLength = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxDomainNameLength"), squotaVal);

            squotaVal = 64;
            _maxLDAPNameLength = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxLDAPNameLength"), squotaVal);

            squotaVal = 64;
            _maxCardIdLength = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxCardIdLength"), squotaVal);

            squotaVal = 32;
            _maxPinCodeLength = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxPinCodeLength"), squotaVal);

            squotaVal = 1;
            _maxGroupsPerUser = BusinessLayerUtilities.ToInt(System.Configuration.ConfigurationManager.AppSettings.Get("MaxGroupsPerUser"), squotaVal);
        }

        #endregion
    }
}
