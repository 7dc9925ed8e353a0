using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Event;
using Xunit;

namespace DravoRia.Tests
{
    // The main form's MIDI input (midiFunc) on the MIDI stand-in: the config's midi tab maps
    // notes and control changes to playlists, events and OSC addresses; time code starts the
    // playlists whose timecode it hits. The input is closed again after each test, so that
    // MidiTests can open the stand-in's one device.
    [Collection("Main form")]
    public class MidiJobTests : IDisposable
    {
        readonly MainForm main;
        readonly Form34 form;
        readonly UdpClient sender = new UdpClient();

        public MidiJobTests(MainForm main)
        {
            this.main = main;
            form = main.form;
            main.newShow();
            UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            probe.Close();
            Environment.SetEnvironmentVariable("DRAVORIA_MIDI_PORT", port.ToString());
            sender.Connect(IPAddress.Loopback, port);
            chooseInput(-1);
            chooseInput(0);
        }

        public void Dispose()
        {
            chooseInput(-1);
            sender.Close();
            main.ui_(() =>
            {
                form.player1.stop_button.PerformClick();
                form.player1.bmFader2.Value = 100;
            });
            main.newShow();
        }

        void chooseInput(int index)
        {
            main.inConfig("midi", config => ((ComboBox)config.getTabPageControl("midi", "midiInCombo")).SelectedIndex = index);
        }

        // A row of the midi tab: channel, note or "CC" + number, name, action, OSC address,
        // VALUE1, VALUE2.
        void map(params string[] cells)
        {
            main.inConfig("midi", config => ((DataGridView)config.getTabPageControl("midi", "dgw_midi")).Rows.Add(cells));
        }

        void send(params byte[] bytes)
        {
            sender.Send(bytes, bytes.Length);
        }

        // A second playlist, and a row in each, so that both can be taken.
        PlaylistControl[] twoPlaylists()
        {
            return main.ui_(() =>
            {
                form.addPlaylist_btn.PerformClick();
                return form.tabControl1.TabPages.Cast<TabPage>().Select(tab =>
                {
                    form.tabControl1.SelectedTab = tab;
                    PlaylistControl playlist = (PlaylistControl)tab.Controls["playlistControl"];
                    ((Button)playlist.Controls.Find("btn_add", true)[0]).PerformClick();
                    return playlist;
                }).ToArray();
            });
        }

        [Fact]
        public void ANoteAControlChangeAndTimeCodeTriggerTheirMappedActions()
        {
            PlaylistControl[] playlists = twoPlaylists();
            main.ui_(() =>
            {
                playlists[0].Controls.Find("timecodeActive", true).OfType<CheckBox>().Single().Checked = true;
                playlists[0].Controls.Find("hour", true).OfType<BMNumericUpDown>().Single().Value = 1;
                playlists[0].Controls.Find("minute", true).OfType<BMNumericUpDown>().Single().Value = 2;
                playlists[0].Controls.Find("second", true).OfType<BMNumericUpDown>().Single().Value = 3;
                playlists[0].Controls.Find("frame", true).OfType<BMNumericUpDown>().Single().Value = 4;
            });
            map("", "C4", "new playlist(1)", "playlist", "", "", "");
            map("1", "CC7", "", "osc", "/osc/tb/bmFader2/VALUE", "", "");

            send(0x90, 60, 100);
            Assert.True(main.waitFor(() => form.player1.playlist_play_now_var == "new playlist(1)" && form.player1.playlistTimeStart));
            send(0xB0, 7, 40);
            Assert.True(main.waitFor(() => form.player1.bmFader2.Value == 40));
            send(0xF0, 0x7F, 0x7F, 0x01, 0x01, 0x61, 2, 3, 4, 0xF7);
            Assert.True(main.waitFor(() => form.player1.playlist_play_now_var == "new playlist"));
            Assert.Equal("01:02:03:04@fps30", main.ui_(() => form.mtcLabel.Text));
        }

        // midiFunc.midiAction: the last part of the address is worked out with VALUE (the
        // control change's value) or VALUE1 and VALUE2 (the row's); without an address the name
        // gets the value scaled from 0-127 to 0-100. The row's channel must match, if it names one.
        [Theory]
        [InlineData("", "", "/osc/tb/bmFader2/VALUE", "", "", 40, 40)]
        [InlineData("1", "", "/osc/tb/bmFader2/VALUE*2", "", "", 20, 40)]
        [InlineData("", "", "//osc/tb//bmFader2/VALUE1-VALUE2", "50", "10", 1, 40)]
        [InlineData("", "/osc/tb/bmFader2/", "", "", "", 51, 40)]
        [InlineData("2", "", "/osc/tb/bmFader2/VALUE", "", "", 40, 100)]
        public void AControlChangeSendsItsRowsOscAddressWithTheValueWorkedIn(string channel, string name, string address, string value1, string value2, byte value, int fader)
        {
            map(channel, "CC7", name, "osc", address, value1, value2);
            map("", "CC8", "", "osc", "/osc/button/addPlaylist_btn", "", "");

            send(0xB0, 7, value);
            send(0xB0, 8, 0);
            Assert.True(main.waitFor(() => form.tabControl1.TabCount == 2));
            Assert.Equal(fader, main.ui_(() => form.player1.bmFader2.Value));
        }

        // config_control.checkMidi: a note on of the row's note, on its channel or on any when the
        // row names none, runs the row; a note off (or velocity 0) runs nothing.
        [Theory]
        [InlineData(0x91, 60, 1, true)]
        [InlineData(0x90, 60, 100, false)]
        [InlineData(0x91, 61, 100, false)]
        [InlineData(0x81, 60, 100, false)]
        [InlineData(0x91, 60, 0, false)]
        public void ANoteOnOfTheRowsNoteAndChannelClicksItsEvent(byte status, byte note, byte velocity, bool clicked)
        {
            main.ui_(() =>
            {
                form.playlistEventName = "";
                form.eventPanel.Controls.OfType<eventEmptyControl>().First().addBtn("new playlist", "event", form, 0);
            });
            map("2", "C4", "new playlist", "event", "", "", "");
            map("", "CC8", "", "osc", "/osc/button/addPlaylist_btn", "", "");

            send(status, note, velocity);
            send(0xB0, 8, 0);
            Assert.True(main.waitFor(() => form.tabControl1.TabCount == 2));
            Assert.Equal(clicked ? "new playlist" : "", main.ui_(() => form.playlistEventName));
        }

        [Fact]
        public void NotesNamedAfterPlayerButtonsClickThem()
        {
            twoPlaylists();
            main.ui_(() => form.player1.playlist_cb.Text = "new playlist(1)");
            map("", "D4", "take", "", "", "", "");
            map("", "E4", "stop", "", "", "", "");

            send(0x90, 62, 100);
            Assert.True(main.waitFor(() => form.player1.playlist_play_now_var == "new playlist(1)" && form.player1.playlistTimeStart));
            send(0x90, 64, 100);
            Assert.True(main.waitFor(() => !form.player1.playlistTimeStart));
        }

        // midiFunc.MTC_MTCReceived: only a playlist with its timecode on starts, and only on the
        // very frame it names.
        [Theory]
        [InlineData(false, 4)]
        [InlineData(true, 5)]
        public void TimeCodeStartsNoPlaylistWithItsTimecodeOffOrAtAnotherFrame(bool active, byte frame)
        {
            PlaylistControl[] playlists = twoPlaylists();
            main.ui_(() =>
            {
                playlists[1].Controls.Find("timecodeActive", true).OfType<CheckBox>().Single().Checked = active;
                playlists[1].Controls.Find("frame", true).OfType<BMNumericUpDown>().Single().Value = 4;
            });
            map("", "CC8", "", "osc", "/osc/button/addPlaylist_btn", "", "");

            send(0xF0, 0x7F, 0x7F, 0x01, 0x01, 0x60, 0, 0, frame, 0xF7);
            send(0xB0, 8, 0);
            Assert.True(main.waitFor(() => form.tabControl1.TabCount == 3));
            Assert.Equal("00:00:00:0" + frame + "@fps30", main.ui_(() => form.mtcLabel.Text));
            Assert.False(main.ui_(() => form.player1.playlistTimeStart));
        }
    }
}
