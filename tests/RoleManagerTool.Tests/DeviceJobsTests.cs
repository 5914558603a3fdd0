/*
 * Tests start DeviceStandInProcess instances, drive the deployment business logic through
 * ProcessCommand, and poll with WaitFor until the devices reach their final status. Run wraps a
 * unit command, passes the binding and any extra inputs, and returns the navigation command from
 * the result. Deploy needs a project: DeploymentLogicWithProject commits one holding a single user
 * and sets it as the logic's Unit before Start issues the command. Every process, project and
 * deployment is added to _owned as it is made, so the reverse walk in Dispose releases them newest
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using MidaTra.RoleManagerTool.BusinessLayer.Implementation;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool.Data;
using Xunit;

/// <summary>
/// Discovery, deployment (cancel, refresh of pending devices) and import from a device, against
/// the device stand-in on 127.0.0.2 - 127.0.0.4. Tests that change ODCASettings.config share the collection.
/// </summary>
[Collection("ODCASettings.config")]
public class DeviceJobsTests : IDisposable
{
    readonly string _dir = Path.Combine(Path.GetTempPath(), "rmt-deploy-" + Guid.NewGuid().ToString("N"));
    readonly List<IDisposable> _owned = new List<IDisposable>();

    public void Dispose()
    {
        // the deployments first, then the projects and the stand-ins
        _owned.AsEnumerable().Reverse().ToList().ForEach(o => o.Dispose());
        // Deletion errors are ignored so that a failed cleanup does not fail the test.
        try { Directory.Delete(_dir, true); } catch (IOException) { }
    }

    DeviceStandInProcess StandIn(string password, int importSeconds, params string[] addresses)
    {
        // The user name matches the one Deployment sends, and a password other than "secret" makes
        // that device refuse the credentials. Tests that must catch a device while it is Pending
        // pass a nonzero importSeconds.
        var s = new DeviceStandInProcess("admin", password, importSeconds, addresses);
        _owned.Add(s);
        return s;
    }

    IBusinessLayer DeploymentLogicWithProject()
    {
        Directory.CreateDirectory(_dir);
        var prj = Factory.CreateProject(Path.Combine(_dir, "site.rpf"));
        _owned.Add(prj);
        prj.AddUser(0).Name = "carol";
        // The project is committed before any deployment, and the rbac file checked later must
        // contain carol.
        prj.Commit();
        var bl = BusinessLogicFactory.GetDeploymentBusinessLogic();
        // Setting Unit gives Deploy a project to export. The discovery and validation tests use
        // logic without one.
        bl.Unit = prj;
        return bl;
    }

    internal static DeviceInfo Device(string ip) { return new DeviceInfo { Name = "dev" + ip, IP = IPAddress.Parse(ip), LastStatus = DeviceInfo.DeploymentStatus.New }; }

    static DeploymentNavCommand.eDeploymentCommand Run(IBusinessLayer bl, DeploymentUnitCommand.eDeploymentUnitCommand cmd, params object[] inputs)
    {
        IUnitOfWork unit;
        // The out unit is discarded, and the result is cast to DeploymentNavCommand to read the
        // next step.
        return ((DeploymentNavCommand)bl.ProcessCommand(out unit, new DeploymentUnitCommand { UnitCommand = cmd }, inputs)).NavCommand;
    }

    internal static DeploymentManagementDataBinding Deployment(params DeviceInfo[] devices)
    {
        return new DeploymentManagementDataBinding { UserName = "admin", Pwd = "secret", SelectedDevices = devices.ToList() };
    }

    void Start(IBusinessLayer bl, DeploymentManagementDataBinding dmdb)
    {
        Assert.Equal(DeploymentNavCommand.eDeploymentCommand.NEXT, Run(bl, DeploymentUnitCommand.eDeploymentUnitCommand.Deploy, dmdb));
        // DEP exists only after Deploy has run, so it is registered last. Because Dispose walks in
        // reverse, it is released before its devices and project.
        _owned.Add(dmdb.DEP);
    }

    [Fact]
    public void DiscoverFindsTheDevicesInTheRangeOnly()
    {
        StandIn("secret", 0, "127.0.0.2", "127.0.0.3", "127.0.0.4");
        var bl = BusinessLogicFactory.GetDeploymentBusinessLogic();
        // The range stops at the second of the three started addresses, so the third device must
        // not appear.
        var ddb = new DeploymentDataBinding { IPAddress = "127.0.0.2-127.0.0.3" };

        Assert.Equal(DeploymentNavCommand.eDeploymentCommand.NEXT, Run(bl, DeploymentUnitCommand.eDeploymentUnitCommand.DISCOVER, ddb));

        Assert.Equal(2, ddb.DeviceCount);
        // Sorting by name keeps the checks independent of the order in which discovery reports
        // devices.
        var found = ddb.FoundDevices.OrderBy(d => d.Name).ToList();
        Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, found.Select(d => d.IP.ToString()));
        Assert.Equal("standin-127-0-0-2", found[0].Name);
        Assert.Equal("Stand-in MFP 5000", found[0].Model);
        Assert.Equal("Loopback 127.0.0.2", found[0].Location);
        Assert.Equal("SYS-V1.00", found[0].FirmwareId);
        Assert.Equal("1.3.2", found[0].ApplicationSoftwareID);
        Assert.True(ddb.HasDevices);
        // DiscoveryControl lists only the devices whose software the shipped SupportVersions.config names.
        var main = BusinessLogicFactory.GetMainWindowBusinessLogic() as MainWindowBusinessLogic;
        // The software ID doubles as the failure message, naming the device that failed.
        Assert.All(found, d => Assert.True(d.IsEFI || main.IsSupportingVersion(d.ApplicationSoftwareID), d.ApplicationSoftwareID));
    }

    [Theory]
    [InlineData("IPAddressRange", "127.0.0.2-127.0.0.9", true)]
    [InlineData("IPAddressRange", "127.0.0.9-127.0.0.2", false)]
    [InlineData("IPAddressRange", "127.0.0-127.0.0.9", false)]
    [InlineData("IPAddress", "printer-3.example", true)]
    [InlineData("IPAddress", "10.0.0.300", false)]
    public void FieldValidateChecksAddressesAndRanges(string field, string text, bool valid)
    {
        // FieldValidate takes a field name mapped to its binding and returns a validity flag per
        // field. Reversed bounds, a three-part start address and an octet above 255 are refused,
        // while a host name passes as an address.
        var result = BusinessLogicFactory.GetDeploymentBusinessLogic().FieldValidate(
            new Dictionary<string, object> { { field, new DeploymentDataBinding { IPAddress = text } } });
        Assert.Equal(valid, result[field]);
    }

    [Fact]
    public void DeployReachesEachDeviceAndReportsWrongCredentialsAndAFailedRoleMap()
    {
        var good = StandIn("secret", 0, "127.0.0.2");
        StandIn("other", 0, "127.0.0.3");
        // The extra arguments make this device answer the role map import with OperationFailed.
        StandIn("secret", 0, "--rolemap-result", "OperationFailed", "127.0.0.4");
        var bl = DeploymentLogicWithProject();
        var dmdb = Deployment(Device("127.0.0.2"), Device("127.0.0.3"), Device("127.0.0.4"));
        var reported = new List<DeviceInfo>();
        // The list is locked in case reports for different devices arrive on different threads.
        dmdb.completeDel = (di, ex) => { lock (reported) reported.Add(di); };

        Start(bl, dmdb);

        // WaitFor polls until the binding reports every device done, and the device log becomes
        // the failure message.
        Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.AllDeploymentCompleted), good.Log);
        Assert.Equal(DeviceInfo.DeploymentStatus.Success, dmdb.SelectedDevices[0].LastStatus);
        Assert.Equal(DeviceInfo.DeploymentStatus.InvalidCredential, dmdb.SelectedDevices[1].LastStatus);
        // a device that answers the role map import with a failed result is not deployed
        Assert.Equal(DeviceInfo.DeploymentStatus.ErrorDuringDeployment, dmdb.SelectedDevices[2].LastStatus);
        // There is one report per device, failed ones included.
        Assert.Equal(3, reported.Count);
        Assert.Contains("carol", File.ReadAllText(good.Received("127.0.0.2", "site.rbac.xml")));
        Assert.True(File.Exists(good.Received("127.0.0.2", "site.rolemap.xml")));
    }

    [Fact]
    public void DeployWithoutSelectedDevicesIsAnError()
    {
        var dmdb = Deployment();
        Assert.Equal(DeploymentNavCommand.eDeploymentCommand.DeployError, Run(BusinessLogicFactory.GetDeploymentBusinessLogic(), DeploymentUnitCommand.eDeploymentUnitCommand.Deploy, dmdb));
        Assert.NotEqual("", dmdb.FormLevelError);
    }

    [Fact]
    public void CancelStopsARunningDeployment()
    {
        var device = StandIn("secret", 60, "127.0.0.2");
        var bl = DeploymentLogicWithProject();
        var dmdb = Deployment(Device("127.0.0.2"));
        Start(bl, dmdb);
        // The nonzero import delay keeps the device Pending long enough for Cancel to reach it
        // mid-deployment.
        Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.SelectedDevices[0].LastStatus == DeviceInfo.DeploymentStatus.Pending), device.Log);

        Assert.Equal(DeploymentNavCommand.eDeploymentCommand.NEXT, Run(bl, DeploymentUnitCommand.eDeploymentUnitCommand.Cancel, dmdb));

        // The status already reads Cancelled when the Cancel command returns, before the
        // deployment reports completion.
        Assert.Equal(DeviceInfo.DeploymentStatus.Cancelled, dmdb.SelectedDevices[0].LastStatus);
        Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.AllDeploymentCompleted));
        // The role map file never arrives, so the cancelled deployment did not go on to that step.
        Assert.False(File.Exists(device.Received("127.0.0.2", "site.rolemap.xml")));
    }

    [Fact]
    public void RedeployFinishesASuspendedDevice()
    {
        var device = StandIn("secret", 4, "127.0.0.2");
        var bl = DeploymentLogicWithProject();
        var dmdb = Deployment(Device("127.0.0.2"));
        Start(bl, dmdb);
        Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.SelectedDevices[0].LastStatus == DeviceInfo.DeploymentStatus.Pending), device.Log);
        dmdb.DEP.Suspend();     // as the tab does when it is left during a deployment
        // Only the devices still Pending after Suspend are handed to Redeploy, as the input after
        // the binding.
        var pending = dmdb.SelectedDevices.Where(d => d.LastStatus == DeviceInfo.DeploymentStatus.Pending).ToList();
        Assert.Single(pending);

        Assert.Equal(DeploymentNavCommand.eDeploymentCommand.NEXT, Run(bl, DeploymentUnitCommand.eDeploymentUnitCommand.Redeploy, dmdb, pending));

        Assert.True(DeviceStandInProcess.WaitFor(() => dmdb.AllDeploymentCompleted), device.Log);
        // pending holds the same DeviceInfo objects as SelectedDevices, so it shows the final
        // status.
        Assert.Equal(DeviceInfo.DeploymentStatus.Success, pending[0].LastStatus);
        Assert.True(File.Exists(device.Received("127.0.0.2", "site.rolemap.xml")));
    }
}
