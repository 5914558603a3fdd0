/*
 * Tests take a project through the exporters and importers that BusinessLogicFactory loads. They
 * check the written XML with LINQ to XML, and check imported roles, groups and user rows against
 * hand-written documents. Each test gets a new project from the base class. Path1 walks a
 * slash-separated element path. Make builds importers or exporters by type name from the assembly
 * that holds the default importer, which reaches the versions the factory does not pick by
 * default. The factory's own choice of classes comes from configuration, so that test runs in a
 * separate AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using Xunit;

/// <summary>
/// Import/export (ImportExport.dll) through BusinessLogicFactory: the defaults ExporterV1 and ImporterEBXV0,
/// then the older/newer importers and writers that only a configured key reaches.
/// </summary>
[Collection("BusinessLayer")]
public class ImportExportTests : BusinessLayerTestBase
{
    /// <summary>
    /// This is the prefix for the full type names that Make and the configuration test resolve.
    /// </summary>
    const string Ns = "MidaTra.RoleManagerTool.BusinessLayer.Implementation.";
    // The V0 importer takes its namespaces from its properties; the hand-made files use these two.
    const string UmNs = "urn:test:user-management", RmNs = "urn:test:role-map";
    /// <summary>
    /// This is the namespace of the document given to ImporterEBXV3, whose namespace properties the
    /// test leaves unset.
    /// </summary>
    const string V3Ns = "http://www.mfp-vendor.example/UserManagement";

    public ImportExportTests() => CreateProject(Pdb());

    FileInfo Out(string name) => new FileInfo(Path.Combine(Dir, name));

    // Importers/exporters other than the defaults, built from the assembly the factory loads.
    static T Make<T>(string type) => (T)Activator.CreateInstance(BusinessLogicFactory.GetImporter().GetType().Assembly.GetType(Ns + type));

    /// <summary>
    /// Every step uses the namespace of the starting element, and ?. turns a missing step into null
    /// instead of an exception. For example, Path1(fax, "Total/Erasable") is null when Total has no
    /// Erasable child.
    /// </summary>
    static XElement Path1(XElement e, string path) => path.Split('/').Aggregate(e, (x, n) => x?.Element(e.Name.Namespace + n));

    [Fact]
    public void ExportWritesRolesGroupsUsersAndRoleMapInInvariantCulture()
    {
        var role = Prj.AddRole();
        role.Name = "Sales";
        role.Permissions = new[] { Permission.CopyJob, Permission.DeviceSetting };
        role.LdapAttributes = new Dictionary<string, string> { { "department", "Sales" } };
        var group = Prj.AddGroup();
        group.Name = "Team";
        group.Roles = new[] { role };
        var u = Prj.AddUser(0);
        u.Name = "alice";
        u.Roles = new[] { role };
        u.Groups = new[] { group };
        // Under de-DE these fractional values would be written with commas unless the exporter
        // formats them invariantly.
        u.Quotas = new[] { new Quota { type = Quota.Type.Color, dflt = 12.5, current = 3.25, quotaSetting = true } };
        u.Counters = new[] { new Counter { type = Counter.Type.BlackPrinter, pageSize = Counter.PageSize.A4, value = 7 },
            new Counter { type = Counter.Type.EcoPrinterBlackPrint, pageSize = Counter.PageSize.SingleSmall, value = 2 },
            new Counter { type = Counter.Type.EcoFax, pageSize = Counter.PageSize.SingleSmall, value = 1 },
            new Counter { type = Counter.Type.EcoFaxErasable, pageSize = Counter.PageSize.SingleSmall, value = 3 } };
        Prj.Commit();

        var culture = Thread.CurrentThread.CurrentCulture;
        // The culture is switched only around the export and is restored in finally even if the
        // export throws.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            using (var exp = BusinessLogicFactory.GetExporter())
            {
                exp.ExportCombined(Prj, Out("rbac.xml"));
                exp.ExportRoleMap(Prj, Out("rolemap.xml"));
            }
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }

        var root = XDocument.Load(Out("rbac.xml").FullName).Root;
        var ns = root.Name.Namespace;
        var r = Path1(root, "RBACManager/Roles").Elements().Single(e => Path1(e, "Information/Name").Value == "Sales");
        // The permissions are sorted so that the check does not depend on the order in which they
        // are written.
        Assert.Equal(new[] { "CopyJob", "DeviceSetting" }, r.Descendants(ns + "Permission").Select(p => p.Value).OrderBy(p => p));
        var g = Path1(root, "GroupManager/Groups").Elements().Single(e => Path1(e, "Information/Name").Value == "Team");
        Assert.Equal("Sales", Path1(g, "Information/Roles/Role").Value);
        var a = Path1(root, "UserManager/Users").Elements().Single(e => Path1(e, "Information/Name").Value == "alice");
        Assert.Equal(("Sales", "Team"), (Path1(a, "Information/Roles/Role").Value, Path1(a, "Information/Groups/Group").Value));
        // The period separators in 12.5 and 3.25 show the values were written in the invariant
        // culture despite de-DE.
        Assert.Equal(("12.5", "3.25"), (Path1(a, "Information/AccountingProperty/Quota/fullColorDefaultQuantity").Value,
            Path1(a, "Information/AccountingProperty/Quota/fullColorRemainingQuantity").Value));
        // Among the paperCount children, the A4 black count is picked by its paperSize attribute.
        Assert.Equal("7", Path1(a, "Information/AccountingProperty/Counters/Printer/PrintCounter/Black").Elements(ns + "paperCount")
            .Single(p => (string)p.Attribute("paperSize") == "A4").Value);
        Assert.Equal("10", Path1(a, "Information/AccountingProperty/Counters/Printer/Total/blackPageCount").Value);

        var map = XDocument.Load(Out("rolemap.xml").FullName).Root;
        var set = map.Elements(map.Name.Namespace + "RoleSet").Single();
        // The role's LDAP attribute becomes a Condition in the role map, paired with the role
        // name.
        Assert.Equal(("Sales", "department", "Sales"), (Path1(set, "Role").Value, Path1(set, "Condition/AttributeName").Value, Path1(set, "Condition/AttributeValue").Value));
    }

    /// <summary>
    /// The document holds IDs, an unknown permission name, a disabled colour quota, and counters
    /// under the print, fax, transmission and OCR branches, so each importer mapping has a value to
    /// check.
    /// </summary>
    const string Combined = @"<ExportImportCombinedInfo xmlns='" + UmNs + @"'>
  <RBACManager><Roles>
    <Role ID='5'><Information><Name>Sales</Name><Permissions><Permission>CopyJob</Permission><Permission>NoSuch</Permission></Permissions></Information></Role>
  </Roles></RBACManager>
  <GroupManager><Groups>
    <Group ID='7'><Information><Name>Team</Name><Roles><Role>Sales</Role></Roles></Information></Group>
  </Groups></GroupManager>
  <UserManager><Users>
    <User ID='9'><Information><Name>alice</Name><Roles><Role>Sales</Role></Roles>
      <AccountingProperty><Quota><fullColorQuotaEnabled>0</fullColorQuotaEnabled><fullColorDefaultQuantity>12.5</fullColorDefaultQuantity></Quota>
      <Counters>
        <Printer>
          <PrintCounter><Black><paperCount paperSize='A4'>7</paperCount>
            <EcoCount><Single><Small><TwoIn1>2</TwoIn1></Small></Single></EcoCount></Black></PrintCounter>
          <FaxCounter>
            <Black><EcoCount><Single><Small><OneIn1>1</OneIn1></Small></Single></EcoCount></Black>
            <Erasable><EcoCount><Single><Small><OneIn1>3</OneIn1></Small></Single></EcoCount></Erasable>
          </FaxCounter>
        </Printer>
        <Facsimile><Transmission><largeCount>5</largeCount><paperCount paperSize='A4'>8</paperCount></Transmission><OCRCounter><smallCount>6</smallCount></OCRCounter></Facsimile>
      </Counters></AccountingProperty></Information></User>
  </Users></UserManager>
</ExportImportCombinedInfo>";

    /// <summary>
    /// AnyOtherUser names the role in lower case, and the import test still expects Sales to become
    /// the default.
    /// </summary>
    const string RoleMap = @"<RoleSetting xmlns='" + RmNs + @"'>
  <RoleSet><Condition><AttributeName>department</AttributeName><AttributeValue>Sales</AttributeValue></Condition><Role>Sales</Role></RoleSet>
  <AnyOtherUser>sales</AnyOtherUser>
</RoleSetting>";

    IImporter DefaultImporter()
    {
        var imp = BusinessLogicFactory.GetImporter();
        imp.RBACNameSpace = UmNs;
        imp.RoleMapNameSpace = RmNs;
        return imp;
    }

    // With each namespace set to its own file's URI, roles, groups and users are found.
    [Fact]
    public void ImportReadsRolesGroupsAndRoleMapIntoTheProject()
    {
        var imp = DefaultImporter();
        var doc = XDocument.Parse(Combined);
        // The third argument is a limit, and 100 leaves room for every entry in this document.
        var roles = imp.ImportRoles(doc, Prj, 100);
        // The ID attribute becomes the role's Id, and the unknown permission NoSuch is dropped.
        Assert.Equal(("Sales", 5), (roles.Single().Name, roles.Single().Id));
        Assert.Equal(new[] { "CopyJob" }, roles.Single().Permissions.Select(p => p.ToString()));
        var group = imp.ImportGroups(doc, Prj, 100).Single();
        Assert.Equal(("Team", "Sales"), (group.Name, group.Roles.Single().Name));

        var sales = roles.Single();
        // A prior attribute under a different key shows whether the import keeps or replaces the
        // role's LDAP attributes.
        sales.LdapAttributes = new Dictionary<string, string> { { "Department", "Old" } };
        Prj.roleOverwrite = false;
        // With roleOverwrite off, the old attribute stays, yet the AnyOtherUser entry still marks
        // Sales as the default.
        imp.ImportRoleMaps(XDocument.Parse(RoleMap), Prj);
        Assert.Equal("Old", sales.LdapAttributes.Single().Value);
        Assert.True(sales.IsDefault);
        Prj.roleOverwrite = true;
        // With overwrite on, the map's condition replaces the old entry rather than joining it, so
        // Single still holds.
        imp.ImportRoleMaps(XDocument.Parse(RoleMap), Prj);
        Assert.Equal("Sales", sales.LdapAttributes.Single().Value);
    }

    // Both fax eco counters, transmission large/per-size, OCR, a single paperCount, the black-print eco label.
    [Fact]
    public void ImportUsersReadsQuotasAndCounters()
    {
        // Each user comes back as a row keyed by column label, and fullColorQuotaEnabled 0 shows
        // as Off.
        var u = DefaultImporter().ImportUsers(XDocument.Parse(Combined)).Single();
        Assert.Equal(("9", "alice", "Sales", "Off", "12.5"), (u["UserId"], u["UserName"], u["Role"], u["Color Quota Setting"], u["Default Color Quota"]));
        Assert.Equal(("1", "3"), (u["Eco Fax Single Small"], u["Eco Fax Erasable Single Small"]));
        Assert.Equal(("5", "8", "6"), (u["Black Fax Transmission large"], u["Black Fax Transmission A4"], u["TotalCount small"]));
        Assert.Equal(("7", "2"), (u["Black Printer A4"], u["Eco Printer BlackPrint Single_2in1 Small"]));
    }

    // A role without a Permissions element and a group without a Roles element are imported with none.
    [Theory]
    [InlineData("ImporterEBXV0")]
    [InlineData("ImporterEBXV1")]
    [InlineData("ImporterEBXV2")]
    public void RoleWithoutPermissionsAndGroupWithoutRolesAreImported(string importer)
    {
        // Every importer version reads the same namespace the document uses, so only its handling
        // of the missing elements differs.
        var imp = Make<IImporter>(importer);
        imp.RBACNameSpace = BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE;
        var doc = XDocument.Parse("<R xmlns='" + BusinessLayerUtilities.USER_MANAGEMENT_NAMESPACE + "'><RBACManager><Roles><Role ID='5'><Information><Name>Plain</Name></Information></Role></Roles></RBACManager>" +
            "<GroupManager><Groups><Group ID='7'><Information><Name>Team</Name></Information></Group></Groups></GroupManager></R>");
        Assert.Equal("Plain", imp.ImportRoles(doc, Prj, 100).Single().Name);
        Assert.Equal("Team", imp.ImportGroups(doc, Prj, 100).Single().Name);
    }

    // The large sheet/toner-erase labels, an updated group not counted against the limit; a new group
    // without a Roles element is imported too.
    [Fact]
    public void ImporterV3LabelsLargeCountsAndCountsUpdatedGroupsOnce()
    {
        Prj.AddGroup().Name = "Team";
        Prj.Commit();
        Prj.groupOverwrite = true;
        // Team carries an empty Roles element and New has none at all.
        var doc = XDocument.Parse(@"<R xmlns='" + V3Ns + @"'>
  <GroupManager><Groups>
    <Group ID='1'><Information><Name>Team</Name><Roles/></Information></Group>
    <Group ID='2'><Information><Name>New</Name></Information></Group>
  </Groups></GroupManager>
  <UserManager><Users><User ID='1'><Information><Name>bob</Name><AccountingProperty><Counters><Printer>
    <FaxCounter><Total><SheetCount><smallCount>3</smallCount><largeCount>4</largeCount></SheetCount></Total></FaxCounter>
    <TonerEraseCounter><Total><largeCount>6</largeCount></Total></TonerEraseCounter>
  </Printer></Counters></AccountingProperty></Information></User></Users></UserManager>
</R>");
        var imp = Make<IImporter>("ImporterEBXV3");
        // The limit is one more than the current group count. Both groups fit only if the
        // overwritten Team is not counted as a new one.
        var groups = imp.ImportGroups(doc, Prj, Prj.GetPaged<IGroup>().Count() + 1);
        Assert.Equal(new[] { "Team", "New" }, groups.Select(g => g.Name));
        var u = imp.ImportUsers(doc).Single();
        Assert.Equal(("3", "4", "6"), (u["Fax Print Sheet small"], u["Fax Print Sheet large"], u["Toner Erase large"]));
    }

    // The V0 writer puts the erasable fax counters beside Total, where the importers read them; every
    // writer takes the erasable fax eco count from its own counter, and V0 sums the black eco counts.
    [Theory]
    [InlineData("ExporterV0")]
    [InlineData("ExporterV1")]
    [InlineData("ExporterV2")]
    [InlineData("ExporterV3")]
    public void ExportersWriteErasableFaxCountersBesideTotal(string exporter)
    {
        var u = Prj.AddUser(0);
        u.Name = "eve";
        // EcoFax 1 and EcoCopyBlack 4 are black eco counts, while EcoFaxErasable 3 must land under
        // Erasable.
        u.Counters = new[] { new Counter { type = Counter.Type.EcoFax, pageSize = Counter.PageSize.SingleSmall, value = 1 },
            new Counter { type = Counter.Type.EcoFaxErasable, pageSize = Counter.PageSize.SingleSmall, value = 3 },
            new Counter { type = Counter.Type.EcoCopyBlack, pageSize = Counter.PageSize.SingleSmall, value = 4 } };
        Prj.Commit();
        using (var exp = Make<IExport>(exporter))
            exp.ExportCombined(Prj, Out("x.xml"));
        var user = XDocument.Load(Out("x.xml").FullName).Root.Descendants().Single(e => e.Name.LocalName == "User" && e.Descendants().Any(n => n.Name.LocalName == "Name" && n.Value == "eve"));
        // Only the FaxCounter under Printer is checked, not any other element with that name.
        var fax = user.Descendants().First(e => e.Name.LocalName == "FaxCounter" && e.Parent.Name.LocalName == "Printer");
        Assert.Contains("3", Path1(fax, "Erasable/EcoCount").Descendants().Select(e => e.Value));
        // A null here means the writer did not nest Erasable inside Total.
        Assert.Null(Path1(fax, "Total/Erasable"));
        if (exporter == "ExporterV0")
            Assert.Equal("5", Path1(fax.Parent, "Total/blackPageCount").Value);
    }

    // The settings can only come from the config file, which Mono reads once per process, so the
    // factory runs in an app domain of its own with a config file naming the keys.
    [Fact]
    public void KeySettingsNameTheImporterAndExporterAndBadSpecsAreRefused()
    {
        // Import.Key and Export.Key both name the entry IE, whose value lists the assembly, the
        // importer type and the exporter type. IE.Missing names types that do not exist, and
        // IE.Short has only two parts.
        var cfg = Path.Combine(Dir, "test.config");
        File.WriteAllText(cfg, "<configuration><appSettings><add key='Import.Key' value='IE'/><add key='Export.Key' value='IE'/>" +
            "<add key='IE' value='ImportExport.dll;" + Ns + "ImporterEBXV3;" + Ns + "ExporterV0'/>" +
            "<add key='IE.Missing' value='ImportExport.dll;No.Such.Importer;No.Such.Exporter'/><add key='IE.Short' value='ImportExport.dll;X'/></appSettings></configuration>");
        // The new domain reads cfg as its configuration file and shares the test's base directory,
        // so it loads the same assemblies.
        var d = AppDomain.CreateDomain("config", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = cfg });
        try
        {
            d.DoCallBack(() =>
            {
                // Err maps an action to the name of the exception it throws, or to none, so each
                // outcome can cross back as plain text.
                string Err(Action a) { try { a(); return "none"; } catch (Exception e) { return e.GetType().Name; } }
                // All results travel back as one string in domain data, which GetData reads in the
                // calling domain.
                AppDomain.CurrentDomain.SetData("r", string.Join(" ", BusinessLogicFactory.GetImporter().GetType().Name, BusinessLogicFactory.GetExporter().GetType().Name,
                    Err(() => BusinessLogicFactory.GetImporter("IE.Missing")), Err(() => BusinessLogicFactory.GetExporter("IE.Missing")),
                    Err(() => BusinessLogicFactory.GetImporter("IE.Short"))));
            });
            // IE made the factory choose V3 and V0. The missing types gave ArgumentNullException
            // and the two-part spec gave InvalidDataException.
            Assert.Equal("ImporterEBXV3 ExporterV0 ArgumentNullException ArgumentNullException InvalidDataException", d.GetData("r"));
        }
        finally { AppDomain.Unload(d); }
    }
}
