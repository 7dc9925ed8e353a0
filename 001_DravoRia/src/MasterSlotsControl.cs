using System;
using System.Linq;
using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// The master panel: flowLayoutPanel1 holds one MasterSlotsSingle per slot, flowLayoutPanel2
    /// one per overlay. While the panel is shown, its timer keeps them in step with their slots
    /// and overlays.
    /// </summary>
    public partial class MasterSlotsControl : UserControl
    {
        public MasterSlotsControl()
        {
            InitializeComponent();
        }

        public void init(Form34 main)
        {
            Skinning.setSkin(this, main.privateFonts);
        }

        public void enableTimer()
        {
            timer1.Start();
        }

        public void disableTimer()
        {
            timer1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (MasterSlotsSingle single in flowLayoutPanel1.Controls.OfType<MasterSlotsSingle>().Concat(flowLayoutPanel2.Controls.OfType<MasterSlotsSingle>()))
            {
                single.syncValues();
            }
        }
    }
}
