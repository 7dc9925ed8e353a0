/*
 * Holds the form's handlers for saving a project, exporting the log to a spreadsheet, bundling a
 * project into its own folder, starting the window, tracking network adapters and appending media
 * rows to playlist grids. Bundling and the row builders share the same grid layout. Column 0 holds
 * the row number, the next columns hold slot cells whose Tag carries a handle, and the last column
 * holds the duration. Tabs whose Tag is null are treated as playlists, and other tabs are skipped.
 * Startup fills availableNetworks, and the address-change handler then compares live adapters
 * against it.
 */
using DravoRia.Components;
using DravoRia.Controls;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.WibuSystems;
using GemBox.Spreadsheet;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuickFont;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VncSharp;
using Keys = System.Windows.Forms.Keys;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        private void save_Click(object sender, EventArgs e)
        {
            // All saving goes through save(), which writes to whatever path save_project holds at
            // that moment.
            save();
        }

        private void saveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // If the dialog is cancelled, save_project keeps its old value and nothing is
                // written.
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "bm";
                dialog.Filter = "Config (*.bm)|*.bm";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo file = new FileInfo(dialog.FileName);
                    // save_project is set before save() runs, so this save and every later plain
                    // Save go to the newly chosen path.
                    save_project = file.FullName;
                    save();
                }
            }
            catch(Exception ex) { debugger.AppendText(ex.ToString() + Environment.NewLine); }
        }

        private void saveLogFile(object sender, EventArgs e)
        {
            try
            {
                CodemeterProtection codemeter = new CodemeterProtection();
                // The export stops before any dialog opens when the dongle check fails.
                if(!codemeter.checkDongle(false, this))
                {
                    return;
                }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "xls";
                dialog.Filter = "Config (*.xls)|*.xls";
                // The suggested name is the header text, a dash and the date as year_month_day
                // without zero padding, so single-digit months and days appear as one digit.
                dialog.FileName = config_Control.logfile_header_name.Text + "-" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExcelFile excelFile = new ExcelFile();
                    ExcelWorksheet worksheet = excelFile.Worksheets.Add("Log");

                    // Each entry is a string array. Its last element is a marker and is never
                    // written to a cell.
                    var ret = logging.getLogfileData();

                    var bgcolor = Color.LightGray;
                    int widthColumn = 0;
                    // Row 0, columns 0 to 2 (A1:C1), is merged to hold the title, and the header
                    // picture goes at D1. Data starts at row 5, so rows 1 to 4 stay empty.
                    worksheet.Cells.GetSubrange(worksheet.Cells[0, 0].Name + ":" + worksheet.Cells[0, 2].Name).Merged = true;
                    worksheet.Cells.GetSubrange(worksheet.Cells[0, 0].Name + ":" + worksheet.Cells[0, 2].Name).Value = config_Control.logfile_header_name.Text;
                    for (int i = 0; i < ret.Count; i++)
                    {
                        var chg = ret[i];
                        // A "switch" marker flips the fill colour before its own row is written,
                        // so each group of rows starts with a new shade. For example,
                        // ["a","b","switch"] turns the fill from LightGray to White and writes a
                        // and b into columns 0 and 1 in White.
                        if(chg[chg.Length -1] == "switch")
                        {
                            if(bgcolor == Color.LightGray) { bgcolor = Color.White; }
                            else { bgcolor = Color.LightGray; }
                        }
                        // Only the last entry's length decides how many columns get auto-fitted.
                        // That count includes the marker slot, so one column more than the data is
                        // fitted.
                        widthColumn = chg.Length;
                        for (int l = 0; l < chg.Length -1; l++)
                        {
                            worksheet.Cells[i + 5, l].Value = chg[l];
                            worksheet.Cells[i + 5, l].Style.FillPattern.SetSolid(bgcolor);
                        }
                    }
                    for (int i = 0; i < widthColumn; i++)
                    {
                        worksheet.Columns[i].AutoFit(1.0, worksheet.Rows[0], worksheet.Rows[worksheet.Rows.Count - 1]);
                    }

                    // The picture is added only when a path is set and the file exists, so an
                    // empty or stale path just leaves it out.
                    if(config_Control.header_picture_path.Text != "" && File.Exists(config_Control.header_picture_path.Text))
                    {
                        worksheet.Pictures.Add(config_Control.header_picture_path.Text, worksheet.Cells[0, 3].Name);
                    }

                    excelFile.Save(dialog.FileName);
                }
            }
            catch(Exception ex)
            {
                // A failure anywhere, including in the dongle check or the save, is logged and no
                // file is kept.
                debugger_write(ex, "Save Logfile");
            }
        }

        private void bundle_Click(object sender, EventArgs e)
        {
            BMTreeview treeview = treeControl.treeView1;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = "bm";
            dialog.Filter = "Config (*.bm)|*.bm";
            try
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo file = new FileInfo(dialog.FileName);

                    // The bundle folder is named after the chosen file without its extension; for
                    // example, show.bm gives C:/content/show. If that folder already exists,
                    // nothing is copied or written.
                    if (!Directory.Exists("C:/content/" + file.Name.Replace(file.Extension, "")))
                    {
                        Directory.CreateDirectory("C:/content/" + file.Name.Replace(file.Extension, ""));

                        // Each media file is copied into the bundle under its key name, and its
                        // fullname is then rewritten, so json_filenames points into the bundle
                        // from here on. If an exception is thrown partway through, the files
                        // already copied and the paths already rewritten stay as they are.
                        foreach (JProperty prop in json_filenames.Children().OfType<JProperty>())
                        {
                            File.Copy(prop.Value["fullname"].ToString(), "C:/content/" + file.Name.Replace(file.Extension, "") + "/" + prop.Name);
                            json_filenames[prop.Name]["fullname"] = "C:/content/" + file.Name.Replace(file.Extension, "") + "/" + prop.Name;
                        }
                        // project_path and the root node's text now follow the bundle, not the
                        // previous project.
                        project_path = "C:/content/" + file.Name.Replace(file.Extension, "");
                        treeview.Nodes["Project"].Text = file.Name.Replace(file.Extension, "");

                        JObject config = new JObject();
                        config.Add("config", json_filenames);
                        config.Add("midi", ((ComboBox)config_Control.tabControl1.TabPages["midi"].Controls["midiInCombo"]).Text);

                        List<TreeNode> childNodes = new List<TreeNode>();
                        // All nodes below Project are flattened depth-first into childNodes. The
                        // four arrays built next are filled by the same index, so entry i of each
                        // describes the same node.
                        AddChildren(childNodes, treeview.Nodes["Project"]);
                        JArray treenodes = new JArray();
                        JArray parentNodes = new JArray();
                        JArray treenodesName = new JArray();
                        JArray node_folder_array = new JArray();
                        for (int i = 0; i < childNodes.Count; i++)
                        {
                            JArray parents = new JArray();
                            TreeNode treeNode = childNodes[i];
                            // t is reset to 0 whenever the recorded parent is not Project, so the
                            // loop climbs until it records Project. For a node A in folder F under
                            // Project, parents becomes [F, Project].
                            for (int t = 0; t < 2; t++)
                            {
                                parents.Add(treeNode.Parent.Name);
                                if (parents[parents.Count - 1].ToString() != "Project")
                                {
                                    treeNode = treeNode.Parent;
                                    t = 0;
                                }
                                else
                                {
                                    t = 2;
                                }
                            }
                            parentNodes.Add(parents);
                            treenodes.Add(childNodes[i].Name);
                            treenodesName.Add(childNodes[i].Text);
                            node_folder_array.Add(childNodes[i].Tag);
                        }
                        config.Add("treenodes", treenodes);
                        config.Add("parentNodes", parentNodes);
                        config.Add("treenodesName", treenodesName);
                        config.Add("node_folder_array", node_folder_array);

                        // The playlist object is rebuilt from the tabs on every bundle, so
                        // playlists whose tabs were removed do not survive.
                        json_playlists.RemoveAll();
                        for (int j = 0; j < tabControl1.TabCount; j++)
                        {
                            if (tabControl1.TabPages[j].Tag == null)
                            {
                                // Only tabs with a null Tag are playlists. Each one must contain a
                                // playlistControl with a grid named dgw, or the cast fails and the
                                // bundle stops.
                                DataGridView dgw = (DataGridView)tabControl1.TabPages[j].Controls["playlistControl"].Controls["dgw"];
                                JObject pl = new JObject();
                                JArray files = new JArray();
                                JArray duration = new JArray();

                                for (int i = 0; i < dgw.RowCount; i++)
                                {
                                    JArray rowTmp = new JArray();
                                    // Slot cells are columns 1 to slotsList.Count. A cell without
                                    // a Tag is saved as an empty string, so every row has one
                                    // entry per slot.
                                    for (int t = 1; t <= slotsList.Count; t++)
                                    {
                                        if (dgw.Rows[i].Cells[t].Tag == null)
                                        {
                                            rowTmp.Add("");
                                        }
                                        else
                                        {
                                            rowTmp.Add(dgw.Rows[i].Cells[t].Tag.ToString());
                                        }
                                    }
                                    files.Add(rowTmp);
                                    // The duration column sits right after the last slot and
                                    // holds a TimeSpan when durationShow is on; Convert.ToInt16
                                    // throws for values over 32767 or for text that is not a
                                    // number, which aborts the bundle.
                                    duration.Add(Convert.ToInt16(config_Control.durationShow.Checked ? TimeSpan.Parse(dgw.Rows[i].Cells[slotsList.Count + 1].Value.ToString()).TotalSeconds : dgw.Rows[i].Cells[slotsList.Count + 1].Value));
                                }
                                // The key gets a two-digit tab index in front, so tab 3 named Main
                                // becomes 03-Main and tab 12 becomes 12-Main. This keeps the keys
                                // in tab order and apart even when names repeat.
                                string num = "";

                                if (j < 10)
                                {
                                    num = "0" + j.ToString();
                                }
                                else
                                {
                                    num = j.ToString();
                                }

                                json_playlists.ContainsKey(num + "-" + tabControl1.TabPages[j].Text);
                                json_playlists.Remove(num + "-" + tabControl1.TabPages[j].Text);
                                pl.Add("name", files);
                                pl.Add("duration", duration);
                                json_playlists.Add(num + "-" + tabControl1.TabPages[j].Text, pl);
                            }
                        }
                        config.Add("playlists", json_playlists);

                        JArray events = new JArray();

                        // Event names are taken from the btn control inside each eventEmptyControl
                        // panel, in panel order. Panels without such a button add nothing.
                        foreach (eventControlBtn button in eventPanel.Controls.OfType<Controls.Event.eventEmptyControl>().Select(c => c.bmPanel1.Controls["btn"]).OfType<eventControlBtn>())
                        {
                            events.Add(button.event_btn.Text);
                        }

                        config.Add("events", events);

                        // The config is written to the chosen .bm path itself, not into the bundle
                        // folder.
                        File.WriteAllText(dialog.FileName, config.ToString());
                    }
                    else
                    {
                        MessageBox.Show("Bundle Folder Already Exist. Please Remove or Change Filename");
                    }
                }
            }
            catch (Exception ex) { debugger.AppendText(ex.ToString() + Environment.NewLine); }
        }

        /// <summary>
        /// Appends every descendant of Node in pre-order, so a parent always comes before its
        /// children. Node itself is not added.
        /// </summary>
        public void AddChildren(List<TreeNode> Nodes, TreeNode Node)
        {
            foreach (TreeNode TNode in Node.Nodes)
            {
                Nodes.Add(TNode);
                AddChildren(Nodes, TNode);
            }
        }

        private void Form34_Load(object sender, EventArgs e)
        {
            // The steps below run in order, because later ones depend on earlier ones: the first
            // playlist tab exists before the slot and file setup runs, and the adapter list is
            // filled before the address-change handler is hooked up.
            upload.Enabled = true;
            timer2.Enabled = true;
            var bg = tab_move_right.BackgroundImage;
            initFont();
            this.KeyPreview = true;
            treeControl.init(this);
            // Fixed entries for playlist_mesh_on indices 0 to 5, set before any playlist work.
            playlist_mesh_on[0] = "1";
            playlist_mesh_on[1] = "2";
            playlist_mesh_on[2] = "3";
            playlist_mesh_on[3] = "4";
            playlist_mesh_on[4] = "0";
            playlist_mesh_on[5] = "5";

            // C:\content and its Project folder are created up front, because bundling and project
            // files rely on that base path.
            if (!Directory.Exists(@"C:\content"))
            {
                Directory.CreateDirectory(@"C:\content");
            }

            if (!Directory.Exists(@"C:\content\Project"))
            {
                Directory.CreateDirectory(@"C:\content\Project");
            }

            // Fixed start size of 1920 by 780 pixels, set before the first tab is built.
            this.Size = new Size(1920, 780);

            // One playlist tab is created and selected at startup, so the row builders always find
            // a selected tab with a grid.
            TabPage pgTmp = prepareTabPage();
            tabControl1.TabPages.Add(pgTmp);
            tabControl1.SelectedTab = pgTmp;
            refreshPlaylistCBEntrys();

            connect_sender();

            noSlots();

            file_btn.PerformClick();

            config_Control.systemFps.SelectedIndex = 0;
            config_Control.firstCloumn.SelectedIndex = 0;
            config_Control.takePrev.SelectedIndex = 0;

            // Per-machine settings live in two nested folders under the common application data
            // folder. Both are created if missing, and the path keeps a trailing backslash so file
            // names can be appended directly.
            string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dataPath = dataPath + @"\JALRERIX Tools";
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            dataPath = dataPath + @"\JALRERIX Banden Control";
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            dataPath = dataPath + @"\";

            // An optional text file and an optional logo in that folder customise the about box. A
            // logo that fails to load is logged and skipped.
            if (File.Exists(dataPath + "aboutbox.txt"))
            {
                config_Control.about_custom_label.Text = File.ReadAllText(dataPath + "aboutbox.txt");
            }
            if (File.Exists(dataPath + "logo.png"))
            {
                try
                {
                    // GDI+ gets the full path, as File.Exists sees it: under Mono it does not
                    // map the backslashes itself.
                    config_Control.custom_logo.Image = new Bitmap(Path.GetFullPath(dataPath + "logo.png"));
                }
                catch
                {
                    debugger_write(null, "Can't Load Custom Image");
                }
            }
            // changelog.txt is read from the working directory, not from the settings folder.
            if (File.Exists("changelog.txt"))
            {
                config_Control.changelog_about.Text = File.ReadAllText("changelog.txt");
            }

            try
            {
                // The first changelog line becomes the window title with Version shortened to V;
                // for example, Version 2.1 gives LED Board Control V2.1. A missing or empty file
                // throws, the exception is swallowed, and the title stays unchanged.
                string[] lines = System.IO.File.ReadLines("changelog.txt").ToArray();
                m_headerText = "LED Board Control " + lines[0].Replace("Version ", "V");
                this.Text = m_headerText;
            }
            catch
            {

            }

            writeStart();

            Skinning.setSkin(this, privateFonts);
            Skinning.mainSkin(this);

            JObject initLocalhost = new JObject();
            initLocalhost["nameClient"] = "localhost";
            initLocalhost["ipClient"] = "127.0.0.1";
            config_Control.addClient(initLocalhost);

            setOpenRecentList();
            

            // Each adapter is recorded by name with its current state and logged. This snapshot is
            // the baseline the address-change handler compares against. Speed is shown only for
            // adapters that are Up.
            var availabeNwIP = NetworkInterface.GetAllNetworkInterfaces();
            string msg_nws = "--- Network --- \r" + "Available Networks on Startup:\r";
            foreach (var networkAdapter in availabeNwIP)
            {
                availableNetworks.Add(new KeyValuePair<string, NetworkInterface>(networkAdapter.Name,networkAdapter));
                msg_nws +=  "\t" + networkAdapter.Name + " - State: " + networkAdapter.OperationalStatus.ToString() + (networkAdapter.OperationalStatus == OperationalStatus.Up? " Speed: " + networkAdapter.Speed.ToString():"") + "\r";
            }
            msg_nws += "---Network End---\r";
            write_gui_info(msg_nws);

            // The handler is hooked up only after availableNetworks is filled, so the first event
            // already has a baseline.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);

            startMulticast();

            // A file queued for startup is loaded last, once all controls, clients and networking
            // are in place.
            if(loadOnStartupFile != "")
            {
                loadFile(loadOnStartupFile);
            }
        }

        private void disableControls()
        {
            // Disposes the main child controls; after this the form can no longer use them. The
            // player is closed before it is disposed.
            this.tabControl1.Dispose();

            this.player1.close();
            this.player1.Dispose();

            this.treeControl.Dispose();

            this.config_Control.Dispose();
            this.colorCorrection.Dispose();
            this.MasterSlots.Dispose();
            this.master_slots.Dispose();

            this.switch_function.Dispose();
            this.config_button.Dispose();

            this.tab_move_left.Dispose();
            this.tab_move_right.Dispose();

            this.connect.Dispose();
            this.upload.Dispose();
            this.abortUpload.Dispose();
            this.abort_event.Dispose();

            this.eventPanel.Dispose();
            this.eventPanel1.Dispose();
        }

        /// <summary>
        /// NetworkChange raises this event on a thread other than the UI thread, which is why the
        /// timer is started through Invoke.
        /// </summary>
        private void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
        {
            // Each adapter is compared with its recorded status; an unchanged one is passed over.
            foreach (var networkAdapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                bool found = false;
                for(int i = 0; i < availableNetworks.Count; i++)
                {
                    if(availableNetworks[i].Key == networkAdapter.Name)
                    {
                        // An unchanged status counts as known and is skipped.
                        if(availableNetworks[i].Value.OperationalStatus == networkAdapter.OperationalStatus)
                        {
                            found = true;
                            break;
                        }
                        debugger_write(null, "Network Changed! " + networkAdapter.Name + " Operation Status: " + networkAdapter.OperationalStatus.ToString() + " Speed: " + networkAdapter.Speed.ToString());
                        // A changed adapter's entry is replaced and moves to the end of the list,
                        // so the next event compares against the new state.
                        availableNetworks.RemoveAt(i);
                        availableNetworks.Add(new KeyValuePair<string, NetworkInterface>(networkAdapter.Name, networkAdapter));

                        // The client alarm is raised only for an adapter that is no longer Up and
                        // is used by a client.
                        if (networkAdapter.OperationalStatus != OperationalStatus.Up)
                        {
                            foreach (ClientsControl clientControl in clients)
                            {
                                if (clientControl.m_networkAdapterName == networkAdapter.Name)
                                {
                                    // A running timer3 means an alarm is already active, and the
                                    // return leaves the whole handler, so adapters later in the
                                    // list are not checked on this event. Because Invoke waits,
                                    // the first matching client starts the timer and any further
                                    // matching client returns here, giving at most one alert per
                                    // event.
                                    if (timer3.Enabled)
                                    {
                                        return;
                                    }
                                    debugger_write(null, "ALERT NETWORK LOST FOR CLIENT! " + clientControl.nameClient + " - Message can be reset in Client Tab.");
                                    this.Invoke(new Action(() =>
                                    {
                                        timer3.Enabled = true;
                                        timer3.Start();
                                        // This return only ends the lambda, not the handler.
                                        return;
                                    }));
                                }
                            }
                        }

                        found = true;
                        break;
                    }
                }
                // Adapters that have disappeared keep their entries. Only names not seen before
                // reach the code below and are appended as new.
                if (found) { continue; }

                var msg_availb = "Network Interface Added: " + networkAdapter.Name + " - State: " + networkAdapter.OperationalStatus.ToString() + (networkAdapter.OperationalStatus == OperationalStatus.Up ? " Speed: " + networkAdapter.Speed.ToString() : "");
                debugger_write(null, msg_availb);
                availableNetworks.Add(new KeyValuePair<string, NetworkInterface>(networkAdapter.Name, networkAdapter));
            }
        }

        public NetworkInterface getNetworkAdapterByIp(string ip)
        {
            for (int i = 0; i < availableNetworks.Count; i++)
            {
                try
                {
                    if (availableNetworks[i].Value != null)
                    {
                        if ((availableNetworks[i].Value.GetIPProperties().UnicastAddresses.Count > 0))
                        {
                            foreach (var addr in availableNetworks[i].Value.GetIPProperties().UnicastAddresses)
                            {
                                if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    if (ip == addr.Address.ToString())
                                    {
                                        return availableNetworks[i].Value;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            return null;
        }


        /// <summary>
        /// Returns true when node1 is an ancestor of node2 at any depth. node2 itself is not
        /// compared, so a node does not contain itself, and a root node2 gives false.
        /// </summary>
        bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;

            return ContainsNode(node1, node2.Parent);
        }
        
        private void treeview_menustrip_file_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            BMTreeview treeview = treeControl.treeView1;
            // The root node named Project can be neither removed nor renamed.
            if (e.ClickedItem.Name == "remove" && treeview.SelectedNode.Name != "Project")
            {
                treeview.SelectedNode.Remove();
            }
            if (e.ClickedItem.Name == "rename" && treeview.SelectedNode.Name != "Project")
            {
                // BeginEdit throws unless LabelEdit is true, so LabelEdit is switched on first.
                treeview.LabelEdit = true;
                treeview.SelectedNode.BeginEdit();
            }
        }

        public void insert_file_to_playlist(string file)
        {
            try
            {
                // Works on the grid of the currently selected tab.
                DataGridView dgw = (DataGridView)((PlaylistControl)tabControl1.SelectedTab.Controls["playlistControl"]).Controls["dgw"];
                DataGridViewRow row = new DataGridViewRow();
                // dgw.Tag is used as a running counter that only this insert path increments. A
                // null Tag converts to 0.
                int idTmp = Convert.ToInt16(dgw.Tag);
                if (dgw.CurrentCell != null)
                {
                    // The new row goes directly below the current row. Inserting below leaves
                    // CurrentCell on the same row, so RowIndex + 1 keeps pointing at the new row
                    // in the following lines.
                    dgw.Rows.Insert(dgw.CurrentCell.RowIndex + 1, row);
                    dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[1].Tag = json_filenames[file]["handle"];
                    dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[1].Value = json_filenames[file]["name"];
                    // Slot cells 2 to slotsList.Count are cleared, and the duration goes into
                    // column slotsList.Count + 1 as stored. It is not turned into a TimeSpan here,
                    // whatever durationShow is set to.
                    for (int i = 2; i <= slotsList.Count; i++)
                    {
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[i].Value = "";
                        dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[i].Tag = "";
                    }
                    dgw.Rows[dgw.CurrentCell.RowIndex + 1].Cells[slotsList.Count + 1].Value = json_filenames[file]["duration"];
                    dgw.Tag = idTmp + 1;
                    // After an insert, every row is renumbered from 1, because the numbers below
                    // the new row would otherwise be off by one.
                    for (int i = 0; i < dgw.RowCount; i++)
                    {
                        dgw.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                }
                else
                {
                    // With no current cell, the item is appended at the end instead, using the
                    // same row builder as drag-and-add.
                    add_file_to_playlist(file);
                }
            }
            catch (Exception ex) { debugger.AppendText(ex.ToString() + Environment.NewLine); }
        }

        /// <summary>
        /// Appends one row for the key file, shaped by the kind of entry it names. It returns true
        /// when a row was added, and false when the kind matches none of the branches or anything
        /// throws.
        /// </summary>
        public bool add_file_to_playlist(string file)
        {
            try {
                DataGridView dgw = (DataGridView)((PlaylistControl)tabControl1.SelectedTab.Controls["playlistControl"]).Controls["dgw"];

                jsonKeyValue jsonTmp = getJsonKeyFromMainJson(file);
                if (jsonTmp.type == JsonKeyType.file)
                {
                    JObject json = jsonTmp.json;
                    int index = dgw.Rows.Add();
                    DataGridViewRow ret = dgw.Rows[index];
                    ret.Cells[0].Value = index + 1;
                    // Images have no length of their own, so they get the configured default
                    // picture time. Other media use their own duration.
                    if (((string)json["codec"]) == "image")
                    {
                        if (config_Control.durationShow.Checked)
                        {
                            // With durationShow on, the last column holds a TimeSpan; otherwise it
                            // holds whole seconds. For example, 90.4 gives 00:01:30 or 90.
                            ret.Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(config_Control.getDefaultTimePictures()));
                        }
                        else
                        {
                            ret.Cells[dgw.Columns.Count - 1].Value = config_Control.getDefaultTimePictures();
                        }
                    }
                    else
                    {
                        if (config_Control.durationShow.Checked)
                        {
                            ret.Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json["duration"]));
                        }
                        else
                        {
                            // Math.Round uses banker's rounding, so 12.5 becomes 12 and 13.5
                            // becomes 14.
                            ret.Cells[dgw.Columns.Count - 1].Value = Math.Round((double)(double)json["duration"]);
                        }
                    }
                    ret.Cells[1].Value = json["name"];
                    ret.Cells[1].Tag = json["handle"];
                    for (int i = 2; i < dgw.Columns.Count - 1; i++)
                    {
                        ret.Cells[i].Value = "";
                        ret.Cells[i].Tag = "";
                    }

                    // A file whose state is anything other than ok is still added, but marked in
                    // red.
                    if (json["state"].ToString() != "ok")
                    {
                        ret.Cells[1].Style.BackColor = System.Drawing.Color.Red;
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.composition)
                {
                    int index = dgw.Rows.Add();
                    dgw.Rows[index].Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json_compositions[file]["duration"]));
                    }
                    else
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = Math.Round((double)(double)json_compositions[file]["duration"]);
                    }
                    // Slots it does not fill stay empty, as in a file's row.
                    for (int i = 1; i < dgw.Columns.Count - 1; i++)
                    {
                        dgw.Rows[index].Cells[i].Value = "";
                        dgw.Rows[index].Cells[i].Tag = "";
                    }
                    // File i of the composition is tagged into slot cell i + 1, and each filled
                    // cell shows the composition name. For example, a composition of three files
                    // fills cells 1 to 3.
                    for (int i = 0; i < json_compositions[file]["files"].Count<JToken>(); i++)
                    {
                        dgw.Rows[index].Cells[i + 1].Tag = json_compositions[file]["files"][i];
                        dgw.Rows[index].Cells[i + 1].Value = json_compositions[file]["name"];
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.text)
                {
                    int index = dgw.Rows.Add();
                    dgw.Rows[index].Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json_textcompositions[file]["duration"]));
                    }
                    else
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = Math.Round((double)(double)json_textcompositions[file]["duration"]);
                    }
                    // Slots it does not fill stay empty, as in a file's row.
                    for (int i = 1; i < dgw.Columns.Count - 1; i++)
                    {
                        dgw.Rows[index].Cells[i].Value = "";
                        dgw.Rows[index].Cells[i].Tag = "";
                    }
                    for (int i = 0; i < json_textcompositions[file]["files"].Count<JToken>(); i++)
                    {
                        dgw.Rows[index].Cells[i + 1].Tag = json_textcompositions[file]["files"][i];
                        dgw.Rows[index].Cells[i + 1].Value = json_textcompositions[file]["name"];
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.multi)
                {
                    int index = dgw.Rows.Add();
                    dgw.Rows[index].Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json_multirotation[file]["duration"]));
                    }
                    else
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = Math.Round((double)(double)json_multirotation[file]["duration"]);
                    }
                    dgw.Rows[index].Cells[1].Value = json_multirotation[file]["name"];
                    dgw.Rows[index].Cells[1].Tag = file;
                    for (int i = 2; i < dgw.Columns.Count - 1; i++)
                    {
                        dgw.Rows[index].Cells[i].Value = "";
                        dgw.Rows[index].Cells[i].Tag = "";
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.subComp)
                {
                    int index = dgw.Rows.Add();
                    dgw.Rows[index].Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(json_subCompositions[file]["duration"]));
                    }
                    else
                    {
                        dgw.Rows[index].Cells[dgw.Columns.Count - 1].Value = Math.Round((double)(double)json_subCompositions[file]["duration"]);
                    }
                    dgw.Rows[index].Cells[1].Value = json_subCompositions[file]["name"];
                    dgw.Rows[index].Cells[1].Tag = file;
                    for (int i = 2; i < dgw.Columns.Count - 1; i++)
                    {
                        dgw.Rows[index].Cells[i].Value = "";
                        dgw.Rows[index].Cells[i].Tag = "";
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.web)
                {
                    int index = dgw.Rows.Add();
                    DataGridViewRow ret = dgw.Rows[index];
                    ret.Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        ret.Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(config_Control.getDefaultTimePictures()));
                    }
                    else
                    {
                        ret.Cells[dgw.Columns.Count - 1].Value = config_Control.getDefaultTimePictures();
                    }
                    ret.Cells[1].Value = jsonTmp.json["name"].ToString();
                    if (jsonTmp.json["handle"] != null)
                    {
                        ret.Cells[1].Tag = jsonTmp.json["handle"].ToString();
                    }
                    else
                    {
                        ret.Cells[1].Tag = "web|" + jsonTmp.json["name"].ToString();
                    }
                    return true;
                }
                else if (jsonTmp.type == JsonKeyType.live)
                {
                    int index = dgw.Rows.Add();
                    DataGridViewRow ret = dgw.Rows[index];
                    ret.Cells[0].Value = index + 1;
                    if (config_Control.durationShow.Checked)
                    {
                        ret.Cells[dgw.Columns.Count - 1].Value = TimeSpan.FromSeconds(Convert.ToInt32(config_Control.getDefaultTimePictures()));
                    }
                    else
                    {
                        ret.Cells[dgw.Columns.Count - 1].Value = config_Control.getDefaultTimePictures();
                    }
                    ret.Cells[1].Value = jsonTmp.json["name"].ToString();
                    if (jsonTmp.json["handle"] != null)
                    {
                        ret.Cells[1].Tag = jsonTmp.json["handle"].ToString();
                    }
                    else
                    {
                        ret.Cells[1].Tag = "liveinput|" + jsonTmp.json["name"].ToString();
                    }
                    return true;
                }
            }
            catch(Exception ex) {

                debugger_write(ex, "add file to playlist");

            }

            return false;
        }

        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the cursor's screen position, wherever on the tab strip the
                // right click happened.
                tab_menuestrip.Show(new Point(Control.MousePosition.X, Control.MousePosition.Y));
            }
        }

        private void tab_menuestrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "addPlaylistToolStripMenuItem")
            {
                this.addPlaylist_btn_Click(null, null);
            }
            // Renaming is offered only for playlist tabs, that is, tabs whose Tag is null.
            if (e.ClickedItem.Name == "renameToolStripMenuItem1" && tabControl1.SelectedTab.Tag == null)
            {
                refreshPlaylistCBEntrys();
                int Index = tabControl1.SelectedIndex;
                // The tab's rectangle is converted to screen coordinates and then into the
                // parent's client coordinates, because the TextBox is added to the parent and has
                // to sit exactly over the tab header.
                Rectangle r = tabControl1.GetTabRect(Index);
                r = tabControl1.RectangleToScreen(r);
                r = tabControl1.Parent.RectangleToClient(r);

                TextBox Title = new TextBox();
                Title.Font = tabControl1.Font;

                // Key presses in the TextBox go to toolStripTextBox1_KeyDown. When focus leaves
                // the box, the box is disposed without any further step here.
                Title.KeyDown += new KeyEventHandler(toolStripTextBox1_KeyDown);
                Title.Leave += (object b, EventArgs c) =>
                {
                    Title.Dispose();
                };
                Title.SetBounds(r.Left, r.Top, r.Width, r.Height);
                tabControl1.Parent.Controls.Add(Title);
                Title.Text = tabControl1.SelectedTab.Text;
                Title.BringToFront();
                Title.Focus();
            }

            if (e.ClickedItem.Name == "removePlaylistToolStripMenuItem")
            {
                this.removePlaylist_btn_Click(null, null);
            }
        }
        /// <summary>
        /// Uses the same settings folder as startup and creates it if missing. A missing,
        /// unreadable or malformed recent.json leaves m_recentList as it was.
        /// </summary>
        private void initOpenRecent()
        {
            string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dataPath = dataPath + @"\JALRERIX Tools";
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            dataPath = dataPath + @"\JALRERIX Banden Control";
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            dataPath = dataPath + @"\";

            if (File.Exists(dataPath + "recent.json"))
            {
                try
                {
                    string jsonString = File.ReadAllText(dataPath + "recent.json");
                    m_recentList = JArray.Parse(jsonString);
                }
                catch
                {

                }
            }
        }
    }
}
