using System;
using System.Threading;
using System.Windows.Forms;

namespace DravoRia.Controls.Config.Matrix
{
    /// <summary>
    /// One named matrix command in config_control.matrixFlow. The control's Name follows the
    /// command name, so remote control finds it with Controls.Find.
    /// </summary>
    public partial class MatrixControl : UserControl
    {
        private Form34 mainForm;

        public MatrixControl()
        {
            InitializeComponent();
        }

        public void init(Form34 form)
        {
            mainForm = form;
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        /// <summary>
        /// Gives the send button and the control the name of the command.
        /// </summary>
        public void setNameBtn()
        {
            Name = nameLbl.Text;
            sendBtn.Text = nameLbl.Text;
        }

        /// <summary>
        /// Sends the lines to the matrix on a thread of their own, as the main and backup buttons
        /// do: the connect waits up to 200 ms and each line 50 ms.
        /// </summary>
        public void sendCommand()
        {
            new Thread(() =>
            {
                mainForm.lightwareSendCommand(this);
            }).Start();
        }

        private void sendBtn_Click(object sender, EventArgs e)
        {
            sendCommand();
        }

        private void nameLbl_TextChanged(object sender, EventArgs e)
        {
            setNameBtn();
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Matrix Command?", "Shure?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Dispose();
            }
        }
    }
}
