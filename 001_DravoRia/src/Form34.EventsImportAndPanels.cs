/*
 * Restores control values from saved JSON tokens, starts and aborts playlist events with interval
 * logging, and manages media in the project tree. For that media it imports and probes files,
 * removes nodes together with the grid cells that reference them, and queues uploads to connected
 * clients. The shared stores json_filenames, json_multirotation and the other json_* objects are
 * read under a lock on each object and handed out as deep clones, so callers can edit the results
 * freely. stopWatchAnimation and log are shared by eventLogTime and eventEndLogTime: the first
 * call starts a timing run, later calls log intervals, and the end call closes the run. The
 * color-correction and master-slot panels are shown or hidden by changing table column widths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Collections.Concurrent;
using DravoRia.Controls;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.ProjectTreeview;
using DravoRia.Components;

namespace DravoRia
{ 
   public partial class Form34 : Form
   { 
   #region Json Helper

        /// <summary>
        /// Applies a saved JSON token to a control and chooses the conversion by the control's
        /// runtime type name. Any cast or conversion error, such as a string token for a
        /// NumericUpDown, is caught and logged with the token's name, and the control keeps its
        /// value.
        /// </summary>
        private void checkJsonLoad(object sender, Newtonsoft.Json.Linq.JToken token, string name)
        {
            try {
                // Matching is on the exact type name. A subclass of one of these controls matches
                // no case and is left unchanged, as are control types not listed.
                switch (sender.GetType().Name) {
                case "NumericUpDown":
                    ((NumericUpDown)sender).Value = (decimal)token;
                    break;
                case "BMNumericUpDown":
                    ((BMNumericUpDown)sender).Value = (int) token;
                    break;
                case "CheckBox":
                    ((CheckBox)sender).Checked = (bool)token;
                    break;
                // The token text is compared with each item's ToString, and the first match is
                // selected before the method returns. With no match the text is written into the
                // box, so a value missing from the list is still shown.
                case "BMComboBox": {
                    BMComboBox comboBox = ((BMComboBox)sender);
                    for (int i = 0; i < comboBox.Items.Count; i++) {
                        if (comboBox.Items[i].ToString() == (string)token) {
                            comboBox.SelectedIndex = i;
                            comboBox.Refresh();
                            return;
                        }
                    }
                    comboBox.Text = (string)token;
                }
                    break;
                case "BMFader":
                    ((BMFader)sender).Value = (int)token;
                    break;
                case "BMTextBox":
                    ((BMTextBox)sender).Text = (string)token;
                    break;
                case "BMButton":
                    BMButton test = (BMButton)sender;
                    break;
                }
            }
            catch
            {
                debugger.AppendText("Load File Fail. Can't load token: " + name + Environment.NewLine);
            }
        }

   #endregion

   #region Event

        /// <summary>
        /// Starts the event named by a tab page. Shortcut events only hand the name to the player's
        /// playlist box and press its take button. Normal events locate the tab's playlist grid,
        /// show the event's length, prime the sound player, call eventStart and then write an event
        /// header to the log. Exceptions go to the debugger box instead of being thrown.
        /// </summary>
        public void event_take2(string name, eventControlBtn.eventType type = eventControlBtn.eventType.normal)
        {
            try
            {
                // TabPages[name] looks up by the tab's Name key and yields null when no tab
                // matches, so unknown names return quietly.
                TabPage page = tabControl1.TabPages[name];
                if (page == null) return;

                if (type == eventControlBtn.eventType.shortcut)
                {
                    // The take is marshalled to the player's UI thread when this is called from
                    // another thread. BeginInvoke returns without waiting for the click to run.
                    Action takeShortcut = () =>
                    {
                        player1.playlist_cb.Text = name;
                        player1.take_button.PerformClick();
                    };
                    if (player1.InvokeRequired)
                        player1.BeginInvoke(takeShortcut);
                    else
                        takeShortcut();
                    return;
                }

                PlaylistControl playlistCont = page.Controls["playlistControl"] as PlaylistControl;
                if (playlistCont == null) return;

                // The event name is recorded before the grid checks, so it is kept even when the
                // playlist then proves empty.
                playlistEventName = name;

                DataGridView dgw = playlistCont.Controls["dgw"] as DataGridView;
                if (dgw == null) return;
                if (dgw.RowCount == 0)
                {
                    debugger_write(null, "Playlist is Empty!");
                    return;
                }

                // The shown length is the total duration minus one second, truncated to whole
                // seconds, plus the last frame of that second. Example: a total of 65.7 s gives
                // 64.7, so sec is 64.
                double duration = playlistCont.getTotalDuration() - 1;
                player1.mEventSwitch.mTime.hour = 0;
                player1.mEventSwitch.mTime.min = 0;
                player1.mEventSwitch.mTime.sec = (uint)duration;
                player1.mEventSwitch.mTime.frames = systemFpsInternal - 1;
                // frames is scaled by systemFps/50 and rounded with Math.Round's default to-even
                // rule, then multiplied by 10 as milliseconds for the TimeSpan. Example: frames 49
                // and systemFps 25 give 24.5, which rounds to 24, so 240 ms. With sec 64 the label
                // reads 01:04:24, since ff shows hundredths.
                int frameTime = (int)Math.Round(player1.mEventSwitch.mTime.frames / 50d * systemFps);
                TimeSpan eventTime = new TimeSpan(0, 0, 0, (int)player1.mEventSwitch.mTime.sec, frameTime * 10);

                if (time_event_label.InvokeRequired)
                    time_event_label.BeginInvoke(new Action<string>(timePoint => time_event_label.Text = timePoint), eventTime.ToString("mm\\:ss\\:ff"));
                else
                    time_event_label.Text = eventTime.ToString("mm\\:ss\\:ff");

                // The played-row marks are reset and the sound player is started for this playlist
                // before the player's eventStart runs.
                playlistCont.resetPlayedRow(true);
                player1.startStopEventSoundPlayer(playlistCont, true);

                if (eventPlaylist.InvokeRequired)
                    eventPlaylist.BeginInvoke(new Action(() => eventPlaylist.Text = playlistCont.getName()));
                else
                    eventPlaylist.Text = playlistCont.getName();

                player1.eventStart(playlistCont, type);
                logging.logFileAddHeader("---Event Start - " + name, "", false);
                logging.logFileAddHeaderEvent();
            }
            catch (Exception ex)
            {
                debugger.AppendText(ex.ToString() + Environment.NewLine);
            }
        }

        /// <summary>
        /// Button-click form: the clicked BMButton's Text is used as the tab name, and senders of
        /// any other type are ignored.
        /// </summary>
        public void event_take2(object sender, EventArgs e, eventControlBtn.eventType type)
        {
            BMButton button = sender as BMButton;
            if (button == null) return;
            event_take2(button.Text, type);
        }

   #endregion

   #region Component functions

        /// <summary>
        /// Blocks the calling thread for time milliseconds, then sends two commands to the device
        /// on LayerClass.Layer: first stop playback, then clear the path. Running it on the UI
        /// thread freezes the form for that delay.
        /// </summary>
        private void Reset_media(int site, int device, string parameter, int time)
        {
            System.Threading.Thread.Sleep(time);
            client_send(device, "playback", "stop", LayerClass.Layer, null);
            client_send(device, "path", "none", LayerClass.Layer, null);
        }

        /// <summary>
        /// Removes the selected tree node. Every node AddChildren gathers under it is purged first,
        /// then the selection itself, so grid cells pointing at any of their handles are cleared.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
      {
         var tree = treeControl?.treeView1;
         if (tree == null) 
            return;

         // The root node named Project can never be removed, and nothing happens without a
         // selection.
         if (tree.SelectedNode is null || tree.SelectedNode.Name == "Project") return;

         List<TreeNode> tvNode = new List<TreeNode>();
         AddChildren(tvNode, tree.SelectedNode);
         for (int i = 0; i < tvNode.Count; i++) { 
            removeTreeViewNode(tvNode[i]);
         }
         removeTreeViewNode(tree.SelectedNode);
      }

      /// <summary>
      /// Purges one node: it drops the node's entry from json_filenames, blanks every playlist-grid
      /// cell whose Tag holds the node's Name, and finally detaches the node from the tree.
      /// </summary>
      private void removeTreeViewNode(TreeNode treeNode)
      {
         // json_filenames is a JObject, so removing a key it lacks just returns false.
         json_filenames.Remove(treeNode.Name);
         foreach (TabPage tab in this.tabControl1.TabPages) {
            // The grid "dgw" sits in the tab's playlistControl.
            var plc = tab.Controls["playlistControl"]?.Controls["dgw"] as DataGridView;
            // Tabs lacking the control or the grid are skipped. The string indexers search only
            // direct children.
            if (plc == null) continue;
            for (int y = 0; y < plc.RowCount; y++)
            {
                // Only columns 1 through 4 are checked, and the ColumnCount test keeps narrower
                // grids in range. Matching cells get an empty Value and Tag.
                for (int c = 1; c < 5; c++)
                {
                    if (c < plc.ColumnCount)
                    {
                        if (plc.Rows[y].Cells[c].Tag != null)
                        { 
                            if (plc.Rows[y].Cells[c].Tag.ToString() == treeNode.Name)
                            {
                                plc.Rows[y].Cells[c].Value = "";
                                plc.Rows[y].Cells[c].Tag = "";
                            }
                        }
                    }
                }
            }
        }
        // The node is detached last, after every reference to it in the grids is cleared.
        treeNode.Remove();
      }

      /// <summary>
      /// Returns the first IPv4 address from a DNS lookup of this machine's host name, or an empty
      /// string when there is none. uploadNode uses it to skip clients running on this machine.
      /// </summary>
      private static string GetIPV4() {
          IPAddress[] Addr = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
          for (int i = 0; i < Addr.Length; i++)
              if (Addr[i].AddressFamily == AddressFamily.InterNetwork)
                  return Addr[i].ToString();
          return "";
      }

      /// <summary>
      /// Queues uploads for a tree node. A plain file node (Tag null) or a Multirotation node is
      /// handled directly. Any other node, such as a folder, is expanded with AddChildren, and each
      /// gathered node goes to uploadNode, which ignores nodes with other tags. Any exception is
      /// reported as a lost player connection.
      /// </summary>
      public void check_content(TreeNode upload) 
      {
          try
          {
              if (upload.Tag == null || upload.Tag.ToString() == "Multirotation")
              {
                  uploadNode(upload);
              }
              else
              {
                  List<TreeNode> tvNode = new List<TreeNode>();
                  AddChildren(tvNode, upload);
                  foreach (TreeNode nextUpload in tvNode) {
                      uploadNode(nextUpload);
                  }
              }
          }
          catch
          {
              debugger.AppendText("Please Reconnect to Player"+ Environment.NewLine);
          }
      }

      /// <summary>
      /// Returns a deep clone of json[key] cast to JObject, or null when the key is absent. The
      /// lock keeps the lookup and clone from interleaving with other locked access to the same
      /// object. The clone lets callers modify the result without touching shared state. A value
      /// that is not an object makes the cast throw.
      /// </summary>
      public Newtonsoft.Json.Linq.JObject getJsonKey(Newtonsoft.Json.Linq.JObject json, string key) {
        Newtonsoft.Json.Linq.JObject tempJson = null;
        lock (json) {
            if (json.ContainsKey(key))
            {
                tempJson = (Newtonsoft.Json.Linq.JObject)json[key].DeepClone();
            }
        }
        return tempJson;
      }

      /// <summary>
      /// Resolves a content key to a cloned JSON entry tagged with its kind. The text checks come
      /// first. Any key containing liveinput goes to the live inputs, and one containing Playlist|
      /// with a second segment becomes a playlist jump. Every other key is treated as a handle. The
      /// checks use case-sensitive Contains.
      /// </summary>
      public jsonKeyValue getJsonKeyFromMainJson(string key) { 
        // Keys in this branch must contain a '|', since the name is the text after the first '|'.
        // Example: liveinput|Cam1 looks up Cam1. A missing input still returns a live entry
        // holding only that name, after a reload hint is logged.
        if (key.Contains("liveinput")) {
            lock (json_liveinputs) {
                Newtonsoft.Json.Linq.JToken liveToken = (Newtonsoft.Json.Linq.JToken)json_liveinputs[key.Split('|')[1]];
                if (liveToken != null) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)liveToken.DeepClone(), JsonKeyType.live);
                debugger_write(null, "LiveInput with name:'" + key.Split('|')[1] + "' not Found is null. Please Reeaload Liveinputs!");
                return new jsonKeyValue(
                        Newtonsoft.Json.Linq.JObject.FromObject(new { name = key.Split('|')[1] }),
                        JsonKeyType.live
                    );
            }
        }
        else if (key.Contains("Playlist|") && key.Split('|').Length > 1) {
                // No store is read here: Playlist|Intro yields a gotoPlaylist entry whose only
                // field is the name Intro.
                return new jsonKeyValue(
                    Newtonsoft.Json.Linq.JObject.FromObject(new { name = key.Split('|')[1] }),
                    JsonKeyType.gotoPlaylist
                    );   
        }
        else {
            // The stores are searched in a fixed order and the first hit wins. The order is files,
            // multirotations, text compositions, compositions, live inputs, sub-compositions, then
            // web resources. A handle present in two stores therefore resolves to the earlier
            // kind. Each lock covers only its own lookup.
            lock (json_filenames) {
                if (json_filenames.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_filenames[key].DeepClone(), JsonKeyType.file);
            }
            lock (json_multirotation) {
                if (json_multirotation.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_multirotation[key].DeepClone(), JsonKeyType.multi);
            }
            lock (json_textcompositions) {
                if (json_textcompositions.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_textcompositions[key].DeepClone(), JsonKeyType.text);
            }
            lock (json_compositions) {
                if (json_compositions.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_compositions[key].DeepClone(), JsonKeyType.composition);
            }
            lock (json_liveinputs) {
                if (json_liveinputs.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_liveinputs[key].DeepClone(), JsonKeyType.live);
            }
            lock (json_subCompositions) {
                if (json_subCompositions.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_subCompositions[key].DeepClone(), JsonKeyType.subComp);
            }
            lock (json_webresource) {
                if (json_webresource.ContainsKey(key)) return new jsonKeyValue((Newtonsoft.Json.Linq.JObject)json_webresource[key].DeepClone(), JsonKeyType.web);
            }
            // Null means the key is in none of the stores.
            return null;
        }
      }

      /// <summary>
      /// Walks a path of keys down from json and returns a deep clone of the token it reaches. It
      /// returns null as soon as a step lands on a non-object or a missing key. Example: keys a, b
      /// on {"a":{"b":5}} give 5, but on {"a":3} give null. With no keys the whole object is
      /// cloned.
      /// </summary>
      public Newtonsoft.Json.Linq.JToken getJsonValue(Newtonsoft.Json.Linq.JObject json, params string[] keys) {
        lock (json) {
            Newtonsoft.Json.Linq.JToken tempToken = (Newtonsoft.Json.Linq.JToken)json;
            foreach (string key in keys) { 
                if (tempToken.Type != Newtonsoft.Json.Linq.JTokenType.Object) {
                    return null;
                }
                else {
                    Newtonsoft.Json.Linq.JObject tempJson = (Newtonsoft.Json.Linq.JObject)tempToken;
                    if (!tempJson.ContainsKey(key)) return null;
                    tempToken = (Newtonsoft.Json.Linq.JToken)tempJson[key];
                }
            }
            return tempToken != null ? tempToken.DeepClone() : null;
        }
      }

      /// <summary>
      /// Prepares a file or Multirotation node and queues it for each remote client. Plain files
      /// first get any missing width, height, duration and fps probed from the file on disk and
      /// written back to json_filenames. In manager mode (button shown orange) nothing is queued. A
      /// node is queued at most once per client: a row goes into file_transfer and the handle into
      /// upload_files only when no row yet pairs that handle with that client's name.
      /// </summary>
      void uploadNode(TreeNode node)
      {
        if(node.Tag == null || node.Tag.ToString()  == "Multirotation")
        {
            Newtonsoft.Json.Linq.JObject jsonVal = getJsonKey( json_filenames, node.Name);

            if(jsonVal != null && node.Tag == null)
            {
                // jsonVal is a clone, so the probed fields reach the shared store only through
                // Replace on the stored token.
                if(!jsonVal.ContainsKey("width"))
                {
                    videoInfo vInfo = new videoInfo((string)jsonVal["fullname"]);
                    jsonVal.Add("width", vInfo.width);
                    jsonVal.Add("height", vInfo.height);
                   // JObject.Add throws on an existing key. The stored duration is therefore
                   // removed first and the probed one added in its place.
                   jsonVal.Remove("duration");
                    jsonVal.Add("duration", vInfo.duration);
                    json_filenames[node.Name].Replace(jsonVal);
                }
                if(!jsonVal.ContainsKey("fps"))
                {
                    videoInfo vInfo = new videoInfo((string)jsonVal["fullname"]);
                    jsonVal.Add("fps", vInfo.frameRate);
                    json_filenames[node.Name].Replace(jsonVal);
                }
            }

            var local_ip = GetIPV4();
            if (btn_manager_mode.BackColor == System.Drawing.Color.Orange) return;
            var flowPanel = config_Control.getTabPageControl("clients", "flowClients");
            if (flowPanel == null) return;
            for (int j = 0; j < flowPanel.Controls.Count; j++) {
                ClientsControl client = (ClientsControl)flowPanel.Controls[j];
                // Disconnected clients and those on loopback or on this machine's IPv4 address are
                // skipped. Each remaining client gets its own queue check.
                if(client != null && client.connected && client.ipClient.ToString() != "127.0.0.1" && client.ipClient.ToString() != local_ip)
                {
                    try {
                        //Cointainer
                        if (node.ForeColor != Color.Red && node.Tag == null && (string)json_filenames[node.Name]["state"] != "file not found")
                        {
                            // File nodes qualify only when they are not drawn red, have no Tag and
                            // are not marked file not found. The icon is set to media.png first
                            // and switched to media_broken.png only when a new transfer row is
                            // added, so a node already queued shows media.png.
                            node.StateImageKey = "media.png";

                            int test = 0;
                            // The scan reads columns 1 and 2 of every row as handle and client
                            // name. A match anywhere sets the flag, so no second row is added for
                            // the same pair.
                            for (int i = 0; i < file_transfer.RowCount; i++)
                            {
                                if (file_transfer.Rows[i].Cells[1].Value.ToString() == node.Name && file_transfer.Rows[i].Cells[2].Value.ToString() == client.nameClient)
                                {
                                    test = 1;
                                }
                            }
                            if (test == 0)
                            {
                                int newrow = file_transfer.Rows.Add();
                                file_transfer.Rows[newrow].Cells[0].Value = node.Text;
                                file_transfer.Rows[newrow].Cells[1].Value = node.Name;
                                file_transfer.Rows[newrow].Cells[2].Value = client.nameClient;
                                upload_files.Add(node.Name);
                                node.StateImageKey = "media_broken.png";
                            }
                        }
                        else if (node.Tag != null && node.Tag.ToString() == "Multirotation" && json_multirotation.ContainsKey(node.Name)) {
                            // Multirotation nodes follow the same queue rule, but only when their
                            // handle exists in json_multirotation. No probing or file-state check
                            // applies to them.
                            node.StateImageKey = "media.png";
                            int test = 0;
                            for (int i = 0; i < file_transfer.RowCount; i++)
                            {
                                if (file_transfer.Rows[i].Cells[1].Value.ToString() == node.Name && file_transfer.Rows[i].Cells[2].Value.ToString() == client.nameClient)
                                {
                                    test = 1;
                                }
                            }
                            if (test == 0)
                            {
                                int newrow = file_transfer.Rows.Add();
                                file_transfer.Rows[newrow].Cells[0].Value = node.Text;
                                file_transfer.Rows[newrow].Cells[1].Value = node.Name;
                                file_transfer.Rows[newrow].Cells[2].Value = client.nameClient;
                                upload_files.Add(node.Name);
                                node.StateImageKey = "media_broken.png";
                            }
                        }
                    }

                    catch
                    {
                        debugger.AppendText(client.nameClient + " send failed, content: " + node.Text + Environment.NewLine);
                    }
                }
            }
        }
      }

      /// <summary>
      /// Adapter for plain TreeNode callers. The as cast turns a node that is not a TreeElement
      /// into null.
      /// </summary>
      public TreeElement import_file(string filename, TreeNode treeNode, bool replace, bool addLater = false, bool ensureCreate = false)
        {
            return import_file(filename, treeNode as TreeElement, replace, addLater, ensureCreate);
      }

      /// <summary>
      /// Imports or reloads a media file into the project tree. With replace, the existing node is
      /// reused and its json_filenames entry is updated in place; when treeNode is null, the
      /// current selection is used. Otherwise a new TreeFile is created under treeNode with a fresh
      /// handle and registered through mediaInfo.successLoadMedia. ensureCreate keeps missing or
      /// unreadable files as broken entries instead of rejecting them. Returns the node, or null
      /// after any rejection or exception.
      /// </summary>
      public TreeElement import_file(string filename, TreeElement treeNode, bool replace, bool addLater = false, bool ensureCreate = false)
        {
         
         DravoRia.Controls._00Generic.BMTreeview treeview1 = treeControl.treeView1;
         Newtonsoft.Json.Linq.JObject File = new Newtonsoft.Json.Linq.JObject();
         FileInfo fileInfo = new FileInfo(filename);

         // A missing file is rejected unless ensureCreate is set. On reload the existing entry is
         // marked file not found and its icons are turned broken, so the tree shows the loss.
         if (!fileInfo.Exists && !ensureCreate)
         {
            if (replace)
            {
               if (treeNode != null)
               {
                  var tempJson = json_filenames[treeNode.Name] as Newtonsoft.Json.Linq.JObject;
                  if (tempJson != null)
                  {
                     tempJson["state"] = "file not found";
                     treeNode.StateImageKey = "media_broken.png";
                     treeNode.ImageKey = "media_broken.png";
                     treeNode.SelectedImageKey = "media_broken.png";
                  }
               }
               string msg = "Can't reload File. " + filename + " - NOT EXISTING";
               write_gui_info(msg);
               debugger_write(null, msg);
               return null;
            }
            string msg_add = "Can't import File. " + filename + " - NOT EXISTING";
            write_gui_info(msg_add);
            debugger_write(null, msg_add);
            return null;
         }

         // A new handle is made on every call, reloads included. A handle already present in
         // json_filenames aborts the import with a rename message.
         string handle = treeControl.createHandle();

         try
         {
            if (!json_filenames.ContainsKey(handle))
            {
               File.Add("name", fileInfo.Name);
               File.Add("fullname", filename);
               File.Add("imagekey", "media.png");
               File.Add("folder", "none");
               File.Add("handle", handle);

               TreeNode temp = treeview1.SelectedNode;
               TreeElement node = null;

               // On reload File is pushed to temp_file_add while the node keeps its existing Name,
               // so the json_filenames lookups below use the old handle.
               if (replace)
               {
                  node = treeNode != null ? treeNode : treeControl.treeView1.SelectedNode as TreeElement;
                  node.StateImageKey = "media.png";
                  node.ImageKey = "media.png";
                  node.SelectedImageKey = "media.png";
                  temp_file_add.Add(File);
               }
               else
               {
                  node = new TreeFile();

                  node.Text = (string)File["name"];
                  // With addLater the new node is neither attached nor selected, and the tree is
                  // not sorted. The caller must add the returned node itself.
                  if (!addLater)
                  {
                     treeNode.Nodes.Add(node);
                     treeview1.SelectedNode = node;
                  }
                  node.StateImageKey = "media.png";
                  node.ImageKey = "media.png";
                  node.SelectedImageKey = "media.png";
                  node.Name = handle;
               }

               // Images are picked out by lower-cased extension. Any other extension, including
               // .tiff, goes through the video probe.
               if (fileInfo.Extension.ToLower() == ".png" || fileInfo.Extension.ToLower() == ".bmp" || fileInfo.Extension.ToLower() == ".jpg" || fileInfo.Extension.ToLower() == ".jpeg" || fileInfo.Extension.ToLower() == ".tif")
               {
                        imageInfo iInfo = new imageInfo(filename);
                        // Without ensureCreate an unreadable image is rejected. On reload
                        // mediaInfo.errorLoadMedia reports it on the node; on a new import the
                        // node is removed again.
                        if (!iInfo.success) //Broken Media
                        {
                            if (!ensureCreate)
                            {
                                if (replace)
                                {
                                    mediaInfo.errorLoadMedia(node, "Error Load ImageFile!", this);
                                }
                                else
                                {
                                    node.Remove();
                                    debugger.AppendText("Can't import File. Corrupt Image!");
                                }
                                return null;
                            }
                            // With ensureCreate the info is dropped and the node is kept with
                            // broken icons. The null info then makes the fields below record fail,
                            // zero size and zero duration.
                            iInfo = null;
                            node.StateImageKey = "media_broken.png";
                            node.ImageKey = "media_broken.png";
                            node.SelectedImageKey = "media_broken.png";
                        }
                  if (replace)
                  {
                     var tempJson = json_filenames[node.Name] as Newtonsoft.Json.Linq.JObject;
                     if (tempJson != null)
                     {
                        // A broken file (iInfo null) is stored as failed with zeroed fields.
                        tempJson["codec"] = iInfo != null ? "image" : "fail";
                        // Images take the configured default picture duration. fps is zeroed only
                        // when the entry already has that key; it is never added.
                        tempJson["duration"] = iInfo != null ? config_Control.getDefaultTimePictures() : 0;
                        tempJson["width"] = iInfo?.width ?? 0;
                        tempJson["height"] = iInfo?.height ?? 0;
                                    if (tempJson.ContainsKey("fps")) {
                                        tempJson["fps"] = 0;
                                    }
                                    tempJson["state"] = iInfo != null ? "ok" : "fail";
                     }
                  }
                  else
                  {
                     // New imports are registered by mediaInfo.successLoadMedia with the image
                     // info and a null video info.
                     mediaInfo.successLoadMedia(File, handle, iInfo, null, this);
                  }
                        iInfo = null;
                        return node;
               }
               else
               {
                        // Any non-image path is probed as video, and its errorMsg is included in
                        // the rejection messages.
                        videoInfo vInfo = new videoInfo(filename);
                        if (!vInfo.success) //Browen Video
                        {
                            if (!ensureCreate)
                            {
                                if (replace)
                                {
                                    mediaInfo.errorLoadMedia(node, "Error Load Video File! " + vInfo.errorMsg, this);
                                }
                                else
                                {
                                    node.Remove();
                                    debugger.AppendText("Can't import File. " + filename + " Error: " + vInfo.errorMsg + Environment.NewLine);
                                }
                                return null;
                            }
                            vInfo = null;
                            node.StateImageKey = "media_broken.png";
                            node.ImageKey = "media_broken.png";
                            node.SelectedImageKey = "media_broken.png";
                        }

                  if (replace)
                  {
                     var tempJson = json_filenames[node.Name] as Newtonsoft.Json.Linq.JObject;
                     if (tempJson != null)
                     {
                        // A broken file (vInfo null) is stored as failed with zeroed fields.
                        tempJson["codec"] = vInfo?.codec_name ?? "fail";
                        tempJson["duration"] = vInfo?.duration ?? 0;
                        tempJson["width"] = vInfo?.width ?? 0;
                        tempJson["height"] = vInfo?.height ?? 0;
                                    if (tempJson.ContainsKey("fps"))
                                    {
                                        tempJson["fps"] = vInfo?.frameRate ?? 0;
                                    }
                                    tempJson["state"] = vInfo != null ? "ok" : "fail";
                                }
                  }
                  else
                  {
                     // Here the image info passed is null and the video info carries the probe
                     // result.
                     mediaInfo.successLoadMedia(File, handle, null, vInfo, this);
                  }
                        vInfo = null;

                        // Only video imports sort the tree and restore the selection saved before
                        // the new node was selected. The image branch has already returned without
                        // doing either.
                        if(!addLater)
                        {
                            treeview1.Sort();
                            treeview1.SelectedNode = temp;
                        }

                        return node;
                }
            }
            else
            {
               debugger.AppendText("Filename already exist. Please Rename File" + Environment.NewLine);
            }
         }
         catch
         {
            debugger.AppendText("Import Fail. Please Check content" + Environment.NewLine);
         }
            // Reached after the duplicate-handle message or a caught exception.
            return null;
        }
   #endregion

   #region Upload

      /// <summary>
      /// Aborts the running event. The abort button press is broadcast over UDP, the time-lapse
      /// timer resumes only if the play button is active, and the event timer is paused. The player
      /// then aborts and clears its event playlist, and both labels are reset to their idle text.
      /// </summary>
      private void abort_event_Click(object sender, EventArgs e)
      {
         string[] udp_status = { "button", abort_event.Name};
         udp_send(udp_status);

          //Resume time laps 
          if (player1.play_button.state)
              player1.bgTimerPause = false;

         player1.bgEventTimerPause = true;

         time_event_label.Text = "00:00:00";
         player1.abortEvent();

         if (eventPlaylist.InvokeRequired)
             eventPlaylist.BeginInvoke(new Action(() => eventPlaylist.Text = "-"));
         else
             eventPlaylist.Text = "-";

          player1.clearEventPlaylist();
      }

      /// <summary>
      /// Times the steps of an event. The first call creates the stopwatch and a log record marked
      /// firstEntry, writes nothing, and stops the player's own time-lapse stopwatch. Each later
      /// call logs the seconds since the previous call and restarts the stopwatch. Example: calls
      /// at 0 s, 2.5 s and 4 s log 2.5 and then 1.5.
      /// </summary>
      public void eventLogTime() {
         //Stopwatch for logging
         if(stopWatchAnimation == null)
         {
            // Elapsed is still zero here because the stopwatch has not started yet, so the first
            // record's time is 0.
            stopWatchAnimation = new Stopwatch();
            log = new logging.log {
                time = stopWatchAnimation.Elapsed.TotalSeconds.ToString(),
                firstEntry = true,
                now = DateTime.Now,
                delay = 0
            };
            stopWatchAnimation.Restart();

            if (player1.stopWatchAnimation != null)
            {
                player1.stopWatchAnimation.Stop();
            }
         }
         else
         {
            log.time = stopWatchAnimation.Elapsed.TotalSeconds.ToString();
            log.now = DateTime.Now;
            logging.logFileAddEntryEvent(log);
            stopWatchAnimation.Restart();
         }
      }

      /// <summary>
      /// Add End Time
      /// Add End Header
      /// Start Player TimeLapse
      /// Emptys StopWatch and LOG Values
      /// </summary>
      public void eventEndLogTime() {
          //Log EndTime and Add End HEader
          if (stopWatchAnimation != null) {
              // The last interval is logged, and the end header carries that same interval instead
              // of the total event length.
              log.time = stopWatchAnimation.Elapsed.TotalSeconds.ToString();
              log.now = DateTime.Now;
              logging.logFileAddEntryEvent(log);
              logging.logFileAddHeader("---Event End", log.time, false);
              logging.logFileAddHeaderEvent();
              stopWatchAnimation.Stop();
         }

          //Time Reset 
          stopWatchAnimation = null;

          //RestartPlayerTimeLapse
          if (player1.stopWatchAnimation != null) {
                // Start resumes the player's stopwatch with its earlier elapsed time kept. Because
                // stopWatchAnimation was set to null, the next eventLogTime starts a new run.
                player1.stopWatchAnimation.Start();
          }
      }

        /// <summary>
        /// Both sleeps block the calling thread for more than 4 s in total. The old image is
        /// disposed and the new one is loaded on the UI thread, and both steps take the same lock
        /// on thumb_pic. If the new file never appears, the picture stays empty.
        /// </summary>
        public void change_thumb(string path) {
            try {
                string thumb = path;
                System.Threading.Thread.Sleep(50);
                // The old image is disposed on the UI thread through BeginInvoke. This call does
                // not wait for it, so the 4 s sleep runs while the disposal happens.
                if (thumb_pic.Image != null)
                {
                    thumb_pic.BeginInvoke(new Action(() =>
                     {
                        lock (thumb_pic) {
                            thumb_pic.Image?.Dispose();
                            thumb_pic.Image = null;
                        }
                     }));
                }

                System.Threading.Thread.Sleep(4000);
                if (File.Exists(thumb))
                {
                    thumb_pic.BeginInvoke(new Action(() =>
                        {
                            try {
                                lock (thumb_pic) {
                                    // new Bitmap(path) keeps the file open until the bitmap is
                                    // disposed, which is why the previous image is disposed before
                                    // a new one is loaded. Load errors are swallowed here, which
                                    // also leaves the picture empty.
                                    thumb_pic.Image = new Bitmap(thumb);
                                }
                            }catch
                            {

                            }
                         }));
                }
            }
            catch (TargetInvocationException targetException)
             {
                 debugger_write(targetException, "ChangeThumb Target");
             }
             catch(Exception exception)
             {
                debugger_write(exception, "ChangeThumb");
            }
        }

   #endregion
        /// <summary>
        /// Binds the designer's correction control to colorCorrection, initialises it with this
        /// form and starts it hidden by giving column 3 zero width. switch_function_Click and
        /// colorFullRow later widen that column.
        /// </summary>
        private void initColorCorrection()
        {
            colorCorrection = this.correctionControl1;
            colorCorrection.init(this);
            colorCorrection.Dock = DockStyle.Fill;
            colorCorrection.Visible = true;
            tableLayoutPanel1.ColumnStyles[3].Width = 0;
        }
        /// <summary>
        /// The master-slot panel follows the same pattern: it lives in column 2 and also starts
        /// collapsed.
        /// </summary>
        private void initMasterSlotsControl()
        {
            MasterSlots = this.masterSlotsControl1;
            MasterSlots.init(this);
            MasterSlots.Dock = DockStyle.Fill;
            MasterSlots.Visible = true;
            tableLayoutPanel1.ColumnStyles[2].Width = 0;
        }

        /// <summary>
        /// Showing the correction panel refills its slot list from the slotsList names in order, so
        /// it reflects slots added since it was last shown, then opens column 3 to 427. Hiding
        /// collapses the column to 0.
        /// </summary>
        private void switch_function_Click(object sender, EventArgs e)
        {
            if (switch_function.state)
            {
                colorCorrection.slots.Items.Clear();
                for (int i = 0; i < slotsList.Count; i++)
                {
                    colorCorrection.slots.Items.Add(slotsList[i].NameSlot);
                }
                tableLayoutPanel1.ColumnStyles[3].Width = 427;
            }
            else
            {
                tableLayoutPanel1.ColumnStyles[3].Width = 0;
            }
        }
        /// <summary>
        /// Stretches the correction column over the width left after columns 0 and 2, or returns it
        /// to 427. Example: a table 1600 wide with column 0 at 300 and column 2 at 427 gives 873.
        /// Does nothing until initColorCorrection has set colorCorrection.
        /// </summary>
        public void colorFullRow(bool extend)
        {
            if (colorCorrection == null) return;
            if (extend)
            {
                tableLayoutPanel1.ColumnStyles[3].Width = tableLayoutPanel1.Width - tableLayoutPanel1.ColumnStyles[0].Width - tableLayoutPanel1.ColumnStyles[2].Width;
            }
            else
            {
                tableLayoutPanel1.ColumnStyles[3].Width = 427;
            }
        }

        /// <summary>
        /// Opening the master panel starts its timer and copies each slot's opacity into the fader
        /// at the same index. flowLayoutPanel1 must hold at least slotsList.Count controls, each a
        /// MasterSlotsSingle in slot order, or the index or cast fails. Closing collapses column 2
        /// and stops the timer.
        /// </summary>
        private void switch_master_function_Click(object sender, EventArgs e)
        {
            if (master_slots.state)
            {
                tableLayoutPanel1.ColumnStyles[2].Width = 427;
                MasterSlots.enableTimer();

                for (int i = 0; i < slotsList.Count; i++)
                {
                    ((MasterSlotsSingle)MasterSlots.flowLayoutPanel1.Controls[i]).bmFader1.Value = slotsList[i].opacity;
                }
            }
            else
            {
                tableLayoutPanel1.ColumnStyles[2].Width = 0;
                MasterSlots.disableTimer();
            }
        }

        private void Form34_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control only tests the Control modifier, so Ctrl+Shift+S also triggers save.
            if (e.Control && e.KeyCode == Keys.S) {
                saveToolStripMenuItem.PerformClick();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the rows of the grid named dgw among the correction control's direct children.
        /// Nothing happens before the control exists or while it has no child controls.
        /// </summary>
        private void clearColorCorrection()
        {
            if (colorCorrection == null || colorCorrection.Controls.Count <= 0) return;
            var dgw = colorCorrection.Controls["dgw"] as DataGridView;
            if (dgw != null) dgw.Rows.Clear();
        }
    }
}
