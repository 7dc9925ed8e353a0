using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config.Clients;
using DravoRia.Controls.Config.Matrix;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    /// <summary>
    /// A new show built through the program, with a client connected to an engine stand-in.
    /// </summary>
    public class Show : IDisposable
    {
        readonly MainForm main;
        public readonly List<StandIn> engines = new List<StandIn>();
        readonly List<int> marks = new List<int>();
        readonly int masterOpacity;
        readonly bool loop;

        public Show(MainForm main, int slots = 0)
        {
            this.main = main;
            masterOpacity = main.ui_(() => main.form.player1.bmFader2.Value);
            loop = main.ui_(() => main.form.player1.loop_button.state);
            main.newShow();
            try
            {
                addEngine("127.0.0.1");
                for (int i = 0; i < slots; i++)
                {
                    configClick("slots", () => (Button)field(main.form.config_Control.slotsCont, "Add"));
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public ClientsControl client
        {
            get { return main.form.clients[0]; }
        }

        /// <summary>Starts an engine, adds its client in the clients tab and connects it.</summary>
        public ClientsControl addEngine(string ip, int matrixPort = 0)
        {
            engines.Add(StandIn.engine(ip, matrixPort));
            marks.Add(engines.Last().lines.Count);
            configClick("clients", () => (Button)field(main.form.config_Control, "addClientBtn"));
            ClientsControl c = main.ui_(() => main.form.clients.Last());
            main.ui_(() => c.setIpAddress(ip));
            main.ui_(() => main.form.connect.PerformClick());
            Assert.True(main.waitFor(() => c.isInit, 15000), "the client did not connect");
            return c;
        }

        /// <summary>A button of a config page, clicked as a user does: with the page open.</summary>
        public void configClick(string page, Func<Button> button) => main.inConfig(page, config => button().PerformClick());

        /// <summary>A picture made here and imported into the project tree; returns its handle.</summary>
        public string picture(string name, Color color)
        {
            string file = Path.Combine(main.temp, name);
            using (Bitmap b = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return main.ui_(() => main.form.import_file(file, main.form.treeControl.treeView1.Nodes["Project"], false).Name);
        }

        public static object field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Forgets what the engines got so far.</summary>
        public void clear()
        {
            for (int i = 0; i < engines.Count; i++) marks[i] = engines[i].lines.Count;
        }

        /// <summary>The requests an engine got since the last clear.</summary>
        public List<JObject> requests(int engine = 0)
        {
            List<JObject> list = new List<JObject>();
            foreach (string line in engines[engine].lines.Skip(marks[engine]))
            {
                int brace = line.IndexOf(" {");
                if (line.Contains(" tcp ") && brace > 0) list.Add(JObject.Parse(line.Substring(brace + 1)));
            }
            return list;
        }

        public JObject find(string method, Func<JObject, bool> fits = null, int engine = 0)
        {
            return requests(engine).FirstOrDefault(r => (string)r["method"] == method && (fits == null || fits((JObject)r["params"])));
        }

        public JObject waitFor(string method, Func<JObject, bool> fits = null, int engine = 0)
        {
            JObject found = null;
            main.waitFor(() => (found = find(method, fits, engine)) != null);
            Assert.True(found != null, "no " + method + " reached engine " + engine + ": " + string.Join("\n", requests(engine)));
            return found;
        }

        public void Dispose()
        {
            main.ui_(() =>
            {
                main.form.player1.stop_button.PerformClick();
                main.form.player1.bmFader2.Value = masterOpacity;
                if (main.form.player1.loop_button.state != loop) main.form.player1.loop_button.PerformClick();
            });
            main.newShow();
            foreach (StandIn engine in engines) engine.Dispose();
        }
    }

    [Collection("Main form")]
    public class EngineTests
    {
        readonly MainForm main;

        public EngineTests(MainForm main)
        {
            this.main = main;
        }

        [Fact]
        public void ConnectAsksTheEngineForItsSetupShowsOnlineAndOutputsSendTheirValues()
        {
            using (Show show = new Show(main))
            {
                ClientsControl client = show.client;
                OutputControl output = client.outputs[0];
                Assert.Equal("Online", main.ui_(() => client.stateLb.Text));
                foreach (string method in new[] { "getOutputStats", "getMaxTextureSize", "getCaptureList", "zOrder", "setLayer", "masterOpacity", "setMasterColor", "setCam", "setCamDest", "setCamSize" })
                {
                    show.waitFor(method);
                }
                // The link speed is asked once the program has found its network adapter for the
                // connection, which Mono now and then does not.
                if (main.ui_(() => ((Label)Show.field(client, "adapterName")).Text) != "-")
                {
                    show.waitFor("getLinkSpeed");
                }
                show.waitFor("getResolution", p => (int)p["monitor"] == 0);
                show.waitFor("setVirtual", p => (int)p["monitor"] == 0 && (int)p["count"] == 0);

                // The answers land where the program shows them.
                Assert.True(main.waitFor(() => ((Label)Show.field(client, "textureSize")).Text == "16384 px"));
                Assert.Equal(1920, client.windowSettings[0].width);
                Assert.True(main.waitFor(() => main.form.treeControl.treeView1.Nodes["input"].Nodes.ContainsKey("Capture 1")));
                Assert.NotNull(main.form.json_liveinputs["Capture 1"]);

                show.clear();
                main.ui_(() => output.numX.Value = 100);
                show.waitFor("setCam", p => (double)p["x"] == 100 && (double)p["device"] == 0);
                main.ui_(() =>
                {
                    output.adopt.Checked = false;
                    output.numWidth.Value = 800;
                });
                show.waitFor("setCamSize", p => (double)p["x"] == 800);
                // Adopting the engine's resolution asks for it again.
                main.ui_(() => output.adopt.Checked = true);
                Assert.True(main.waitFor(() => output.numWidth.Value == 1920));

                main.ui_(() =>
                {
                    main.form.config_Control.showOutputs(client);
                    output.advanced.Checked = true;
                });
                show.configClick("clients", () => (Button)Show.field(output, "bmButton13"));
                show.waitFor("addVirtual", p => (int)p["monitor"] == 0);
                VirtualOutputControl virtualOut = main.ui_(() => (VirtualOutputControl)output.flowLayoutPanel1.Controls[0]);
                main.ui_(() => virtualOut.destX.Value = 50);
                show.waitFor("setCamDestV", p => (double)p["x"] == 50 && (double)p["monitor"] == 0 && (double)p["count"] == 0);

                // The client's own button toggles the link.
                show.configClick("clients", () => client.connectBtn);
                Assert.True(main.waitFor(() => client.stateLb.Text == "Offline" && !client.connected));
                Assert.True(show.engines[0].waitFor(l => l.EndsWith(" closed")));
                show.clear();
                show.configClick("clients", () => client.connectBtn);
                Assert.True(main.waitFor(() => client.isInit && client.stateLb.Text == "Online"));
                show.waitFor("getOutputStats");
            }
        }

        [Fact]
        public void AClientWithoutAnEngineCantConnectAndOneWithoutAnAddressIsNotTried()
        {
            using (Show show = new Show(main))
            {
                show.configClick("clients", () => (Button)Show.field(main.form.config_Control, "addClientBtn"));
                show.configClick("clients", () => (Button)Show.field(main.form.config_Control, "addClientBtn"));
                ClientsControl noEngine = main.form.clients[1];
                ClientsControl noAddress = main.form.clients[2];
                main.ui_(() => noEngine.setIpAddress("127.0.0.3"));
                int before = main.ui_(() => main.form.debugger.TextLength);
                main.ui_(() => main.form.connect.PerformClick());
                Assert.True(main.waitFor(() => noEngine.stateLb.Text == "Can't connect"));
                Assert.True(main.waitFor(() => main.form.debugger.Text.Substring(before).Contains("No Valid Ip Adress")));
                Assert.False(noEngine.connected || noEngine.connectBtn.state || noAddress.connected || noAddress.connectBtn.state);
                Assert.True(show.client.connected);
            }
        }

        [Fact]
        public void TheReaderSkipsBytesBeforeAFrameReadsItsLengthAndTakesOnlyAnswersWithAnId()
        {
            using (Show show = new Show(main))
            {
                // An engine of our own at 127.0.0.4 answers getMaxTextureSize as we choose.
                TcpListener fake = new TcpListener(IPAddress.Parse("127.0.0.4"), 8052);
                fake.Start();
                try
                {
                    show.configClick("clients", () => (Button)Show.field(main.form.config_Control, "addClientBtn"));
                    ClientsControl client = main.form.clients[1];
                    main.ui_(() => client.setIpAddress("127.0.0.4"));
                    main.ui_(() => main.form.connect.PerformClick());
                    System.Threading.Tasks.Task<TcpClient> accepted = fake.AcceptTcpClientAsync();
                    Assert.True(accepted.Wait(10000), "the client did not connect");
                    using (TcpClient engine = accepted.Result)
                    {
                        engine.ReceiveTimeout = 10000;
                        NetworkStream stream = engine.GetStream();
                        JObject request = next(stream, "getMaxTextureSize");

                        Label textureSize = (Label)Show.field(client, "textureSize");
                        stream.Write(new byte[] { 0, 13, 10, (byte)'x' }, 0, 4);
                        answer(stream, new JObject { { "size", 1 } });
                        answer(stream, new JObject { { "size", 4096 }, { "padding", new string('.', 300) }, { "id", request["id"] } });
                        Assert.True(main.waitFor(() => textureSize.Text == "4096 px"));

                        // The length bytes may come apart.
                        request = next(stream, "getCaptureList");
                        answer(stream, new JObject { { "result", new JArray("Split") }, { "id", request["id"] } }, 4);
                        Assert.True(main.waitFor(() => main.form.treeControl.treeView1.Nodes["input"].Nodes.ContainsKey("Split")));
                    }
                }
                finally
                {
                    fake.Stop();
                }
            }
        }

        /// <summary>The first request of that method the client sends from now on.</summary>
        static JObject next(NetworkStream stream, string method)
        {
            JObject request;
            do
            {
                // "Bm!", the length least significant byte first, the JSON.
                byte[] head = take(stream, 6);
                Assert.Equal("Bm!", Encoding.ASCII.GetString(head, 0, 3));
                request = JObject.Parse(Encoding.UTF8.GetString(take(stream, head[3] | head[4] << 8 | head[5] << 16)));
            }
            while ((string)request["method"] != method);
            return request;
        }

        static byte[] take(NetworkStream stream, int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0, n; read < count; read += n)
            {
                n = stream.Read(bytes, read, count - read);
                Assert.True(n > 0, "the client closed the link");
            }
            return bytes;
        }

        /// <summary>
        /// A frame as the engine sends it: "Bm!", the length most significant byte first, the JSON.
        /// </summary>
        static void answer(NetworkStream stream, JObject reply, int split = 0)
        {
            byte[] json = Encoding.UTF8.GetBytes(reply.ToString());
            byte[] frame = new byte[] { 0x42, 0x6d, 0x21, (byte)(json.Length >> 16), (byte)(json.Length >> 8), (byte)json.Length }.Concat(json).ToArray();
            if (split > 0)
            {
                // The first bytes alone, the rest a moment later.
                stream.Write(frame, 0, split);
                System.Threading.Thread.Sleep(200);
            }
            stream.Write(frame, split, frame.Length - split);
        }

        [Fact]
        public void SlotsOverlaysTextLayersColourCorrectionAndMasterSlotsSendTheirValues()
        {
            using (Show show = new Show(main, 1))
            {
                show.waitFor("setLayer", p => (int)p["count"] == 4 && (int)p["countVideo"] == 1);
                SlotsElement slot = main.form.slotsList[0];
                main.ui_(() => slot.WrapWidth = 320);
                main.ui_(() => slot.redMaster.Value = 0.5m);
                for (int layer = 0; layer < 4; layer++)
                {
                    show.waitFor("wrapWidth", p => (int)p["id"] == layer && (int)p["value"] == 320);
                    show.waitFor("colorSlot", p => (int)p["id"] == layer && (double)p["values"][0] == 0.5);
                }

                // Texts take four layers after the slots, overlays one after the texts.
                show.configClick("overlay", () => (Button)Show.field(main.form.config_Control, "addOverlayBtn"));
                show.configClick("text", () => (Button)Show.field(main.form.config_Control, "addTextBtn"));
                show.waitFor("setLayer", p => (int)p["count"] == 9);
                OverlayControl overlay = main.form.overlayList[0];
                TextControl text = main.form.textList[0];
                Assert.Equal(8, main.ui_(() => (int)overlay.Tag));
                Assert.Equal(4, main.ui_(() => (int)text.Tag));

                string picture = show.picture("overlay.png", Color.Green);
                main.ui_(() =>
                {
                    main.form.dragTreeNode = main.form.treeControl.treeView1.Nodes["Project"].Nodes[picture];
                    typeof(OverlayControl).GetMethod("fileBox_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(overlay, new object[] { null, null });
                    text.posX.Value = 12;
                    text.pt.Value = 48;
                });
                show.waitFor("setPath", p => (int)p["id"] == 8 && ((string)p["path"]).EndsWith("overlay.png"));
                show.waitFor("setPlayback", p => (int)p["id"] == 8 && (string)p["mode"] == "play");
                show.waitFor("setPos", p => (int)p["id"] == 4 && (double)p["x"] == 12);
                show.waitFor("setFX", p => (int)p["id"] == 4 && (string)p["fx"] == "pt" && (double)p["value"] == 48);

                // The master of a slot sets the opacity of its four layers, that of an overlay
                // moves the overlay's fader.
                main.ui_(() =>
                {
                    main.form.master_slots.PerformClick();
                    ((MasterSlotsSingle)main.form.MasterSlots.flowLayoutPanel1.Controls[0]).bmFader1.Value = 40;
                    ((MasterSlotsSingle)main.form.MasterSlots.flowLayoutPanel2.Controls[0]).bmFader1.Value = 30;
                    main.form.master_slots.PerformClick();
                });
                for (int layer = 0; layer < 4; layer++)
                {
                    show.waitFor("opacitySlot", p => (int)p["id"] == layer && (double)p["opacity"] == 0.4);
                }
                show.waitFor("setOpacity", p => (int)p["id"] == 8 && (double)p["opacity"] == 0.3);
                Assert.Equal(30, main.ui_(() => overlay.bmFader1.Value));

                // Colour correction acts on the chosen slot's layer on air, 0 after Take and Next.
                string row = show.picture("row.png", Color.Red);
                main.ui_(() =>
                {
                    main.form.add_file_to_playlist(row);
                    main.form.add_file_to_playlist(row);
                    main.form.player1.playlist_cb.Text = ((PlaylistControl)main.form.tabControl1.SelectedTab.Controls["playlistControl"]).getName();
                    main.form.player1.take_button.PerformClick();
                    main.form.player1.next_button.PerformClick();
                });
                show.waitFor("fadeOpacity", p => (int)p["id"] == 0 && (string)p["opacity"] == "infade");
                main.ui_(() =>
                {
                    main.form.switch_function.PerformClick();
                    main.form.colorCorrection.slots.SelectedIndex = 0;
                    ((BMFader)Show.field(main.form.colorCorrection, "fader_bright")).Value = 200;
                    main.form.switch_function.PerformClick();
                });
                show.waitFor("setFX", p => (int)p["id"] == 0 && (string)p["fx"] == "bright" && (double)p["value"] == 2);

                // Stored values come back when the slot is chosen again.
                BMFader bright = (BMFader)Show.field(main.form.colorCorrection, "fader_bright");
                Assert.Equal(200, main.ui_(() =>
                {
                    main.form.switch_function.PerformClick();
                    main.form.colorCorrection.slots.SelectedIndex = 0;
                    bright.Value = 200;
                    ((Button)Show.field(main.form.colorCorrection, "store_color_0")).PerformClick();
                    ((Button)Show.field(main.form.colorCorrection, "reset_all")).PerformClick();
                    main.form.colorCorrection.slots.SelectedIndex = -1;
                    main.form.colorCorrection.slots.SelectedIndex = 0;
                    main.form.switch_function.PerformClick();
                    return bright.Value;
                }));
            }
        }

        [Fact]
        public void LayerInfoAsksTheEngineAndReportsItsLayersThatDiffer()
        {
            using (Show show = new Show(main, 1))
            {
                main.ui_(() => ((MasterSlotsSingle)main.form.MasterSlots.flowLayoutPanel1.Controls[0]).bmFader1.Value = 40);
                show.waitFor("opacitySlot", p => (int)p["id"] == 3);
                int before = main.ui_(() => main.form.debugger.TextLength);
                main.ui_(() => ((Button)Show.field(main.form, "getlayerinfo")).PerformClick());
                show.waitFor("getLayerProps");
                Assert.True(main.waitFor(() => main.form.debugger.Text.Substring(before).Contains("not gleich")));
                string report = main.ui_(() => main.form.debugger.Text.Substring(before));
                Assert.Contains("{\"path\":\"L3/opacity\",\"value\":0.4}", report);
            }
        }

        [Fact]
        public void SendToClientTurnsEachKeyIntoItsEngineRequest()
        {
            string longName = "C:\\clips\\" + new string('x', 300) + ".mp4";
            object[][] cases =
            {
                new object[] { 0, "opacity", -1, 0.25, "masterOpacity", "{id:-1,opacity:0.25}" },
                new object[] { 0, "opacity", 2, "outfade|750", "fadeOpacity", "{id:2,opacity:'outfade',time:750}" },
                new object[] { 0, "Blur Amount|2", 1, 3, "setFX", "{id:1,fx:'Blur_Amount_2',value:3.0}" },
                new object[] { 0, "playback", 0, "loop", "setPlayback", "{id:0,mode:'loop'}" },
                new object[] { 0, "sync", 3, 7, "sync", "{id:3,value:7}" },
                // A client's drive replaces the drive of a path, also in a frame of over 255
                // bytes; "none" stays.
                new object[] { 2, "path", 0, longName, "setPath", new JObject { { "id", 0 }, { "path", "D" + longName.Substring(1) } }.ToString() },
                new object[] { 2, "path", 1, "none", "setPath", "{id:1,path:'none'}" },
            };
            using (Show show = new Show(main, 1))
            {
                foreach (object[] c in cases)
                {
                    main.ui_(() => show.client.Drive.SelectedIndex = (int)c[0]);
                    show.clear();
                    main.form.client_send((int)c[2], (string)c[1], c[3]);
                    JObject expected = JObject.Parse((string)c[5]);
                    show.waitFor((string)c[4], p => JToken.DeepEquals(p, expected));
                }
            }
        }

        [Fact]
        public void WaitingForAnswersEachCommandGoesOnceAsItsAnswerIsMatchedByItsId()
        {
            using (Show show = new Show(main, 1))
            {
                CheckBox wait = main.form.config_Control.waitResponse;
                bool before = main.ui_(() => wait.Checked);
                try
                {
                    main.ui_(() => wait.Checked = true);
                    show.clear();
                    for (int i = 1; i <= 5; i++)
                    {
                        main.form.client_send(0, "sync", i);
                    }
                    show.waitFor("sync", p => (int)p["value"] == 5);
                    Assert.Equal(5, show.requests().Count(r => (string)r["method"] == "sync"));
                }
                finally
                {
                    main.ui_(() => wait.Checked = before);
                }
            }
        }

        [Fact]
        public void CommandsReachOnlyTheClientsOfTheirRenderGroup()
        {
            using (Show show = new Show(main, 1))
            {
                ClientsControl second = show.addEngine("127.0.0.2");
                // A path goes to each client under its own drive, the given one where it has none.
                main.ui_(() => show.client.Drive.SelectedIndex = 2);
                main.form.client_send(0, "path", "C:\\clips\\a.mp4");
                show.waitFor("setPath", p => (string)p["path"] == "D:\\clips\\a.mp4", 0);
                show.waitFor("setPath", p => (string)p["path"] == "C:\\clips\\a.mp4", 1);
                main.ui_(() =>
                {
                    second.renderGroup.Value = 2;
                    main.form.slotsList[0].renderGroup.Value = 2;
                });
                show.configClick("overlay", () => (Button)Show.field(main.form.config_Control, "addOverlayBtn"));
                show.waitFor("setLayer", p => (int)p["count"] == 5, 1);
                OverlayControl overlay = main.form.overlayList[0];
                show.clear();
                main.ui_(() =>
                {
                    ((MasterSlotsSingle)main.form.MasterSlots.flowLayoutPanel1.Controls[0]).bmFader1.Value = 20;
                    overlay.bmFader1.Value = 60;
                    main.form.player1.bmFader2.Value = 90;
                });
                // The master opacity is for every group and goes last: what came before it has arrived.
                for (int engine = 0; engine < 2; engine++)
                {
                    show.waitFor("masterOpacity", p => (double)p["opacity"] == 0.9, engine);
                }
                Assert.NotNull(show.find("opacitySlot", p => (double)p["opacity"] == 0.2, 1));
                Assert.Null(show.find("opacitySlot", null, 0));
                Assert.NotNull(show.find("setOpacity", p => (int)p["id"] == 4, 0));
                Assert.Null(show.find("setOpacity", null, 1));
            }
        }

        /// <summary>An adapter as the program recorded it, with another status than it has now.</summary>
        class RecordedAdapter : NetworkInterface
        {
            readonly string name;
            readonly OperationalStatus status;

            public RecordedAdapter(string name, OperationalStatus status)
            {
                this.name = name;
                this.status = status;
            }

            public override string Name => name;
            public override OperationalStatus OperationalStatus => status;
        }

        [Fact]
        public void ANetworkChangeIsSeenOnEachAdapterNotOnlyOnTheFirst()
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            NetworkInterface last = adapters.Last();
            List<KeyValuePair<string, NetworkInterface>> recorded = main.form.availableNetworks.ToList();
            try
            {
                main.ui_(() =>
                {
                    main.form.availableNetworks.Clear();
                    main.form.availableNetworks.AddRange(adapters.Select(a => new KeyValuePair<string, NetworkInterface>(a.Name, a != last ? a : new RecordedAdapter(a.Name, a.OperationalStatus == OperationalStatus.Up ? OperationalStatus.Down : OperationalStatus.Up))));
                });
                string log = new Gui(main).log(() => main.call("NetworkChange_NetworkAddressChanged", null, EventArgs.Empty));
                Assert.Contains("Network Changed! " + last.Name + " ", log);
            }
            finally
            {
                main.ui_(() =>
                {
                    main.form.availableNetworks.Clear();
                    main.form.availableNetworks.AddRange(recorded);
                });
            }
        }
    }
}
