// Stands in for the BM_OSC library: sends OSC messages as UDP datagrams to one address and port
// (a broadcast address works too).
using System.Net;
using System.Net.Sockets;

namespace BM_OSC
{
    public class OSCSender
    {
        private UdpClient client = new UdpClient();
        private IPEndPoint target;

        public OSCSender(string ip, int port)
        {
            target = new IPEndPoint(IPAddress.Parse(ip), port);
            client.EnableBroadcast = true;
        }

        public void Send(OscMessage message)
        {
            byte[] packet = message.toBytes();
            client.Send(packet, packet.Length, target);
        }

        public void Close()
        {
            client.Close();
        }
    }
}
