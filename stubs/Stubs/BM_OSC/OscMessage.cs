// Stands in for the BM_OSC library: an OSC 1.0 message (address and int32, float32, string,
// true/false arguments) with its binary form, each part padded to four bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace BM_OSC
{
    public class OscMessage
    {
        public string Address { get; }
        public List<object> Arguments { get; }

        public OscMessage(string address, params object[] args)
        {
            Address = address;
            Arguments = new List<object>(args);
        }

        internal byte[] toBytes()
        {
            MemoryStream stream = new MemoryStream();
            StringBuilder tags = new StringBuilder(",");
            MemoryStream data = new MemoryStream();
            foreach (object arg in Arguments)
            {
                switch (arg)
                {
                    case int i:
                        tags.Append('i');
                        writeInt(data, i);
                        break;
                    case float f:
                        tags.Append('f');
                        writeInt(data, BitConverter.ToInt32(BitConverter.GetBytes(f), 0));
                        break;
                    case string s:
                        tags.Append('s');
                        writeString(data, s);
                        break;
                    case bool b:
                        tags.Append(b ? 'T' : 'F');
                        break;
                    default:
                        throw new ArgumentException("OSC argument type not supported: " + (arg == null ? "null" : arg.GetType().Name));
                }
            }
            writeString(stream, Address);
            writeString(stream, tags.ToString());
            data.WriteTo(stream);
            return stream.ToArray();
        }

        internal static OscMessage fromBytes(byte[] packet, int start, int end)
        {
            int pos = start;
            string address = readString(packet, ref pos, end);
            List<object> args = new List<object>();
            // A message with no type tag string carries no arguments.
            if (pos < end)
            {
                string tags = readString(packet, ref pos, end);
                if (!tags.StartsWith(","))
                    throw new InvalidDataException("OSC type tag string missing");
                for (int t = 1; t < tags.Length; t++)
                {
                    switch (tags[t])
                    {
                        case 'i':
                            args.Add(readInt(packet, ref pos, end));
                            break;
                        case 'f':
                            args.Add(BitConverter.ToSingle(BitConverter.GetBytes(readInt(packet, ref pos, end)), 0));
                            break;
                        case 's':
                            args.Add(readString(packet, ref pos, end));
                            break;
                        case 'T':
                            args.Add(true);
                            break;
                        case 'F':
                            args.Add(false);
                            break;
                        default:
                            throw new InvalidDataException("OSC type tag not supported: " + tags[t]);
                    }
                }
            }
            return new OscMessage(address, args.ToArray());
        }

        private static void writeInt(Stream stream, int value)
        {
            stream.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value)), 0, 4);
        }

        private static void writeString(Stream stream, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            stream.Write(bytes, 0, bytes.Length);
            // At least one terminating zero, then zeros up to the next multiple of four.
            stream.Write(new byte[4], 0, 4 - bytes.Length % 4);
        }

        internal static int readInt(byte[] packet, ref int pos, int end)
        {
            if (pos + 4 > end)
                throw new InvalidDataException("OSC packet too short");
            int value = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(packet, pos));
            pos += 4;
            return value;
        }

        internal static string readString(byte[] packet, ref int pos, int end)
        {
            int zero = Array.IndexOf(packet, (byte)0, pos, end - pos);
            if (zero < 0)
                throw new InvalidDataException("OSC string not terminated");
            string value = Encoding.UTF8.GetString(packet, pos, zero - pos);
            pos += (zero - pos) / 4 * 4 + 4;
            return value;
        }
    }
}
