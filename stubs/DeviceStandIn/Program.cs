// Stand-in for a multifunction printer on the network, as the deployment, discovery and
// import-from-device jobs meet it:
//  * its SOAP web services (UserService, DeviceConfigurationService) on the plain HTTP port of
//    ODCASettings.config: login, importUserInfo (start and poll), importRoleInfoFile,
//    exportUserInfo and exportRoleInfoFile, in MTOM framing;
//  * its SNMP agent on UDP 161 (v1/v2c GET of sysName, sysDescr, sysLocation and the ENTITY-MIB
//    model name, firmware and software revisions).
// One process serves several devices, one per loopback address given on the command line.
// The XML it writes is that of the project's own contract types (read from BusinessLayer.dll),
// so element names and namespaces agree with the client by construction.
//
// mono DeviceStandIn.exe [options] <adminUser> <adminPassword> <ip> [<ip> ...]
//   --port N            HTTP port (default: PortNumber of ODCASettings.config beside the exe, else 49629)
//   --snmp-port N       SNMP port (default 161)
//   --community S       SNMP community (default public)
//   --store DIR         where received and exported files are kept (default %TEMP%/DeviceStandIn)
//   --import-seconds N  how long an importUserInfo runs before a poll reports it finished (default 0)
//   --contracts FILE    the assembly with the Stage2 contract types (default BusinessLayer.dll beside the exe)
//   --rolemap-result R  the result importRoleInfoFile answers (default OperationSuccess)
//   --exit-on-eof       stop when standard input closes (for a parent process that owns it)
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;

namespace DeviceStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var opts = new Dictionary<string, string>();
            var pos = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--exit-on-eof") opts[args[i]] = "1";
                else if (args[i].StartsWith("--") && i + 1 < args.Length) opts[args[i]] = args[++i];
                else pos.Add(args[i]);
            }
            if (pos.Count < 3)
            {
                Console.Error.WriteLine("usage: DeviceStandIn.exe [--port N] [--snmp-port N] [--community S] [--store DIR] [--import-seconds N] [--contracts FILE] [--rolemap-result R] [--exit-on-eof] <adminUser> <adminPassword> <ip> [<ip> ...]");
                return 2;
            }
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string v;
            int port = opts.TryGetValue("--port", out v) ? int.Parse(v) : ReadOdcaPort(Path.Combine(baseDir, "ODCASettings.config"));
            int snmpPort = opts.TryGetValue("--snmp-port", out v) ? int.Parse(v) : 161;
            string store = opts.TryGetValue("--store", out v) ? v : Path.Combine(Path.GetTempPath(), "DeviceStandIn");
            int importSeconds = opts.TryGetValue("--import-seconds", out v) ? int.Parse(v) : 0;
            string contracts = opts.TryGetValue("--contracts", out v) ? v : Path.Combine(baseDir, "BusinessLayer.dll");
            string community = opts.TryGetValue("--community", out v) ? v : "public";
            string roleMapResult = opts.TryGetValue("--rolemap-result", out v) ? v : "OperationSuccess";

            var soap = new SoapContracts(Assembly.LoadFrom(contracts));
            var devices = pos.Skip(2).Select(ip => new Device(IPAddress.Parse(ip), pos[0], pos[1], Path.Combine(store, ip), importSeconds) { RoleMapResult = roleMapResult }).ToList();
            var http = new HttpSide(devices, port, soap);
            var snmp = devices.Select(d => new SnmpAgent(d, snmpPort, community)).ToList();
            http.Start();
            snmp.ForEach(a => a.Start());
            Console.WriteLine("ready http {0} snmp {1} {2}", port, snmpPort, string.Join(" ", devices.Select(d => d.IP)));

            if (opts.ContainsKey("--exit-on-eof"))
                while (Console.In.ReadLine() != null) { }
            else
                Thread.Sleep(Timeout.Infinite);
            http.Stop();
            snmp.ForEach(a => a.Stop());
            return 0;
        }

        // Same file and default as the client's settings reader: a DataSet with one row.
        private static int ReadOdcaPort(string file)
        {
            int port = 49629;
            if (File.Exists(file))
            {
                var ds = new DataSet();
                ds.ReadXml(file);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Columns.Contains("PortNumber"))
                    int.TryParse(ds.Tables[0].Rows[0]["PortNumber"].ToString(), out port);
            }
            return port;
        }
    }
}
