using System;
using System.Windows.Forms;

namespace DravoRia
{
    static class Program
    {
        /// <summary>
        /// A file given on the command line starts the form through its Form34(string) constructor.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(args.Length > 0 ? new Form34(args[0]) : new Form34());
        }
    }
}
