using System;
using System.Windows.Forms;

namespace DravoRia.Controls.Config.Clients
{
    /// <summary>
    /// One virtual sub-output in an OutputControl's flowLayoutPanel1. Every change sends its whole
    /// geometry through the output as setCamDestV.
    /// </summary>
    public partial class VirtualOutputControl : UserControl
    {
        private OutputControl output;

        public VirtualOutputControl()
        {
            InitializeComponent();
        }

        public void init(Form34 mainForm, OutputControl output)
        {
            this.output = output;
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        private void values_ValueChanged(object sender, EventArgs e)
        {
            if (output == null)
            {
                return;
            }
            output.numWidth_ValueChanged(this);
        }

        /// <summary>
        /// Leaves the panel first, so virtualRemove resends the remaining sub-outputs at their new
        /// positions.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Virtual Output?", "Shure?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                OutputControl o = output;
                Dispose();
                if (o != null)
                {
                    o.virtualRemove();
                }
            }
        }
    }
}
