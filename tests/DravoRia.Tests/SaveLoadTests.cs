using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.Config.Matrix;
using DravoRia.Controls.Config.Schedule;
using DravoRia.Controls.Event;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    [Collection("Main form")]
    public class SaveLoadTests : IDisposable
    {
        readonly MainForm main;
        readonly Form34 form;
        readonly string folder;
        // Save and load put the file on top of the recent list in the common data folder.
        readonly string recentFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JALRERIX Tools", "JALRERIX Banden Control", "recent.json");
        readonly string recentBefore;
        // A new show keeps the settings; the ones these tests change are put back.
        readonly object[] settingsBefore;

        public SaveLoadTests(MainForm main)
        {
            this.main = main;
            form = main.form;
            folder = Path.Combine(main.temp, "saveload-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            recentBefore = File.Exists(recentFile) ? File.ReadAllText(recentFile) : null;
            settingsBefore = main.ui_(() =>
            {
                config_control config = form.config_Control;
                return new object[] { form.save_project, find<NumericUpDown>(config, "defaultFade").Value, config.timeZoneNum.Value, config.systemFps.SelectedIndex,
                    config.cross1.Checked, find<TextBox>(config, "ip_matrix").Text, config.durationShow.Checked };
            });
            main.newShow();
        }

        public void Dispose()
        {
            main.newShow();
            main.ui_(() =>
            {
                config_control config = form.config_Control;
                form.save_project = (string)settingsBefore[0];
                find<NumericUpDown>(config, "defaultFade").Value = (decimal)settingsBefore[1];
                config.timeZoneNum.Value = (decimal)settingsBefore[2];
                config.systemFps.SelectedIndex = (int)settingsBefore[3];
                (((bool)settingsBefore[4]) ? config.cross1 : config.cross2).Checked = true;
                find<TextBox>(config, "ip_matrix").Text = (string)settingsBefore[5];
                config.durationShow.Checked = (bool)settingsBefore[6];
            });
            if (recentBefore == null) File.Delete(recentFile); else File.WriteAllText(recentFile, recentBefore);
        }


        static T find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        string picture(string name)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap bitmap = new Bitmap(64, 32)) bitmap.Save(path, ImageFormat.Png);
            return path;
        }

        // A button on a hidden page (the config panel's tabs) is pressed as its click handler runs.
        static void press(Control button) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });

        /// <summary>
        /// Mono's file dialog is a form of its own: the path goes into its file name box and its
        /// Save or Open button is pressed.
        /// </summary>
        void fileDialog(string path)
        {
            Func<Form> box = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
            Assert.True(main.waitFor(() => box() != null), "no file dialog");
            main.ui_(() =>
            {
                FileDialog dialog = (FileDialog)box().GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box());
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            });
        }

        PlaylistControl playlist(int tab) => (PlaylistControl)form.tabControl1.TabPages[tab].Controls["playlistControl"];

        void save(string file)
        {
            main.ui_(() =>
            {
                form.save_project = file;
                main.get<ToolStripMenuItem>("saveToolStripMenuItem").PerformClick();
            });
        }

        /// <summary>A show with one of each part, built through the program's controls.</summary>
        string buildShow()
        {
            string pic = picture("pic.png");
            string handle = null;
            main.ui_(() =>
            {
                config_control config = form.config_Control;
                BMTreeview tree = form.treeControl.treeView1;

                press(find<Button>(config.slotsCont, "Add"));
                press(find<Button>(config.slotsCont, "Add"));
                form.slotsList[0].NameSlot = "Left";
                form.slotsList[1].width = 320;

                tree.SelectedNode = tree.Nodes["Project"];
                press(find<Button>(form.treeControl, "btn_add_folder"));
                TreeNode media = tree.Nodes["Project"].Nodes[0];
                media.EndEdit(false);
                handle = form.import_file(pic, media, false).Name;
                tree.SelectedNode = tree.Nodes["Composition"];
                press(find<Button>(form.treeControl, "btn_add_comp"));
                tree.SelectedNode = tree.Nodes["Web"];
                ((ToolStripMenuItem)typeof(ProjectTreeControl).GetField("toolStripMenuItem8", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.treeControl)).PerformClick();

                form.addPlaylist_btn.PerformClick();
                form.tabControl1.SelectedIndex = 0;
                form.add_file_to_playlist(handle);
                PlaylistControl pc = playlist(0);
                ((NumericUpDown)pc.Controls["minute"]).Value = 5;
                ((NumericUpDown)pc.Controls["fadeTime"]).Value = 12;
                ((CheckBox)pc.Controls["holdLastFrame"]).Checked = true;

                // An event: the second tab dropped on the first place, then made a shortcut.
                eventEmptyControl place = (eventEmptyControl)form.eventPanel.Controls[0];
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(place.bmPanel1,
                    new object[] { new DragEventArgs(new DataObject(form.tabControl1.TabPages[1]), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
                ((eventControlBtn)place.bmPanel1.Controls["btn"]).isShortcut();

                press(find<Button>(config, "addOverlayBtn"));
                form.overlayList[0].textBox1.Text = "Logo";
                form.overlayList[0].bmFader1.Value = 40;
                press(find<Button>(config, "addTextBtn"));
                TextControl text = form.textList[0];
                text.posX.Value = 10;
                text.pt.Value = 30;
                text.green.Value = 200;
                text.wrapWidth.Value = 500;

                press(find<Button>(config, "addClientBtn"));
                form.clients[0].setName("Stage");
                form.clients[0].setIpAddress("127.0.0.3");
                form.clients[0].redMaster.Value = 0.9m;

                press(find<Button>(config, "addMatrixBtn"));
                MatrixControl matrix = (MatrixControl)config.matrixFlow.Controls[0];
                matrix.nameLbl.Text = "Wall";
                matrix.matrixCommand.Text = "{1@2}";

                form.colorCorrection.remoteAdd(new List<object> { handle, 10, 120, 128, 250, 128, 255, 128, 255, 130 });

                // Mono's PerformClick on a menu item does not reach the menu's ItemClicked.
                ContextMenuStrip menu = form.customControlPanel.ContextMenuStrip;
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items["customButtons"]) });
                BMButton custom = form.customControlPanel.Controls.OfType<BMButton>().Single();
                custom.Text = "Go";
                custom.Tag = "/osc/button/play_button";

                config.dgw_variable.Rows.Add("show", "Intro");
                press(find<Button>(config, "addScheduleBtn"));
                schedule_control schedule = (schedule_control)config.getSchedulerControl().Controls[0];
                schedule.dateTimePicker1.Value = new DateTime(2030, 4, 5, 6, 7, 0);
                schedule.code.Text = "/osc/button/play_button";
                schedule.active.Checked = true;

                find<NumericUpDown>(config, "defaultFade").Value = 7;
                config.timeZoneNum.Value = 2;
                config.systemFps.SelectedIndex = 1;
                config.cross2.Checked = true;
                find<TextBox>(config, "ip_matrix").Text = "127.0.0.1";
                find<DataGridView>(config, "dgw_midi").Rows.Add("1", "C4", "Take");
                config.setLockSlots(true);
            });
            return handle;
        }

        [Fact]
        public void SaveNewShowAndLoadBringTheShowBack()
        {
            string file = Path.Combine(folder, "show.bm");
            string handle = buildShow();
            save(file);
            JObject saved = JObject.Parse(File.ReadAllText(file));
            Assert.Equal(handle, (string)saved["config"][handle]["handle"]);

            main.newShow();
            Assert.Empty(main.ui_(() => form.slotsList));
            main.call("loadFile", file);

            main.ui_(() =>
            {
                config_control config = form.config_Control;
                BMTreeview tree = form.treeControl.treeView1;
                Assert.Equal("show", tree.Nodes["Project"].Text);
                TreeNode media = tree.Nodes["Project"].Nodes[0];
                Assert.Equal("folder", media.Tag);
                Assert.Equal("pic.png", media.Nodes[handle].Text);
                Assert.Equal("ok", (string)form.json_filenames[handle]["state"]);
                Assert.Equal("New Composition", tree.Nodes["Composition"].Nodes[0].Text);
                Assert.Equal("New Web Resource", tree.Nodes["Web"].Nodes[0].Text);

                Assert.Equal(new[] { "Left", "Slot 2" }, form.slotsList.Select(s => s.NameSlot));
                Assert.Equal(320, form.slotsList[1].width);
                Assert.True(config.getLockSlots());

                Assert.Equal(new[] { "new playlist", "new playlist(1)" }, form.tabControl1.TabPages.Cast<TabPage>().Select(t => t.Text));
                DataGridView dgw = playlist(0).getDgw();
                Assert.Equal(1, dgw.RowCount);
                Assert.Equal(handle, dgw.Rows[0].Cells[1].Tag);
                Assert.Equal("pic.png", dgw.Rows[0].Cells[1].Value);
                Assert.Equal(5, ((NumericUpDown)playlist(0).Controls["minute"]).Value);
                Assert.Equal(12, ((NumericUpDown)playlist(0).Controls["fadeTime"]).Value);
                Assert.True(((CheckBox)playlist(0).Controls["holdLastFrame"]).Checked);

                eventControlBtn ev = (eventControlBtn)((eventEmptyControl)form.eventPanel.Controls[0]).bmPanel1.Controls["btn"];
                Assert.Equal("new playlist(1)", ev.event_btn.Text);
                Assert.Equal(eventControlBtn.eventType.shortcut, ev.getEventType());

                Assert.Equal("Logo", form.overlayList.Single().Name);
                Assert.Equal(40, form.overlayList[0].bmFader1.Value);
                TextControl text = form.textList.Single();
                Assert.Equal(new decimal[] { 10, 30, 200, 500 }, new[] { text.posX.Value, text.pt.Value, text.green.Value, text.wrapWidth.Value });

                ClientsControl client = form.clients.Single();
                Assert.Equal("Stage", client.nameClient);
                Assert.Equal("127.0.0.3", client.ipClient.ToString());
                Assert.Equal(0.9m, client.redMaster.Value);

                MatrixControl matrix = (MatrixControl)config.matrixFlow.Controls.Cast<Control>().Single();
                Assert.Equal("Wall", matrix.nameLbl.Text);
                Assert.Equal("{1@2}", matrix.matrixCommand.Text);

                DataGridView color = (DataGridView)form.colorCorrection.Controls["dgw"];
                Assert.Equal(handle, color.Rows[0].Cells[0].Tag);
                Assert.Equal(new object[] { "pic.png", 10, 120, 128, 250, 128, 255, 128, 255, 130 }, color.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                BMButton custom = form.customControlPanel.Controls.OfType<BMButton>().Single();
                Assert.Equal("Go", custom.Text);
                Assert.Equal("/osc/button/play_button", custom.Tag);

                Assert.Equal("Intro", config.checkVariable("show"));
                schedule_control schedule = (schedule_control)config.getSchedulerControl().Controls.Cast<Control>().Single();
                Assert.Equal(new DateTime(2030, 4, 5, 6, 7, 0), schedule.dateTimePicker1.Value);
                Assert.True(schedule.active.Checked);
                Assert.Equal("/osc/button/play_button", schedule.code.Text);

                Assert.Equal(7, find<NumericUpDown>(config, "defaultFade").Value);
                Assert.Equal(2, config.timeZoneNum.Value);
                Assert.Equal(1, config.systemFps.SelectedIndex);
                Assert.True(config.cross2.Checked);
                Assert.Equal("127.0.0.1", find<TextBox>(config, "ip_matrix").Text);
                Assert.Equal(new[] { "1", "C4", "Take", "", "", "", "" }, config.saveConfig()["mapping"][0].Select(t => (string)t).Take(7));
            });
        }
    
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BundleCopiesTheMediaIntoItsFolderAndWritesTheProject(bool durationsAsTime)
        {
            string handle = buildShow();
            main.ui_(() => form.config_Control.durationShow.Checked = durationsAsTime);
            string name = "bundle-" + Guid.NewGuid().ToString("N");
            string file = Path.Combine(folder, name + ".bm");
            string bundle = "C:/content/" + name;
            try
            {
                main.click(() => main.get<ToolStripMenuItem>("bundleToolStripMenuItem"));
                fileDialog(file);
                Assert.True(main.waitFor(() => File.Exists(file)), main.ui_(() => form.debugger.Text));

                string copy = bundle + "/" + handle;
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "pic.png")), File.ReadAllBytes(copy));
                Assert.Equal(copy, main.ui_(() => (string)form.json_filenames[handle]["fullname"]));
                Assert.Equal(name, main.ui_(() => form.treeControl.treeView1.Nodes["Project"].Text));

                JObject project = JObject.Parse(File.ReadAllText(file));
                Assert.Equal(copy, (string)project["config"][handle]["fullname"]);
                Assert.Equal(new[] { "new Folder", "pic.png" }, project["treenodesName"].Select(t => (string)t));
                Assert.Equal(new[] { "00-new playlist", "01-new playlist(1)" }, ((JObject)project["playlists"]).Properties().Select(p => p.Name));
                Assert.Equal(handle, (string)project["playlists"]["00-new playlist"]["name"][0][0]);
                Assert.Equal(10, (int)project["playlists"]["00-new playlist"]["duration"][0]);
                Assert.Equal(new[] { "new playlist(1)" }, project["events"].Select(t => (string)t));
            }
            finally
            {
                if (Directory.Exists(bundle)) Directory.Delete(bundle, true);
            }
        }
    
        [Fact]
        public void NewProjectClearsTheShow()
        {
            buildShow();
            main.newShow();

            main.ui_(() =>
            {
                config_control config = form.config_Control;
                Assert.All(form.treeControl.treeView1.Nodes.Cast<TreeNode>(), root => Assert.Empty(root.Nodes));
                Assert.Empty(form.json_filenames);
                Assert.Empty(form.json_compositions);
                Assert.Empty(form.json_webresource);
                Assert.Equal("new playlist", form.tabControl1.TabPages.Cast<TabPage>().Single().Text);
                Assert.Equal(0, playlist(0).getDgw().RowCount);
                Assert.Equal(12, form.eventPanel.Controls.Count);
                Assert.All(form.eventPanel.Controls.Cast<eventEmptyControl>(), place => Assert.Null(place.bmPanel1.Controls["btn"]));
                Assert.Empty(form.slotsList);
                Assert.Empty(form.MasterSlots.flowLayoutPanel1.Controls);
                Assert.Empty(form.overlayList);
                Assert.Empty(form.textList);
                Assert.Empty(form.clients);
                Assert.Empty(config.matrixFlow.Controls);
                Assert.Empty(form.customControlPanel.Controls);
                Assert.Empty(config.getSchedulerControl().Controls);
                Assert.Equal(new[] { "time", "date" }, config.dgw_variable.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
                Assert.Empty(config.saveConfig()["mapping"]);
                Assert.Equal(0, ((DataGridView)form.colorCorrection.Controls["dgw"]).RowCount);
            });
        }

        [Fact]
        public void LoadingOverAShowReplacesEachPartInsteadOfAddingToIt()
        {
            string file = Path.Combine(folder, "show.bm");
            buildShow();
            save(file);
            main.call("loadFile", file);

            main.ui_(() =>
            {
                config_control config = form.config_Control;
                Assert.Single(form.treeControl.treeView1.Nodes["Project"].Nodes);
                Assert.Single(form.treeControl.treeView1.Nodes["Composition"].Nodes);
                Assert.Equal(2, form.tabControl1.TabCount);
                Assert.Equal(1, playlist(0).getDgw().RowCount);
                Assert.Equal(12, form.eventPanel.Controls.Count);
                Assert.Single(form.eventPanel.Controls.Cast<eventEmptyControl>().Where(place => place.bmPanel1.Controls["btn"] != null));
                Assert.Equal(2, form.slotsList.Count);
                Assert.Equal(2, form.MasterSlots.flowLayoutPanel1.Controls.Count);
                Assert.Single(form.overlayList);
                Assert.Single(form.textList);
                Assert.Single(form.clients);
                Assert.Single(config.matrixFlow.Controls);
                Assert.Single(form.customControlPanel.Controls);
                Assert.Single(config.getSchedulerControl().Controls);
                Assert.Equal(3, config.dgw_variable.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Single(config.saveConfig()["mapping"]);
                Assert.Equal(1, ((DataGridView)form.colorCorrection.Controls["dgw"]).RowCount);
            });
        }

        [Fact]
        public void DurationsShownAsHoursMinutesSecondsAreSavedAsSecondsAndComeBackSo()
        {
            string file = Path.Combine(folder, "show.bm");
            string pic = picture("pic.png");
            Func<object> duration = () => main.ui_(() => playlist(0).getDgw().Rows[0].Cells[2].Value);
            decimal seconds = 0;
            main.ui_(() =>
            {
                press(find<Button>(form.config_Control.slotsCont, "Add"));
                form.add_file_to_playlist(form.import_file(pic, form.treeControl.treeView1.Nodes["Project"], false).Name);
                seconds = form.config_Control.getDefaultTimePictures();
                form.config_Control.durationShow.Checked = true;
            });
            Assert.Equal(TimeSpan.FromSeconds((double)seconds), duration());

            save(file);
            Assert.Equal(seconds, (decimal)JObject.Parse(File.ReadAllText(file))["playlists"]["00-new playlist"]["duration"][0]);
            main.newShow();
            main.call("loadFile", file);
            Assert.Equal(TimeSpan.FromSeconds((double)seconds), duration());

            main.ui_(() => form.config_Control.durationShow.Checked = false);
            Assert.Equal(seconds, Convert.ToDecimal(duration()));
        }

        [Fact]
        public void MissingMediaAndLostPlaylistEntriesAreMarkedAndReportedOnLoad()
        {
            string file = Path.Combine(folder, "show.bm");
            string handle = buildShow();
            save(file);
            // The picture is gone, and the second slot of the row keeps a text without a handle.
            string pic = Path.Combine(folder, "pic.png");
            File.Delete(pic);
            JObject project = JObject.Parse(File.ReadAllText(file));
            project["playlists"]["00-new playlist"]["files"][0][1] = "lost.mp4";
            File.WriteAllText(file, project.ToString());
            main.newShow();

            form.BeginInvoke(new Action(() => main.call("loadFile", file)));
            Assert.Equal("Load File. Missing Files: " + Environment.NewLine + "1 Playlistentrys Not Found" + Environment.NewLine + "1 Contentfiles Not Found" + Environment.NewLine + pic, main.answer("OK"));
            Assert.True(main.waitFor(() => !form.player1.loadShow));

            main.ui_(() =>
            {
                Assert.Equal("file not found", (string)form.json_filenames[handle]["state"]);
                Assert.Equal("media_broken.png", form.treeControl.treeView1.Nodes.Find(handle, true).Single().ImageKey);
                DataGridViewRow row = playlist(0).getDgw().Rows[0];
                Assert.Equal(Color.Red, row.Cells[1].Style.BackColor);
                Assert.Equal("lost.mp4", row.Cells[2].Value);
                Assert.Equal(Color.Red, row.Cells[2].Style.BackColor);
            });
        }

        [Fact]
        public void AFileThatIsNoProjectIsNotTakenForOne()
        {
            string empty = Path.Combine(folder, "empty.bm");
            save(empty);
            string notes = Path.Combine(folder, "notes.bm");
            File.WriteAllText(notes, "no show");

            Exception thrown = Assert.ThrowsAny<Exception>(() => main.call("loadFile", notes));
            Assert.IsType<JsonReaderException>(thrown.GetBaseException());
            Assert.EndsWith(" - " + empty, main.ui_(() => form.Text));

            // The player waits while a show loads; a good file lets it run again.
            main.call("loadFile", empty);
            Assert.False(main.ui_(() => form.player1.loadShow));
        }

        [Fact]
        public void CheckJsonLoadSetsEachKindOfControlAndLogsATokenThatDoesNotFit()
        {
            main.ui_(() =>
            {
                NumericUpDown number = new NumericUpDown();
                BMNumericUpDown numeric = new BMNumericUpDown();
                CheckBox check = new CheckBox();
                BMComboBox listed = new BMComboBox();
                listed.Items.AddRange(new object[] { "60", "50" });
                BMComboBox free = new BMComboBox();
                free.Items.Add("60");
                BMFader fader = new BMFader();
                BMTextBox text = new BMTextBox();
                TextBox plain = new TextBox();
                Action<object, JToken, string> load = (control, token, name) => main.call("checkJsonLoad", control, token, name);

                load(number, 7, "number");
                load(numeric, 3, "numeric");
                load(check, true, "check");
                load(listed, "50", "listed");
                load(free, "custom", "free");
                load(fader, 40, "fader");
                load(text, "abc", "text");
                load(plain, "abc", "plain");
                Assert.Equal(new object[] { 7m, 3m, true, 1, "custom", 40, "abc", "" },
                    new object[] { number.Value, numeric.Value, check.Checked, listed.SelectedIndex, free.Text, fader.Value, text.Text, plain.Text });

                load(number, "seven", "badNumber");
                load(check, null, "missingCheck");
                Assert.Equal(7, number.Value);
                Assert.True(check.Checked);
                Assert.Contains("Load File Fail. Can't load token: badNumber" + Environment.NewLine + "Load File Fail. Can't load token: missingCheck", form.debugger.Text);
            });
        }
    }
}
