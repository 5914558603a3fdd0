/*
 * Turns input from the project settings form into project operations and copies authentication
 * settings between a ProjectDataBinding and an IProject. ProcessCommand takes the password (the
 * one string input) and the binding from its params, builds the project path, runs the requested
 * create, save, open, load or reload step, and returns a ProjectNavCommand telling the caller
 * whether to close, stay, stay with an error or ask for a password. SetProjectData writes binding
 * values into the project, and GetProjectData clears the binding and refills it from the project.
 * Both map the same display strings through GetAuthMethod, GetDomainType and GetLDAPType. Unit
 * holds the current project and is replaced only after a command that returns a different project
 * without ending in StayWithError.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using System.Configuration;
using System.Globalization;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Result of ProcessCommand that tells the caller what to do with the project form next.
    /// </summary>
    public class ProjectNavCommand : NavigationCommand
    {
        public enum ePrjCommand
        {
            Unknown,
            Close,
            Hide,
            Restart,
            Stay,
            StayWithError,
            RequirePassword
        }
        public ePrjCommand NavCommand { get; set; }
        public ProjectNavCommand()
            : base()
        {
            // Stay is the default, so Save, Load and Reload, which never set NavCommand, keep the
            // form open unless an exception changes the result.
            NavCommand = ePrjCommand.Stay;
        }
    }

    public class ProjectUnitCommand : UnitCommand
    {
        /// <summary>
        /// ProcessCommand matches each value exactly, so Load (6) and Reload (7) are commands of
        /// their own, not Save|Open or Create|Save|Open combined as flags.
        /// </summary>
        public enum ePrjUnitCommand
        {
            Unknown = 0,
            Create = 1,
            Save = 2,
            Open = 4,
            Load = 6,
            Reload = 7
        }

        public ePrjUnitCommand UnitCommand { get; set; }
    }

    public class ProjectBusinessLogic : IBusinessLayer
    {
        private int _maxLDAPServerNameLength;
        private int _maxDomainNameLength;
        private string _uiCultureId;

        public IUnitOfWork Unit
        {
            get;
            set;
        }

        /// <summary>
        /// Create and Open set this to the password input, which may be null; Save sets it only
        /// when a password was passed.
        /// </summary>
        public string ProjectPwd
        {
            get;
            set;
        }

        public ProjectBusinessLogic()
        {
            // Read once at construction, with 32, 32 and "en-US" handed as defaults to the
            // conversion helpers; FieldValidate uses the two lengths and Create uses the culture.
            _maxLDAPServerNameLength = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxLDAPNameLength"), 32);
            _maxDomainNameLength = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxDomainNameLength"), 32);
            _uiCultureId = BusinessLayerUtilities.ToString(ConfigurationManager.AppSettings["UICulture"], "en-US");
        }

        /// <summary>
        /// Returns one entry per recognised key, matched case-insensitively through ToUpper but
        /// stored under its original spelling; unknown keys get no entry, and a null or empty input
        /// gives an empty result.
        /// </summary>
        public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
        {
            Dictionary<string, bool> validation = new Dictionary<string, bool>();
            if (fieldValuePair == null || fieldValuePair.Count <= 0)
                return validation;

            foreach (KeyValuePair<string, object> kvp in fieldValuePair)
            {
                bool valid = true;
                switch (kvp.Key.ToUpper())
                {
                    case "PASSWORD":
                        // A null or non-string value is invalid; an empty string is allowed,
                        // otherwise at least 8 characters are needed, so "abc" fails and ""
                        // passes.
                        valid = kvp.Value is string;
                        if (valid)
                            valid = kvp.Value.ToString().Length >= 8 || kvp.Value.ToString().Length == 0;
                        validation.Add(kvp.Key, valid);
                        break;
                    case "DOMAIN":
                        valid = kvp.Value is ProjectDataBinding;
                        if (valid)
                        {
                            ProjectDataBinding pdb = kvp.Value as ProjectDataBinding;
                            // Needs at least one of the three name slots to be non-empty and no
                            // longer than _maxDomainNameLength. With the default 32, slot 1 empty,
                            // slot 2 of 33 characters and slot 3 "corp" is still valid. Any entry
                            // that is not a domain server stays valid.
                            if (pdb.LDAPEntry == "Windows Domain Server") //Windows Domain Server
                            {
                                valid = (pdb.WDDomain1.Length > 0 && pdb.WDDomain1.Length <= _maxDomainNameLength)
                                     || (pdb.WDDomain2.Length > 0 && pdb.WDDomain2.Length <= _maxDomainNameLength)
                                     || (pdb.WDDomain3.Length > 0 && pdb.WDDomain3.Length <= _maxDomainNameLength);

                            }
                            else if (pdb.LDAPEntry == "NT Domain Server") //NT Domain Server
                            {
                                valid = (pdb.NTDomainName1.Length > 0 && pdb.NTDomainName1.Length <= _maxDomainNameLength)
                                     || (pdb.NTDomainName2.Length > 0 && pdb.NTDomainName2.Length <= _maxDomainNameLength)
                                     || (pdb.NTDomainName3.Length > 0 && pdb.NTDomainName3.Length <= _maxDomainNameLength);
                            }
                        }
                        validation.Add(kvp.Key, valid);
                        break;
                    case "LDAP":
                        valid = kvp.Value is ProjectDataBinding;
                        if (valid)
                        {
                            ProjectDataBinding pdb = kvp.Value as ProjectDataBinding;
                            // Only the two LDAP server entries are checked, both against the same
                            // configured length; every other entry stays valid.
                            switch (pdb.LDAPEntry)
                            {
                                case "Other LDAP Server": //Other LDAP Server
                                    int maxLength = _maxLDAPServerNameLength;
                                    valid = BusinessLayerUtilities.IsValidServerName(pdb.LDAPServerName, maxLength);
                                    break;
                                case "Windows LDAP Server": //Windows LDAP
                                    int winMaxLength = _maxLDAPServerNameLength;
                                    valid = BusinessLayerUtilities.IsValidServerName(pdb.LDAPWinServerName, winMaxLength);
                                    break;
                            }
                        }
                        validation.Add(kvp.Key, valid);
                        break;
                    case "LDAPUSERATTRIBUTE":
                        valid = kvp.Value is ProjectDataBinding;
                        if (valid)
                        {
                            ProjectDataBinding pdb = kvp.Value as ProjectDataBinding;
                            if (pdb.LDAPEntry == "Other LDAP Server")
                                valid = Regex.IsMatch(pdb.LDAPAttribute, @"^[a-zA-Z][a-zA-Z0-9\-]{0,63}$") && pdb.LDAPAttribute.Length > 0;
                        }
                        validation.Add(kvp.Key, valid);
                        break;
                }
            }

            return validation;
        }

        /// <summary>
        /// Throws for a null command or one that is not a ProjectUnitCommand. prj starts as the
        /// current Unit, so Save, Load and Reload work on the project already held.
        /// </summary>
        public NavigationCommand ProcessCommand(out IUnitOfWork prj, UnitCommand command, params object[] inputs)
        {
            if (command == null || !(command is ProjectUnitCommand))
                throw new System.ArgumentException("Command is Invalid");

            ProjectNavCommand projectNavCommand = new ProjectNavCommand();
            prj = Unit;
            string password = null;
            //the only string should be the password; Name and Password are Data Bindings
            var stringInput = from s in inputs where s is string select s;
            // SingleOrDefault throws InvalidOperationException when more than one string is
            // passed, and this line is outside the try block, so that exception reaches the
            // caller. With no string input, password stays null.
            object passwordInput = stringInput.Select(s => s).SingleOrDefault();
            if (passwordInput != null)
                password = passwordInput.ToString();

            ProjectDataBinding pdb = null;
            // If several bindings are passed, the last one is used.
            foreach (object o in inputs)
            {
                if (o is ProjectDataBinding)
                    pdb = o as ProjectDataBinding;   
            }         

            try 
            { 
                // A bare file name is placed in the binding's folder, so "site.prj" with folder
                // "C:\Projects" becomes "C:\Projects\site.prj", while a name that already has a
                // directory is kept as given.
                string name = pdb.PrjName;

                //append path, if not included
                if (Path.GetDirectoryName(name).Length == 0)
                    name = pdb.PrjFolder + Path.DirectorySeparatorChar + name;

                switch ((command as ProjectUnitCommand).UnitCommand)
                {
                    // Create builds the project, applies the form settings, gives every user the
                    // configured panel language, stores the name, commits, records the password
                    // and asks the caller to close the form.
                    case ProjectUnitCommand.ePrjUnitCommand.Create:
                        prj = Factory.CreateProject(name, true, password);
                        SetProjectData(pdb, prj as IProject);
                        if (_uiCultureId != null)
                        {
                            foreach (IUser u in (prj as IProject).Users)
                            {
                                u.PanelLanguage = new CultureInfo(_uiCultureId);
                            }
                        }
    
                        (prj as IProject)["ProjectName"] = name;
                        if (prj != null)
                            (prj as IProject).Commit();
                        ProjectPwd = password;
                        projectNavCommand.NavCommand = ProjectNavCommand.ePrjCommand.Close;
                        break;
                    // Save applies the form to the current project and re-encrypts only when a
                    // password was passed; NavCommand stays Stay.
                    case ProjectUnitCommand.ePrjUnitCommand.Save:
                        SetProjectData(pdb, prj as IProject);
                        if (password != null)
                            (prj as IProject).SetEncryptionPassword(password);
                        if (prj != null)
                            (prj as IProject).Commit();
                        if (password != null)
                            ProjectPwd = password;
                        break;
                    // Open replaces prj with the opened project but leaves the binding untouched.
                    // If the open fails with an ArgumentException mentioning "password", the catch
                    // below turns it into RequirePassword.
                    case ProjectUnitCommand.ePrjUnitCommand.Open:
                        prj = Factory.OpenProject(name, password);
                        projectNavCommand.NavCommand = ProjectNavCommand.ePrjCommand.Close;
                        (prj as IProject)["ProjectName"] = name;
                        ProjectPwd = password;
                        break;
                    case ProjectUnitCommand.ePrjUnitCommand.Load:
                        // Load fills the binding from the current project, then renumbers users
                        // and commits.
                        GetProjectData(pdb, prj as IProject);
                        (prj as IProject).AddMissingColumns = true; //to make sure old projects are compatible
                        List<IUser> users = (prj as IProject).Users.Select(s => s).OrderBy(s => s.Id).ToList(); //Joint Permissions depends on the order
                        (prj as IProject).AddMissingColumns = false;

                        //IDmap for User Id unplace values
                        List<int> usrIdMap = new List<int>() { 0 };
                        // The map starts with 0, so Id 0 always counts as taken and new Ids start
                        // at 1, followed by every existing user Id in ascending order.
                        usrIdMap.AddRange(users.Select(s => s.Id).ToList());


                        foreach (IUser u in (prj as IProject).Users)
                        {
                            // Only added users whose Id is at or above the first built-in id get
                            // a new number. Built-in users and users already below that bound keep
                            // their Id. Each new Id is added to usrIdMap and the list is
                            // re-sorted, so the next pick skips it and no two users end up with
                            // the same Id.
                            if (!u.IsBuiltIn && u.Id >= Convert.ToInt32(eBuiltInUser.Undefined))
                            {
                                //make id's '1' based
                                u.Id = Utilities.SmallestUnusedNo(usrIdMap, 0, usrIdMap.Count);
                                usrIdMap.Add(u.Id);
                                usrIdMap.Sort();
                            }
                        }

                        (prj as IProject)["ProjectName"] = name;
                        if (prj != null)
                            (prj as IProject).Commit();
                        break;
                    case ProjectUnitCommand.ePrjUnitCommand.Reload:
                        // Reload only refreshes the binding from the current project; nothing is
                        // written or committed.
                        GetProjectData(pdb, prj as IProject);
                        break;
                }
            }
            catch (ArgumentException ex)
            {
                // The match is case-sensitive, so only a message containing lowercase "password"
                // gives RequirePassword. Either way the message is stored on the binding's
                // FormLevelError.
                if (ex.Message.Contains("password"))
                    projectNavCommand.NavCommand = ProjectNavCommand.ePrjCommand.RequirePassword;
                else
                    projectNavCommand.NavCommand = ProjectNavCommand.ePrjCommand.StayWithError;

                pdb.FormLevelError = ex.Message;
            }
            catch (Exception ex)
            {
                projectNavCommand.NavCommand = ProjectNavCommand.ePrjCommand.StayWithError;
                pdb.FormLevelError = ex.Message;
            }

            // The current Unit is swapped only when a different project object came back and the
            // command did not end in StayWithError; the old Unit is disposed first. A failed Open
            // leaves prj equal to Unit, so nothing changes.
            if (prj != null && Unit != prj && projectNavCommand.NavCommand != ProjectNavCommand.ePrjCommand.StayWithError)
            {
                if(Unit != null) Unit.Dispose();
                Unit = prj as IProject;
            }

            return projectNavCommand;
        }

        /////////
        // UTILITIES
        ///////

        //set Project as per the user selections
        protected void SetProjectData(ProjectDataBinding pdb, IProject prj)
        {
            // Throws when either argument is null. The entry string picks the authentication
            // method, and only the settings of that method are written; Local and None leave
            // domains and LDAP values as they were.
            if (prj == null || pdb == null)
                throw new ArgumentException("Neither Binding Object nor Project Object can be Null.");

            prj.AuthenticationMethod = GetAuthMethod(pdb.LDAPEntry);
            prj.CardIdAsUser = pdb.ChkCardId;
            // GetDomainType and GetLDAPType are called only inside their own method's case, so
            // each receives one of its two recognised strings.
            switch (prj.AuthenticationMethod)
            {
                case eAuthenticationMethod.Domain:
                    prj.DomainType = GetDomainType(pdb.LDAPEntry);

                    List<DomainInfo> dList = new List<DomainInfo>();
                    switch (prj.DomainType)
                    {
                        case eDomainType.NT:
                            // Every non-empty name slot becomes a DomainInfo with its PDC and BDC,
                            // and empty slots are skipped. Names in slots 1 and 3 give a two-entry
                            // list, which GetProjectData later reads back into slots 1 and 2.
                            if (pdb.NTDomainName1.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.NTDomainName1, pdc = pdb.NTDomainPDC1, bdc = pdb.NTDomainBDC1, type = eDomainType.NT });
                            if (pdb.NTDomainName2.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.NTDomainName2, pdc = pdb.NTDomainPDC2, bdc = pdb.NTDomainBDC2, type = eDomainType.NT }); ;
                            if (pdb.NTDomainName3.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.NTDomainName3, pdc = pdb.NTDomainPDC3, bdc = pdb.NTDomainBDC3, type = eDomainType.NT });
                            break;
                        case eDomainType.TwoKPlus:
                            if (pdb.WDDomain1.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.WDDomain1, type = eDomainType.TwoKPlus });
                            if (pdb.WDDomain2.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.WDDomain2, type = eDomainType.TwoKPlus });
                            if (pdb.WDDomain3.Length > 0)
                                dList.Add(new DomainInfo() { name = pdb.WDDomain3, type = eDomainType.TwoKPlus });
                            break;
        	    }
                    // The whole domain list is replaced, so domains dropped on the form are
                    // removed from the project.
                    prj.Domains = dList;
                    break;
                case eAuthenticationMethod.LDAP:
                    prj.LDAPServerType = GetLDAPType(pdb.LDAPEntry);
                    int? port = null;
                    // If GetPort returns no port, or one outside 1 to 65535, LDAPServerPort keeps
                    // its earlier value. The server name is still set to the TrimPort result.
                    if (prj.LDAPServerType == eLDAPServerType.ActiveDirectory)
                    {
                        port = BusinessLayerUtilities.GetPort(pdb.LDAPWinServerName);
                        if (port.HasValue && port > 0 && port < 65536)
                            prj.LDAPServerPort = (int)port;                        
                        prj.LDAPServer = BusinessLayerUtilities.TrimPort(pdb.LDAPWinServerName);
                    }
                    else
                    {
                        port = BusinessLayerUtilities.GetPort(pdb.LDAPServerName);
                        if (port.HasValue && port > 0 && port < 65536)
                            prj.LDAPServerPort = (int)port;                        
                        prj.LDAPServer = BusinessLayerUtilities.TrimPort(pdb.LDAPServerName);
                        // The user name attribute is stored only for the other-LDAP type; Active
                        // Directory keeps whatever attribute the project already has.
                        prj.UserNameAttribute = pdb.LDAPAttribute;
                    }
                    break;
            }

        }

        //from Project, update data binding
        protected void GetProjectData(ProjectDataBinding pdb, IProject prj = null)
        {
            // Called without a project, this reads from the current Unit; it throws if there is
            // none or the binding is null.
            if (prj == null)
                prj = Unit as IProject;

            if (prj == null || pdb == null)
                throw new ArgumentException("Neither Binding Object nor Project Object can be Null.");

            // Clearing first keeps values of a previously shown method from lingering in fields
            // the current method does not fill.
            ResetDataBinding(pdb);
            pdb.ChkCardId = prj.CardIdAsUser;

            switch (prj.AuthenticationMethod)
            {
                case eAuthenticationMethod.Local:
                    pdb.LDAPEntry = "Local (MFP)";
                    break;
                case eAuthenticationMethod.LDAP:
                    switch (prj.LDAPServerType)
                    {
                        case eLDAPServerType.ActiveDirectory:
                            pdb.LDAPEntry = "Windows LDAP Server";
                            // Server and port are joined with a colon; on Save this string goes
                            // back through GetPort and TrimPort.
                            pdb.LDAPWinServerName = prj.LDAPServer + ":" + prj.LDAPServerPort.ToString();
                            break;
                        case eLDAPServerType.Other:
                            pdb.LDAPEntry = "Other LDAP Server";
                            pdb.LDAPServerName = prj.LDAPServer + ":" + prj.LDAPServerPort.ToString();
                            pdb.LDAPAttribute = prj.UserNameAttribute;
                            break;
                    }
                    break;
                case eAuthenticationMethod.Domain:
                    List<DomainInfo> domains = new List<DomainInfo>();
                    // Only the first three domains fit the form's slots; further entries are not
                    // shown. NT fills name, PDC and BDC, and TwoKPlus fills only names.
                    domains.AddRange(prj.Domains);
                    
                    switch (prj.DomainType)
                    {
                        case eDomainType.NT:
                            pdb.LDAPEntry = "NT Domain Server";
                            if (domains.Count > 0)
                            {
                                pdb.NTDomainName1 = domains[0].name;
                                pdb.NTDomainPDC1 = domains[0].pdc;
                                pdb.NTDomainBDC1 = domains[0].bdc;
                            }
                            if (domains.Count > 1)
                            {
                                pdb.NTDomainName2 = domains[1].name;
                                pdb.NTDomainPDC2 = domains[1].pdc;
                                pdb.NTDomainBDC2 = domains[1].bdc;
                            }
                            if (domains.Count > 2)
                            {
                                pdb.NTDomainName3 = domains[2].name;
                                pdb.NTDomainPDC3 = domains[2].pdc;
                                pdb.NTDomainBDC3 = domains[2].bdc;
                            }
                            break;
                        case eDomainType.TwoKPlus:
                            pdb.LDAPEntry = "Windows Domain Server";
                            if (domains.Count > 0)
                            {
                                pdb.WDDomain1 = domains[0].name;
                            }
                            if (domains.Count > 1)
                            {
                                pdb.WDDomain2 = domains[1].name;
                            }
                            if (domains.Count > 2)
                            {
                                pdb.WDDomain3 = domains[2].name;
                            }
                            break;
                    }
                    break;
            }

        }

        /// <summary>
        /// Resets the authentication fields to empty strings, ChkCardId to false and ChangeCount to
        /// 0. It does not touch the project name, folder or FormLevelError.
        /// </summary>
        protected void ResetDataBinding(ProjectDataBinding pdb)
        {
            pdb.ChangeCount = 0;
            pdb.ChkCardId = false;
            pdb.LDAPAttribute = "";
            pdb.LDAPEntry = "";
            pdb.LDAPServerName = "";
            pdb.LDAPWinServerName = "";
            pdb.NTDomainBDC1 = "";
            pdb.NTDomainBDC2 = "";
            pdb.NTDomainBDC3 = "";
            pdb.NTDomainName1 = "";
            pdb.NTDomainName2 = "";
            pdb.NTDomainName3 = "";
            pdb.NTDomainPDC1 = "";
            pdb.NTDomainPDC2 = "";
            pdb.NTDomainPDC3 = "";
            pdb.WDDomain1 = "";
            pdb.WDDomain2 = "";
            pdb.WDDomain3 = "";
        }

        /// <summary>
        /// Matches the form's display strings exactly and case-sensitively; null, empty or unknown
        /// text gives None.
        /// </summary>
        protected eAuthenticationMethod GetAuthMethod(string method)
        {
            eAuthenticationMethod auth = eAuthenticationMethod.None;

            if (method == null || method.Length <= 0)
                return auth;

            switch (method)
            {                
                case "Local (MFP)":
                    auth = eAuthenticationMethod.Local;
                    break;
                case "Windows LDAP Server":
                case "Other LDAP Server":
                    auth = eAuthenticationMethod.LDAP;
                    break;
                case "Windows Domain Server":
                case "NT Domain Server":
                    auth = eAuthenticationMethod.Domain;
                    break;
                default:
                    break;

            }

            return auth;
        }

        protected eDomainType GetDomainType(string method)
        {
            // Null, empty or unrecognised text gives the enum's zero value.
            eDomainType type = default(eDomainType);
            if (method == null || method.Length <= 0)
                return type;

            switch (method)
            {
                case "Windows Domain Server":
                    type = eDomainType.TwoKPlus;
                    break;
                case "NT Domain Server":
                    type = eDomainType.NT;
                    break;
            }

            return type;
        }

        protected eLDAPServerType GetLDAPType(string method)
        {
            // Null, empty or unrecognised text gives the enum's zero value.
            eLDAPServerType type = default(eLDAPServerType);
            if (method == null || method.Length <= 0)
                return type;

            switch (method)
            {
                case "Windows LDAP Server":
                    type = eLDAPServerType.ActiveDirectory;
                    break;
                case "Other LDAP Server":
                    type = eLDAPServerType.Other;
                    break;
            }

            return type;
        }
    }
}
