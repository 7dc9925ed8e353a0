/*
 * Collects the whole project state from the form's controls and shared JSON fields into one
 * JObject and writes it, as indented JSON text, to the path in save_project. save() first records
 * the path in the recent list, logs it and renames the Project tree node after the file. It then
 * adds, in order, the stored compositions, the six tree sections, the playlists rebuilt from the
 * tabs, the events, slots, color correction, text layers, clients, matrix commands, general
 * settings, custom controls, user variables, backup mode and schedule. save_project must be set
 * before the call, and json_playlists is emptied and refilled as a side effect. The window title
 * is updated just before the file is written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using VncSharp;
using Keys = System.Windows.Forms.Keys;
using DravoRia.Controls._00Generic;
using GemBox.Spreadsheet;
using Newtonsoft.Json.Linq;
using FFmpeg.AutoGen;
using DravoRia.Controls.Config.Clients;
using DravoRia.Controls.Config.Matrix;
using Newtonsoft.Json;

namespace DravoRia
{
    public partial class Form34
    {
        #region internal events



        private void save()
        {
            // Records the path in the recent list and logs it before any JSON is built, so both
            // happen even if a later cast or parse throws and nothing gets written.
            setOpenRecent(save_project);
            write_gui_info("Save File: " + save_project);


            BMTreeview tree_view = treeControl.treeView1;


            var info = new FileInfo(save_project);
            // Strips the extension for the node label, e.g. "show.proj" gives Extension ".proj"
            // and the label "show"; a name with no extension is used whole.
            tree_view.Nodes["Project"].Text = info.Extension.Length > 0 ? info.Name.Replace(info.Extension, "") : info.Name;

            JObject o = new JObject();
            // At this point the title has not yet been changed by the assignment near the end, so
            // "version" stores the window title as it stood before this save.
            o.Add("version", this.Text);
            o.Add("compositions", json_compositions);
            o.Add("textcompositions", json_textcompositions);
            o.Add("subcompositions", json_subCompositions);
            o.Add("multirotation", json_multirotation);
            o.Add("webresource", json_webresource);
            // The MIDI entry is stored as the visible text of the MIDI input combo box, not as an
            // index.
            o.Add("midi", ((ComboBox)config_Control.tabControl1.TabPages["midi"].Controls["midiInCombo"]).Text);

            List<TreeNode> nl = new List<TreeNode>();
            JArray filesFixed;
            JArray files;
            JArray filepath;
            JArray folder;
            // The four out arrays are reassigned by every getTreeChilds call, so each set is added
            // to o before the next tree root is walked; nl is passed in as well and is read by the
            // filter loop just below.
            getTreeChilds(nl, tree_view.Nodes["Project"], "Project", out filesFixed, out files, out filepath, out folder);

            JObject config = new JObject();
            // Keeps only the json_filenames entries whose property name matches the Name of a node
            // in nl; the others are written to the console and are left out of "config".
            foreach (var item in json_filenames.Children().OfType<JProperty>())
            {
                Boolean exist = false;
                foreach (TreeNode node in nl)
                {
                    // Matching is by exact, case-sensitive node Name, and the first match ends the
                    // search for that entry.
                    if (node.Name == item.Name)
                    {

                        config.Add(item.Name, item.Value);
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    Console.WriteLine(item);
                }
            }

            o.Add("config", config);
            o.Add("treenodes", filesFixed);
            o.Add("parentNodes", files);
            o.Add("treenodesName", filepath);
            o.Add("node_folder_array", folder);
            // Clears nl so the next section's pass starts from an empty list; only the Project
            // pass feeds the config filter.
            nl.Clear();

            // The remaining sections repeat the same four keys with a suffix: Composition → _Comp,
            // TextComposition → _TextComp, SubComposition → _SubComp, Multirotation → _Multi, Web
            // → _Web.
            getTreeChilds(nl, tree_view.Nodes["Composition"], "Composition", out filesFixed, out files, out filepath, out folder);

            o.Add("treenodes_Comp", filesFixed);
            o.Add("parentNodes_Comp", files);
            o.Add("treenodesName_Comp", filepath);
            o.Add("node_folder_array_Comp", folder);
            nl.Clear();

            getTreeChilds(nl, tree_view.Nodes["TextComposition"], "TextComposition", out filesFixed, out files, out filepath, out folder);

            o.Add("treenodes_TextComp", filesFixed);
            o.Add("parentNodes_TextComp", files);
            o.Add("treenodesName_TextComp", filepath);
            o.Add("node_folder_array_TextComp", folder);
            nl.Clear();

            getTreeChilds(nl, tree_view.Nodes["SubComposition"], "SubComposition", out filesFixed, out files, out filepath, out folder);

            o.Add("treenodes_SubComp", filesFixed);
            o.Add("parentNodes_SubComp", files);
            o.Add("treenodesName_SubComp", filepath);
            o.Add("node_folder_array_SubComp", folder);
            nl.Clear();

            getTreeChilds(nl, tree_view.Nodes["Multirotation"], "Multirotation", out filesFixed, out files, out filepath, out folder);

            o.Add("treenodes_Multi", filesFixed);
            o.Add("parentNodes_Multi", files);
            o.Add("treenodesName_Multi", filepath);
            o.Add("node_folder_array_Multi", folder);
            nl.Clear();

            getTreeChilds(nl, tree_view.Nodes["Web"], "Web", out filesFixed, out files, out filepath, out folder);

            o.Add("treenodes_Web", filesFixed);
            o.Add("parentNodes_Web", files);
            o.Add("treenodesName_Web", filepath);
            o.Add("node_folder_array_Web", folder);





            o.Add("firstColumn", config_Control.firstCloumn.Text);

            // Empties the shared playlist object so that it ends up holding only the tabs present
            // now; a tab closed since the last save drops out.
            json_playlists.RemoveAll();

            // Only tabs whose Tag is null are treated as playlist tabs; any tab with a Tag is
            // skipped whole.
            for (var t = 0; t < tabControl1.TabCount; t++)
            {


                if (tabControl1.TabPages[t].Tag == null)
                {
                    DataGridView dtw;


                    // The grid is reached by control name through the tab's "playlistControl"
                    // child, so renaming either control in the designer breaks this cast chain.
                    dtw = (DataGridView)((PlaylistControl)tabControl1.TabPages[t].Controls["playlistControl"]).Controls["dgw"];
                    JArray columnWidth = new JArray();

                    // Column widths are stored by column index, including the non-slot columns.
                    for (var cl = 0; cl < dtw.ColumnCount; cl++)
                    {
                        columnWidth.Add(dtw.Columns[cl].Width);
                    }
                    JObject playlist = new JObject();

                    JArray namesArray = new JArray();
                    JArray filesArray = new JArray();
                    JArray durrationArray = new JArray();

                    // Each grid row becomes one entry in each of namesArray, filesArray and
                    // durrationArray, so the three arrays always have the same length.
                    for (var r = 0; r < dtw.RowCount; r++)
                    {
                        JArray names = new JArray();
                        JArray files1 = new JArray();


                        // Slot cells run from index 1 to slotsList.Count; with 4 slots that is
                        // cells 1–4, and cell 5 is then read as the duration. Cell 0 is not saved
                        // here.
                        for (var p = 1; p < slotsList.Count + 1; p++)
                        {

                            // A cell's Tag holds the name and its Value holds the file; a null in
                            // either becomes "" so every row keeps one entry per slot.
                            if (dtw.Rows[r].Cells[p].Tag == null)
                            {
                                names.Add("");
                            }
                            else
                            {
                                names.Add(dtw.Rows[r].Cells[p].Tag.ToString());
                            }


                            if (dtw.Rows[r].Cells[p].Value == null)
                            {
                                files1.Add("");
                            }
                            else
                            {
                                files1.Add(dtw.Rows[r].Cells[p].Value.ToString());

                            }


                        }


                        namesArray.Add(names);
                        filesArray.Add(files1);

                        // With durationShow on, the cell holds time text that is turned into
                        // seconds, e.g. "00:01:30" gives 90; otherwise the cell value is converted
                        // straight to a 64-bit integer. Both forms go into the same "duration"
                        // array.
                        if (config_Control.durationShow.Checked)
                        {

                            durrationArray.Add(TimeSpan.Parse(dtw.Rows[r].Cells[slotsList.Count + 1].Value.ToString()).TotalSeconds);
                        }
                        else
                        {

                            durrationArray.Add(Convert.ToInt64(dtw.Rows[r].Cells[slotsList.Count + 1].Value));

                        }



                    }

                    // Pads indices below 10 to two digits, so tab 3 named "Show" gets the key
                    // "03-Show" and tab 12 gets "12-Show"; the prefix lets tabs with the same text
                    // keep separate keys.
                    String tabIdent = "";
                    if (t < 10)
                    {
                        tabIdent = "0" + t;
                    }
                    else
                    {
                        tabIdent = t.ToString();
                    }
                    json_playlists.ContainsKey(tabIdent + "-" + tabControl1.TabPages[t].Text);
                    // Removes any entry under the same key first; JObject.Add throws if the
                    // property name is already present.
                    json_playlists.Remove(tabIdent + "-" + tabControl1.TabPages[t].Text);
                    PlaylistControl pc = (PlaylistControl)tabControl1.TabPages[t].Controls["playlistControl"];
                    if (pc != null)
                    {
                        playlist.Add("name", namesArray);
                        playlist.Add("files", filesArray);
                        playlist.Add("duration", durrationArray);
                        // NumericUpDown values are decimals cast to Int16, and checkbox states
                        // become 0 or 1 through Convert.ToInt16 of a bool.
                        playlist.Add("hour", Convert.ToInt16(((NumericUpDown)pc.Controls["hour"]).Value));
                        playlist.Add("minute", Convert.ToInt16(((NumericUpDown)pc.Controls["minute"]).Value));
                        playlist.Add("second", Convert.ToInt16(((NumericUpDown)pc.Controls["second"]).Value));
                        playlist.Add("frame", Convert.ToInt16(((NumericUpDown)pc.Controls["frame"]).Value));
                        playlist.Add("trigger", Convert.ToInt16(((CheckBox)pc.Controls["timecodeActive"]).Checked));
                        playlist.Add("fadeTime", Convert.ToInt16(((NumericUpDown)pc.Controls["fadeTime"]).Value));
                        playlist.Add("defaultfadeTime", Convert.ToInt16(((CheckBox)pc.Controls["defaultFadeTime"]).Checked));
                        playlist.Add("startOffset", Convert.ToInt16(((NumericUpDown)pc.Controls["startOffset"]).Value));
                        playlist.Add("holdLastFrameChecked", Convert.ToInt16(((CheckBox)pc.Controls["holdLastFrameChecked"]).Checked));
                        playlist.Add("holdLastFrame", Convert.ToInt16(((CheckBox)pc.Controls["holdLastFrame"]).Checked));
                        playlist.Add("columnWidth", columnWidth);



                        // "audioFile" is present only when the audio control has a Tag; readers
                        // must handle the key being absent.
                        if (pc.audioFile.Tag != null)
                        {
                            playlist.Add("audioFile", pc.audioFile.Tag.ToString());
                        }
                        json_playlists.Add(tabIdent + "-" + tabControl1.TabPages[t].Text, playlist);
                    }
                }
            }
            o.Add("playlists", json_playlists);

            JArray events = new JArray();
            JArray event_state = new JArray();
            // Reads up to 12 event buttons, each found as "btn" under the first child of an event
            // panel entry; when the button is absent, neither events nor event_state gets an entry
            // for that slot.
            for (var t = 0; t < 12; t++)
            {
                eventControlBtn ev = (eventControlBtn)eventPanel.Controls[t].Controls[0].Controls["btn"];
                if (ev != null)
                {
                    events.Add(ev.event_btn.Text);
                    // The enum is stored as a fixed string so the saved file does not rely on the
                    // enum's numeric values.
                    switch (ev.getEventType())
                    {
                        case eventControlBtn.eventType.normal: event_state.Add("event"); break;
                        case eventControlBtn.eventType.overaly: event_state.Add("overlay"); break;
                        case eventControlBtn.eventType.shortcut: event_state.Add("shortcut"); break;
                        case eventControlBtn.eventType.continues: event_state.Add("continue"); break;

                    }

                }
            }

            o.Add("events", events);
            o.Add("event_state", event_state);

            // Slot and MIDI data come ready-made as JSON from config_Control and are added as
            // returned.
            o.Add("midiconfig", config_Control.saveConfig());

            o.Add("slots", config_Control.getSlotInformations());
            JArray color_sameOverlay = new JArray();
            // Each color correction row becomes an array of all its cell values followed by the
            // Tag of cell 0; with 3 columns that gives 4 elements. The result is added under
            // "colorCorrection" further down.
            DataGridView var = (DataGridView)colorCorrection.Controls["dgw"];

            for (var t = 0; t < var.Rows.Count; t++)
            {
                JArray filter = new JArray();
                for (var f = 0; f < var.Columns.Count; f++)
                {
                    filter.Add(var.Rows[t].Cells[f].Value);

                }
                filter.Add(var.Rows[t].Cells[0].Tag);
                color_sameOverlay.Add(filter);
            }
            o.Add("overlayer", config_Control.getOverlayInformations());


            JArray textLayers = new JArray();
            // The loop count comes from textList, while the controls are read by the same index
            // from flowLayoutPanelText, so the two are expected to stay in the same order.
            for (var t = 0; t < textList.Count; t++)
            {
                TextControl txc = (TextControl)config_Control.flowLayoutPanelText.Controls[t];
                JObject txLayer = new JObject();
                txLayer.Add("overlayName", txc.textBox1.Text);
                // The Tag is unboxed as int, so it must hold a boxed int here.
                txLayer.Add("overlayTag", (int)txc.Tag);
                txLayer.Add("position", new JArray(txc.posX.Value, txc.posY.Value));
                txLayer.Add("crop", new JArray(txc.cropLeftNum.Value, txc.cropRightNum.Value, txc.cropTopNum.Value, txc.cropBottomNum.Value));
                txLayer.Add("opacity", txc.bmFader1.Value);
                txLayer.Add("size", new JArray(txc.dimensionX.Value, txc.dimensionY.Value));
                // The color field is wrapped in a JArray as it stands.
                txLayer.Add("color", new JArray(txc.color));
                txLayer.Add("soft", new JArray(txc.softLeftNum.Value, txc.softRightNum.Value, txc.softTopNum.Value, txc.softBottomNum.Value));
                txLayer.Add("wrap", txc.wrap.Checked);
                txLayer.Add("wrapWidth", txc.wrapWidth.Value);
                txLayer.Add("pt", txc.pt.Value);

                textLayers.Add(txLayer);

            }

            o.Add("textlayer", textLayers);


            JArray clients = new JArray();
            // Clients are read from the "flowClients" panel of the "clients" config tab; the count
            // covers only controls of type ClientsControl.
            for (var t = 0; t < config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls.OfType<ClientsControl>().Count(); t++)
            {
                ClientsControl fc = (ClientsControl)config_Control.tabControl1.TabPages["clients"].Controls["flowClients"].Controls[t];
                JObject client = new JObject();
                client.Add("nameClient", fc.nameClient);
                // A client with no address is saved with "" for ipClient; otherwise the address is
                // stored as its string form.
                if (fc.ipClient != null)
                {
                    client.Add("ipClient", fc.ipClient.ToString());
                }
                else
                {
                    client.Add("ipClient", "");
                }

                client.Add("color", new JArray(fc.redMaster.Value, fc.greenMaster.Value, fc.blueMaster.Value));
                client.Add("bgcolor", new JArray(fc.redBg.Value, fc.greenBg.Value, fc.BlueBg.Value));
                client.Add("outputs", fc.outputsCount.Value);
                client.Add("standalone", fc.standalone.Checked);

                JArray outs = new JArray();
                // Every output is saved with position, scale, destination rectangle and UV
                // rectangle, plus the adopt and advanced flags.
                for (var ot = 0; ot < fc.outputs.Count(); ot++)
                {
                    JObject o1 = new JObject();
                    o1.Add("xPos", fc.outputs[ot].numX.Value);
                    o1.Add("yPos", fc.outputs[ot].numY.Value);
                    o1.Add("xScale", fc.outputs[ot].numWidth.Value);
                    o1.Add("yScale", fc.outputs[ot].numHeigth.Value);
                    o1.Add("destX", fc.outputs[ot].destX.Value);
                    o1.Add("destY", fc.outputs[ot].destY.Value);
                    o1.Add("destW", fc.outputs[ot].destW.Value);
                    o1.Add("destH", fc.outputs[ot].destH.Value);
                    o1.Add("uvX", fc.outputs[ot].uvX.Value);
                    o1.Add("uvY", fc.outputs[ot].uvY.Value);
                    o1.Add("uvW", fc.outputs[ot].uvW.Value);
                    o1.Add("uvH", fc.outputs[ot].uvH.Value);
                    o1.Add("adopt", fc.outputs[ot].adopt.Checked);
                    o1.Add("advanced", fc.outputs[ot].advanced.Checked);
                    JArray virtualOut = new JArray();

                    // The virtualOuts count sets how many controls are read from the output's
                    // flowLayoutPanel1, taken in panel order.
                    for (var vo = 0; vo < fc.outputs[ot].virtualOuts; vo++)
                    {
                        JObject o2 = new JObject();
                        VirtualOutputControl voc = (VirtualOutputControl)fc.outputs[ot].flowLayoutPanel1.Controls[vo];
                        o2.Add("xPos", voc.numX.Value);
                        o2.Add("yPos", voc.numY.Value);
                        o2.Add("xScale", voc.numWidth.Value);
                        o2.Add("yScale", voc.numHeigth.Value);
                        o2.Add("destX", voc.destX.Value);
                        o2.Add("destY", voc.destY.Value);
                        o2.Add("destW", voc.destW.Value);
                        o2.Add("destH", voc.destH.Value);
                        o2.Add("uvX", voc.uvX.Value);
                        o2.Add("uvY", voc.uvY.Value);
                        o2.Add("uvW", voc.uvW.Value);
                        o2.Add("uvH", voc.uvH.Value);
                        virtualOut.Add(o2);

                    }
                    o1.Add("virtualOutputs", virtualOut);
                    outs.Add(o1);



                }
                client.Add("outs", outs);
                // The failover settings are stored as combo box indices, so changing the order of
                // the combo items changes what a saved file means.
                client.Add("failover_cb", fc.failover_cb.SelectedIndex);
                client.Add("failoverCommand", fc.failoverCommand.SelectedIndex);
                client.Add("renderGroup", fc.renderGroup.Value);

                client.Add("drive", fc.Drive.Text);
                clients.Add(client);
            }
            o.Add("clients", clients);

            JArray matrix = new JArray();
            // Each matrix entry keeps only its label text and command text, in panel order.
            for (var t = 0; t < config_Control.matrixFlow.Controls.Count; t++)
            {
                MatrixControl mc = (MatrixControl)config_Control.matrixFlow.Controls[t];
                JObject m = new JObject();
                m.Add("name", mc.nameLbl.Text);
                m.Add("command", mc.matrixCommand.Text);
                matrix.Add(m);
            }
            o.Add("matrixCommands", matrix);

            // The array built from the color correction grid earlier goes in here, after the
            // matrix commands.
            o.Add("colorCorrection", color_sameOverlay);
            // Values from the general, slots and matrix tabs are found by control name;
            // NumericUpDown values go in as decimal JSON numbers and checkboxes as booleans.
            o.Add("nativeContent", ((CheckBox)config_Control.tabControl1.TabPages["slots"].Controls["slots_control"].Controls["nativeContent"]).Checked);
            o.Add("defaultSizeSlot", ((NumericUpDown)config_Control.tabControl1.TabPages["general"].Controls["defaultSlotsWidth"]).Value);
            o.Add("defaultDurationPicture", ((NumericUpDown)config_Control.tabControl1.TabPages["general"].Controls["defaultTimePictures"]).Value);
            o.Add("defaultFade", ((NumericUpDown)config_Control.tabControl1.TabPages["general"].Controls["defaultFade"]).Value);
            o.Add("preloadTake", ((NumericUpDown)config_Control.tabControl1.TabPages["general"].Controls["preloadTake"]).Value);
            o.Add("switch_playlist_tab", ((CheckBox)config_Control.tabControl1.TabPages["general"].Controls["switch_playlist_tab"]).Checked);
            o.Add("takePrev", ((BMComboBox)config_Control.tabControl1.TabPages["general"].Controls["takePrev"]).Text);
            o.Add("scrollPlaylist", ((CheckBox)config_Control.tabControl1.TabPages["general"].Controls["scrollPlaylist"]).Checked);

            o.Add("opacity", player1.bmFader2.Value);
            o.Add("ip_matrix", ((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls["ip_matrix"]).Text);
            o.Add("port_matrix", ((NumericUpDown)config_Control.tabControl1.TabPages["matrix"].Controls["port_matrix"]).Value);
            o.Add("matrix_send_main", ((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls["matrix_send_main"]).Text);
            o.Add("matrix_send_backup", ((TextBox)config_Control.tabControl1.TabPages["matrix"].Controls["matrix_send_backup"]).Text);
            o.Add("send_r", ((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_r"]).Checked);
            o.Add("send_n", ((CheckBox)config_Control.tabControl1.TabPages["matrix"].Controls["send_n"]).Checked);
            o.Add("pictureLogFile", config_Control.header_picture_path.Text);
            o.Add("crossfade", config_Control.cross1.Checked);

            o.Add("infoResolution", config_Control.infoResolution.Checked);
            o.Add("HoldLastFrame", config_Control.lastFrame.Checked);
            o.Add("lockSlots", config_Control.getLockSlots());

            o.Add("clearTimelineCB", config_Control.clearTimelineCB.Checked);
            o.Add("playlistDoubleClick", config_Control.playlistDoubleClick.Checked);

            o.Add("disableExtOsc", config_Control.disableExtOsc.Checked);
            o.Add("disableExtOscAllowLocal", config_Control.disableExtOscAllowLocal.Checked);
            o.Add("systemFps", config_Control.systemFps.Text);
            o.Add("zOrder", config_Control.zOrder.Checked);
            o.Add("durationShow", config_Control.durationShow.Checked);

            o.Add("timezone", config_Control.timeZoneNum.Value);
            o.Add("autoEnableLogging", config_Control.autoEnableLogging.Checked);
            o.Add("masterDmxRange", config_Control.getMasterDmxRange());

            // The converter format is stored as the integer value of the returned enum.
            o.Add("converterFormat", (int)config_Control.getConverterFromat());
            o.Add("converterFpsConversion", config_Control.getConverterFramerateConversion());
            o.Add("converterChunks", config_Control.getConverterChunks());


            o.Add("externalRemoting", config_Control.getExternalRemoting());

            o.Add("clientResponse", config_Control.clientResponse);




            JArray customControl = new JArray();
            // Each custom control is saved by type; an unknown type still adds an empty object, so
            // the array has one entry per control in the panel.
            for (var t = 0; t < customControlPanel.Controls.Count; t++)
            {
                JObject tempControl = new JObject();

                // The match uses the full runtime type name, so a subclass of one of these
                // controls does not match and ends up as an empty object.
                switch (customControlPanel.Controls[t].GetType().ToString())
                {
                    case "System.Windows.Forms.Label":
                        tempControl.Add("control", "label");
                        Label customControlLabel = (Label)customControlPanel.Controls[t];
                        // A control's command is kept in its Tag; a null Tag is saved as "".
                        if (customControlLabel.Tag != null)
                        {

                            tempControl.Add("command", customControlLabel.Tag.ToString());
                        }
                        else
                        {
                            tempControl.Add("command", "");
                        }


                        // Labels keep only their command and position, with no text or size.
                        tempControl.Add("xPos", customControlLabel.Location.X);
                        tempControl.Add("yPos", customControlLabel.Location.Y);

                        break;
                    case "DravoRia.Controls._00Generic.BMFader":
                        tempControl.Add("control", "fader");
                        DravoRia.Controls._00Generic.BMFader customControlFader = (DravoRia.Controls._00Generic.BMFader)customControlPanel.Controls[t];
                        if (customControlFader.Tag != null)
                        {
                            tempControl.Add("command", customControlFader.Tag.ToString());
                        }
                        else
                        {

                            tempControl.Add("command", "");
                        }
                        tempControl.Add("min", customControlFader.Minimum);
                        tempControl.Add("max", customControlFader.Maximum);
                        tempControl.Add("xPos", customControlFader.Location.X);
                        tempControl.Add("yPos", customControlFader.Location.Y);
                        tempControl.Add("width", customControlFader.Width);
                        tempControl.Add("height", customControlFader.Height);
                        tempControl.Add("value", customControlFader.Value);
                        tempControl.Add("name", customControlFader.Name);
                        break;
                    // Numeric controls store min, max and value but not their size, unlike faders.
                    case "DravoRia.Controls._00Generic.BMNumericUpDown":
                        tempControl.Add("control", "numeric");
                        BMNumericUpDown customControlNumeric = (BMNumericUpDown)customControlPanel.Controls[t];
                        if (customControlNumeric.Tag != null)
                        {
                            tempControl.Add("command", customControlNumeric.Tag.ToString());
                        }
                        else
                        {

                            tempControl.Add("command", "");
                        }
                        tempControl.Add("min", customControlNumeric.Minimum);
                        tempControl.Add("max", customControlNumeric.Maximum);
                        tempControl.Add("xPos", customControlNumeric.Location.X);
                        tempControl.Add("yPos", customControlNumeric.Location.Y);
                        tempControl.Add("value", customControlNumeric.Value);
                        tempControl.Add("name", customControlNumeric.Name);
                        break;
                    // Buttons keep their caption and size but have no value.
                    case "DravoRia.Controls._00Generic.BMButton":
                        tempControl.Add("control", "btn");
                        BMButton customControlBtn = (BMButton)customControlPanel.Controls[t];
                        if (customControlBtn.Tag != null)
                        {
                            tempControl.Add("command", customControlBtn.Tag.ToString());
                        }
                        else
                        {

                            tempControl.Add("command", "");
                        }
                        tempControl.Add("text", customControlBtn.Text);
                        tempControl.Add("width", customControlBtn.Width);
                        tempControl.Add("height", customControlBtn.Height);
                        tempControl.Add("xPos", customControlBtn.Location.X);
                        tempControl.Add("yPos", customControlBtn.Location.Y);
                        tempControl.Add("name", customControlBtn.Name);
                        break;
                }








                customControl.Add(tempControl);
            }
            o.Add("customControl", customControl);

            JArray variables = new JArray();
            // User variables start at row 2, so the first two grid rows are never saved.
            for (var t = 2; t < config_Control.dgw_variable.Rows.Count; t++)
            {
                if (config_Control.dgw_variable.Rows.Count < 3) break;
                JObject variable = new JObject();
                // Rows whose first cell is empty are skipped; a null value cell is saved as "".
                if (config_Control.dgw_variable.Rows[t].Cells[0].Value != null)
                {
                    variable.Add("variable", config_Control.dgw_variable.Rows[t].Cells[0].Value.ToString());
                    if (config_Control.dgw_variable.Rows[t].Cells[1].Value == null)
                    {
                        variable.Add("value", "");
                    }
                    else
                    {
                        variable.Add("value", config_Control.dgw_variable.Rows[t].Cells[1].Value.ToString());
                    }


                    variables.Add(variable);
                }
            }

            o.Add("userVariable", variables);

            // Sender mode is 0 for disabled, 1 for broadcast and 2 for a fixed IP; if none of the
            // three is checked, the key is left out.
            if (config_Control.backupSenderDisable.Checked) { o.Add("backupModeSender", 0); }
            else if (config_Control.backupSenderBroadcast.Checked) { o.Add("backupModeSender", 1); }
            else if (config_Control.backupSenderIP.Checked) { o.Add("backupModeSender", 2); }

            if (config_Control.backupSenderIPAdress.Text != null) { o.Add("backupModeSenderIPAdress", config_Control.backupSenderIPAdress.Text); }
            else { o.Add("backupModeSenderIPAdress", ""); }


            // Without a scheduler control there is no "schedule" key in the file at all.
            var scheduler = config_Control.getSchedulerControl();
            if (scheduler != null)
            {
                JArray sched = new JArray();
                foreach (DravoRia.Controls.Config.Schedule.schedule_control item in scheduler.Controls.OfType<DravoRia.Controls.Config.Schedule.schedule_control>())
                {
                    JObject sc = new JObject();
                    // Dates are split into components down to the minute; seconds are not stored.
                    sc.Add("year", item.dateTimePicker1.Value.Year);
                    sc.Add("month", item.dateTimePicker1.Value.Month);
                    sc.Add("day", item.dateTimePicker1.Value.Day);
                    sc.Add("hour", item.dateTimePicker1.Value.Hour);
                    sc.Add("minute", item.dateTimePicker1.Value.Minute);
                    // Each schedule entry also keeps its active flag and its code text.
                    sc.Add("active", item.active.Checked);
                    sc.Add("code", item.code.Text);
                    sched.Add(sc);

                }
                o.Add("schedule", sched);

            }




            // The title is changed to the header text plus the full path before the write, so the
            // title already shows the new path even if the write fails.
            this.Text = m_headerText + " - " + info.FullName;
            // JToken.ToString() gives indented JSON, and WriteAllText replaces any file already at
            // the path.
            System.IO.File.WriteAllText(info.FullName, o.ToString());
        }
        #endregion
    }
}
