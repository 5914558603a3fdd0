/*
 * Drives MainWindowBusinessLogic the way the main window does: each command is sent with the
 * shared data binding as its first input, and the test checks the navigation command that comes
 * back. Each test builds its project in a per-test temp folder through NewProject, which runs
 * ProjectBusines' Create step before the window's Creat step; Project then reads the open unit.
 * The recent-projects file in application data is snapshotted in the constructor and restored in
 * Dispose, because the MRU steps write to it. The tests cover password opening, save-as, CSV and
 * RBAC XML imports, device lists, and import from a deployed device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using Xunit;
using Cmd = MidaTra.RoleManagerTool.BusinessLayer.Implementation.MainUnitCommand.eMainUnitCommand;
using Nav = MidaTra.RoleManagerTool.BusinessLayer.Implementation.MainNavCommand.eMainCommand;

/// <summary>
/// The main window's jobs through MainWindowBusinessLogic, driven as Window1 drives it.
/// </summary>
public class MainWindowTests : IDisposable
{
    // Factory lower-cases project paths, so the folder name is lower-case.
    readonly string _dir = Path.Combine(Path.GetTempPath(), "rmt-mw-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Held as the concrete class so the tests can reach AddToMru, RemoveMru, MruPaths,
    /// FieldValidate and CheckRoleMapFile, and ProjectBusines, whose Unit is the open project.
    /// </summary>
    readonly MainWindowBusinessLogic _mw = BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic;
    /// <summary>
    /// One binding is shared by every Run call in a test, so values set on it (Encoding, import
    /// credentials, Cancelling) and values written back (FormLevelError, flags, ProgressCount)
    /// carry from step to step.
    /// </summary>
    readonly MainWindowDataBinding _mwb = new MainWindowDataBinding();
    // The recent-projects list lives in the user's application data; it is put back afterwards.
    readonly string _mru = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RoleManagerTool", "RecentProjects.txt");
    /// <summary>
    /// Null when no recent-projects file existed, which tells Dispose to delete the file rather
    /// than rewrite it.
    /// </summary>
    readonly byte[] _mruBefore;
    /// <summary>
    /// Lets Dispose remove the application-data folder only if a test created it.
    /// </summary>
    readonly bool _mruDirBefore;

    /// <summary>
    /// Field initializers, including the factory call, run before this body; the MRU snapshot is
    /// taken here, before any test body can write the file.
    /// </summary>
    public MainWindowTests()
    {
        BusinessLayerWpfStandIn.Install();
        Directory.CreateDirectory(_dir);
        _mruBefore = File.Exists(_mru) ? File.ReadAllBytes(_mru) : null;
        _mruDirBefore = Directory.Exists(Path.GetDirectoryName(_mru));
    }

    /// <summary>
    /// Closes the open project unit, restores the recent-projects file byte for byte or deletes it,
    /// and removes the temp folder; an IOException from a file still held open is ignored.
    /// </summary>
    public void Dispose()
    {
        if (_mw.ProjectBusines.Unit != null) _mw.ProjectBusines.Unit.Dispose();
        if (_mruBefore != null) File.WriteAllBytes(_mru, _mruBefore); else File.Delete(_mru);
        if (!_mruDirBefore && Directory.Exists(Path.GetDirectoryName(_mru))) Directory.Delete(Path.GetDirectoryName(_mru));
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }

    /// <summary>
    /// Prepends the binding to the caller's inputs, so Run(Cmd.Open, dict) passes { _mwb, dict },
    /// and unwraps the result to its enum for comparison with Nav values; the out unit is
    /// discarded.
    /// </summary>
    Nav Run(Cmd cmd, params object[] inputs)
    {
        IUnitOfWork unit;
        var nav = _mw.ProcessCommand(out unit, new MainUnitCommand { UnitCommand = cmd }, new object[] { _mwb }.Concat(inputs).ToArray());
        return (nav as MainNavCommand).NavCommand;
    }

    /// <summary>
    /// Read fresh on each use, so it follows Open, SaveAs and NewProject when they switch the unit.
    /// </summary>
    IProject Project => _mw.ProjectBusines.Unit as IProject;

    /// <summary>
    /// The password is appended as a second input only when given, so an unprotected project gets {
    /// pdb } alone; if Create does not return Close, FormLevelError becomes the assert message.
    /// Returns the new file's full path for later reopening.
    /// </summary>
    string NewProject(string name, string pwd = null)
    {
        // What the new-project dialog does through ProjectBusines, then the window's next step.
        Assert.Equal(Nav.NewOpenProject, Run(Cmd.NewProject));
        IUnitOfWork unit;
        var pdb = new ProjectDataBinding { PrjName = name, PrjFolder = _dir };
        var created = _mw.ProjectBusines.ProcessCommand(out unit, new ProjectUnitCommand { UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Create }, pwd == null ? new object[] { pdb } : new object[] { pdb, pwd });
        Assert.True((created as ProjectNavCommand).NavCommand == ProjectNavCommand.ePrjCommand.Close, pdb.FormLevelError);
        Assert.Equal(Nav.Settings, Run(Cmd.Creat, (bool?)true));
        return Project.FilePath;
    }

    /// <summary>
    /// Builds the input that Open and ValidatePassword read; by default no password is typed.
    /// </summary>
    static Dictionary<string, string> Open(string file, string pwd = "")
    {
        return new Dictionary<string, string> { { "FileName", file }, { "Password", pwd } };
    }

    [Fact]
    public void ProtectedProjectOpensOnlyWithItsPassword()
    {
        // The user is committed so it must survive the reopen below.
        string file = NewProject("locked.rpf", "secret12");
        Project.AddUser(0).Name = "kept";
        Project.Commit();

        // Opening a protected file stops at RequirePassword instead of loading it.
        Assert.Equal(Nav.RequirePassword, Run(Cmd.Open, Open(file)));
        Assert.Equal(Nav.Error, Run(Cmd.ValidatePassword, Open(file, "wrong")));
        Assert.Contains("password", _mwb.FormLevelError);
        // Only the matching password loads the project; the committed user and ProjectName holding
        // the full path show it was read back.
        Assert.Equal(Nav.Update_MainWindow_Values, Run(Cmd.ValidatePassword, Open(file, "secret12")));
        Assert.Single(Project.ResolveAll<IUser>(new[] { "kept" }));
        Assert.Equal(file, Project["ProjectName"]);

        // A failed open leaves the earlier project in place.
        Assert.Equal(Nav.Error, Run(Cmd.Open, Open(Path.Combine(_dir, "missing.rpf"))));
        Assert.Equal(file, Project.FilePath);
    }

    [Fact]
    public void SaveAsOpensTheCopyAndBothAreRecent()
    {
        string first = NewProject("first.rpf", "secret12");
        Project.AddUser(0).Name = "copied";
        // The Settings tab saves with no password when the one typed is the stored one.
        IUnitOfWork unit;
        var pdb = new ProjectDataBinding { PrjName = first, PrjFolder = _dir };
        var save = new ProjectUnitCommand { UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Load };
        // Load runs before Save, as on the Settings tab, with PrjName holding the full file path.
        _mw.ProjectBusines.ProcessCommand(out unit, save, pdb);
        save.UnitCommand = ProjectUnitCommand.ePrjUnitCommand.Save;
        _mw.ProjectBusines.ProcessCommand(out unit, save, pdb);
        string second = Path.Combine(_dir, "second.rpf");

        // SaveAs takes the target path and a navigation callback, here a no-op; it switches the
        // open project to the copy, which holds the user added earlier.
        Assert.Equal(Nav.Settings, Run(Cmd.SaveAs, second, (Action<NavigationCommand>)(n => { })));
        Assert.Equal(second, Project.FilePath);
        Assert.Single(Project.ResolveAll<IUser>(new[] { "copied" }));
        _mw.AddToMru(Project.FilePath);
        // The copy keeps the password.
        Assert.Equal(Nav.RequirePassword, Run(Cmd.Open, Open(second)));

        // Newest entries come first: the copy just added sits ahead of the first project.
        Assert.Equal(new[] { second, first }, _mw.MruPaths.Take(2));
        // Re-adding the first path in upper case puts that casing at the front, ahead of the copy.
        _mw.AddToMru(first.ToUpper());
        Assert.Equal(new[] { first.ToUpper(), second }, _mw.MruPaths.Take(2));
        _mw.RemoveMru(second);
        Assert.DoesNotContain(second, _mw.MruPaths);
        // A second factory call reports the same list, so changes made here are seen through the
        // factory again.
        Assert.Equal(_mw.MruPaths, (BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic).MruPaths);
    }

    [Fact]
    public void UserCsvAsksForEncodingThenImportsUsersAndReportsBadRows()
    {
        NewProject("users.rpf");
        var staff = Project.AddGroup(); staff.Name = "staff";
        var sales = Project.AddRole(); sales.Name = "Sales";
        Project.AddUser(0).Name = "bob";
        string csv = Path.Combine(_dir, "users.csv");
        File.WriteAllText(csv, "UserName,Password,Role,Group1,Department Number1,Color Quota Setting,Default Color Quota,Color Quota,Panel Language\n" +
            "CORP\\alice,pw1,\"Sales,Guest\",staff,7,On,100,90,de_DE\n" +
            "bob,pw2,Sales,,,,,,\n" +
            "carol,pw3\n" +
            "dave,pw4,,,,,,,xx_NOT_A_CULTURE\n" +
            "erin,pw5,,,,,,,\"\n", Encoding.UTF8);

        // Without Encoding set, the import stops and asks for one; the second run reads the file
        // with the value set.
        Assert.Equal(Nav.RequireEncoding, Run(Cmd.ImportUser, csv));
        _mwb.Encoding = "Unicode:utf-8";
        Assert.Equal(Nav.UserManagement, Run(Cmd.ImportUser, csv));

        Assert.True(_mwb.ImportUserErrorFlag);
        // After the run, ProgressCount is 100 and Encoding is cleared again.
        Assert.Equal("Rejected lines: 4, 5", _mwb.FormLevelError);
        Assert.Equal(100, _mwb.ProgressCount);
        Assert.Null(_mwb.Encoding);
        var alice = Project.ResolveAll<IUser>(new[] { "alice" }).Single().Value;
        // The part before the backslash becomes the user's domain and is added to the project's
        // domain list; the user is then found under the part after it.
        Assert.Equal("CORP", alice.Domain);
        Assert.Contains(Project.Domains, d => d.name == "CORP");
        // The quoted field splits on its comma, and Guest, which was never added beforehand, still
        // ends up among the roles.
        Assert.Equal(new[] { "Guest", "Sales" }, alice.Roles.Select(r => r.Name).OrderBy(n => n));
        Assert.Equal("staff", alice.Groups.Single().Name);
        Assert.Equal("7", alice.Departments.Single().Trim());
        // de_DE in the file comes back as the culture name de-DE.
        Assert.Equal("de-DE", alice.PanelLanguage.Name);
        var color = alice.Quotas.Single(q => q.type == Quota.Type.Color);
        // On sets quotaSetting, and the next two columns map to dflt 100 and current 90.
        Assert.True(color.quotaSetting);
        Assert.Equal(100, color.dflt);
        Assert.Equal(90, color.current);
        // The existing user is updated, not duplicated: Single proves one match, now holding
        // Sales.
        Assert.Equal("Sales", Project.ResolveAll<IUser>(new[] { "bob" }).Single().Value.Roles.Single().Name);
        Assert.Empty(Project.ResolveAll<IUser>(new[] { "carol", "dave" }));
        Assert.Single(Project.ResolveAll<IUser>(new[] { "erin" }));
    }

    [Fact]
    public void CancelledUserImportKeepsNoUser()
    {
        NewProject("cancel.rpf");
        string csv = Path.Combine(_dir, "users.csv");
        File.WriteAllText(csv, "UserName\nerin\nfred\n");
        _mwb.Encoding = "ascii";
        // Cancelling is raised at the first progress report, stopping the import partway; Encoding
        // is preset, so no RequireEncoding round happens.
        _mwb.PropertyChanged += (s, e) => { if (e.PropertyName == "ProgressCount") _mwb.Cancelling = true; };

        Assert.Equal(Nav.ImportCancelled, Run(Cmd.ImportUser, csv));
        // Neither user is kept, so users already read are dropped on cancel.
        Assert.Empty(Project.ResolveAll<IUser>(new[] { "erin", "fred" }));
    }

    [Fact]
    public void RbacXmlImportsRolesGroupsAndUsersThenItsRoleMap()
    {
        NewProject("rbac.rpf");
        string rbac = Path.Combine(_dir, "site.rbac.xml");
        File.WriteAllText(rbac, @"<?xml version=""1.0"" encoding=""utf-8""?>
<ExportImportCombinedInfo>
  <RBACManager><Roles>
    <Role ID=""5""><Information><Name>Sales</Name><Permissions><Permission>CopyJob</Permission></Permissions></Information></Role>
  </Roles></RBACManager>
  <GroupManager><Groups>
    <Group ID=""7""><Information><Name>Team</Name><Roles><Role>Sales</Role></Roles></Information></Group>
  </Groups></GroupManager>
  <UserManager><Users>
    <User ID=""9""><Information><Name>alice</Name><Roles><Role>Sales</Role></Roles><Groups><Group>Team</Group></Groups></Information></User>
  </Users></UserManager>
</ExportImportCombinedInfo>");
        // The extension check ignores case: .XML is accepted for RBACFile.
        Assert.Equal(new Dictionary<string, bool> { { "RBACFile", true } }, _mw.FieldValidate(new Dictionary<string, object> { { "RBACFile", ".XML" } }));
        // No role-map file exists yet, so the lookup gives an empty string; once site.rolemap.xml
        // sits beside site.rbac.xml, it returns that path.
        Assert.Equal("", _mw.CheckRoleMapFile(rbac));
        string map = Path.Combine(_dir, "site.rolemap.xml");
        File.WriteAllText(map, @"<RoleSetting><RoleSet>
    <Condition><AttributeName>department</AttributeName><AttributeValue>Sales</AttributeValue></Condition><Role>Sales</Role>
  </RoleSet><AnyOtherUser>Sales</AnyOtherUser></RoleSetting>");

        // A clean RBAC import clears ImportRBACErrorFlag, sets IsEBX and leads to EbxRoleMap.
        Assert.Equal(Nav.EbxRoleMap, Run(Cmd.ImportRBAC, rbac));
        Assert.False(_mwb.ImportRBACErrorFlag);
        Assert.True(_mwb.IsEBX);
        var sales = Project.Roles.Single(r => r.Name == "Sales");
        Assert.Equal(Permission.CopyJob, sales.Permissions.Single());
        Assert.Equal("Sales", Project.Groups.Single(g => g.Name == "Team").Roles.Single().Name);
        var alice = Project.ResolveAll<IUser>(new[] { "alice" }).Single().Value;
        // The user's Id comes from the ID attribute in the XML.
        Assert.Equal(9, alice.Id);
        Assert.Equal("Team", alice.Groups.Single().Name);

        Assert.Equal(map, _mw.CheckRoleMapFile(rbac));
        // The department condition lands on Sales as an LDAP attribute, and AnyOtherUser naming
        // Sales makes it the default role.
        Assert.Equal(Nav.RoleManagement, Run(Cmd.ImportLdapRoleMap, map));
        sales = Project.Roles.Single(r => r.Name == "Sales");
        Assert.Equal("Sales", sales.LdapAttributes["department"]);
        Assert.True(sales.IsDefault);

        // A file holding only an opening root element fails with an Invalid Format message.
        File.WriteAllText(rbac, "<ExportImportCombinedInfo>");
        Assert.Equal(Nav.Error, Run(Cmd.ImportRBAC, rbac));
        Assert.StartsWith("Invalid Format", _mwb.FormLevelError);
    }

    [Theory]
    [InlineData("UserFile", ".CSV", true)]
    [InlineData("UserFile", ".xml", false)]
    [InlineData("RBACFile", ".csv", false)]
    public void ImportFileMustHaveItsExtension(string key, string ext, bool valid)
    {
        // FieldValidate answers per key: .CSV is valid for UserFile regardless of case, and each
        // import field refuses the other's extension.
        Assert.Equal(valid, _mw.FieldValidate(new Dictionary<string, object> { { key, ext } })[key]);
    }

    [Fact]
    public void DeviceListAndDatesComeBackFromTheProject()
    {
        string file = NewProject("devices.rpf");
        var device = new DeviceInfo { Name = "mfp1", IP = IPAddress.Parse("10.0.0.5"), Model = "M1", LastStatus = DeviceInfo.DeploymentStatus.Pending, DeviceContext = new byte[] { 1, 2 } };
        // The first save stores two devices and two dates; the second replaces both lists, so only
        // mfp1 and the second date pair come back.
        Assert.Equal(Nav.Stay, Run(Cmd.SaveDevices, new List<DeviceInfo> { device, new DeviceInfo { Name = "mfp2" } }, new List<string> { "2026-12-01", "2026-12-02" }));
        Assert.Equal(Nav.Stay, Run(Cmd.SaveDevices, new List<DeviceInfo> { device }, new List<string> { "2026-12-03", "2026-12-04" }));
        // An unprotected project reopens straight to Settings, so the device data below is read
        // back after the reopen.
        Assert.Equal(Nav.Settings, Run(Cmd.Open, Open(file)));

        var devices = new List<DeviceInfo>();
        var dates = new List<string>();
        // LoadDevices fills the caller's lists in place; its navigation result is not checked.
        Run(Cmd.LoadDevices, devices, dates);
        var back = devices.Single();
        Assert.Equal("mfp1", back.Name);
        Assert.Equal(IPAddress.Parse("10.0.0.5"), back.IP);
        Assert.Equal(DeviceInfo.DeploymentStatus.Pending, back.LastStatus);
        Assert.Equal(new byte[] { 1, 2 }, back.DeviceContext);
        Assert.Equal(new[] { "2026-12-03", "2026-12-04" }, dates);
    }

    [Fact]
    public void NetworkImportBringsBackWhatWasDeployedAndRefusesWrongCredentials()
    {
        NewProject("deployed.rpf");
        var printing = Project.AddRole();
        printing.Name = "Printing";
        printing.Permissions = new[] { Permission.PrintJob };
        var office = Project.AddGroup();
        office.Name = "Office";
        office.Roles = new[] { printing };
        var dana = Project.AddUser(0);
        dana.Name = "dana";
        dana.Roles = new[] { printing };
        dana.Groups = new[] { office };
        Project.Commit();
        // With no device selected on the binding, network import fails the name check.
        Assert.Equal(Nav.Error, Run(Cmd.ImportFromNetwork));
        Assert.StartsWith("Invalid Name", _mwb.FormLevelError);

        // The device process accepts the user admin with the second password and is disposed after
        // the import.
        using (var device = new DeviceStandInProcess("admin", "secret", 0, "127.0.0.5"))
        {
            // deployed as the Deployment tab does, then imported into a new project
            var deploy = BusinessLogicFactory.GetDeploymentBusinessLogic();
            // Deployment works on the project built above, captured here before NewProject
            // switches the unit.
            deploy.Unit = Project;
            var mfp = DeviceJobsTests.Device("127.0.0.5");
            var dmdb = DeviceJobsTests.Deployment(mfp);
            IUnitOfWork unit;
            deploy.ProcessCommand(out unit, new DeploymentUnitCommand { UnitCommand = DeploymentUnitCommand.eDeploymentUnitCommand.Deploy }, dmdb);
            // WaitFor polls until all deployments finish, with the device log as the failure
            // message; DEP is disposed after the wait.
            using (dmdb.DEP)
                Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.AllDeploymentCompleted), device.Log);
            Assert.Equal(DeviceInfo.DeploymentStatus.Success, mfp.LastStatus);

            // A fresh empty project receives the import, so anything that appears in it came from
            // the device.
            NewProject("network.rpf");
            _mwb.ImportSelectedDevice = mfp;
            _mwb.ImportUserName = "admin";
            _mwb.ImportPwd = "wrong";
            // A wrong password is refused with an Invalid Credential message.
            Assert.Equal(Nav.Error, Run(Cmd.ImportFromNetwork));
            Assert.Contains("Invalid Credential", _mwb.FormLevelError);

            _mwb.ImportPwd = "secret";
            // With the right credentials, the deployed role, group and memberships come back, and
            // the window moves to RoleManagement.
            Assert.Equal(Nav.RoleManagement, Run(Cmd.ImportFromNetwork));
            Assert.False(_mwb.ImportRBACErrorFlag);
            Assert.Equal(Permission.PrintJob, Project.Roles.Single(r => r.Name == "Printing").Permissions.Single());
            Assert.Equal("Printing", Project.Groups.Single(g => g.Name == "Office").Roles.Single().Name);
            var back = Project.ResolveAll<IUser>(new[] { "dana" }).Single().Value;
            Assert.Equal("Printing", back.Roles.Single().Name);
            Assert.Equal("Office", back.Groups.Single().Name);
        }
    }
}
