using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DravoRia.Tests
{
    // The playlist tabs and their rows; every test starts from and leaves a new show.
    [Collection("Main form")]
    public class PlaylistTests : IDisposable
    {
        readonly MainForm main;
        readonly Gui gui;

        public PlaylistTests(MainForm main)
        {
            this.main = main;
            gui = new Gui(main);
            main.newShow();
            gui.addSlot();
        }

        public void Dispose()
        {
            main.newShow();
        }

        Form34 form => main.form;
        TabControl tabs => form.tabControl1;
        string[] names => main.ui_(() => tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
        PlaylistControl playlist => main.ui_(() => (PlaylistControl)tabs.SelectedTab.Controls["playlistControl"]);
        DataGridView grid => main.ui_(() => playlist.getDgw());

        // The selected playlist's rows as "value/tag" per cell, one line each.
        string[] rows => main.ui_(() => grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value + "/" + c.Tag))).ToArray());

        void click(Func<Button> button) => main.ui_(() => button().PerformClick());

        void select(int tab) => main.ui_(() => tabs.SelectedIndex = tab);

        // Tab menu, Rename: the name typed into the box over the tab, then Enter.
        void rename(string name)
        {
            gui.menu(form, "renameToolStripMenuItem1");
            TextBox box = main.ui_(() => tabs.Parent.Controls.OfType<TextBox>().Single());
            main.ui_(() => box.Text = name);
            gui.key(box, Keys.Enter);
        }

        // Media made and dropped on the tree, then added to the selected playlist from the tree.
        void addMedia(params string[] files)
        {
            foreach (string file in files)
            {
                gui.drop(file.EndsWith(".png") ? gui.make(file, "-f lavfi -i color=red:size=64x48 -frames:v 1") : gui.make(file, "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p"));
                gui.press(main.ui_(() => form.treeControl.treeView1.Nodes["Project"].Nodes.Cast<TreeNode>().Single(n => n.Text == file)));
                gui.menu(form.treeControl, "addInPlaylistToolStripMenuItem");
            }
        }

        // The row menu's Goto Playlist entry of a tab, for the selected row.
        void gotoPlaylist(string tab) => main.ui_(() => gui.field<ToolStripMenuItem>(playlist, "gotoPlalyistToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == tab).PerformClick());

        [Fact]
        public void TabsAndRowsAreAddedRenamedMovedCopiedAndRemoved()
        {
            click(() => form.addPlaylist_btn);
            Assert.Equal(new[] { "new playlist", "new playlist(1)" }, names);
            Assert.Equal(1, main.ui_(() => tabs.SelectedIndex));

            rename("Finale");
            Assert.Equal(new[] { "new playlist", "Finale" }, names);
            Assert.Equal("Finale", main.ui_(() => tabs.SelectedTab.Name));
            Assert.Equal(names, main.ui_(() => form.player1.playlist_cb.Items.Cast<string>().ToArray()));

            click(() => form.tab_move_left);
            Assert.Equal(new[] { "Finale", "new playlist" }, names);
            Assert.Equal("Finale", main.ui_(() => tabs.SelectedTab.Text));
            click(() => form.tab_move_right);
            Assert.Equal(new[] { "new playlist", "Finale" }, names);

            addMedia("still.png", "clip.mp4");
            string[] media = rows;
            Assert.Equal(new[] { "1-00:00:00/", "2-00:00:10/" }, media.Select(r => r.Substring(0, 11)));
            gui.pressCell(grid, 0, 1);
            click(() => playlist.btn_insert);
            click(() => playlist.btn_add);
            Assert.Equal(new[] { media[0], "2-00:00:10/|/|10/", "3-00:00:20" + media[1].Substring(10), "4-00:00:22/|/|10/" }, rows);
            gui.pressCell(grid, 1, 1);
            click(() => playlist.btn_remove);
            Assert.Equal(new[] { media[0], media[1], "3-00:00:12/|/|10/" }, rows);

            gui.pressCell(grid, 0, 0);
            gui.menu(playlist, "copyToolStripMenuItem");
            gui.pressCell(grid, 1, 0);
            gui.menu(playlist, "pasteToolStripMenuItem");
            Assert.Equal(new[] { media[0], media[1], "3-00:00:12" + media[0].Substring(10), "4-00:00:22/|/|10/" }, rows);

            main.click(() => form.removePlaylist_btn);
            Assert.Equal("Are you Shure you want to remove Playlist \r\nFinale?", main.answer("OK"));
            Assert.True(main.waitFor(() => tabs.TabCount == 1));
            Assert.Equal(new[] { "new playlist" }, names);
            Assert.Equal(names, main.ui_(() => form.player1.playlist_cb.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void RowsLinkedToATabFollowItsRenameAndLoseItOnRemovalAndTakenNamesAreNumbered()
        {
            click(() => form.addPlaylist_btn);
            click(() => form.addPlaylist_btn);
            Assert.Equal(new[] { "new playlist", "new playlist(1)", "new playlist(2)" }, names);
            select(0);
            click(() => playlist.btn_add);
            click(() => playlist.btn_add);
            gui.pressCell(grid, 0, 1);
            gotoPlaylist("new playlist(1)");
            gui.pressCell(grid, 1, 1);
            gotoPlaylist("new playlist(2)");
            Assert.Equal(new[] { "1-00:00:00/|new playlist(1)/Playlist|new playlist(1)|10/", "2-00:00:10/|new playlist(2)/Playlist|new playlist(2)|10/" }, rows);

            rename("Opening");
            select(2);
            rename("Intro");
            select(1);
            rename("Intro");
            Assert.Equal(new[] { "Opening", "Intro(1)", "Intro" }, names);
            select(0);
            Assert.Equal(new[] { "1-00:00:00/|Intro(1)/Playlist|Intro(1)|10/", "2-00:00:10/|Intro/Playlist|Intro|10/" }, rows);

            // Removing "Intro" unlinks its rows only, not those of "Intro(1)".
            select(2);
            main.click(() => form.removePlaylist_btn);
            main.answer("OK");
            Assert.True(main.waitFor(() => tabs.TabCount == 2));
            select(0);
            Assert.Equal(new[] { "1-00:00:00/|Intro(1)/Playlist|Intro(1)|10/", "2-00:00:10/|/|10/" }, rows);
        }

        [Fact]
        public void EndTabsStayPutAndTheLastTabRemovedLeavesAFreshOne()
        {
            PlaylistControl first = playlist;
            click(() => playlist.btn_add);
            click(() => form.tab_move_left);
            click(() => form.tab_move_right);
            Assert.Equal(new[] { "new playlist" }, names);

            main.click(() => form.removePlaylist_btn);
            main.answer("Cancel");
            Assert.Same(first, playlist);

            main.click(() => form.removePlaylist_btn);
            main.answer("OK");
            Assert.True(main.waitFor(() => tabs.TabCount == 1 && tabs.SelectedTab.Controls["playlistControl"] != first));
            Assert.Equal(new[] { "new playlist" }, names);
            Assert.Empty(rows);
        }

        [Fact]
        public void PastedAndRemovedCellsKeepNumbersAndDurationsInTheirColumns()
        {
            addMedia("still.png");
            click(() => playlist.btn_add);
            click(() => playlist.btn_add);
            string still = rows[0];

            // A slot cell pasted on several cells fills each slot; the duration is left alone.
            gui.pressCell(grid, 0, 1);
            gui.menu(playlist, "copyToolStripMenuItem");
            main.ui_(() =>
            {
                grid.ClearSelection();
                grid.Rows[1].Cells[1].Selected = true;
                grid.Rows[2].Cells[1].Selected = true;
                grid.Rows[2].Cells[2].Selected = true;
            });
            gui.menu(playlist, "pasteToolStripMenuItem");
            Assert.Equal(new[] { still, "2-00:00:10" + still.Substring(10), "3-00:00:20" + still.Substring(10) }, rows);

            // A copied duration never lands in a slot.
            gui.pressCell(grid, 0, 2);
            gui.menu(playlist, "copyToolStripMenuItem");
            gui.pressCell(grid, 1, 1);
            gui.menu(playlist, "pasteToolStripMenuItem");
            Assert.StartsWith("2-00:00:10/|still.png/", rows[1]);

            // Remove and Delete clear slot cells only.
            main.ui_(() =>
            {
                grid.ClearSelection();
                foreach (DataGridViewCell cell in grid.Rows[1].Cells) cell.Selected = true;
            });
            gui.menu(playlist, "removeToolStripMenuItem1");
            Assert.Equal("2-00:00:10/|/|10/", rows[1]);
            main.ui_(() =>
            {
                grid.ClearSelection();
                foreach (DataGridViewCell cell in grid.Rows[2].Cells) cell.Selected = true;
            });
            gui.key(grid, Keys.Delete);
            Assert.Equal("3-00:00:20/|/|10/", rows[2]);
            Assert.Equal(3, rows.Length);
            // The first column starts as Nr - Time, whose running time gives the playlist's total.
            Assert.Equal("00:00:30", main.ui_(() => gui.field<Label>(playlist, "playlist_duration").Text));
            // A number too long for a duration leaves the one before.
            gui.type(grid, 2, "123456789012");
            Assert.Equal("10", main.ui_(() => grid.Rows[0].Cells[2].Value.ToString()));
        }

        [Fact]
        public void RunningTimesAddUpDurationsShownAsHoursMinutesSeconds()
        {
            config_control config = form.config_Control;
            int column = main.ui_(() => config.firstCloumn.SelectedIndex);
            try
            {
                main.ui_(() =>
                {
                    config.firstCloumn.SelectedItem = "Time";
                    config.durationShow.Checked = true;
                });
                click(() => playlist.btn_add);
                click(() => playlist.btn_add);
                Assert.Equal(TimeSpan.FromSeconds(10), main.ui_(() => grid.Rows[1].Cells[0].Value));
                Assert.Equal("00:00:20", main.ui_(() => gui.field<Label>(playlist, "playlist_duration").Text));
            }
            finally
            {
                main.ui_(() =>
                {
                    config.durationShow.Checked = false;
                    config.firstCloumn.SelectedIndex = column;
                });
            }
        }
    }
}
