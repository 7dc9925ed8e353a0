/*
 * Shows one remote machine's desktop over VNC in a window. init stores the main form used for
 * error logging, and setName sets the window title and the address to connect to; both must be
 * called before the form loads. Loading connects with the password from the authenticate delegate,
 * and closing hides the window, disconnects and disposes the viewer.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Management;
using VncSharp;


namespace DravoRia
{
    public partial class Remote : Form
    {
        AuthenticateDelegate authenticate;
        Form34 mainForm;
        string ipAdress;

        public Remote()
        {
            this.InitializeComponent();
            // The viewer calls this delegate when it asks for a password, and the delegate returns
            // the fixed string from PassordDel.
            authenticate = new AuthenticateDelegate(PassordDel);
        }
        public void init(Form34 mainform)
        {
            mainForm = mainform;
        }
        public void setName(string ipadress, string name)
        {
            // Null parts become empty, so the title is always "address - name", for example " -
            // name" when there is no address.
            if (ipadress == null) ipadress = "";
            if (name == null) name = "";
            this.Text = ipadress + " - " + name;
            ipAdress = ipadress;
        }
        public delegate string del();
        public static string PassordDel()
        {
            return ("<VNC_PASSWORD>");
        }

        private void connect()
        {
            try
            {
                remoteDesktop1.GetPassword = authenticate;
                remoteDesktop1.Connect(ipAdress);
            }
            catch (System.Exception Exc)
            {
                // Connection failures are logged through the main form instead of being thrown,
                // which needs init to have been called first.
                mainForm.debugger_write(Exc, "VNC Connect");
            }
        }

        private void Remote_Load(object sender, EventArgs e)
        {
            connect();
        }

        private void Remote_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is hidden first, so the disconnect and dispose happen out of view.
            this.Hide();
            if (remoteDesktop1.IsConnected)
                remoteDesktop1.Disconnect();
            remoteDesktop1.Dispose();
        }
    }
}
