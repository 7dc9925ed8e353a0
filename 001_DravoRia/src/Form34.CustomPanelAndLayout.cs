/*
 * Keeps a user-built remote control panel in step with the form's real controls, and also handles
 * playlist tabs, a project-tree splitter and a blinking client panel. The remote panel refresh
 * runs on timer1, which runs only while the "Remoting" tab is selected. Each label, fader and
 * numeric box on customControlPanel carries a '/'-separated Tag: segment 2 names a kind
 * ("numeric", "tb" or "client") and segment 3 names the source control or client to mirror. The
 * splitter handlers share resizeProjectTree: a left click near the column edge sets it, moves then
 * widen the column, and a left release clears it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BM_OSC;
using DravoRia.Controls._00Generic;
using DravoRia;
using Newtonsoft.Json.Linq;
using System.Resources;
using VncSharp;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;
using Ionic.Zlib;
using Ionic.Crc;
using GemBox.Spreadsheet;

namespace DravoRia
{
    public partial class Form34 : Form
    {   
        #region Debugging
        #region custom Remote Control
        /// <summary>
        /// Each tick reads the Tag, e.g. "x/y/numeric/nudGain", and copies the value of the control
        /// named nudGain (searched recursively on the form) into the panel item. Any exception ends
        /// the whole pass and is logged under "Custom Timer".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                foreach (Label lb in customControlPanel.Controls.OfType<Label>())
                {

                    if (lb.Tag == null) continue;
                    if (lb.Tag.ToString() == "") continue;

                    // With fewer than four segments or an empty fourth one, the label just shows
                    // its raw Tag text.
                    if (lb.Tag.ToString().Split('/').Length <= 3 || lb.Tag.ToString().Split('/')[3] == null || lb.Tag.ToString().Split('/')[3] == "")
                    {
                        lb.Text = lb.Tag.ToString();
                    }
                    else
                    {
                        if (lb.Tag.ToString().Split('/').Length < 4 || this.Controls.Find(lb.Tag.ToString().Split('/')[3], true).Length == 0)
                        {
                            // A missing control shows the raw Tag, but "client" tags name entries
                            // in clients rather than form controls, so they go on to the lookup
                            // below.
                            if (lb.Tag.ToString().Split('/')[2] != "client")
                            {
                                lb.Text = lb.Tag.ToString();
                                continue;
                            }
                        }
                        if (lb.Tag.ToString().Split('/')[2] == "numeric")
                        {
                            BMNumericUpDown nud = (BMNumericUpDown)this.Controls.Find(lb.Tag.ToString().Split('/')[3], true)[0];
                            if (nud == null) continue;
                            lb.Text = nud.Value.ToString();

                        }
                        else if (lb.Tag.ToString().Split('/')[2] == "tb")
                        {

                            BMFader bmfader = (BMFader)this.Controls.Find(lb.Tag.ToString().Split('/')[3], true)[0];
                            if (bmfader == null) continue;
                            lb.Text = bmfader.Value.ToString();

                        }
                        else if (lb.Tag.ToString().Split('/')[2] == "client")
                        {
                            // Copies the first client whose nameClient matches segment 3, taking
                            // both the state text and its colour; when both already match, nothing
                            // is assigned.
                            for (int i = 0; i < clients.Count(); i++)
                            {
                                if (clients[i].nameClient == lb.Tag.ToString().Split('/')[3])
                                {
                                    if (lb.Text == clients[i].stateLb.Text && lb.ForeColor == clients[i].stateLb.ForeColor) break;
                                    lb.Text = clients[i].stateLb.Text;
                                    lb.ForeColor = clients[i].stateLb.ForeColor;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // An unknown kind in segment 2 also falls back to showing the raw Tag.
                            lb.Text = lb.Tag.ToString();
                        }
                    }
                }

                // Faders whose changeAllowed is false are left alone.
                foreach (BMFader bmfader in customControlPanel.Controls.OfType<BMFader>())
                {
                    if (bmfader.Tag == null) continue;
                    if (bmfader.Tag.ToString() == "") continue;
                    if (!bmfader.changeAllowed) continue;
                    // A tag with fewer than four segments, or an empty fourth one, is skipped.
                    if (bmfader.Tag.ToString().Split('/').Length <= 3 || bmfader.Tag.ToString().Split('/')[3] == null || bmfader.Tag.ToString().Split('/')[3] == "") continue;

                    if (bmfader.Tag.ToString().Split('/').Length < 3 || this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true).Length == 0) continue;

                    if (bmfader.Tag.ToString().Split('/')[2] == "numeric")
                    {
                        BMNumericUpDown nud = (BMNumericUpDown)this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true)[0];
                        if (nud == null) continue;
                        // The value is copied only when it lies within this fader's
                        // Minimum..Maximum, and the cast drops any fraction, e.g. 3.7 becomes 3.
                        if (nud.Value >= bmfader.Minimum && nud.Value <= bmfader.Maximum)
                        {
                            // remoteChange is false only while the mirrored value is assigned, and
                            // is set back to true straight after.
                            bmfader.remoteChange = false;
                            bmfader.Value = (int)nud.Value;
                            bmfader.remoteChange = true;
                        }

                    }
                    else if (bmfader.Tag.ToString().Split('/')[2] == "tb")
                    {
                        BMFader bmfader2 = (BMFader)this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true)[0];
                        if (bmfader2 == null) continue;
                        if (bmfader2.Value >= bmfader.Minimum && bmfader2.Value <= bmfader.Maximum)
                        {
                            bmfader.remoteChange = false;
                            bmfader.Value = bmfader2.Value;
                            bmfader.remoteChange = true;
                        }

                    }
                }
                // Numeric boxes follow the same rules as the faders above, range check and
                // remoteChange toggle included.
                foreach (BMNumericUpDown bmfader in customControlPanel.Controls.OfType<BMNumericUpDown>())
                {
                    if (bmfader.Tag == null) continue;
                    if (bmfader.Tag.ToString() == "") continue;
                    if (!bmfader.changeAllowed) continue;
                    if (bmfader.Tag.ToString().Split('/').Length <= 3 || bmfader.Tag.ToString().Split('/')[3] == null || bmfader.Tag.ToString().Split('/')[3] == "") continue;

                    if (bmfader.Tag.ToString().Split('/').Length < 3 || this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true).Length == 0) continue;

                    if (bmfader.Tag.ToString().Split('/')[2] == "numeric")
                    {
                        BMNumericUpDown nud = (BMNumericUpDown)this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true)[0];
                        if (nud == null) continue;
                        if (nud.Value >= bmfader.Minimum && nud.Value <= bmfader.Maximum)
                        {
                            bmfader.remoteChange = false;
                            bmfader.Value = (int)nud.Value;
                            bmfader.remoteChange = true;
                        }

                    }
                    else if (bmfader.Tag.ToString().Split('/')[2] == "tb")
                    {
                        BMFader bmfader2 = (BMFader)this.Controls.Find(bmfader.Tag.ToString().Split('/')[3], true)[0];
                        if (bmfader2 == null) continue;
                        if (bmfader2.Value >= bmfader.Minimum && bmfader2.Value <= bmfader.Maximum)
                        {
                            bmfader.remoteChange = false;
                            bmfader.Value = bmfader2.Value;
                            bmfader.remoteChange = true;
                        }

                    }
                }

            }
            catch (Exception exep)
            {
                debugger_write(exep, "Custom Timer");
            }
        }
        /// <summary>
        /// A right click leaves move mode, stores the cursor position in the panel's own
        /// coordinates, and clears the control picked for moving.
        /// </summary>
        private void customControlPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                moveControl = false;
                coordinates = customControlPanel.PointToClient(Cursor.Position);
                customControlMove = null;
                moveMode_lb.Visible = false;
            }
        }

        /// <summary>
        /// Turns on move mode and shows the label that marks it.
        /// </summary>
        private void moveMenuItem_Click(object sender, EventArgs e)
        {
            moveControl = true;
            moveMode_lb.Visible = true;
        }

        #endregion

        /// <summary>
        /// Duplicates the selected tab's playlist into a new tab from prepareTabPage, copying each
        /// cell's Value and Tag row by row. It returns quietly when either tab has no
        /// "playlistControl". Errors go to the debugger text box.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                PlaylistControl selplayll = (PlaylistControl)tabControl1.SelectedTab.Controls["playlistControl"];
                if (selplayll == null)
                {
                    return;
                }
                TabPage page = prepareTabPage();
                PlaylistControl selnewll = (PlaylistControl)page.Controls["playlistControl"];
                if (selnewll == null) return;

                for (int i = 0; i < selplayll.dgw.Rows.Count; i++)
                {
                    selnewll.dgw.Rows.Add();
                    // Columns are counted on the new grid, so both grids are expected to share the
                    // same column layout.
                    for (int e2 = 0; e2 < selnewll.dgw.Columns.Count; e2++)
                    {
                        selnewll.dgw.Rows[i].Cells[e2].Value = selplayll.dgw.Rows[i].Cells[e2].Value;
                        selnewll.dgw.Rows[i].Cells[e2].Tag = selplayll.dgw.Rows[i].Cells[e2].Tag;
                    }

                }
                // setPlaylistToolstrip runs both before and after the new tab is added and
                // selected.
                setPlaylistToolstrip();
                tabControl1.TabPages.Add(page);
                tabControl1.SelectedTab = page;
                tabControl1.Refresh();
                refreshPlaylistCBEntrys();
                tabcontrolPlayedChange(false);
                setPlaylistToolstrip();
            }
            catch (Exception f)
            {
                debugger.AppendText(f.ToString() + Environment.NewLine);
            }

        }

        /// <summary>
        /// When the double-click option is set in the config, the player's playlist box takes the
        /// selected tab's name.
        /// </summary>
        private void tabControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (config_Control.playlistDoubleClick.Checked)
            {
                player1.playlist_cb.Text = tabControl1.SelectedTab.Text;
            }
        }

        private void hidePlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            debugger_write(null, "Not Working Currently");

        }
        private void copyNameToolStripName_Click(object sender, EventArgs e)
        {
            copyName();
        }

        private void copyOSCAdresseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyOSCAdresse("");
        }
        /// <summary>
        /// Sends "getLayerProps" to client -1 and logs the raw reply. It then checks that "result"
        /// is an array of arrays of layer objects.
        /// </summary>
        public void bmButton1_Click(object sender, EventArgs e)
        {
            client_send(-1, "getLayerProps", "", LayerClass.Layer, s =>
            {

                debugger_write(null, s);
                try
                {
                    JArray jArrray = (JArray)JObject.Parse(s)["result"];
                    for (int i = 0; i < jArrray.Count; i++)
                    {
                        JArray layerprops = (JArray)jArrray[i];
                        for (int e2 = 0; e2 < layerprops.Count; e2++)
                        {
                            JObject layer = (JObject)layerprops[e2];
                            string path = (string)layer["path"];
                            // Replaces the path's first character with "C", e.g. "A/1" becomes
                            // "C/1"; an empty path throws and is caught below.
                            layer["path"] = "C" + path.Substring(1, path.Length - 1);
                            layerprops[e2] = layer;
                        }
                        jArrray[i] = layerprops;
                    }
                    // Only the first two entries are compared, after the path rewrite; a
                    // difference is only logged.
                    if (jArrray.Count > 1 && jArrray[0].ToString() != jArrray[1].ToString())
                    {
                        string j0 = jArrray[0].ToString();
                        string j1 = jArrray[1].ToString();
                        debugger_write(null, "not gleich");
                    }
                }
                catch
                {
                    debugger_write(null, "can't get layer props");
                }
                return;

            });



        }


        private void bmTabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            // timer1 runs only while the "Remoting" tab is showing, so the mirroring above stops
            // on the other tabs.
            if (bmTabControl1.SelectedTab.Text ==  "Remoting")
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
            }
        }
        #endregion


        private void toolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            Skinning.playlistSetRightClickSkin(toolStripMenuItem1);
        }

        private void tableLayoutPanel1_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// absolutePointX is the screen X of column 0's right edge: its width plus the panel's
        /// screen X. e.X and e.Y are compared with it directly.
        /// </summary>
        private void M_mouseMove_TheMouseMoved(MouseEventArgs e)
        {
            Point point_pointToScreen = tableLayoutPanel1.Location;
            Point point_pointToClient = tableLayoutPanel1.Location;

            float absolutePointX = tableLayoutPanel1.ColumnStyles[0].Width + PointToScreen(point_pointToScreen).X;
            int absolutePointY = PointToScreen(point_pointToClient).Y;
            if (resizeProjectTree)
            {

                // Example: a panel at screen X 100 with width 269 has its edge at 369; a mouse at
                // 380 gives DIFF 11, so the width becomes 280.
                float DIFF = e.X - absolutePointX;

                // A move that would make the width negative is ignored.
                if (tableLayoutPanel1.ColumnStyles[0].Width + DIFF< 0)
                {
                    return;
                }

                tableLayoutPanel1.ColumnStyles[0].Width += DIFF;
            }
            else
            {
                // The hot zone is ±3 px around the edge, from 30 px below the panel's top down to
                // its bottom; inside it the cursor becomes SizeWE.
                if (e.X >= absolutePointX - 3 && e.X <= absolutePointX + 3 && e.Y >= absolutePointY + 30 && e.Y <= absolutePointY + tableLayoutPanel1.Height)
                {
                    this.Cursor = Cursors.SizeWE;
                }
                else
                {
                    if (this.Cursor != Cursors.Default)
                    { this.Cursor = Cursors.Default; }
                }
            }

        }

        private void M_mouseMove_LeftUpClick(MouseEventArgs e)
        {
            resizeProjectTree = false;
        }

        private void M_mouseMove_LeftClick(MouseEventArgs e)
        {

            Point point_pointToScreen = tableLayoutPanel1.Location;
            Point point_pointToClient = tableLayoutPanel1.Location;

            float absolutePointX = tableLayoutPanel1.ColumnStyles[0].Width + PointToScreen(point_pointToScreen).X;
            int absolutePointY = PointToScreen(point_pointToClient).Y;
            // Resizing starts only when the press is inside the same zone and the hover handler
            // has already set the SizeWE cursor.
            if (e.X >= absolutePointX - 3 && e.X <= absolutePointX + 3 && e.Y >= absolutePointY + 30 && e.Y <= absolutePointY + tableLayoutPanel1.Height && this.Cursor == Cursors.SizeWE)
            {
                resizeProjectTree = true;
            }
        }

        public void resetLayout()
        {
            // 269 is the column width this reset restores.
            tableLayoutPanel1.ColumnStyles[0].Width = 269;
        }
        public void resetClientPanel()
        {
            bmPanel1.BackColor = Color.FromArgb(24, 34, 34);
            
        }
        /// <summary>
        /// Each tick swaps bmPanel1 between red and its normal colour, so the panel blinks while
        /// timer3 runs.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (bmPanel1.BackColor == Color.Red)
            {
                resetClientPanel();
            }
            else
            {
                bmPanel1.BackColor = Color.Red;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
