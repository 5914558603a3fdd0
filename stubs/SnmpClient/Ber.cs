// Stand-in for the BER (ASN.1 Basic Encoding Rules) layer of an outside SNMP library.
// Only what an SNMP v1/v2c GET needs: INTEGER, OCTET STRING, NULL, OBJECT IDENTIFIER and
// constructed values (SEQUENCE and the PDU tags). Shared with stubs/DeviceStandIn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SnmpClient
{
    internal sealed class Ber
    {
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, Oid = 0x06, Sequence = 0x30,
                          GetRequest = 0xA0, GetResponse = 0xA2, NoSuchObject = 0x80;

        public byte Tag;
        public byte[] Value = new byte[0];
        public List<Ber> Items = new List<Ber>();

        public bool IsConstructed { get { return (Tag & 0x20) != 0; } }

        public static Ber Seq(byte tag, params Ber[] items) { return new Ber { Tag = tag, Items = items.ToList() }; }
        public static Ber Str(string s) { return new Ber { Tag = OctetString, Value = Encoding.UTF8.GetBytes(s ?? "") }; }
        public static Ber Empty(byte tag = Null) { return new Ber { Tag = tag }; }

        public static Ber Int(long v)
        {
            var bytes = new List<byte>();
            do { bytes.Insert(0, (byte)v); v >>= 8; } while (v != 0 && v != -1);
            if (v == 0 && (bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            if (v == -1 && (bytes[0] & 0x80) == 0) bytes.Insert(0, 0xFF);
            return new Ber { Tag = Integer, Value = bytes.ToArray() };
        }

        public static Ber ObjectId(string dotted)
        {
            uint[] parts = dotted.Trim('.').Split('.').Select(uint.Parse).ToArray();
            var bytes = new List<byte> { (byte)(parts[0] * 40 + parts[1]) };
            foreach (uint p in parts.Skip(2))
            {
                var sub = new List<byte> { (byte)(p & 0x7F) };
                for (uint r = p >> 7; r != 0; r >>= 7) sub.Insert(0, (byte)(0x80 | (r & 0x7F)));
                bytes.AddRange(sub);
            }
            return new Ber { Tag = Oid, Value = bytes.ToArray() };
        }

        public long ToInt()
        {
            long v = (Value.Length > 0 && (Value[0] & 0x80) != 0) ? -1 : 0;
            foreach (byte b in Value) v = (v << 8) | b;
            return v;
        }

        /// <summary>The value as text: dotted for an OID, decimal for an INTEGER, UTF-8 otherwise.</summary>
        public string ToText()
        {
            if (Tag == Integer) return ToInt().ToString();
            if (Tag != Oid) return Encoding.UTF8.GetString(Value);
            // The first byte is split by 40 alone, so 120 reads as 3.0, whereas BER gives first
            // arc 2 to every combined value of 80 or more.
            var parts = new List<uint> { (uint)Value[0] / 40, (uint)Value[0] % 40 };
            uint acc = 0;
            foreach (byte b in Value.Skip(1))
            {
                acc = (acc << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) == 0) { parts.Add(acc); acc = 0; }
            }
            return string.Join(".", parts);
        }

        public byte[] Encode()
        {
            byte[] content = IsConstructed ? Items.SelectMany(i => i.Encode()).ToArray() : Value;
            var outp = new List<byte> { Tag };
            if (content.Length < 0x80)
                outp.Add((byte)content.Length);
            else
            {
                var len = new List<byte>();
                for (int l = content.Length; l != 0; l >>= 8) len.Insert(0, (byte)l);
                outp.Add((byte)(0x80 | len.Count));
                outp.AddRange(len);
            }
            outp.AddRange(content);
            return outp.ToArray();
        }

        public static Ber Decode(byte[] buf) { int pos = 0; return Decode(buf, ref pos, buf.Length); }

        private static Ber Decode(byte[] buf, ref int pos, int end)
        {
            if (pos + 2 > end) throw new InvalidDataException("truncated BER value");
            // Only one-byte tags are read here. BER also has a multi-byte form for tag numbers of
            // 31 and over, which this stub does not parse.
            var b = new Ber { Tag = buf[pos++] };
            int len = buf[pos++];
            // A length byte of 0x80 gives an empty value here, while BER reads it as an indefinite
            // length ending at two zero octets.
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | buf[pos++];
            }
            if (len < 0 || pos + len > end) throw new InvalidDataException("BER length out of range");
            int stop = pos + len;
            if (b.IsConstructed)
                while (pos < stop) b.Items.Add(Decode(buf, ref pos, stop));
            else
                b.Value = buf.Skip(pos).Take(len).ToArray();
            pos = stop;
            return b;
        }
    }
}
