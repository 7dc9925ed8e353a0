// Stands in for the VncSharp VNC viewer control. No viewer is built in: the control stays empty,
// and Connect fails with an error that the caller logs.
using System;
using System.Windows.Forms;

namespace VncSharp
{
    public delegate string AuthenticateDelegate();

    public class RemoteDesktop : UserControl
    {
        public AuthenticateDelegate GetPassword { get; set; }

        public bool IsConnected => false;

        public void Connect(string host)
        {
            throw new NotSupportedException("No VNC viewer in this build, cannot connect to " + host);
        }

        public void Disconnect()
        {
        }
    }
}
