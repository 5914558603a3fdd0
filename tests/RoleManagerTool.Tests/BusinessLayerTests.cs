/*
 * Tests of the role manager's business layer that send it the same command objects the UI does and
 * check the navigation command returned, any FormLevelError text, and the project state that
 * results. Each test class derives from BusinessLayerTestBase, which creates a fresh temp folder
 * per test instance; most classes also create a project there through ProjectBusinessLogic. Unit
 * commands go through ProcessCommand with their inputs in a fixed order, and the business objects
 * are then read back through Prj. All four classes are in the "BusinessLayer" collection, so undo
 * and redo steps from one test never mix with those of another. On Dispose, the base class clears
 * only the undo entries pushed during the test, and the ODCA tests also restore the settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using Xunit;
using PU = MidaTra.RoleManagerTool.BusinessLayer.Implementation.ProjectUnitCommand.ePrjUnitCommand;
using PN = MidaTra.RoleManagerTool.BusinessLayer.Implementation.ProjectNavCommand.ePrjCommand;

// The business-layer tests share the process-wide undo stack, so they run one at a time.
[CollectionDefinition("BusinessLayer", DisableParallelization = true)]
public class BusinessLayerCollection { }

/// <summary>
/// A project in a temp folder, created through ProjectBusinessLogic as the UI does.
/// </summary>
public abstract class BusinessLayerTestBase : IDisposable
{
    /// <summary>
    /// A Guid in "N" format (32 hex digits) gives each test instance its own folder, so a project
    /// file left behind by one test is never opened by another.
    /// </summary>
    protected readonly string Dir = Path.Combine(Path.GetTempPath(), "rmt-bl-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body, so this stack is fetched before
    /// BusinessLayerWpfStandIn.Install is called.
    /// </summary>
    protected readonly IUndoStack Undo = BusinessLogicFactory.GetUndoStack();
    /// <summary>
    /// The undo depth when the test starts. Dispose removes only entries above it: 3 at start and 5
    /// at the end gives Clear(2).
    /// </summary>
    readonly int _undoCount;
    protected IBusinessLayer PrjBl;
    /// <summary>
    /// This is null until CreateProject sets PrjBl, and again after an Open with a wrong password,
    /// which leaves Unit null.
    /// </summary>
    protected IProject Prj => (IProject)PrjBl.Unit;

    protected BusinessLayerTestBase()
    {
        // Every derived constructor and test body runs after this call, so the business logic they
        // create comes after Install.
        BusinessLayerWpfStandIn.Install();
        Directory.CreateDirectory(Dir);
        _undoCount = Undo.Count;
    }

    public virtual void Dispose()
    {
        // If a test undid past its own entries the count would be lower, and nothing is cleared.
        if (Undo.Count > _undoCount) Undo.Clear(Undo.Count - _undoCount);
        // The null checks cover tests that never create a project, such as the FieldValidate
        // tests.
        PrjBl?.Unit?.Dispose();
        // Only IOException is swallowed, so a folder that is still in use does not fail the test.
        // Any other exception still propagates.
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }

    /// <summary>
    /// Each call makes a new binding for the same p.rpf in Dir, so later Open, Load and Reload
    /// calls reach the file that Create wrote. Without an argument, the entry is "Local (MFP)".
    /// </summary>
    protected ProjectDataBinding Pdb(string entry = "Local (MFP)") => new ProjectDataBinding { PrjName = "p.rpf", PrjFolder = Dir, LDAPEntry = entry };

    /// <summary>
    /// The unit that ProcessCommand returns through its out parameter is discarded. The result is
    /// cast to T, so a different navigation command type throws InvalidCastException.
    /// </summary>
    protected static T Run<T>(IBusinessLayer bl, UnitCommand cmd, params object[] inputs) where T : NavigationCommand
    {
        IUnitOfWork unit;
        return (T)bl.ProcessCommand(out unit, cmd, inputs);
    }

    protected static ProjectNavCommand RunPrj(IBusinessLayer bl, PU c, params object[] inputs) => Run<ProjectNavCommand>(bl, new ProjectUnitCommand { UnitCommand = c }, inputs);

    protected void CreateProject(ProjectDataBinding pdb, string pwd = null)
    {
        PrjBl = BusinessLogicFactory.GetProjectBusinessLogic();
        // The password goes in only as a second input. Without one, Create receives the binding
        // alone.
        var nav = pwd == null ? RunPrj(PrjBl, PU.Create, pdb) : RunPrj(PrjBl, PU.Create, pdb, pwd);
        // Create reports success with PN.Close. If it fails, the binding's FormLevelError becomes
        // the assertion message.
        Assert.True(nav.NavCommand == PN.Close, pdb.FormLevelError);
    }

    /// <summary>
    /// Call this only after CreateProject, because it binds the new logic to the current project
    /// through Unit.
    /// </summary>
    protected IBusinessLayer Bl(Func<IBusinessLayer> get)
    {
        var bl = get();
        bl.Unit = Prj;
        return bl;
    }
}

/// <summary>
/// Project-level tests: create, save, reopen with a password, authentication settings, renumbering
/// on Load, and field validation.
/// </summary>
[Collection("BusinessLayer")]
public class BusinessLayerProjectTests : BusinessLayerTestBase
{
    [Fact]
    public void CreatedProjectSavesAndOpensOnlyWithItsPassword()
    {
        var pdb = Pdb("NT Domain Server");
        pdb.NTDomainName1 = "CORP";
        pdb.NTDomainPDC1 = "pdc.corp.example";
        // The project is created with the NT domain settings and a password.
        CreateProject(pdb, "password1");
        pdb.NTDomainName2 = "LAB";
        // Save returns Stay, unlike Create, which returns Close.
        Assert.Equal(PN.Stay, RunPrj(PrjBl, PU.Save, pdb).NavCommand);
        // The first unit is disposed before a new business logic opens the same file.
        PrjBl.Unit.Dispose();

        PrjBl = BusinessLogicFactory.GetProjectBusinessLogic();
        var open = Pdb();
        // With the wrong password, Open asks for a password and leaves no unit open.
        Assert.Equal(PN.RequirePassword, RunPrj(PrjBl, PU.Open, open, "wrong").NavCommand);
        Assert.Null(PrjBl.Unit);
        Assert.Equal(PN.Close, RunPrj(PrjBl, PU.Open, open, "password1").NavCommand);
        // Open alone does not fill the binding. Load copies the stored settings into it, replacing
        // the default entry "Local (MFP)".
        RunPrj(PrjBl, PU.Load, open);
        Assert.Equal("NT Domain Server", open.LDAPEntry);
        Assert.Equal(new[] { "CORP", "pdc.corp.example", "LAB" }, new[] { open.NTDomainName1, open.NTDomainPDC1, open.NTDomainName2 });
    }

    /// <summary>
    /// All three server fields are set every time, but only the one for the chosen entry reads
    /// back. For "Windows LDAP Server", LDAPWinServerName is "ad.example:636", while WDDomain1 and
    /// LDAPServerName are "". LDAPAttribute is set but not checked.
    /// </summary>
    [Theory]
    [InlineData("Windows Domain Server")]
    [InlineData("Windows LDAP Server")]
    [InlineData("Other LDAP Server")]
    public void AuthenticationSettingsReadBackAfterReopening(string entry)
    {
        var pdb = Pdb(entry);
        pdb.WDDomain1 = "corp.example";
        pdb.LDAPWinServerName = "ad.example:636";
        pdb.LDAPServerName = "ldap.example:389";
        pdb.LDAPAttribute = "uid";
        CreateProject(pdb);
        PrjBl.Unit.Dispose();
        PrjBl = BusinessLogicFactory.GetProjectBusinessLogic();
        var open = Pdb();
        RunPrj(PrjBl, PU.Open, open);
        // Here the settings are read back with Reload rather than Load.
        RunPrj(PrjBl, PU.Reload, open);
        Assert.Equal(entry, open.LDAPEntry);
        Assert.Equal(entry == "Windows Domain Server" ? "corp.example" : "", open.WDDomain1);
        Assert.Equal(entry == "Windows LDAP Server" ? "ad.example:636" : "", open.LDAPWinServerName);
        Assert.Equal(entry == "Other LDAP Server" ? "ldap.example:389" : "", open.LDAPServerName);
    }

    [Fact]
    public void LoadRenumbersAddedUsersAboveTheBuiltInIds()
    {
        CreateProject(Pdb());
        Prj.AddUser(3).Name = "low";
        Prj.AddUser(20000).Name = "high";
        // The users are committed before Load, so Load reads them from the project.
        Prj.Commit();
        // After Load, the user added as 3 keeps id 3, the one added as 20000 gets id 1, and the
        // built-in "admin" user has 10002.
        RunPrj(PrjBl, PU.Load, Pdb());
        var ids = Prj.Users.ToDictionary(u => u.Name, u => u.Id);
        Assert.Equal(3, ids["low"]);
        Assert.Equal(1, ids["high"]);
        Assert.Equal(10002, ids["admin"]);
    }

    [Fact]
    public void FieldValidateChecksPasswordDomainAndLdapServer()
    {
        // This test creates no project, so Unit stays unset while FieldValidate runs.
        var bl = BusinessLogicFactory.GetProjectBusinessLogic();
        var nt = Pdb("NT Domain Server");
        nt.NTDomainName1 = "";
        nt.NTDomainName2 = new string('d', 33);
        var ldap = Pdb("Other LDAP Server");
        // Port 70000 is above 65535.
        ldap.LDAPServerName = "ldap.example:70000";
        var r = bl.FieldValidate(new Dictionary<string, object> { { "Password", "short" }, { "DOMAIN", nt }, { "LDAP", ldap } });
        // Values are compared in order, so this relies on the result listing its keys in the order
        // they were given. Here "short", an empty first domain name with a 33-character second
        // one, and port 70000 all fail.
        Assert.Equal(new[] { false, false, false }, r.Values);
        nt.NTDomainName3 = "CORP";
        ldap.LDAPServerName = "ldap.example:636";
        // An empty password passes. Once NTDomainName3 is set, the domain check passes even though
        // names 1 and 2 are unchanged.
        r = bl.FieldValidate(new Dictionary<string, object> { { "Password", "" }, { "DOMAIN", nt }, { "LDAP", ldap } });
        Assert.Equal(new[] { true, true, true }, r.Values);
    }
}

/// <summary>
/// User tests: save, delete with undo, copy and move to groups, domain matching, merge, and name
/// and card checks.
/// </summary>
[Collection("BusinessLayer")]
public class BusinessLayerUserTests : BusinessLayerTestBase
{
    readonly IBusinessLayer _bl;
    readonly IRole _printers;
    readonly IGroup _staff, _guests;

    public BusinessLayerUserTests()
    {
        CreateProject(Pdb());
        _bl = Bl(BusinessLogicFactory.GetUserBusinessLogic);
        (_printers = Prj.AddRole()).Name = "printers";
        (_staff = Prj.AddGroup()).Name = "staff";
        (_guests = Prj.AddGroup()).Name = "guests";
        // The role and both groups are committed before any user command refers to them by name.
        Prj.Commit();
    }

    /// <summary>
    /// A fully filled user form. AssertSaved expects "Domain" to become eUserAuthType.External,
    /// "on" to become true, and the text numbers to become doubles (PrintQuota "12.5" becomes
    /// 12.5). Each call gets a new UndoContext.
    /// </summary>
    static UserDataBinding Udb(string name) => new UserDataBinding
    {
        UserName = name, AuthenticationTypeEntry = "Domain", Domain = "corp", Pwd = "pw123456", PinCode = "1234", CardId = "C-" + name,
        OneTimeUser = true, PanelColorQuotaSetting = "on", ColorQuota = "100", ColorCurrent = "5", PanelJobQuotaSetting = "on",
        PrintQuota = "12.5", PrintCurrent = "2", Department = "D1", PanelKeyboardEntry = "Azerty", PanelLanguage = "de-DE",
        Roles = new List<string> { "printers" }, Groups = new List<string> { "staff" }, UndoContext = new ViewContextUndo()
    };

    UserNavCommand Run(UserUnitCommand.eUserUnitCommand c, params object[] inputs) => Run<UserNavCommand>(_bl, new UserUnitCommand { UnitCommand = c }, inputs);

    IUser Save(string name, int id)
    {
        var udb = Udb(name);
        // The id given as an int creates the user under that internal id. Success is
        // UpdateUserList.
        Assert.True(Run(UserUnitCommand.eUserUnitCommand.Save, udb, id).NavCommand == UserNavCommand.eUserCommand.UpdateUserList, udb.FormLevelError);
        return Prj.Resolve<IUser>(id, eIdClass.Internal);
    }

    static void AssertSaved(IUser u, string name)
    {
        Assert.Equal((name, "corp", eUserAuthType.External, "pw123456", "1234", "C-" + name, true, eKeyboardType.Azerty, "de-DE"),
            (u.Name, u.Domain, u.AuthenticaionType, u.Password, u.PinCode, u.CardId, u.OneTimeUser, u.PanelKeyboard, u.PanelLanguage.Name));
        var q = u.Quotas.ToDictionary(x => x.type);
        // The color quota takes ColorQuota 100, ColorCurrent 5 and its "on" setting.
        Assert.Equal((100.0, 5.0, true), (q[Quota.Type.Color].dflt, q[Quota.Type.Color].current, q[Quota.Type.Color].quotaSetting));
        Assert.Equal((12.5, 2.0), (q[Quota.Type.Job].dflt, q[Quota.Type.Job].current));
        // PrintQuota also becomes the PrintJob default, while the Black quota's setting reads
        // false even though PanelJobQuotaSetting is "on".
        Assert.Equal((12.5, false), (q[Quota.Type.PrintJob].dflt, q[Quota.Type.Black].quotaSetting));
        Assert.Equal(new[] { "printers" }, u.Roles.Select(r => r.Name));
        Assert.Equal(new[] { "staff" }, u.Groups.Select(g => g.Name));
        Assert.Equal(new[] { "D1" }, u.Departments);
    }

    [Fact]
    public void SaveCreatesThenUpdatesAUser()
    {
        AssertSaved(Save("alice", 7), "alice");
        // Saving a user with domain "corp" adds that domain to the project.
        Assert.Contains("corp", Prj.Domains.Select(d => d.name));

        var udb = Udb("alice2");
        udb.PanelColorQuotaSetting = "off";
        udb.Groups = new List<string>();
        // Passing the existing IUser instead of an int id updates that user in place. Afterwards
        // id 7 has the new name, the color quota is off, and there are no groups.
        Run(UserUnitCommand.eUserUnitCommand.Save, udb, Prj.Resolve<IUser>(7, eIdClass.Internal));
        var u = Prj.Resolve<IUser>(7, eIdClass.Internal);
        Assert.Equal("alice2", u.Name);
        Assert.False(u.Quotas.Single(x => x.type == Quota.Type.Color).quotaSetting);
        Assert.Empty(u.Groups);

        // The form cleared for the next new user shows no edit.
        udb.PropertyChanged += delegate { };
        udb.IsNewUser = true;
        Assert.False(udb.ChangeFlag);
    }

    [Fact]
    public void DeletedUserComesBackOnUndoAndGoesOnRedo()
    {
        var udb = Udb("alice");
        Run(UserUnitCommand.eUserUnitCommand.Delete, udb, Save("alice", 7));
        // The lookup name is upper case, so ResolveAll matching "alice" shows that names are
        // matched regardless of case.
        Assert.Empty(Prj.ResolveAll<IUser>(new[] { "ALICE" }));
        Undo.Undo();
        // A single Undo restores every saved field, as AssertSaved checks.
        AssertSaved(Prj.Resolve<IUser>(7, eIdClass.Internal), "alice");
        Undo.Redo();
        Assert.Empty(Prj.ResolveAll<IUser>(new[] { "ALICE" }));
    }

    [Fact]
    public void DeletedSelectionComesBackOnUndo()
    {
        Save("alice", 7);
        Save("bob", 8);
        var udb = Udb("x");
        // 10002 is the built-in admin user. After Delete, only admin can still be resolved.
        udb.SelectedUsers = new List<int> { 7, 8, 10002 };
        // With no IUser input, Delete works on SelectedUsers.
        Run(UserUnitCommand.eUserUnitCommand.Delete, udb);
        Assert.Equal(new[] { "admin" }, Prj.ResolveAll<IUser>(new[] { "ALICE", "BOB", "ADMIN" }).Select(kv => kv.Value.Name));
        // One Undo brings back both deleted users, so the deletion is a single undo step.
        Undo.Undo();
        AssertSaved(Prj.Resolve<IUser>(7, eIdClass.Internal), "alice");
        AssertSaved(Prj.Resolve<IUser>(8, eIdClass.Internal), "bob");
    }

    [Fact]
    public void CopyAndMoveToAGroupReportUsersLeftOut()
    {
        var alice = Save("alice", 7);
        var bob = Save("bob", 8);
        // Bob leaves every group before the copy, while alice is still in staff.
        bob.Groups = new IGroup[0];
        Prj.Commit();
        var udb = Udb("x");
        // Bob gains guests and alice stays in staff only. Because alice is left out, the error is
        // CopyTo:PartialFailed.
        Run(UserUnitCommand.eUserUnitCommand.CopyTo, udb, "guests", new List<IUser> { alice, bob });
        Assert.Equal(("CopyTo:PartialFailed", UserNavCommand.eUserCommand.UpdateGroupListWithError), (udb.FormLevelError, udb.NavCmd));
        Assert.Equal(new[] { "guests" }, bob.Groups.Select(g => g.Name));
        Assert.Equal(new[] { "staff" }, alice.Groups.Select(g => g.Name));

        var admin = Prj.Resolve<IUser>(10002, eIdClass.Internal);
        udb.UndoContext = new ViewContextUndo();     // as the user panel gives each command
        // Moving alice and admin to guests and staff leaves alice in guests only. The result is
        // again partial, and admin's groups are not checked.
        Run(UserUnitCommand.eUserUnitCommand.MoveTo, udb, new List<string> { "guests", "staff" }, new List<IUser> { alice, admin });
        Assert.Equal(("MoveTo:PartialFailed", UserNavCommand.eUserCommand.UpdateGroupListWithError), (udb.FormLevelError, udb.NavCmd));
        Assert.Equal(new[] { "guests" }, alice.Groups.Select(g => g.Name));

        // Dropping a later action leaves the copy and the move their users.
        Run(UserUnitCommand.eUserUnitCommand.Delete, Udb("y"), Save("carol", 9));
        // After one entry is cleared, bob keeps guests and the next Undo reverts the move, putting
        // alice back in staff.
        Undo.Clear(1);
        Assert.Equal(new[] { "guests" }, bob.Groups.Select(g => g.Name));
        Undo.Undo();
        Assert.Equal(new[] { "staff" }, alice.Groups.Select(g => g.Name));
    }

    [Fact]
    public void DomainTypedInAnotherCaseIsTakenFromTheProject()
    {
        // The project already knows the domains in upper case.
        Prj.Domains = new[] { new DomainInfo { name = "LAB" }, new DomainInfo { name = "CORP" } };
        Prj.Commit();
        var udb = Udb("alice");
        Assert.True(Run(UserUnitCommand.eUserUnitCommand.Save, udb, 7).NavCommand == UserNavCommand.eUserCommand.UpdateUserList, udb.FormLevelError);
        // The user form says "corp", but the user gets the project's "CORP", and no new domain is
        // added.
        Assert.Equal("CORP", Prj.Resolve<IUser>(7, eIdClass.Internal).Domain);
        Assert.Equal(new[] { "CORP", "LAB" }, Prj.Domains.Select(d => d.name).OrderBy(n => n));
    }

    [Fact]
    public void MergeKeepsTheLanguageWhenTheOtherUserHasNone()
    {
        var me = Save("alice", 7);
        var other = Prj.AddUser(8);
        other.PanelLanguage = System.Globalization.CultureInfo.InvariantCulture;
        // The other user has the invariant culture, and after the merge this user still has
        // "de-DE".
        me.MergeInto(other, eDeepCopy.None);
        Assert.Equal("de-DE", me.PanelLanguage.Name);
    }

    [Fact]
    public void FieldValidateRefusesTakenNamesAndCardIds()
    {
        Save("alice", 7);
        // "admin" is the built-in user, and "C-alice" is the card that Udb gave alice.
        var udb = Udb("admin");
        udb.CardId = "C-alice";
        var r = _bl.FieldValidate(new Dictionary<string, object> { { "USERNAME", udb }, { "CARDID", udb } });
        Assert.Equal(new[] { false, false }, r.Values);
        // A free name and a free card id both pass.
        udb.UserName = "carol";
        udb.CardId = "C-carol";
        r = _bl.FieldValidate(new Dictionary<string, object> { { "USERNAME", udb }, { "CARDID", udb } });
        Assert.Equal(new[] { true, true }, r.Values);
    }
}

/// <summary>
/// Group and role tests: create, rename, delete with undo, duplicate names, permissions, built-in
/// roles and the default role.
/// </summary>
[Collection("BusinessLayer")]
public class BusinessLayerGroupAndRoleTests : BusinessLayerTestBase
{
    readonly IBusinessLayer _groups, _roles;
    readonly IUser _bob;

    public BusinessLayerGroupAndRoleTests()
    {
        CreateProject(Pdb());
        _groups = Bl(BusinessLogicFactory.GetGroupBusinessLogic);
        // RoleBusinessLogic is built directly so that permission names in the form can be mapped:
        // "Copy" to CopyJob and "Print" to PrintJob.
        _roles = new RoleBusinessLogic { Unit = Prj, PermissionsResourceMap = new Dictionary<string, Permission> { { "Copy", Permission.CopyJob }, { "Print", Permission.PrintJob } } };
        (_bob = Prj.AddUser(5)).Name = "bob";
        Prj.Commit();
    }

    GroupNavCommand Group(GroupUnitCommand.eGroupUnitCommand c, params object[] inputs) => Run<GroupNavCommand>(_groups, new GroupUnitCommand { UnitCommand = c }, inputs);
    RoleNavCommand Role(RoleUnitCommand.eRoleUnitCommand c, params object[] inputs) => Run<RoleNavCommand>(_roles, new RoleUnitCommand { UnitCommand = c }, inputs);
    /// <summary>
    /// This looks groups up by name through ResolveAll, the same lookup the "STAFF" test relies on.
    /// It gives null when none matches.
    /// </summary>
    IGroup GroupNamed(string name) => Prj.ResolveAll<IGroup>(new[] { name }).Select(kv => kv.Value).SingleOrDefault();
    /// <summary>
    /// This matches role names exactly and gives null when none matches, which the deletion asserts
    /// rely on.
    /// </summary>
    IRole RoleNamed(string name) => Prj.Roles.SingleOrDefault(r => r.Name == name);

    IRole CreateRole(string name, params string[] permissions)
    {
        // Each role gets one LDAP filter pair, department equal to its own name.
        var rdb = new RoleDataBinding { RoleName = name, LDAPFilterPairs = new Dictionary<string, string> { { "department", name } }, Permissions = permissions.ToList() };
        Assert.True(Role(RoleUnitCommand.eRoleUnitCommand.Create, rdb).NavCommand == RoleNavCommand.eRoleCommand.UpdateRoleList, rdb.FormLevelError);
        return RoleNamed(name);
    }

    [Fact]
    public void GroupIsCreatedSavedAndDeletedWithUndo()
    {
        CreateRole("printers");
        var gdb = new GroupDataBinding { GroupName = "staff", Roles = new List<string> { "printers" }, UndoContext = new ViewContextUndo() };
        Assert.Equal(GroupNavCommand.eGroupCommand.UpdateGroupList, Group(GroupUnitCommand.eGroupUnitCommand.Create, gdb).NavCommand);
        gdb.GroupName = "crew";
        // Save takes the group found under its old name and renames it to "crew".
        Group(GroupUnitCommand.eGroupUnitCommand.Save, gdb, GroupNamed("staff"));
        var crew = GroupNamed("crew");
        Assert.Equal(new[] { "printers" }, crew.Roles.Select(r => r.Name));
        // Bob joins the group so that Undo can be checked for restoring its members as well as its
        // roles.
        _bob.Groups = new[] { crew };
        Prj.Commit();

        Group(GroupUnitCommand.eGroupUnitCommand.Delete, gdb, crew);
        Assert.Null(GroupNamed("crew"));
        Undo.Undo();
        crew = GroupNamed("crew");
        Assert.Equal(new[] { "printers" }, crew.Roles.Select(r => r.Name));
        // After Undo, the restored group has its roles and bob as a member again.
        Assert.Equal(new[] { "bob" }, crew.Users.Select(u => u.Name));
        Undo.Redo();
        Assert.Null(GroupNamed("crew"));
    }

    [Fact]
    public void GroupNameInUseIsRefused()
    {
        // This binding has no UndoContext. Create still succeeds, because the later check counts
        // exactly one group.
        var gdb = new GroupDataBinding { GroupName = "staff", Roles = new List<string>() };
        Group(GroupUnitCommand.eGroupUnitCommand.Create, gdb);
        gdb.GroupName = "STAFF";
        // "STAFF" clashes with "staff": FieldValidate refuses it and Create returns StayWithError
        // without adding a group.
        Assert.False(_groups.FieldValidate(new Dictionary<string, object> { { "GroupName", gdb } })["GroupName"]);
        Assert.Equal(GroupNavCommand.eGroupCommand.StayWithError, Group(GroupUnitCommand.eGroupUnitCommand.Create, gdb).NavCommand);
        Assert.Single(Prj.Groups);
    }

    [Fact]
    public void RoleIsCreatedSavedAndDeletedWithUndo()
    {
        var role = CreateRole("printers", "Copy");
        var rdb = new RoleDataBinding { RoleName = "printers", LDAPFilterPairs = new Dictionary<string, string> { { "ou", "print" } }, Permissions = new List<string> { "Print", "Unknown" }, UndoContext = new ViewContextUndo() };
        // Save replaces the permissions and LDAP pairs of the role. "Unknown" is not in
        // PermissionsResourceMap and is dropped, so only PrintJob remains and the earlier CopyJob
        // is gone.
        Role(RoleUnitCommand.eRoleUnitCommand.Save, rdb, role);
        role = RoleNamed("printers");
        Assert.Equal(new[] { Permission.PrintJob }, role.Permissions.ToArray());
        Assert.Equal("print", role.LdapAttributes["ou"]);
        _bob.Roles = new[] { role };
        Prj.Commit();

        // A successful role delete returns Stay.
        Assert.Equal(RoleNavCommand.eRoleCommand.Stay, Role(RoleUnitCommand.eRoleUnitCommand.Delete, rdb, role).NavCommand);
        Assert.Null(RoleNamed("printers"));
        Undo.Undo();
        role = RoleNamed("printers");
        Assert.Equal(new[] { Permission.PrintJob }, role.Permissions.ToArray());
        // Undo restores the permissions and bob's assignment to the role.
        Assert.Equal(new[] { "bob" }, role.AssignedUsers.Select(u => u.Name));
        Undo.Redo();
        Assert.Null(RoleNamed("printers"));
    }

    [Fact]
    public void BuiltInRoleIsNotDeletedAndDefaultMoves()
    {
        // This is the first built-in role in the project.
        var admin = Prj.Roles.First(r => r.IsBuiltIn);
        var rdb = new RoleDataBinding();
        Assert.Equal(RoleNavCommand.eRoleCommand.StayWithError, Role(RoleUnitCommand.eRoleUnitCommand.Delete, rdb, admin).NavCommand);
        Assert.Equal("Can not delete built-in Roles", rdb.FormLevelError);

        var old = Prj.Roles.Single(r => r.IsDefault);
        var a = CreateRole("a");
        var b = CreateRole("b");
        // SetDefault gets a list of roles. After it is given {a, old} and then {b, a}, b is the
        // only default role.
        Role(RoleUnitCommand.eRoleUnitCommand.SetDefault, rdb, new List<IRole> { a, old });
        Role(RoleUnitCommand.eRoleUnitCommand.SetDefault, rdb, new List<IRole> { b, a });
        Assert.Equal(new[] { "b" }, Prj.Roles.Where(r => r.IsDefault).Select(r => r.Name));
    }
}

/// <summary>
/// Settings tests for the ODCASettings.config file beside the test binaries.
/// </summary>
[Collection("BusinessLayer")]
public class BusinessLayerOdcaTests : BusinessLayerTestBase
{
    /// <summary>
    /// The file is read in the constructor and written back in Dispose, so the settings saved here
    /// do not carry over to later tests.
    /// </summary>
    readonly string _file = AppDomain.CurrentDomain.BaseDirectory + "ODCASettings.config";
    readonly byte[] _before;
    /// <summary>
    /// Field initializers of a derived class run before the base constructor, so this logic is
    /// fetched before Install is called.
    /// </summary>
    readonly IBusinessLayer _bl = BusinessLogicFactory.GetODCABusinessLogic();

    public BusinessLayerOdcaTests() { _before = File.ReadAllBytes(_file); }

    public override void Dispose()
    {
        // The file is restored before the base class clears the undo entries and deletes the
        // folder.
        File.WriteAllBytes(_file, _before);
        base.Dispose();
    }

    ODCASettingsNavCommand Run(ODCAUnitCommand.eODCAUnitCommand c, ODCASettingsDataBinding b) => Run<ODCASettingsNavCommand>(_bl, new ODCAUnitCommand { UnitCommand = c }, b);

    [Fact]
    public void SettingsChosenFromTheListsAreSavedAndReadBack()
    {
        // These dictionaries are static and shared by every binding. Keys such as "enable" are the
        // stored values, and "On" and "Off" are the names shown.
        ODCASettingsDataBinding.EnablePortSettings = ODCASettingsDataBinding.EnableSSLPortSettings = new Dictionary<string, string> { { "enable", "On" }, { "disable", "Off" } };
        var odca = new ODCASettingsDataBinding();
        Run(ODCAUnitCommand.eODCAUnitCommand.Load, odca);
        // Read through reflection: at compile time the property has WPF's type, at run time the stand-in's.
        var view = (System.Windows.Data.CollectionView)typeof(ODCASettingsDataBinding).GetProperty("EnableSSLPortSettingEntries").GetValue(odca);
        var entries = ((IEnumerable<ComboxEntry>)view.SourceCollection).ToList();
        // The "On" entry's value is saved, and it reads back as the key "enable".
        odca.EnableSSLPortEntry = entries.First(e => e.Name == "On").Value;
        odca.PortNumber = 50001;
        // Saving the settings returns Stay.
        Assert.Equal(ODCASettingsNavCommand.eODCACommand.Stay, Run(ODCAUnitCommand.eODCAUnitCommand.Save, odca).NavCommand);

        var read = new ODCASettingsDataBinding();
        Run(ODCAUnitCommand.eODCAUnitCommand.Load, read);
        Assert.Equal(("enable", 50001), (read.EnableSSLPortEntry, read.PortNumber));
        read.PortNumber = 1;
        // Cancel throws away the unsaved port 1 and restores the saved 50001.
        Run(ODCAUnitCommand.eODCAUnitCommand.Cancel, read);
        Assert.Equal(50001, read.PortNumber);
    }

    [Fact]
    public void FieldValidateRefusesPortsAbove65535()
    {
        // 65535 passes and 65536 fails, so the upper limit 65535 is itself allowed.
        var odca = new ODCASettingsDataBinding { PortNumber = 65535, SSLPortNumber = 65536 };
        Assert.Equal(new[] { true, false }, _bl.FieldValidate(new Dictionary<string, object> { { "PortNumber", odca }, { "SSLPortNumber", odca } }).Values);
    }
}
