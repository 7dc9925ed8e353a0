/*
 * A WinForms user control that edits one output slot: its position, sizing mode, wrap size, colour
 * masters, UV transform, flip flags and remap data. Most edits are forwarded through
 * mainForm.client_send to the four consecutive indices m_id*4 to m_id*4+3 on LayerClass.Layer, and
 * m_id stays -1 until setId runs, which suppresses those sends. The four mode radio buttons are
 * driven by Click handlers that set m_slotDimension (0 module size, 1 dimension, 2 content, 3
 * remap) and enable or grey out the matching inputs. The slotDimension setter and the copy
 * constructor replay a mode through PerformClick with initSlots raised, so remap mode is restored
 * without opening a RemapWindow. Leaving remap mode through releaseRemap backs the remap array up
 * into tempRemaps, and remapActive_Click restores it when the live array is empty.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

using DravoRia.Controls.Config.Remap;

namespace DravoRia
{
    public partial class SlotsElement : UserControl
    {
        #region Variables

        /// <summary>
        /// Host form, used for sending to clients, for slotsList, for the default border colour and
        /// for the grids whose headers follow the slot name.
        /// </summary>
        private Form34 mainForm;
        /// <summary>
        /// Owning slots control; used for lastSlot, removeSlot and setMasterColorByID.
        /// </summary>
        public slots_control slots;
        /// <summary>
        /// Set to true in closeBtn_Click just before the owner removes this element.
        /// </summary>
        public bool remove;
        /// <summary>
        /// Current sizing mode, 0 to 3, written by the four mode handlers.
        /// </summary>
        private int m_slotDimension;
        /// <summary>
        /// Sub elements shown or hidden by subslots_btn_Click; set to null when the element is
        /// deleted while it is the owner's lastSlot.
        /// </summary>
        public List<SlotsElementSub> elementSubs = new List<SlotsElementSub>();

        /// <summary>
        /// Open remap editor; null or disposed means no editor is open.
        /// </summary>
        RemapWindow remap;
        /// <summary>
        /// True while a mode is replayed in code, so remapActive_Click skips opening or focusing
        /// the editor.
        /// </summary>
        bool initSlots = false;

        /// <summary>
        /// Stored and copied between elements only; the default is 100.
        /// </summary>
        private int mOpacity = 100;

        /// <summary>
        /// Limits each mouse press to a single DoDragDrop call.
        /// </summary>
        bool m_isDragging = false;

        /// <summary>
        /// Disposed whenever a child control is removed from this element.
        /// </summary>
        MasterSlotsSingle m_masterSlotControl;

        #endregion

        #region Declaration

        /// <summary>
        /// Text form of the mode: "Dimension" for modes 0 and 1, "Content" for mode 2 and "Remap"
        /// for mode 3.
        /// </summary>
        public string ContentDimension = "Content";

        /// <summary>
        /// Live remap data sent with the "remap" key; tempRemaps holds the copy taken when remap
        /// mode was last left.
        /// </summary>
        public JArray remaps = new JArray();
        public JArray tempRemaps = new JArray();

        public int displayIndex = -1;

        /// <summary>
        /// Slot index, -1 until assigned; it indexes slotsList and gives the base index m_id*4 for
        /// the four sends.
        /// </summary>
        private int m_id = -1;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a fresh slot and starts it in Content mode; releaseRemap returns early there
        /// because m_id is still -1.
        /// </summary>
        public SlotsElement(Form34 main, slots_control slotsControl)
        {
            mainForm = main;
            slots = slotsControl;

            InitializeComponent();

            // Runs after InitializeComponent because the skin is applied to child controls that
            // must already exist.
            Skinning.setSkin(this, mainForm.privateFonts);

            content.PerformClick();
        }
        /// <summary>
        /// Copies another element's settings. Values set before m_id is copied at 1022 trigger
        /// handlers that return early, so nothing is sent for them; later assignments can fire the
        /// colour, wrap and UV handlers.
        /// </summary>
        public SlotsElement(SlotsElement slots, Form34 main, slots_control slotsControl)
        {
            mainForm = main;
            this.slots = slotsControl;

            InitializeComponent();

            Skinning.setSkin(this, mainForm.privateFonts);

            this.xPosition = slots.xPosition;
            this.yPosition = slots.yPosition;
            this.wrap.Checked = slots.autoWrap;

            // Copied straight into the field; the matching UI state is replayed by the switch
            // below.
            this.m_slotDimension = slots.slotDimension;

            this.module = slots.module;
            this.moduleWidth = slots.moduleWidth;
            this.moduleHeight = slots.moduleHeight;
            this.width = slots.width;
            this.height = slots.height;

            this.m_id = slots.getId();
            mOpacity = slots.opacity;

            this.redMaster.Value = slots.redMaster.Value;
            this.greenMaster.Value = slots.greenMaster.Value;
            this.blueMaster.Value = slots.blueMaster.Value;

            this.wrapWidth.Value = slots.wrapWidth.Value;
            this.wrapHeight.Value = slots.wrapHeight.Value;

            this.uv = slots.uv;

            this.moduleSizeX.Value = this.moduleWidth;
            this.moduleSizeY.Value = this.moduleHeight;
            this.moduleCount.Value = this.module;

            // Reassigned after the module inputs because their change handlers overwrite
            // dimensionX and dimensionY with the derived size.
            this.dimensionX.Value = this.width;
            this.dimensionY.Value = this.height;

            // Assigns the same JArray instance, so an in-place Clear by either element's
            // releaseRemap empties both.
            this.remaps = slots.remaps;

            // Keeps remapActive_Click from opening an editor while mode 3 is replayed.
            initSlots = true;

            switch (slots.m_slotDimension)
            {
                case 0:
                    moduleSize.PerformClick();
                    break;
                case 1:
                    dimension.PerformClick();
                    break;
                case 2:
                    content.PerformClick();
                    break;
                case 3:
                    remapActive.PerformClick();
                    break;
            }

            initSlots = false;

            // Set after m_id is known, so the TextChanged handler can update grid headers and
            // master slot labels.
            this.slotName.Text = slots.NameSlot;
            this.Enabled = slots.Enabled;
        }

        public void createControl()
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter also renames the three colour inputs after the slot, for example "Main" gives
        /// "Main-redMaster".
        /// </summary>
        public string NameSlot
        {
            get
            {
                return slotName.Text;
            }
            set
            {
                slotName.Text = value;
                redMaster.Name = slotName.Text + "-redMaster";
                greenMaster.Name = slotName.Text + "-greenMaster";
                blueMaster.Name = slotName.Text + "-blueMaster";
            }
        }

        public decimal xPosition
        {
            get
            {
                return posX.Value;
            }
            set
            {
                posX.Value = value;
            }
        }

        public decimal yPosition
        {
            get
            {
                return posY.Value;
            }
            set
            {
                posY.Value = value;
            }
        }
        public bool FlipX
        {
            get
            {
                return flipX.Checked;
            }
        }
        public bool FlipY
        {
            get
            {
                return flipY.Checked;
            }
        }

        /// <summary>
        /// Packs two checkboxes into one number: 1 is upsiteDownCh, 2 is flipX, and both checked
        /// give 3. flipY is not part of it.
        /// </summary>
        public int upSideDown
        {
            get
            {
                if (upsiteDownCh.Checked && flipX.Checked)
                {
                    return 3;
                }
                else if (flipX.Checked)
                {
                    return 2;
                }
                else if (upsiteDownCh.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            // Any value other than 1, 2 or 3 clears both checkboxes.
            set
            {
                switch (value)
                {
                    case 1:
                        upsiteDownCh.Checked = true;
                        flipX.Checked = false;
                        break;
                    case 2:
                        upsiteDownCh.Checked = false;
                        flipX.Checked = true;
                        break;
                    case 3:
                        upsiteDownCh.Checked = true;
                        flipX.Checked = true;
                        break;
                    default:
                        upsiteDownCh.Checked = false;
                        flipX.Checked = false;
                        break;
                }
            }
        }

        public bool autoWrap
        {
            get
            {
                return wrap.Checked;
            }
            set
            {
                wrap.Checked = value;
            }
        }
        public bool multiTex
        {
            get
            {
                return multiplyTexture.Checked;
            }
            set
            {
                multiplyTexture.Checked = value;
            }
        }

        public decimal WrapWidth
        {
            get
            {
                return wrapWidth.Value;
            }
            set
            {
                wrapWidth.Value = value;
            }
        }

        public decimal WrapHeight
        {
            get
            {
                return wrapHeight.Value;
            }
            set
            {
                wrapHeight.Value = value;
            }
        }

        public decimal width
        {
            get
            {
                return dimensionX.Value;
            }
            set
            {
                dimensionX.Value = value;
            }
        }

        public decimal height
        {
            get
            {
                return dimensionY.Value;
            }
            set
            {
                dimensionY.Value = value;
            }
        }

        public decimal moduleWidth
        {
            get
            {
                return moduleSizeX.Value;
            }
            set
            {
                moduleSizeX.Value = value;
            }
        }

        public decimal moduleHeight
        {
            get
            {
                return moduleSizeY.Value;
            }
            set
            {
                moduleSizeY.Value = value;
            }
        }

        public decimal module
        {
            get
            {
                return moduleCount.Value;
            }
            set
            {
                moduleCount.Value = value;
            }
        }

        public int opacity
        {
            get
            {
                return mOpacity;
            }
            set
            {
                mOpacity = value;
            }
        }


        /// <summary>
        /// Setting the mode clicks the matching radio button, so the handler's enabling, remap
        /// release and "scale" sends run. A value outside 0 to 3 is stored but changes no control.
        /// </summary>
        public int slotDimension
        {
            get
            {
                return m_slotDimension;
            }
            set
            {
                m_slotDimension = value;

                // Suppresses the remap editor; remapActive_Click still sets mode 3 and calls
                // sendRemaps.
                initSlots = true;

                switch (m_slotDimension)
                {
                    case 0:
                        this.moduleSize.PerformClick();
                        break;
                    case 1:
                        this.dimension.PerformClick();
                        break;
                    case 2:
                        this.content.PerformClick();
                        break;
                    case 3:
                        this.remapActive.PerformClick();
                        break;
                }

                initSlots = false;
            }
        }

        /// <summary>
        /// The order is position X, position Y, scale X, scale Y. The setter reads four elements,
        /// and each assignment fires uv_ValueChanged.
        /// </summary>
        public decimal[] uv
        {
            get
            {
                return new decimal[] { uvPosX.Value, uvPosY.Value, uvScaleX.Value, uvScaleY.Value };
            }
            set
            {
                uvPosX.Value = value[0];
                uvPosY.Value = value[1];
                uvScaleX.Value = value[2];
                uvScaleY.Value = value[3];
            }
        }

        #endregion

        #region Selectors

        public void setId(int id)
        {
            m_id = id;
        }

        public int getId()
        {
            return m_id;
        }
        /// <summary>
        /// Inside this class, Tag resolves to this read-only property returning -1 and hides the
        /// inherited Control.Tag.
        /// </summary>
        private int Tag
        {
            get
            {
                return -1;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Deletes only after the user confirms with OK. Sub elements are disposed only when this
        /// element is the owner's lastSlot. removeSlot runs before Dispose so the owner still sees
        /// a live control.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            DialogResult drs = MessageBox.Show("Are you really sure to delete this Slot? This can't be undone!", "Delete Slot", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (drs == DialogResult.OK)
            {
                remove = true;
                if (slots.lastSlot == this)
                {
                    for (int a = 0; a < elementSubs.Count(); a++)
                    {
                        elementSubs[a].Dispose();
                    }
                    elementSubs.Clear();
                    elementSubs = null;

                    slots.lastSlot = null;
                }
                slots.removeSlot(this);
                Dispose();
            }
        }

        private void posX_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count >= m_id)
            {
                for (int a = 0; a < 4; a++)
                {
                    // Copies the loop variable because a for-loop variable is shared by every
                    // closure; with m_id 2 the tasks target 8, 9, 10 and 11.
                    int l = a;

                    // The tasks are not awaited, so the four sends may run in any order and after
                    // the handler returns.
                    Task.Run(() =>
                    {
                        mainForm.client_send((m_id * 4) + l, "mesh", (9).ToString(), LayerClass.Layer);
                    });
                }
            }
        }

        private void posY_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count >= m_id)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    Task.Run(() =>
                    {
                        mainForm.client_send((m_id * 4) + l, "mesh", (9).ToString(), LayerClass.Layer);
                    });
                }
            }
        }

        /// <summary>
        /// Same four "mesh" sends as the position handlers.
        /// </summary>
        private void rotZ_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count >= m_id)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    Task.Run(() =>
                    {
                        mainForm.client_send((m_id * 4) + l, "mesh", (9).ToString(), LayerClass.Layer);
                    });
                }
            }
        }

        private void uv_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count >= m_id)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    // Each task reads the four UV inputs when it runs and sends them in the order
                    // yScale, xScale, xPosition, yPosition.
                    Task.Run(() =>
                    {
                        mainForm.client_send((m_id * 4) + l, "yScale", uvScaleY.Value, LayerClass.Layer);
                        mainForm.client_send((m_id * 4) + l, "xScale", uvScaleX.Value, LayerClass.Layer);
                        mainForm.client_send((m_id * 4) + l, "xPosition", uvPosX.Value, LayerClass.Layer);
                        mainForm.client_send((m_id * 4) + l, "yPosition", uvPosY.Value, LayerClass.Layer);
                    });
                }
            }
        }

        /// <summary>
        /// Runs only when m_id indexes an existing master slot control. For each tab, the name goes
        /// to that master slot label, playlist column m_id+1 and the slotsList entry, then to the
        /// log grid column.
        /// </summary>
        private void slotName_TextChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && m_id < mainForm.MasterSlots.flowLayoutPanel1.Controls.Count)
            {
                for (int a = 0; a < mainForm.tabControl1.TabCount; a++)
                {
                    DataGridView dgw = (DataGridView)mainForm.tabControl1.TabPages[a].Controls["playlistControl"].Controls["dgw"];

                    ((MasterSlotsSingle)mainForm.MasterSlots.flowLayoutPanel1.Controls[m_id]).slotName.Text = slotName.Text;

                    // Only grids with more than two columns are renamed; for example m_id 0
                    // renames column 1.
                    if (dgw.Columns.Count > 2)
                    {
                        dgw.Columns[(int)m_id + 1].HeaderText = slotName.Text;
                            mainForm.slotsList[(int)m_id].NameSlot = slotName.Text;
                    }
                }
                ((DataGridView)mainForm.config_Control.tabControl1.TabPages["log"].Controls["dgw"]).Columns[(int)m_id + 1].HeaderText = slotName.Text;

                redMaster.Name = slotName.Text + "-redMaster";
                greenMaster.Name = slotName.Text + "-greenMaster";
                blueMaster.Name = slotName.Text + "-blueMaster";
            }
        }

        /// <summary>
        /// Mode 0 enables the module inputs and disables the dimension inputs. releaseRemap runs
        /// first, so an empty remap is sent before the four "scale" messages.
        /// </summary>
        private void moduleSize_CheckedChanged(object sender, EventArgs e)
        {
            releaseRemap();
            ContentDimension = "Dimension";

            m_slotDimension = 0;

            // The radios are wired to Click, not CheckedChanged, so each mode handler sets all
            // four check states itself.
            moduleSize.Checked = true;
            dimension.Checked = false;
            content.Checked = false;
            remapActive.Checked = false;

            dimensionX.Enabled = false;
            dimensionY.Enabled = false;

            moduleSizeX.Enabled = true;
            moduleSizeY.Enabled = true;
            moduleCount.Enabled = true;

            dimensionX_lb.ForeColor = Color.Gray;
            dimensionY_lb.ForeColor = Color.Gray;

            moduleSizeX_lb.ForeColor = mainForm.BorderDefaultColor;
            moduleSizeY_lb.ForeColor = mainForm.BorderDefaultColor;
            moduleCount_lb.ForeColor = mainForm.BorderDefaultColor;

            wrap.Enabled = true;

            wrapHeight.Enabled = true;
            wrapWidth.Enabled = true;

            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    // Convert.ToInt16 overflows once (m_id*4)+3 exceeds 32767, that is when m_id
                    // is above 8191.
                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "scale", "", LayerClass.Layer);
                }
            }
        }

        /// <summary>
        /// Mode 1 enables only the dimension inputs and sends "scale" to the four indices.
        /// </summary>
        private void dimension_CheckedChanged(object sender, EventArgs e)
        {
            releaseRemap();
            ContentDimension = "Dimension";

            m_slotDimension = 1;

            dimension.Checked = true;
            moduleSize.Checked = false;
            remapActive.Checked = false;
            content.Checked = false;

            dimensionX.Enabled = true;
            dimensionY.Enabled = true;

            moduleSizeX.Enabled = false;
            moduleSizeY.Enabled = false;
            moduleCount.Enabled = false;

            dimensionX_lb.ForeColor = mainForm.BorderDefaultColor;
            dimensionY_lb.ForeColor = mainForm.BorderDefaultColor;

            moduleSizeX_lb.ForeColor = Color.Gray;
            moduleSizeY_lb.ForeColor = Color.Gray;
            moduleCount_lb.ForeColor = Color.Gray;

            wrap.Enabled = true;

            wrapHeight.Enabled = true;
            wrapWidth.Enabled = true;

            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "scale", "", LayerClass.Layer);
                }
            }
        }

        /// <summary>
        /// Mode 2 disables both the module and dimension inputs and sends no "scale" message.
        /// </summary>
        private void content_CheckedChanged(object sender, EventArgs e)
        {
            releaseRemap();
            ContentDimension = "Content";

            m_slotDimension = 2;

            content.Checked = true;
            dimension.Checked = false;
            moduleSize.Checked = false;
            remapActive.Checked = false;

            dimensionX.Enabled = false;
            this.dimensionX_lb.ForeColor = Color.Gray;
            dimensionY.Enabled = false;
            this.dimensionY_lb.ForeColor = Color.Gray;

            moduleSizeX.Enabled = false;
            this.moduleSizeX_lb.ForeColor = Color.Gray;
            moduleSizeY.Enabled = false;
            this.moduleSizeY_lb.ForeColor = Color.Gray;
            moduleCount.Enabled = false;
            this.moduleCount_lb.ForeColor = Color.Gray;

            wrap.Enabled = true;

            wrapHeight.Enabled = true;
            wrapWidth.Enabled = true;
        }

        /// <summary>
        /// Derives the size as width = module width × count and height = module height; for example
        /// 128 px × 12 modules gives 1536. A product above dimensionX's limit of 32000, such as
        /// 10000 × 4, falls into the catch, which sets width to the limit.
        /// </summary>
        private void moduleSizeX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dimensionX.Value = moduleSizeX.Value * moduleCount.Value;
                // Never exceeds dimensionY's range, because moduleSizeY is capped at 10000.
                dimensionY.Value = moduleSizeY.Value;
            }
            catch
            {
                dimensionX.Value = dimensionX.Maximum;
            }
        }

        private void moduleSizeY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dimensionX.Value = moduleSizeX.Value * moduleCount.Value;
                dimensionY.Value = moduleSizeY.Value;
            }
            catch
            {
                dimensionY.Value = dimensionY.Maximum;
            }
        }

        /// <summary>
        /// Stores the count in the slotsList entry, then sets width with Math.Min so it cannot pass
        /// the limit; for example 10000 × 200 = 2,000,000 becomes 32000.
        /// </summary>
        private void moduleCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count > m_id) mainForm.slotsList[m_id].module = moduleCount.Value;

            dimensionX.Value = Math.Min(moduleSizeX.Value * moduleCount.Value, dimensionX.Maximum);
        }

        /// <summary>
        /// Wired to PreviewKeyDown on all three module inputs, and repeats the count-change logic.
        /// </summary>
        private void moduleCount_KeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (m_id > -1 && mainForm.slotsList.Count > m_id) mainForm.slotsList[m_id].module = moduleCount.Value;

            dimensionX.Value = Math.Min(moduleSizeX.Value * moduleCount.Value, dimensionX.Maximum);
        }

        /// <summary>
        /// Does nothing while m_id is -1, so the wrap inputs keep their state until an id is set.
        /// </summary>
        private void wrap_CheckedChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                mainForm.slotsList[m_id].autoWrap = wrap.Checked;

                if (wrap.Checked)
                {
                    label9.ForeColor = mainForm.BorderDefaultColor;
                    wrapWidth.Enabled = true;

                    label11.ForeColor = mainForm.BorderDefaultColor;
                    wrapHeight.Enabled = true;
                }
                else
                {
                    wrapWidth.Enabled = false;
                    label9.ForeColor = Color.Gray;

                    wrapHeight.Enabled = false;
                    label11.ForeColor = Color.Gray;
                }
            }
        }

        /// <summary>
        /// The "scale" sends carry an empty payload and go synchronously to the four indices.
        /// </summary>
        private void dimensionX_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "scale", "", LayerClass.Layer);
                }
            }
        }

        private void dimensionY_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "scale", "", LayerClass.Layer);
                }
            }
        }

        /// <summary>
        /// Highlights this element and shows its sub elements, after un-highlighting the previous
        /// lastSlot and hiding its subs.
        /// </summary>
        private void subslots_btn_Click(object sender, EventArgs e)
        {
            BackColor = Color.FromName("ControlDark");

            if (slots.lastSlot != null)
            {
                slots.lastSlot.BackColor = Color.FromName("Control");
                for (int a = 0; a < slots.lastSlot.elementSubs.Count(); a++)
                {
                    slots.lastSlot.elementSubs[a].Visible = false;
                }
            }
            slots.lastSlot = this;

            for (int a = 0; a < slots.lastSlot.elementSubs.Count(); a++)
            {
                slots.lastSlot.elementSubs[a].Visible = true;
            }
        }

        private void wrapWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    // Sends the new wrap width to all four indices whenever an id is set.
                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "wrapWidth", wrapWidth.Value, LayerClass.Layer);
                }
            }
        }

        private void wrapHeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                for (int a = 0; a < 4; a++)
                {
                    int l = a;

                    mainForm.client_send(Convert.ToInt16((m_id * 4) + l), "wrapHeight", wrapHeight.Value, LayerClass.Layer);
                }
            }
        }

        /// <summary>
        /// The red, green and blue inputs all use this handler; it needs both an owner and an id
        /// before asking the owner to apply the colour.
        /// </summary>
        private void colorMaster(object sender, EventArgs e)
        {
            if (slots == null || m_id == -1)
                return;

            slots.setMasterColorByID(m_id, null);
        }

        private void SlotsElement_Click(object sender, EventArgs e)
        {
        }

        #endregion


        #region Remap

        public void setRemaps(JArray array)
        {
            remaps = array;
        }

        public JArray getRemaps()
        {
            return remaps;
        }

        /// <summary>
        /// Passed to RemapWindow.init as a callback. It disposes the current editor, so remap must
        /// be non-null. It then opens a new editor on the given array and stores and sends its
        /// values.
        /// </summary>
        public void createNewWindow(JArray array)
        {
            this.remap.Dispose();
            this.remap = new RemapWindow();
            remap.init(mainForm, m_id, LayerClass.Layer, array, this, null, createNewWindow);
            remap.Show();

            remap.storeRemaps();
            remap.sendValues();
        }

        #endregion

        #region Remap


        /// <summary>
        /// An initSlots replay skips the editor. Otherwise an open editor gets focus, or a new one
        /// opens on remaps, first restored from tempRemaps when remaps is empty and the backup is
        /// not.
        /// </summary>
        private void remapActive_Click(object sender, EventArgs e)
        {
            if (!initSlots)
            {
                if (remap == null || remap.IsDisposed)
                {
                    if (tempRemaps.Count > 0 && remaps.Count == 0)
                    {
                        this.remaps = (JArray)tempRemaps.DeepClone();
                    }
                    remap = new RemapWindow();
                    remap.init(mainForm, m_id, LayerClass.Layer, remaps, this, null, createNewWindow);
                    remap.Show();
                }
                else
                {
                    remap.Focus();
                }
            }

            ContentDimension = "Remap";

            m_slotDimension = 3;

            content.Checked = false;
            dimension.Checked = false;
            moduleSize.Checked = false;
            remapActive.Checked = true;

            dimensionX.Enabled = false;
            this.dimensionX_lb.ForeColor = Color.Gray;
            dimensionY.Enabled = false;
            this.dimensionY_lb.ForeColor = Color.Gray;

            moduleSizeX.Enabled = false;
            this.moduleSizeX_lb.ForeColor = Color.Gray;
            moduleSizeY.Enabled = false;
            this.moduleSizeY_lb.ForeColor = Color.Gray;
            moduleCount.Enabled = false;
            this.moduleCount_lb.ForeColor = Color.Gray;

            // Remap mode disables wrapping and every sizing input, then sends the current remaps.
            this.wrap.Enabled = false;

            this.wrapHeight.Enabled = false;
            this.wrapWidth.Enabled = false;

            sendRemaps();
        }

        /// <summary>
        /// Sends only while the Remap radio is checked and an id is set. With no client it sends to
        /// all clients; otherwise it sends to the given client alone.
        /// </summary>
        public void sendRemaps(ClientsControl client = null)
        {
            if (remapActive.Checked && m_id > -1)
            {
                for (int i = (m_id * 4); i < (m_id * 4) + 4; i++)
                {
                    if (client == null)
                    {
                        mainForm.client_send(i, "remap", remaps, LayerClass.Layer);
                    }
                    else
                    {
                        mainForm.client_send_single(client, i, "remap", remaps, LayerClass.Layer, null);
                    }

                }
            }
        }

        /// <summary>
        /// Closes any editor. If an id is set and remaps holds entries, it deep-copies them to
        /// tempRemaps so the Clear below keeps the backup, empties remaps in place and sends the
        /// empty array to the four indices.
        /// </summary>
        private void releaseRemap()
        {
            if (remap != null && !this.remap.IsDisposed)
                this.remap.Dispose();

            this.remap = null;
            if (m_id == -1)
                return;

            if (remaps.Count > 0)
            {
                tempRemaps = (JArray)this.remaps.DeepClone();

                this.remaps.Clear();
                for (int i = (m_id * 4); i < (m_id * 4) + 4; i++)
                {

                    mainForm.client_send(i, "remap", remaps, LayerClass.Layer);
                }
            }
        }

        #endregion

        /// <summary>
        /// The label toggles the wrap checkbox, but only while that checkbox is enabled.
        /// </summary>
        private void autowrapLb_Click(object sender, EventArgs e)
        {
            if (this.wrap.Enabled)
            {
                if (this.wrap.Checked)
                {
                    this.wrap.Checked = false;
                }
                else
                {
                    this.wrap.Checked = true;
                }
            }
        }

        private void remapActive_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the checkbox state into this slot's slotsList entry once an id is set.
        /// </summary>
        private void multiplyTexture_CheckedChanged(object sender, EventArgs e)
        {
            if (m_id > -1)
            {
                mainForm.slotsList[m_id].multiTex = multiplyTexture.Checked;
            }
        }

        /// <summary>
        /// The label toggles the multiply-texture checkbox, but only while it is enabled.
        /// </summary>
        private void multiplyTexture_Lb_Click(object sender, EventArgs e)
        {
            if (this.multiplyTexture.Enabled)
            {
                if (this.multiplyTexture.Checked)
                {
                    this.multiplyTexture.Checked = false;
                }
                else
                {
                    this.multiplyTexture.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shared MouseDown handler for the three colour inputs; it forwards the event to the host
        /// form.
        /// </summary>
        private void redMaster_MouseDown(object sender, MouseEventArgs e)
        {
            mainForm.mouseEnter(sender, e);
        }

        /// <summary>
        /// A new press clears the flag so the next left-button move can start a drag.
        /// </summary>
        private void slotsElement_MouseDown(object sender, MouseEventArgs e)
        {
            m_isDragging = false;
        }

        private void slotsElement_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_isDragging)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // DoDragDrop blocks until the drop ends; the flag set after it stops further
                    // moves in the same press from starting another drag.
                    DoDragDrop(this, DragDropEffects.Move);
                    m_isDragging = true;
                }
            }
        }

        /// <summary>
        /// Releasing the button also clears the flag, ready for the next press.
        /// </summary>
        private void slotsElement_MouseUp(object sender, MouseEventArgs e)
        {
            m_isDragging = false;
        }

        /// <summary>
        /// Runs for every child control removed, not only for a particular one.
        /// </summary>
        private void SlotsElement_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (m_masterSlotControl != null)
                m_masterSlotControl.Dispose();
        }
    }
}
