using System;
using System.Drawing;
using System.Windows.Forms;
using DravoRia.Controls.Event;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    [Collection("Main form")]
    public class PlayoutTests
    {
        readonly MainForm main;
        readonly Player player;

        public PlayoutTests(MainForm main)
        {
            this.main = main;
            player = main.form.player1;
        }

        /// <summary>Rows of the selected playlist, one picture each, with their seconds.</summary>
        PlaylistControl rows(params (string handle, int seconds)[] list)
        {
            return main.ui_(() =>
            {
                PlaylistControl playlist = (PlaylistControl)main.form.tabControl1.SelectedTab.Controls["playlistControl"];
                DataGridView dgw = playlist.getDgw();
                foreach ((string handle, int seconds) row in list)
                {
                    main.form.add_file_to_playlist(row.handle);
                    dgw.Rows[dgw.RowCount - 1].Cells[dgw.ColumnCount - 1].Value = main.form.config_Control.durationShow.Checked ? (object)TimeSpan.FromSeconds(row.seconds) : row.seconds;
                }
                return playlist;
            });
        }

        void take(PlaylistControl playlist)
        {
            main.ui_(() =>
            {
                player.playlist_cb.Text = playlist.getName();
                player.take_button.PerformClick();
            });
        }

        /// <summary>An event button for the playlist in the first place, as a dropped tab makes it.</summary>
        eventControlBtn eventButton(PlaylistControl playlist, string type)
        {
            return main.ui_(() =>
            {
                eventEmptyControl place = (eventEmptyControl)main.form.eventPanel.Controls[0];
                place.addBtn(playlist.getName(), type, main.form, 0);
                return (eventControlBtn)place.bmPanel1.Controls["btn"];
            });
        }

        static Func<JObject, bool> path(int layer, string file)
        {
            return p => (int)p["id"] == layer && ((string)p["path"]).EndsWith(file);
        }

        [Fact]
        public void TakeNextJumpAndStopSendTheRowsAndTheTimerMovesOnAfterARow()
        {
            using (Show show = new Show(main, 1))
            {
                PlaylistControl playlist = rows((show.picture("a.png", Color.Red), 1), (show.picture("b.png", Color.Green), 30), (show.picture("c.png", Color.Blue), 30));

                // The row goes on the slot's idle layer (1 of 0 and 1) and fades in. The playlist is
                // chosen in the player's box as it listed the program's first playlist at the start.
                Assert.Equal(playlist.getName(), main.startPlaylist);
                main.ui_(() =>
                {
                    player.playlist_cb.SelectedItem = main.startPlaylist;
                    player.take_button.PerformClick();
                });
                show.waitFor("setPath", path(1, "a.png"));
                show.waitFor("setPlayback", p => (int)p["id"] == 1 && (string)p["mode"] == "loop");
                show.waitFor("fadeOpacity", p => (int)p["id"] == 1 && (string)p["opacity"] == "infade");

                // After its second the next row takes the other layer.
                show.waitFor("setPath", path(0, "b.png"));
                show.waitFor("fadeOpacity", p => (int)p["id"] == 1 && (string)p["opacity"] == "outfade");
                Assert.True(main.waitFor(() => playlist.getCurrentRow() == 1));

                show.clear();
                main.ui_(() => player.next_button.PerformClick());
                show.waitFor("setPath", path(1, "c.png"));
                Assert.Equal(2, main.ui_(() => playlist.getCurrentRow()));

                // The row chosen to jump to comes next.
                show.clear();
                main.ui_(() =>
                {
                    player.jumb_cb.SelectedIndex = 0;
                    player.jump_button.PerformClick();
                    player.next_button.PerformClick();
                });
                show.waitFor("setPath", path(0, "a.png"));

                // The old OSC port's gotoNr counts the rows from 1, so 3 is the last.
                show.clear();
                BM_OSC.OSCSender osc = new BM_OSC.OSCSender("127.0.0.1", 12123);
                osc.Send(new BM_OSC.OscMessage("/osc/gotoNr/3"));
                osc.Close();
                show.waitFor("setPath", path(1, "c.png"));

                // A row inserted in the playlist on air joins the jump list.
                new Gui(main).pressCell(playlist.getDgw(), 0, 1);
                main.ui_(() => playlist.btn_insert.PerformClick());
                Assert.Equal(4, main.ui_(() => player.jumb_cb.Items.Count));

                show.clear();
                main.ui_(() => player.stop_button.PerformClick());
                for (int layer = 0; layer < 2; layer++)
                {
                    show.waitFor("setPlayback", p => (int)p["id"] == layer && (string)p["mode"] == "stop");
                    show.waitFor("setPath", p => (int)p["id"] == layer && (string)p["path"] == "none");
                }
                Assert.False(main.ui_(() => player.play_button.state));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AfterTheLastRowThePlaylistStartsAgainOrWithLoopOffStopsWithTheRowOnAir(bool loopOff)
        {
            using (Show show = new Show(main, 1))
            {
                PlaylistControl playlist = rows((show.picture("a.png", Color.Red), 1), (show.picture("b.png", Color.Green), 1));
                if (loopOff) main.ui_(() => player.loop_button.PerformClick());
                take(playlist);
                show.waitFor("setPath", path(0, "b.png"));
                show.waitFor("fadeOpacity", p => (int)p["id"] == 0 && (string)p["opacity"] == "infade");
                show.clear();
                if (loopOff)
                {
                    // At most the first row is loaded, paused and faded out, on the idle layer.
                    Assert.True(main.waitFor(() => !player.play_button.state));
                    main.ui_(() => player.bmFader2.Value = 95);
                    show.waitFor("masterOpacity", p => (double)p["opacity"] == 0.95);
                    Assert.True(show.find("setPlayback", p => (string)p["mode"] != "pause") == null, string.Join("\n", show.requests()));
                    Assert.True(show.find("fadeOpacity", p => (string)p["opacity"] != "outfade") == null, string.Join("\n", show.requests()));
                }
                else
                {
                    show.waitFor("setPath", path(1, "a.png"));
                    Assert.True(main.ui_(() => player.play_button.state));
                }
            }
        }

        [Fact]
        public void AnEventPlaysItsPlaylistAndReturnsAndAbortEndsItAtOnce()
        {
            using (Show show = new Show(main, 1))
            {
                PlaylistControl playlist = rows((show.picture("main.png", Color.Red), 30));
                main.ui_(() => main.form.addPlaylist_btn.PerformClick());
                PlaylistControl eventPlaylist = rows((show.picture("event.png", Color.Blue), 1));
                eventControlBtn button = eventButton(eventPlaylist, "event");
                take(playlist);
                show.waitFor("setPath", path(1, "main.png"));

                show.clear();
                main.ui_(() => button.event_btn.PerformClick());
                show.waitFor("setPath", path(0, "event.png"));
                Assert.Equal(eventPlaylist.getName(), main.ui_(() => ((Label)Show.field(main.form, "eventPlaylist")).Text));
                show.waitFor("setPath", path(1, "main.png"));

                // A longer event ends with abort.
                main.ui_(() => eventPlaylist.getDgw().Rows[0].Cells[eventPlaylist.getDgw().ColumnCount - 1].Value = main.form.config_Control.durationShow.Checked ? (object)TimeSpan.FromSeconds(30) : 30);
                show.clear();
                main.ui_(() => button.event_btn.PerformClick());
                show.waitFor("setPath", path(0, "event.png"));
                show.clear();
                main.ui_(() => main.form.abort_event.PerformClick());
                show.waitFor("setPath", path(1, "main.png"));
                Assert.Equal("00:00:00", main.ui_(() => main.form.time_event_label.Text));
                Assert.Equal(0, main.ui_(() => playlist.getCurrentRow()));
            }
        }

        [Fact]
        public void AClientThatConnectsDuringPlayoutGetsTheRowOnAir()
        {
            using (Show show = new Show(main, 1))
            {
                take(rows((show.picture("a.png", Color.Red), 30)));
                show.waitFor("fadeOpacity", p => (int)p["id"] == 1 && (string)p["opacity"] == "infade");
                show.addEngine("127.0.0.2");
                show.waitFor("setPath", path(1, "a.png"), 1);
                show.waitFor("setPlayback", p => (int)p["id"] == 1 && (string)p["mode"] == "loop", 1);
                show.waitFor("fadeOpacity", p => (int)p["id"] == 1 && (string)p["opacity"] == "infade", 1);
            }
        }

        [Fact]
        public void AnOverlayEventPlaysOnTheFourthLayerOverTheRowAndIsClearedAtItsEnd()
        {
            using (Show show = new Show(main, 1))
            {
                PlaylistControl playlist = rows((show.picture("main.png", Color.Red), 30));
                main.ui_(() => main.form.addPlaylist_btn.PerformClick());
                PlaylistControl eventPlaylist = rows((show.picture("overlay.png", Color.Blue), 1));
                eventControlBtn button = eventButton(eventPlaylist, "overlay");
                take(playlist);
                show.waitFor("fadeOpacity", p => (int)p["id"] == 1 && (string)p["opacity"] == "infade");

                show.clear();
                main.ui_(() => button.event_btn.PerformClick());
                show.waitFor("setPath", path(3, "overlay.png"));
                show.waitFor("fadeOpacity", p => (int)p["id"] == 3 && (string)p["opacity"] == "infade");
                show.waitFor("setPlayback", p => (int)p["id"] == 3 && (string)p["mode"] == "stop");
                show.waitFor("setPath", p => (int)p["id"] == 3 && (string)p["path"] == "none");
                Assert.Null(show.find("fadeOpacity", p => (int)p["id"] != 3));
                Assert.Null(show.find("setPath", p => (int)p["id"] != 3));
            }
        }
    }
}
