namespace DravoRia
{
    partial class SlotsElement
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.wrap = new System.Windows.Forms.CheckBox();
            this.moduleSizeX_lb = new System.Windows.Forms.Label();
            this.moduleSizeY_lb = new System.Windows.Forms.Label();
            this.moduleCount_lb = new System.Windows.Forms.Label();
            this.dimensionX_lb = new System.Windows.Forms.Label();
            this.dimensionY_lb = new System.Windows.Forms.Label();
            this.moduleSize = new System.Windows.Forms.RadioButton();
            this.dimension = new System.Windows.Forms.RadioButton();
            this.content = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.remapActive = new System.Windows.Forms.RadioButton();
            this.autowrapLb = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.multiplyTexture = new System.Windows.Forms.CheckBox();
            this.multiplyTexture_Lb = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.upsiteDownCh = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.flipX = new System.Windows.Forms.CheckBox();
            this.delayValue = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.renderGroup = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.wrapHeight = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvPosY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvPosX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvScaleY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvScaleX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.blueMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.greenMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.redMaster = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.wrapWidth = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.subslots_btn = new DravoRia.Controls._00Generic.BMButton();
            this.dimensionY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.dimensionX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.moduleCount = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.moduleSizeY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.moduleSizeX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.slotName = new DravoRia.Controls._00Generic.BMTextBox();
            this.posY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.posX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.flipY = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.delayValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleSizeX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posX)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(462, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(462, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Start Y:";
            // 
            // wrap
            // 
            this.wrap.AutoSize = true;
            this.wrap.Checked = true;
            this.wrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.wrap.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrap.Location = new System.Drawing.Point(449, 93);
            this.wrap.Name = "wrap";
            this.wrap.Size = new System.Drawing.Size(15, 14);
            this.wrap.TabIndex = 5;
            this.wrap.UseVisualStyleBackColor = true;
            this.wrap.CheckedChanged += new System.EventHandler(this.wrap_CheckedChanged);
            // 
            // moduleSizeX_lb
            // 
            this.moduleSizeX_lb.AutoSize = true;
            this.moduleSizeX_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeX_lb.Location = new System.Drawing.Point(3, 39);
            this.moduleSizeX_lb.Name = "moduleSizeX_lb";
            this.moduleSizeX_lb.Size = new System.Drawing.Size(101, 13);
            this.moduleSizeX_lb.TabIndex = 197;
            this.moduleSizeX_lb.Text = "Module Pixel Width:";
            // 
            // moduleSizeY_lb
            // 
            this.moduleSizeY_lb.AutoSize = true;
            this.moduleSizeY_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeY_lb.Location = new System.Drawing.Point(3, 65);
            this.moduleSizeY_lb.Name = "moduleSizeY_lb";
            this.moduleSizeY_lb.Size = new System.Drawing.Size(104, 13);
            this.moduleSizeY_lb.TabIndex = 198;
            this.moduleSizeY_lb.Text = "Module Pixel Height:";
            // 
            // moduleCount_lb
            // 
            this.moduleCount_lb.AutoSize = true;
            this.moduleCount_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleCount_lb.Location = new System.Drawing.Point(3, 91);
            this.moduleCount_lb.Name = "moduleCount_lb";
            this.moduleCount_lb.Size = new System.Drawing.Size(76, 13);
            this.moduleCount_lb.TabIndex = 199;
            this.moduleCount_lb.Text = "Module Count:";
            // 
            // dimensionX_lb
            // 
            this.dimensionX_lb.AutoSize = true;
            this.dimensionX_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX_lb.Location = new System.Drawing.Point(199, 15);
            this.dimensionX_lb.Name = "dimensionX_lb";
            this.dimensionX_lb.Size = new System.Drawing.Size(38, 13);
            this.dimensionX_lb.TabIndex = 202;
            this.dimensionX_lb.Text = "Width:";
            // 
            // dimensionY_lb
            // 
            this.dimensionY_lb.AutoSize = true;
            this.dimensionY_lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY_lb.Location = new System.Drawing.Point(199, 41);
            this.dimensionY_lb.Name = "dimensionY_lb";
            this.dimensionY_lb.Size = new System.Drawing.Size(41, 13);
            this.dimensionY_lb.TabIndex = 203;
            this.dimensionY_lb.Text = "Height:";
            // 
            // moduleSize
            // 
            this.moduleSize.AutoSize = true;
            this.moduleSize.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSize.Location = new System.Drawing.Point(369, 17);
            this.moduleSize.Name = "moduleSize";
            this.moduleSize.Size = new System.Drawing.Size(83, 17);
            this.moduleSize.TabIndex = 204;
            this.moduleSize.Text = "Module Size";
            this.moduleSize.UseVisualStyleBackColor = true;
            this.moduleSize.Click += new System.EventHandler(this.moduleSize_CheckedChanged);
            // 
            // dimension
            // 
            this.dimension.AutoSize = true;
            this.dimension.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimension.Location = new System.Drawing.Point(369, 40);
            this.dimension.Name = "dimension";
            this.dimension.Size = new System.Drawing.Size(74, 17);
            this.dimension.TabIndex = 205;
            this.dimension.Text = "Dimension";
            this.dimension.UseVisualStyleBackColor = true;
            this.dimension.Click += new System.EventHandler(this.dimension_CheckedChanged);
            // 
            // content
            // 
            this.content.AutoSize = true;
            this.content.Checked = true;
            this.content.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.content.Location = new System.Drawing.Point(369, 63);
            this.content.Name = "content";
            this.content.Size = new System.Drawing.Size(62, 17);
            this.content.TabIndex = 206;
            this.content.TabStop = true;
            this.content.Text = "Content";
            this.content.UseVisualStyleBackColor = true;
            this.content.Click += new System.EventHandler(this.content_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label9.Location = new System.Drawing.Point(199, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 13);
            this.label9.TabIndex = 210;
            this.label9.Text = "Wrap Width:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(603, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 212;
            this.label3.Text = "Green:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label4.Location = new System.Drawing.Point(603, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 211;
            this.label4.Text = "Red:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label5.Location = new System.Drawing.Point(603, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 215;
            this.label5.Text = "Blue:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label6.Location = new System.Drawing.Point(751, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.TabIndex = 218;
            this.label6.Text = "UV Scale Y:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label7.Location = new System.Drawing.Point(751, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 217;
            this.label7.Text = "UV Scale X:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label8.Location = new System.Drawing.Point(760, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 222;
            this.label8.Text = "UV Pos Y:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label10.Location = new System.Drawing.Point(760, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 221;
            this.label10.Text = "UV Pos X:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label11.Location = new System.Drawing.Point(199, 91);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 13);
            this.label11.TabIndex = 226;
            this.label11.Text = "Wrap Height:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label12.Location = new System.Drawing.Point(918, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 13);
            this.label12.TabIndex = 227;
            this.label12.Text = "Render Group:";
            // 
            // remapActive
            // 
            this.remapActive.AutoSize = true;
            this.remapActive.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.remapActive.Location = new System.Drawing.Point(369, 86);
            this.remapActive.Name = "remapActive";
            this.remapActive.Size = new System.Drawing.Size(59, 17);
            this.remapActive.TabIndex = 230;
            this.remapActive.Text = "Remap";
            this.remapActive.UseVisualStyleBackColor = true;
            this.remapActive.CheckedChanged += new System.EventHandler(this.remapActive_CheckedChanged);
            this.remapActive.Click += new System.EventHandler(this.remapActive_Click);
            // 
            // autowrapLb
            // 
            this.autowrapLb.AutoSize = true;
            this.autowrapLb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.autowrapLb.Location = new System.Drawing.Point(470, 93);
            this.autowrapLb.Name = "autowrapLb";
            this.autowrapLb.Size = new System.Drawing.Size(58, 13);
            this.autowrapLb.TabIndex = 231;
            this.autowrapLb.Text = "Auto Wrap";
            this.autowrapLb.Click += new System.EventHandler(this.autowrapLb_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label13.Location = new System.Drawing.Point(958, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(37, 13);
            this.label13.TabIndex = 233;
            this.label13.Text = "Delay:";
            // 
            // multiplyTexture
            // 
            this.multiplyTexture.AutoSize = true;
            this.multiplyTexture.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.multiplyTexture.Location = new System.Drawing.Point(537, 92);
            this.multiplyTexture.Name = "multiplyTexture";
            this.multiplyTexture.Size = new System.Drawing.Size(15, 14);
            this.multiplyTexture.TabIndex = 234;
            this.multiplyTexture.UseVisualStyleBackColor = true;
            this.multiplyTexture.CheckedChanged += new System.EventHandler(this.multiplyTexture_CheckedChanged);
            // 
            // multiplyTexture_Lb
            // 
            this.multiplyTexture_Lb.AutoSize = true;
            this.multiplyTexture_Lb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.multiplyTexture_Lb.Location = new System.Drawing.Point(558, 93);
            this.multiplyTexture_Lb.Name = "multiplyTexture_Lb";
            this.multiplyTexture_Lb.Size = new System.Drawing.Size(81, 13);
            this.multiplyTexture_Lb.TabIndex = 235;
            this.multiplyTexture_Lb.Text = "Multiply Texture";
            this.multiplyTexture_Lb.Click += new System.EventHandler(this.multiplyTexture_Lb_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label14.Location = new System.Drawing.Point(672, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 237;
            this.label14.Text = "UpSideDown";
            this.label14.Visible = false;
            // 
            // upsiteDownCh
            // 
            this.upsiteDownCh.AutoSize = true;
            this.upsiteDownCh.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.upsiteDownCh.Location = new System.Drawing.Point(651, 95);
            this.upsiteDownCh.Name = "upsiteDownCh";
            this.upsiteDownCh.Size = new System.Drawing.Size(15, 14);
            this.upsiteDownCh.TabIndex = 236;
            this.upsiteDownCh.UseVisualStyleBackColor = true;
            this.upsiteDownCh.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label15.Location = new System.Drawing.Point(470, 70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 13);
            this.label15.TabIndex = 239;
            this.label15.Text = "Flip X";
            // 
            // flipX
            // 
            this.flipX.AutoSize = true;
            this.flipX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.flipX.Location = new System.Drawing.Point(449, 70);
            this.flipX.Name = "flipX";
            this.flipX.Size = new System.Drawing.Size(15, 14);
            this.flipX.TabIndex = 238;
            this.flipX.UseVisualStyleBackColor = true;
            // 
            // delayValue
            // 
            this.delayValue.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.delayValue.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.delayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.delayValue.BorderWidth = 2F;
            this.delayValue.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.delayValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.delayValue.Location = new System.Drawing.Point(1001, 68);
            this.delayValue.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.delayValue.Name = "delayValue";
            this.delayValue.Size = new System.Drawing.Size(31, 16);
            this.delayValue.TabIndex = 232;
            // 
            // renderGroup
            // 
            this.renderGroup.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.renderGroup.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.renderGroup.BorderWidth = 2F;
            this.renderGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.renderGroup.Location = new System.Drawing.Point(1001, 93);
            this.renderGroup.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.renderGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.renderGroup.Name = "renderGroup";
            this.renderGroup.Size = new System.Drawing.Size(31, 16);
            this.renderGroup.TabIndex = 228;
            this.renderGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // wrapHeight
            // 
            this.wrapHeight.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.wrapHeight.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wrapHeight.BorderWidth = 2F;
            this.wrapHeight.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapHeight.Location = new System.Drawing.Point(280, 90);
            this.wrapHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.wrapHeight.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.wrapHeight.Name = "wrapHeight";
            this.wrapHeight.Size = new System.Drawing.Size(72, 16);
            this.wrapHeight.TabIndex = 225;
            this.wrapHeight.ValueChanged += new System.EventHandler(this.wrapHeight_ValueChanged);
            // 
            // uvPosY
            // 
            this.uvPosY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.uvPosY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvPosY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uvPosY.BorderWidth = 2F;
            this.uvPosY.DecimalPlaces = 4;
            this.uvPosY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvPosY.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvPosY.Location = new System.Drawing.Point(822, 93);
            this.uvPosY.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.uvPosY.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.uvPosY.Name = "uvPosY";
            this.uvPosY.Size = new System.Drawing.Size(72, 16);
            this.uvPosY.TabIndex = 224;
            this.uvPosY.ValueChanged += new System.EventHandler(this.uv_ValueChanged);
            // 
            // uvPosX
            // 
            this.uvPosX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.uvPosX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvPosX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uvPosX.BorderWidth = 2F;
            this.uvPosX.DecimalPlaces = 4;
            this.uvPosX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvPosX.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvPosX.Location = new System.Drawing.Point(822, 66);
            this.uvPosX.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.uvPosX.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.uvPosX.Name = "uvPosX";
            this.uvPosX.Size = new System.Drawing.Size(72, 16);
            this.uvPosX.TabIndex = 223;
            this.uvPosX.ValueChanged += new System.EventHandler(this.uv_ValueChanged);
            // 
            // uvScaleY
            // 
            this.uvScaleY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.uvScaleY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvScaleY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uvScaleY.BorderWidth = 2F;
            this.uvScaleY.DecimalPlaces = 4;
            this.uvScaleY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvScaleY.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvScaleY.Location = new System.Drawing.Point(822, 40);
            this.uvScaleY.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.uvScaleY.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvScaleY.Name = "uvScaleY";
            this.uvScaleY.Size = new System.Drawing.Size(72, 16);
            this.uvScaleY.TabIndex = 220;
            this.uvScaleY.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.uvScaleY.ValueChanged += new System.EventHandler(this.uv_ValueChanged);
            // 
            // uvScaleX
            // 
            this.uvScaleX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.uvScaleX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvScaleX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uvScaleX.BorderWidth = 2F;
            this.uvScaleX.DecimalPlaces = 4;
            this.uvScaleX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvScaleX.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvScaleX.Location = new System.Drawing.Point(822, 13);
            this.uvScaleX.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.uvScaleX.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.uvScaleX.Name = "uvScaleX";
            this.uvScaleX.Size = new System.Drawing.Size(72, 16);
            this.uvScaleX.TabIndex = 219;
            this.uvScaleX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.uvScaleX.ValueChanged += new System.EventHandler(this.uv_ValueChanged);
            // 
            // blueMaster
            // 
            this.blueMaster.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.blueMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blueMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.blueMaster.BorderWidth = 2F;
            this.blueMaster.DecimalPlaces = 3;
            this.blueMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blueMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.blueMaster.Location = new System.Drawing.Point(651, 66);
            this.blueMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.blueMaster.Name = "blueMaster";
            this.blueMaster.Size = new System.Drawing.Size(72, 16);
            this.blueMaster.TabIndex = 216;
            this.blueMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.blueMaster.ValueChanged += new System.EventHandler(this.colorMaster);
            this.blueMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.redMaster_MouseDown);
            // 
            // greenMaster
            // 
            this.greenMaster.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.greenMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.greenMaster.BorderWidth = 2F;
            this.greenMaster.DecimalPlaces = 3;
            this.greenMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.greenMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.greenMaster.Location = new System.Drawing.Point(651, 40);
            this.greenMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.greenMaster.Name = "greenMaster";
            this.greenMaster.Size = new System.Drawing.Size(72, 16);
            this.greenMaster.TabIndex = 214;
            this.greenMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.greenMaster.ValueChanged += new System.EventHandler(this.colorMaster);
            this.greenMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.redMaster_MouseDown);
            // 
            // redMaster
            // 
            this.redMaster.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.redMaster.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.redMaster.BorderWidth = 2F;
            this.redMaster.DecimalPlaces = 3;
            this.redMaster.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.redMaster.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.redMaster.Location = new System.Drawing.Point(651, 14);
            this.redMaster.Maximum = new decimal(new int[] { 128, 0, 0, 131072 });
            this.redMaster.Name = "redMaster";
            this.redMaster.Size = new System.Drawing.Size(72, 16);
            this.redMaster.TabIndex = 213;
            this.redMaster.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.redMaster.ValueChanged += new System.EventHandler(this.colorMaster);
            this.redMaster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.redMaster_MouseDown);
            // 
            // wrapWidth
            // 
            this.wrapWidth.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.wrapWidth.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wrapWidth.BorderWidth = 2F;
            this.wrapWidth.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapWidth.Location = new System.Drawing.Point(280, 65);
            this.wrapWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.wrapWidth.Name = "wrapWidth";
            this.wrapWidth.Size = new System.Drawing.Size(72, 16);
            this.wrapWidth.TabIndex = 208;
            this.wrapWidth.ValueChanged += new System.EventHandler(this.wrapWidth_ValueChanged);
            // 
            // subslots_btn
            // 
            this.subslots_btn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.subslots_btn.BackgroundImageClick = null;
            this.subslots_btn.BackgroundImageHover = null;
            this.subslots_btn.BackgroundImageToggle = null;
            this.subslots_btn.BackgroundImageToggleClick = null;
            this.subslots_btn.BackgroundImageToggleHover = null;
            this.subslots_btn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.subslots_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.subslots_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.subslots_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subslots_btn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.subslots_btn.HoverTextColor = System.Drawing.Color.White;
            this.subslots_btn.Info = null;
            this.subslots_btn.Location = new System.Drawing.Point(1035, 36);
            this.subslots_btn.Name = "subslots_btn";
            this.subslots_btn.Size = new System.Drawing.Size(22, 26);
            this.subslots_btn.TabIndex = 207;
            this.subslots_btn.Text = "Sub";
            this.subslots_btn.Toggle = false;
            this.subslots_btn.UseVisualStyleBackColor = false;
            this.subslots_btn.Visible = false;
            this.subslots_btn.Click += new System.EventHandler(this.subslots_btn_Click);
            // 
            // dimensionY
            // 
            this.dimensionY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionY.BorderWidth = 2F;
            this.dimensionY.Enabled = false;
            this.dimensionY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.Location = new System.Drawing.Point(280, 39);
            this.dimensionY.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionY.Name = "dimensionY";
            this.dimensionY.Size = new System.Drawing.Size(72, 16);
            this.dimensionY.TabIndex = 201;
            this.dimensionY.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionY.ValueChanged += new System.EventHandler(this.dimensionY_ValueChanged);
            // 
            // dimensionX
            // 
            this.dimensionX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionX.BorderWidth = 2F;
            this.dimensionX.Enabled = false;
            this.dimensionX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.Location = new System.Drawing.Point(280, 13);
            this.dimensionX.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionX.Name = "dimensionX";
            this.dimensionX.Size = new System.Drawing.Size(72, 16);
            this.dimensionX.TabIndex = 200;
            this.dimensionX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionX.ValueChanged += new System.EventHandler(this.dimensionX_ValueChanged);
            // 
            // moduleCount
            // 
            this.moduleCount.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.moduleCount.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.moduleCount.BorderWidth = 2F;
            this.moduleCount.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleCount.Location = new System.Drawing.Point(118, 89);
            this.moduleCount.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.moduleCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleCount.Name = "moduleCount";
            this.moduleCount.Size = new System.Drawing.Size(72, 16);
            this.moduleCount.TabIndex = 196;
            this.moduleCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleCount.ValueChanged += new System.EventHandler(this.moduleCount_ValueChanged);
            this.moduleCount.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.moduleCount_KeyDown);
            // 
            // moduleSizeY
            // 
            this.moduleSizeY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.moduleSizeY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.moduleSizeY.BorderWidth = 2F;
            this.moduleSizeY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeY.Location = new System.Drawing.Point(118, 63);
            this.moduleSizeY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.moduleSizeY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleSizeY.Name = "moduleSizeY";
            this.moduleSizeY.Size = new System.Drawing.Size(72, 16);
            this.moduleSizeY.TabIndex = 195;
            this.moduleSizeY.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleSizeY.ValueChanged += new System.EventHandler(this.moduleSizeY_ValueChanged);
            this.moduleSizeY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.moduleCount_KeyDown);
            // 
            // moduleSizeX
            // 
            this.moduleSizeX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.moduleSizeX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.moduleSizeX.BorderWidth = 2F;
            this.moduleSizeX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.moduleSizeX.Location = new System.Drawing.Point(118, 37);
            this.moduleSizeX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.moduleSizeX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleSizeX.Name = "moduleSizeX";
            this.moduleSizeX.Size = new System.Drawing.Size(72, 16);
            this.moduleSizeX.TabIndex = 194;
            this.moduleSizeX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.moduleSizeX.ValueChanged += new System.EventHandler(this.moduleSizeX_ValueChanged);
            this.moduleSizeX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.moduleCount_KeyDown);
            // 
            // closeBtn
            // 
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImageClick = null;
            this.closeBtn.BackgroundImageHover = null;
            this.closeBtn.BackgroundImageToggle = null;
            this.closeBtn.BackgroundImageToggleClick = null;
            this.closeBtn.BackgroundImageToggleHover = null;
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.ForeColor = System.Drawing.Color.Red;
            this.closeBtn.HoverTextColor = System.Drawing.Color.White;
            this.closeBtn.Info = null;
            this.closeBtn.Location = new System.Drawing.Point(1035, 7);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(22, 27);
            this.closeBtn.TabIndex = 193;
            this.closeBtn.Text = "X";
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // slotName
            // 
            this.slotName.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.slotName.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.slotName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.slotName.BorderWidth = 2F;
            this.slotName.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.slotName.Location = new System.Drawing.Point(7, 13);
            this.slotName.Name = "slotName";
            this.slotName.Size = new System.Drawing.Size(100, 13);
            this.slotName.TabIndex = 4;
            this.slotName.TextChanged += new System.EventHandler(this.slotName_TextChanged);
            // 
            // posY
            // 
            this.posY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posY.BorderWidth = 2F;
            this.posY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.Location = new System.Drawing.Point(518, 41);
            this.posY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.posY.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.posY.Name = "posY";
            this.posY.Size = new System.Drawing.Size(72, 16);
            this.posY.TabIndex = 3;
            this.posY.ValueChanged += new System.EventHandler(this.posY_ValueChanged);
            // 
            // posX
            // 
            this.posX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posX.BorderWidth = 2F;
            this.posX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.posX.Location = new System.Drawing.Point(518, 14);
            this.posX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.posX.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.posX.Name = "posX";
            this.posX.Size = new System.Drawing.Size(72, 16);
            this.posX.TabIndex = 2;
            this.posX.ValueChanged += new System.EventHandler(this.posX_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label16.Location = new System.Drawing.Point(558, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 13);
            this.label16.TabIndex = 241;
            this.label16.Text = "Flip Y";
            // 
            // flipY
            // 
            this.flipY.AutoSize = true;
            this.flipY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.flipY.Location = new System.Drawing.Point(537, 70);
            this.flipY.Name = "flipY";
            this.flipY.Size = new System.Drawing.Size(15, 14);
            this.flipY.TabIndex = 240;
            this.flipY.UseVisualStyleBackColor = true;
            // 
            // SlotsElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label16);
            this.Controls.Add(this.flipY);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.flipX);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.upsiteDownCh);
            this.Controls.Add(this.multiplyTexture_Lb);
            this.Controls.Add(this.multiplyTexture);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.delayValue);
            this.Controls.Add(this.autowrapLb);
            this.Controls.Add(this.remapActive);
            this.Controls.Add(this.renderGroup);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.wrapHeight);
            this.Controls.Add(this.uvPosY);
            this.Controls.Add(this.uvPosX);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.uvScaleY);
            this.Controls.Add(this.uvScaleX);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.blueMaster);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.greenMaster);
            this.Controls.Add(this.redMaster);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.wrapWidth);
            this.Controls.Add(this.subslots_btn);
            this.Controls.Add(this.content);
            this.Controls.Add(this.dimension);
            this.Controls.Add(this.moduleSize);
            this.Controls.Add(this.dimensionY_lb);
            this.Controls.Add(this.dimensionX_lb);
            this.Controls.Add(this.dimensionY);
            this.Controls.Add(this.dimensionX);
            this.Controls.Add(this.moduleCount_lb);
            this.Controls.Add(this.moduleSizeY_lb);
            this.Controls.Add(this.moduleSizeX_lb);
            this.Controls.Add(this.moduleCount);
            this.Controls.Add(this.moduleSizeY);
            this.Controls.Add(this.moduleSizeX);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.wrap);
            this.Controls.Add(this.slotName);
            this.Controls.Add(this.posY);
            this.Controls.Add(this.posX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SlotsElement";
            this.Size = new System.Drawing.Size(1060, 118);
            this.Click += new System.EventHandler(this.SlotsElement_Click);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.SlotsElement_ControlRemoved);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.slotsElement_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.slotsElement_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.slotsElement_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.delayValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleSizeX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DravoRia.Controls._00Generic.BMNumericUpDown posX;
        private DravoRia.Controls._00Generic.BMNumericUpDown posY;
        private DravoRia.Controls._00Generic.BMTextBox slotName;
        private System.Windows.Forms.CheckBox wrap;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
        private DravoRia.Controls._00Generic.BMNumericUpDown moduleSizeX;
        private DravoRia.Controls._00Generic.BMNumericUpDown moduleSizeY;
        private DravoRia.Controls._00Generic.BMNumericUpDown moduleCount;
        private System.Windows.Forms.Label moduleSizeX_lb;
        private System.Windows.Forms.Label moduleSizeY_lb;
        private System.Windows.Forms.Label moduleCount_lb;
        private DravoRia.Controls._00Generic.BMNumericUpDown dimensionX;
        private DravoRia.Controls._00Generic.BMNumericUpDown dimensionY;
        private System.Windows.Forms.Label dimensionX_lb;
        private System.Windows.Forms.Label dimensionY_lb;
        private System.Windows.Forms.RadioButton moduleSize;
        private System.Windows.Forms.RadioButton dimension;
        private System.Windows.Forms.RadioButton content;
        private DravoRia.Controls._00Generic.BMButton subslots_btn;
        private System.Windows.Forms.Label label9;
        private DravoRia.Controls._00Generic.BMNumericUpDown wrapWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public DravoRia.Controls._00Generic.BMNumericUpDown greenMaster;
        public DravoRia.Controls._00Generic.BMNumericUpDown redMaster;
        public DravoRia.Controls._00Generic.BMNumericUpDown blueMaster;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvScaleY;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvScaleX;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvPosY;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvPosX;
        private System.Windows.Forms.Label label11;
        private DravoRia.Controls._00Generic.BMNumericUpDown wrapHeight;
        private System.Windows.Forms.Label label12;
        public DravoRia.Controls._00Generic.BMNumericUpDown renderGroup;
        private System.Windows.Forms.RadioButton remapActive;
        private System.Windows.Forms.Label autowrapLb;
        public DravoRia.Controls._00Generic.BMNumericUpDown delayValue;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox multiplyTexture;
        private System.Windows.Forms.Label multiplyTexture_Lb;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox upsiteDownCh;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.CheckBox flipX;
        public System.Windows.Forms.CheckBox flipY;
    }
}
