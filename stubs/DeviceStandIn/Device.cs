// Stand-in for one multifunction printer: its identity (as SNMP reports it), its administrator
// login, the user-management and role-map data it holds (each role under an id of its own),
// and its long-running import job.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;

namespace DeviceStandIn
{
    internal sealed class DeviceFault : Exception
    {
        public DeviceFault(string reason) : base(reason) { }
    }

    internal sealed class Device
    {
        private const string MinimalCombined = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ExportImportCombinedInfo>\n  <RBACManager><Roles>\n    <Role ID=\"5\"><Information><Name>Sales</Name>\n      <Permissions><Permission>CopyJob</Permission></Permissions></Information></Role>\n  </Roles></RBACManager>\n  <GroupManager><Groups>\n    <Group ID=\"7\"><Information><Name>Team</Name><Roles><Role>Sales</Role></Roles></Information></Group>\n  </Groups></GroupManager>\n  <UserManager><Users>\n    <User ID=\"9\"><Information><Name>alice</Name><Roles><Role>Sales</Role></Roles></Information></User>\n  </Users></UserManager>\n</ExportImportCombinedInfo>\n";
        private const string MinimalRoleMap = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<RoleSetting>\n  <RoleSet>\n    <Condition><AttributeName>department</AttributeName><AttributeValue>Sales</AttributeValue></Condition>\n    <Role>Sales</Role>\n  </RoleSet>\n  <AnyOtherUser>Sales</AnyOtherUser>\n</RoleSetting>\n";

        private readonly string _user, _password, _store;
        private readonly int _importSeconds;
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly object _lock = new object();
        private string _heldCombined, _heldRoleMap;
        private string _importId;
        private DateTime _importDone;

        public IPAddress IP { get; private set; }
        public string Name { get { return "standin-" + IP.ToString().Replace('.', '-'); } }
        public string Model { get { return "Stand-in MFP 5000"; } }
        public string Location { get { return "Loopback " + IP; } }
        public string FirmwareId { get { return "SYS-V1.00"; } }
        public string ApplicationSoftwareId { get { return "1.3.2"; } }
        public string RoleMapResult { get; set; }

        public Device(IPAddress ip, string user, string password, string store, int importSeconds)
        {
            IP = ip;
            _user = user;
            _password = password;
            _store = store;
            _importSeconds = importSeconds;
            Directory.CreateDirectory(store);
        }

        public string Login(string user, string password)
        {
            if (user != _user || password != _password)
                throw new DeviceFault("Invalid credentials");
            lock (_lock)
            {
                string token = Guid.NewGuid().ToString("N");
                _tokens.Add(token);
                return token;
            }
        }

        public void CheckSession(string token)
        {
            lock (_lock)
                if (token == null || !_tokens.Contains(token))
                    throw new DeviceFault("Invalid session");
        }

        /// <summary>Starts importing the user-management file; returns the operation id to poll.</summary>
        public string StartImport(string fileName)
        {
            lock (_lock)
            {
                if (_importId != null && DateTime.UtcNow < _importDone)
                    throw new DeviceFault("Another long running operation is in progress");
                _heldCombined = Receive(fileName);
                _importId = Guid.NewGuid().ToString("N");
                _importDone = DateTime.UtcNow.AddSeconds(_importSeconds);
                return _importId;
            }
        }

        /// <summary>The id again while the import runs, "" once it has finished.</summary>
        public string PollImport(string id)
        {
            lock (_lock)
            {
                if (id == null || id != _importId)
                    throw new DeviceFault("Unknown operation " + id);
                if (DateTime.UtcNow < _importDone)
                    return id;
                _importId = null;
                return "";
            }
        }

        public void ImportRoleMap(string fileName)
        {
            lock (_lock)
                _heldRoleMap = Receive(fileName);
        }

        public string ExportCombined() { return Export("exportUserInfo.xml", _heldCombined, MinimalCombined, NumberRoles); }

        public string ExportRoleMap() { return Export("exportRoleInfoFile.xml", _heldRoleMap, MinimalRoleMap); }

        // The client names a file on its own disk; the device keeps a copy under that file name.
        private string Receive(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new DeviceFault("No file given");
            string unixName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            string local = File.Exists(fileName) ? fileName : unixName;
            if (!File.Exists(local))
                throw new DeviceFault("File not found: " + fileName);
            string kept = Path.Combine(_store, Path.GetFileName(unixName));
            File.Copy(local, kept, true);
            return kept;
        }

        // The device keeps each role under an id of its own: a role it was sent without one gets the next free id.
        private static void NumberRoles(XmlDocument doc)
        {
            var roles = doc.SelectNodes("/*/*[local-name()='RBACManager']/*[local-name()='Roles']/*[local-name()='Role']").Cast<XmlElement>().ToList();
            int next = roles.Select(r => int.TryParse(r.GetAttribute("ID"), out int id) ? id : 0).DefaultIfEmpty().Max();
            foreach (XmlElement role in roles.Where(r => !r.HasAttribute("ID")))
                role.SetAttribute("ID", (++next).ToString());
        }

        private string Export(string name, string held, string minimal, Action<XmlDocument> asHeld = null)
        {
            lock (_lock)
            {
                string dir = Path.Combine(_store, "export");
                Directory.CreateDirectory(dir);
                string path = Path.GetFullPath(Path.Combine(dir, name));
                if (held == null)
                    File.WriteAllText(path, minimal);
                else if (asHeld == null)
                    File.Copy(held, path, true);
                else
                {
                    var doc = new XmlDocument();
                    doc.Load(held);
                    asHeld(doc);
                    doc.Save(path);
                }
                return path;
            }
        }
    }
}
