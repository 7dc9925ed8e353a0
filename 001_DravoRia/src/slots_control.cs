/*
 * Keeps the ordered list of media slots shown in a drag-and-drop panel in step with the main form.
 * Each slot owns a column in every playlist grid and in the log grid, a master fader control, and
 * four consecutive entries in the main form's layer list. The constructor and Add_Click create
 * slots, and removeSlot and drag-and-drop remove or reorder them; each path then renumbers the
 * slots and rebuilds the master controls. setLayer also rebuilds the layer list from slots, texts
 * and overlays and resends overlay, remap, media and colour state to clients, while drag-over
 * draws a red line where a drop would land.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DravoRia.Controls._00Generic;

namespace DravoRia
{
    public partial class slots_control : UserControl
    {

        /// <summary>
        /// Panel order and list order match, and after renumbering slot i has id i and owns grid
        /// column i + 1.
        /// </summary>
        public List<SlotsElement> slotsList;
        public SlotsElement lastSlot;
        private Form34 mainForm;
        private bool m_slotNrCanBeChanged = true;
        /// <summary>
        /// Y position of the drop line last drawn by DragOver, or -1 when no line is drawn;
        /// DragDrop resets it to -1.
        /// </summary>
        private int m_lastSlotLine = -1;


        //BUILD UP LIST
        public slots_control(List<SlotsElement> slots, Form34 main)
        {
            // mainForm is set before removeMasterSlots because that method reads it, which clears
            // master controls left from an earlier slot set before any new ones are built.
            mainForm = main;
            removeMasterSlots();
            this.InitializeComponent();
            Skinning.setSkin(this, mainForm.privateFonts);
            if (slots != null)
            {
                this.slotsList = slots;
                for (int i = 0; i < slots.Count; i++)
                {
                    // Slots without an owner are attached to this control, and an unset id of -1
                    // takes the list index.
                    if (slots[i].slots == null)
                    {
                        slots[i].slots = this;
                    }
                    if (slots[i].getId() == -1) slotsList[i].setId(i);
                    addMasterSlots(i);
                    // The log grid gets one row per slot, and all of that slot's cells are then
                    // emptied.
                    DataGridView dgwLog = (DataGridView)mainForm.config_Control.tabControl1.TabPages["log"].Controls["dgw"];
                    mainForm.config_Control.insertRowLog(i, dgwLog);
                    for (int j = 0; j < dgwLog.Rows.Count; j++)
                    {
                        // Slot i sits in column i + 1; its log cells are blanked.
                        dgwLog.Rows[j].Cells[i + 1].Value = "";
                        dgwLog.Rows[j].Cells[i + 1].Tag = "";
                    }
                }
            }
            else slotsList = new List<SlotsElement>();
            // Existing slots are placed in the panel at once instead of waiting for the Load
            // event.
            Slots_Load(null, null);
        }


        //ADD BUTTON CLICK AT LAST SLOT
        private void Add_Click(object sender, EventArgs e)
        {
            // A locked slot list takes no new slots.
            if (lock_slots.Checked)
                return;

            // When the player reports that it is playing, its play button is clicked before the
            // new slot changes the layout.
            if (mainForm.player1.play_button.state)
            {
                mainForm.player1.play_button.PerformClick();
            }

            SlotsElement slot = new SlotsElement(mainForm, this);
            // The id Count + 1 is only temporary, because setLayer at the end renumbers ids to
            // list positions. For example, with 3 slots the new one gets id 4 and the name "Slot
            // 4", and after setLayer its id is 3.
            slot.setId(slotsList.Count() + 1);
            slot.NameSlot = "Slot " + (slotsList.Count() + 1);

            this.slotsPanel1.Controls.Add(slot);
            this.slotsList.Add(slot);
            // displayIndex here is 1-based, the new list count.
            slot.displayIndex = this.slotsList.Count;
            if (slotsList.Count() == 1) lastSlot = slotsList[0];

            // Every playlist tab gets a row for the new slot, and its column (index
            // slotsList.Count) is emptied. For example, when the fourth slot is added,
            // insertRow(3) is called and column 4 is emptied.
            for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
            {
                PlaylistControl playlist = (PlaylistControl)mainForm.tabControl1.TabPages[i].Controls["playlistControl"];
                playlist.insertRow(slotsList.Count - 1);
                DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[i].Controls["playlistControl"].Controls["dgw"];
                for (int j = 0; j < dgw.Rows.Count; j++)
                {
                    dgw.Rows[j].Cells[slotsList.Count].Value = "";
                    dgw.Rows[j].Cells[slotsList.Count].Tag = "";
                }
            }
            DataGridView dgwLog = (DataGridView)mainForm.config_Control.tabControl1.TabPages["log"].Controls["dgw"];
            // The log grid gets the same row and emptied column as the playlists.
            mainForm.config_Control.insertRowLog(slotsList.Count - 1, dgwLog);
            for (int i = 0; i < dgwLog.Rows.Count; i++)
            {
                dgwLog.Rows[i].Cells[slotsList.Count].Value = "";
                dgwLog.Rows[i].Cells[slotsList.Count].Tag = "";
            }
            setLayer();
        }


        //Add the MasterSlots control of a slot
        private void addMasterSlots(int i)
        {
            MasterSlotsSingle qmc = new MasterSlotsSingle();
            qmc.init(slotsList[i], mainForm);
            // When the master DMX range is on, the fader runs from 0 to 255 and starts at full.
            if (mainForm.config_Control.getMasterDmxRange())
            {
                qmc.bmFader1.Maximum = 255;
                qmc.bmFader1.Value = 255;
            }
            mainForm.MasterSlots.flowLayoutPanel1.Controls.Add(qmc);
        }

        /// <summary>
        /// Create the Mastercontrol for overlays
        /// </summary>
        /// <param name="i">Index</param>
        private void addMasterSlotsOverlay(int i)
        {
            MasterSlotsSingle qmc = new MasterSlotsSingle();
            qmc.initOverlay(mainForm.overlayList[i], mainForm);
            mainForm.MasterSlots.flowLayoutPanel2.Controls.Add(qmc);
        }


        //Remove all MasterSlots controls
        private void removeMasterSlots()
        {
            // Returns without changes while the main form or its master panel does not yet exist,
            // as can happen during construction.
            if (mainForm == null || mainForm.MasterSlots == null || mainForm.MasterSlots.flowLayoutPanel1 == null) return;

            {
                // The count is read first and index 0 is disposed each time, because disposing a
                // child control removes it from its parent's collection and the next one moves to
                // index 0.
                int a = mainForm.MasterSlots.flowLayoutPanel1.Controls.Count;
                for (int i = 0; i < a; i++)
                {
                    mainForm.MasterSlots.flowLayoutPanel1.Controls[0].Dispose();
                }
            }

            {
                int a = mainForm.MasterSlots.flowLayoutPanel2.Controls.Count;
                for (int i = 0; i < a; i++)
                {
                    mainForm.MasterSlots.flowLayoutPanel2.Controls[0].Dispose();
                }
            }
        }


        /// <summary>
        /// Removes the slot from the list, then drops its column i + 1 from every playlist grid and
        /// from the log grid; setLayer then renumbers the remaining slots.
        /// </summary>
        public void removeSlot(SlotsElement slot)
        {
            for (int i = 0; i < slotsList.Count(); i++)
                if (slotsList[i] == slot)
                {
                    slotsList.RemoveAt(i);
                    for (int j = 0; j < mainForm.tabControl1.TabCount; j++)
                    {
                        ((DataGridView)mainForm.tabControl1.TabPages[j].Controls["playlistControl"].Controls["dgw"]).Columns.RemoveAt(i + 1);

                    }
                    ((DataGridView)mainForm.config_Control.tabControl1.TabPages["log"].Controls["dgw"]).Columns.RemoveAt(i + 1);
                }
            setLayer();
        }


        //Set the Layer (SlotsNr, Text, Overlays)
        public void setLayer()
        {
            // Both layer lists are emptied here and filled again below with one entry per layer.
            mainForm.pb_device.Clear();
            mainForm.device_sync_time.Clear();
            removeMasterSlots();

            // val counts the layers handed out so far, and each slot reserves four.
            int val = 0;
            for (int i = 0; i < slotsList.Count(); i++)
            {
                slotsList[i].setId(i);
                mainForm.slotsList[i].setId(i);
                for (int j = 0; j < 4; j++)
                {
                    val++;
                }
            }

            lock (mainForm.textList)
            {
                // Only texts that have a matching panel control get a tag, and the tag is the
                // first of four layers reserved for that text.
                for (int i = 0; i < mainForm.textList.Count(); i++)
                {
                    if (i < mainForm.config_Control.flowLayoutPanelText.Controls.Count)
                    {
                        ((TextControl)mainForm.config_Control.flowLayoutPanelText.Controls[i]).setTag(val); //muss Index sein damit create Layers richtig ausgeführt wird
                        mainForm.textList[i].setTag(val);
                        for (int j = 0; j < 4; j++)
                            val++;
                    }
                }
            }

            lock (mainForm.overlayList)
            {
                // Each overlay that has a matching panel control takes a single layer, and its tag
                // is that layer's index.
                for (int i = 0; i < mainForm.overlayList.Count(); i++)
                {
                    if (i < mainForm.config_Control.flowOverlayControl.Controls.Count)
                    {
                        ((OverlayControl)mainForm.config_Control.flowOverlayControl.Controls[i]).setTag(val); //muss Index sein damit create Layers richtig ausgeführt wird
                        mainForm.overlayList[i].setTag(val);
                        val++;
                    }
                }
            }


            //Create Layers
            for (int i = 0; i < val; i++)
            {
                // Layer entries hold the values 0 to val - 1. For example, 2 slots, 1 text and 1
                // overlay give slots layers 0–7, the text tag 8 (layers 8–11) and the overlay tag
                // 12, so val is 13.
                mainForm.pb_device.Add(i);
                mainForm.device_sync_time.Add(0);
            }
            // Each connected client gets its layers set up again from the new list.
            foreach (ClientsControl c in mainForm.clients) mainForm.setLayer(c.client);

            for (int i = 0; i < slotsList.Count(); i++)
            {
                addMasterSlots(i);
            }

            lock (mainForm.overlayList)
            {
                for (int i = 0; i < mainForm.overlayList.Count(); i++)
                {
                    addMasterSlotsOverlay(i);
                }
            }
            // With layers and master controls rebuilt, overlays, remaps, media and slot colours
            // are sent again.
            mainForm.config_Control.overlaySend();
            mainForm.config_Control.sendLayerRemaps();
            mainForm.player1.mediaSend();
            setMasterColor();
        }



        //Add the slot elements to the slots panel
        private void Slots_Load(object sender, EventArgs e)
        {
            // Adds are marshalled with BeginInvoke when this runs off the panel's UI thread.
            for (int i = 0; i < slotsList.Count; i++)
            {
                SlotsElement control = slotsList[i];
                Action<SlotsElement> action = (sl) => slotsPanel1.Controls.Add(sl);
                if (slotsPanel1.InvokeRequired)
                {
                    slotsPanel1.BeginInvoke(action, control);
                }
                else
                {
                    action(control);
                }
            }
        }


        /// <summary>
        /// A null client is passed on to each slot unchanged.
        /// </summary>
        public void sendRemaps(ClientsControl client = null)
        {
            foreach (SlotsElement slot in slotsList)
            {
                slot.sendRemaps(client);
            }
        }


        //Description: Update SlotsList in the main form
        public void updateSlotlist()
        {
            // The main form gets this same list instance, so later changes to it are seen there.
            mainForm.slotsList = slotsList;
        }


        //Description: Send Mastercolor updates
        public void setMasterColor(ClientsControl client = null)
        {
            for (int i = 0; i < slotsList.Count(); i++)
                setMasterColorByID(i, client);
        }
        public void setMasterColorByID(int id, ClientsControl client = null)
        {
            // The slot's red, green and blue master values go to its four layers at pb_device[id *
            // 4] to [id * 4 + 3]. For example, slot 1 uses entries 4 to 7.
            double[] masterColor = new double[3];
            masterColor[0] = (double)slotsList[id].redMaster.Value;
            masterColor[1] = (double)slotsList[id].greenMaster.Value;
            masterColor[2] = (double)slotsList[id].blueMaster.Value;
            mainForm.client_send(client, (int)mainForm.pb_device[id * 4], "colorSlot", new JArray(masterColor[0], masterColor[1], masterColor[2]));
            mainForm.client_send(client, (int)mainForm.pb_device[(id * 4) + 1], "colorSlot", new JArray(masterColor[0], masterColor[1], masterColor[2]));
            mainForm.client_send(client, (int)mainForm.pb_device[(id * 4) + 2], "colorSlot", new JArray(masterColor[0], masterColor[1], masterColor[2]));
            mainForm.client_send(client, (int)mainForm.pb_device[(id * 4) + 3], "colorSlot", new JArray(masterColor[0], masterColor[1], masterColor[2]));
        }


        // LOCK the slots of current playlist against changes
        private void lock_slots_CheckedChanged(object sender, EventArgs e)
        {
            // Locking disables every slot control in the panel, and Add_Click checks the same box
            // before adding a slot.
            if (lock_slots.Checked == true)
            {
                for (int i = 0; i < slotsPanel1.Controls.Count; i++)
                {
                    slotsPanel1.Controls[i].Enabled = false;
                }
            }
            else
            {
                for (int i = 0; i < slotsPanel1.Controls.Count; i++)
                {
                    slotsPanel1.Controls[i].Enabled = true;
                }
            }
        }
        private void flowClients_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry a SlotsElement are accepted.
            var treeNode = (SlotsElement)e.Data.GetData(typeof(SlotsElement));

            if (treeNode == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.All;
        }
        private void flowClients_DragDrop(object sender, DragEventArgs e)
        {
            var slotElement = (SlotsElement)e.Data.GetData(typeof(SlotsElement));
            if (slotElement == null)
                return;
            var flowPanel = (FlowLayoutPanel)sender;
            if (flowPanel == null)
                return;
            flowPanel.Refresh();
            // Resetting the line state makes the next drag-over clear the panel before drawing.
            m_lastSlotLine = -1;
            var dropLocation = flowPanel.PointToClient(new Point(e.X, e.Y));
            var nearestControl = flowPanel.GetChildAtPoint(dropLocation);
            var nearestIndex = flowPanel.Controls.GetChildIndex(nearestControl, false);
            var currentIndex = flowPanel.Controls.GetChildIndex(slotElement, false);
            // When the pointer is in the gap between controls, the point 10 px lower is tried; if
            // nothing is there either, the drop is ignored.
            if (nearestControl == null)
            {
                var c = new Point(dropLocation.X, dropLocation.Y + 10);
                nearestControl = flowPanel.GetChildAtPoint(c);
                if (nearestControl == null)
                    return;
                nearestIndex = flowPanel.Controls.GetChildIndex(nearestControl, false);
            }

            // Dropping on itself, or on the near half of a direct neighbour, leaves the order as
            // it is. For example, dragging slot 2 onto the lower half of slot 1 returns here.
            if (nearestIndex == currentIndex)
                return;

            // A neighbour above only counts when the drop is in its upper half.
            if (nearestIndex == currentIndex - 1)
                if (dropLocation.Y > nearestControl.Top + (nearestControl.Height / 2))
                    return;
            // A neighbour below only counts when the drop is in its lower half.
            if (nearestIndex == currentIndex + 1)
                if (dropLocation.Y < nearestControl.Top + (nearestControl.Height / 2))
                    return;
            // When moving up with the pointer in the lower half of the target, the slot goes
            // after the target, so the index goes one higher.
            bool direction = nearestIndex < currentIndex;
            if (dropLocation.Y > nearestControl.Top + (nearestControl.Height / 2) & direction)
                nearestIndex++;
            // With slots A, B, C and C being dragged, a drop on A's upper half gives index 0 and a
            // drop on its lower half gives 1. The list is then rebuilt in the new panel order with
            // ids and display indexes renumbered from 0.
            flowPanel.Controls.SetChildIndex(slotElement, nearestIndex);
            slotsList.Clear();
            removeMasterSlots();
            for (var i = 0; i < flowPanel.Controls.Count; i++)
            {
                var v = (SlotsElement)flowPanel.Controls[i];
                v.setId(i);
                v.displayIndex = i;
                slotsList.Add(v);
            }
            updateSlotlist();
            for (int i = 0; i < slotsList.Count(); i++)
            {
                addMasterSlots(i);
            }
            lock (mainForm.overlayList)
            {
                for (int i = 0; i < mainForm.overlayList.Count(); i++)
                {
                    addMasterSlotsOverlay(i);
                }
            }
            // The main form gets the target and original positions so it can reorder its own
            // per-slot data.
            mainForm.changeSlotOrder(nearestIndex, currentIndex);
            sendRemaps();
        }


        //Light Indicator where element will be dropped
        private void slotsPanel1_DragOver(object sender, DragEventArgs e)
        {
            var slotElement = (SlotsElement)e.Data.GetData(typeof(SlotsElement));
            if (slotElement == null)
                return;
            var flowPanel = (FlowLayoutPanel)sender;
            if (flowPanel == null)
                return;

            var dropLocation = flowPanel.PointToClient(new Point(e.X, e.Y));
            var nearestControl = flowPanel.GetChildAtPoint(dropLocation);
            var nearestIndex = flowPanel.Controls.GetChildIndex(nearestControl, false);
            var currentIndex = flowPanel.Controls.GetChildIndex(slotElement, false);

            bool allowSlotNrChange = false;



            // The marker line spans the dragged slot's width plus 5 px on each side.
            Rectangle ccRect = slotElement.ClientRectangle;


            using (Graphics g = flowPanel.CreateGraphics())
            {
                // On the first draw of a drag the panel is cleared of earlier marks.
                if (m_lastSlotLine < 0)
                    g.Clear(flowPanel.BackColor);

                int slotLine = -1;
                foreach (Control ctrl in flowPanel.Controls)
                {


                    if (ctrl.Top < dropLocation.Y && (ctrl.Top + (ctrl.Height / 2)) > dropLocation.Y)
                        slotLine = ctrl.Top - 3;
                    else if ((ctrl.Top + (ctrl.Height / 2)) < dropLocation.Y && ctrl.Bottom > dropLocation.Y)
                        slotLine = ctrl.Bottom + 3;

                    if (slotLine > -1)
                    {
                        // When the line is already drawn at this position, nothing is redrawn.
                        if (m_lastSlotLine == slotLine)
                            break;

                        // The old line is erased by drawing over it in the panel's background
                        // colour.
                        using (Pen erasePen = new Pen(flowPanel.BackColor))
                        {
                            Point p1 = new Point(ccRect.Left - 5, m_lastSlotLine);
                            Point p2 = new Point(ccRect.Right + 5, m_lastSlotLine);
                            g.DrawLine(erasePen, p1, p2);
                        }

                        m_lastSlotLine = slotLine;
                        using (Pen newPen = new Pen(Brushes.Red))
                        {
                            Point p1 = new Point(ccRect.Left - 5, m_lastSlotLine);
                            Point p2 = new Point(ccRect.Right + 5, m_lastSlotLine);
                            g.DrawLine(newPen, p1, p2);
                        }
                        break;
                    }
                }
            }

            m_slotNrCanBeChanged = allowSlotNrChange;
        }
    }
}
