/*
 * Tests the project data layer end to end. One theory builds a project file with or without a
 * password, fills in users, groups, roles, quotas, departments and a panel language, then commits
 * it. It reopens the file, checks that every value reads back, and checks that a wrong or missing
 * password is refused. Finally it clears the password and opens the file without one. A second
 * test reads the ODCA settings, saves a changed port and restores it. Each test gets its own
 * temporary folder, which Dispose removes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MidaTra.RoleManagerTool.Data;
using Xunit;

// One project file is open at a time in a process (RefCountedConnection.Obtain closes the others),
// so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataLayerTests : IDisposable
{
    readonly string _dir = Path.Combine(Path.GetTempPath(), "rmt-data-" + Guid.NewGuid().ToString("N"));
    string Rpf => Path.Combine(_dir, "p.rpf");

    public void Dispose()
    {
        // A folder that cannot be deleted is left behind rather than failing the test.
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }

    [Theory]
    [InlineData(null)]
    [InlineData("s3cret")]
    public void ProjectKeepsItsDataWhenReopened(string pwd)
    {
        using (var prj = Factory.CreateProject(Rpf, true, pwd))
        {
            var u = prj.AddUser(0);
            // Each name is set twice, and the checks after reopening expect only the second value.
            u.Name = "O'Brien";
            u.Name = "bob";
            var g = prj.AddGroup();
            g.Name = "team";
            g.Name = "staff";
            var r = prj.AddRole();
            r.Name = "printers";
            r.Permissions = new[] { Permission.PrintJob, Permission.ColorPrint };
            u.Roles = new[] { r };
            u.Groups = new[] { g };
            g.Roles = new[] { r };
            u.Quotas = new[] { new Quota { type = Quota.Type.Color, dflt = 10.5, current = 3, quotaSetting = true } };
            u.Departments = new[] { "42" };
            u.PanelLanguage = new CultureInfo("de-DE");
            prj.Commit();
        }
        if (pwd != null)
        {
            // Both a wrong password and no password at all must raise ArgumentException, and the
            // first one's message must mention "password".
            Assert.Contains("password", Assert.Throws<ArgumentException>(() => Factory.OpenProject(Rpf, "wrong")).Message);
            Assert.Throws<ArgumentException>(() => Factory.OpenProject(Rpf));
        }
        using (var prj = Factory.OpenProject(Rpf, pwd))
        {
            // Looks the user up as "BOB" while it is stored as "bob", so the check passes only if
            // name lookup ignores case.
            var u = prj.ResolveAll<IUser>(new[] { "BOB" }).Single().Value;
            Assert.Equal("bob", u.Name);
            Assert.False(u.IsBuiltIn);
            Assert.Equal("de-DE", u.PanelLanguage.Name);
            Assert.Equal("printers", u.Roles.Single().Name);
            Assert.Equal(u.Groups.Single(), prj.ResolveAll<IGroup>(new[] { "staff" }).Single().Value);
            Assert.Equal("printers", u.Groups.Single().Roles.Single().Name);
            var q = u.Quotas.Single();
            Assert.Equal(Quota.Type.Color, q.type);
            Assert.Equal(10.5, q.dflt);
            Assert.True(q.quotaSetting);
            Assert.Equal("42", u.Departments.Single());
            // "print%" has to match exactly one role, "printers".
            var r = prj.ResolveAll<IRole>("print%").Single().Value;
            // The permissions are sorted before comparing, so the order in which they are stored
            // does not matter.
            Assert.Equal(new[] { Permission.PrintJob, Permission.ColorPrint }, r.Permissions.OrderBy(p => p).ToArray());
            // Besides the added user, the project holds 8 built-in users.
            Assert.Equal(8, prj.Users.Count(x => x.IsBuiltIn));
            // Clears the password, so the next open succeeds without one.
            prj.SetEncryptionPassword(null);
        }
        using (var prj = Factory.OpenProject(Rpf))
            Assert.Single(prj.ResolveAll<IUser>(new[] { "bob" }));
    }

    [Fact]
    public void OdcaSettingsAreReadAndSaved()
    {
        var s = Factory.GetODCASetting();
        // These are the values expected from the settings as they stand before the test; the
        // finally block writes port 49629 back so later runs see the same start.
        Assert.Equal(("enable", 49629, "disable", 49630), (s.EnablePort, s.PortNumber, s.EnableSSLPort, s.SSLPortNumber));
        s.PortNumber = 50000;
        try
        {
            s.SaveODCASettings(s);
            Assert.Equal(50000, Factory.GetODCASetting().PortNumber);
        }
        finally
        {
            s.PortNumber = 49629;
            s.SaveODCASettings(s);
        }
    }
}
