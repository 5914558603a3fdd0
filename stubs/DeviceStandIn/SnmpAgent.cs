// Stand-in for a printer's SNMP agent: answers v1/v2c GetRequests for the identity objects a
// discovery reads. A request with another community gets no answer, as with a real agent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SnmpClient;

namespace DeviceStandIn
{
    internal sealed class SnmpAgent
    {
        private readonly Device _device;
        private readonly UdpClient _udp;
        private readonly string _community;
        private readonly Dictionary<string, string> _objects;

        public SnmpAgent(Device device, int port, string community)
        {
            _device = device;
            _community = community;
            _udp = new UdpClient(new IPEndPoint(device.IP, port));
            _objects = new Dictionary<string, string> {
                { "1.3.6.1.2.1.1.1.0", device.Model + " " + device.FirmwareId },   // sysDescr
                { "1.3.6.1.2.1.1.5.0", device.Name },                              // sysName
                { "1.3.6.1.2.1.1.6.0", device.Location },                          // sysLocation
                { "1.3.6.1.2.1.47.1.1.1.1.13.1", device.Model },                   // entPhysicalModelName
                { "1.3.6.1.2.1.47.1.1.1.1.9.1", device.FirmwareId },               // entPhysicalFirmwareRev
                { "1.3.6.1.2.1.47.1.1.1.1.10.1", device.ApplicationSoftwareId },   // entPhysicalSoftwareRev
            };
        }

        public void Start() { new Thread(Serve) { IsBackground = true }.Start(); }

        public void Stop() { _udp.Close(); }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] packet;
                try { packet = _udp.Receive(ref from); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { continue; }
                try
                {
                    byte[] answer = Answer(Ber.Decode(packet));
                    if (answer != null)
                        _udp.Send(answer, answer.Length, from);
                }
                catch (Exception e) { Console.WriteLine("{0} snmp: bad packet ({1})", _device.IP, e.Message); }
            }
        }

        private byte[] Answer(Ber msg)
        {
            long version = msg.Items[0].ToInt();
            Ber pdu = msg.Items[2];
            // Only GetRequest is answered here. A GetNextRequest, GetBulkRequest or SetRequest is
            // dropped without a reply, whereas a standard SNMP agent answers each of these.
            if (msg.Items[1].ToText() != _community || pdu.Tag != Ber.GetRequest)
                return null;
            List<Ber> binds = pdu.Items[3].Items;
            int missing = binds.FindIndex(vb => !_objects.ContainsKey(vb.Items[0].ToText()));
            Ber list;
            long status = 0, index = 0;
            if (version == 0 && missing >= 0)
            {
                status = 2;   // noSuchName: v1 answers with the request's bindings unchanged
                index = missing + 1;
                list = pdu.Items[3];
            }
            else
            {
                list = Ber.Seq(Ber.Sequence, binds.Select(vb => {
                    string value;
                    string oid = vb.Items[0].ToText();
                    return Ber.Seq(Ber.Sequence, vb.Items[0], _objects.TryGetValue(oid, out value) ? Ber.Str(value) : Ber.Empty(Ber.NoSuchObject));
                }).ToArray());
            }
            Console.WriteLine("{0} snmp get {1}", _device.IP, string.Join(",", binds.Select(vb => vb.Items[0].ToText())));
            return Ber.Seq(Ber.Sequence, msg.Items[0], msg.Items[1],
                Ber.Seq(Ber.GetResponse, pdu.Items[0], Ber.Int(status), Ber.Int(index), list)).Encode();
        }
    }
}
