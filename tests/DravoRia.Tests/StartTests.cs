using System.Linq;
using System.Windows.Forms;
using DravoRia.Controls.Event;
using Xunit;

namespace DravoRia.Tests
{
    [Collection("Main form")]
    public class StartTests
    {
        readonly MainForm main;

        public StartTests(MainForm main)
        {
            this.main = main;
        }

        [Fact]
        public void TheMainWindowOpensWithTreePlaylistPlayerAndEventsAndTheConfigPanelFromItsButton()
        {
            Form34 form = main.form;
            Assert.True(main.ui_(() => form.treeControl.treeView1.Nodes.ContainsKey("Project")));
            Assert.Equal(1, main.ui_(() => form.tabControl1.TabCount));
            Assert.Equal("new playlist", main.ui_(() => form.tabControl1.TabPages[0].Text));
            Assert.True(main.ui_(() => form.tabControl1.TabPages[0].Controls["playlistControl"] is PlaylistControl));
            Assert.True(main.ui_(() => form.player1.Visible && form.player1.take_button.Visible));
            Assert.Equal(12, main.ui_(() => form.eventPanel.Controls.OfType<eventEmptyControl>().Count()));

            Assert.False(main.ui_(() => form.config_Control.Visible && form.config_Control.Parent.Visible));
            main.ui_(() => form.config_button.PerformClick());
            Assert.True(main.ui_(() => form.config_Control.Parent.Visible));
            main.ui_(() => form.config_button.PerformClick());
            Assert.False(main.ui_(() => form.config_Control.Parent.Visible));
        }
    }
}
