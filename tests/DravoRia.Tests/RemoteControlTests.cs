using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using BM_OSC;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config.Schedule;
using DravoRia.Controls.Event;
using DravoRia.Controls.SubMain;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    // Remote control (TCP, HTTP, OSC), manager mode, the custom remote panel, the scheduler and
    // the custom timers, each driven through the running main form on loopback.
    [Collection("Main form")]
    public class RemoteControlTests : IDisposable
    {
        readonly MainForm main;
        readonly Form34 form;

        public RemoteControlTests(MainForm main)
        {
            this.main = main;
            form = main.form;
            main.newShow();
        }

        public void Dispose()
        {
            main.newShow();
        }

        T find<T>(string name) where T : Control
        {
            return main.ui_(() => (T)form.Controls.Find(name, true)[0]);
        }

        static void osc(int port, string address, params object[] args)
        {
            OSCSender sender = new OSCSender("127.0.0.1", port);
            sender.Send(new OscMessage(address, args));
            sender.Close();
        }

        // A JSON-RPC request, one line; the answer comes indented over several.
        static JObject rpc(string request, int port = 12124)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            using (StreamReader reader = new StreamReader(client.GetStream()))
            {
                client.ReceiveTimeout = 5000;
                byte[] bytes = Encoding.UTF8.GetBytes(request + "\r\n");
                client.GetStream().Write(bytes, 0, bytes.Length);
                string answer = "";
                while (!answer.EndsWith("}"))
                {
                    answer += reader.ReadLine();
                }
                return JObject.Parse(answer);
            }
        }

        void oscRemoting(string address, params object[] args)
        {
            OSCListener.OSCReceivedEventArgs e = new OSCListener.OSCReceivedEventArgs();
            e.address = address;
            e.arguments.AddRange(args);
            form.config_Control.getOscRemoting().Listener_OSCReceived(null, e);
        }

        // The whole request in one write, as a client sends a short one.
        static string http(string body)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", 12125))
            {
                client.ReceiveTimeout = 5000;
                byte[] bytes = Encoding.UTF8.GetBytes("POST / HTTP/1.1\r\nHost: 127.0.0.1\r\nContent-Type: application/json\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\n\r\n" + body);
                client.GetStream().Write(bytes, 0, bytes.Length);
                return new StreamReader(client.GetStream()).ReadToEnd();
            }
        }

        void remoting(bool on)
        {
            main.inConfig("remoting", config =>
            {
                ((CheckBox)config.getTabPageControl("remoting", "tcpEnable")).Checked = on;
                ((CheckBox)config.getTabPageControl("remoting", "httpEnable")).Checked = on;
                ((CheckBox)config.getTabPageControl("remoting", "oscEnable")).Checked = on;
            });
        }

        [Fact]
        public void RequestsOverTcpHttpAndOscReachTheRemotingFunctionsAndAnswer()
        {
            remoting(true);
            try
            {
                main.ui_(() => form.addPlaylist_btn.PerformClick());

                osc(12126, "/osc/cb/playlist_cb", "new playlist(1)");
                Assert.True(main.waitFor(() => form.player1.playlist_cb.Text == "new playlist(1)"));
                osc(12123, "/osc/cb/playlist_cb/new playlist");
                Assert.True(main.waitFor(() => form.player1.playlist_cb.Text == "new playlist"));

                JObject answer = rpc("{\"jsonrpc\":\"2.0\", \"id\":7, \"method\":\"ComboBox.getText\", \"params\":[\"playlist_cb\"]}");
                Assert.Equal(7, (int)answer["id"]);
                Assert.Equal("new playlist", (string)answer["result"]);

                string reply = http("{\"jsonrpc\":\"2.0\", \"id\":8, \"method\":\"Playlist.getPlaylists\", \"params\":[]}");
                Assert.StartsWith("HTTP/1.1 200 OK", reply);
                Assert.Equal(new[] { "new playlist", "new playlist(1)" }, JObject.Parse(reply.Substring(reply.IndexOf('{')))["result"].Select(t => (string)t));
            }
            finally
            {
                remoting(false);
            }
        }

        [Fact]
        public void TheRemotingTabRestartsAServerOnItsNewPortAndStopsItWhenSwitchedOff()
        {
            string request = "{\"jsonrpc\":\"2.0\", \"id\":1, \"method\":\"Playlist.getPlaylists\", \"params\":[]}";
            NumericUpDown port = find<NumericUpDown>("tcpPort");
            remoting(true);
            try
            {
                main.ui_(() => port.Value = 12130);
                Assert.Equal("new playlist", (string)rpc(request, 12130)["result"][0]);
                Assert.Throws<SocketException>(() => rpc(request));
            }
            finally
            {
                main.ui_(() => port.Value = 12124);
                remoting(false);
            }
            Assert.Throws<SocketException>(() => rpc(request));
        }

        [Theory]
        [InlineData("{\"id\":1, \"method\":\"Playlist.getPlaylists\", \"params\":[]}", "jsonrpc version is missing in request")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"method\":\"Playlist.getPlaylists\", \"params\":[]}", "id is missing in request")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":3, \"params\":[]}", "method is missing in request")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":4, \"method\":\"Playlist.getPlaylists\"}", "params is missing in request")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":5, \"method\":\"Playlist.rename\", \"params\":[]}", "method not found")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":6, \"method\":\"Playlist.getDescription\", \"params\":\"Show\"}", "could not parse params. needs to be object or array")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":7, \"method\":\"Playlist.getDescription\", \"params\":{\"playlist\":\"Show\"}}", "parameter with name name was missing")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":8, \"method\":\"Playlist.getDescription\", \"params\":[\"Show\"]}", "Playlist Show was not found.")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":9, \"method\":\"Playlist.getDescription\", \"params\":{\"name\":\"Show\"}}", "Playlist Show was not found.")]
        public void ABadTcpRequestIsAnsweredWithItsError(string request, string error)
        {
            remoting(true);
            try
            {
                JObject answer = rpc(request);
                Assert.Equal(error, (string)answer["error"]);
                Assert.Null(answer["result"]);
            }
            finally
            {
                remoting(false);
            }
        }

        [Theory]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":1, \"method\":\"Playlist.getPlaylists\", \"params\":[]}", "200 OK", "result", "[\"new playlist\"]")]
        [InlineData("{\"jsonrpc\":\"2.0\", \"id\":2, \"method\":\"Playlist.rename\", \"params\":[]}", "404 Not Found", "result", "Method not found")]
        [InlineData("{\"id\":3, \"method\":\"Playlist.getPlaylists\", \"params\":[]}", "400 Bad Request", "error", "jsonrpc version is missing in request")]
        public void AnHttpRequestIsAnsweredWithTheStatusOfItsOutcome(string body, string status, string key, string value)
        {
            remoting(true);
            try
            {
                string reply = http(body);
                Assert.StartsWith("HTTP/1.1 " + status + "\r\n", reply);
                JToken answer = JObject.Parse(reply.Substring(reply.IndexOf("\r\n\r\n")))[key];
                Assert.Equal(value, answer.Type == JTokenType.String ? (string)answer : answer.ToString(Newtonsoft.Json.Formatting.None));
            }
            finally
            {
                remoting(false);
            }
        }

        // Web.processMessage, the one function that takes an array, on a slot of its own.
        [Fact]
        public void AnHttpRequestHandsAnArrayParameterOn()
        {
            new Gui(main).addSlot();
            remoting(true);
            try
            {
                string reply = http("{\"jsonrpc\":\"2.0\", \"id\":4, \"method\":\"Web.processMessage\", \"params\":[1,\"hello\",[\"x\",2]]}");
                Assert.Equal("0", (string)JObject.Parse(reply.Substring(reply.IndexOf("\r\n\r\n")))["result"]);
            }
            finally
            {
                remoting(false);
            }
        }

        // OSCRemoting: /osc/<function>/<parts>, the message's arguments after the parts, the
        // show's variables in place of their names; MIDI, the scheduler and the custom panel hand
        // their addresses to it too.
        [Theory]
        [InlineData("/osc/tb/bmFader2/40", null, 40)]
        [InlineData("/osc/tb/bmFader2", 40, 40)]
        [InlineData("/osc/tb/bmFader2/--30", null, 70)]
        [InlineData("/osc/tb/target/level", null, 25)]
        [InlineData("/osc/tb/bmFader2/200", null, 100)]
        [InlineData("/osc/tb/40", null, 100)]
        [InlineData("/remote/tb/bmFader2/40", null, 100)]
        [InlineData("/osc/fader/bmFader2/40", null, 100)]
        public void AnOscAddressNamesTheFunctionItsControlAndValue(string address, object argument, int value)
        {
            BMFader fader = form.player1.bmFader2;
            main.ui_(() =>
            {
                form.config_Control.dgw_variable.Rows.Add("target", "bmFader2");
                form.config_Control.dgw_variable.Rows.Add("level", "25");
            });
            try
            {
                oscRemoting(address, argument == null ? new object[0] : new[] { argument });
                main.ui_(() => { });
                Assert.Equal(value, main.ui_(() => fader.Value));
            }
            finally
            {
                main.ui_(() => fader.Value = 100);
            }
        }

        [Fact]
        public void EachKindOfOscFunctionTakesItsPartsInItsOrder()
        {
            CheckBox wait = find<CheckBox>("waitResponse");
            try
            {
                oscRemoting("/osc/button/addPlaylist_btn");
                Assert.True(main.waitFor(() => form.tabControl1.TabCount == 2));
                oscRemoting("/osc/cb/playlist_cb/new playlist(1)");
                Assert.True(main.waitFor(() => form.player1.playlist_cb.Text == "new playlist(1)"));
                oscRemoting("/osc/checkbox/waitResponse/true");
                Assert.True(main.waitFor(() => wait.Checked));
                decimal fade = main.ui_(() => form.getPlaylistControl("new playlist").fadeTime.Value);
                oscRemoting("/osc/playlist/numeric/new playlist(1)/fadeTime/1234");
                Assert.True(main.waitFor(() => form.getPlaylistControl("new playlist(1)").fadeTime.Value == 1234));
                Assert.Equal(fade, main.ui_(() => form.getPlaylistControl("new playlist").fadeTime.Value));
                oscRemoting("/osc/event/new playlist");
                Assert.True(main.waitFor(() => form.playlistEventName == "new playlist"));
                // The other kinds of event go to the event function too: a shortcut takes its playlist.
                oscRemoting("/osc/eventShortcut/new playlist");
                Assert.True(main.waitFor(() => form.player1.playlist_cb.Text == "new playlist"));
                oscRemoting("/osc/customtimer/2/set/00:10:00");
                Assert.Equal("00:10:00", form.config_Control.customTimer[2].ToString());
            }
            finally
            {
                main.ui_(() =>
                {
                    wait.Checked = false;
                    form.config_Control.customTimer[2].set("00:00:00");
                });
            }
        }

        [Fact]
        public void AnEventSendsItsOscMirrorToTheBackupAndInManagerModeAnOscMessageClicksTheControlItNames()
        {
            config_control config = form.config_Control;
            eventControlBtn button = main.ui_(() =>
            {
                eventEmptyControl place = form.eventPanel.Controls.OfType<eventEmptyControl>().First();
                place.addBtn("new playlist", "event", form, 0);
                return (eventControlBtn)place.bmPanel1.Controls["btn"];
            });
            BlockingCollection<OSCListener.OSCReceivedEventArgs> mirrored = new BlockingCollection<OSCListener.OSCReceivedEventArgs>();
            using (OSCListener backup = new OSCListener(8099, "backup", IPAddress.Loopback))
            {
                backup.OSCReceived += (s, e) => mirrored.Add(e);
                main.ui_(() =>
                {
                    config.backupSenderIP.Checked = true;
                    config.backupSenderIPAdress.Text = "127.0.0.1";
                    button.event_btn.PerformClick();
                });
                try
                {
                    Assert.True(mirrored.TryTake(out OSCListener.OSCReceivedEventArgs e, 5000));
                    Assert.Equal("/osc/event/event_btn", e.address);
                    Assert.Equal(new object[] { 0 }, e.arguments);
                }
                finally
                {
                    main.ui_(() =>
                    {
                        config.backupSenderDisable.Checked = true;
                        config.backupSenderIPAdress.Text = "";
                    });
                }
            }

            main.ui_(() => form.btn_manager_mode.PerformClick());
            try
            {
                osc(8099, "/osc/button/addPlaylist_btn");
                Assert.True(main.waitFor(() => form.tabControl1.TabCount == 2));
            }
            finally
            {
                main.ui_(() => form.btn_manager_mode.PerformClick());
            }
        }

        [Fact]
        public void InManagerModeEventsGoByPlaceOrNameAndFadersTakeOnlyValuesInRange()
        {
            main.ui_(() =>
            {
                form.addPlaylist_btn.PerformClick();
                List<eventEmptyControl> places = form.eventPanel.Controls.OfType<eventEmptyControl>().ToList();
                places[0].addBtn("new playlist", "event", form, 0);
                places[1].addBtn("new playlist(1)", "event", form, 1);
                form.btn_manager_mode.PerformClick();
            });
            try
            {
                osc(8099, "/osc/event/event_btn", 1);
                Assert.True(main.waitFor(() => form.playlistEventName == "new playlist(1)"));
                osc(8099, "/osc/event/new playlist");
                Assert.True(main.waitFor(() => form.playlistEventName == "new playlist"));
                osc(8099, "/osc/event/event_btn", 12);
                osc(8099, "/osc/tb/bmFader2/101");
                osc(8099, "/osc/tb/bmFader2/40");
                Assert.True(main.waitFor(() => form.player1.bmFader2.Value == 40));
                Assert.Equal("new playlist", form.playlistEventName);
            }
            finally
            {
                main.ui_(() =>
                {
                    form.btn_manager_mode.PerformClick();
                    form.player1.bmFader2.Value = 100;
                });
            }
        }

        [Theory]
        [InlineData(false, false, 40)]
        [InlineData(true, true, 40)]
        [InlineData(true, false, 100)]
        public void TheOldOscPortTakesMessagesFromThisComputerUnlessExternalOscIsDisabledWithoutIt(bool disable, bool allowLocal, int value)
        {
            config_control config = form.config_Control;
            main.ui_(() =>
            {
                config.disableExtOsc.Checked = disable;
                config.disableExtOscAllowLocal.Checked = allowLocal;
            });
            try
            {
                osc(12123, "/osc/tb/bmFader2/40");
                main.waitFor(() => form.player1.bmFader2.Value != 100, 1000);
                Assert.Equal(value, main.ui_(() => form.player1.bmFader2.Value));
            }
            finally
            {
                main.ui_(() =>
                {
                    config.disableExtOsc.Checked = false;
                    config.disableExtOscAllowLocal.Checked = false;
                    form.player1.bmFader2.Value = 100;
                });
            }
        }

        // The context menu key on a control (WM_CONTEXTMENU) opens its menu for it.
        static void contextMenu(Control control)
        {
            object[] message = { Message.Create(control.Handle, 0x7B, control.Handle, (IntPtr)(-1)) };
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, message);
        }

        [Fact]
        public void ACustomButtonRunsTheCommandItsPropertiesGiveIt()
        {
            ContextMenuStrip panelMenu = main.get<ContextMenuStrip>("customControl");
            ContextMenuStrip itemMenu = main.get<ContextMenuStrip>("customControlItem");
            // Mono's PerformClick on a menu item doesn't raise the menu's ItemClicked.
            main.ui_(() => form.bmTabControl1.SelectedIndex = 1);
            main.call("customControl_ItemClicked", panelMenu, new ToolStripItemClickedEventArgs(main.get<ToolStripMenuItem>("customButtons")));
            BMButton button = main.ui_(() => form.customControlPanel.Controls.OfType<BMButton>().Single());
            CustomButtonProperties properties = main.ui_(() =>
            {
                contextMenu(button);
                main.get<ToolStripMenuItem>("commandItem").PerformClick();
                itemMenu.Close();
                return Application.OpenForms.OfType<CustomButtonProperties>().Single();
            });
            main.ui_(() =>
            {
                properties.command.Text = "/osc/tb/bmFader2/40";
                properties.btn_text.Text = "Fade";
                properties.Close();
            });
            try
            {
                main.ui_(() => button.PerformClick());
                Assert.True(main.waitFor(() => form.player1.bmFader2.Value == 40));
                Assert.Equal("Fade", button.Text);
            }
            finally
            {
                main.ui_(() =>
                {
                    form.bmTabControl1.SelectedIndex = 0;
                    form.player1.bmFader2.Value = 100;
                });
            }
        }

        schedule_control addSchedule(DateTime time, string code)
        {
            schedule_control schedule = null;
            main.inConfig("schedule", config =>
            {
                ((Button)config.getTabPageControl("schedule", "addScheduleBtn")).PerformClick();
                schedule = config.getSchedulerControl().Controls.OfType<schedule_control>().Last();
                schedule.dateTimePicker1.Value = time;
                schedule.code.Text = code;
                schedule.active.Checked = true;
            });
            return schedule;
        }

        [Fact]
        public void AScheduleRunsEachOfItsLinesAtItsMinute()
        {
            // The clock checks the schedules every second with the time of the configured zone.
            DateTime now = DateTimeOffset.UtcNow.AddHours(form.mTimeZone).UtcDateTime;
            if (now.Second >= 57)
            {
                Thread.Sleep((61 - now.Second) * 1000);
                now = DateTimeOffset.UtcNow.AddHours(form.mTimeZone).UtcDateTime;
            }
            addSchedule(now, "/osc/tb/bmFader2/40\r\n\r\n/osc/button/addPlaylist_btn");
            try
            {
                Assert.True(main.waitFor(() => form.player1.bmFader2.Value == 40 && form.tabControl1.TabCount == 2, 3000));
            }
            finally
            {
                main.ui_(() => form.player1.bmFader2.Value = 100);
            }
        }

        [Fact]
        public void AScheduleRunsOnceInItsMinuteOnlyWhileActive()
        {
            DateTime minute = new DateTime(2030, 1, 2, 10, 15, 0);
            schedule_control schedule = addSchedule(minute, " /osc/button/addPlaylist_btn \r\n\r\n/osc/button/addPlaylist_btn");
            int[] tabs = main.ui_(() => new[] { minute.AddSeconds(-1), minute.AddSeconds(1), minute.AddSeconds(59), minute.AddDays(1), minute.AddMinutes(1) }
                .Select(time =>
                {
                    schedule.check(time);
                    return form.tabControl1.TabCount;
                }).ToArray());
            Assert.Equal(new[] { 1, 3, 3, 3, 3 }, tabs);

            main.ui_(() =>
            {
                schedule.active.Checked = false;
                schedule.dateTimePicker1.Value = minute.AddMinutes(2);
                schedule.check(minute.AddMinutes(2));
            });
            Assert.Equal(3, main.ui_(() => form.tabControl1.TabCount));
            main.ui_(() =>
            {
                schedule.active.Checked = true;
                schedule.check(minute.AddMinutes(2));
            });
            Assert.Equal(5, main.ui_(() => form.tabControl1.TabCount));
        }

        [Fact]
        public void ACustomTimerCountsOnFromTheTimeItIsSet()
        {
            Label label = find<Label>("timer2Lb");
            try
            {
                osc(12123, "/osc/customTimer/2/set/00:10:00");
                Assert.True(main.waitFor(() => label.Text == "00:10:00", 3000));
                osc(12123, "/osc/customTimer/2/play");
                Assert.True(main.waitFor(() => label.Text == "00:10:01" || label.Text == "00:10:02", 3000));
                osc(12123, "/osc/customTimer/2/pause");
                Assert.True(main.waitFor(() => !form.config_Control.customTimer[1].stopwatch.IsRunning));
            }
            finally
            {
                main.ui_(() =>
                {
                    form.config_Control.customTimer[1].pause();
                    form.config_Control.customTimer[1].set("00:00:00");
                });
            }
        }
    }
}
