/*
 * Runs the discovery panel's search and the deployment tab's Deploy, Redeploy and Cancel commands,
 * with ProcessCommand choosing by the command's enum value. A search parses the typed address or
 * range and runs Discovery synchronously. Found devices go into the DeploymentDataBinding under
 * that binding's Lock, because they arrive from worker threads. A deployment records its devices
 * in _running before the engine starts. The engine's Completed and Progress events then feed
 * DeviceEnded, which reports each device once and flags the job done when the set is empty.
 * FieldValidate checks the same address text before a search is run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using MidaTra.RoleManagerTool.Data;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Business logic of the deployment tab and the discovery panel: finds devices and deploys
    /// the project (Unit) to them.
    /// </summary>
    public class DeploymentBusinessLogic : IBusinessLayer
    {
        private const string _ipAddressRange = "IPAddressRange";
        private const string _ipAddress = "IPAddress";

        // the devices of the running Deploy or Redeploy that have not been reported yet
        private readonly HashSet<DeviceInfo> _running = new HashSet<DeviceInfo>();
        /// <summary>
        /// The binding of the latest Deploy or Redeploy, which DeviceEnded reports to; it is only
        /// read and written under the _running lock.
        /// </summary>
        private DeploymentManagementDataBinding _dmdb;

        public IUnitOfWork Unit { get; set; }

        /// <summary>
        /// DISCOVER takes a DeploymentDataBinding; Deploy and Cancel a
        /// DeploymentManagementDataBinding; Redeploy that binding and the List of pending devices.
        /// </summary>
        public NavigationCommand ProcessCommand(out IUnitOfWork unit, UnitCommand command, params object[] inputs)
        {
            unit = Unit;
            DeploymentNavCommand nav = new DeploymentNavCommand();
            DeploymentUnitCommand cmd = command as DeploymentUnitCommand;
            // Any value outside the four cases leaves nav at its default NEXT.
            switch (cmd.UnitCommand)
            {
                case DeploymentUnitCommand.eDeploymentUnitCommand.DISCOVER:
                    Discover(inputs[0] as DeploymentDataBinding, nav);
                    break;
                case DeploymentUnitCommand.eDeploymentUnitCommand.Deploy:
                    DeploymentManagementDataBinding dmdb = inputs[0] as DeploymentManagementDataBinding;
                    // Deploy sends the binding's SelectedDevices, while Redeploy sends the list
                    // passed as the second input.
                    Deploy(dmdb, dmdb.SelectedDevices, nav, false);
                    break;
                case DeploymentUnitCommand.eDeploymentUnitCommand.Redeploy:
                    Deploy(inputs[0] as DeploymentManagementDataBinding, inputs[1] as List<DeviceInfo>, nav, true);
                    break;
                case DeploymentUnitCommand.eDeploymentUnitCommand.Cancel:
                    // Nothing running is not an error: the tab only goes back to its idle state.
                    DeploymentManagementDataBinding cdmdb = inputs[0] as DeploymentManagementDataBinding;
                    if (cdmdb.DEP != null)
                        cdmdb.DEP.CancelDeployment();
                    break;
            }
            return nav;
        }

        private void Discover(DeploymentDataBinding ddb, DeploymentNavCommand nav)
        {
            // Earlier results and errors are cleared first, and the list is cleared under Lock,
            // the rule FoundDevices keeps.
            ddb.FormLevelError = "";
            lock (ddb.Lock)
                ddb.FoundDevices.Clear();
            IPAddress from, to;
            try
            {
                string[] range = ddb.IPAddress.Split('-');
                from = ToIPv4(range[0].Trim());
                to = (range.Length == 2) ? ToIPv4(range[1].Trim()) : from;
            }
            catch (Exception e)
            {
                // Bad text or a failed DNS lookup ends the search here, with BACK and the
                // exception text.
                ddb.FormLevelError = e.Message;
                nav.NavCommand = DeploymentNavCommand.eDeploymentCommand.BACK;
                return;
            }

            IDiscovery discovery = new Discovery
            {
                SnmpCommunity = ConfigurationManager.AppSettings.Get("SnmpCommunity") ?? "public",
                SnmpTimeout = BusinessLayerUtilities.ToInt(ConfigurationManager.AppSettings.Get("SnmpTimeout"), 2000)
            };
            // Blocks until the sweep ends. The callback runs on several worker threads at once,
            // hence the lock around both updates. ContinueSearch is polled once per address, so
            // clearing it stops the sweep early.
            discovery.Discover(from, to, di => {
                lock (ddb.Lock)
                {
                    ddb.FoundDevices.Add(di);
                    ddb.DeviceCount += 1;
                }
            }, () => ddb.ContinueSearch);
            // Set after the sweep, once every callback has returned.
            ddb.HasDevices = ddb.FoundDevices.Count > 0;
        }

        // An IPv4 address as typed, or the first IPv4 address of a host name.
        private static IPAddress ToIPv4(string host)
        {
            IPAddress ip;
            // A literal IPv4 address is used as is. Anything else, including an IPv6 literal, goes
            // to DNS, and First throws when no IPv4 address comes back, which Discover reports as
            // an error.
            if (IPAddress.TryParse(host, out ip) && ip.AddressFamily == AddressFamily.InterNetwork)
                return ip;
            return Dns.GetHostAddresses(host).First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        private void Deploy(DeploymentManagementDataBinding dmdb, List<DeviceInfo> devices, DeploymentNavCommand nav, bool resume)
        {
            dmdb.FormLevelError = "";
            // The engine and its two handlers are created once per binding and reused by later
            // runs, so the handlers are never added twice.
            if (dmdb.DEP == null)
            {
                dmdb.DEP = BusinessLogicFactory.GetDeployer();
                dmdb.DEP.Completed += DeviceEnded;
                // A device cancelled before its state machine ran is reported by Progress only.
                dmdb.DEP.Progress += (di, progress) => {
                    if (progress == DeploymentProgress.Cancelled)
                        DeviceEnded(di, null);
                };
            }
            try
            {
                // An empty list is reported as DeployError through the catch below, which also
                // empties _running so that late events of an earlier job are ignored.
                if (devices == null || devices.Count == 0)
                    throw new ArgumentException("No device selected");
                // The set is filled before the engine starts, so a device that ends at once is
                // already there for DeviceEnded to find. Replacing the set drops any device still
                // pending from an earlier job.
                lock (_running)
                {
                    _dmdb = dmdb;
                    _running.Clear();
                    _running.UnionWith(devices);
                }
                // Cleared before the start; DeviceEnded sets it again when the last device ends.
                dmdb.AllDeploymentCompleted = false;
                NetworkCredential creds = new NetworkCredential(dmdb.UserName, dmdb.Pwd);
                dmdb.DEP.DeployCounters = dmdb.DeployCounters;
                // Redeploy asks each device for its deployment status instead of deploying afresh.
                if (resume)
                    dmdb.DEP.QueryDeploymentStatusAsync(devices, creds, Unit as IProject, null, dmdb.Retries);
                else
                    dmdb.DEP.DeployProjectAsync(devices, creds, Unit as IProject, dmdb.Retries);
            }
            catch (Exception e)
            {
                lock (_running)
                    _running.Clear();
                dmdb.FormLevelError = e.Message;
                nav.NavCommand = DeploymentNavCommand.eDeploymentCommand.DeployError;
            }
        }

        // Reports each device of the running job once, then the whole job.
        private void DeviceEnded(DeviceInfo di, Exception[] exceptions)
        {
            DeploymentManagementDataBinding dmdb;
            bool last;
            lock (_running)
            {
                // A device not in the set is ignored, so a second report for the same device, from
                // the other event, is dropped, as are devices of an earlier job.
                if (!_running.Remove(di))
                    return;
                dmdb = _dmdb;
                last = _running.Count == 0;
            }
            // The callback and the flag run outside the lock. For example, with three devices the
            // first two calls each remove one device and report it, and the third also sets
            // AllDeploymentCompleted.
            if (dmdb.completeDel != null)
                dmdb.completeDel(di, exceptions);
            if (last)
                dmdb.AllDeploymentCompleted = true;
        }

        /// <summary>
        /// "IPAddressRange": two IPv4 addresses, the first not above the second.
        /// "IPAddress": an IPv4 address or a host name.
        /// The value of either is the DeploymentDataBinding whose IPAddress is checked.
        /// </summary>
        public Dictionary<string, bool> FieldValidate(Dictionary<string, object> fieldValuePair)
        {
            Dictionary<string, bool> result = new Dictionary<string, bool>();
            foreach (KeyValuePair<string, object> kv in fieldValuePair)
            {
                DeploymentDataBinding ddb = kv.Value as DeploymentDataBinding;
                // A missing binding or missing text counts as empty, which fails both checks.
                string text = (ddb == null || ddb.IPAddress == null) ? "" : ddb.IPAddress.Trim();
                IPAddress from, to;
                switch (kv.Key)
                {
                    case _ipAddressRange:
                        string[] range = text.Split('-');
                        result[kv.Key] = range.Length == 2 && IsIPv4(range[0].Trim(), out from) && IsIPv4(range[1].Trim(), out to)
                                         && from.IPv4CompareTo(to) <= 0;
                        break;
                    case _ipAddress:
                        // A host name must contain a letter, so digits and dots that do not form a
                        // full four-part address, such as "10.1", are rejected.
                        result[kv.Key] = IsIPv4(text, out from) || (text.Any(char.IsLetter) && Uri.CheckHostName(text) == UriHostNameType.Dns);
                        break;
                }
            }
            return result;
        }

        private static bool IsIPv4(string text, out IPAddress ip)
        {
            // The four-part check rejects short forms that IPAddress.TryParse accepts, such as
            // "10.1", which it reads as 10.0.0.1.
            return IPAddress.TryParse(text, out ip) && ip.AddressFamily == AddressFamily.InterNetwork && text.Split('.').Length == 4;
        }
    }
}
