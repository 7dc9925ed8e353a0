/*
 * Keeps this form's file and playlist menus in step with its playlist tabs and sends a few network
 * and clipboard actions. Recent paths persist in recent.json, where setOpenRecent writes them
 * before reloading m_recentList through initOpenRecent and rebuilding the menu. Grid cells point
 * at another playlist through their Tag as "Playlist|name" or "SubPlaylist|name", so removing,
 * renaming and assigning playlists all rely on that exact text. After a tab rename,
 * refreshPlaylistCBEntrys and setPlaylistToolstrip run so every tab's context menu lists the new
 * names.
 */
using DravoRia.Controls.ProjectTreeview;
using DravoRia.Controls.WibuSystems;
using DravoRia.Controls.Event;
using GemBox.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
namespace DravoRia
{
    public partial class Form34 : Form
    {
        /// <summary>
        /// Rebuilds the recent-files submenu from m_recentList, one item per entry, each opening
        /// its path through openRecentClick. An empty list leaves the current items untouched. If
        /// an exception is thrown while the items are being built, it is swallowed and the already
        /// cleared menu stays empty, because AddRange only runs after the loop.
        /// </summary>
        private void setOpenRecentList()
        {

            if (m_recentList.Count() > 0)
            {
                openRecentMenue.DropDownItems.Clear();
                try
                {
                    var _recentMenue = new ToolStripItem[m_recentList.Count];
                    for (int a = 0; a < m_recentList.Count; a++)
                    {
                        _recentMenue[a] = new ToolStripMenuItem();
                        _recentMenue[a].Text = m_recentList[a].ToString();
                        _recentMenue[a].Click += new EventHandler(openRecentClick);
                        _recentMenue[a].BackColor = Color.FromArgb(24, 34, 34);
                        _recentMenue[a].ForeColor = Color.FromArgb(43, 182, 115);
                    }
                    openRecentMenue.DropDownItems.AddRange(_recentMenue);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The item text is the full path, so it is passed directly to loadFile. A path that no
        /// longer exists is ignored without any message.
        /// </summary>
        private void openRecentClick(object sender, System.EventArgs e)
        {
            ToolStripItem button = (ToolStripItem)sender;
            if (button == null) { return; }
            if (!File.Exists(button.Text))
                return;
            else
                loadFile(button.Text);
        }
        /// <summary>
        /// Gives every tab's playlist grid two submenus listing all tab titles, one to assign a
        /// whole playlist and one to assign a sub-playlist. With tabs A and B, both tabs get the
        /// entries A and B in each menu. A tab whose page has no "playlistControl" ends the method,
        /// so that tab and all later ones are not rebuilt.
        /// </summary>
        public void setPlaylistToolstrip()
        {
            for (int a = 0; a < tabControl1.TabPages.Count; a++)
            {
                PlaylistControl c = (PlaylistControl)tabControl1.TabPages[a].Controls["playlistControl"];
                if (c == null) { return; }
                ToolStripDropDownItem dd = (ToolStripDropDownItem)c.remove_menu_strip.Items["gotoPlalyistToolStripMenuItem"];
                ToolStripDropDownItem dd2 = (ToolStripDropDownItem)c.remove_menu_strip.Items["subPlaylist"];
                dd.DropDownItems.Clear();
                dd2.DropDownItems.Clear();
                ToolStripItem[] toolStripFiles = new ToolStripItem[tabControl1.TabPages.Count];
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    toolStripFiles[i] = new ToolStripMenuItem();
                    toolStripFiles[i].Text = tabControl1.TabPages[i].Text;
                    toolStripFiles[i].Click += new System.EventHandler(this.Tool_Click);
                    toolStripFiles[i].BackColor = Color.FromArgb(24, 34, 34);
                    toolStripFiles[i].ForeColor = Color.FromArgb(43, 182, 115);
                }
                dd.DropDownItems.AddRange(toolStripFiles);

                ToolStripItem[] toolStripSubFiles = new ToolStripItem[tabControl1.TabPages.Count];
                for (int i = 0; i < tabControl1.TabPages.Count; i++)
                {
                    toolStripSubFiles[i] = new ToolStripMenuItem();
                    toolStripSubFiles[i].Text = tabControl1.TabPages[i].Text;
                    toolStripSubFiles[i].Click += new System.EventHandler(this.ToolSub_Click);
                    toolStripSubFiles[i].BackColor = Color.FromArgb(24, 34, 34);
                    toolStripSubFiles[i].ForeColor = Color.FromArgb(43, 182, 115);
                }
                dd2.DropDownItems.AddRange(toolStripSubFiles);
            }
        }
        /// <summary>
        /// Clears every cell in column 1, on any tab, whose Tag is "Playlist|" plus text, along
        /// with its value. The match is exact and case-sensitive, and sub-playlist tags are not
        /// touched.
        /// </summary>
        public void checkPlaylistToolstrip(string text)
        {

            for (int a = 0; a < tabControl1.TabPages.Count; a++)
            {
                PlaylistControl c = (PlaylistControl)tabControl1.TabPages[a].Controls["playlistControl"];
                if (c == null) { continue; }
                for (int i = 0; i < c.dgw.Rows.Count; i++)
                {
                    if (c.dgw.Rows[i].Cells[1].Tag != null && c.dgw.Rows[i].Cells[1].Tag.ToString() == "Playlist|" + text)
                    {
                        c.dgw.Rows[i].Cells[1].Value = "";
                        c.dgw.Rows[i].Cells[1].Tag = "";
                    }
                }
            }
        }
        /// <summary>
        /// Repoints column-1 references from one playlist name to another, updating both the shown
        /// value and the Tag so later lookups by tag still match.
        /// </summary>
        public void checkRenamePlaylistToolstrip(string before, string after)
        {

            for (int a = 0; a < tabControl1.TabPages.Count; a++)
            {
                PlaylistControl c = (PlaylistControl)tabControl1.TabPages[a].Controls["playlistControl"];
                if (c == null) { continue; }
                for (int i = 0; i < c.dgw.Rows.Count; i++)
                {
                    if (c.dgw.Rows[i].Cells[1].Tag != null && c.dgw.Rows[i].Cells[1].Tag.ToString() == "Playlist|" + before)
                    {
                        c.dgw.Rows[i].Cells[1].Value = after;
                        c.dgw.Rows[i].Cells[1].Tag = "Playlist|" + after;
                    }
                }
            }
        }
        /// <summary>
        /// Assigns the clicked playlist to the row of the first selected cell in the current tab.
        /// It then blanks columns 2 up to the second-to-last column, so a grid with 6 columns
        /// clears 2, 3 and 4 and keeps column 5.
        /// </summary>
        public void Tool_Click(object sender, System.EventArgs e)
        {
            PlaylistControl c = (PlaylistControl)tabControl1.SelectedTab.Controls["playlistControl"];
            ToolStripItem tool_button = (ToolStripItem)sender;
            if (c == null || c.dgw.SelectedCells.Count <= 0 || tool_button == null) { return; }
            c.dgw.Rows[c.dgw.SelectedCells[0].RowIndex].Cells[1].Value = tool_button.Text;
            c.dgw.Rows[c.dgw.SelectedCells[0].RowIndex].Cells[1].Tag = "Playlist|" + tool_button.Text;
            for (int i = 2; i < c.dgw.Columns.Count - 1; i++)
            {
                c.dgw.Rows[c.dgw.SelectedCells[0].RowIndex].Cells[i].Value = "";
                c.dgw.Rows[c.dgw.SelectedCells[0].RowIndex].Cells[i].Tag = "";
            }

        }
        /// <summary>
        /// Unlike Tool_Click, this changes only the first selected cell and tags it as a
        /// sub-playlist, leaving the rest of the row as it is.
        /// </summary>
        public void ToolSub_Click(object sender, System.EventArgs e)
        {
            PlaylistControl c = (PlaylistControl)tabControl1.SelectedTab.Controls["playlistControl"];
            ToolStripItem tool_button = (ToolStripItem)sender;
            if (c == null || c.dgw.SelectedCells.Count <= 0 || tool_button == null) { return; }
            c.dgw.SelectedCells[0].Value = tool_button.Text;
            c.dgw.SelectedCells[0].Tag = "SubPlaylist|" + tool_button.Text;

        }
        /// <summary>
        /// Handles Enter in the rename box for the selected tab. A name that is empty, all spaces
        /// or equal to the current title just closes the box.
        /// </summary>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (e.KeyCode == Keys.Enter)
            {
                int i = 1;
                if (tabControl1.SelectedTab.Text == txt.Text || txt.Text == "" || txt.Text.TrimEnd(' ') == "")
                {
                    txt.Dispose();
                    return;
                }
                // ContainsKey looks up tab pages by key, not by title. On a clash, the loop tries
                // name(1), name(2) and so on; resetting a to 0 keeps it running until a free key
                // is found, then it breaks.
                if (tabControl1.TabPages.ContainsKey(txt.Text))
                {
                    for (int a = 0; a < 2; a++)
                    {
                        if (tabControl1.TabPages.ContainsKey(txt.Text + "(" + i.ToString() + ")"))
                        {
                            i++;
                            a = 0;
                        }
                        else
                        {


                            // The now-playing label and any event buttons showing the old title
                            // are changed first, while SelectedTab.Text still holds the old name
                            // for comparison.
                            if (tabControl1.SelectedTab.Text == player1.playlist_play_now_label.Text) { player1.playlist_play_now_label.Text = txt.Text + "(" + i.ToString() + ")"; }
                            foreach (eventEmptyControl emp in eventPanel.Controls.OfType<eventEmptyControl>())
                            {
                                eventControlBtn bb = (eventControlBtn)emp.bmPanel1.Controls["btn"];
                                if (bb != null)
                                {
                                    if (bb.event_btn.Text == tabControl1.SelectedTab.Text)
                                    {
                                        bb.event_btn.Text = txt.Text + "(" + i.ToString() + ")";
                                    }
                                }
                            }
                            checkRenamePlaylistToolstrip(tabControl1.SelectedTab.Text, txt.Text + "(" + i.ToString() + ")");
                            TabPage tp = tabControl1.SelectedTab;
                            renameTabPage(ref tp, txt.Text + "(" + i.ToString() + ")");
                            break;

                        }
                    }

                }
                else
                {
                    // Same update order as the clash branch, using the typed name unchanged.
                    if (tabControl1.SelectedTab.Text == player1.playlist_play_now_label.Text) { player1.playlist_play_now_label.Text = txt.Text ; }
                    foreach (eventEmptyControl emp in eventPanel.Controls.OfType<eventEmptyControl>())
                    {
                        eventControlBtn bb = (eventControlBtn)emp.bmPanel1.Controls["btn"];
                        if (bb != null)
                        {
                            if (bb.event_btn.Text == tabControl1.SelectedTab.Text)
                            {
                                bb.event_btn.Text = txt.Text;
                            }
                        }
                    }
                    checkRenamePlaylistToolstrip(tabControl1.SelectedTab.Text, txt.Text );
                    TabPage tp = tabControl1.SelectedTab;
                    renameTabPage(ref tp, txt.Text );
                }

                // The menus are rebuilt only after the rename so they list the new title.
                txt.Dispose();
                refreshPlaylistCBEntrys();
                setPlaylistToolstrip();

            }
        }
        /// <summary>
        /// With no argument, copies the OSC message box, but only if it has text, since
        /// Clipboard.SetText rejects an empty string. Otherwise it copies msg as given.
        /// </summary>
        public void copyOSCAdresse(string msg = "")
        {
            if (msg == "")
            {
                if (oscMessage.Text != null && oscMessage.Text != "")
                {
                    Clipboard.SetText(oscMessage.Text);
                }
            }
            else
            {
                Clipboard.SetText(msg);
            }
        }
        /// <summary>
        /// Adds a folder node at the top level of the tree and returns it so callers can attach
        /// children.
        /// </summary>
        private TreeFolder addFolderNode(Controls._00Generic.BMTreeview tree, string name, string text)
        {
            TreeFolder item_bm = new TreeFolder(name, text);
            tree.Nodes.Add(item_bm);
            return item_bm;
        }
        public TreeRoot addRootNode(Controls._00Generic.BMTreeview tree, string name, string text)
        {
            TreeRoot item_bm = new TreeRoot(name, text);
            tree.Nodes.Add(item_bm);
            return item_bm;
        }
        /// <summary>
        /// Sends the ASCII text "BMReset" as one UDP datagram to broadcastAddress on port 3322.
        /// IPAddress.Parse throws if broadcastAddress is not a valid address.
        /// </summary>
        public void resetConnection()
        {
            UdpClient client = new UdpClient();

            IPEndPoint ip3 = new IPEndPoint(IPAddress.Parse(broadcastAddress), 3322);

            Byte[] sendBytes = Encoding.ASCII.GetBytes("BMReset");
            client.Send(sendBytes, sendBytes.Length, ip3);
            client.Close();
            client.Dispose();
        }
        /// <summary>
        /// Returns null both for a null tab and for a tab without a "playlistControl" child.
        /// </summary>
        private PlaylistControl getPlaylistControl(TabPage tp)
        {
            if (tp == null) { return null; }
            PlaylistControl c = (PlaylistControl)tp.Controls["playlistControl"];
            return c;
        }

        /// <summary>
        /// Swaps two slots everywhere they are stored. Each grid receives the indexes plus one,
        /// while the JSON "files" arrays use them unchanged. If any tab lacks a playlist control,
        /// the method returns before the JSON swap.
        /// </summary>
        public void changeSlotOrder(int indexNew,int indexOld)
        {
            foreach(TabPage tp in tabControl1.TabPages)
            {
                PlaylistControl c = getPlaylistControl(tp);
                if(c == null) { return; }
                c.changeOrder(indexNew + 1, indexOld + 1);
            }
            foreach(JObject p in new JObject[] { json_multirotation, json_textcompositions, json_compositions })
            {
                foreach(JProperty j in p.Children().OfType<JProperty>())
                {
                    var value = j.First;
                    if(value != null)
                    {
                        JArray files = ((JArray)value["files"]);
                        // The swap is skipped unless both indexes fit the array. For example, with
                        // 3 files, swapping 0 and 3 is skipped.
                        if ((files != null) && (files.Count() > indexNew) && (files.Count() > indexOld))
                        {
                            var swap = files[indexOld];
                            files[indexOld] = files[indexNew];
                            files[indexNew] = swap;

                        }
                        
                    }
                }
            }
        }
        /// <summary>
        /// Loading stops when checkCodemeter returns true. Otherwise the user picks a .bm file and
        /// loadFile reads it.
        /// </summary>
        private void load_Click(object sender, EventArgs e)
        {
            if (checkCodemeter()) { return; }
            var fileDialog = new OpenFileDialog();
            fileDialog.DefaultExt = "bm";
            fileDialog.Filter = "Config (*.bm)|*.bm";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Open document 
                string filename = fileDialog.FileName;
                loadFile(filename);
            }

        }
        /// <summary>
        /// Returns checkStore's result only when the dongle check passes. A failed check or a
        /// thrown exception returns false, and the exception is logged through debugger_write.
        /// </summary>
        private bool checkCodemeter()
        {
            try
            {
                var codemeter = new CodemeterProtection();
                if (codemeter.checkDongle(true, this))
                {
                    return checkStore();
                }
            }
            catch (Exception ex)
            {
                debugger_write(ex, "Codemeter Runtime is missing! Please Re-Install Engine with Codemeter Runtime. ");
            }
            return false;
        }
        /// <summary>
        /// Puts file at the front of the recent list stored under CommonApplicationData, creating
        /// both folders if they are missing. The new list is file followed by up to five earlier
        /// entries, so [a,b,c,d,e,f] opening x becomes [x,a,b,c,d,e]. An unreadable or invalid
        /// recent.json is treated as empty.
        /// </summary>
        private void setOpenRecent(string file)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path += "\\JALRERIX Tools";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path += "\\JALRERIX Banden Control";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path += "\\";
            JArray reList = new JArray();
            JArray newList = new JArray();
            if (File.Exists(path + "recent.json"))
            {
                try
                {
                    reList = JArray.Parse(File.ReadAllText(path + "recent.json"));
                }
                catch
                {
                }
            }
            newList.Add(file);
            for (int i = 0; i < 5; i++)
            {
                if (i < reList.Count())
                {
                    // If the file is already first, nothing is written and the menu is not
                    // rebuilt. A copy further down the list is kept alongside the new entry.
                    if (i == 0 && reList[0].ToString() == file) 
                    {
                        return;
                    }
                    newList.Add(reList[i]);
                }
            }
            // The file is saved before initOpenRecent and setOpenRecentList run, so the menu is
            // rebuilt from the list just written.
            File.WriteAllText(path + "recent.json", newList.ToString());
            initOpenRecent();
            setOpenRecentList();
        }
    }
}
