using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using DravoRia.Remoting;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    /// <summary>
    /// MIDI, variables, custom timers, scheduler and the external remote control servers.
    /// </summary>
    public partial class config_control
    {
        #region Midi

        private midiFunc m_midi;

        private void initMidi()
        {
            try
            {
                m_midi = new midiFunc(mainForm);
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "can't start Midi");
            }
        }

        /// <summary>
        /// Opens the chosen MIDI input.
        /// </summary>
        private void midiInCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_midi != null && m_midi.MTC != null && m_midi.MTC.deviceIDIn != midiInCombo.SelectedIndex)
            {
                m_midi.MTC.deviceIDIn = midiInCombo.SelectedIndex;
            }
        }

        /// <summary>
        /// Looks up the mapping row of a note (kind 0, key is the note name) or a control change
        /// (kind 1, key "CC" + number) on channel; an empty channel cell matches every channel.
        /// Returns the row's name, action, OSC address, value 1 and value 2 (midiFunc.midiAction),
        /// all empty when no row matches or for a note off.
        /// </summary>
        public string[] checkMidi(int channel, string key, int value, int kind)
        {
            string[] result = { "", "", "", "", "" };
            if (kind == 0 && value == 0)
            {
                return result;
            }
            foreach (DataGridViewRow row in dgw_midi.Rows)
            {
                string rowChannel = cellText(row, 0);
                if (cellText(row, 1) == key && (rowChannel == "" || rowChannel == channel.ToString()))
                {
                    for (int i = 0; i < result.Length; i++)
                    {
                        result[i] = cellText(row, i + 2);
                    }
                    return result;
                }
            }
            return result;
        }

        private static string cellText(DataGridViewRow row, int column)
        {
            object v = row.Cells[column].Value;
            return v == null ? "" : v.ToString();
        }

        public void midiNewShow()
        {
            dgw_midi.Rows.Clear();
        }

        /// <summary>
        /// The MIDI mapping of the show, saved under "midiconfig".
        /// </summary>
        public JObject saveConfig()
        {
            JArray rows = new JArray();
            foreach (DataGridViewRow row in dgw_midi.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                JArray cells = new JArray();
                for (int i = 0; i < dgw_midi.Columns.Count; i++)
                {
                    cells.Add(cellText(row, i));
                }
                rows.Add(cells);
            }
            JObject o = new JObject();
            o.Add("mapping", rows);
            return o;
        }

        public void setConfig(JObject o)
        {
            midiNewShow();
            JArray rows = o["mapping"] as JArray;
            if (rows == null)
            {
                return;
            }
            foreach (JArray cells in rows)
            {
                int index = dgw_midi.Rows.Add();
                for (int i = 0; i < cells.Count && i < dgw_midi.Columns.Count; i++)
                {
                    dgw_midi.Rows[index].Cells[i].Value = (string)cells[i];
                }
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Rows 0 and 1 are the built-in variables time and date, kept by a new show and not
        /// saved (Form34_Save.cs, Form34.PlaylistTabsAndUpload.cs); the clock fills their values.
        /// </summary>
        private void initVariables()
        {
            dgw_variable.Rows.Add("time", "");
            dgw_variable.Rows.Add("date", "");
            dgw_variable.Rows[0].ReadOnly = true;
            dgw_variable.Rows[1].ReadOnly = true;
        }

        private void dgw_variable_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = e.Row.Index < 2;
        }

        /// <summary>
        /// Replaces each part of an OSC address that is the name of a variable by its value, so
        /// "/osc/cb/playlist_cb/show" with the variable show = "Intro" gives
        /// "/osc/cb/playlist_cb/Intro".
        /// </summary>
        public string checkVariable(string address)
        {
            string[] parts = address.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i] == "")
                {
                    continue;
                }
                foreach (DataGridViewRow row in dgw_variable.Rows)
                {
                    if (!row.IsNewRow && cellText(row, 0) == parts[i])
                    {
                        parts[i] = cellText(row, 1);
                        break;
                    }
                }
            }
            return string.Join("/", parts);
        }

        #endregion

        #region Custom timers

        public enum TimerOperation
        {
            NONE,
            SET,
            PLAY,
            PAUSE,
            RESET
        }

        /// <summary>
        /// A timer that counts up from offset.
        /// </summary>
        public class CustomStopwatch
        {
            public TimeSpan offset = TimeSpan.Zero;
            public Stopwatch stopwatch = new Stopwatch();

            /// <summary>
            /// Sets the start time ("hh:mm:ss"); a running timer runs on from it.
            /// </summary>
            public void set(string value)
            {
                TimeSpan time;
                if (!TimeSpan.TryParse(value, out time))
                {
                    return;
                }
                offset = time;
                reset();
            }

            public void play()
            {
                stopwatch.Start();
            }

            public void pause()
            {
                stopwatch.Stop();
            }

            public void reset()
            {
                if (stopwatch.IsRunning)
                {
                    stopwatch.Restart();
                }
                else
                {
                    stopwatch.Reset();
                }
            }

            public override string ToString()
            {
                return (offset + stopwatch.Elapsed).ToString(@"hh\:mm\:ss");
            }
        }

        public CustomStopwatch[] customTimer = { new CustomStopwatch(), new CustomStopwatch(), new CustomStopwatch() };

        public static TimerOperation getTimerOperation(string operation)
        {
            TimerOperation result;
            if (operation == null || !Enum.TryParse(operation, true, out result))
            {
                return TimerOperation.NONE;
            }
            return result;
        }

        /// <summary>
        /// Once a second: the custom timers and the built-in variables show their values.
        /// </summary>
        private void clockTimer_Tick(object sender, EventArgs e)
        {
            timer1Lb.Text = customTimer[0].ToString();
            timer2Lb.Text = customTimer[1].ToString();
            timer3Lb.Text = customTimer[2].ToString();
            DateTimeOffset now = DateTimeOffset.UtcNow.AddHours(mainForm.mTimeZone);
            dgw_variable.Rows[0].Cells[1].Value = now.ToString("HH:mm:ss");
            dgw_variable.Rows[1].Cells[1].Value = now.ToString("yyyy-MM-dd");
        }

        #endregion

        #region Scheduler

        /// <summary>
        /// The panel of the schedule_controls, which Form34.Clock_Elapsed checks every second.
        /// </summary>
        public Control getSchedulerControl()
        {
            return flowSchedule;
        }

        public void clearSchedules()
        {
            while (flowSchedule.Controls.Count > 0)
            {
                flowSchedule.Controls[0].Dispose();
            }
        }

        private void addScheduleBtn_Click(object sender, EventArgs e)
        {
            Controls.Config.Schedule.schedule_control schedule = new Controls.Config.Schedule.schedule_control();
            schedule.init(mainForm);
            flowSchedule.Controls.Add(schedule);
        }

        #endregion

        #region External remote control

        private TCPRemoting m_tcpRemoting;
        private WebRequestRemoting m_webRemoting;
        private OSCRemoting m_oscRemoting;
        private OSCRemoting m_oscRemotingDeprecated;
        private bool m_loadingRemoting;

        /// <summary>
        /// The OSC remote control; MIDI and the scheduler hand it their OSC addresses even while
        /// its listener is off.
        /// </summary>
        public OSCRemoting getOscRemoting()
        {
            return m_oscRemoting;
        }

        private void initRemoting()
        {
            m_loadingRemoting = true;
            foreach (ComboBox box in new[] { tcpAdapter, httpAdapter, oscAdapter })
            {
                box.Items.Add(IPAddress.Any.ToString());
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            box.Items.Add(ip.Address.ToString());
                        }
                    }
                }
                box.SelectedIndex = 0;
            }
            m_loadingRemoting = false;
            startRemoting();
        }

        public void setRemotingText(string text)
        {
            remotingText.Text = text;
        }

        public JObject getExternalRemoting()
        {
            JObject o = new JObject();
            o.Add("tcp", remotingSettings(tcpEnable, tcpPort, tcpAdapter));
            o.Add("http", remotingSettings(httpEnable, httpPort, httpAdapter));
            o.Add("osc", remotingSettings(oscEnable, oscPort, oscAdapter));
            o.Add("oscDeprecated", oscDeprecated.Checked);
            return o;
        }

        private static JObject remotingSettings(CheckBox enable, NumericUpDown port, ComboBox adapter)
        {
            JObject o = new JObject();
            o.Add("enabled", enable.Checked);
            o.Add("port", port.Value);
            o.Add("adapter", adapter.Text);
            return o;
        }

        public void loadExternalRemoting(JObject o)
        {
            m_loadingRemoting = true;
            loadRemotingSettings(o["tcp"] as JObject, tcpEnable, tcpPort, tcpAdapter);
            loadRemotingSettings(o["http"] as JObject, httpEnable, httpPort, httpAdapter);
            loadRemotingSettings(o["osc"] as JObject, oscEnable, oscPort, oscAdapter);
            if (o["oscDeprecated"] != null) oscDeprecated.Checked = (bool)o["oscDeprecated"];
            m_loadingRemoting = false;
            startRemoting();
        }

        private static void loadRemotingSettings(JObject o, CheckBox enable, NumericUpDown port, ComboBox adapter)
        {
            if (o == null)
            {
                return;
            }
            enable.Checked = (bool)o["enabled"];
            port.Value = (decimal)o["port"];
            adapter.Text = (string)o["adapter"];
        }

        private void remoting_Changed(object sender, EventArgs e)
        {
            if (!m_loadingRemoting && mainForm != null)
            {
                startRemoting();
            }
        }

        private static IPAddress adapterAddress(ComboBox adapter)
        {
            IPAddress address;
            return IPAddress.TryParse(adapter.Text, out address) ? address : IPAddress.Any;
        }

        /// <summary>
        /// (Re)starts the servers that are switched on, with their port and adapter.
        /// </summary>
        private void startRemoting()
        {
            stopRemoting();
            m_oscRemoting = new OSCRemoting(mainForm, (int)oscPort.Value, adapterAddress(oscAdapter));
            try
            {
                if (tcpEnable.Checked)
                {
                    m_tcpRemoting = new TCPRemoting();
                    m_tcpRemoting.initServer((int)tcpPort.Value, adapterAddress(tcpAdapter));
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "can't start TCP remoting");
            }
            try
            {
                if (httpEnable.Checked)
                {
                    m_webRemoting = new WebRequestRemoting();
                    m_webRemoting.initServer((int)httpPort.Value, adapterAddress(httpAdapter));
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "can't start HTTP remoting");
            }
            try
            {
                if (oscEnable.Checked)
                {
                    m_oscRemoting.init(false);
                }
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "can't start OSC remoting");
            }
            if (oscDeprecated.Checked)
            {
                m_oscRemotingDeprecated = new OSCRemoting(mainForm, 12123, IPAddress.Any);
                if (!m_oscRemotingDeprecated.init(true))
                {
                    mainForm.debugger_write(null, "can't start OSC remoting on UDP 12123");
                }
            }
        }

        private void stopRemoting()
        {
            if (m_tcpRemoting != null) m_tcpRemoting.Dispose();
            if (m_webRemoting != null) m_webRemoting.Dispose();
            if (m_oscRemoting != null) m_oscRemoting.Dispose();
            if (m_oscRemotingDeprecated != null) m_oscRemotingDeprecated.Dispose();
            m_tcpRemoting = null;
            m_webRemoting = null;
            m_oscRemotingDeprecated = null;
        }

        #endregion
    }
}
