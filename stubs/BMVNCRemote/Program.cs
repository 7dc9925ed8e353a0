// Stand-in for Remote\BMVNCRemote.exe, the VNC viewer that ClientsControl starts with
// "<ip> <name>": it connects to nothing and only shows its arguments in a window until closed.
using System;
using System.Windows.Forms;

namespace BMVNCRemote
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "";
            string name = args.Length > 1 ? args[1] : "";

            Form form = new Form();
            form.Text = ip + " - " + name;
            form.ClientSize = new System.Drawing.Size(400, 100);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label.Text = "VNC remote stand-in" + Environment.NewLine + "IP: " + ip + Environment.NewLine + "Name: " + name;
            form.Controls.Add(label);

            Application.Run(form);
        }
    }
}
