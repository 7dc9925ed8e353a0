using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DravoRia.Controls.Config.Clients;
using DravoRia.Controls.WibuSystems;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    /// <summary>
    /// The configuration panel of the main form: the general settings, the clients, the log and
    /// the about page (this file), MIDI, variables, timers, scheduler and remote control
    /// (config_control.Remote.cs), slots, overlays, text layers and matrix (config_control.Layers.cs).
    /// </summary>
    public partial class config_control : UserControl
    {
        private Form34 mainForm;
        /// <summary>
        /// The client whose outputs flowOutputs shows.
        /// </summary>
        private ClientsControl m_shownClient;

        public config_control()
        {
            InitializeComponent();
            converterFormat.Items.AddRange(Enum.GetNames(typeof(ConverterFormat)));
            converterFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// Needs mainForm.config_Control to be this control already: slots_control and midiFunc
        /// look up the tab pages through it.
        /// </summary>
        public void init(Form34 main)
        {
            mainForm = main;
            Skinning.setSkin(this, mainForm.privateFonts);
            initVariables();
            initSlots();
            initMidi();
            initRemoting();
            timeZoneNum_ValueChanged(null, null);
            clockTimer.Start();
            Disposed += config_control_Disposed;
        }

        private void config_control_Disposed(object sender, EventArgs e)
        {
            clockTimer.Stop();
            if (m_midi != null)
            {
                m_midi.Dispose();
                m_midi = null;
            }
            stopRemoting();
        }

        #region Settings

        public TabPage getTabControlPage(string name)
        {
            return tabControl1.TabPages[name];
        }

        public Control getTabPageControl(string page, string control)
        {
            TabPage p = tabControl1.TabPages[page];
            if (p == null)
            {
                return null;
            }
            return p.Controls[control];
        }

        public decimal getDefaultTimePictures()
        {
            return defaultTimePictures.Value;
        }

        /// <summary>
        /// A project file stores the format as its number (Form34_Save.cs) and loads it as the
        /// combo text, so a number in the text selects that entry.
        /// </summary>
        public ConverterFormat getConverterFromat()
        {
            if (converterFormat.SelectedIndex >= 0)
            {
                return (ConverterFormat)converterFormat.SelectedIndex;
            }
            return ConverterFormat.HAP;
        }

        private void converterFormat_TextChanged(object sender, EventArgs e)
        {
            int index;
            if (int.TryParse(converterFormat.Text, out index) && index >= 0 && index < converterFormat.Items.Count)
            {
                converterFormat.SelectedIndex = index;
            }
        }

        public int getConverterChunks()
        {
            return (int)converterChunks.Value;
        }

        public bool getConverterFramerateConversion()
        {
            return converterFps.Checked;
        }

        public bool getMasterDmxRange()
        {
            return masterDmxRange.Checked;
        }

        /// <summary>
        /// With this set, a command without a callback still waits for the client's answer
        /// (Form34.sendToClient).
        /// </summary>
        public bool clientResponse
        {
            get { return waitResponse.Checked; }
        }

        private void systemFps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainForm == null)
            {
                return;
            }
            mainForm.systemFps = systemFps.SelectedIndex == 1 ? 50 : 60;
            mainForm.systemFpsLb.Text = systemFps.Text + " fps";
        }

        private void timeZoneNum_ValueChanged(object sender, EventArgs e)
        {
            if (mainForm == null)
            {
                return;
            }
            mainForm.mTimeZone = (int)timeZoneNum.Value;
            mainForm.timeZoneLabel.Text = "UTC" + (timeZoneNum.Value < 0 ? "" : "+") + timeZoneNum.Value;
        }

        /// <summary>
        /// The playlists' duration cells change to the new form: seconds or hh:mm:ss.
        /// </summary>
        private void durationShow_CheckedChanged(object sender, EventArgs e)
        {
            if (mainForm == null)
            {
                return;
            }
            foreach (TabPage page in mainForm.tabControl1.TabPages)
            {
                PlaylistControl playlist = page.Controls["playlistControl"] as PlaylistControl;
                if (playlist != null)
                {
                    playlist.setTime(durationShow.Checked);
                }
            }
        }

        private void backupSender_CheckedChanged(object sender, EventArgs e)
        {
            if (mainForm != null && ((RadioButton)sender).Checked)
            {
                mainForm.connect_sender();
            }
        }

        private void backupSenderIPAdress_TextChanged(object sender, EventArgs e)
        {
            IPAddress ip;
            if (mainForm != null && backupSenderIP.Checked && IPAddress.TryParse(backupSenderIPAdress.Text, out ip))
            {
                mainForm.connect_sender();
            }
        }

        #endregion

        #region Clients

        /// <summary>
        /// Creates a ClientsControl from a saved client (Form34_Save.cs) or from a bare
        /// nameClient/ipClient pair, with its outputs; a client without saved outputs gets one.
        /// </summary>
        public void addClient(JObject o)
        {
            ClientsControl client = new ClientsControl();
            client.init(mainForm);
            client.setName((string)o["nameClient"] ?? "");
            string ip = (string)o["ipClient"];
            if (!string.IsNullOrEmpty(ip))
            {
                client.setIpAddress(ip);
            }
            if (o["color"] != null)
            {
                client.redMaster.Value = (decimal)o["color"][0];
                client.greenMaster.Value = (decimal)o["color"][1];
                client.blueMaster.Value = (decimal)o["color"][2];
            }
            if (o["bgcolor"] != null)
            {
                client.redBg.Value = (decimal)o["bgcolor"][0];
                client.greenBg.Value = (decimal)o["bgcolor"][1];
                client.BlueBg.Value = (decimal)o["bgcolor"][2];
            }
            if (o["outputs"] != null) client.outputsCount.Value = (decimal)o["outputs"];
            if (o["standalone"] != null) client.standalone.Checked = (bool)o["standalone"];
            if (o["renderGroup"] != null) client.renderGroup.Value = (decimal)o["renderGroup"];
            if (o["drive"] != null) client.Drive.Text = (string)o["drive"];

            JArray outs = o["outs"] as JArray;
            if (outs == null || outs.Count == 0)
            {
                addOutput(client);
            }
            else
            {
                foreach (JObject jo in outs)
                {
                    OutputControl output = addOutput(client);
                    output.numX.Value = (decimal)jo["xPos"];
                    output.numY.Value = (decimal)jo["yPos"];
                    output.numWidth.Value = (decimal)jo["xScale"];
                    output.numHeigth.Value = (decimal)jo["yScale"];
                    output.destX.Value = (decimal)jo["destX"];
                    output.destY.Value = (decimal)jo["destY"];
                    output.destW.Value = (decimal)jo["destW"];
                    output.destH.Value = (decimal)jo["destH"];
                    output.uvX.Value = (decimal)jo["uvX"];
                    output.uvY.Value = (decimal)jo["uvY"];
                    output.uvW.Value = (decimal)jo["uvW"];
                    output.uvH.Value = (decimal)jo["uvH"];
                    output.adopt.Checked = (bool)jo["adopt"];
                    foreach (JObject jv in (jo["virtualOutputs"] as JArray) ?? new JArray())
                    {
                        // As OutputControl's add button does, without telling the client: it
                        // gets the virtual outputs when it connects.
                        VirtualOutputControl vOut = new VirtualOutputControl();
                        vOut.init(mainForm, output);
                        output.flowLayoutPanel1.Controls.Add(vOut);
                        output.virtualOuts += 1;
                        vOut.numX.Value = (decimal)jv["xPos"];
                        vOut.numY.Value = (decimal)jv["yPos"];
                        vOut.numWidth.Value = (decimal)jv["xScale"];
                        vOut.numHeigth.Value = (decimal)jv["yScale"];
                        vOut.destX.Value = (decimal)jv["destX"];
                        vOut.destY.Value = (decimal)jv["destY"];
                        vOut.destW.Value = (decimal)jv["destW"];
                        vOut.destH.Value = (decimal)jv["destH"];
                        vOut.uvX.Value = (decimal)jv["uvX"];
                        vOut.uvY.Value = (decimal)jv["uvY"];
                        vOut.uvW.Value = (decimal)jv["uvW"];
                        vOut.uvH.Value = (decimal)jv["uvH"];
                    }
                    // Set last, so that the panel takes the height of its virtual outputs.
                    output.advanced.Checked = (bool)jo["advanced"];
                }
            }

            client.Disposed += client_Disposed;
            flowClients.Controls.Add(client);
            mainForm.clients.Add(client);
        }

        /// <summary>
        /// Second pass of a load: the failover client and matrix command of client index, once
        /// every client and matrix command exists.
        /// </summary>
        public void addClientFailover(JObject o, int index)
        {
            if (index >= flowClients.Controls.Count || o["failover_cb"] == null || o["failoverCommand"] == null)
            {
                return;
            }
            ((ClientsControl)flowClients.Controls[index]).setFailoverControls((int)o["failover_cb"], (int)o["failoverCommand"]);
        }

        public void clearClients()
        {
            flowOutputs.Controls.Clear();
            m_shownClient = null;
            while (flowClients.Controls.Count > 0)
            {
                ClientsControl client = (ClientsControl)flowClients.Controls[0];
                foreach (OutputControl output in client.outputs)
                {
                    output.Dispose();
                }
                client.Dispose();
            }
            mainForm.clients.Clear();
        }

        private void client_Disposed(object sender, EventArgs e)
        {
            mainForm.clients.Remove((ClientsControl)sender);
            if (m_shownClient == sender)
            {
                flowOutputs.Controls.Clear();
                m_shownClient = null;
            }
        }

        private OutputControl addOutput(ClientsControl client)
        {
            OutputControl output = new OutputControl();
            output.init(mainForm, client);
            client.outputs.Add(output);
            if (m_shownClient == client)
            {
                flowOutputs.Controls.Add(output);
            }
            return output;
        }

        /// <summary>
        /// Shows the outputs of the clicked client; the other clients lose their marking.
        /// </summary>
        public void showOutputs(ClientsControl client)
        {
            foreach (ClientsControl c in flowClients.Controls)
            {
                if (c != client)
                {
                    c.resetBorderColor();
                }
            }
            flowOutputs.Controls.Clear();
            flowOutputs.Controls.AddRange(client.outputs.ToArray());
            m_shownClient = client;
        }

        private void addClientBtn_Click(object sender, EventArgs e)
        {
            JObject o = new JObject();
            o["nameClient"] = "Client " + (flowClients.Controls.Count + 1);
            o["ipClient"] = "";
            addClient(o);
        }

        private void addOutputBtn_Click(object sender, EventArgs e)
        {
            if (m_shownClient != null)
            {
                addOutput(m_shownClient);
            }
        }

        /// <summary>
        /// Ends the network alert of a client (Form34.NetworkChange_NetworkAddressChanged).
        /// </summary>
        private void resetAlertBtn_Click(object sender, EventArgs e)
        {
            mainForm.timer3.Stop();
            mainForm.resetClientPanel();
        }

        /// <summary>
        /// The engine's answer to getCaptureList: its capture inputs become the live inputs of the
        /// project tree, keyed by name as ProjectTreeControl.selectNode reads them.
        /// </summary>
        public void setInputs(string response)
        {
            if (response == null)
            {
                return;
            }
            JObject json;
            try
            {
                json = JObject.Parse(response);
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "Capture List");
                return;
            }
            JArray list = json["result"] as JArray;
            if (list == null)
            {
                return;
            }
            Action act = () =>
            {
                TreeNode root = mainForm.treeControl.treeView1.Nodes["input"];
                lock (mainForm.json_liveinputs)
                {
                    foreach (JToken input in list)
                    {
                        string name = input.ToString();
                        if (name == "" || mainForm.json_liveinputs.ContainsKey(name))
                        {
                            continue;
                        }
                        JObject live = new JObject();
                        live.Add("name", name);
                        mainForm.json_liveinputs.Add(name, live);
                        if (root != null)
                        {
                            TreeNode node = root.Nodes.Add(name, name);
                            node.Tag = "Input";
                        }
                    }
                }
            };
            if (InvokeRequired) { BeginInvoke(act); } else { act(); }
        }

        private void flowClients_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(ClientsControl)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Puts the dragged client where it is dropped; mainForm.clients follows the new order.
        /// </summary>
        private void flowClients_DragDrop(object sender, DragEventArgs e)
        {
            ClientsControl client = (ClientsControl)e.Data.GetData(typeof(ClientsControl));
            if (client == null)
            {
                return;
            }
            Control target = flowClients.GetChildAtPoint(flowClients.PointToClient(new Point(e.X, e.Y)));
            if (target == null || target == client)
            {
                return;
            }
            flowClients.Controls.SetChildIndex(client, flowClients.Controls.GetChildIndex(target));
            mainForm.clients.Clear();
            mainForm.clients.AddRange(flowClients.Controls.OfType<ClientsControl>());
        }

        #endregion

        #region Log

        /// <summary>
        /// True while logging is switched on; enableLog only stays on with a licence.
        /// </summary>
        public bool logActive
        {
            get { return enableLog.Checked; }
        }

        private void enableLog_CheckedChanged(object sender, EventArgs e)
        {
            if (enableLog.Checked && !new CodemeterProtection().checkDongle(false, mainForm))
            {
                enableLog.Checked = false;
            }
        }

        /// <summary>
        /// Empties the log and takes out the slot columns: the grid keeps the number, time and
        /// note columns; slots_control inserts one column per slot again.
        /// </summary>
        public void clearLog()
        {
            dgw.Rows.Clear();
            while (dgw.Columns.Count > 3)
            {
                dgw.Columns.RemoveAt(1);
            }
        }

        /// <summary>
        /// Starts the text log of a new show.
        /// </summary>
        public void logNewShow()
        {
            mainForm.logFileTXT = "";
        }

        /// <summary>
        /// Adds the log column of slot index (column index + 1).
        /// </summary>
        public void insertRowLog(int index, DataGridView grid)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = (mainForm.slotsList != null && index < mainForm.slotsList.Count) ? mainForm.slotsList[index].NameSlot : "Slot " + (index + 1);
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            grid.Columns.Insert(index + 1, column);
        }

        public void DGWSetText(DataGridView grid, int row, int column, string text)
        {
            if (row < 0 || row >= grid.Rows.Count || column < 0 || column >= grid.Columns.Count)
            {
                return;
            }
            grid.Rows[row].Cells[column].Value = text;
        }

        #endregion
    }
}
