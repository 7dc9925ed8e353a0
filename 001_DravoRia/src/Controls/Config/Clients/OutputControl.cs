/*
 * Lets a user edit one output of a client (position, size, and destination and UV rectangles) and
 * pushes each edit to that client through mainForm.client_send_single as a named command with a
 * number array. The output's slot is its index in client.outputs, which goes into each command as
 * the device number, or -1 if this control is not in the list. When virtualOut is set, the setCam,
 * setCamSize and setCamDest commands get a "V" suffix. VirtualOutputControl children live in
 * flowLayoutPanel1 and are addressed by output index plus panel position. The value handlers and
 * sendValues send nothing until init has set mainForm and client.
 */
using DravoRia.Controls._00Generic;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DravoRia.Controls.Config.Clients
{
    public class OutputControl : UserControl
    {
        private Form34 mainForm;
        public ClientsControl client;

        /// <summary>
        /// Set only by setVirtual; picks the "V" command variants.
        /// </summary>
        public bool virtualOut;
        /// <summary>
        /// Incremented by the + button and decremented by virtualRemove; virtualSet sends it with
        /// the output index.
        /// </summary>
        public int virtualOuts = 0;
        /// <summary>
        /// Last size sent by the size handler; starts at 1920x1080 to match the numWidth and
        /// numHeigth defaults.
        /// </summary>
        public int m_width = 1920;
        public int m_height = 1080;

        private System.ComponentModel.IContainer components = null;
        private BMPanel bmPanel1;
        private BMButton closeBtn;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        public BMNumericUpDown numWidth;
        public BMNumericUpDown numY;
        public BMNumericUpDown numX;
        public BMNumericUpDown numHeigth;
        public BMNumericUpDown destY;
        public BMNumericUpDown destX;
        public BMNumericUpDown uvY;
        public BMNumericUpDown uvX;
        public BMNumericUpDown uvH;
        public BMNumericUpDown uvW;
        public BMNumericUpDown destH;
        public BMNumericUpDown destW;
        public CheckBox adopt;
        private PictureBox pictureBox1;
        private BMButton bmButton13;
        public CheckBox advanced;
        public FlowLayoutPanel flowLayoutPanel1;

        public OutputControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Besides switching command names, turns the border orange so virtual outputs stand out.
        /// </summary>
        public void setVirtual()
        {
            virtualOut = true;
            this.bmPanel1.BorderColor = System.Drawing.Color.Orange;
        }
        /// <summary>
        /// Until this runs, checkControl keeps every value handler from sending.
        /// </summary>
        public void init(Form34 mainForm, ClientsControl client)
        {
            this.mainForm = mainForm;
            Skinning.setSkin(this, mainForm.privateFonts);
            this.client = client;
        }
        /// <summary>
        /// Guard for the send paths; false while either reference from init is missing.
        /// </summary>
        bool checkControl()
        {
            if(mainForm == null || client == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shared by numX and numY and sends both coordinates, so either change carries the full
        /// position. For example, X=100 and Y=50 on output 0 give {100, 50, 0, 0}.
        /// </summary>
        private void numX_ValueChanged(object sender, EventArgs e)
        {
            if (!checkControl())
            {
                return;
            }

            string v = "";
            if (virtualOut)
            {
                v = "V";
            }
            decimal[] job = { this.numX.Value, this.numY.Value, 0, getDeviceNumber()  };
            mainForm.client_send_single(client, -1, "setCam" + v, job, LayerClass.Config);
        }
        /// <summary>
        /// Shared by numWidth and numHeigth and sends both. It also stores the pair in m_width and
        /// m_height, cast to int.
        /// </summary>
        private void numWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!checkControl())
            {
                return;
            }

            string v = "";
            if (virtualOut)
            {
                v = "V";
            }
            decimal[] job = { this.numWidth.Value, this.numHeigth.Value, 0, getDeviceNumber() };
            m_width = (int)this.numWidth.Value;
            m_height = (int)this.numHeigth.Value;
            mainForm.client_send_single(client, -1, "setCamSize" + v, job, LayerClass.Config);
        }
        /// <summary>
        /// Sends setCamDestV only when this control is in client.outputs and vOut is a child of its
        /// own panel. The job ends with output index i and panel index j, so a child in panel slot
        /// 1 under output 2 ends with 2, 1. The second entry is the child's height plus its uvY
        /// value.
        /// </summary>
        public void numWidth_ValueChanged(VirtualOutputControl vOut)
        {
            if (!checkControl())
            {
                return;
            }

            for (int i = 0; i < client.outputs.Count(); i++)
            {
                if (client.outputs[i] == this)
                {
                    for(int j = 0; j < flowLayoutPanel1.Controls.Count;j++)
                    {
                        if(flowLayoutPanel1.Controls[j] == vOut)
                        {
                            decimal[] job = { vOut.numWidth.Value, vOut.numHeigth.Value + vOut.uvY.Value, vOut.numX.Value, vOut.numY.Value, vOut.destX.Value, vOut.destY.Value, 0, vOut.destW.Value, vOut.destH.Value, vOut.uvX.Value, vOut.uvY.Value, vOut.uvW.Value, vOut.uvH.Value, i, j };
                            mainForm.client_send_single(client, -1, "setCamDestV", job, LayerClass.Config);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes and disposes only while more than one output exists, so the last output stays;
        /// with a single output, confirming does nothing.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Delete Output Config?", "Shure?", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (client.outputs.Count() > 1)
                {
                    for (int i = 0; i < client.outputs.Count(); i++)
                    {
                        if (client.outputs[i] == this)
                        {
                            client.outputs.RemoveAt(i);
                            break;
                        }
                    }
                    Dispose();
                }
            }
        }
        /// <summary>
        /// Sends position, then destination/UV, then size, as three separate commands built from
        /// the fields' current values.
        /// </summary>
        public void sendValues()
        {
            if (!checkControl())
            {
                return;
            }

            string v = "";
            if (virtualOut)
            {
                v = "V";
            }
            decimal[] job1 = { this.numX.Value, this.numY.Value, 0, getDeviceNumber() };
            mainForm.client_send_single(client, -1, "setCam" + v, job1, LayerClass.Config);
            decimal[] job2 = { this.destX.Value, this.destY.Value, 0, this.destW.Value, this.destH.Value, this.uvX.Value, this.uvY.Value, this.uvW.Value, this.uvH.Value, getDeviceNumber() };
            mainForm.client_send_single(client, -1, "setCamDest" + v, job2, LayerClass.Config);
            decimal[] job3 = { this.numWidth.Value, this.numHeigth.Value, 0, getDeviceNumber() };
            mainForm.client_send_single(client, -1, "setCamSize" + v, job3, LayerClass.Config);
        }
        /// <summary>
        /// Linear search by reference; -1 means this control is not in client.outputs, and that
        /// value is then sent in every job.
        /// </summary>
        int getDeviceNumber()
        {
            int deviceNumber = -1;
            for (int i = 0; i < client.outputs.Count(); i++)
            {
                if (client.outputs[i] == this)
                {
                    return i;
                }
            }
            return deviceNumber;
        }
        /// <summary>
        /// Shared by all eight destination and UV fields, so any one change resends the whole
        /// rectangle set.
        /// </summary>
        private void destX_ValueChanged(object sender, EventArgs e)
        {
            if (!checkControl())
            {
                return;
            }
            string v = "";
            if (virtualOut)
            {
                v = "V";
            }
            decimal[] job = { this.destX.Value, this.destY.Value, 0, this.destW.Value, this.destH.Value, this.uvX.Value, this.uvY.Value, this.uvW.Value, this.uvH.Value, getDeviceNumber() };
            mainForm.client_send_single(client, -1, "setCamDest" + v, job, LayerClass.Config);
        }

        /// <summary>
        /// Checked locks the size fields and calls client.getResolution with this output's index;
        /// unchecked re-enables manual entry. The designer starts adopt checked with both size
        /// fields disabled, matching this state.
        /// </summary>
        private void adopt_CheckedChanged(object sender, EventArgs e)
        {
            if (adopt.Checked)
            {
                numHeigth.Enabled = false;
                numWidth.Enabled = false;
                for (int i = 0; i < client.outputs.Count(); i++)
                {
                    if (client.outputs[i] == this)
                    {
                        client.getResolution(i);
                    }
                }
            }
            else
            {
                numHeigth.Enabled = true;
                numWidth.Enabled = true;
            }
        }

        /// <summary>
        /// Adds a child to the panel and grows this control by 130 pixels, the same per-child
        /// height that advanced_CheckedChanged uses, then sends addVirtual with this output's
        /// index.
        /// </summary>
        private void bmButton13_Click(object sender, EventArgs e)
        {
            VirtualOutputControl vOut = new VirtualOutputControl();
            this.Height += 130;
            vOut.init(mainForm, this);
            this.flowLayoutPanel1.Controls.Add(vOut);
            this.virtualOuts += 1;
            for (int i = 0; i < client.outputs.Count(); i++)
            {
                if (client.outputs[i] == this)
                {
                    mainForm.client_send_single(client, -1, "addVirtual", i, LayerClass.Config);
                }
            }
        }

        /// <summary>
        /// Undoes the height and count changes from the + button and sends deleteVirtual. It then
        /// resends each child's destination through virtualSetValues, which reads each child's
        /// current panel index.
        /// </summary>
        public void virtualRemove()
        {
            this.Height -= 130;
            this.virtualOuts -= 1;
            for (int i = 0; i < client.outputs.Count(); i++)
            {
                if (client.outputs[i] == this)
                {
                    mainForm.client_send_single(client, -1, "deleteVirtual", i, LayerClass.Config);
                }
            }
            virtualSetValues();
        }
        /// <summary>
        /// Sends this output's index together with its current virtualOuts count.
        /// </summary>
        public void virtualSet()
        {
            for (int i = 0; i < client.outputs.Count(); i++)
            {
                if (client.outputs[i] == this)
                {
                    int[] job = { i, virtualOuts };
                    mainForm.client_send_single(client, -1, "setVirtual", job, LayerClass.Config);
                }
            }
        }
        /// <summary>
        /// Walks every output's panel and casts each child to VirtualOutputControl. The overload
        /// only sends for children of this control's own panel, so children of other outputs are
        /// passed in but skipped.
        /// </summary>
        public void virtualSetValues()
        {
            for (int i = 0; i < client.outputs.Count(); i++)
            {
                for (int j = 0; j < client.outputs[i].flowLayoutPanel1.Controls.Count; j++)
                {
                    VirtualOutputControl vOut = (VirtualOutputControl)client.outputs[i].flowLayoutPanel1.Controls[j];
                    numWidth_ValueChanged(vOut);
                }
            }
        }

        /// <summary>
        /// Expanded height is 148 plus 130 per child; for example, two children give 408.
        /// Collapsing returns to 148 and hides the panel, the + button and the width/height
        /// destination and UV fields.
        /// </summary>
        private void advanced_CheckedChanged(object sender, EventArgs e)
        {
            if (advanced.Checked)
            {
                pictureBox1.Visible = true;
                bmButton13.Visible = true;
                flowLayoutPanel1.Visible = true;
                this.Height = 148 + 130 * flowLayoutPanel1.Controls.Count;
                destW.Visible = true;
                destH.Visible = true;
                uvW.Visible = true;
                uvH.Visible = true;
                Refresh();
            } else
            {
                pictureBox1.Visible = false;
                bmButton13.Visible = false;
                flowLayoutPanel1.Visible = false;
                this.Height = 148;
                destW.Visible = false;
                destH.Visible = false;
                uvW.Visible = false;
                uvH.Visible = false;
                Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the shared style and a range of -8000 to 8000. The decimal int-array form puts
        /// the sign bit in the flags word to make the minimum negative. The handler is attached
        /// last, after the range is set.
        /// </summary>
        private void setupNumeric(BMNumericUpDown num, string name, Point location, Size size, int tabIndex, bool visible, EventHandler handler)
        {
            num.BackColor = Color.FromArgb(24, 34, 34);
            num.BorderColor = Color.FromArgb(43, 182, 115);
            num.BorderStyle = BorderStyle.FixedSingle;
            num.BorderWidth = 1F;
            num.ForeColor = Color.FromArgb(43, 182, 115);
            num.Location = location;
            num.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            num.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            num.Name = name;
            num.Size = size;
            num.TabIndex = tabIndex;
            if (!visible)
            {
                num.Visible = false;
            }
            num.ValueChanged += handler;
        }

        /// <summary>
        /// Applies the shared label style at a fixed position; AutoSize lets the text override the
        /// given size.
        /// </summary>
        private void setupLabel(Label label, string name, string text, Point location, Size size, int tabIndex)
        {
            label.AutoSize = true;
            label.ForeColor = Color.FromArgb(43, 182, 115);
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout group the property setup so ranges and
        /// values are applied together and layout runs once. numWidth and numHeigth get the range 1
        /// to 16000 with defaults 1920 and 1080, and their ValueChanged handlers are attached after
        /// Value is set, so no size command fires during construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.bmPanel1 = new BMPanel();
            this.advanced = new CheckBox();
            this.bmButton13 = new BMButton();
            this.pictureBox1 = new PictureBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.adopt = new CheckBox();
            this.uvY = new BMNumericUpDown();
            this.uvX = new BMNumericUpDown();
            this.uvH = new BMNumericUpDown();
            this.uvW = new BMNumericUpDown();
            this.destH = new BMNumericUpDown();
            this.destW = new BMNumericUpDown();
            this.destY = new BMNumericUpDown();
            this.destX = new BMNumericUpDown();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.closeBtn = new BMButton();
            this.numY = new BMNumericUpDown();
            this.numX = new BMNumericUpDown();
            this.numHeigth = new BMNumericUpDown();
            this.numWidth = new BMNumericUpDown();
            this.bmPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeigth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // bmPanel1
            // 
            this.bmPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.bmPanel1.BorderColor = Color.FromArgb(43, 182, 115);
            this.bmPanel1.BorderWidth = 1F;
            this.bmPanel1.Controls.Add(this.advanced);
            this.bmPanel1.Controls.Add(this.bmButton13);
            this.bmPanel1.Controls.Add(this.pictureBox1);
            this.bmPanel1.Controls.Add(this.flowLayoutPanel1);
            this.bmPanel1.Controls.Add(this.adopt);
            this.bmPanel1.Controls.Add(this.uvY);
            this.bmPanel1.Controls.Add(this.uvX);
            this.bmPanel1.Controls.Add(this.uvH);
            this.bmPanel1.Controls.Add(this.uvW);
            this.bmPanel1.Controls.Add(this.destH);
            this.bmPanel1.Controls.Add(this.destW);
            this.bmPanel1.Controls.Add(this.destY);
            this.bmPanel1.Controls.Add(this.destX);
            this.bmPanel1.Controls.Add(this.label3);
            this.bmPanel1.Controls.Add(this.label2);
            this.bmPanel1.Controls.Add(this.label1);
            this.bmPanel1.Controls.Add(this.label5);
            this.bmPanel1.Controls.Add(this.closeBtn);
            this.bmPanel1.Controls.Add(this.numY);
            this.bmPanel1.Controls.Add(this.numX);
            this.bmPanel1.Controls.Add(this.numHeigth);
            this.bmPanel1.Controls.Add(this.numWidth);
            this.bmPanel1.Location = new Point(3, 3);
            this.bmPanel1.Name = "bmPanel1";
            this.bmPanel1.Size = new Size(342, 136);
            this.bmPanel1.TabIndex = 0;
            // 
            // advanced
            // 
            this.advanced.AutoSize = true;
            this.advanced.ForeColor = Color.FromArgb(43, 182, 115);
            this.advanced.Location = new Point(169, 6);
            this.advanced.Name = "advanced";
            this.advanced.RightToLeft = RightToLeft.Yes;
            this.advanced.Size = new Size(138, 17);
            this.advanced.TabIndex = 228;
            this.advanced.Text = "Show Advanced Config";
            this.advanced.UseVisualStyleBackColor = true;
            this.advanced.CheckedChanged += new EventHandler(this.advanced_CheckedChanged);
            // 
            // bmButton13
            // 
            this.bmButton13.BackColor = Color.FromArgb(42, 181, 115);
            this.bmButton13.BackgroundImageClick = null;
            this.bmButton13.BackgroundImageHover = null;
            this.bmButton13.BackgroundImageToggle = null;
            this.bmButton13.BackgroundImageToggleClick = null;
            this.bmButton13.BackgroundImageToggleHover = null;
            this.bmButton13.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
            this.bmButton13.FlatAppearance.MouseDownBackColor = Color.FromArgb(43, 182, 115);
            this.bmButton13.FlatAppearance.MouseOverBackColor = Color.FromArgb(54, 64, 64);
            this.bmButton13.FlatStyle = FlatStyle.Flat;
            this.bmButton13.ForeColor = Color.FromArgb(242, 242, 242);
            this.bmButton13.HoverTextColor = Color.White;
            this.bmButton13.Info = null;
            this.bmButton13.Location = new Point(320, 109);
            this.bmButton13.Name = "bmButton13";
            this.bmButton13.Size = new Size(19, 28);
            this.bmButton13.TabIndex = 227;
            this.bmButton13.Text = "+";
            this.bmButton13.Toggle = false;
            this.bmButton13.UseVisualStyleBackColor = false;
            this.bmButton13.Visible = false;
            this.bmButton13.Click += new EventHandler(this.bmButton13_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(43, 182, 115);
            this.pictureBox1.Location = new Point(3, 134);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(304, 3);
            this.pictureBox1.TabIndex = 226;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.flowLayoutPanel1.Location = new Point(3, 143);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(336, 0);
            this.flowLayoutPanel1.TabIndex = 225;
            // 
            // adopt
            // 
            this.adopt.AutoSize = true;
            this.adopt.Checked = true;
            this.adopt.CheckState = CheckState.Checked;
            this.adopt.ForeColor = Color.FromArgb(43, 182, 115);
            this.adopt.Location = new Point(62, 6);
            this.adopt.Name = "adopt";
            this.adopt.RightToLeft = RightToLeft.Yes;
            this.adopt.Size = new Size(101, 17);
            this.adopt.TabIndex = 224;
            this.adopt.Text = "Adopt to Output";
            this.adopt.UseVisualStyleBackColor = true;
            this.adopt.CheckedChanged += new EventHandler(this.adopt_CheckedChanged);
            // 
            // offset and area fields
            // 
            setupNumeric(this.uvY, "uvY", new Point(194, 107), new Size(94, 20), 223, true, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.uvX, "uvX", new Point(194, 81), new Size(94, 20), 222, true, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.uvH, "uvH", new Point(244, 55), new Size(44, 20), 221, false, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.uvW, "uvW", new Point(244, 29), new Size(44, 20), 220, false, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.destH, "destH", new Point(194, 55), new Size(44, 20), 219, false, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.destW, "destW", new Point(194, 29), new Size(44, 20), 218, false, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.destY, "destY", new Point(313, 83), new Size(44, 20), 217, false, new EventHandler(this.destX_ValueChanged));
            setupNumeric(this.destX, "destX", new Point(313, 57), new Size(44, 20), 216, false, new EventHandler(this.destX_ValueChanged));
            // 
            // labels
            // 
            setupLabel(this.label3, "label3", "Y Offset:", new Point(5, 109), new Size(48, 13), 215);
            setupLabel(this.label2, "label2", "X Offset:", new Point(5, 83), new Size(48, 13), 214);
            setupLabel(this.label1, "label1", "Height:", new Point(12, 57), new Size(41, 13), 213);
            setupLabel(this.label5, "label5", "Width:", new Point(15, 31), new Size(38, 13), 212);
            // 
            // closeBtn
            // 
            this.closeBtn.BackColor = Color.FromArgb(24, 34, 34);
            this.closeBtn.BackgroundImageClick = null;
            this.closeBtn.BackgroundImageHover = null;
            this.closeBtn.BackgroundImageLayout = ImageLayout.None;
            this.closeBtn.BackgroundImageToggle = null;
            this.closeBtn.BackgroundImageToggleClick = null;
            this.closeBtn.BackgroundImageToggleHover = null;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.closeBtn.FlatStyle = FlatStyle.Flat;
            this.closeBtn.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.ForeColor = Color.FromArgb(191, 30, 45);
            this.closeBtn.HoverTextColor = Color.White;
            this.closeBtn.Info = null;
            this.closeBtn.Location = new Point(313, 3);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(26, 26);
            this.closeBtn.TabIndex = 204;
            this.closeBtn.Text = "X";
            this.closeBtn.TextAlign = ContentAlignment.TopLeft;
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
            // 
            // position fields
            // 
            setupNumeric(this.numY, "numY", new Point(59, 107), new Size(120, 20), 3, true, new EventHandler(this.numX_ValueChanged));
            setupNumeric(this.numX, "numX", new Point(59, 81), new Size(120, 20), 2, true, new EventHandler(this.numX_ValueChanged));
            // 
            // numHeigth
            // 
            this.numHeigth.BackColor = Color.FromArgb(24, 34, 34);
            this.numHeigth.BorderColor = Color.FromArgb(43, 182, 115);
            this.numHeigth.BorderStyle = BorderStyle.FixedSingle;
            this.numHeigth.BorderWidth = 1F;
            this.numHeigth.Enabled = false;
            this.numHeigth.ForeColor = Color.FromArgb(43, 182, 115);
            this.numHeigth.Location = new Point(59, 55);
            this.numHeigth.Maximum = new decimal(new int[] { 16000, 0, 0, 0 });
            this.numHeigth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeigth.Name = "numHeigth";
            this.numHeigth.Size = new Size(120, 20);
            this.numHeigth.TabIndex = 1;
            this.numHeigth.Value = new decimal(new int[] { 1080, 0, 0, 0 });
            this.numHeigth.ValueChanged += new EventHandler(this.numWidth_ValueChanged);
            // 
            // numWidth
            // 
            this.numWidth.BackColor = Color.FromArgb(24, 34, 34);
            this.numWidth.BorderColor = Color.FromArgb(43, 182, 115);
            this.numWidth.BorderStyle = BorderStyle.FixedSingle;
            this.numWidth.BorderWidth = 1F;
            this.numWidth.Enabled = false;
            this.numWidth.ForeColor = Color.FromArgb(43, 182, 115);
            this.numWidth.Location = new Point(59, 29);
            this.numWidth.Maximum = new decimal(new int[] { 16000, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new Size(120, 20);
            this.numWidth.TabIndex = 0;
            this.numWidth.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            this.numWidth.ValueChanged += new EventHandler(this.numWidth_ValueChanged);
            // 
            // OutputControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.bmPanel1);
            this.Name = "OutputControl";
            this.Size = new Size(349, 142);
            this.bmPanel1.ResumeLayout(false);
            this.bmPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeigth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
