// Stands in for the BM_OSC library: receives OSC 1.0 messages and bundles over UDP on a thread of
// its own and raises OSCReceived for each message, OSCReceivedError for a packet it can't read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BM_OSC
{
    public class OSCListener : IDisposable
    {
        public class OSCReceivedEventArgs : EventArgs
        {
            public string address;
            public List<object> arguments = new List<object>();
            public string sendIp;
            public int sendPort;
        }

        public class OSCReceivedErrorEventArgs : EventArgs
        {
            public Exception ex;
            public string error;
        }

        public event EventHandler<OSCReceivedEventArgs> OSCReceived;
        public event EventHandler<OSCReceivedErrorEventArgs> OSCReceivedError;

        private UdpClient client;
        private volatile bool closed;

        public OSCListener(int port, string name) : this(port, name, IPAddress.Any)
        {
        }

        public OSCListener(int port, string name, IPAddress adapter)
        {
            IPEndPoint local = new IPEndPoint(adapter ?? IPAddress.Any, port);
            // Exclusive, so a port in use throws SocketException here (Mono would share it).
            client = new UdpClient(local.AddressFamily);
            client.ExclusiveAddressUse = true;
            client.Client.Bind(local);
            Thread thread = new Thread(receive);
            thread.Name = name;
            thread.IsBackground = true;
            thread.Start();
        }

        private void receive()
        {
            while (!closed)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] packet;
                try
                {
                    packet = client.Receive(ref remote);
                }
                catch (Exception ex)
                {
                    if (closed) return;
                    OSCReceivedError?.Invoke(this, new OSCReceivedErrorEventArgs { ex = ex, error = "OSC receive failed" });
                    continue;
                }
                try
                {
                    dispatch(packet, 0, packet.Length, remote);
                }
                catch (Exception ex)
                {
                    OSCReceivedError?.Invoke(this, new OSCReceivedErrorEventArgs { ex = ex, error = "OSC packet from " + remote + " not read" });
                }
            }
        }

        private void dispatch(byte[] packet, int start, int end, IPEndPoint remote)
        {
            int pos = start;
            if (end - start >= 8 && Encoding.ASCII.GetString(packet, start, 8) == "#bundle\0")
            {
                // A bundle: "#bundle", an 8-byte time tag (ignored: contents are handled on
                // arrival), then elements each led by its size.
                pos += 16;
                while (pos < end)
                {
                    int size = OscMessage.readInt(packet, ref pos, end);
                    if (size < 0 || pos + size > end)
                        throw new InvalidDataException("OSC bundle element size wrong");
                    dispatch(packet, pos, pos + size, remote);
                    pos += size;
                }
                return;
            }
            OscMessage message = OscMessage.fromBytes(packet, start, end);
            OSCReceived?.Invoke(this, new OSCReceivedEventArgs
            {
                address = message.Address,
                arguments = message.Arguments,
                sendIp = remote.Address.ToString(),
                sendPort = remote.Port
            });
        }

        public void Close()
        {
            closed = true;
            client.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
