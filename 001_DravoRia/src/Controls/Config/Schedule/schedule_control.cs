using System;
using System.Windows.Forms;

namespace DravoRia.Controls.Config.Schedule
{
    /// <summary>
    /// One scheduled command: at the date and minute of dateTimePicker1, while active, each line
    /// of code runs as an OSC address of the remote control (e.g. /osc/button/play_button).
    /// </summary>
    public partial class schedule_control : UserControl
    {
        private Form34 mainForm;
        /// <summary>
        /// The minute it last ran, so that it runs once although the clock checks every second.
        /// </summary>
        private DateTime m_lastRun = DateTime.MinValue;

        public schedule_control()
        {
            InitializeComponent();
        }

        public void init(Form34 main)
        {
            mainForm = main;
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        /// <summary>
        /// Called by Form34.Clock_Elapsed every second with the clock's time.
        /// </summary>
        public void check(DateTime now)
        {
            DateTime minute = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            DateTime time = dateTimePicker1.Value;
            if (!active.Checked || minute != new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0) || minute == m_lastRun)
            {
                return;
            }
            m_lastRun = minute;
            foreach (string line in code.Lines)
            {
                if (line.Trim() == "")
                {
                    continue;
                }
                BM_OSC.OSCListener.OSCReceivedEventArgs e = new BM_OSC.OSCListener.OSCReceivedEventArgs();
                e.address = line.Trim();
                mainForm.getConfig().getOscRemoting().Listener_OSCReceived(null, e);
            }
        }

        private void removeBtn_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }
}
