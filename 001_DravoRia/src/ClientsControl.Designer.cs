namespace DravoRia
{
    partial class ClientsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.copyOsc = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyOSCAdresseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyNameToolStripName = new System.Windows.Forms.ToolStripMenuItem();
            this.bmPanel1 = new DravoRia.Controls._00Generic.BMPanel();
            this.linkSpeed_lb = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.showConsole = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.colorSpace = new DravoRia.Controls._00Generic.BMComboBox();
            this.Drive = new DravoRia.Controls._00Generic.BMComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.redBg = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.greenBg = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.BlueBg = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.textureSize = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.renderGroup = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.failoverCommand = new DravoRia.Controls._00Generic.BMComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.failover_cb = new DravoRia.Controls._00Generic.BMComboBox();
            this.remoteClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.standalone = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.outputsCount = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.blueMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.greenMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.redMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.stateLb = new System.Windows.Forms.Label();
            this.nameTxt = new DravoRia.Controls._00Generic.BMTextBox();
            this.connectBtn = new DravoRia.Controls._00Generic.BMButton();
            this.ipAdress = new DravoRia.Controls._00Generic.BMTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.previewModeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.restartClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.shutdownClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.exitClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.rebootClientBtn = new DravoRia.Controls._00Generic.BMButton();
            this.label14 = new System.Windows.Forms.Label();
            this.adapterName = new System.Windows.Forms.Label();
            this.copyOsc.SuspendLayout();
            this.bmPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueBg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // copyOsc
            // 
            this.copyOsc.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.copyOsc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.copyOsc.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.copyOsc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyOSCAdresseToolStripMenuItem,
            this.copyNameToolStripName});
            this.copyOsc.Name = "copyOsc";
            this.copyOsc.ShowImageMargin = false;
            this.copyOsc.Size = new System.Drawing.Size(148, 48);
            this.copyOsc.Opening += new System.ComponentModel.CancelEventHandler(this.copyOsc_Opening);
            // 
            // copyOSCAdresseToolStripMenuItem
            // 
            this.copyOSCAdresseToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.copyOSCAdresseToolStripMenuItem.Name = "copyOSCAdresseToolStripMenuItem";
            this.copyOSCAdresseToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.copyOSCAdresseToolStripMenuItem.Text = "Copy OSC Adresse";
            this.copyOSCAdresseToolStripMenuItem.Click += new System.EventHandler(this.copyOSCAdresseToolStripMenuItem_Click);
            // 
            // copyNameToolStripName
            // 
            this.copyNameToolStripName.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.copyNameToolStripName.Name = "copyNameToolStripName";
            this.copyNameToolStripName.Size = new System.Drawing.Size(147, 22);
            this.copyNameToolStripName.Text = "Copy Name";
            this.copyNameToolStripName.Click += new System.EventHandler(this.copyNameToolStripName_Click);
            // 
            // bmPanel1
            // 
            this.bmPanel1.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.bmPanel1.BorderWidth = 1F;
            this.bmPanel1.Controls.Add(this.adapterName);
            this.bmPanel1.Controls.Add(this.label14);
            this.bmPanel1.Controls.Add(this.linkSpeed_lb);
            this.bmPanel1.Controls.Add(this.label15);
            this.bmPanel1.Controls.Add(this.showConsole);
            this.bmPanel1.Controls.Add(this.label13);
            this.bmPanel1.Controls.Add(this.colorSpace);
            this.bmPanel1.Controls.Add(this.Drive);
            this.bmPanel1.Controls.Add(this.label12);
            this.bmPanel1.Controls.Add(this.redBg);
            this.bmPanel1.Controls.Add(this.greenBg);
            this.bmPanel1.Controls.Add(this.BlueBg);
            this.bmPanel1.Controls.Add(this.textureSize);
            this.bmPanel1.Controls.Add(this.label11);
            this.bmPanel1.Controls.Add(this.label10);
            this.bmPanel1.Controls.Add(this.renderGroup);
            this.bmPanel1.Controls.Add(this.failoverCommand);
            this.bmPanel1.Controls.Add(this.label9);
            this.bmPanel1.Controls.Add(this.failover_cb);
            this.bmPanel1.Controls.Add(this.remoteClientBtn);
            this.bmPanel1.Controls.Add(this.standalone);
            this.bmPanel1.Controls.Add(this.label8);
            this.bmPanel1.Controls.Add(this.outputsCount);
            this.bmPanel1.Controls.Add(this.label7);
            this.bmPanel1.Controls.Add(this.label6);
            this.bmPanel1.Controls.Add(this.label5);
            this.bmPanel1.Controls.Add(this.blueMaster);
            this.bmPanel1.Controls.Add(this.greenMaster);
            this.bmPanel1.Controls.Add(this.redMaster);
            this.bmPanel1.Controls.Add(this.label4);
            this.bmPanel1.Controls.Add(this.label3);
            this.bmPanel1.Controls.Add(this.label1);
            this.bmPanel1.Controls.Add(this.closeBtn);
            this.bmPanel1.Controls.Add(this.stateLb);
            this.bmPanel1.Controls.Add(this.nameTxt);
            this.bmPanel1.Controls.Add(this.connectBtn);
            this.bmPanel1.Controls.Add(this.ipAdress);
            this.bmPanel1.Controls.Add(this.label2);
            this.bmPanel1.Controls.Add(this.previewModeBtn);
            this.bmPanel1.Controls.Add(this.restartClientBtn);
            this.bmPanel1.Controls.Add(this.shutdownClientBtn);
            this.bmPanel1.Controls.Add(this.exitClientBtn);
            this.bmPanel1.Controls.Add(this.rebootClientBtn);
            this.bmPanel1.enableResizeBottom = false;
            this.bmPanel1.enableResizeLeft = false;
            this.bmPanel1.enableResizeRight = false;
            this.bmPanel1.enableResizeTop = false;
            this.bmPanel1.Location = new System.Drawing.Point(1, 1);
            this.bmPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.bmPanel1.Name = "bmPanel1";
            this.bmPanel1.Size = new System.Drawing.Size(1001, 154);
            this.bmPanel1.TabIndex = 206;
            this.bmPanel1.Click += new System.EventHandler(this.bmPanel1_Click);
            this.bmPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bmPanel1_MouseDown);
            this.bmPanel1.MouseHover += new System.EventHandler(this.bmPanel1_MouseHover);
            this.bmPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bmPanel1_MouseMove);
            this.bmPanel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bmPanel1_MouseUp);
            // 
            // linkSpeed_lb
            // 
            this.linkSpeed_lb.AutoSize = true;
            this.linkSpeed_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.linkSpeed_lb.Location = new System.Drawing.Point(253, 132);
            this.linkSpeed_lb.Name = "linkSpeed_lb";
            this.linkSpeed_lb.Size = new System.Drawing.Size(13, 13);
            this.linkSpeed_lb.TabIndex = 235;
            this.linkSpeed_lb.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label15.Location = new System.Drawing.Point(174, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 13);
            this.label15.TabIndex = 234;
            this.label15.Text = "LINK SPEED:";
            // 
            // showConsole
            // 
            this.showConsole.AutoSize = true;
            this.showConsole.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.showConsole.Location = new System.Drawing.Point(903, 112);
            this.showConsole.Name = "showConsole";
            this.showConsole.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.showConsole.Size = new System.Drawing.Size(94, 17);
            this.showConsole.TabIndex = 233;
            this.showConsole.Text = "Show Console";
            this.showConsole.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label13.Location = new System.Drawing.Point(310, 115);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 13);
            this.label13.TabIndex = 232;
            this.label13.Text = "ColorSpace";
            // 
            // colorSpace
            // 
            this.colorSpace.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.colorSpace.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorSpace.DropDownWidth = 182;
            this.colorSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorSpace.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.colorSpace.HighlightTextColor = System.Drawing.Color.White;
            this.colorSpace.Items.AddRange(new object[] {
            "Linear",
            "sRGB"});
            this.colorSpace.Location = new System.Drawing.Point(375, 112);
            this.colorSpace.Margin = new System.Windows.Forms.Padding(0);
            this.colorSpace.Name = "colorSpace";
            this.colorSpace.Size = new System.Drawing.Size(82, 21);
            this.colorSpace.TabIndex = 231;
            this.colorSpace.Tag = "";
            this.colorSpace.SelectedIndexChanged += new System.EventHandler(this.colorSpace_SelectedIndexChanged);
            // 
            // Drive
            // 
            this.Drive.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.Drive.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Drive.DropDownWidth = 182;
            this.Drive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Drive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Drive.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.Drive.HighlightTextColor = System.Drawing.Color.White;
            this.Drive.Items.AddRange(new object[] {
            "Manager Drive",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H"});
            this.Drive.Location = new System.Drawing.Point(508, 112);
            this.Drive.Margin = new System.Windows.Forms.Padding(0);
            this.Drive.Name = "Drive";
            this.Drive.Size = new System.Drawing.Size(82, 21);
            this.Drive.TabIndex = 230;
            this.Drive.Tag = "";
            this.Drive.SelectedIndexChanged += new System.EventHandler(this.Drive_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label12.Location = new System.Drawing.Point(470, 115);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 13);
            this.label12.TabIndex = 229;
            this.label12.Text = "Drive:";
            // 
            // redBg
            // 
            this.redBg.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.redBg.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redBg.BorderWidth = 2F;
            this.redBg.ContextMenuStrip = this.copyOsc;
            this.redBg.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redBg.Location = new System.Drawing.Point(739, 24);
            this.redBg.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.redBg.Name = "redBg";
            this.redBg.Size = new System.Drawing.Size(53, 20);
            this.redBg.TabIndex = 227;
            this.redBg.ThousandsSeparator = true;
            this.redBg.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.redBg.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // greenBg
            // 
            this.greenBg.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.greenBg.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenBg.BorderWidth = 2F;
            this.greenBg.ContextMenuStrip = this.copyOsc;
            this.greenBg.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenBg.Location = new System.Drawing.Point(739, 53);
            this.greenBg.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.greenBg.Name = "greenBg";
            this.greenBg.Size = new System.Drawing.Size(53, 20);
            this.greenBg.TabIndex = 226;
            this.greenBg.ThousandsSeparator = true;
            this.greenBg.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.greenBg.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // BlueBg
            // 
            this.BlueBg.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.BlueBg.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.BlueBg.BorderWidth = 2F;
            this.BlueBg.ContextMenuStrip = this.copyOsc;
            this.BlueBg.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.BlueBg.Location = new System.Drawing.Point(739, 82);
            this.BlueBg.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.BlueBg.Name = "BlueBg";
            this.BlueBg.Size = new System.Drawing.Size(53, 20);
            this.BlueBg.TabIndex = 225;
            this.BlueBg.ThousandsSeparator = true;
            this.BlueBg.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.BlueBg.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // textureSize
            // 
            this.textureSize.AutoSize = true;
            this.textureSize.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.textureSize.Location = new System.Drawing.Point(253, 114);
            this.textureSize.Name = "textureSize";
            this.textureSize.Size = new System.Drawing.Size(13, 13);
            this.textureSize.TabIndex = 224;
            this.textureSize.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label11.Location = new System.Drawing.Point(133, 114);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 13);
            this.label11.TabIndex = 223;
            this.label11.Text = "MAX TEXTURE SIZE:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label10.Location = new System.Drawing.Point(870, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 13);
            this.label10.TabIndex = 222;
            this.label10.Text = "Render Group";
            // 
            // renderGroup
            // 
            this.renderGroup.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.renderGroup.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.BorderWidth = 2F;
            this.renderGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.renderGroup.Location = new System.Drawing.Point(950, 63);
            this.renderGroup.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.renderGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.renderGroup.Name = "renderGroup";
            this.renderGroup.Size = new System.Drawing.Size(37, 20);
            this.renderGroup.TabIndex = 221;
            this.renderGroup.ThousandsSeparator = true;
            this.renderGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // failoverCommand
            // 
            this.failoverCommand.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.failoverCommand.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.failoverCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.failoverCommand.DropDownWidth = 182;
            this.failoverCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.failoverCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.failoverCommand.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.failoverCommand.HighlightTextColor = System.Drawing.Color.White;
            this.failoverCommand.Items.AddRange(new object[] {
            "not Assigned"});
            this.failoverCommand.Location = new System.Drawing.Point(779, 112);
            this.failoverCommand.Margin = new System.Windows.Forms.Padding(0);
            this.failoverCommand.Name = "failoverCommand";
            this.failoverCommand.Size = new System.Drawing.Size(82, 21);
            this.failoverCommand.TabIndex = 220;
            this.failoverCommand.Tag = "";
            this.failoverCommand.DropDown += new System.EventHandler(this.failoverCommand_DropDown);
            this.failoverCommand.SelectedIndexChanged += new System.EventHandler(this.failoverCommand_SelectedIndexChanged);
            this.failoverCommand.DropDownClosed += new System.EventHandler(this.failoverCommand_DropDownClosed);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label9.Location = new System.Drawing.Point(603, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(81, 13);
            this.label9.TabIndex = 219;
            this.label9.Text = "Failover System";
            // 
            // failover_cb
            // 
            this.failover_cb.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.failover_cb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.failover_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.failover_cb.DropDownWidth = 182;
            this.failover_cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.failover_cb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.failover_cb.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.failover_cb.HighlightTextColor = System.Drawing.Color.White;
            this.failover_cb.Items.AddRange(new object[] {
            "not Assigned"});
            this.failover_cb.Location = new System.Drawing.Point(695, 112);
            this.failover_cb.Margin = new System.Windows.Forms.Padding(0);
            this.failover_cb.Name = "failover_cb";
            this.failover_cb.Size = new System.Drawing.Size(82, 21);
            this.failover_cb.TabIndex = 218;
            this.failover_cb.Tag = "";
            this.failover_cb.DropDown += new System.EventHandler(this.failover_cb_DropDown);
            this.failover_cb.SelectedIndexChanged += new System.EventHandler(this.failover_cb_SelectedIndexChanged);
            this.failover_cb.DropDownClosed += new System.EventHandler(this.failover_cb_DropDownClosed);
            // 
            // remoteClientBtn
            // 
            this.remoteClientBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.remoteClientBtn.BackColor = System.Drawing.Color.Transparent;
            this.remoteClientBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_remote;
            this.remoteClientBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_remote_click;
            this.remoteClientBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_remote_hover;
            this.remoteClientBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.remoteClientBtn.BackgroundImageToggle = null;
            this.remoteClientBtn.BackgroundImageToggleClick = null;
            this.remoteClientBtn.BackgroundImageToggleHover = null;
            this.remoteClientBtn.ContextMenuStrip = this.copyOsc;
            this.remoteClientBtn.FlatAppearance.BorderSize = 0;
            this.remoteClientBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.remoteClientBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.remoteClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.remoteClientBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remoteClientBtn.HoverTextColor = System.Drawing.Color.White;
            this.remoteClientBtn.Info = "Shutdown System";
            this.remoteClientBtn.Location = new System.Drawing.Point(389, 17);
            this.remoteClientBtn.Name = "remoteClientBtn";
            this.remoteClientBtn.Size = new System.Drawing.Size(68, 86);
            this.remoteClientBtn.TabIndex = 217;
            this.remoteClientBtn.Toggle = false;
            this.remoteClientBtn.UseVisualStyleBackColor = false;
            this.remoteClientBtn.Click += new System.EventHandler(this.button12_Click);
            this.remoteClientBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // standalone
            // 
            this.standalone.AutoSize = true;
            this.standalone.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.standalone.Location = new System.Drawing.Point(880, 93);
            this.standalone.Name = "standalone";
            this.standalone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.standalone.Size = new System.Drawing.Size(117, 17);
            this.standalone.TabIndex = 216;
            this.standalone.Text = "Standalone System";
            this.standalone.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label8.Location = new System.Drawing.Point(900, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 215;
            this.label8.Text = "Outputs";
            // 
            // outputsCount
            // 
            this.outputsCount.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.outputsCount.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.outputsCount.BorderWidth = 2F;
            this.outputsCount.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.outputsCount.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.outputsCount.Location = new System.Drawing.Point(950, 35);
            this.outputsCount.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.outputsCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.outputsCount.Name = "outputsCount";
            this.outputsCount.Size = new System.Drawing.Size(37, 20);
            this.outputsCount.TabIndex = 214;
            this.outputsCount.ThousandsSeparator = true;
            this.outputsCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label7.Location = new System.Drawing.Point(692, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 213;
            this.label7.Text = "Blue";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label6.Location = new System.Drawing.Point(692, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 212;
            this.label6.Text = "Green";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label5.Location = new System.Drawing.Point(692, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 211;
            this.label5.Text = "Red";
            // 
            // blueMaster
            // 
            this.blueMaster.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.blueMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blueMaster.BorderWidth = 2F;
            this.blueMaster.ContextMenuStrip = this.copyOsc;
            this.blueMaster.DecimalPlaces = 3;
            this.blueMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blueMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.blueMaster.Location = new System.Drawing.Point(808, 82);
            this.blueMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.blueMaster.Name = "blueMaster";
            this.blueMaster.Size = new System.Drawing.Size(53, 20);
            this.blueMaster.TabIndex = 210;
            this.blueMaster.ThousandsSeparator = true;
            this.blueMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.blueMaster.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.blueMaster.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // greenMaster
            // 
            this.greenMaster.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.greenMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenMaster.BorderWidth = 2F;
            this.greenMaster.ContextMenuStrip = this.copyOsc;
            this.greenMaster.DecimalPlaces = 3;
            this.greenMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.greenMaster.Location = new System.Drawing.Point(808, 53);
            this.greenMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.greenMaster.Name = "greenMaster";
            this.greenMaster.Size = new System.Drawing.Size(53, 20);
            this.greenMaster.TabIndex = 209;
            this.greenMaster.ThousandsSeparator = true;
            this.greenMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.greenMaster.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.greenMaster.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // redMaster
            // 
            this.redMaster.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.redMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redMaster.BorderWidth = 2F;
            this.redMaster.ContextMenuStrip = this.copyOsc;
            this.redMaster.DecimalPlaces = 3;
            this.redMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.redMaster.Location = new System.Drawing.Point(808, 24);
            this.redMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.redMaster.Name = "redMaster";
            this.redMaster.Size = new System.Drawing.Size(53, 20);
            this.redMaster.TabIndex = 208;
            this.redMaster.ThousandsSeparator = true;
            this.redMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.redMaster.ValueChanged += new System.EventHandler(this.sendMasterColor);
            this.redMaster.Click += new System.EventHandler(this.osc_MouseClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label4.Location = new System.Drawing.Point(478, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 207;
            this.label4.Text = "ENGINE TASKS";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(238, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 206;
            this.label3.Text = "PC TASKS";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "NAME";
            // 
            // closeBtn
            // 
            this.closeBtn.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.closeBtn.BackgroundImageClick = null;
            this.closeBtn.BackgroundImageHover = null;
            this.closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.closeBtn.BackgroundImageToggle = null;
            this.closeBtn.BackgroundImageToggleClick = null;
            this.closeBtn.BackgroundImageToggleHover = null;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.ForeColor = System.Drawing.Color.FromArgb(191, 30, 45);
            this.closeBtn.HoverTextColor = System.Drawing.Color.White;
            this.closeBtn.Info = null;
            this.closeBtn.Location = new System.Drawing.Point(970, 3);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(26, 26);
            this.closeBtn.TabIndex = 203;
            this.closeBtn.Text = "X";
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // stateLb
            // 
            this.stateLb.AutoSize = true;
            this.stateLb.ForeColor = System.Drawing.Color.FromArgb(191, 30, 45);
            this.stateLb.Location = new System.Drawing.Point(17, 112);
            this.stateLb.Name = "stateLb";
            this.stateLb.Size = new System.Drawing.Size(51, 13);
            this.stateLb.TabIndex = 205;
            this.stateLb.Text = "OFFLINE";
            // 
            // nameTxt
            // 
            this.nameTxt.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.nameTxt.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.nameTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameTxt.BorderWidth = 1F;
            this.nameTxt.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.nameTxt.Location = new System.Drawing.Point(17, 28);
            this.nameTxt.Name = "nameTxt";
            this.nameTxt.Size = new System.Drawing.Size(100, 13);
            this.nameTxt.TabIndex = 0;
            this.nameTxt.TextChanged += new System.EventHandler(this.nameTxt_TextChanged);
            // 
            // connectBtn
            // 
            this.connectBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.connectBtn.BackColor = System.Drawing.Color.Transparent;
            this.connectBtn.BackgroundImage = global::DravoRia.Properties.Resources.remote_connect;
            this.connectBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.remote_connect_click;
            this.connectBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.remote_connect_hover;
            this.connectBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.connectBtn.BackgroundImageToggle = global::DravoRia.Properties.Resources.remote_disconnected;
            this.connectBtn.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.remote_disconnected_click;
            this.connectBtn.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.remote_disconnected_hover;
            this.connectBtn.ContextMenuStrip = this.copyOsc;
            this.connectBtn.FlatAppearance.BorderSize = 0;
            this.connectBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.connectBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.connectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.connectBtn.HoverTextColor = System.Drawing.Color.White;
            this.connectBtn.Info = "Connect";
            this.connectBtn.Location = new System.Drawing.Point(123, 11);
            this.connectBtn.Name = "connectBtn";
            this.connectBtn.Size = new System.Drawing.Size(100, 101);
            this.connectBtn.TabIndex = 204;
            this.connectBtn.Toggle = true;
            this.connectBtn.UseVisualStyleBackColor = false;
            this.connectBtn.Click += new System.EventHandler(this.connectBtn_Click);
            this.connectBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // ipAdress
            // 
            this.ipAdress.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.ipAdress.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.ipAdress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ipAdress.BorderWidth = 1F;
            this.ipAdress.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.ipAdress.Location = new System.Drawing.Point(17, 86);
            this.ipAdress.Name = "ipAdress";
            this.ipAdress.Size = new System.Drawing.Size(100, 13);
            this.ipAdress.TabIndex = 2;
            this.ipAdress.TextChanged += new System.EventHandler(this.ipAdress_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(14, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "IP";
            // 
            // previewModeBtn
            // 
            this.previewModeBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.previewModeBtn.BackColor = System.Drawing.Color.Transparent;
            this.previewModeBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_engine_preview_mode;
            this.previewModeBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_engine_preview_mode_click;
            this.previewModeBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_engine_preview_mode_hover;
            this.previewModeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.previewModeBtn.BackgroundImageToggle = null;
            this.previewModeBtn.BackgroundImageToggleClick = null;
            this.previewModeBtn.BackgroundImageToggleHover = null;
            this.previewModeBtn.ContextMenuStrip = this.copyOsc;
            this.previewModeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.previewModeBtn.FlatAppearance.BorderSize = 0;
            this.previewModeBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.previewModeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.previewModeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.previewModeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previewModeBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.previewModeBtn.HoverTextColor = System.Drawing.Color.White;
            this.previewModeBtn.Info = "Start Engine in Preview Mode";
            this.previewModeBtn.Location = new System.Drawing.Point(614, 26);
            this.previewModeBtn.Name = "previewModeBtn";
            this.previewModeBtn.Size = new System.Drawing.Size(56, 76);
            this.previewModeBtn.TabIndex = 202;
            this.previewModeBtn.Toggle = false;
            this.previewModeBtn.UseVisualStyleBackColor = false;
            this.previewModeBtn.Click += new System.EventHandler(this.previewModeBtn_Click);
            this.previewModeBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // restartClientBtn
            // 
            this.restartClientBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.restartClientBtn.BackColor = System.Drawing.Color.Transparent;
            this.restartClientBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_engine_restart;
            this.restartClientBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_engine_restart_click;
            this.restartClientBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_engine_restart_hover;
            this.restartClientBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.restartClientBtn.BackgroundImageToggle = null;
            this.restartClientBtn.BackgroundImageToggleClick = null;
            this.restartClientBtn.BackgroundImageToggleHover = null;
            this.restartClientBtn.ContextMenuStrip = this.copyOsc;
            this.restartClientBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.restartClientBtn.FlatAppearance.BorderSize = 0;
            this.restartClientBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.restartClientBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.restartClientBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.restartClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.restartClientBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.restartClientBtn.HoverTextColor = System.Drawing.Color.White;
            this.restartClientBtn.Info = "Restart Engine";
            this.restartClientBtn.Location = new System.Drawing.Point(481, 26);
            this.restartClientBtn.Name = "restartClientBtn";
            this.restartClientBtn.Size = new System.Drawing.Size(59, 76);
            this.restartClientBtn.TabIndex = 198;
            this.restartClientBtn.Toggle = false;
            this.restartClientBtn.UseVisualStyleBackColor = false;
            this.restartClientBtn.Click += new System.EventHandler(this.startEngineBtn_Click);
            this.restartClientBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // shutdownClientBtn
            // 
            this.shutdownClientBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.shutdownClientBtn.BackColor = System.Drawing.Color.Transparent;
            this.shutdownClientBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_shutdown;
            this.shutdownClientBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_shutdown_click;
            this.shutdownClientBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_shutdown_hover;
            this.shutdownClientBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.shutdownClientBtn.BackgroundImageToggle = null;
            this.shutdownClientBtn.BackgroundImageToggleClick = null;
            this.shutdownClientBtn.BackgroundImageToggleHover = null;
            this.shutdownClientBtn.ContextMenuStrip = this.copyOsc;
            this.shutdownClientBtn.FlatAppearance.BorderSize = 0;
            this.shutdownClientBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shutdownClientBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.shutdownClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shutdownClientBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.shutdownClientBtn.HoverTextColor = System.Drawing.Color.White;
            this.shutdownClientBtn.Info = "Shutdown System";
            this.shutdownClientBtn.Location = new System.Drawing.Point(303, 17);
            this.shutdownClientBtn.Name = "shutdownClientBtn";
            this.shutdownClientBtn.Size = new System.Drawing.Size(80, 94);
            this.shutdownClientBtn.TabIndex = 201;
            this.shutdownClientBtn.Toggle = false;
            this.shutdownClientBtn.UseVisualStyleBackColor = false;
            this.shutdownClientBtn.Click += new System.EventHandler(this.shutdownBtn_Click);
            this.shutdownClientBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // exitClientBtn
            // 
            this.exitClientBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.exitClientBtn.BackColor = System.Drawing.Color.Transparent;
            this.exitClientBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_engine_exit;
            this.exitClientBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_engine_exit_click;
            this.exitClientBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_engine_exit_hover;
            this.exitClientBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.exitClientBtn.BackgroundImageToggle = null;
            this.exitClientBtn.BackgroundImageToggleClick = null;
            this.exitClientBtn.BackgroundImageToggleHover = null;
            this.exitClientBtn.ContextMenuStrip = this.copyOsc;
            this.exitClientBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.exitClientBtn.FlatAppearance.BorderSize = 0;
            this.exitClientBtn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.exitClientBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.exitClientBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitClientBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.exitClientBtn.HoverTextColor = System.Drawing.Color.White;
            this.exitClientBtn.Info = "Close Engine";
            this.exitClientBtn.Location = new System.Drawing.Point(549, 26);
            this.exitClientBtn.Name = "exitClientBtn";
            this.exitClientBtn.Size = new System.Drawing.Size(54, 76);
            this.exitClientBtn.TabIndex = 199;
            this.exitClientBtn.Toggle = false;
            this.exitClientBtn.UseVisualStyleBackColor = false;
            this.exitClientBtn.Click += new System.EventHandler(this.exitEngineBtn_Click);
            this.exitClientBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // rebootClientBtn
            // 
            this.rebootClientBtn.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rebootClientBtn.BackColor = System.Drawing.Color.Transparent;
            this.rebootClientBtn.BackgroundImage = global::DravoRia.Properties.Resources.client_reboot;
            this.rebootClientBtn.BackgroundImageClick = global::DravoRia.Properties.Resources.client_reboot_click;
            this.rebootClientBtn.BackgroundImageHover = global::DravoRia.Properties.Resources.client_reboot_hover;
            this.rebootClientBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.rebootClientBtn.BackgroundImageToggle = null;
            this.rebootClientBtn.BackgroundImageToggleClick = null;
            this.rebootClientBtn.BackgroundImageToggleHover = null;
            this.rebootClientBtn.ContextMenuStrip = this.copyOsc;
            this.rebootClientBtn.FlatAppearance.BorderSize = 0;
            this.rebootClientBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.rebootClientBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.rebootClientBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rebootClientBtn.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.rebootClientBtn.HoverTextColor = System.Drawing.Color.White;
            this.rebootClientBtn.Info = "Reboot System";
            this.rebootClientBtn.Location = new System.Drawing.Point(236, 26);
            this.rebootClientBtn.Name = "rebootClientBtn";
            this.rebootClientBtn.Size = new System.Drawing.Size(61, 76);
            this.rebootClientBtn.TabIndex = 200;
            this.rebootClientBtn.Toggle = false;
            this.rebootClientBtn.UseVisualStyleBackColor = false;
            this.rebootClientBtn.Click += new System.EventHandler(this.rebootBtn_Click);
            this.rebootClientBtn.MouseEnter += new System.EventHandler(this.mouseEnter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label14.Location = new System.Drawing.Point(17, 132);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 236;
            this.label14.Text = "ADAPTER:";
            // 
            // adapterName
            // 
            this.adapterName.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.adapterName.Location = new System.Drawing.Point(84, 132);
            this.adapterName.Name = "adapterName";
            this.adapterName.Size = new System.Drawing.Size(84, 13);
            this.adapterName.TabIndex = 237;
            this.adapterName.Text = "-";
            // 
            // ClientsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.bmPanel1);
            this.Name = "ClientsControl";
            this.Size = new System.Drawing.Size(1003, 156);
            this.MouseHover += new System.EventHandler(this.bmPanel1_MouseHover);
            this.copyOsc.ResumeLayout(false);
            this.bmPanel1.ResumeLayout(false);
            this.bmPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BlueBg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redMaster)).EndInit();
            this.ResumeLayout(false);

        }

        private DravoRia.Controls._00Generic.BMTextBox nameTxt;
        private System.Windows.Forms.Label label1;
        private DravoRia.Controls._00Generic.BMTextBox ipAdress;
        private System.Windows.Forms.Label label2;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
        private DravoRia.Controls._00Generic.BMPanel bmPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public DravoRia.Controls._00Generic.BMButton connectBtn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        public DravoRia.Controls._00Generic.BMNumericUpDown redMaster;
        public DravoRia.Controls._00Generic.BMNumericUpDown blueMaster;
        public DravoRia.Controls._00Generic.BMNumericUpDown greenMaster;
        private System.Windows.Forms.Label label8;
        public DravoRia.Controls._00Generic.BMNumericUpDown outputsCount;
        public System.Windows.Forms.Label stateLb;
        public System.Windows.Forms.CheckBox standalone;
        private System.Windows.Forms.Label label9;
        public DravoRia.Controls._00Generic.BMComboBox failover_cb;
        public DravoRia.Controls._00Generic.BMComboBox failoverCommand;
        public DravoRia.Controls._00Generic.BMButton rebootClientBtn;
        public DravoRia.Controls._00Generic.BMButton shutdownClientBtn;
        public DravoRia.Controls._00Generic.BMButton remoteClientBtn;
        public DravoRia.Controls._00Generic.BMButton restartClientBtn;
        public DravoRia.Controls._00Generic.BMButton exitClientBtn;
        public DravoRia.Controls._00Generic.BMButton previewModeBtn;
        private System.Windows.Forms.Label label10;
        public DravoRia.Controls._00Generic.BMNumericUpDown renderGroup;
        private System.Windows.Forms.Label textureSize;
        private System.Windows.Forms.Label label11;
        public DravoRia.Controls._00Generic.BMNumericUpDown redBg;
        public DravoRia.Controls._00Generic.BMNumericUpDown greenBg;
        public DravoRia.Controls._00Generic.BMNumericUpDown BlueBg;
        private System.Windows.Forms.Label label12;
        public DravoRia.Controls._00Generic.BMComboBox Drive;
        private System.Windows.Forms.ContextMenuStrip copyOsc;
        private System.Windows.Forms.ToolStripMenuItem copyOSCAdresseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyNameToolStripName;
        private System.Windows.Forms.Label label13;
        public DravoRia.Controls._00Generic.BMComboBox colorSpace;
        public System.Windows.Forms.CheckBox showConsole;
        private System.Windows.Forms.Label linkSpeed_lb;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label adapterName;
        private System.Windows.Forms.Label label14;
    }
}
