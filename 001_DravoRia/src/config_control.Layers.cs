using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DravoRia.Controls.Config.Matrix;
using Newtonsoft.Json.Linq;

namespace DravoRia
{
    /// <summary>
    /// The slots, overlays, text layers and matrix commands.
    /// </summary>
    public partial class config_control
    {
        #region Slots

        public slots_control slotsCont;

        /// <summary>
        /// Builds the slots tab from mainForm.slotsList; the slots of the list move into it.
        /// </summary>
        public void initSlots()
        {
            if (mainForm.slotsList == null)
            {
                mainForm.slotsList = new List<SlotsElement>();
            }
            slots_control old = slotsCont;
            slotsCont = new slots_control(mainForm.slotsList, mainForm);
            slotsCont.Dock = DockStyle.Fill;
            foreach (SlotsElement slot in mainForm.slotsList)
            {
                slot.slots = slotsCont;
            }
            slotsPage.Controls.Add(slotsCont);
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// The slots of a saved show become mainForm.slotsList; initSlots shows them. Locked slots
        /// are disabled, as slots_control's lock does.
        /// </summary>
        public void setSlotInformations(JArray slots, bool lockSlots)
        {
            List<SlotsElement> list = new List<SlotsElement>();
            foreach (JObject o in slots)
            {
                SlotsElement slot = new SlotsElement(mainForm, null);
                slot.NameSlot = (string)o["name"];
                slot.xPosition = (decimal)o["posX"];
                slot.yPosition = (decimal)o["posY"];
                slot.module = (decimal)o["module"];
                slot.moduleWidth = (decimal)o["moduleWidth"];
                slot.moduleHeight = (decimal)o["moduleHeight"];
                slot.width = (decimal)o["width"];
                slot.height = (decimal)o["height"];
                slot.autoWrap = (bool)o["wrap"];
                slot.WrapWidth = (decimal)o["wrapWidth"];
                slot.WrapHeight = (decimal)o["wrapHeight"];
                slot.multiTex = (bool)o["multiTex"];
                slot.upSideDown = (int)o["upSideDown"];
                slot.flipY.Checked = (bool)o["flipY"];
                slot.opacity = (int)o["opacity"];
                slot.uv = o["uv"].ToObject<decimal[]>();
                slot.redMaster.Value = (decimal)o["color"][0];
                slot.greenMaster.Value = (decimal)o["color"][1];
                slot.blueMaster.Value = (decimal)o["color"][2];
                slot.renderGroup.Value = (decimal)o["renderGroup"];
                slot.delayValue.Value = (decimal)o["delay"];
                slot.setRemaps((JArray)o["remaps"]);
                // Last, so that the mode sees the sizes (as SlotsElement's copy constructor does).
                slot.slotDimension = (int)o["dimension"];
                slot.Enabled = !lockSlots;
                list.Add(slot);
            }
            mainForm.slotsList = list;
        }

        public JArray getSlotInformations()
        {
            JArray slots = new JArray();
            foreach (SlotsElement slot in mainForm.slotsList)
            {
                JObject o = new JObject();
                o.Add("name", slot.NameSlot);
                o.Add("posX", slot.xPosition);
                o.Add("posY", slot.yPosition);
                o.Add("module", slot.module);
                o.Add("moduleWidth", slot.moduleWidth);
                o.Add("moduleHeight", slot.moduleHeight);
                o.Add("width", slot.width);
                o.Add("height", slot.height);
                o.Add("wrap", slot.autoWrap);
                o.Add("wrapWidth", slot.WrapWidth);
                o.Add("wrapHeight", slot.WrapHeight);
                o.Add("multiTex", slot.multiTex);
                o.Add("upSideDown", slot.upSideDown);
                o.Add("flipY", slot.FlipY);
                o.Add("opacity", slot.opacity);
                o.Add("uv", new JArray(slot.uv));
                o.Add("color", new JArray(slot.redMaster.Value, slot.greenMaster.Value, slot.blueMaster.Value));
                o.Add("renderGroup", slot.renderGroup.Value);
                o.Add("delay", slot.delayValue.Value);
                o.Add("remaps", slot.getRemaps());
                o.Add("dimension", slot.slotDimension);
                slots.Add(o);
            }
            return slots;
        }

        public void setLockSlots(bool locked)
        {
            slotsCont.lock_slots.Checked = locked;
        }

        public bool getLockSlots()
        {
            return slotsCont.lock_slots.Checked;
        }

        public void sendLayerRemaps(ClientsControl client = null)
        {
            slotsCont.sendRemaps(client);
        }

        public void masterSlotColor(ClientsControl client)
        {
            slotsCont.setMasterColor(client);
        }

        #endregion

        #region Overlays and text layers

        /// <summary>
        /// Set while the overlay and text panels are emptied, so that their Disposed handler
        /// leaves the layers alone.
        /// </summary>
        private bool m_clearingLayers;

        /// <summary>
        /// Sends the overlays and the text layers, to one client or, with null, to all.
        /// </summary>
        public void overlaySend(ClientsControl client = null)
        {
            lock (mainForm.overlayList)
            {
                foreach (OverlayControl overlay in mainForm.overlayList)
                {
                    overlay.sendValues(client);
                }
            }
            lock (mainForm.textList)
            {
                foreach (TextControl text in mainForm.textList)
                {
                    text.sendValues(client);
                }
            }
        }

        public JArray getOverlayInformations()
        {
            JArray overlays = new JArray();
            lock (mainForm.overlayList)
            {
                foreach (OverlayControl overlay in mainForm.overlayList)
                {
                    JObject o = new JObject();
                    o.Add("overlayName", overlay.Name);
                    o.Add("overlayTag", (int)overlay.Tag);
                    o.Add("file", (string)overlay.fileBox.Tag ?? "");
                    o.Add("fileName", overlay.fileBox.Text);
                    o.Add("opacity", overlay.bmFader1.Value);
                    o.Add("renderGroup", overlay.renderGroup.Value);
                    overlays.Add(o);
                }
            }
            return overlays;
        }

        /// <summary>
        /// Adds the saved overlays to the show; with send, the engines get them at once.
        /// </summary>
        public void setOverlayInformations(JArray overlays, bool send)
        {
            foreach (JObject o in overlays)
            {
                OverlayControl overlay = new OverlayControl();
                overlay.init(mainForm);
                overlay.Name = (string)o["overlayName"];
                overlay.setTag((int)o["overlayTag"]);
                overlay.fileBox.Tag = (string)o["file"];
                overlay.fileBox.Text = (string)o["fileName"];
                overlay.bmFader1.Value = (int)o["opacity"];
                overlay.renderGroup.Value = (decimal)o["renderGroup"];
                overlay.Disposed += overlayControl_Disposed;
                lock (mainForm.overlayList)
                {
                    mainForm.overlayList.Add(overlay);
                }
                flowOverlayControl.Controls.Add(overlay);
                if (send)
                {
                    overlay.sendValues();
                }
            }
        }

        public void clearOverlay()
        {
            m_clearingLayers = true;
            while (flowOverlayControl.Controls.Count > 0)
            {
                flowOverlayControl.Controls[0].Dispose();
            }
            m_clearingLayers = false;
        }

        public void initText(List<TextControl> texts)
        {
            flowLayoutPanelText.Controls.AddRange(texts.ToArray());
        }

        public void clearText()
        {
            m_clearingLayers = true;
            while (flowLayoutPanelText.Controls.Count > 0)
            {
                flowLayoutPanelText.Controls[0].Dispose();
            }
            m_clearingLayers = false;
        }

        /// <summary>
        /// An overlay or text layer deleted by its close button leaves the show; the layers are
        /// numbered anew.
        /// </summary>
        public void overlayControl_Disposed(object sender, EventArgs e)
        {
            if (m_clearingLayers || Disposing || IsDisposed)
            {
                return;
            }
            lock (mainForm.overlayList)
            {
                mainForm.overlayList.Remove(sender as OverlayControl);
            }
            lock (mainForm.textList)
            {
                mainForm.textList.Remove(sender as TextControl);
            }
            slotsCont.setLayer();
        }

        private void addOverlayBtn_Click(object sender, EventArgs e)
        {
            OverlayControl overlay = new OverlayControl();
            overlay.init(mainForm);
            overlay.Name = "Overlay " + (mainForm.overlayList.Count + 1);
            overlay.Disposed += overlayControl_Disposed;
            lock (mainForm.overlayList)
            {
                mainForm.overlayList.Add(overlay);
            }
            flowOverlayControl.Controls.Add(overlay);
            slotsCont.setLayer();
        }

        private void addTextBtn_Click(object sender, EventArgs e)
        {
            TextControl text = new TextControl();
            text.init(mainForm);
            text.Name = "Text " + (mainForm.textList.Count + 1);
            text.Disposed += overlayControl_Disposed;
            lock (mainForm.textList)
            {
                mainForm.textList.Add(text);
            }
            flowLayoutPanelText.Controls.Add(text);
            slotsCont.setLayer();
        }

        #endregion

        #region Matrix

        public void clearMatrix()
        {
            while (matrixFlow.Controls.Count > 0)
            {
                matrixFlow.Controls[0].Dispose();
            }
        }

        private void addMatrixBtn_Click(object sender, EventArgs e)
        {
            MatrixControl matrix = new MatrixControl();
            matrix.init(mainForm);
            matrixFlow.Controls.Add(matrix);
        }

        #endregion
    }
}
