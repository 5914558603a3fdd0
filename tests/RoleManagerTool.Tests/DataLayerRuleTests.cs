/*
 * Each test creates a new project file in its own temporary directory through
 * Factory.CreateProject. It then checks one data-layer rule by calling IProject members directly:
 * name ordinals, group membership, the Xform walk, counters, the single default role, aggregate
 * units of work and quota values under a comma culture. Dispose releases the project before its
 * directory is deleted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using MidaTra.RoleManagerTool.Data;
using Xunit;

// Rules of the data layer, each through IProject as the program uses it.
public class DataLayerRuleTests : IDisposable
{
    readonly string _dir = Path.Combine(Path.GetTempPath(), "rmt-rules-" + Guid.NewGuid().ToString("N"));
    readonly IProject _prj;

    public DataLayerRuleTests()
    {
        new DataLayerTests().Dispose(); // puts the template where Factory looks for it
        _prj = Factory.CreateProject(Path.Combine(_dir, "p.rpf"));
    }

    public void Dispose()
    {
        _prj.Dispose();
        // A failed delete is ignored so that cleanup cannot fail a test that passed.
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }

    IGroup Group(string name) { var g = _prj.AddGroup(); g.Name = name; return g; }
    IRole BuiltInRole(string name) => _prj.Roles.Single(r => r.Name == name);

    [Fact]
    public void OrdinalsByNameCountInTheirOwnTable()
    {
        Group("b");
        Group("d");
        // The expected ordinal is the number of names in the same table that sort before the given
        // one. Of the two groups only "b" precedes "c", giving 1, and roles add nothing to it.
        Assert.Equal(1, _prj.GetOrdinalByName<IGroup>("c"));
        Assert.Equal(3, _prj.GetOrdinalByName<IRole>("B")); // Administrator, AddressBookRemoteOperator, Auditor
    }

    [Fact]
    public void GroupListsItsMembers()
    {
        var g = Group("staff");
        var u = _prj.AddUser(0);
        u.Name = "bob";
        // Membership is set only from the user's side. Both asserts below show that the group sees
        // it, in Users and in its paged view alike.
        u.Groups = new[] { g };
        Assert.Equal(new[] { "bob" }, g.Users.Select(x => x.Name).ToArray());
        Assert.Equal(new[] { "bob" }, g.GetPagedUsers().Select(x => x.Name).ToArray());
    }

    [Fact]
    public void XformSeesGroupParentsAndTheMembersOwnBuiltInFlag()
    {
        var parent = Group("parent");
        var child = Group("child");
        child.Groups = new[] { parent };
        var bob = _prj.AddUser(0);
        bob.Name = "bob";
        bob.Roles = new[] { BuiltInRole("User") };
        // The built-in admin joins only parent, so child has no direct members of its own.
        _prj.Users.Single(x => x.Name == "admin").Groups = new[] { parent };

        var seen = new List<string>();
        Func<IEnumerable<IUser>, string> flags = us => string.Join(",", us.Select(x => x.Name + ":" + x.IsBuiltIn));
        // For a group, the callback records its parents with their member counts, then its child
        // groups, then its users with IsBuiltIn. Of the roles, only User is recorded.
        _prj.Xform(seen,
            xformGroup: (x, l) => l.Add(x.Name + "<" + string.Join(",", x.Groups.Select(p => p.Name + ":" + p.Users.Count())) + ">"
                + string.Join(",", x.ChildGroups.Select(c => c.Name)) + "|" + flags(x.Users)),
            xformRole: (x, l) => { if (x.Name == "User") l.Add("User|" + flags(x.AssignedUsers)); });
        // Ordinal sorting makes the check independent of visit order, and "User" comes first
        // because uppercase letters precede lowercase ones. bob:False shows that a user made by
        // AddUser is not built in.
        Assert.Equal(new[] { "User|bob:False", "child<parent:1>|", "parent<>child|admin:True" }, seen.OrderBy(s => s, StringComparer.Ordinal).ToArray());
    }

    [Fact]
    public void CountersAreReadThroughTheUserJoin()
    {
        var u = _prj.AddUser(0);
        u.Counters = new[] { new Counter { type = Counter.Type.FullColorCopier, pageSize = Counter.PageSize.A4, value = 7 } };
        // Pairs whose Item2 is null are skipped, so the single match is the counter stored for
        // this user.
        Assert.Equal(7, _prj.GetUsers2Counters().Single(t => t.Item1.Id == u.Id && t.Item2 != null).Item2.value);
    }

    [Fact]
    public void SecondDefaultRoleIsRefused()
    {
        var r = _prj.AddRole();
        r.Name = "printers";
        // While User holds the default flag, giving it to printers throws.
        Assert.Contains("another Role", Assert.Throws<InvalidOperationException>(() => r.IsDefault = true).Message);
        BuiltInRole("User").IsDefault = true; // the default itself may be set again
    }

    class Unit : IUnitOfWork
    {
        public bool Completed;
        public void Begin() { }
        public void Complete(ProgressReport progressHdlr = null) => Completed = true;
        public void Dispose() { }
    }

    [Fact]
    public void AggregateWorkCompletesUnitsOfOtherKinds()
    {
        var other = new Unit();
        var work = _prj.CreateAggregateWork(new IUnitOfWork[] { _prj.AddUser(0), other });
        work.Begin();
        work.Complete();
        Assert.True(other.Completed);
    }

    [Fact]
    public void QuotasKeepTheirFractionsUnderACommaCulture()
    {
        var culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var u = _prj.AddUser(0);
            u.Quotas = new[] { new Quota { type = Quota.Type.Black, dflt = 1.5, current = 0.5 } };
            // The second assignment replaces the first. Single fails if both Black quotas
            // remained.
            u.Quotas = new[] { new Quota { type = Quota.Type.Black, dflt = 2.5, current = 1.25 } };
            var q = u.Quotas.Single();
            Assert.Equal((2.5, 1.25), (q.dflt, q.current));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
