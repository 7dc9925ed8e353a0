/*
 * Runs one client row in the manager UI: it holds one client engine's name, IP address and TCP
 * connection, sends that engine OSC commands for power and engine control, and shows its link
 * state. Connecting runs connect on a background task. After a ping succeeds it opens a TCP
 * connection, starts read to parse framed JSON replies, pushes the manager's configuration in a
 * fixed order and sets isInit last. Callbacks registered with addCallback under an integer id are
 * run by read when a reply carries that id, and are then removed. disconnectConnection, disconnect
 * and cutConnection all tear the link down but differ in which flags, labels and log entries they
 * touch. The failover drop-downs keep their choice as text, so it can be restored after their item
 * lists are rebuilt.
 */
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config.Matrix;
using BM_OSC;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DravoRia
{
    public partial class ClientsControl : UserControl
    {
        /// <summary>
        /// Kept equal to nameTxt.Text through setName. It is appended to control names and, joined
        /// with the IP text as "name-ip", it forms the key that other clients' failover settings
        /// compare against.
        /// </summary>
        public string nameClient = "";

        /// <summary>
        /// Holds the last address that parsed. It stays null until one parses, and while null
        /// checkIpAdress refuses every command and connection attempt.
        /// </summary>
        public IPAddress ipClient;
        Form34 mainForm;
        /// <summary>
        /// Replaced on each connect and set to null by every teardown path. read stops its loop
        /// once it sees null, and its error paths use a null value to tell that teardown was
        /// already done elsewhere.
        /// </summary>
        public TcpClient client = null;
        /// <summary>
        /// Reset to zero on each successful TCP connect.
        /// </summary>
        public int sendFail = 0;
        /// <summary>
        /// Becomes true as soon as the TCP connection is open and the reader is running, before any
        /// configuration has been sent. isInit only turns true once the whole init sequence in
        /// connect has finished.
        /// </summary>
        public bool connected = false;
        public bool isInit = false;

        public List<Controls.Config.Clients.OutputControl> outputs;
        /// <summary>
        /// Task that runs connect. startConnect only replaces it once it is null or has run to
        /// completion.
        /// </summary>
        Task con;
        /// <summary>
        /// Copied from startConnect's argument. When true, connect waits 1500 ms before doing
        /// anything.
        /// </summary>
        bool _delay = false;

        /// <summary>
        /// Text of the selected item rather than its index, because rebuilding the drop-down clears
        /// the selection. failoverThread compares it against "name-ip" strings of other clients,
        /// and failoverCom against matrix control labels.
        /// </summary>
        string failover = "not Assigned";
        string failoverCom = "not Assigned";

        /// <summary>
        /// Index 0 is the "Manager Drive" entry and indexes 1 to 6 are the drive letters C to H
        /// from the Drive drop-down; the text is kept alongside it in selectedTextDrive.
        /// </summary>
        public int selectedIndexDrive = 0;
        public string selectedTextDrive = "";

        /// <summary>
        /// Name of the local network interface whose address the TCP connection was bound to,
        /// filled in by connect.
        /// </summary>
        public string m_networkAdapterName = "";

        /// <summary>
        /// Pending reply handlers keyed by request id. It is locked on every access because read
        /// runs on another thread than the code that registers callbacks.
        /// </summary>
        SortedDictionary<int, Action<string>> m_callbackList;

        /// <summary>
        /// Per-window data reported by the client, rebuilt from scratch each time getOutputStats
        /// parses a reply that has a settings array.
        /// </summary>
        public List<WindowSettings> windowSettings;

        public ClientsControl()
        {
            // Only builds the controls. init must run before any handler that uses mainForm, and
            // before addCallback, since the callback dictionary is created there.
            InitializeComponent();
        }

        public void init(Form34 main)
        {
            // Stores the main form, applies the skins, creates an empty output list and the
            // callback dictionary, and sets the three drop-downs to their first entries.
            this.mainForm = main;
            Skinning.setSkin(this, mainForm.privateFonts);
            Skinning.clientSkin(this);

            outputs = new List<Controls.Config.Clients.OutputControl>();
            // Selects "not Assigned" in both failover lists, which also sets failover and
            // failoverCom through their SelectedIndexChanged handlers.
            failover_cb.SelectedIndex = 0;
            failoverCommand.SelectedIndex = 0;
            Drive.Text = "Manager Drive";
            this.resetCallbacks();
        }

        public void setName(string name)
        {
            // Setting nameTxt.Text fires nameTxt_TextChanged, which returns at once because
            // nameClient already holds the same text, so the two methods do not call each other
            // endlessly.
            nameClient = name;

            nameTxt.Text = name;
            setNameControls();
        }

        public void mouseEnter(object sender, EventArgs e)
        {
            // Forwards hover to the main form with null event args. osc_MouseClick makes the same
            // call but passes the real args.
            mainForm.mouseEnter(sender, null);
        }

        public void addCallback(int id, Action<string> callback)
        {
            // A null callback is ignored. SortedDictionary.Add throws ArgumentException when the
            // id is already pending, so each id may only have one open request at a time.
            if (callback == null) return;

            lock (m_callbackList)
            {
                m_callbackList.Add(id, callback);
            }
        }

        private void resetCallbacks()
        {
            // A new instance is created instead of clearing the old one. connect calls this before
            // opening each new TcpClient, so handlers left over from an earlier connection are
            // dropped.
            m_callbackList = new SortedDictionary<int, Action<string>>();
        }

        private Action<string> getCallback(int id)
        {
            // Removes the entry while looking it up, so each callback runs at most once. An id
            // that is unknown, or already consumed, returns null and the reply is ignored.
            Action<string> result = null;

            lock (m_callbackList)
            {
                if (m_callbackList.TryGetValue(id, out result))
                {
                    m_callbackList.Remove(id);
                }
            }

            return result;
        }

        void setNameControls()
        {
            // Appends the client name so that controls of several clients can be told apart by
            // Name. With the name "Left", redBg becomes "redBgLeft", while buttons get a hyphen,
            // as in "previewModeBtn-Left".
            redBg.Name = "redBg" + nameClient;
            greenBg.Name = "greenBg" + nameClient;
            BlueBg.Name = "BlueBg" + nameClient;

            redMaster.Name = "redMaster" + nameClient;
            greenMaster.Name = "greenMaster" + nameClient;
            blueMaster.Name = "blueMaster" + nameClient;

            previewModeBtn.Name = "previewModeBtn-" + nameClient;
            exitClientBtn.Name = "exitClientBtn-" + nameClient;
            restartClientBtn.Name = "restartClientBtn-" + nameClient;
            rebootClientBtn.Name = "rebootClientBtn-" + nameClient;
            shutdownClientBtn.Name = "shutdownClientBtn-" + nameClient;
            connectBtn.Name = "connectBtn-" + nameClient;
            remoteClientBtn.Name = "remoteClientBtn-" + nameClient;
        }

        public void setIpAddress(string ip)
        {
            try
            {
                // IPAddress.Parse throws on text it cannot read. In that case the catch logs the
                // error and ipClient keeps whatever value it had before.
                ipClient = IPAddress.Parse(ip);

            }
            catch
            {
                mainForm.debugger_write(null, nameClient + ": Invalid IP Adress");
            }

            // The text is shown even when parsing failed. The resulting TextChanged event paints
            // it red in that case.
            ipAdress.Text = ip;
        }

        private void ipAdress_TextChanged(object sender, EventArgs e)
        {
            // A valid address restores the skin color and replaces ipClient. Invalid text only
            // turns the field red and leaves the last valid address in ipClient, so commands keep
            // going to that address.
            if (IPAddress.TryParse(ipAdress.Text, out IPAddress res))
            {
                ipAdress.ForeColor = Skinning.getForeColor();
                ipClient = res;
            }
            else
            {
                ipAdress.ForeColor = Color.Red;
            }


        }

        void shutdownBtn_Click(object sender, EventArgs e)
        {
            // After the user confirms, the live TCP link is closed before the shutdown message
            // goes out. A fresh OSC sender is opened for this one message and closed right after.
            if (MessageBox.Show("Shutdown Master?", "Shutdown Master?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!checkIpAdress())
                {
                    return;
                }

                if (client != null && connected)
                {
                    // cutConnection clears client before closing it, so read exits without running
                    // its own teardown.
                    cutConnection();
                }

                OSCSender oscSender = new OSCSender(ipClient.ToString(), 12223);
                oscSender.Send(new OscMessage("/osc/shutdown"));
                oscSender.Close();

                mainForm.write_gui_info("Shutdown Client: " + ipAdress.Text + " - " + DateTime.Now);
            }
        }

        void rebootBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Reboot Master?", "Reboot Master?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!checkIpAdress())
                {
                    return;
                }

                if (client != null && connected)
                {
                    cutConnection();
                }

                OSCSender oscSender = new OSCSender(ipClient.ToString(), 12223);
                oscSender.Send(new OscMessage("/osc/reboot"));
                oscSender.Close();

                mainForm.write_gui_info("Reboot Client: " + ipAdress.Text + " - " + DateTime.Now);
            }
        }

        void startEngineBtn_Click(object sender, EventArgs e)
        {
            bool restarting = false;

            // Passes false as forPreview, so the full start command is sent. A null sender marks a
            // call from code, which skips the confirmation prompt in startEngine.
            startEngine(restarting, sender != null);
        }

        private void autoConnect()
        {
            // Resets the connect button, and if the previous session had finished init it tears
            // that session down first. It then connects again after the 1500 ms delay that the
            // true argument turns on.
            connectBtn.setState(false);

            if (isInit)
            {
                //reset the connection
                disconnectConnection();
                connectBtn.SilentClick();
            }

            startConnect(true);
        }

        void exitEngineBtn_Click(object sender, EventArgs e)
        {
            if (!checkIpAdress())
            {
                return;
            }

            // While connected, the exit message is sent only after the user confirms and the link
            // has been cut. When not connected it is sent straight away, and only that branch
            // writes the GUI log line.
            if (connected)
            {
                if (MessageBox.Show("Exit Engine?", "Engine is Connected!", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    if (client != null && connected)
                    {
                        cutConnection();
                    }

                    OSCSender sender_1 = new OSCSender(ipClient.ToString(), 12223);
                    sender_1.Send(new OscMessage("/osc/exit"));
                    sender_1.Close();
                }
            }
            else
            {
                OSCSender sender_1 = new OSCSender(ipClient.ToString(), 12223);
                sender_1.Send(new OscMessage("/osc/exit"));
                sender_1.Close();

                mainForm.write_gui_info("Exit Client Engine: " + ipAdress.Text + " - " + DateTime.Now);

            }
        }

        private bool checkIpAdress()
        {
            // Every command and connection path calls this first. On failure it also releases the
            // connect button, so a pressed button does not stay pressed with no usable address.
            if (ipClient == null)
            {
                mainForm.debugger_write(null, "No Valid Ip Adress");
                connectBtn.SilentRelease();
                return false;
            }

            return true;
        }

        private void startEngine(bool forPreview = false, bool fromGui = true)
        {
            // Preview mode sends a different OSC address with different arguments; both are sent
            // to the same port.
            string command = "/osc/start";
            if (forPreview)
            {
                command = "/osc/startWindow";
            }

            bool restarting = false;

            if (!checkIpAdress())
            {
                return;
            }

            try
            {
                // A running connection means this is a restart. A click from the GUI has to be
                // confirmed first, and cancelling returns without sending anything.
                if (connected)
                {
                    string question = "Restart Engine?";
                    if (forPreview)
                    {
                        question = "Start Engine Prev?";
                    }

                    if (fromGui)
                    {
                        if (MessageBox.Show(question, "Engine is Connected!", MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    //disconnect connection
                    if (client != null && connected)
                    {
                        cutConnection();
                    }

                    // Only decides which log text is written after the command is sent.
                    restarting = true;
                }

                OSCSender sender = new OSCSender(ipClient.ToString(), 12223);
                List<object> data = new List<object>();
                // Argument order: output count, then either the first output's width and height
                // (preview) or the standalone flag (normal), then the console flag. For 2 outputs,
                // preview, a 1920x1080 first output and console on: [2, 1920, 1080, true]. For a
                // normal start with standalone off: [2, false, true].
                data.Add((int)outputsCount.Value);
                if (forPreview)
                {
                    // With no output controls the preview command carries no size, and only the
                    // count and console flag are sent.
                    if (outputs.Count > 0)
                    {
                        data.Add(outputs[0].m_width);
                        data.Add(outputs[0].m_height);
                    }
                }
                else
                {
                    data.Add(standalone.Checked);
                }
                data.Add(showConsole.Checked);
                sender.Send(new OscMessage(command, data.ToArray()));
                sender.Close();

                // Reconnects after every start, preview included. The delayed connect runs after
                // the start command has been sent.
                autoConnect();

                // Preview starts write no GUI log entry; normal starts log either a restart or a
                // start.
                if (!forPreview)
                {
                    if (restarting)
                    {
                        mainForm.write_gui_info("Restart Client: " + ipAdress.Text + " - " + DateTime.Now);
                    }
                    else
                    {
                        mainForm.write_gui_info("Start Client: " + ipAdress.Text + " - " + DateTime.Now);
                    }
                }
            }
            catch (Exception x)
            {
                mainForm.debugger_write(x, "Starting Engine Failed");
            }
        }

        void previewModeBtn_Click(object sender, EventArgs e)
        {
            bool forPreview = true;

            startEngine(forPreview, sender != null);
        }

        void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Client?", "Shure?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Disposes each output control before disposing this control, after the user
                // confirms.
                foreach (var output in outputs)
                {
                    output.Dispose();
                }

                Dispose();
            }
        }

        private void nameTxt_TextChanged(object sender, EventArgs e)
        {
            // Stops the loop with setName, which writes nameTxt.Text again.
            if (nameClient == nameTxt.Text)
            {
                return;
            }

            setName(nameTxt.Text);
        }

        private void connectBtn_Click(object sender, EventArgs e)
        {
            startConnect(false);
        }

        public static bool PingHost(string ipAdress)
        {
            // Waits at most 200 ms for an echo reply. A PingException yields false, while other
            // exceptions from Ping reach the caller.
            bool pingable = false;
            Ping pinger = null;

            try
            {
                pinger = new Ping();
                PingReply reply = pinger.Send(ipAdress, 200);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                // Discard PingExceptions and return false;
            }
            finally
            {
                if (pinger != null)
                {
                    pinger.Dispose();
                }
            }

            return pingable;
        }

        public void startConnect(bool delay)
        {
            _delay = delay;

            // In manager mode the flags are cleared and the connect button released before a new
            // attempt is allowed to start.
            if (mainForm.btn_manager_mode.state)
            {
                //Manager mode connect once
                connected = false;
                isInit = false;
                connectBtn.SilentRelease();
            }


            // A new task is only started when none exists yet or the last one ran to completion.
            // Otherwise the call only updates _delay and, in manager mode, the flags.
            if (con == null || con.Status == TaskStatus.RanToCompletion)
            {
                con = new Task(connect);
                con.Start();
            }
        }

        byte[] INT2LE(int data)
        {
            // Packs the low 24 bits of the value least significant byte first, and any higher bits
            // are lost. For 258 (0x000102) it returns {2, 1, 0}.
            return new byte[] {
                (byte)(data),
                (byte)(data >>  8 & 0xff),
                (byte)(data >>  16 & 0xff) };
        }

        async Task read()
        {
            // Each frame from the client is these three header bytes, a 3-byte big-endian payload
            // length, then that many bytes of UTF-8 JSON. The loop reads frames one after another
            // until the socket closes, an error occurs or client becomes null.
            byte[] magicBytes = { 66, 109, 33 };
            while (true)
            {
                // cutConnection and disconnectConnection set client to null, which ends the loop
                // before the next frame.
                if (client == null)
                {
                    break;
                }

                NetworkStream networkStream = client.GetStream();
                int posInHeader = 0;
                do
                {
                    byte[] headerByte = new byte[1];
                    try
                    {
                        // Zero bytes read means the remote side closed the stream. The method
                        // returns without touching the flags or the UI.
                        if (await networkStream.ReadAsync(headerByte, 0, headerByte.Length) <= 0)
                        {
                            // connection closed?
                            return;
                        }
                    }
                    catch (SocketException)
                    {
                        // If client is already null another path has done the teardown. Otherwise
                        // this path closes the socket, marks the row offline on the UI thread and
                        // clears both flags.
                        if (client != null)
                        {
                            string error = "SocketException Client Disconnect: " + nameClient + "-Playlist:" + mainForm.player1.playlist_play_now_var + "Row:" + mainForm.player1.playlist_play_now_row;
                            mainForm.debugger_write(null, error);
                            mainForm.write_gui_info(error);
                            disconnectConnection();
                            BeginInvoke(new Action(() =>
                            {
                                stateLb.ForeColor = Color.Red;
                                stateLb.Text = "Offline";
                                connectBtn.SilentRelease();
                            }));

                            connected = false;
                            isInit = false;
                        }

                        return;
                    }
                    catch (Exception)
                    {
                        if (client != null)
                        {
                            mainForm.debugger_write(null, nameClient + " Disconnect Connection " + " -Playlist:" + mainForm.player1.playlist_play_now_var + "Row:" + mainForm.player1.playlist_play_now_row);
                            disconnectConnection();
                            BeginInvoke(new Action(() =>
                            {
                                stateLb.ForeColor = Color.Red;
                                stateLb.Text = "Offline";
                                connectBtn.SilentRelease();
                            }));

                            connected = false;
                            isInit = false;
                        }

                        return;
                    }
                    // Bytes are consumed one at a time until three in a row match the header. Any
                    // byte that breaks the run sets the count back to zero, so stray data before a
                    // header is skipped.
                    if (headerByte[0] == magicBytes[posInHeader])
                    {
                        posInHeader++;
                    }
                    else
                    {
                        posInHeader = 0;
                    }
                }
                while (posInHeader < 3);

                byte[] buff = new byte[3]; // data length
                try
                {
                    int lenRead = 0;
                    // ReadAsync may return fewer bytes than asked for, so the loop keeps reading
                    // until all three length bytes are in.
                    while (lenRead < buff.Length)
                    {
                        int n = await networkStream.ReadAsync(buff, lenRead, buff.Length - lenRead);
                        if (n <= 0)
                        {
                            // socket was closed?
                            return;
                        }
                        lenRead += n;
                    }
                }
                catch (Exception x)
                {
                    if (client != null)
                    {
                        mainForm.debugger_write(x, nameClient + "-Playlist:" + mainForm.player1.playlist_play_now_var + "Row:" + mainForm.player1.playlist_play_now_row);
                        disconnectConnection();
                        BeginInvoke(new Action(() =>
                        {
                            stateLb.ForeColor = Color.Red;
                            stateLb.Text = "Offline";
                            connectBtn.SilentRelease();
                        }));

                        connected = false;
                        isInit = false;
                    }

                    return;
                }
                // Big-endian 24-bit length. Bytes {0, 1, 2} give 0x010000*0 + 256 + 2 = 258
                // payload bytes, and the largest possible frame is 16,777,215 bytes.
                long dataLen = (buff[0] << 16)
                    + (buff[1] << 8)
                    + (buff[2]);

                byte[] dataFromSocket = new byte[dataLen];
                //read exactly {dataLen} bytes, will block untill done
                int readLen = 0;
                do
                {
                    try
                    {
                        // The payload is read one byte per call until dataLen bytes have been
                        // counted.
                        await networkStream.ReadAsync(dataFromSocket, readLen, 1);
                        readLen++;
                    }
                    catch (Exception x)
                    {
                        if (client != null)
                        {
                            mainForm.debugger_write(x, nameClient + "-Playlist:" + mainForm.player1.playlist_play_now_var + "Row:" + mainForm.player1.playlist_play_now_row);
                            disconnectConnection();
                            BeginInvoke(new Action(() =>
                            {
                                stateLb.ForeColor = Color.Red;
                                stateLb.Text = "Offline";
                                connectBtn.SilentRelease();
                            }));

                            connected = false;
                            isInit = false;
                        }
                        return;
                    }
                }
                while (readLen < dataLen);
                try
                {
                    // A reply without an "id" key, or with an id that has no pending callback, is
                    // parsed and then dropped. Parse errors are logged and the loop goes on with
                    // the next frame.
                    string dataString = UTF8Encoding.UTF8.GetString(dataFromSocket);
                    var response = JObject.Parse(dataString);
                    if (response.ContainsKey("id"))
                    {
                        Action<string> callback = getCallback((int)response["id"]);
                        if (callback != null)
                        {
                            callback(dataString);
                        }
                    }
                }
                catch (Exception j)
                {
                    mainForm.debugger_write(j, nameClient);
                }

                //Set the Buffers to null for the newly reset
                buff = null;
                dataFromSocket = null;
            }
        }

        async void connect()
        {
            // Set when startConnect is called from autoConnect, that is, after an engine start
            // command.
            if (_delay)
            {
                await Task.Delay(1500);
            }

            if (!checkIpAdress())
            {
                return;
            }


            // The connect button's state decides the direction: a set state means connect,
            // anything else is handled as a disconnect request.
            if (connectBtn.state)
            {
                // A failed ping skips the TCP attempt entirely and shows "Can't Ping Client".
                if (PingHost(ipClient.ToString()))
                {
                    try
                    {
                        // Any earlier TcpClient is closed and disposed before a new one is made,
                        // and pending callbacks are dropped with it.
                        if (client != null)
                        {
                            if (client.Connected && client.GetStream() != null) client.GetStream().Close();

                            client.Close();
                            client.Dispose();
                        }

                        resetCallbacks();

                        // NoDelay turns off Nagle batching for the small requests, and writes time
                        // out after 1500 ms.
                        client = new TcpClient();
                        client.NoDelay = true;
                        client.SendTimeout = 1500;
                        await client.ConnectAsync(ipClient.ToString(), 8052);

                        if (client == null)
                        {
                            throw new Exception();
                        }

                        // read is started without awaiting, so replies are parsed alongside the
                        // requests sent below.
                        read();
                        Thread.Sleep(50); // wait before calls client

                        sendFail = 0;
                        connected = true;

                        //Get Load Balancing NIC Name
                        IPEndPoint localEP = (IPEndPoint)client.Client.LocalEndPoint;
                        // Looks up the local interface used by this connection, going by the local
                        // end point address, so its name and speed can be shown.
                        NetworkInterface net = mainForm.getNetworkAdapterByIp(localEP.Address.ToString());
                        if (net != null)
                        {
                            m_networkAdapterName = net.Name;
                            adapterName.BeginInvoke(new Action(() =>
                            {
                                adapterName.Text = m_networkAdapterName;
                            }));

                            // NetworkInterface.Speed is in bits per second, so dividing by
                            // 1,000,000 gives Mbps. A 1 Gbit adapter gives 1000.
                            long speed = net.Speed / 1000000;
                            Action<string> callback = (string res) =>
                            {
                                try
                                {
                                    var json = JObject.Parse(res);
                                    int linkSpeed = (int)json["result"];

                                    // Shows the smaller of the client-reported and the local link
                                    // speed. With a local speed of 1000, a client reporting 100
                                    // shows "100Mbps", and one reporting 10000 shows "1000Mbps".
                                    if (linkSpeed < speed)
                                    {
                                        linkSpeed_lb.BeginInvoke(new Action(() =>
                                        {
                                            linkSpeed_lb.Text = linkSpeed.ToString() + "Mbps";
                                        }));
                                    }
                                    else
                                    {
                                        linkSpeed_lb.BeginInvoke(new Action(() =>
                                        {
                                            linkSpeed_lb.Text = speed.ToString() + "Mbps";
                                        }));
                                    }
                                }
                                catch (Exception x)
                                {
                                    mainForm.debugger_write(x, "Can't get Link Speed from client: " + nameClient);
                                }
                            };

                            // The same pattern repeats below: with the queue on, the request
                            // carries the callback and its reply arrives later through read.
                            // Without it, the reply string comes back directly and the callback is
                            // called by hand.
                            if (mainForm.m_useQueue)
                            {
                                mainForm.client_send_single(this, -1, "getLinkSpeed", null, LayerClass.Config, callback);
                            }
                            else
                            {
                                string res = mainForm.client_send_single(this, -1, "getLinkSpeed", null, LayerClass.Config);
                                callback(res);
                            }


                        }

                        // Controls owned by the UI thread are updated through BeginInvoke, because
                        // this code runs on a worker.
                        mainForm.player1.take_button.BeginInvoke(new Action(() =>
                        {
                            mainForm.player1.take_button.Enabled = true;
                        }));


                        stateLb.BeginInvoke(new Action(() =>
                        {
                            stateLb.ForeColor = Color.FromName("Green");
                            stateLb.Text = "Online";
                        }));

                        //Get The Client Info
                        if (mainForm.m_useQueue)
                        {
                            mainForm.client_send_single(this, -1, "getOutputStats", null, LayerClass.Config, getOutputStats);
                        }
                        else
                        {
                            string res = mainForm.client_send_single(this, -1, "getOutputStats", null, LayerClass.Config);
                            getOutputStats(res);
                        }


                        //Get The max Texture Size
                        if (mainForm.m_useQueue)
                        {
                            mainForm.client_send_single(this, -1, "getMaxTextureSize", null, LayerClass.Config, getTextureSize);
                        }
                        else
                        {
                            string res = mainForm.client_send_single(this, -1, "getMaxTextureSize", null, LayerClass.Config);
                            getTextureSize(res);
                        }

                        //get Resolution and set The fader for resize it
                        for (int o = 0; o < outputs.Count; o++)
                        {
                            // get the Client Resultion right
                            getResolution(o);



                            // For each output: first the resolution request, then virtualSet, a
                            // 300 ms pause on this worker thread, then virtualSetValues.
                            outputs[o].virtualSet();

                            Thread.Sleep(300);

                            outputs[o].virtualSetValues();
                        }

                        //set ZOrder
                        mainForm.client_send(0, "zOrder", mainForm.config_Control.zOrder.Checked, LayerClass.Config);


                        // The remaining steps push the manager's current state to the client in
                        // this order: z-order, layers, player fader, layer remaps, overlay, media,
                        // master and slot colors, and then each output's values.
                        mainForm.setLayer(client);

                        mainForm.player1.trackBar1_ValueChanged(null, null);

                        //Send the Remaps Because the mixer is not init
                        mainForm.config_Control.sendLayerRemaps(this);

                        //send the overlay to the client
                        mainForm.config_Control.overlaySend(this);

                        //send the libvlc Media for playback
                        mainForm.player1.mediaSend(this);

                        //set master Color
                        sendMasterColor(null, null);
                        mainForm.config_Control.masterSlotColor(this);

                        //init all the output windows
                        int outCount = outputs.Count();
                        // The count is read once, so outputs added while this loop runs are not
                        // included.
                        for (int o = 0; o < outCount; o++)
                        {
                            outputs[o].sendValues();
                        }

                        //Get Capturelist
                        if (mainForm.m_useQueue)
                        {
                            // Unlike the other requests, this one is sent with id 0 and the
                            // "response" value.
                            mainForm.client_send_single(this, 0, "getCaptureList", "response", LayerClass.Config, getCaptureList);
                        }
                        else
                        {
                            string res = mainForm.client_send_single(this, 0, "getCaptureList", "response", LayerClass.Config);
                            getCaptureList(res);
                        }


                        mainForm.write_gui_info("Connect to Client: " + ipAdress.Text + " " + DateTime.Now);
                        // The log entry is only written when logging is active in the config
                        // control.
                        if (mainForm.config_Control.logActive)
                        {
                            mainForm.logging.infoString = "Connect to Client: " + ipAdress.Text + " - " + DateTime.Now;
                        }

                        // Reached only if every step above completed without an exception.
                        isInit = true;
                    }
                    catch
                    {
                        // Any exception during connect or init shows "Can't connect", clears both
                        // flags and releases the button. An open TcpClient stays in client until
                        // the next connect or teardown.
                        stateLb.BeginInvoke(new Action(() =>
                        {
                            stateLb.ForeColor = Color.Red;
                            stateLb.Text = "Can't connect";
                        }));
                        connected = false;
                        isInit = false;
                        connectBtn.SilentRelease();
                    }
                }
                else
                {
                    stateLb.BeginInvoke(new Action(() =>
                    {
                        stateLb.ForeColor = Color.Red;
                        stateLb.Text = "Can't Ping Client";
                    }));

                    isInit = false;
                    connected = false;
                    connectBtn.SilentRelease();
                }
            }
            else
            {
                // Closes the socket and marks the row offline without writing a log entry.
                disconnectConnection();

                //Update the form items
                stateLb.BeginInvoke(new Action(() =>
                {
                    stateLb.ForeColor = Color.Red;
                    stateLb.Text = "Offline";
                }));
                connected = false;
                isInit = false;
            }

        }

        void getTextureSize(String s)
        {
            // Takes a JSON object and reads only its "size" key, which is shown with a " px"
            // suffix. A null reply is ignored.
            if (s == null)
            {
                return;
            }

            var response = JObject.Parse(s);

            if (response.ContainsKey("size"))
            {
                try
                {
                    textureSize.BeginInvoke(new Action(() =>
                    {
                        textureSize.Text = response["size"].ToString() + " px";
                    }));
                }
                catch (Exception x)
                {
                    mainForm.debugger_write(x, "Can't get Max Texture Size");
                }
            }
        }

        void getCaptureList(String s)
        {
            // Hands the raw reply, null included, to the config control to fill its input list.
            mainForm.config_Control.setInputs(s);
        }

        void getOutputStats(String s)
        {
            // A null reply or one without a settings array leaves the previous windowSettings in
            // place. Parse errors are logged.
            if (s == null)
            {
                return;
            }

            try
            {
                var result = JObject.Parse(s);

                if (result.ContainsKey("settings"))
                {
                    windowSettings = new List<WindowSettings>();
                    JArray jArray = (JArray)result["settings"];

                    for (int i = 0; i < jArray.Count; i++)
                    {
                        var setting = (JObject)jArray[i];
                        windowSettings.Add(setting.ToObject<WindowSettings>());
                    }
                }
            }
            catch (Exception z)
            {
                mainForm.debugger_write(z, "Fail get Output Stats");
            }
        }

        /// <summary>
        /// Filled by Json.NET from each element of the settings array, matching JSON keys to these
        /// field names.
        /// </summary>
        public struct WindowSettings
        {
            public int width;
            public int height;
            public double refreshRate;
            public int bits;
        }

        public void getResolution(int index)
        {
            // Returns without sending when there is no live connection, when index is outside the
            // output list, or when that output's adopt box is unchecked.
            if (client == null || !client.Connected)
            {
                return;
            }

            try
            {

                //Check if the output not change in the count
                if (index > outputs.Count - 1)
                {
                    return;
                }

                if (!outputs[index].adopt.Checked)
                {
                    return;
                }

                //check For Multi Output

                Action<String> callback = (string s) =>
                {
                    if (s == null)
                    {
                        return;
                    }
                    JObject response;
                    try
                    {
                        response = JObject.Parse(s);
                    }
                    catch (Exception x)
                    {
                        mainForm.debugger_write(x, "getResolution");
                        return;
                    }

                    // A reply with a "windowMode" key doubles both sizes: x = 1920, y = 1080 then
                    // sets 3840 x 2160.
                    int multiOut = 1;
                    if (response.ContainsKey("windowMode"))
                    {
                        multiOut = 2;
                    }

                    // Missing, zero or negative sizes leave the output's width and height
                    // unchanged.
                    if (response.ContainsKey("x") && response.ContainsKey("y") && (int)response["x"] > 0 && (int)response["y"] > 0)
                    {
                        // Once the output control has a window handle its numeric fields are set
                        // through BeginInvoke; before that they are set directly on the calling
                        // thread.
                        if (outputs[index].Created)
                        {
                            outputs[index].numWidth.BeginInvoke(new Action<int>((m) =>
                            {
                                outputs[index].numWidth.Value = (int)response["x"] * m;
                                outputs[index].numHeigth.Value = (int)response["y"] * m;
                            }), multiOut);
                        }
                        else
                        {
                            outputs[index].numWidth.Value = (int)response["x"] * multiOut;
                            outputs[index].numHeigth.Value = (int)response["y"] * multiOut;
                        }
                    }
                };

                if (mainForm.m_useQueue)
                {
                    mainForm.client_send_single(this, -1, "getResolution", index, LayerClass.Config, callback);
                }
                else
                {
                    var res = mainForm.client_send_single(this, -1, "getResolution", index, LayerClass.Config);
                    callback(res);
                }
            }
            catch (Exception x)
            {
                // Errors from the request itself are logged and not passed on.
                mainForm.debugger_write(x, "changeOutputResolution");
            }
        }

        private void disconnectConnection()
        {
            //set the networkstream for the client
            if (client != null)
            {
                // Closes the stream and the socket and ignores any error while doing so. It does
                // not change the flags or the UI, so callers handle those themselves.
                try
                {
                    if (client.GetStream() != null)
                    {
                        client.GetStream().Close();
                    }
                    client.Close();
                    client.Dispose();
                }
                catch
                {

                }
            }

            // Clearing the field makes read leave its loop and stop treating its own failures as
            // needing teardown.
            client = null;
        }

        public void disconnect()
        {
            // Clears both flags and shows "Offline" from any thread, with the text marshalled when
            // needed. It then sets the connect button state to true and closes the socket, writing
            // no log entry.
            connected = false;
            isInit = false;
            stateLb.ForeColor = System.Drawing.Color.Red;

            if (stateLb.InvokeRequired)
            {
                stateLb.BeginInvoke(new Action(() =>
                {
                    stateLb.Text = "Offline";
                }));
            }
            else
            {
                stateLb.Text = "Offline";
            }

            connectBtn.setState(true);
            disconnectConnection();
        }

        /// <summary>
        /// Same teardown as disconnectConnection, but it also logs the disconnect and clears the
        /// flags. It sets stateLb directly, so it must run on the UI thread. The field is cleared
        /// before the stream closes, so the reader, failing at once, leaves the teardown to this.
        /// </summary>
        public void cutConnection()
        {
            TcpClient closing = client;
            client = null;
            connected = false;
            isInit = false;
            if (closing != null)
            {
                try
                {
                    //set the networkstream for the client
                    if (closing.GetStream() != null)
                    {
                        closing.GetStream().Close();
                    }
                }
                catch
                {

                }

                closing.Close();
                closing.Dispose();

                // The GUI and file log entries are only written when there was a connection to
                // close, while the label below is always updated.
                mainForm.write_gui_info("Disconnect Client: " + ipAdress.Text + " - " + DateTime.Now);
                if (mainForm.config_Control.logActive)
                {
                    mainForm.logging.infoString = "Disconnect Client: " + ipAdress.Text + " - " + DateTime.Now;
                }
            }

            stateLb.ForeColor = System.Drawing.Color.Red;
            stateLb.Text = "Offline";
        }

        void sendMasterColor(object sender, EventArgs e)
        {
            // Order: red, green and blue master gains, each 0 to 1.28 with three decimals and step
            // 0.01, then the red, green and blue background values, each 0 to 255. Any of the six
            // boxes changing sends all six values.
            double[] d = new double[6];
            d[0] = (double)redMaster.Value;
            d[1] = (double)greenMaster.Value;
            d[2] = (double)blueMaster.Value;
            d[3] = (double)redBg.Value;
            d[4] = (double)greenBg.Value;
            d[5] = (double)BlueBg.Value;

            // Called from init too, through connect, with client passed as it stands at that
            // moment.
            mainForm.setMasterColor(client, d);
        }

        private void bmPanel1_Click(object sender, EventArgs e)
        {
            if (mainForm == null)
            {
                return;
            }

            // Selecting the row shows its outputs in the config control and marks it with a red
            // border, which resetBorderColor restores. The parent is only refreshed when it has a
            // parent of its own.
            mainForm.config_Control.showOutputs(this);

            bmPanel1.BorderColor = Color.Red;
            if (Parent != null && Parent.Parent != null)
            {
                Parent.Refresh();
            }

            mainForm.mouseEnterPlaylist(nameClient, sender);
        }

        public void resetBorderColor()
        {
            bmPanel1.BorderColor = mainForm.BorderDefaultColor;
        }

        private void bmPanel1_MouseHover(object sender, EventArgs e)
        {
            mainForm.mouseEnterPlaylist(nameClient, sender);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Checks that the IP text is not empty and answers a ping, then starts the remote
            // viewer with the IP and a name as its arguments.
            if (ipAdress.Text == "")
            {
                mainForm.debugger_write(null, "IPAdress not Valid for Remote");
                return;
            }

            if (!PingHost(ipAdress.Text))
            {
                mainForm.debugger_write(null, "Can't Ping IP Adress. Server Not in Network or Wrong IP.");
                return;
            }

            string name = nameTxt.Text;
            if (name == null || name == "") name = "JALRERIX-VNC-Remote";

            name = name.Replace(" ", "-");

            ProcessStartInfo psi = new ProcessStartInfo();
            psi.Arguments = ipAdress.Text + " " + name;
            psi.FileName = "Remote\\BMVNCRemote.exe";
            Process p = Process.Start(psi);
        }

        private void startVnc()
        {
            // Opens the built-in remote window for this client's address and name, as an
            // alternative to the external viewer process.
            Remote newRemote = new Remote();
            newRemote.init(mainForm);
            newRemote.setName(ipAdress.Text, nameTxt.Text);
            newRemote.Show();
        }


        private void failover_cb_DropDown(object sender, EventArgs e)
        {
            // Rebuilds the list only when its length differs from the client count plus one. Each
            // entry apart from this row is "name-ip", the same text failoverThread compares
            // against.
            int countClients = mainForm.clients.Count;
            int countItems = failover_cb.Items.Count;

            if (countClients + 1 != countItems)
            {
                failover_cb.Items.Clear();
                failover_cb.Items.Add("not Assigned");

                for (int i = 0; i < countClients; i++)
                {
                    if (mainForm.clients[i] != this)
                    {
                        failover_cb.Items.Add(mainForm.clients[i].nameClient + "-" + mainForm.clients[i].ipAdress.Text);
                    }
                }
            }

        }

        private void failover_cb_DropDownClosed(object sender, EventArgs e)
        {
            // Clearing the items during rebuild leaves no selection. On close the item whose text
            // equals the saved failover is selected again, or "not Assigned" if none matches.
            if (failover_cb.SelectedIndex == -1)
            {
                for (int i = 0; i < failover_cb.Items.Count; i++)
                {
                    if (failover_cb.Items[i].ToString() == failover)
                    {
                        failover_cb.SelectedIndex = i;
                        return;
                    }
                }

                failover_cb.SelectedIndex = 0;
            }

        }

        private void failover_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            failover = failover_cb.Text;
        }

        private void checkFailover(Action<bool> cl)
        {
            int indexCommand = 0;
            int indexCB = 0;
            // Reads both selections on the UI thread and calls the callback there. It reports true
            // only when neither list is on "not Assigned" (index 0).
            BeginInvoke(new Action<Action<bool>>((cb) =>
            {
                indexCB = failover_cb.SelectedIndex;
                indexCommand = failoverCommand.SelectedIndex;

                if (indexCB > 0 && indexCommand > 0)
                {
                    cb(true);
                }
                else
                {
                    cb(false);
                }
            }), cl);
        }

        public void doFailover()
        {
            // Can be called from any thread. When both failover choices are set, the lookup and
            // the matrix command run on a new thread, off the UI thread.
            Action<bool> downLoad = (state) =>
            {
                if (state)
                {
                    var th = new Thread(() =>
                    {
                        failoverThread();
                    });
                    th.Start();
                }
            };

            checkFailover(downLoad);
        }

        public void setFailoverControls(int failovercb, int failoverComNumber)
        {
            //Check Command
            int countCommands = mainForm.config_Control.matrixFlow.Controls.Count;

            // Rebuilds both lists from current data and then selects by index, so the given
            // indexes must fit these lists. ComboBox throws ArgumentOutOfRangeException otherwise.
            failoverCommand.Items.Clear();
            failoverCommand.Items.Add("not Assigned");

            for (int i = 0; i < countCommands; i++)
            {
                // Matrix controls with an empty label are left out, so command indexes count only
                // named controls.
                if (((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text != null && ((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text != "")
                {
                    failoverCommand.Items.Add(((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text);
                }
            }

            failoverCommand.SelectedIndex = failoverComNumber;
            failoverCom = failoverCommand.Text;

            //Check Clients
            int countClients = mainForm.clients.Count;

            failover_cb.Items.Clear();
            failover_cb.Items.Add("not Assigned");

            for (int i = 0; i < countClients; i++)
            {
                if (mainForm.clients[i] != this)
                {
                    failover_cb.Items.Add(mainForm.clients[i].nameClient + "-" + mainForm.clients[i].ipAdress.Text);
                }
            }

            // Selecting an index fires SelectedIndexChanged, and the text is copied again here so
            // failover matches the new selection.
            failover_cb.SelectedIndex = failovercb;
            failover = failover_cb.Text;
        }

        private void failoverThread()
        {
            // Finds the connected client whose "name-ip" equals the saved failover text, then the
            // matrix control whose label equals failoverCom. Only that first match is sent; if
            // either is not found, nothing happens.
            for (int i = 0; i < mainForm.clients.Count; i++)
            {
                if (failover == mainForm.clients[i].nameClient + "-" + mainForm.clients[i].ipAdress.Text && mainForm.clients[i].connected)
                {
                    //Find Command
                    for (int o = 0; o < mainForm.config_Control.matrixFlow.Controls.Count; o++)
                    {
                        MatrixControl con = (MatrixControl)mainForm.config_Control.matrixFlow.Controls[o];
                        if (failoverCom == con.nameLbl.Text)
                        {
                            //do the command
                            mainForm.lightwareSendCommand(con);
                            return;
                        }
                    }
                }
            }
        }

        private void failoverCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the text so failoverCommand_DropDownClosed and failoverThread still have it
            // after the list is rebuilt.
            failoverCom = failoverCommand.Text;
        }

        private void failoverCommand_DropDownClosed(object sender, EventArgs e)
        {
            // Same restore rule as for the client list: the saved text is matched first, and index
            // 0 is the fallback.
            if (failoverCommand.SelectedIndex == -1)
            {
                for (int i = 0; i < failoverCommand.Items.Count; i++)
                {
                    if (failoverCommand.Items[i].ToString() == failoverCom)
                    {
                        failoverCommand.SelectedIndex = i;
                        return;
                    }
                }

                failoverCommand.SelectedIndex = 0;
            }


        }

        private void failoverCommand_DropDown(object sender, EventArgs e)
        {
            // Rebuilds the command list on every open from named matrix controls, with "not
            // Assigned" first.
            int countCommands = mainForm.config_Control.matrixFlow.Controls.Count;
            List<string> managerCommands = new List<string>();

            failoverCommand.Items.Clear();
            managerCommands.Add("not Assigned");

            for (int i = 0; i < countCommands; i++)
            {
                if (((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text != null && ((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text != "")
                {
                    managerCommands.Add(((MatrixControl)mainForm.config_Control.matrixFlow.Controls[i]).nameLbl.Text);
                }
            }

            failoverCommand.Items.AddRange(managerCommands.ToArray());
        }

        private void Drive_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the choice into public fields for readers outside this control.
            selectedIndexDrive = Drive.SelectedIndex;
            selectedTextDrive = Drive.Text;
        }

        private void osc_MouseClick(object sender, EventArgs e)
        {
            // Forwards clicks on the color boxes to the main form's hover handler with the real
            // event args.
            mainForm.mouseEnter(sender, e);
        }

        private void copyOSCAdresseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main form does the copying; this row passes an empty string.
            mainForm.copyOSCAdresse("");
        }

        private void copyNameToolStripName_Click(object sender, EventArgs e)
        {
            mainForm.copyName();
        }

        private void copyOsc_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Makes sure one left-button press starts at most one drag: MouseDown and MouseUp clear
        /// it, and the first move sets it.
        /// </summary>
        bool m_isDragging = false;
        private void bmPanel1_MouseDown(object sender, MouseEventArgs e)
        {
            m_isDragging = false;
        }

        private void bmPanel1_MouseMove(object sender, MouseEventArgs e)
        {
            // DoDragDrop carries this control as the data and returns only when the drag operation
            // ends.
            if (!m_isDragging && e.Button == MouseButtons.Left)
            {
                DoDragDrop(this, DragDropEffects.Move);
                m_isDragging = true;
            }
        }

        private void bmPanel1_MouseUp(object sender, MouseEventArgs e)
        {
            m_isDragging = false;
        }

        private void colorSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the selected index as a float, so Linear sends 0 and sRGB sends 1, without a
            // callback.
            mainForm.client_send_single(this, -1, "setCamColorConversion", Convert.ToSingle(colorSpace.SelectedIndex), LayerClass.Config);
        }
    }
}
