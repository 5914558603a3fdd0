// Stand-in for the client side of an outside SNMP library (no .NET SNMP package is served here):
// one SNMP v1/v2c GetRequest over UDP, answered by one GetResponse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SnmpClient
{
    public enum VersionCode { V1 = 0, V2 = 1 }

    public static class Messenger
    {
        private static int _requestId = Environment.TickCount & 0xFFFF;

        /// <summary>
        /// Sends a GET for the given OIDs and returns each OID with its value as text. An OID the
        /// agent does not know is left out. Throws TimeoutException when no matching answer
        /// arrives within timeout milliseconds (a wrong community gets no answer at all).
        /// </summary>
        public static IDictionary<string, string> Get(VersionCode version, IPEndPoint endpoint, string community, IList<string> oids, int timeout)
        {
            int id = Interlocked.Increment(ref _requestId);
            byte[] request = Ber.Seq(Ber.Sequence, Ber.Int((int)version), Ber.Str(community),
                Ber.Seq(Ber.GetRequest, Ber.Int(id), Ber.Int(0), Ber.Int(0),
                    Ber.Seq(Ber.Sequence, oids.Select(o => Ber.Seq(Ber.Sequence, Ber.ObjectId(o), Ber.Empty())).ToArray()))).Encode();

            using (var udp = new UdpClient(endpoint.AddressFamily))
            {
                udp.Send(request, request.Length, endpoint);
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
                while (true)
                {
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                        throw new TimeoutException("No SNMP answer from " + endpoint);
                    udp.Client.ReceiveTimeout = left;
                    IPEndPoint from = null;
                    byte[] answer;
                    try { answer = udp.Receive(ref from); }
                    catch (SocketException e) { throw new TimeoutException("No SNMP answer from " + endpoint, e); }

                    Ber pdu;
                    try
                    {
                        Ber msg = Ber.Decode(answer);
                        pdu = msg.Items[2];
                        if (pdu.Tag != Ber.GetResponse || pdu.Items[0].ToInt() != id)
                            continue;
                    }
                    catch (Exception) { continue; }   // not an answer to this request

                    var result = new Dictionary<string, string>();
                    if (pdu.Items[1].ToInt() != 0)      // v1 noSuchName etc.: nothing usable
                        return result;
                    foreach (Ber vb in pdu.Items[3].Items)
                        if (vb.Items[1].Tag != Ber.Null && (vb.Items[1].Tag & 0xC0) != 0x80)
                            result[vb.Items[0].ToText()] = vb.Items[1].ToText();
                    return result;
                }
            }
        }
    }
}
