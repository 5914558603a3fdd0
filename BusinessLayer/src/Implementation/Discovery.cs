/*
 * Sweeps an IPv4 range with one SNMP GET of six identity values per address, querying up to 32
 * addresses at once, and turns each answer into a DeviceInfo. Each device found is handed to the
 * caller's callback and, if a list is given, added to it, both from worker threads. The sweep
 * stops when the caller's continue check turns false or the overall timeout passes. Discover
 * returns only after every address it started has finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using SnmpClient;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    /// <summary>
    /// Finds devices by an SNMP v1/v2c GET of their identity to every address of a range.
    /// </summary>
    internal class Discovery : IDiscovery
    {
        private const int snmpPort = 161;
        private const int maxParallel = 32;
        // MIB-II system group and ENTITY-MIB entPhysicalTable row 1
        internal const string SysDescr = "1.3.6.1.2.1.1.1.0";
        internal const string SysName = "1.3.6.1.2.1.1.5.0";
        internal const string SysLocation = "1.3.6.1.2.1.1.6.0";
        internal const string ModelName = "1.3.6.1.2.1.47.1.1.1.1.13.1";
        internal const string FirmwareRev = "1.3.6.1.2.1.47.1.1.1.1.9.1";
        internal const string SoftwareRev = "1.3.6.1.2.1.47.1.1.1.1.10.1";
        /// <summary>
        /// Asked for in a single GET; Value returns null for any of them absent from the answer.
        /// </summary>
        private static readonly string[] identity = { SysDescr, SysName, SysLocation, ModelName, FirmwareRev, SoftwareRev };

        public string SnmpCommunity { get; set; } = "public";

        /// <summary>
        /// How long one address is waited for, in milliseconds
        /// </summary>
        public int SnmpTimeout { get; set; } = 2000;

        // SNMPv3 is not used: the sweep asks with v2c and the community only.
        public string SnmpV3PassPhrase { set { } }
        public string SnmpV3PrivacyPhrase { set { } }
        public string SnmpV3UserName { get; set; }
        public SnmpV3Authentication SnmpV3AuthAlgorithm { get; set; }
        public string Stage2UserName { get; set; }
        public string Stage2Password { set { } }

        public void Discover(IPAddress from, IPAddress to, Action<DeviceInfo> singleDevice, Func<bool> contSearch = null, int timeout = 30000, List<DeviceInfo> list = null)
        {
            byte[] b = from.GetAddressBytes();
            uint first = ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            long count = (long)from.numAddresses(to);
            Stopwatch elapsed = Stopwatch.StartNew();

            // A negative count runs no iterations. Stop prevents addresses not yet started from
            // running, while those already querying still finish, each bounded by SnmpTimeout.
            Parallel.For(0, Math.Max(count, 0), new ParallelOptions { MaxDegreeOfParallelism = maxParallel }, (i, loop) => {
                if ((contSearch != null && !contSearch()) || elapsed.ElapsedMilliseconds > timeout)
                {
                    loop.Stop();
                    return;
                }
                uint n = first + (uint)i;
                IPAddress ip = new IPAddress(new[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n });
                IDictionary<string, string> answer;
                try
                {
                    // Any exception from the GET means the address is skipped.
                    answer = Messenger.Get(VersionCode.V2, new IPEndPoint(ip, snmpPort), SnmpCommunity, identity, SnmpTimeout);
                }
                catch (Exception)
                {
                    return;     // nothing answers there
                }
                // Name falls back to the address text, and Model to the system description, when
                // the device lacks them.
                DeviceInfo di = new DeviceInfo
                {
                    Name = Value(answer, SysName) ?? ip.ToString(),
                    Model = Value(answer, ModelName) ?? Value(answer, SysDescr),
                    Location = Value(answer, SysLocation),
                    FirmwareId = Value(answer, FirmwareRev),
                    ApplicationSoftwareID = Value(answer, SoftwareRev),
                    IP = ip,
                    LastStatus = DeviceInfo.DeploymentStatus.NONE
                };
                if (list != null)
                {
                    // Locked because concurrent iterations add to the same list.
                    lock (list) list.Add(di);
                }
                if (singleDevice != null)
                {
                    // Runs on this address's worker thread, possibly at the same time as other
                    // calls.
                    singleDevice(di);
                }
            });
        }

        private static string Value(IDictionary<string, string> answer, string oid)
        {
            string v;
            return answer.TryGetValue(oid, out v) ? v : null;
        }
    }
}
