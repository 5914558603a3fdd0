using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.Data.Implementation;
using MidaTra.RoleManagerTool.Data.Utils;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Business logic of the main window: opening, creating and saving projects, the recent
    /// projects list, the imports and the device lists kept in the project.
    /// </summary>
    public class MainWindowBusinessLogic : IBusinessLayer
    {
        private const int _maxMru = 10;
        private const string _deviceKey = "JWDeviceStatus-";
        private const string _discoveredKey = "DiscoveredDate";
        private const string _deployedKey = "DeployedDate";
        private static readonly MainUnitCommand.eMainUnitCommand[] _imports = { MainUnitCommand.eMainUnitCommand.ImportUser,
            MainUnitCommand.eMainUnitCommand.ImportRBAC, MainUnitCommand.eMainUnitCommand.ImportLdapRoleMap, MainUnitCommand.eMainUnitCommand.ImportFromNetwork };

        private int _maxRoles;
        private int _maxGroups;
        private int _maxDomainsPerProject;
        /// <summary>
        /// Recent projects, one path a line, newest first.
        /// </summary>
        private string _mruFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RoleManagerTool", "RecentProjects.txt");

        public MainWindowBusinessLogic()
        {
            ProjectBusines = new ProjectBusinessLogic();
            _maxRoles = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxRoles"), 30);
            _maxGroups = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxGroups"), 30);
            _maxDomainsPerProject = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("MaxDomainsPerProject"), 50);
        }

        /// <summary>
        /// Holds the open project in its Unit.
        /// </summary>
        public ProjectBusinessLogic ProjectBusines { get; private set; }

        public IUnitOfWork Unit
        {
            get { return ProjectBusines.Unit; }
            set { ProjectBusines.Unit = value; }
        }

        #region Recent projects
        public IEnumerable<string> MruPaths
        {
            get { return File.Exists(_mruFile) ? File.ReadAllLines(_mruFile).Where(s => s.Length > 0).ToList() : new List<string>(); }
        }

        public void AddToMru(string path)
        {
            List<string> paths = MruPaths.Where(s => !s.Equals(path, StringComparison.OrdinalIgnoreCase)).ToList();
            paths.Insert(0, path);
            SaveMru(paths.Take(_maxMru));
        }

        public void RemoveMru(string path)
        {
            SaveMru(MruPaths.Where(s => !s.Equals(path, StringComparison.OrdinalIgnoreCase)).ToList());
        }

        private void SaveMru(IEnumerable<string> paths)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_mruFile));
            File.WriteAllLines(_mruFile, paths);
        }
        #endregion

        /// <summary>
        /// The role map that belongs to an RBAC file sits beside it as "name.rolemap.xml", where
        /// name is the RBAC file's name without ".xml" and without a ".rbac" ending (the names
        /// Deployment writes). Returns its full path, or "" if there is none.
        /// </summary>
        public string CheckRoleMapFile(string importFile)
        {
            string name = Path.GetFileNameWithoutExtension(importFile);
            if (name.EndsWith(".rbac", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - ".rbac".Length);
            FileInfo roleMap = new FileInfo(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(importFile)), name + ".rolemap.xml"));
            return roleMap.Exists ? roleMap.FullName : "";
        }

        /// <summary>
        /// Checks the firmware id against SupportVersions.config; throws if that file is missing.
        /// </summary>
        public bool IsSupportingVersion(string applicationSoftwareId)
        {
            return new SupportMFP().IsSupportversion(applicationSoftwareId);
        }

        /// <summary>
        /// Keys UserFile and RBACFile carry the import file's extension: .csv for users, .xml for
        /// RBAC data and role maps.
        /// </summary>
        public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
        {
            Dictionary<string, bool> validation = new Dictionary<string, bool>();
            if (fieldValuePair == null)
                return validation;

            foreach (KeyValuePair<string, object> kvp in fieldValuePair)
            {
                string ext = kvp.Value as string ?? "";
                switch (kvp.Key.ToUpper())
                {
                    case "USERFILE":
                        validation.Add(kvp.Key, ext.Equals(".csv", StringComparison.OrdinalIgnoreCase));
                        break;
                    case "RBACFILE":
                        validation.Add(kvp.Key, ext.Equals(".xml", StringComparison.OrdinalIgnoreCase));
                        break;
                }
            }
            return validation;
        }

        /// <summary>
        /// Inputs: the MainWindowDataBinding, then per command a file name (string), the
        /// FileName/Password map, the dialog result (bool), or the device list and its two dates.
        /// Failures answer Error with the cause in FormLevelError.
        /// </summary>
        public NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs)
        {
            if (command == null || !(command is MainUnitCommand))
                throw new ArgumentException("Command is Invalid");

            MainNavCommand nav = new MainNavCommand();
            MainWindowDataBinding mwb = inputs.OfType<MainWindowDataBinding>().SingleOrDefault();
            string file = inputs.OfType<string>().FirstOrDefault();
            Dictionary<string, string> prm = inputs.OfType<Dictionary<string, string>>().FirstOrDefault();
            List<DeviceInfo> devices = inputs.OfType<List<DeviceInfo>>().FirstOrDefault();
            List<string> dates = inputs.OfType<List<string>>().FirstOrDefault();
            IProject prj = ProjectBusines.Unit as IProject;
            ProgressReport progress = p => { if (mwb != null) mwb.ProgressCount = p; };

            try
            {
                switch ((command as MainUnitCommand).UnitCommand)
                {
                    case MainUnitCommand.eMainUnitCommand.StartUp:
                        nav.NavCommand = MainNavCommand.eMainCommand.StartPage;
                        break;
                    case MainUnitCommand.eMainUnitCommand.NewProject:
                        nav.NavCommand = MainNavCommand.eMainCommand.NewOpenProject;
                        break;
                    case MainUnitCommand.eMainUnitCommand.Creat:
                        // The new-project dialog has created the project through ProjectBusines.
                        if (inputs.OfType<bool>().FirstOrDefault() && prj != null)
                        {
                            AddToMru(prj.FilePath);
                            nav.NavCommand = MainNavCommand.eMainCommand.Settings;
                        }
                        break;
                    case MainUnitCommand.eMainUnitCommand.Open:
                    case MainUnitCommand.eMainUnitCommand.ValidatePassword:
                        bool validating = (command as MainUnitCommand).UnitCommand == MainUnitCommand.eMainUnitCommand.ValidatePassword;
                        string password = prm.ContainsKey("Password") ? prm["Password"] : "";
                        try
                        {
                            OpenProject(prm["FileName"], password);
                            nav.NavCommand = validating ? MainNavCommand.eMainCommand.Update_MainWindow_Values : MainNavCommand.eMainCommand.Settings;
                        }
                        catch (Exception ex) when (!validating && string.IsNullOrEmpty(password) && ex.Message.Contains("password"))
                        {
                            nav.NavCommand = MainNavCommand.eMainCommand.RequirePassword;
                        }
                        break;
                    case MainUnitCommand.eMainUnitCommand.SaveAs:
                        SaveProjectAs(prj, file);
                        nav.NavCommand = MainNavCommand.eMainCommand.Settings;
                        break;
                    case MainUnitCommand.eMainUnitCommand.ImportUser:
                        mwb.ImportUserErrorFlag = false;
                        nav.NavCommand = ImportUserFile(mwb, prj, file, progress);
                        break;
                    case MainUnitCommand.eMainUnitCommand.ImportRBAC:
                        nav.NavCommand = ImportRbac(mwb, prj, file, progress) ? MainNavCommand.eMainCommand.EbxRoleMap : MainNavCommand.eMainCommand.ImportCancelled;
                        break;
                    case MainUnitCommand.eMainUnitCommand.ImportLdapRoleMap:
                        IImporter importer = BusinessLogicFactory.GetImporter();
                        XDocument doc = XDocument.Load(file);
                        importer.RoleMapNameSpace = doc.Root.Name.NamespaceName;
                        prj.roleOverwrite = mwb.roleOverwrite;
                        importer.ImportRoleMaps(doc, prj, progress);
                        prj.Commit();
                        mwb.ImportRBACErrorFlag = false;
                        mwb.IsEBX = false;
                        nav.NavCommand = MainNavCommand.eMainCommand.RoleManagement;
                        break;
                    case MainUnitCommand.eMainUnitCommand.ImportFromNetwork:
                        if (mwb.ImportSelectedDevice == null)
                            throw new ArgumentException("Invalid Name: no device selected");
                        INetworkImport networkImport = BusinessLogicFactory.GetNetworkImporter();
                        networkImport.UserName = mwb.ImportUserName;
                        networkImport.Password = mwb.ImportPwd;
                        FileInfo export = networkImport.GetEbxCombinedExportWithCountersToFile(mwb.ImportSelectedDevice.IP, mwb.ImportSelectedDevice.Name, progress.AportionRange(0, 50));
                        try
                        {
                            nav.NavCommand = ImportRbac(mwb, prj, export.FullName, progress.AportionRange(50, 100)) ? MainNavCommand.eMainCommand.RoleManagement : MainNavCommand.eMainCommand.ImportCancelled;
                        }
                        finally
                        {
                            export.Delete();
                        }
                        break;
                    case MainUnitCommand.eMainUnitCommand.SaveDevices:
                        SaveDevices(prj, devices, dates);
                        break;
                    case MainUnitCommand.eMainUnitCommand.LoadDevices:
                        LoadDevices(prj, devices, dates);
                        break;
                }
            }
            catch (Exception ex)
            {
                nav.NavCommand = MainNavCommand.eMainCommand.Error;
                if (mwb != null)
                    mwb.FormLevelError = _imports.Contains((command as MainUnitCommand).UnitCommand) ? ErrorText(ex) : ex.Message;
            }

            unit = ProjectBusines.Unit;
            return nav;
        }

        #region Projects
        /// <summary>
        /// Opens the file and makes it the current project. A wrong or missing password throws an
        /// exception whose text contains "password"; the current project then stays open.
        /// </summary>
        private void OpenProject(string fileName, string password)
        {
            IProject prj = Factory.OpenProject(fileName, password);
            prj["ProjectName"] = fileName;
            IUnitOfWork old = ProjectBusines.Unit;
            ProjectBusines.Unit = prj;
            ProjectBusines.ProjectPwd = password;
            // Factory.OpenProject has closed the connection of every other project, so the old
            // project's final commit fails; the old project is released all the same.
            if (old != null && old != prj)
                try { (old as IProject).ForceDispose(); } catch (Exception) { }
        }

        /// <summary>
        /// Commits the project, copies its file to the new name and opens the copy with the same
        /// password. If the copy fails the old file is opened again.
        /// </summary>
        private void SaveProjectAs(IProject prj, string fileName)
        {
            string source = prj.FilePath;
            string target = Factory.CanonicalizeFileName(fileName).FullName;
            prj.Commit();
            if (target == source)
                return;

            prj.ForceDispose();
            try
            {
                File.Copy(source, target, true);
                source = target;
            }
            finally
            {
                OpenProject(source, ProjectBusines.ProjectPwd);
            }
        }
        #endregion

        #region Imports
        /// <summary>
        /// The first line names the UserData fields; each further line is one user. Asks for the
        /// encoding first (RequireEncoding) when none is chosen. Rejected lines set
        /// ImportUserErrorFlag and are listed by number in FormLevelError. Cancelling rolls the
        /// import back.
        /// </summary>
        private MainNavCommand.eMainCommand ImportUserFile(MainWindowDataBinding mwb, IProject prj, string file, ProgressReport progress)
        {
            if (string.IsNullOrEmpty(mwb.Encoding))
                return MainNavCommand.eMainCommand.RequireEncoding;

            mwb.Cancelling = false;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(file, BusinessLayerUtilities.GetEncoding(mwb.Encoding));
            }
            finally
            {
                mwb.Encoding = null;
            }
            if (lines.Length == 0)
                throw new InvalidDataException("Invalid Format: the file is empty");

            string[] header = lines[0].Split(',').Select(s => s.Trim().Trim('"')).ToArray();
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            List<int> lineNos = new List<int>();
            List<int> rejected = new List<int>();
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] values = BusinessLayerUtilities.FormatUserData(lines[i]).Split(',');
                if (values.Length != header.Length)
                {
                    rejected.Add(i + 1);
                    continue;
                }
                Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int j = 0; j < header.Length; j++)
                    row[header[j]] = values[j].Trim().Trim('"');
                rows.Add(row);
                lineNos.Add(i + 1);
            }

            rejected.AddRange(ImportUsers(mwb, prj, rows, progress).Select(idx => lineNos[idx]));
            if (Cancelled(mwb, prj))
                return MainNavCommand.eMainCommand.ImportCancelled;

            prj.Commit();
            rejected.Sort();
            mwb.ImportUserErrorFlag = rejected.Count > 0;
            mwb.FormLevelError = rejected.Count > 0 ? "Rejected lines: " + string.Join(", ", rejected) : "";
            return MainNavCommand.eMainCommand.UserManagement;
        }

        /// <summary>
        /// After Cancel was pressed, rolls the import back and clears Cancelling.
        /// </summary>
        private static bool Cancelled(MainWindowDataBinding mwb, IProject prj)
        {
            if (!mwb.Cancelling)
                return false;
            mwb.Cancelling = false;
            prj.Reset();
            return true;
        }

        /// <summary>
        /// Creates or updates one user per row and returns the indexes of
        /// the rows that could not be imported. Stops when Cancelling is set.
        /// </summary>
        private List<int> ImportUsers(MainWindowDataBinding mwb, IProject prj, List<Dictionary<string, string>> rows, ProgressReport progress)
        {
            List<int> failed = new List<int>();
            List<int> ids = new List<int>() { 0 };
            ids.AddRange(prj.Users.Select(s => s.Id));
            ids.Sort();
            for (int i = 0; i < rows.Count && !mwb.Cancelling; i++)
            {
                try
                {
                    ImportUser(prj, rows[i], ids);
                }
                catch (Exception)
                {
                    failed.Add(i);
                }
                progress((i + 1) * 100 / rows.Count);
            }
            return failed;
        }

        /// <summary>
        /// Applies one row of UserData fields (any case) to the user of that name, created if
        /// needed. Only the fields present and not empty change the user; roles, groups and
        /// departments given replace the user's, quotas given replace those of the same type.
        /// </summary>
        private void ImportUser(IProject prj, Dictionary<string, string> row, List<int> ids)
        {
            string name = Field(row, UserData.UserName);
            string domain = Field(row, UserData.DomainName);
            if (domain.Length == 0)
            {
                Tuple<string, string> dn = BusinessLayerUtilities.GetDomainFromUserName(name);
                domain = dn.Item1;
                name = dn.Item2;
            }
            if (name.Length == 0)
                throw new InvalidDataException("Invalid Name");

            // Parsed before the user is touched, so a bad value leaves no half-made user.
            string value = Field(row, UserData.PanelLanguage);
            CultureInfo language = value.Length > 0 ? new CultureInfo(value.Replace('_', '-')) : null;
            value = Field(row, UserData.CsvUserKeyboard, UserData.Userkeyboard);
            eKeyboardType? keyboard = value.Length > 0 ? (eKeyboardType?)Enum.Parse(typeof(eKeyboardType), value, true) : null;

            IUser user = prj.ResolveAll<IUser>(new string[] { name }).Select(s => s.Value).FirstOrDefault();
            if (user == null)
            {
                int id = BusinessLayerUtilities.ToInt(Field(row, UserData.UserId), 0);
                if (id <= 0 || ids.BinarySearch(id) >= 0)
                    id = Utilities.SmallestUnusedNo(ids, 0, ids.Count);
                user = prj.AddUser(id);
                ids.Insert(~ids.BinarySearch(id), id);
                user.Name = name;
            }

            if (domain.Length > 0)
            {
                // The user's domain must be one of the project's domains; it is added if missing.
                DomainInfo known = prj.Domains.FirstOrDefault(s => s.name.Equals(domain, StringComparison.OrdinalIgnoreCase));
                if (known != null)
                    domain = known.name;
                else if (prj.Domains.Count() < _maxDomainsPerProject)
                    prj.Domains = prj.Domains.Concat(new DomainInfo[] { new DomainInfo { name = domain, type = eDomainType.None } }).ToList();
                user.Domain = domain;
            }
            if (language != null)
                user.PanelLanguage = language;
            if (keyboard.HasValue)
                user.PanelKeyboard = keyboard.Value;

            value = Field(row, UserData.CsvAuthenticationMethod, UserData.XmlAuthenticationMethod);
            if (value.Length > 0)
                user.AuthenticaionType = value.ToUpper() == "EXTERNAL" ? eUserAuthType.External : BusinessLayerUtilities.SetAuthenticationType(value, domain);
            if ((value = Field(row, UserData.Password)).Length > 0)
                user.Password = value;
            if ((value = Field(row, UserData.CardId)).Length > 0)
                user.CardId = value;
            if ((value = Field(row, UserData.CsvPincode, UserData.XmlPincode)).Length > 0)
                user.PinCode = value;
            if ((value = Field(row, UserData.CsvLdapServerName, UserData.XmlLdapServerName)).Length > 0)
                user.LdapServerName = value;
            if ((value = Field(row, UserData.EmailAddress)).Length > 0)
                user.EmailAddress = value;
            if ((value = Field(row, UserData.HomeDirectory)).Length > 0)
                user.HomeDirectory = value;
            if ((value = Field(row, UserData.CsvOneTimeUser, UserData.XmlOneTimeUser)).Length > 0)
                user.OneTimeUser = IsOn(value);
            if ((value = Field(row, UserData.CsvSoftKeyboardDisplay, UserData.XmlSoftKeyboardDisplay)).Length > 0)
                user.SoftDisplayKeyboard = IsOn(value);

            List<string> names = Fields(row, UserData.Role, UserData.Role1, UserData.Role2, UserData.Role3, UserData.Role4, UserData.Role5);
            if (names.Count > 0)
                user.Roles = prj.Roles.Where(s => names.Contains(s.Name)).ToList();
            names = Fields(row, UserData.Group, UserData.Group1, UserData.Group2, UserData.Group3);
            if (names.Count > 0)
                user.Groups = prj.Groups.Where(s => names.Contains(s.Name)).ToList();
            names = Fields(row, UserData.Number, UserData.DepartmentNo1, UserData.DepartmentNo2, UserData.DepartmentNo3);
            if (names.Count > 0)
                user.Departments = names;

            List<Quota> quotas = new List<Quota>();
            AddQuota(quotas, row, Quota.Type.Color, UserData.DefaultColorQuota, UserData.ColorQuota, UserData.ColorQuotaSetting, UserData.SetLimitationOfFullColor);
            AddQuota(quotas, row, Quota.Type.Black, UserData.DefaultBlackQuota, UserData.BlackQuota, UserData.BlackQuotaSetting, UserData.SetLimitationOfBlack);
            AddQuota(quotas, row, Quota.Type.PrintJob, UserData.DefaultPrintJobQuota, UserData.PrintJobQuota, UserData.PrintJobQuotaSsetting);
            AddQuota(quotas, row, Quota.Type.Job, UserData.DefaultJobQuota, UserData.JobQuota, UserData.JobQuotaSetting);
            if (quotas.Count > 0)
                user.Quotas = quotas.Concat(user.Quotas).Distinct().ToList();
        }

        private static void AddQuota(List<Quota> quotas, Dictionary<string, string> row, Quota.Type type, string dflt, string current, params string[] setting)
        {
            if (Field(row, dflt).Length == 0 && Field(row, current).Length == 0 && Field(row, setting).Length == 0)
                return;
            quotas.Add(new Quota
            {
                type = type,
                dflt = BusinessLayerUtilities.ToDouble(Field(row, dflt)),
                current = BusinessLayerUtilities.ToDouble(Field(row, current)),
                quotaSetting = IsOn(Field(row, setting)),
            });
        }

        private static bool IsOn(string value)
        {
            return value.Equals("on", StringComparison.OrdinalIgnoreCase) || value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The first non-empty value among the keys, or "".
        /// </summary>
        private static string Field(Dictionary<string, string> row, params string[] keys)
        {
            string value;
            foreach (string key in keys)
                if (row.TryGetValue(key, out value) && !string.IsNullOrWhiteSpace(value))
                    return value.Trim();
            return "";
        }

        /// <summary>
        /// All values of the keys, each split at ';' (FormatUserData turns the commas of a quoted
        /// list into ';').
        /// </summary>
        private static List<string> Fields(Dictionary<string, string> row, params string[] keys)
        {
            return keys.SelectMany(k => Field(row, k).Split(';')).Select(s => s.Trim()).Where(s => s.Length > 0).Distinct().ToList();
        }

        /// <summary>
        /// Imports roles, groups and users of an RBAC (EBX combined) XML file through the
        /// configured importer. ImportRBACErrorFlag is set when roles, groups or users of the
        /// file were left out; IsEBX when it carried users. Returns false if it was cancelled.
        /// </summary>
        private bool ImportRbac(MainWindowDataBinding mwb, IProject prj, string file, ProgressReport progress)
        {
            mwb.Cancelling = false;
            XDocument doc = XDocument.Load(file);
            IImporter importer = BusinessLogicFactory.GetImporter();
            // ImporterEBXV0 looks every path step up in RoleMapNameSpace and the children in
            // RBACNameSpace; the other importers have their own namespaces.
            importer.RBACNameSpace = importer.RoleMapNameSpace = doc.Root.Name.NamespaceName;
            prj.roleOverwrite = mwb.roleOverwrite;
            prj.groupOverwrite = mwb.groupOverwrite;

            int roles = importer.ImportRoles(doc, prj, _maxRoles, progress.AportionRange(0, 30)).Count;
            int groups = importer.ImportGroups(doc, prj, _maxGroups, progress.AportionRange(30, 60)).Count;
            List<Dictionary<string, string>> users = importer.ImportUsers(doc, progress.AportionRange(60, 70))
                .Select(d => new Dictionary<string, string>(d, StringComparer.OrdinalIgnoreCase)).ToList();
            int failed = ImportUsers(mwb, prj, users, progress.AportionRange(70, 100)).Count;
            if (Cancelled(mwb, prj))
                return false;
            prj.Commit();

            Func<string, int> inFile = section => doc.Root.Elements().Where(e => e.Name.LocalName == section).Elements().Elements().Count();
            mwb.ImportRBACErrorFlag = roles < inFile("RBACManager") || groups < inFile("GroupManager") || failed > 0;
            mwb.IsEBX = users.Count > 0;
            return true;
        }

        /// <summary>
        /// Turns an import's exception into the FormLevelError text the main window looks for.
        /// </summary>
        private static string ErrorText(Exception ex)
        {
            if (ex is SecurityException)
                return "Invalid Credential: " + ex.Message;
            if (ex.Message.Contains("Invalid Certificate"))
                return ex.Message;
            if (ex is CommunicationException || ex is TimeoutException)
                return "Invalid Connection: " + ex.Message;
            if (ex is InvalidOperationException)
                return "Invalid Operation: " + ex.Message;
            if (ex is XmlException)
                return "Invalid Format: " + ex.Message;
            if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
                return "File doesn't exist or corrupted: " + ex.Message;
            return ex.Message;
        }
        #endregion

        #region Devices
        /// <summary>
        /// Replaces the device list kept in the project's UserData (one JWDeviceStatus-n entry per
        /// device) and the last discovered and deployed dates, then commits.
        /// </summary>
        private void SaveDevices(IProject prj, List<DeviceInfo> devices, List<string> dates)
        {
            foreach (string key in prj.UserData.Keys.Where(s => s.StartsWith(_deviceKey)).ToList())
                prj.UserData.Remove(key);

            BinaryFormatter bf = new BinaryFormatter();
            for (int i = 0; i < devices.Count; i++)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    bf.Serialize(ms, devices[i]);
                    prj.UserData[_deviceKey + i] = ms.ToArray();
                }
            }
            if (dates != null && dates.Count == 2)
            {
                prj.UserData[_discoveredKey] = BusinessLayerUtilities.ToBytes(dates[0] ?? "");
                prj.UserData[_deployedKey] = BusinessLayerUtilities.ToBytes(dates[1] ?? "");
            }
            prj.Commit();
        }

        /// <summary>
        /// Fills devices from the project's UserData in the order saved, and dates with the last
        /// discovered and deployed dates if they were saved.
        /// </summary>
        private void LoadDevices(IProject prj, List<DeviceInfo> devices, List<string> dates)
        {
            BinaryFormatter bf = new BinaryFormatter();
            foreach (string key in prj.UserData.Keys.Where(s => s.StartsWith(_deviceKey)).OrderBy(s => BusinessLayerUtilities.ToInt(s.Substring(_deviceKey.Length))).ToList())
            {
                using (MemoryStream ms = new MemoryStream(prj.UserData[key]))
                    devices.Add((DeviceInfo)bf.Deserialize(ms));
            }
            byte[] discovered = prj.UserData[_discoveredKey];
            byte[] deployed = prj.UserData[_deployedKey];
            if (discovered != null && deployed != null)
            {
                using (MemoryStream ms = new MemoryStream(discovered))
                    dates.Add((string)bf.Deserialize(ms));
                using (MemoryStream ms = new MemoryStream(deployed))
                    dates.Add((string)bf.Deserialize(ms));
            }
        }
        #endregion
    }
}
