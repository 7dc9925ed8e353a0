using System;
using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// One overlay layer of the engines. Its Tag is the layer id (setTag); fileBox shows the media
    /// dropped from the project tree and keeps its handle in its Tag. textBox1 holds the overlay's
    /// name, which is also its Name, and names the opacity fader "&lt;name&gt;-opacity".
    /// </summary>
    public partial class OverlayControl : UserControl
    {
        private Form34 mainForm;

        public OverlayControl()
        {
            InitializeComponent();
        }

        public void init(Form34 main)
        {
            mainForm = main;
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        public void setTag(int tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// The fader address by layer id and by name, pair by pair, so that a command written with
        /// the id can be turned into one with the name.
        /// </summary>
        public string[] getOverlayWithTag()
        {
            return new string[] { "/" + Tag + "-opacity" };
        }

        public string[] getOverlayWithName()
        {
            return new string[] { "/" + Name + "-opacity" };
        }

        /// <summary>
        /// Sends the media and the opacity, to one client or, with null, to all.
        /// </summary>
        public void sendValues(ClientsControl client = null)
        {
            sendPath(client);
            send("setOpacity", bmFader1.Value / 100d, client);
        }

        /// <summary>
        /// An empty box, or a handle that the show no longer knows, clears the layer.
        /// </summary>
        private void sendPath(ClientsControl client)
        {
            string handle = fileBox.Tag as string;
            if (mainForm == null || string.IsNullOrEmpty(handle) || mainForm.json_filenames[handle] == null)
            {
                send("path", "none", client);
                return;
            }

            send("path", (string)mainForm.json_filenames[handle]["fullname"], client);
            send("playback", "play", client);
        }

        private void send(string key, object token, ClientsControl client = null)
        {
            if (mainForm == null || Tag == null)
                return;

            mainForm.client_send(client, (int)Tag, key, token, LayerClass.Overlay);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            textBox1.Text = Name;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Name = textBox1.Text;
            bmFader1.Name = Name + "-opacity";
        }

        private void fileBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = mainForm != null && mainForm.dragTreeNode != null ? e.AllowedEffect : DragDropEffects.None;
        }

        /// <summary>
        /// The node kept on mainForm is the one dragged; its Name is the media handle. Media that
        /// is still converting is refused.
        /// </summary>
        private void fileBox_DragDrop(object sender, DragEventArgs e)
        {
            if (mainForm.dragTreeNode == null)
                return;

            string index = mainForm.dragTreeNode.Name;
            if (mainForm.json_filenames[index] != null && (string)mainForm.json_filenames[index]["codec"] != "converting")
            {
                fileBox.Tag = index;
                fileBox.Text = (string)mainForm.json_filenames[index]["name"];
            }
            mainForm.dragTreeNode = null;
        }

        /// <summary>
        /// Runs on a drop and when the project tree clears the box after removing the media.
        /// </summary>
        private void fileBox_TextChanged(object sender, EventArgs e)
        {
            sendPath(null);
        }

        private void bmFader1_ValueChanged(object sender, EventArgs e)
        {
            send("setOpacity", bmFader1.Value / 100d);
        }

        /// <summary>
        /// The overlay disposes itself; whoever listens to Disposed takes it out of the show.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you really sure to delete this Overlay?", "Delete Overlay", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                Dispose();
            }
        }
    }
}
