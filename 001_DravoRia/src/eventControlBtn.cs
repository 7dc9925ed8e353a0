/*
 * A user control wrapping one button that stands for an event, in one of four modes set from its
 * context menu or from the public is* methods. The mode sets the button border color, the OSC
 * address shown on hover, and whether a click also sends a UDP "event" message; every click is
 * passed to the main form's event_take2 with the mode. Dropping a TabPage renames the button after
 * that tab, and "Remove" disposes the control and notifies the main form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia
{
    public partial class eventControlBtn : UserControl
    {
        public enum eventType
        {
            normal = 1,
            shortcut = 2,
            continues = 3,
            overaly = 4,
            UNKNOWN = 5
        }

        /// <summary>
        /// Reverses the type strings built in event_btn_MouseEnter, so each mode round-trips; any
        /// other string, null included, gives UNKNOWN.
        /// </summary>
        public static eventType getEventType(string type)
        {
            switch (type)
            {
                case "event":
                    return eventType.normal;
                case "eventContinue":
                    return eventType.continues;
                case "eventOverlay":
                    return eventType.overaly;
                case "eventShortcut":
                    return eventType.shortcut;
            }
            return eventType.UNKNOWN;
        }

        private eventType m_type = eventType.normal;
        /// <summary>
        /// Stays -1 until setIndex is called; it is the only argument of the UDP event message.
        /// </summary>
        private int m_index = -1;

        private Form34 mainForm;
        public eventControlBtn(Form34 main)
        {
            mainForm = main;
            InitializeComponent();

            // Skinning runs after InitializeComponent so the designer-created button already
            // exists to be styled.
            DravoRia.Skinning.setSkin(this, main.privateFonts);
        }

        public eventType getEventType()
        {
            return m_type;
        }

        /// <summary>
        /// The sibling "clear_lb" is found through Parent before Dispose, since disposing detaches
        /// this control from its parent; Cancel leaves everything untouched.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Remove Event?", "Shure?", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                return;
            this.Parent.Controls["clear_lb"].Visible = true;

            this.Dispose();
            mainForm.removeEventBtn();


        }

        /// <summary>
        /// File drops and drags carrying a TreeNode or SlotsElement format are refused; anything
        /// else, including data with no formats, is accepted and highlighted gray until leave or
        /// drop.
        /// </summary>
        private void eventControlBtn_DragEnter(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            if ((formats.Length != 0))
            {
                if ((((string[])e.Data.GetData(DataFormats.FileDrop, false)) != null))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                foreach (string f in formats)
                {
                    if (((f == "System.Windows.Forms.TreeNode") || (f == "DravoRia.SlotsElement")))
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                }
            }

            e.Effect = e.AllowedEffect;
            this.BackColor = Color.Gray;
        }

        private void eventControlBtn_DragLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(64, 64, 64);
        }

        private void eventControlBtn_DragDrop(object sender, DragEventArgs e)
        {
            // Only a TabPage payload renames the button; the "show" menu entry later looks up the
            // tab by this same text.
            TabPage tmp = (TabPage)e.Data.GetData(typeof(TabPage));
            if (tmp != null)
            {
                event_btn.Text = tmp.Text;
            }

            this.BackColor = Color.FromArgb(64, 64, 64);
        }

        public void setIndex(int index)
        {
            m_index = index;
        }


        private void event_btn_Click(object sender, EventArgs e)
        {
            // Shortcut buttons skip the UDP message but still reach event_take2 below.
            if (m_type != eventType.shortcut)
            {
                mainForm.udp_send(
                    new string[] { "event", ((DravoRia.Controls._00Generic.BMButton)sender).Name },
                    new object[] { m_index }
                    );
            }
            mainForm.event_take2(sender, e, m_type);
        }

        private void event_btn_MouseEnter(object sender, EventArgs e)
        {
            // Falls back to the hosting form when no main form was supplied.
            if(mainForm == null)
            {
                mainForm = (Form34)this.ParentForm;
            }

            // For example, an overlay button titled "Intro" shows "/osc/eventOverlay/Intro";
            // normal mode keeps the default "event".
            string type = "event";
            switch (m_type)
            {
                case eventType.shortcut: type = "eventShortcut"; break;
                case eventType.continues: type = "eventContinue"; break;
                case eventType.overaly: type = "eventOverlay"; break;

            }
            Button tmp = (Button)sender;
            mainForm.oscMessage.Text = "/osc/" + type + "/" + tmp.Text;
        }


        private void ToolStripMenuItem_DropDownItemClicked(System.Object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu clicks are matched by item text, so renaming the "show" item breaks this
            // branch.
            if (e.ClickedItem.Text == "show")
            {
                mainForm.tabControl1.SelectedTab = mainForm.tabControl1.TabPages[this.event_btn.Text];
            }

        }

        private void copyOSCAdresseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainForm.copyOSCAdresse("");
        }

        /// <summary>
        /// These public setters reuse the menu handlers, which ignore their sender and args, so
        /// passing null is harmless.
        /// </summary>
        public void isEvent()
        {
            eventItem_Click(null, null);
        }
        public void isContinue()
        {
            continuePlaylistToolStripMenuItem_Click(null,null);
        }
        public void isShortcut()
        {
            shortcutItem_Click(null, null);

        }
        public void isOverlay()
        {
            eventOverlay_Click(null, null);

        }

        private void eventItem_Click(object sender, EventArgs e)
        {
            m_type = eventType.normal;
            this.event_btn.FlatAppearance.BorderColor = Color.Silver;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Colors are reread from Skinning on every opening so a changed theme shows without
            // rebuilding the menu.
            if (contextMenuStrip1.BackColor != Color.Transparent)
            {

                contextMenuStrip1.BackColor = Skinning.getBackColor();
            }
            foreach (ToolStripItem item in contextMenuStrip1.Items)
            {
                item.BackColor = Skinning.getBackColor();
                item.ForeColor = Skinning.getForeColor();
            }
        }

        private void shortcutItem_Click(object sender, EventArgs e)
        {
            // Border colors mark the mode: silver normal, green shortcut, red continue, cyan
            // overlay.
            m_type = eventType.shortcut;
            this.event_btn.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
        }

        private void continuePlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_type = eventType.continues;
            this.event_btn.FlatAppearance.BorderColor = Color.FromArgb(255, 0, 0);
        }

        private void eventOverlay_Click(object sender, EventArgs e)
        {
            m_type = eventType.overaly;
            this.event_btn.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255);
        }
    }
}
