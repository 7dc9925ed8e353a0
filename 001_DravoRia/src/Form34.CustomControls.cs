using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BM_OSC;
using DravoRia.Controls._00Generic;
using DravoRia.Controls.SubMain;

namespace DravoRia
{
    public partial class Form34 : Form
    {
        private System.Timers.Timer clock;

        /// <summary>
        /// The designer's pages are placeholders; Form34_Load and the project load add the real
        /// playlist tabs.
        /// </summary>
        private void initTabControl()
        {
            tabControl1.TabPages.Clear();
        }

        /// <summary>
        /// The config panel lies over the playlists and shows while config_button is on. The
        /// clock that drives Clock_Elapsed starts here too.
        /// </summary>
        private void initConfigControl()
        {
            config_Control = new config_control();
            config_Control.Dock = DockStyle.Fill;
            configPanel.Controls.Add(config_Control);
            config_Control.init(this);
            config_button.Click += (s, e) =>
            {
                configPanel.Visible = config_button.state;
                configPanel.BringToFront();
            };

            clock = new System.Timers.Timer(1000);
            clock.Elapsed += (s, e) => Clock_Elapsed();
            clock.Start();
        }

        private void file_btn_Click(object sender, EventArgs e)
        {
            bmTabControl1.SelectedTab = tree;
        }

        private void custom_btn_Click(object sender, EventArgs e)
        {
            bmTabControl1.SelectedTab = remoting;
        }

        private void gotoClients_Click(object sender, EventArgs e)
        {
            showConfigPage("clients");
        }

        /// <summary>
        /// Cancels the running upload. Its file and the rest stay queued, and the upload timer
        /// starts them again only when Upload is pressed.
        /// </summary>
        private void abortUpload_Click(object sender, EventArgs e)
        {
            upload.Enabled = false;
            worker.CancelAsync();
        }

        /// <summary>
        /// Shows the "noSlots" placeholder in the centre panel; loading a show with slots removes it.
        /// </summary>
        private void noSlots()
        {
            if (centerPanel.Controls["noSlots"] != null) return;
            Label label = new Label();
            label.Name = "noSlots";
            label.Text = "No slots yet: add them in Config, Slots.";
            label.AutoSize = true;
            label.Dock = DockStyle.Bottom;
            centerPanel.Controls.Add(label);
        }

        /// <summary>
        /// Uploads a file to the client's FTP service (port ftpPort, anonymous). Below the FTP root
        /// the file keeps its local path without the drive, under the letter of the client's drive
        /// when one is chosen. The row's progress cell shows the percentage; a cancel of the upload
        /// worker stops the transfer.
        /// </summary>
        private void uploadFTP(string file, string ip, string drive, ref DataGridViewRow row)
        {
            DataGridViewRow progressRow = row;
            string path = file.Replace('\\', '/');
            if (path.Length > 1 && path[1] == ':') path = path.Substring(2);
            path = path.TrimStart('/');
            if (drive != "") path = drive.Substring(0, 1) + "/" + path;

            try
            {
                string url = "ftp://" + ip + ":" + ftpPort;
                string[] parts = path.Split('/');
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    url += "/" + parts[i];
                    try
                    {
                        FtpWebRequest mkdir = (FtpWebRequest)WebRequest.Create(url);
                        mkdir.Method = WebRequestMethods.Ftp.MakeDirectory;
                        mkdir.GetResponse().Close();
                    }
                    catch (WebException)
                    {
                        // The folder exists already.
                    }
                }

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url + "/" + parts[parts.Length - 1]);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                using (FileStream source = File.OpenRead(file))
                using (Stream target = request.GetRequestStream())
                {
                    byte[] buffer = new byte[65536];
                    long done = 0;
                    int read;
                    while (!worker.CancellationPending && (read = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        target.Write(buffer, 0, read);
                        done += read;
                        string percent = (done * 100 / Math.Max(1, source.Length)) + "%";
                        file_transfer.BeginInvoke(new Action(() => progressRow.Cells["progress"].Value = percent));
                    }
                }
                if (worker.CancellationPending) request.Abort(); else request.GetResponse().Close();
            }
            catch (Exception ex)
            {
                debugger_write(ex, "Upload " + file + " to " + ip);
            }
        }

        /// <summary>
        /// Copies the name of the control the mouse was last over.
        /// </summary>
        public void copyName()
        {
            Control control = lastMouseControl as Control;
            if (control != null && control.Name != "")
            {
                Clipboard.SetText(control.Name);
            }
        }

        /// <summary>
        /// The OSC address that reaches a control, as the remote control API takes it: by its
        /// type and name, or as a playlist's numeric control when a playlist name is given.
        /// </summary>
        private string getMouseEnterText(object sender, string playlistName)
        {
            Control control = sender as Control;
            if (control == null || control.Name == "") return "";
            if (playlistName != "") return "/osc/playlist/numeric/" + playlistName + "/" + control.Name;
            if (control is Button) return "/osc/button/" + control.Name;
            if (control is BMFader) return "/osc/tb/" + control.Name;
            if (control is ComboBox) return "/osc/cb/" + control.Name;
            if (control is CheckBox) return "/osc/checkbox/" + control.Name;
            if (control is NumericUpDown) return "/osc/numeric/" + control.Name;
            return "";
        }

        /// <summary>
        /// An event button has removed itself: nothing may point at it any more.
        /// </summary>
        public void removeEventBtn()
        {
            lastMouseControl = null;
            oscMessage.Text = "";
        }

        #region custom Remote Control
        /// <summary>
        /// Runs a custom control's command (its Tag, an OSC address) through the OSC remote control,
        /// with the control's value as argument for faders and numerics.
        /// </summary>
        private void runCustomCommand(Control control, object value)
        {
            if (control.Tag == null || control.Tag.ToString() == "") return;
            OSCListener.OSCReceivedEventArgs e = new OSCListener.OSCReceivedEventArgs();
            e.address = control.Tag.ToString();
            if (value != null) e.arguments.Add(value);
            config_Control.getOscRemoting().Listener_OSCReceived(control, e);
        }

        private void CustomControl_Click(object sender, EventArgs e)
        {
            if (moveControl) return;
            runCustomCommand((Control)sender, null);
        }

        /// <summary>
        /// timer1_Tick clears remoteChange while it mirrors a value; only a user's change is sent.
        /// </summary>
        private void CustomControl_ValueChanged(object sender, EventArgs e)
        {
            BMFader fader = sender as BMFader;
            if (fader != null && fader.remoteChange)
            {
                runCustomCommand(fader, fader.Value);
            }
            BMNumericUpDown numeric = sender as BMNumericUpDown;
            if (numeric != null && numeric.remoteChange)
            {
                runCustomCommand(numeric, (int)numeric.Value);
            }
        }

        private void CustomControl_MouseEnter(object sender, EventArgs e)
        {
            customControlOver = (Control)sender;
            lastMouseControl = sender;
        }

        private void CustomControl_MouseLeave(object sender, EventArgs e)
        {
            customControlOver = null;
        }

        /// <summary>
        /// In move mode a left press picks the control up where it was grabbed.
        /// </summary>
        private void CustomControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (moveControl && e.Button == MouseButtons.Left)
            {
                customControlMove = (Control)sender;
                mouseDownLocation = e.Location;
            }
        }

        private void CustomControl_MouseUp(object sender, MouseEventArgs e)
        {
            customControlMove = null;
        }

        private void CustomControlMove_MouseMove(object sender, MouseEventArgs e)
        {
            if (customControlMove == null || customControlMove != sender) return;
            customControlMove.Left += e.X - mouseDownLocation.X;
            customControlMove.Top += e.Y - mouseDownLocation.Y;
        }

        /// <summary>
        /// Adds the chosen kind of custom control where the panel was right-clicked.
        /// </summary>
        private void customControl_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Control control;
            if (e.ClickedItem == customButtons)
            {
                BMButton button = new BMButton();
                button.Size = new Size(100, 40);
                button.Text = "Button";
                button.Click += CustomControl_Click;
                button.MouseLeave += CustomControl_MouseLeave;
                control = button;
            }
            else if (e.ClickedItem == customFaders)
            {
                BMFader fader = new BMFader();
                fader.Size = new Size(200, 30);
                fader.ValueChanged += CustomControl_ValueChanged;
                control = fader;
            }
            else if (e.ClickedItem == numericToolStripMenuItem)
            {
                BMNumericUpDown numeric = new BMNumericUpDown();
                numeric.Width = 50;
                numeric.ValueChanged += CustomControl_ValueChanged;
                control = numeric;
            }
            else if (e.ClickedItem == labelToolStripMenuItem)
            {
                control = new Label();
                control.Text = "Label";
                ((Label)control).AutoSize = true;
            }
            else
            {
                return;
            }
            control.Location = coordinates;
            control.ContextMenuStrip = customControlItem;
            control.MouseEnter += CustomControl_MouseEnter;
            control.MouseDown += CustomControl_MouseDown;
            control.MouseUp += CustomControl_MouseUp;
            control.MouseMove += CustomControlMove_MouseMove;
            customControlPanel.Controls.Add(control);
        }

        /// <summary>
        /// Opens the properties of the custom button that the menu was opened on.
        /// </summary>
        private void commandItem_Click(object sender, EventArgs e)
        {
            BMButton button = customControlItem.SourceControl as BMButton;
            if (button == null) return;
            CustomButtonProperties properties = new CustomButtonProperties();
            properties.init(this);
            properties.initBtn(button);
            properties.Show();
        }

        private void removeItem_Click(object sender, EventArgs e)
        {
            customControlItem.SourceControl?.Dispose();
        }
        #endregion
    }
}
