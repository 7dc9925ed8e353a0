/*
 * Links this form to other instances over OSC and to its connected clients, and logs diagnostics.
 * In manager mode it sends OSC messages built by udp_send through senderManager. In the other mode
 * it listens through listenerManager and replays incoming messages as local clicks, fader values
 * and player commands. The mode button's handler swaps between the two, and both paths report
 * through debugger_write, which collapses repeated messages. Client sends either run at once or
 * are queued on m_Worker, depending on m_useQueue.
 */
using DravoRia.Controls.Event;
using BM_OSC;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        #region Debugger
        /// <summary>
        /// Logs to the debugger box, collapsing runs of the same action: a repeat only raises
        /// m_errorCounter, and the next different action first prints the "followed xN times" line.
        /// For example, actions A, A, A, B print A, then "x2" and B. Returns at once when the
        /// debugger box is missing or disposed.
        /// </summary>
        public void debugger_write(Exception ex, string action)
        {
            if (debugger == null || debugger.IsDisposed) return;

            if (this.m_errorMessage == action)
            {
                this.m_errorCounter++;
                return;
            }
            this.m_errorMessage = action;

            try
            {
                // The counter is passed in as an argument, so the value captured at the call is
                // kept even after it is reset below.
                Action<Exception, string, int> work = new Action<Exception, string, int>((e, act, counter) =>
                {
                    if (counter > 0)
                    {
                        string txt = DateTime.Now.ToString() + Environment.NewLine + "Same Message followed x" + counter.ToString() + " times." + Environment.NewLine;
                        debugger.AppendText(txt);
                        write_gui_info(txt);
                    }

                    // Exceptions go to the debugger box and exceptionList, and start
                    // ExceptionDebug if it is idle; plain actions are also mirrored to the GUI
                    // info line.
                    if (e != null)
                    {
                        debugger.AppendText(DateTime.Now.ToString() + Environment.NewLine + e.ToString() + Environment.NewLine + act + Environment.NewLine);
                        exceptionList.Add(e);
                        if (!ExceptionDebug.IsBusy)
                            ExceptionDebug.RunWorkerAsync();
                    }
                    else
                    {
                        string txt = DateTime.Now.ToString() + Environment.NewLine + act + Environment.NewLine;
                        debugger.AppendText(txt);
                        write_gui_info(txt);
                    }
                });

                // Marshals the write onto the debugger box's UI thread when called from a listener
                // or worker thread.
                if (debugger.InvokeRequired)
                    debugger.BeginInvoke(work, ex, action, this.m_errorCounter);
                else
                    work.Invoke(ex, action, this.m_errorCounter);

                // Resets only after the summary line has been handed off, so the next repeat run
                // counts from zero.
                if (this.m_errorCounter > 0)
                    this.m_errorCounter = 0;
            }
            catch { }
        }
        #endregion

        #region Manager
        private void btn_manager_mode_Click(object sender, EventArgs e)
        {
            // A set state means the non-sending mode: the sender is dropped, the receiver is
            // started on rec_port, and all connected clients are disconnected.
            if (btn_manager_mode.state) // Chill Manager Mode
            {
                connect.PerformClick();
                btn_manager_mode.BackColor = System.Drawing.Color.Orange;
                if (senderManager != null)
                    senderManager.Close();
                senderManager = null;
                connect_receiver();
                disconnectAllClients();
                write_gui_info("Start Chill Mode on System.");
            }
            else// Start Manager Mode
            {
                // The other mode closes and disposes the listener before connect_sender runs,
                // because connect_sender returns early while the button state is set.
                btn_manager_mode.BackColor = System.Drawing.Color.Transparent;
                if (listenerManager != null)
                {
                    listenerManager.Close();
                    listenerManager.Dispose();
                }
                listenerManager = null;
                connect_sender();
                connect.PerformClick();
                write_gui_info("Start Manager Mode on System.");
            }
        }
        /// <summary>
        /// Disconnects only clients whose connected flag is true and logs each client's IP.
        /// </summary>
        public void disconnectAllClients()
        {
            for (int zähler = 0; zähler < clients.Count(); zähler++)
            {
                if (clients[zähler].connected == true)
                {
                    write_gui_info("Disconnect from Client: " + clients[zähler].ipClient.ToString());
                    clients[zähler].disconnect();
                }
            }
        }
        /// <summary>
        /// Rebuilds senderManager on port 8099 from the backup-sender settings. With Disable
        /// checked no sender exists afterwards, and udp_send then does nothing.
        /// </summary>
        public void connect_sender()
        {
            if (btn_manager_mode.state) return;

            if (senderManager != null)
            {
                senderManager.Close();
                senderManager = null;
            }

            if (config_Control.backupSenderDisable.Checked) return;

            if (config_Control.backupSenderBroadcast.Checked)
                senderManager = new OSCSender(broadcastAddress, 8099);
            // When both Broadcast and IP are checked, the IP sender replaces the broadcast one in
            // senderManager.
            if (config_Control.backupSenderIP.Checked)
                if (config_Control.backupSenderIPAdress.Text != "")
                {
                    try
                    {
                        // Parse only validates the text. On failure the error is logged and
                        // senderManager stays as the broadcast branch left it, or null.
                        System.Net.IPAddress.Parse(config_Control.backupSenderIPAdress.Text);
                        senderManager = new OSCSender(config_Control.backupSenderIPAdress.Text, 8099);
                    }
                    catch (Exception e)
                    {
                        debugger_write(e, "Fail to Create Backup Manager Sender. IP Wrong?");
                    }
                }
        }


        /// <summary>
        /// Drops any existing listener and creates a new one on rec_port, attaching the handler
        /// again so it is subscribed once per listener.
        /// </summary>
        private void connect_receiver()
        {
            if (listenerManager != null)
            {
                listenerManager.Close();
                listenerManager.Dispose();
                listenerManager = null;
            }
            listenerManager = new OSCListener(rec_port, "OSC Receiver Sync Manager");
            listenerManager.OSCReceived += ListenerManager_OSCReceived;
        }
        /// <summary>
        /// Dispatches on address segments. For "/osc/button/btnPlay" the split gives "", "osc",
        /// "button", "btnPlay", so segment 2 picks the command and segment 3 names the target. Any
        /// failure, such as a missing segment or no control with that name, is swallowed without
        /// logging.
        /// </summary>
        private void ListenerManager_OSCReceived(object sender, OSCListener.OSCReceivedEventArgs e)
        {
            Button btn;

            try
            {
                switch (e.address.Split(new char[] { '/' })[2])
                {
                    case "button":
                        // Controls.Find searches child controls recursively. Indexing [0] throws
                        // when nothing matches, and the outer catch absorbs that.
                        btn = (Button)Controls.Find(e.address.Split(new char[] { '/' })[3], true)[0];
                        btn?.BeginInvoke(new Action(() =>
                        {
                            btn.PerformClick();
                        }));
                        break;
                    case "event":
                        // One Int32 argument selects an event by its position in eventPanel;
                        // otherwise the event button is matched by its text against segment 3.
                        if (e.arguments.Count == 1 && e.arguments[0].GetType().Name == "Int32" && eventPanel.Controls.Count > (int)e.arguments[0])
                        {
                            var result = eventPanel.Controls[(int)e.arguments[0]];

                            if (result is null) return;

                            eventControlBtn bt = (eventControlBtn)result.Controls["bmPanel1"]?.Controls["btn"];
                            if (bt is null) return;

                            bt.event_btn.BeginInvoke(new Action(() =>
                            {
                                bt.event_btn.PerformClick();
                            }));
                            // These early returns skip the debugger_write of the address at the
                            // end.
                            return;
                        }
                        else
                        {
                            if (e.address.Split(new char[] { '/' }).Length < 4) return;

                            foreach (eventEmptyControl Event in eventPanel.Controls.OfType<eventEmptyControl>())
                            {
                                eventControlBtn bt = (eventControlBtn)Event.Controls["bmPanel1"]?.Controls["btn"];

                                if (bt is null) continue;

                                if (bt.event_btn.Text == e.address.Split(new char[] { '/' })[3])
                                {
                                    bt.event_btn.BeginInvoke(new Action(() =>
                                    {
                                        bt.event_btn.PerformClick();
                                    }));
                                    return;
                                }
                            }
                        }
                        break;
                    case "cb":
                        // Segment 4 becomes the ComboBox text, e.g. "/osc/cb/cbMode/Live" sets
                        // "Live".
                        var cb = (ComboBox)Controls.Find(e.address.Split(new char[] { '/' })[3], true)[0];

                        cb?.BeginInvoke(new Action(() =>
                        {
                            cb.Text = e.address.Split(new char[] { '/' })[4];
                        }));
                        break;
                    case "function":
                        // Preload and switch act on player1 directly. Switch resets its timer and
                        // turns logging off before remoteWork runs.
                        switch (e.address.Split(new char[] { '/' })[3])
                        {
                            case "preload":
                                player1.mSwitch.mPreload = true;
                                player1.remotePreload();
                                break;
                            case "switch":
                                player1.timerReset();
                                player1.mSwitch.mSwitch = true;
                                player1.setLogging(false);
                                player1.remoteWork();
                                break;
                        }
                        break;
                    case "tb":
                        var tb = (DravoRia.Controls._00Generic.BMFader)Controls.Find(e.address.Split(new char[] { '/' })[3], true)[0];
                        // Accepts fader values from 0 to 100 only; a non-numeric segment 4 throws
                        // and the message is dropped.
                        var nmbr = Convert.ToInt32(e.address.Split(new char[] { '/' })[4]);
                        if (tb is null || nmbr > 100 || nmbr < 0) break;
                        tb.BeginInvoke(new Action(() =>
                        {
                            tb.Value = Convert.ToInt32(e.address.Split(new char[] { '/' })[4]);
                        }));
                        break;
                    case "colorCorrection":
                        switch (e.address.Split(new char[] { '/' })[3])
                        {
                            case "add":
                                colorCorrection.remoteAdd(e.arguments);
                                break;
                            case "remove":
                                // Remove needs at least one argument, taken as the index to
                                // remove.
                                if (e.arguments.Count > 0)
                                    colorCorrection.remoteRemove(Convert.ToInt32(e.arguments[0]));
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // Logs each handled address; identical consecutive addresses collapse into a
                // repeat count.
                debugger_write(null, e.address);

            }
            catch { }
        }

        /// <summary>
        /// Asks the logging component, when present, to re-enable itself on each timer tick.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            logging?.autoEnableLogging();
        }

        public void udp_send(string[] packet)
        {
            udp_send(packet, null);
        }
        /// <summary>
        /// Sends only in manager mode with a sender present. Segments are appended to "/osc", so
        /// {"button","btnPlay"} becomes "/osc/button/btnPlay", matching the receiver's segment
        /// layout.
        /// </summary>
        public void udp_send(string[] packet, object[] arguments)
        {
            if (btn_manager_mode.state || senderManager is null) return;

            string message = "/osc";
            for (int i = 0; i < packet.Length; i++)
            {
                message += "/" + packet[i];
            }
            try
            {
                // An empty argument array is sent as a message with no arguments.
                if (arguments != null && arguments.Length > 0)
                    senderManager.Send(new OscMessage(message, arguments));
                else
                    senderManager.Send(new OscMessage(message));
            }
            catch (Exception ex)
            {
                debugger_write(ex, ex.Message);
            }
        }

        #endregion

        #region User GUI Controls
        /// <summary>
        /// Gathers project state into a JSON object: the config file names, the tree nodes with
        /// their ancestor chains, the playlist tabs and the event button labels. Any exception ends
        /// the build silently.
        /// </summary>
        private void send_show(object sender, EventArgs e)
        {
            var tv = treeControl.treeView1;
            try
            {
                FileInfo fi = new FileInfo(this.save_project);
                // The project node shows the save file name without its extension.
                tv.Nodes["Project"].Text = fi.Extension.Length > 0 ? fi.Name.Replace(fi.Extension, "") : fi.Name;

                Newtonsoft.Json.Linq.JObject root = new Newtonsoft.Json.Linq.JObject();
                root.Add("config", this.json_filenames);
                List<TreeNode> display = new List<TreeNode>();
                AddChildren(display, tv.Nodes[0]);
                JArray pTreenodes = new JArray();
                JArray pParentNodes = new JArray();
                JArray pTreenodesName = new JArray();
                JArray pNode_folder_array = new JArray();

                for (int i = 0; i < display.Count; i++)
                {
                    JArray parents = new JArray();
                    TreeNode next = display[i];

                    // Walks upward until the parent named "Project". Resetting j to 0 keeps the
                    // loop running; for a node under Project/A/B it records B, A, Project. A node
                    // with no such ancestor reaches a null Parent, and the throw ends the whole
                    // build.
                    for (int j = 0; j < 2; j++)
                    {
                        parents.Add(next.Parent.Name);
                        if (parents[parents.Count - 1].ToString() != "Project")
                        {
                            next = next.Parent;
                            j = 0;
                        }
                        else
                            j = 2;
                    }

                    pParentNodes.Add(parents);
                    pTreenodes.Add(display[i].Name);
                    pTreenodesName.Add(display[i].Text);
                    pNode_folder_array.Add(display[i].Tag);
                }
                root.Add("treenodes", pTreenodes);
                root.Add("parentNodes", pParentNodes);
                root.Add("treenodesName", pTreenodesName);
                root.Add("node_folder_array", pNode_folder_array);


                json_playlists.RemoveAll();
                for (int b = 0; b < tabControl1.TabCount; b++)
                {
                    // Only tabs with a null Tag are treated as playlists.
                    if (tabControl1.TabPages[b].Tag is null)
                    {
                        DataGridView dgw = (DataGridView)tabControl1.TabPages[b].Controls["dgw"];
                        int rowcount = dgw.RowCount;


                        Newtonsoft.Json.Linq.JObject playlist_root = new Newtonsoft.Json.Linq.JObject();
                        Newtonsoft.Json.Linq.JArray content = new Newtonsoft.Json.Linq.JArray();
                        Newtonsoft.Json.Linq.JArray duration = new Newtonsoft.Json.Linq.JArray();

                        for (int i = 0; i < rowcount; i++)
                        {
                            JArray row_slot_content = new JArray();

                            // Columns 1 to slotsList.Count hold slot tags, with an empty string
                            // for an empty slot; the column after them holds the row duration,
                            // read as Int16.
                            for (int j = 1; j <= slotsList.Count; j++)
                                if (dgw.Rows[i].Cells[j].Tag is null)
                                    row_slot_content.Add("");
                                else
                                    row_slot_content.Add(dgw.Rows[i].Cells[j].Tag.ToString());

                            content.Add(row_slot_content);
                            duration.Add(Convert.ToInt16(dgw.Rows[i].Cells[slotsList.Count + 1].Value));
                        }

                        string number = "";
                        // Pads the tab index to two digits, so tab 3 named "Main" gets key
                        // "03-Main" and tab 12 gets "12-…".
                        if (b < 10)
                            number = "0" + b.ToString();else
                            number = b.ToString();


                        json_playlists.ContainsKey(number + "-" + tabControl1.TabPages[b].Text);

                        // Removes any earlier entry first, because JObject.Add throws on a
                        // duplicate key.
                        json_playlists.Remove(number + "-" + tabControl1.TabPages[b].Text);
                        playlist_root.Add("name", content);
                        playlist_root.Add("duration", duration);
                        this.json_playlists.Add(number + "-" + tabControl1.TabPages[b].Text, playlist_root);
                    }
                }
                root.Add("playlists", this.json_playlists);

                JArray tags = new JArray();
                // Collects the label of every event button found in a bmPanel1 "btn" slot, in
                // panel order.
                foreach (eventControlBtn eb in eventPanel.Controls.OfType<eventEmptyControl>().Select(c => c.bmPanel1.Controls["btn"]).OfType<eventControlBtn>())
                {
                    tags.Add(eb.event_btn.Text);
                }
                root.Add("events", tags);

            }
            catch
            {

            }



        }

        delegate void SafeTextboxDelegate(TextBox textbox, string text);
        /// <summary>
        /// Called from another thread, it queues itself onto the textbox's UI thread through
        /// BeginInvoke and returns; on the UI thread it appends the text with a newline.
        /// </summary>
        private void TextboxAppendText(TextBox textbox, string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (textbox.InvokeRequired)
            {
                SafeTextboxDelegate d = new SafeTextboxDelegate(TextboxAppendText);
                textbox.BeginInvoke(d, new object[] { textbox, text });
            }
            else
            {
                textbox.AppendText(text+Environment.NewLine);
            }
        }
        /// <summary>
        /// Returns the three low bytes, least significant first; 0x123456 gives 0x56, 0x34, 0x12.
        /// The highest byte is not included.
        /// </summary>
        private byte[] INT2LE(int data)
        {
            return new byte[] { (byte)(data), (byte)(data >> 8), (byte)(data >> 16), };
        }

        #region Client
        /// <summary>
        /// Sends to no specific client, passing null. The callback is forwarded only when queueing
        /// is on.
        /// </summary>
        public string client_send(int layer, string key, object token, LayerClass layerClass = LayerClass.Layer, Action<string> callback = null)
        {
            if (this.m_useQueue)

                return client_send_single(null, layer, key, token, layerClass, callback);

            return client_send_single(null, layer, key, token, layerClass);
        }
        /// <summary>
        /// Same as the overload above, but targets one client.
        /// </summary>
        public string client_send(ClientsControl clientSingle, int layer, string key, object token, LayerClass layerClass = LayerClass.Layer, Action<string> callback = null)
        {
            if (this.m_useQueue)
                return client_send_single(clientSingle, layer, key, token, layerClass, callback);

            return client_send_single(clientSingle, layer, key, token, layerClass);
        }

        /// <summary>
        /// With queueing on, the send is handed to m_Worker and "{}" returns at once, so the real
        /// reply reaches the caller only through the callback. Otherwise sendToClient runs on the
        /// caller's thread and its result is returned.
        /// </summary>
        public string client_send_single(ClientsControl clientSingle, int layer, string key, object token, LayerClass layerClass, Action<string> callback = null)
        {
            if (this.m_useQueue)
            {
                m_Worker.enqueue(new Action<ClientsControl, int, string, object, LayerClass, Action<string>>((cl, l, k, t, lC, cb) => {
                    sendToClient(cl, l, k, t, lC, cb);
                }), clientSingle, layer, key, token, layerClass, callback);
                return "{}";
            }

            return sendToClient(clientSingle, layer, key, token, layerClass, callback);
        }
        #endregion
        #endregion
    }
}
