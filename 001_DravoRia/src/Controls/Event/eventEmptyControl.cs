using System;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia.Controls.Event
{
    /// <summary>
    /// One place of the event panel. bmPanel1 holds the event button named "btn" when there is
    /// one; the label clear_lb shows while the place is empty.
    /// </summary>
    public partial class eventEmptyControl : UserControl
    {
        public eventEmptyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts an event button for the playlist name into this place. state is the type as the
        /// show file keeps it: "event", "overlay", "shortcut" or "continue".
        /// </summary>
        public void addBtn(string name, string state, Form34 main, int index)
        {
            eventControlBtn btn = new eventControlBtn(main);
            btn.Name = "btn";
            btn.Dock = DockStyle.Fill;
            btn.event_btn.Text = name;
            btn.setIndex(index);
            switch (state)
            {
                case "overlay": btn.isOverlay(); break;
                case "shortcut": btn.isShortcut(); break;
                case "continue": btn.isContinue(); break;
                default: btn.isEvent(); break;
            }
            clear_lb.Visible = false;
            bmPanel1.Controls.Add(btn);
        }

        /// <summary>
        /// Only a playlist tab dragged from the main tab control is taken.
        /// </summary>
        private void bmPanel1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(TabPage)) == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
            bmPanel1.BackColor = Color.Gray;
        }

        private void bmPanel1_DragLeave(object sender, EventArgs e)
        {
            bmPanel1.BackColor = Color.FromArgb(64, 64, 64);
        }

        private void bmPanel1_DragDrop(object sender, DragEventArgs e)
        {
            bmPanel1.BackColor = Color.FromArgb(64, 64, 64);
            TabPage tab = (TabPage)e.Data.GetData(typeof(TabPage));
            addBtn(tab.Text, "event", (Form34)FindForm(), Parent.Controls.GetChildIndex(this));
        }
    }
}
