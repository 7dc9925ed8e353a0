using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.ProjectTreeview;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoRia.Tests
{
    // Jobs 3, 4 and 19: media imported into the project tree, the compositions of each kind, and
    // ffmpeg's thumbnails and conversion; every test starts from and leaves a new show.
    [Collection("Main form")]
    public class ProjectTreeJobTests : IDisposable
    {
        readonly MainForm main;
        readonly Gui gui;

        public ProjectTreeJobTests(MainForm main)
        {
            this.main = main;
            gui = new Gui(main);
            main.newShow();
            // Under the test host the program's folder comes without its closing separator.
            form.ffmpeg_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg\\ffmpeg.exe");
        }

        public void Dispose()
        {
            main.newShow();
        }

        Form34 form => main.form;
        ProjectTreeControl treeControl => form.treeControl;
        BMTreeview tree => form.treeControl.treeView1;
        TreeNode root(string name) => main.ui_(() => tree.Nodes[name]);
        // Entries are read anew each time: closing an editor and showing a missing file put a copy
        // in the store.
        string handle(string name) => form.json_filenames.Properties().Single(p => (string)p.Value["name"] == name).Name;
        JObject file(string handle) => (JObject)form.json_filenames[handle];
        TreeNode node(string handle) => main.ui_(() => tree.Nodes.Find(handle, true).Single());

        // Row r of the selected playlist as "value/tag" per cell.
        string row(int r) => main.ui_(() => string.Join("|", gui.playlist().Rows[r].Cells.Cast<DataGridViewCell>().Select(c => c.Value + "/" + c.Tag)));

        [Fact]
        public void DroppedMediaKeepTheirFactsAndRenameAndRemoveReachThePlaylist()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.addSlot();
            gui.addSlot();

            gui.drop(still, clip);

            Assert.Equal(2, form.json_filenames.Count);
            string s = handle("still.png"), c = handle("clip.mp4");
            Assert.Equal(new object[] { still, "image", 64, 48, 0, "ok" }, new object[] { (string)file(s)["fullname"], (string)file(s)["codec"], (int)file(s)["width"], (int)file(s)["height"], (int)file(s)["fps"], (string)file(s)["state"] });
            Assert.Equal(new object[] { clip, "h264", 320, 240, 25.0, 2.0, "ok" }, new object[] { (string)file(c)["fullname"], (string)file(c)["codec"], (int)file(c)["width"], (int)file(c)["height"], (double)file(c)["fps"], (double)file(c)["duration"], (string)file(c)["state"] });
            Assert.Equal(new[] { "clip.mp4", "still.png" }, main.ui_(() => root("Project").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

            gui.press(node(s));
            gui.menu(treeControl, "addInPlaylistToolStripMenuItem");
            gui.press(node(c));
            gui.menu(treeControl, "addInPlaylistToolStripMenuItem");
            Assert.Equal("1-00:00:00/|still.png/" + s + "|/|10/", row(0));
            Assert.Equal("2-00:00:10/|clip.mp4/" + c + "|/|2/", row(1));

            gui.press(node(c));
            gui.menu(treeControl, "renameContent");
            gui.typeLabel("opener");
            Assert.Equal("opener", (string)file(c)["name"]);
            Assert.Equal("opener", main.ui_(() => node(c).Text));
            Assert.Equal("2-00:00:10/|opener/" + c + "|/|2/", row(1));

            gui.press(node(s));
            gui.menu(treeControl, "removeToolStripMenuItem", true);
            Assert.Equal("Shure", main.answer("OK"));
            Assert.True(main.waitFor(() => !form.json_filenames.ContainsKey(s)));
            Assert.Empty(main.ui_(() => tree.Nodes.Find(s, true)));
            Assert.Equal("1-00:00:00/|/|/|10/", row(0));
        }

        [Fact]
        public void DroppedFolderBecomesAFolderOfItsMediaWithoutThumbnailsHiddenOrOtherFiles()
        {
            Directory.CreateDirectory(Path.Combine(gui.folder, "Show", "Sub"));
            gui.make("Show/a.png", "-f lavfi -i color=blue:size=32x32 -frames:v 1");
            gui.make("Show/a_thumb.bmp", "-f lavfi -i color=blue:size=32x32 -frames:v 1");
            gui.make("Show/.hidden.png", "-f lavfi -i color=blue:size=32x32 -frames:v 1");
            gui.make("Show/Sub/b.png", "-f lavfi -i color=blue:size=32x32 -frames:v 1");
            File.WriteAllText(Path.Combine(gui.folder, "Show", "notes.txt"), "no media");

            gui.drop(Path.Combine(gui.folder, "Show"));

            TreeNode show = main.ui_(() => root("Project").Nodes.Cast<TreeNode>().Single());
            Assert.IsType<TreeFolder>(show);
            Assert.Equal("Show", main.ui_(() => show.Text));
            Assert.Equal(new[] { "a.png", "Sub" }, main.ui_(() => show.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            Assert.Equal("b.png", main.ui_(() => show.Nodes[1].Nodes.Cast<TreeNode>().Single().Text));
            Assert.Equal(new[] { "a.png", "b.png" }, form.json_filenames.Properties().Select(p => (string)p.Value["name"]).OrderBy(n => n));

            // A drag of a generated thumbnail is refused at once, other files are taken.
            Assert.Equal(DragDropEffects.None, gui.enter(Path.Combine(gui.folder, "Show", "a_thumb.bmp")));
            Assert.Equal(DragDropEffects.Move, gui.enter(Path.Combine(gui.folder, "Show", "a.png")));
        }

        [Fact]
        public void MediaThatCannotBeReadLeavesNoEntry()
        {
            string video = Path.Combine(gui.folder, "broken.mp4");
            string picture = Path.Combine(gui.folder, "broken.png");
            File.WriteAllText(video, "no media here");
            File.WriteAllText(picture, "no picture here");

            string log = gui.log(() => gui.drop(video, picture));

            Assert.Empty(form.json_filenames);
            Assert.Equal(0, main.ui_(() => root("Project").Nodes.Count));
            Assert.Contains("Can't import File. " + video, log);
            Assert.Contains("Corrupt Image", log);
        }

        [Fact]
        public void ReloadReadsTheFileAgainAndMarksAMissingOne()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            gui.drop(still);
            string s = handle("still.png");
            gui.press(node(s));

            File.Delete(still);
            gui.menu(treeControl, "reloadToolStripMenuItem");
            Assert.Equal("file not found", (string)file(s)["state"]);
            Assert.Equal("media_broken.png", main.ui_(() => node(s).ImageKey));

            // Asked to keep the node, a reload of a file that can't be read marks its entry failed.
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 1 -pix_fmt yuv420p");
            gui.drop(clip);
            string c = handle("clip.mp4");
            File.WriteAllText(clip, "no media here");
            gui.press(node(s));
            foreach ((string media, string entry) in new[] { (still, s), (clip, c) })
            {
                Assert.Same(node(entry), main.ui_(() => form.import_file(media, node(entry), true, false, true)));
                Assert.Equal(new object[] { "fail", "fail", 0 }, new object[] { (string)file(entry)["codec"], (string)file(entry)["state"], (int)file(entry)["width"] });
            }

            gui.make("still.png", "-f lavfi -i color=red:size=128x96 -frames:v 1");
            gui.menu(treeControl, "reloadToolStripMenuItem");
            Assert.Equal(new object[] { "ok", 128, 96, "media.png" }, new object[] { (string)file(s)["state"], (int)file(s)["width"], (int)file(s)["height"], main.ui_(() => node(s).ImageKey) });
        }

        [Fact]
        public void DeleteKeyTakesEntriesOutOfTheirStoresAndLeavesEmptyPlacesInCompositions()
        {
            Directory.CreateDirectory(Path.Combine(gui.folder, "Show"));
            gui.make("Show/a.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            gui.addSlot();
            gui.addSlot();
            gui.drop(Path.Combine(gui.folder, "Show"));
            string a = handle("a.png");
            string comp = gui.create("Composition", "addComposition");
            gui.show(comp);
            gui.press(node(a));
            gui.dropOn(gui.editorGrid(treeControl.composition), 1);
            main.ui_(() => treeControl.composition.close_btn.PerformClick());
            Assert.Equal(new[] { "", a }, form.json_compositions[comp]["files"].Select(f => (string)f));

            gui.press(main.ui_(() => root("Project").Nodes[0]));
            gui.key(tree, Keys.Delete);
            Assert.Equal(0, main.ui_(() => root("Project").Nodes.Count));
            Assert.Empty(form.json_filenames);
            Assert.Equal(new[] { "", "" }, form.json_compositions[comp]["files"].Select(f => (string)f));

            foreach (string entry in new[] { gui.create("SubComposition", "toolStripMenuItem7"), gui.create("Web", "toolStripMenuItem8") })
            {
                gui.press(node(entry));
                gui.key(tree, Keys.Delete);
                Assert.Empty(main.ui_(() => tree.Nodes.Find(entry, true)));
            }
            Assert.Empty(form.json_subCompositions);
            Assert.Empty(form.json_webresource);
        }

        [Fact]
        public void EachKindOfCompositionIsCreatedEditedAndStoredOnClose()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.addSlot();
            gui.addSlot();
            gui.addText();
            gui.drop(still, clip);
            string s = handle("still.png"), c = handle("clip.mp4");

            string comp = gui.create("Composition", "addComposition");
            Assert.Equal("New Composition", (string)form.json_compositions[comp]["name"]);
            gui.show(comp);
            DataGridView grid = gui.editorGrid(treeControl.composition);
            gui.press(node(c));
            gui.dropOn(grid, 1);
            gui.type(grid, 2, "95");
            // A number too long for a duration leaves the one before; Delete empties the first slot
            // like any other.
            gui.type(grid, 2, "123456789012");
            gui.press(node(s));
            gui.dropOn(grid, 0);
            gui.pressCell(grid, 0, 0);
            gui.key(grid, Keys.Delete);
            main.ui_(() => treeControl.composition.close_btn.PerformClick());
            Assert.Equal(new[] { "", c }, form.json_compositions[comp]["files"].Select(f => (string)f));
            Assert.Equal(95, (int)form.json_compositions[comp]["duration"]);

            string text = gui.create("TextComposition", "toolStripMenuItem2");
            gui.show(text);
            gui.press(node(s));
            grid = gui.editorGrid(treeControl.textcomposition);
            gui.dropOn(grid, 0);
            gui.press(node(s));
            gui.dropOn(grid, 1);
            gui.pressCell(grid, 0, 0);
            gui.key(grid, Keys.Delete);
            gui.type(gui.editorGrid(treeControl.textcomposition, "dgw2"), 0, "Hello");
            main.ui_(() => treeControl.textcomposition.close_btn.PerformClick());
            Assert.Equal(new[] { "", s }, form.json_textcompositions[text]["files"].Select(f => (string)f));
            Assert.Equal("Hello", (string)form.json_textcompositions[text]["text"][0]["text"]);
            Assert.Equal("New Text Composition", (string)form.json_textcompositions[text]["name"]);

            string sub = gui.create("SubComposition", "toolStripMenuItem7");
            gui.show(sub);
            gui.press(node(c));
            gui.dropOn(gui.editorGrid(treeControl.subComposition), 0);
            main.ui_(() => gui.field<CheckBox>(treeControl.subComposition, "pauseSub").Checked = false);
            main.ui_(() => treeControl.subComposition.close_btn.PerformClick());
            Assert.Equal(new[] { c }, form.json_subCompositions[sub]["files"].Select(f => (string)f));
            Assert.False((bool)form.json_subCompositions[sub]["canPaused"]);

            // A multirotation takes pictures only, side by side in one bitmap, which it keeps in the
            // folder of its show: here one saved and loaded again.
            string show = Path.Combine(gui.folder, "show.json");
            main.ui_(() =>
            {
                form.save_project = show;
                main.get<ToolStripMenuItem>("saveToolStripMenuItem").PerformClick();
            });
            main.call("loadFile", show);
            string multi = gui.create("Multirotation", "toolStripMenuItem1");
            gui.show(multi);
            grid = gui.editorGrid(treeControl.rotationcomp);
            foreach (string media in new[] { s, c, s })
            {
                gui.press(node(media));
                gui.dropOn(grid, -1);
            }
            main.ui_(() => gui.field<NumericUpDown>(treeControl.rotationcomp, "speed").Value = 5);
            main.ui_(() => treeControl.rotationcomp.close_btn.PerformClick());
            JObject m = (JObject)form.json_multirotation[multi];
            Assert.Equal(new[] { s, s }, m["files"].Select(f => (string)f));
            Assert.Equal(new[] { 2, 128, 48, 5 }, new[] { (int)m["count"], (int)m["width"], (int)m["height"], (int)m["speed"] });
            string bitmap = (string)m["fullname"];
            using (Stream file = File.OpenRead(bitmap))
            using (Bitmap image = new Bitmap(file))
            {
                Assert.Equal(new Size(128, 48), image.Size);
            }

            string web = gui.create("Web", "toolStripMenuItem8");
            gui.show(web);
            main.ui_(() =>
            {
                gui.field<TextBox>(treeControl.webcontrol, "url").Text = "http://127.0.0.1/board";
                gui.field<NumericUpDown>(treeControl.webcontrol, "fps").Value = 50;
                treeControl.webcontrol.close_btn.PerformClick();
            });
            Assert.Equal("http://127.0.0.1/board", (string)form.json_webresource[web]["url"]);
            Assert.Equal(50, (int)form.json_webresource[web]["fps"]);

            // Removed from the tree, they leave their stores, the bitmap with them.
            foreach (string item in new[] { multi, web })
            {
                gui.press(node(item));
                gui.menu(treeControl, "removeComposition");
            }
            Assert.Empty(form.json_multirotation);
            Assert.Empty(form.json_webresource);
            Assert.False(File.Exists(bitmap));
        }

        [Fact]
        public void ASlotDraggedUpTakesItsPlaceAndACompositionMadeBeforeItStaysAsItWas()
        {
            gui.addSlot();
            gui.addSlot();
            string comp = gui.create("Composition", "addComposition");
            gui.show(comp);
            main.ui_(() => treeControl.composition.close_btn.PerformClick());
            gui.addSlot();

            // The third slot dropped on the upper half of the second, as the mouse drops it.
            FlowLayoutPanel panel = gui.field<FlowLayoutPanel>(form.config_Control.slotsCont, "slotsPanel1");
            SlotsElement third = form.slotsList[2];
            main.inConfig("slots", config =>
            {
                Control second = panel.Controls[1];
                Point p = panel.PointToScreen(new Point(second.Left + 5, second.Top + 5));
                gui.raise(panel, "OnDragDrop", new DragEventArgs(new DataObject(third), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
            });
            Assert.Same(third, form.slotsList[1]);
            Assert.Equal(new[] { "", "" }, form.json_compositions[comp]["files"].Select(f => (string)f));
        }

        [Fact]
        public void NewEntriesAndCopiesTakeFreeNamesAndACopyIsItsOwn()
        {
            gui.addText();
            string first = gui.create("Composition", "addComposition");
            string second = gui.create("Composition", "addComposition");
            Assert.Equal(new[] { "New Composition", "New Composition(1)" }, new[] { first, second }.Select(h => (string)form.json_compositions[h]["name"]));

            string text = gui.create("TextComposition", "toolStripMenuItem2");
            gui.show(text);
            gui.type(gui.editorGrid(treeControl.textcomposition, "dgw2"), 0, "A");
            main.ui_(() => treeControl.textcomposition.close_btn.PerformClick());
            gui.press(node(text));
            gui.menu(treeControl, "copy");
            string copy = form.json_textcompositions.Properties().Single(p => p.Name != text).Name;
            Assert.Equal("New Text Composition(1)", (string)form.json_textcompositions[copy]["name"]);
            Assert.Equal(copy, (string)form.json_textcompositions[copy]["handle"]);
            Assert.Equal("New Text Composition(1)", main.ui_(() => node(copy).Text));

            gui.show(copy);
            gui.type(gui.editorGrid(treeControl.textcomposition, "dgw2"), 0, "B");
            main.ui_(() => treeControl.textcomposition.close_btn.PerformClick());
            Assert.Equal("B", (string)form.json_textcompositions[copy]["text"][0]["text"]);
            Assert.Equal("A", (string)form.json_textcompositions[text]["text"][0]["text"]);
        }

        [Fact]
        public void RenamedCompositionIsRenamedInThePlaylistBesideOneNeverOpened()
        {
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.addSlot();
            gui.addSlot();
            gui.drop(clip);
            string c = handle("clip.mp4");
            string comp = gui.create("Composition", "addComposition");
            string unopened = gui.create("Composition", "addComposition");
            gui.press(node(unopened));
            gui.key(tree, Keys.Control | Keys.Return);
            Assert.Equal("1-00:00:00/|/|/|10/", row(0));

            gui.show(comp);
            gui.press(node(c));
            gui.dropOn(gui.editorGrid(treeControl.composition), 0);
            main.ui_(() => treeControl.composition.close_btn.PerformClick());
            gui.press(node(comp));
            gui.key(tree, Keys.Control | Keys.Return);
            Assert.Equal("2-00:00:10/|New Composition/" + c + "|New Composition/|10/", row(1));

            gui.menu(treeControl, "renameComposition");
            gui.typeLabel("Intro");
            Assert.Equal("Intro", (string)form.json_compositions[comp]["name"]);
            Assert.Equal("Intro", main.ui_(() => node(comp).Text));
            Assert.Equal("2-00:00:10/|Intro/" + c + "|Intro/|10/", row(1));
            Assert.Equal("1-00:00:00/|/|/|10/", row(0));
        }

        [Fact]
        public void RenamingWhileTheEditorIsOpenKeepsTheNewNameOnClose()
        {
            gui.addSlot();
            string text = gui.create("TextComposition", "toolStripMenuItem2");
            gui.show(text);
            gui.press(node(text));
            gui.menu(treeControl, "renameComposition");
            gui.typeLabel("Words");
            Assert.Equal("Words", main.ui_(() => treeControl.textcomposition.name_lb.Text));

            main.ui_(() => treeControl.textcomposition.close_btn.PerformClick());
            Assert.Equal("Words", (string)form.json_textcompositions[text]["name"]);
            Assert.Equal("Words", main.ui_(() => node(text).Text));
        }

        [Fact]
        public void OpeningAnEditorStoresTheOpenOneAndARemovedEntryStaysRemoved()
        {
            gui.addSlot();
            string comp = gui.create("Composition", "addComposition");
            string sub = gui.create("SubComposition", "toolStripMenuItem7");
            gui.show(comp);
            CompositionControl editor = treeControl.composition;
            gui.type(gui.editorGrid(editor), 1, "77");

            gui.show(sub);
            Assert.True(main.ui_(() => editor.IsDisposed));
            Assert.Equal(77, (int)form.json_compositions[comp]["duration"]);
            Assert.Equal(new[] { "" }, form.json_compositions[comp]["files"].Select(f => (string)f));

            gui.press(node(sub));
            gui.menu(treeControl, "removeComposition");
            main.ui_(() => treeControl.subComposition.close_btn.PerformClick());
            Assert.Empty(form.json_subCompositions);
            Assert.Equal(0, main.ui_(() => root("SubComposition").Nodes.Count));
        }

        [Fact]
        public void ThumbnailAndConversionRunFfmpegAndRecordTheResult()
        {
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.drop(clip);
            string c = handle("clip.mp4");

            // The frame at one second, a fifth of the size, beside the media.
            string thumb = Path.Combine(gui.folder, "clip_thumb.bmp");
            gui.press(node(c));
            Assert.Equal(new[] { "h264", "25", "320x240" }, main.ui_(() => new[] { "content_codec", "content_fps", "content_resolution" }.Select(l => gui.field<Label>(treeControl, l).Text).ToArray()));
            Assert.True(main.waitFor(() => gui.size(thumb) == new Size(64, 48)));
            gui.press(root("Project"));
            gui.press(node(c));
            Assert.Equal(new Size(64, 48), main.ui_(() => form.thumb_pic.Image.Size));

            // HAP at the system's 50 fps, asked for first.
            ComboBox format = gui.field<ComboBox>(form.config_Control, "converterFormat");
            CheckBox toSystemFps = gui.field<CheckBox>(form.config_Control, "converterFps");
            int systemFps = main.ui_(() => form.config_Control.systemFps.SelectedIndex);
            try
            {
                main.ui_(() =>
                {
                    format.SelectedIndex = (int)ConverterFormat.HAP;
                    toSystemFps.Checked = true;
                    form.config_Control.systemFps.SelectedIndex = 1;
                });
                gui.menu(treeControl, "convertItem", true);
                Assert.Equal("Convert File? This will change the FPS to Selected System FPS.", main.answer("OK"));
                string converted = Path.Combine(gui.folder, "clip_converted.mov");
                // The running flag goes down once the new file's facts are stored.
                Assert.True(main.waitFor(() => (string)file(c)["fullname"] == converted && !gui.field<bool>(treeControl, "conversion"), 30000));
                Assert.Equal(new object[] { "hap", 50.0, 2.0, 320, 240 }, new object[] { (string)file(c)["codec"], (double)file(c)["fps"], (double)file(c)["duration"], (int)file(c)["width"], (int)file(c)["height"] });
            }
            finally
            {
                main.ui_(() =>
                {
                    format.SelectedIndex = 0;
                    toSystemFps.Checked = false;
                    form.config_Control.systemFps.SelectedIndex = systemFps;
                });
            }
        }

        [Fact]
        public void ConversionTurnsAudioIntoWavAndRefusesPicturesMissingFilesAndASecondRun()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            string tone = gui.make("tone.wav", "-f lavfi -i sine=frequency=440:duration=1 -ac 1 -ar 22050");
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.drop(still, tone, clip);
            string s = handle("still.png"), t = handle("tone.wav"), c = handle("clip.mp4");
            Assert.Equal("audio", (string)file(t)["codec"]);

            string log = gui.log(() => { gui.press(node(s)); gui.menu(treeControl, "convertItem"); });
            Assert.Contains("Don't need to convert Image.", log);

            log = gui.log(() =>
            {
                gui.press(node(t));
                gui.menu(treeControl, "convertItem");
                gui.press(node(c));
                gui.menu(treeControl, "convertItem");
            });
            Assert.Contains("Conversion is running", log);
            string wav = Path.Combine(gui.folder, "tone_converted.wav");
            Assert.True(main.waitFor(() => (string)file(t)["fullname"] == wav && !gui.field<bool>(treeControl, "conversion"), 30000));
            Assert.Equal("audio", (string)file(t)["codec"]);
            Assert.Equal("pcm_s16le 44100 2", gui.probe(wav, "stream=codec_name,sample_rate,channels"));
            Assert.Equal(clip, (string)file(c)["fullname"]);
            Assert.False(File.Exists(Path.Combine(gui.folder, "clip_converted.mov")));

            File.Delete(clip);
            log = gui.log(() => gui.menu(treeControl, "convertItem"));
            Assert.Contains("File is not existing on Manager System.", log);
        }

        [Fact]
        public void MediaPanelShowsPicturesThemselvesAndMarksAMissingFileWithoutFfmpeg()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.drop(still, clip);
            string s = handle("still.png"), c = handle("clip.mp4");

            gui.press(node(s));
            Assert.Equal(new Size(64, 48), main.ui_(() => form.thumb_pic.Image.Size));
            Assert.Equal("image", main.ui_(() => gui.field<Label>(treeControl, "content_codec").Text));

            File.Delete(clip);
            gui.press(node(c));
            Assert.Equal("file not found", main.ui_(() => gui.field<Label>(treeControl, "content_state").Text));
            Assert.Equal("file not found", (string)file(c)["state"]);
            Assert.Equal("media_broken.png", main.ui_(() => node(c).ImageKey));
            // No thumbnail was asked of ffmpeg for either.
            Assert.DoesNotContain(gui.folder, form.thumb_path ?? "");
            Assert.Equal(new[] { "still.png" }, Directory.GetFiles(gui.folder).Select(Path.GetFileName));
        }

        [Fact]
        public void PictureChosenWhileAThumbnailIsUnderWayIsNotLeftDisposedInThePanel()
        {
            string still = gui.make("still.png", "-f lavfi -i color=red:size=64x48 -frames:v 1");
            string clip = gui.make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 2 -pix_fmt yuv420p");
            gui.drop(still, clip);

            // The clip's thumbnail loader lets the panel's picture go 50 ms later.
            gui.press(node(handle("clip.mp4")));
            gui.press(node(handle("still.png")));
            Func<bool> usable = () =>
            {
                try
                {
                    return form.thumb_pic.Image == null || form.thumb_pic.Image.Width > 0;
                }
                catch (ArgumentException)
                {
                    return false;
                }
            };
            main.waitFor(() => form.thumb_pic.Image == null || !usable(), 1000);
            Assert.True(main.ui_(usable));
        }
    }

    /// <summary>
    /// Drives the main form as a user does: presses, drops, keys, menu clicks and typing.
    /// </summary>
    public class Gui
    {
        readonly MainForm main;
        public readonly string folder;

        public Gui(MainForm main)
        {
            this.main = main;
            folder = Path.Combine(main.temp, "media-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        Form34 form => main.form;
        BMTreeview tree => form.treeControl.treeView1;

        /// <summary>A picture's size, or empty while it cannot be read (yet).</summary>
        public Size size(string path)
        {
            try
            {
                using (Bitmap image = new Bitmap(path)) return image.Size;
            }
            catch (Exception)
            {
                return Size.Empty;
            }
        }

        /// <summary>What Debian's ffprobe says of a file's entries, blank separated.</summary>
        public string probe(string path, string entries)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("/usr/bin/ffprobe", "-v error -show_entries " + entries + " -of default=nw=1:nk=1 \"" + path + "\"");
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            using (Process ffprobe = Process.Start(startInfo))
            {
                string output = ffprobe.StandardOutput.ReadToEnd();
                ffprobe.WaitForExit();
                return string.Join(" ", output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        /// <summary>What the main form's debugger shows while an action runs.</summary>
        public string log(Action action)
        {
            int before = main.ui_(() => form.debugger.TextLength);
            action();
            main.ui_(() => { });
            return main.ui_(() => form.debugger.Text.Substring(before));
        }


        public T field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);

        // Raises a control's event as Windows Forms does, through its protected On... method.
        public void raise(Control control, string method, EventArgs args) => main.ui_(() => control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args }));

        public void key(Control control, Keys keys) => raise(control, "OnKeyDown", new KeyEventArgs(keys));

        /// <summary>Makes a media file in the test's folder with Debian's ffmpeg.</summary>
        public string make(string name, string arguments) => VideoStreamDecoderTests.make(folder, name, arguments);

        /// <summary>Files dragged from the file manager over the tree: the effect it allows.</summary>
        public DragDropEffects enter(params string[] files)
        {
            DragEventArgs args = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, -10000, -10000, DragDropEffects.Move, DragDropEffects.None);
            raise(tree, "OnDragEnter", args);
            return args.Effect;
        }

        /// <summary>Files dropped from the file manager on the tree, outside any node.</summary>
        public void drop(params string[] files)
        {
            enter(files);
            raise(tree, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, -10000, -10000, DragDropEffects.Move, DragDropEffects.Move));
        }

        /// <summary>A press of the left button on a node, its branch opened first.</summary>
        public void press(TreeNode node)
        {
            Rectangle bounds = main.ui_(() => { node.EnsureVisible(); return node.Bounds; });
            raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0));
        }

        /// <summary>A press of the left button on a cell of a grid.</summary>
        public void pressCell(DataGridView grid, int row, int column)
        {
            Rectangle r = main.ui_(() => grid.GetCellDisplayRectangle(column, row, false));
            raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            main.ui_(() => { });
        }

        /// <summary>
        /// A click on a menu item: its menu's ItemClicked, then its own Click (Mono's PerformClick
        /// raises only the latter). Waits unless the click opens a modal box.
        /// </summary>
        public void menu(object owner, string name, bool modal = false)
        {
            ToolStripItem item = field<ToolStripItem>(owner, name);
            IAsyncResult done = form.BeginInvoke(new Action(() =>
            {
                item.Owner.GetType().GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
                item.PerformClick();
            }));
            if (!modal) form.EndInvoke(done);
        }

        /// <summary>Types a node's new label into the tree's edit box and presses Enter.</summary>
        public void typeLabel(string text)
        {
            TextBox box = main.ui_(() => tree.Controls.OfType<TextBox>().Single(b => b.Visible));
            main.ui_(() => box.Text = text);
            key(box, Keys.Enter);
        }

        /// <summary>Types into a cell of a grid's first row and ends the edit.</summary>
        public void type(DataGridView grid, int column, string text) => main.ui_(() =>
        {
            grid.CurrentCell = grid.Rows[0].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        });

        /// <summary>
        /// Drops the node pressed last on a cell of an editor's first row; column -1 is the grid's
        /// empty space.
        /// </summary>
        public void dropOn(DataGridView grid, int column)
        {
            Point point = main.ui_(() =>
            {
                Rectangle r = column < 0 ? new Rectangle(grid.Width - 20, grid.Height - 20, 0, 0) : grid.GetCellDisplayRectangle(column, 0, false);
                return grid.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            });
            raise(grid, "OnDragDrop", new DragEventArgs(new DataObject(), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        public DataGridView editorGrid(Control editor, string name = "dgw") => main.ui_(() => (DataGridView)editor.Controls.Find(name, true)[0]);

        /// <summary>Adds an entry to a section of the tree through the section's menu: its handle.</summary>
        public string create(string section, string item)
        {
            TreeNode root = main.ui_(() => tree.Nodes[section]);
            TreeNode[] before = main.ui_(() => root.Nodes.Cast<TreeNode>().ToArray());
            press(root);
            menu(form.treeControl, item);
            return main.ui_(() => root.Nodes.Cast<TreeNode>().Single(n => !before.Contains(n)).Name);
        }

        /// <summary>Opens the editor of an entry through its Show menu item.</summary>
        public void show(string handle)
        {
            press(main.ui_(() => tree.Nodes.Find(handle, true).Single()));
            menu(form.treeControl, "showComposition");
        }

        /// <summary>The grid of the selected playlist tab.</summary>
        public DataGridView playlist() => ((PlaylistControl)form.tabControl1.SelectedTab.Controls["playlistControl"]).getDgw();

        // Config opened on a page, a button pressed there (a hidden button takes no click), config
        // left as it was.
        void config(Func<Button> button)
        {
            string page = main.ui_(() =>
            {
                Control b = button();
                while (!(b is TabPage)) b = b.Parent;
                return b.Name;
            });
            main.inConfig(page, config => button().PerformClick());
        }

        /// <summary>Config, Slots, Add.</summary>
        public void addSlot() => config(() => field<Button>(form.config_Control.slotsCont, "Add"));

        /// <summary>Config, Text, Add.</summary>
        public void addText() => config(() => field<Button>(form.config_Control, "addTextBtn"));
    }
}
