/*
 * Runs the form's periodic clock update, sends JSON-RPC 2.0 commands to TCP peers, and tears down
 * every connection when the form closes. Clock_Elapsed computes a shifted time on the calling
 * thread, then moves to the UI thread to update labels and pass that time to each schedule
 * control. setLayer, setSubLayer and setMasterColor each build a JSON object and frame it the same
 * way: three marker bytes, the length from INT2LE written from offset 3, and the UTF-8 payload
 * from offset 6. Closing asks for confirmation, then stops the timer and closes the sync client,
 * player, TCP clients, OSC receiver and managers in turn, setting each field to null.
 * getTreeChilds flattens tree nodes into four index-aligned JSON arrays.
 */
using BM_OSC;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config;
using VncSharp;
using System.Management;
using Microsoft.Win32;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        #region Clock
        public void Clock_Elapsed()
        {
            // mTimeZone is added as hours to UTC, so with mTimeZone 2 and UTC 10:15:00 the label
            // shows "12:15:00"; the offset stays zero, so dto1.UtcDateTime passed to the schedules
            // is this shifted time.
            DateTimeOffset dto1 = DateTimeOffset.UtcNow.AddHours(mTimeZone);
            string temp = dto1.ToString("HH:mm:ss");
            // The delegate captures temp and dto1 computed here, so the UI shows the moment the
            // call ran even if the queued delegate runs later.
            Action act = delegate
            {
                clock_lb.Text = temp;
                // Schedule checks sit inside this block, so they only run while player1 exists.
                if (player1 != null)
                {
                    try
                    {
                        if (player1.playlistTimeStart)
                        {
                            // Minutes are total elapsed minutes, so 125.5 seconds gives "02:05",
                            // and past 99 minutes the minute part grows to three digits.
                            player1.playlistTimeLb.Text = ((int)Math.Floor(player1.m_playlistPlayTime.Elapsed.TotalMinutes)).ToString("D2") + ":" + (((uint)player1.m_playlistPlayTime.Elapsed.Seconds)).ToString("D2");
                        }
                        try
                        {
                            if (config_Control == null)
                            {
                                debugger_write(null, "config_Control was null in clock function.");
                                // This return leaves only the delegate; the clock label was
                                // already set, only the schedule checks are skipped.
                                return;
                            }
                            Control TimerPanel = config_Control.getSchedulerControl();
                            if (TimerPanel == null)
                            {
                                debugger_write(null, "Timerpanel was null in clock function.");
                                return;
                            }
                            if (TimerPanel.Controls != null && TimerPanel.Controls.Count > 0)
                            {
                                // OfType skips any child of the scheduler panel that is not a
                                // schedule_control.
                                foreach (Controls.Config.Schedule.schedule_control x in TimerPanel.Controls.OfType<Controls.Config.Schedule.schedule_control>())
                                {
                                    x.check(dto1.UtcDateTime);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            debugger_write(ex, "schedule check fail");
                        }

                    }
                    catch(Exception ex)
                    {
                        debugger_write(ex, "Playlist Clock Timer Fail");
                    }
                   
                }
            };
            // BeginInvoke queues the delegate and returns at once when called off the UI thread;
            // on the UI thread it runs synchronously.
            if (InvokeRequired) { BeginInvoke(act); } else { act(); }
        }
        #endregion


        /// <summary>
        /// With no name, the player's current playlist name is the tab key; null is returned when
        /// the tab or its "playlistControl" child is missing.
        /// </summary>
        public PlaylistControl getPlaylistControl(string name = null)
        {
            if (name == null) { name = this.player1.playlist_play_now_var; }

            TabPage playList = this.tabControl1.TabPages[name];
            if (playList == null)
            {
                return null;
            }
            Control playListControl = playList.Controls["playlistControl"];
            if (playListControl == null)
            {
                return null;
            }

            return (PlaylistControl)playListControl;
        }

        public Player getPlayer()
        {
            return this.player1;
        }

        public config_control getConfig()
        {
            return this.config_Control;
        }

        public TabControl getTabControl()
        {
            return this.tabControl1;
        }

        #region Client
        public void connect_Click(object sender, EventArgs e)
        {
            // Clients are only connected while manager mode is off.
            if (!btn_manager_mode.state)
            {
                for (int i = 0; i < config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls.Count; i++)
                {
                    ClientsControl snd = (ClientsControl)config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls[i];
                    // A null entry ends the whole method, so clients after it are not visited.
                    if (snd == null) { return; };
                    if (!snd.connected)
                    {
                        snd.connectBtn.setState(false);
                        snd.startConnect(false);
                    }
                }
            }
        }


        #endregion

        #region Layers
        /// <summary>
        /// Sends the device count and slot count; a null or disconnected client sends nothing, and
        /// any failure is logged with the method name only.
        /// </summary>
        public void setLayer(TcpClient clientLayer)
        {
            if (clientLayer == null) { return; }
            if (!clientLayer.Connected) { return; }

            try
            {
                JObject json = new JObject();
                json.Add("jsonrpc", "2.0");

                JObject parameter = new JObject();
                json.Add("method", "setLayer");
                parameter.Add("count", pb_device.Count);
                parameter.Add("countVideo", slotsList.Count());

                json.Add("params", parameter);
                json.Add("id", 1);

                NetworkStream stream = clientLayer.GetStream();
                byte[] json_bytes = Encoding.UTF8.GetBytes(json.ToString().Trim());
                // The buffer is six bytes longer than the payload, so a 100-byte JSON payload
                // gives a 106-byte frame.
                byte[] send_bytes = new byte[6 + json_bytes.Length];

                send_bytes[0] = (byte)0x42;//B
                send_bytes[1] = (byte)0x6d;//m
                send_bytes[2] = (byte)0x21;//!
                INT2LE(json_bytes.Length).CopyTo(send_bytes, 3);
                json_bytes.CopyTo(send_bytes, 6);
                stream.Write(send_bytes, 0, send_bytes.Length);
            }
            catch
            {
                debugger_write(null, "setLayer");
            }
        }


        /// <summary>
        /// Sends four messages per slot on the client field, ids 4*i+sb, so slot 1 sub 2 gets id 6;
        /// each of the four carries the same sub-element list of that slot.
        /// </summary>
        public void setSubLayer()
        {
            for (int i = 0; i < slotsList.Count(); i++)
            {
                for (int sb = 0; sb < 4; sb++)
                {
                    JObject json = new JObject();
                    json.Add("jsonrpc", "2.0");

                    JObject parameter = new JObject();
                    json.Add("method", "setSubLayer");
                    parameter.Add("id", (4 * i) + sb);
                    parameter.Add("count", slotsList[i].elementSubs.Count());
                    for (int y = 0; y < slotsList[i].elementSubs.Count(); y++)
                    {
                        JObject p = new JObject();
                        p.Add("xPos", slotsList[i].elementSubs[y].xPosition);
                        p.Add("yPos", slotsList[i].elementSubs[y].yPosition);
                        p.Add("xScale", slotsList[i].elementSubs[y].width);
                        p.Add("yScale", slotsList[i].elementSubs[y].height);
                        // Sub-elements are keyed by their index as a string ("0", "1", ...) beside
                        // "id" and "count" in the same params object.
                        parameter.Add(y.ToString(), p);
                    }

                    json.Add("params", parameter);
                    json.Add("id", 1);

                    // There is no catch here, so stream errors reach the caller.
                    NetworkStream stream = client.GetStream();
                    byte[] json_bytes = Encoding.UTF8.GetBytes(json.ToString().Trim());
                    byte[] send_bytes = new byte[6 + json_bytes.Length];

                    send_bytes[0] = (byte)0x42;//B
                    send_bytes[1] = (byte)0x6d;//m
                    send_bytes[2] = (byte)0x21;//!
                    INT2LE(json_bytes.Length).CopyTo(send_bytes, 3);
                    json_bytes.CopyTo(send_bytes, 6);
                    stream.Write(send_bytes, 0, send_bytes.Length);
                }
            }
        }



        /// <summary>
        /// color needs six entries: indices 0 to 2 as red, green, blue and 3 to 5 as their Bg
        /// counterparts; a shorter array throws inside the try and is logged.
        /// </summary>
        public void setMasterColor(TcpClient clientLayer, double[] color)
        {
            if (clientLayer == null) { return; }
            if (!clientLayer.Connected) { return; }

            try
            {
                JObject json = new JObject();
                json.Add("jsonrpc", "2.0");

                JObject parameter = new JObject();
                json.Add("method", "setMasterColor");
                parameter.Add("red", color[0]);
                parameter.Add("green", color[1]);
                parameter.Add("blue", color[2]);

                parameter.Add("redBg", color[3]);
                parameter.Add("greenBg", color[4]);
                parameter.Add("blueBg", color[5]);

                json.Add("params", parameter);
                json.Add("id", 1);

                NetworkStream stream = clientLayer.GetStream();
                byte[] json_bytes = Encoding.UTF8.GetBytes(json.ToString().Trim());
                byte[] send_bytes = new byte[6 + json_bytes.Length];

                send_bytes[0] = (byte)0x42;//B
                send_bytes[1] = (byte)0x6d;//m
                send_bytes[2] = (byte)0x21;//!
                INT2LE(json_bytes.Length).CopyTo(send_bytes, 3);
                json_bytes.CopyTo(send_bytes, 6);
                stream.Write(send_bytes, 0, send_bytes.Length);
            }
            catch
            {
                debugger_write(null, "setMasterColor");
            }
        }
        #endregion



        private void Form34_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open and skips all teardown below.
            if (MessageBox.Show("Shure?" + "\r" + "Did you Store the Logfile or Project?", "Information", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                e.Cancel = true; return;
            }

            #region close Clock
            // timer3 is stopped and disposed before any connection is closed.
            this.timer3.Stop();
            this.timer3.Dispose();
            #endregion
            #region closeProgramm
            this.disableControls();

            m_close = true;
            if (this.syncClient != null)
            {
                this.syncClient.Close();
                this.syncClient.Dispose();
            }
            this.syncClient = null;

            if (this.player1.fadeOpacity != null)
            {
                // The fade thread is aborted only while it is still running.
                if (this.player1.fadeOpacity.IsAlive) { this.player1.fadeOpacity.Abort(); }
            }
            this.player1.Close = true;
            // Any exception while closing the client is ignored, and finally nulls the field
            // either way, so the following steps still run.
            try
            {
                if (this.client != null)
                {
                    if (this.client.GetStream() != null)
                    { this.client.GetStream().Close(); }
                    this.client.Close();
                    this.client.Dispose();
                }
            }
            catch { }
            finally
            {
                this.client = null;
            }
            try
            {
                if (this.client_backup != null)
                {
                    if (this.client_backup.GetStream() != null)
                    { this.client_backup.GetStream().Close(); }
                    this.client_backup.Close();
                    this.client_backup.Dispose();
                }
            }
            catch { }
            finally
            {
                this.client_backup = null;
            }
            if (this.oscreceiver != null)
            {
                // oscreceiver is aborted rather than closed, then nulled like the other fields.
                this.oscreceiver.Abort();
            }
            this.oscreceiver = null;

            if (this.senderManager != null)
            {
                this.senderManager.Close();
            }
            this.senderManager = null;

            if (this.listenerManager != null)
            {
                this.listenerManager.Close();
                this.listenerManager.Dispose();
            }
            this.listenerManager = null;

            // Logged last, after every connection has been released.
            this.write_gui_info("----------Close Application.---------");
            #endregion
        }

        /// <summary>
        /// Shows the same prompt as closing; true means the user chose Cancel and the caller should
        /// not continue.
        /// </summary>
        private bool checkStore()
        {
            if (MessageBox.Show("Shure?" + "\r" + "Did you Store the Logfile or Project?", "Information", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// node_list is filled by AddChildren from node, then each entry in it is processed; entry
        /// i of all four output arrays refers to the same tree node.
        /// </summary>
        private void getTreeChilds(List<TreeNode> node_list, TreeNode node, String Name, out JArray node_list_array_out, out JArray node_parent_array_out, out JArray node_name_array_out, out JArray node_folder_array_out)
        {
            JArray node_list_array = new JArray();
            JArray node_parent_array = new JArray();
            JArray node_name_array = new JArray();
            JArray node_folder_array = new JArray();

            AddChildren(node_list, node);
            for (int i = 0; i < node_list.Count; i++)
            {
                JArray node_parent = new JArray();
                TreeNode node2 = node_list[i];
                for (int ii = 0; ii < 2; ii++)
                {
                    // Collects parent names upward, nearest first; for a node C under B under A
                    // with Name "A" this yields ["B","A"]. With no ancestor named Name the walk
                    // reaches a null Parent and throws.
                    node_parent.Add(node2.Parent.Name);
                    if (node_parent[node_parent.Count - 1].ToString() != Name)
                    {
                        node2 = node2.Parent;
                        // Setting ii to 0 lets the loop increment make it 1, so the loop keeps
                        // going; setting it to 2 ends it, making this a loop until Name is
                        // matched.
                        ii = 0;
                    }
                    else
                    {
                        ii = 2;
                    }
                }
                node_parent_array.Add(node_parent);
                node_list_array.Add(node_list[i].Name);
                node_name_array.Add(node_list[i].Text);
                ((JContainer)node_folder_array).Add(node_list[i].Tag);
            }
            node_list_array_out = node_list_array;
            node_parent_array_out = node_parent_array;
            node_name_array_out = node_name_array;
            node_folder_array_out = node_folder_array;
        }
    }
}
