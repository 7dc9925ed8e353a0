namespace DravoRia
{
    partial class TextControl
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
            this.textBox1 = new DravoRia.Controls._00Generic.BMTextBox();
            this.posX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.posY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.dimensionX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.dimensionY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.red = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.green = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.blue = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.pt = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.renderGroup = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.cropLeftNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.cropRightNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.cropTopNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.cropBottomNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.softLeftNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.softRightNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.softTopNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.softBottomNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.wrapWidth = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.wrap = new System.Windows.Forms.CheckBox();
            this.bmFader1 = new DravoRia.Controls._00Generic.BMFader();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.posX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropLeftNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropRightNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropTopNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropBottomNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.softLeftNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.softRightNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.softTopNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.softBottomNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.textBox1.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.BorderWidth = 2F;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.textBox1.Location = new System.Drawing.Point(45, 11);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 13);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // posX
            // 
            this.posX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posX.BorderWidth = 2F;
            this.posX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.Location = new System.Drawing.Point(220, 10);
            this.posX.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.posX.Minimum = new decimal(new int[] { 32000, 0, 0, -2147483648 });
            this.posX.Name = "posX";
            this.posX.Size = new System.Drawing.Size(60, 16);
            this.posX.TabIndex = 2;
            this.posX.ValueChanged += new System.EventHandler(this.position_ValueChanged);
            // 
            // posY
            // 
            this.posY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posY.BorderWidth = 2F;
            this.posY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.Location = new System.Drawing.Point(330, 10);
            this.posY.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.posY.Minimum = new decimal(new int[] { 32000, 0, 0, -2147483648 });
            this.posY.Name = "posY";
            this.posY.Size = new System.Drawing.Size(60, 16);
            this.posY.TabIndex = 3;
            this.posY.ValueChanged += new System.EventHandler(this.position_ValueChanged);
            // 
            // dimensionX
            // 
            this.dimensionX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionX.BorderWidth = 2F;
            this.dimensionX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.Location = new System.Drawing.Point(445, 10);
            this.dimensionX.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionX.Name = "dimensionX";
            this.dimensionX.Size = new System.Drawing.Size(60, 16);
            this.dimensionX.TabIndex = 4;
            this.dimensionX.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            this.dimensionX.ValueChanged += new System.EventHandler(this.dimension_ValueChanged);
            // 
            // dimensionY
            // 
            this.dimensionY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionY.BorderWidth = 2F;
            this.dimensionY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.Location = new System.Drawing.Point(560, 10);
            this.dimensionY.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionY.Name = "dimensionY";
            this.dimensionY.Size = new System.Drawing.Size(60, 16);
            this.dimensionY.TabIndex = 5;
            this.dimensionY.Value = new decimal(new int[] { 1080, 0, 0, 0 });
            this.dimensionY.ValueChanged += new System.EventHandler(this.dimension_ValueChanged);
            // 
            // red
            // 
            this.red.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.red.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.red.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.red.BorderWidth = 2F;
            this.red.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.red.Location = new System.Drawing.Point(645, 10);
            this.red.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.red.Name = "red";
            this.red.Size = new System.Drawing.Size(40, 16);
            this.red.TabIndex = 6;
            this.red.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.red.ValueChanged += new System.EventHandler(this.color_ValueChanged);
            // 
            // green
            // 
            this.green.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.green.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.green.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.green.BorderWidth = 2F;
            this.green.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.green.Location = new System.Drawing.Point(710, 10);
            this.green.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.green.Name = "green";
            this.green.Size = new System.Drawing.Size(40, 16);
            this.green.TabIndex = 7;
            this.green.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.green.ValueChanged += new System.EventHandler(this.color_ValueChanged);
            // 
            // blue
            // 
            this.blue.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.blue.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.blue.BorderWidth = 2F;
            this.blue.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.blue.Location = new System.Drawing.Point(775, 10);
            this.blue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.blue.Name = "blue";
            this.blue.Size = new System.Drawing.Size(40, 16);
            this.blue.TabIndex = 8;
            this.blue.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.blue.ValueChanged += new System.EventHandler(this.color_ValueChanged);
            // 
            // pt
            // 
            this.pt.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.pt.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.pt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pt.BorderWidth = 2F;
            this.pt.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.pt.Location = new System.Drawing.Point(845, 10);
            this.pt.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.pt.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.pt.Name = "pt";
            this.pt.Size = new System.Drawing.Size(50, 16);
            this.pt.TabIndex = 9;
            this.pt.Value = new decimal(new int[] { 45, 0, 0, 0 });
            this.pt.ValueChanged += new System.EventHandler(this.pt_ValueChanged);
            // 
            // renderGroup
            // 
            this.renderGroup.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.renderGroup.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.renderGroup.BorderWidth = 2F;
            this.renderGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.Location = new System.Drawing.Point(985, 10);
            this.renderGroup.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.renderGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.renderGroup.Name = "renderGroup";
            this.renderGroup.Size = new System.Drawing.Size(31, 16);
            this.renderGroup.TabIndex = 10;
            this.renderGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cropLeftNum
            // 
            this.cropLeftNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.cropLeftNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropLeftNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cropLeftNum.BorderWidth = 2F;
            this.cropLeftNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropLeftNum.Location = new System.Drawing.Point(85, 38);
            this.cropLeftNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.cropLeftNum.Name = "cropLeftNum";
            this.cropLeftNum.Size = new System.Drawing.Size(45, 16);
            this.cropLeftNum.TabIndex = 11;
            this.cropLeftNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // cropRightNum
            // 
            this.cropRightNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.cropRightNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropRightNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cropRightNum.BorderWidth = 2F;
            this.cropRightNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropRightNum.Location = new System.Drawing.Point(135, 38);
            this.cropRightNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.cropRightNum.Name = "cropRightNum";
            this.cropRightNum.Size = new System.Drawing.Size(45, 16);
            this.cropRightNum.TabIndex = 12;
            this.cropRightNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // cropTopNum
            // 
            this.cropTopNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.cropTopNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropTopNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cropTopNum.BorderWidth = 2F;
            this.cropTopNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropTopNum.Location = new System.Drawing.Point(185, 38);
            this.cropTopNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.cropTopNum.Name = "cropTopNum";
            this.cropTopNum.Size = new System.Drawing.Size(45, 16);
            this.cropTopNum.TabIndex = 13;
            this.cropTopNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // cropBottomNum
            // 
            this.cropBottomNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.cropBottomNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropBottomNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cropBottomNum.BorderWidth = 2F;
            this.cropBottomNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.cropBottomNum.Location = new System.Drawing.Point(235, 38);
            this.cropBottomNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.cropBottomNum.Name = "cropBottomNum";
            this.cropBottomNum.Size = new System.Drawing.Size(45, 16);
            this.cropBottomNum.TabIndex = 14;
            this.cropBottomNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // softLeftNum
            // 
            this.softLeftNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.softLeftNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softLeftNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.softLeftNum.BorderWidth = 2F;
            this.softLeftNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softLeftNum.Location = new System.Drawing.Point(370, 38);
            this.softLeftNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.softLeftNum.Name = "softLeftNum";
            this.softLeftNum.Size = new System.Drawing.Size(45, 16);
            this.softLeftNum.TabIndex = 15;
            this.softLeftNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // softRightNum
            // 
            this.softRightNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.softRightNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softRightNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.softRightNum.BorderWidth = 2F;
            this.softRightNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softRightNum.Location = new System.Drawing.Point(420, 38);
            this.softRightNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.softRightNum.Name = "softRightNum";
            this.softRightNum.Size = new System.Drawing.Size(45, 16);
            this.softRightNum.TabIndex = 16;
            this.softRightNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // softTopNum
            // 
            this.softTopNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.softTopNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softTopNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.softTopNum.BorderWidth = 2F;
            this.softTopNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softTopNum.Location = new System.Drawing.Point(470, 38);
            this.softTopNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.softTopNum.Name = "softTopNum";
            this.softTopNum.Size = new System.Drawing.Size(45, 16);
            this.softTopNum.TabIndex = 17;
            this.softTopNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // softBottomNum
            // 
            this.softBottomNum.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.softBottomNum.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softBottomNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.softBottomNum.BorderWidth = 2F;
            this.softBottomNum.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.softBottomNum.Location = new System.Drawing.Point(520, 38);
            this.softBottomNum.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.softBottomNum.Name = "softBottomNum";
            this.softBottomNum.Size = new System.Drawing.Size(45, 16);
            this.softBottomNum.TabIndex = 18;
            this.softBottomNum.ValueChanged += new System.EventHandler(this.cropSoft_ValueChanged);
            // 
            // wrapWidth
            // 
            this.wrapWidth.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.wrapWidth.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wrapWidth.BorderWidth = 2F;
            this.wrapWidth.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrapWidth.Location = new System.Drawing.Point(710, 38);
            this.wrapWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.wrapWidth.Name = "wrapWidth";
            this.wrapWidth.Size = new System.Drawing.Size(60, 16);
            this.wrapWidth.TabIndex = 19;
            this.wrapWidth.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            this.wrapWidth.ValueChanged += new System.EventHandler(this.wrapWidth_ValueChanged);
            // 
            // wrap
            // 
            this.wrap.AutoSize = true;
            this.wrap.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.wrap.Location = new System.Drawing.Point(615, 38);
            this.wrap.Name = "wrap";
            this.wrap.Size = new System.Drawing.Size(15, 14);
            this.wrap.TabIndex = 20;
            this.wrap.UseVisualStyleBackColor = true;
            this.wrap.CheckedChanged += new System.EventHandler(this.wrap_CheckedChanged);
            // 
            // bmFader1
            // 
            this.bmFader1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.bmFader1.FaderBackColor = System.Drawing.Color.Gray;
            this.bmFader1.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.bmFader1.FaderBorderWidth = 2;
            this.bmFader1.FaderHeight = 6;
            this.bmFader1.Location = new System.Drawing.Point(1025, 5);
            this.bmFader1.Maximum = 100;
            this.bmFader1.MinColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.bmFader1.Minimum = 0;
            this.bmFader1.Name = "bmFader1";
            this.bmFader1.Size = new System.Drawing.Size(20, 58);
            this.bmFader1.TabIndex = 21;
            this.bmFader1.Value = 100;
            this.bmFader1.ValueChanged += new System.EventHandler(this.bmFader1_ValueChanged);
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
            this.closeBtn.Location = new System.Drawing.Point(1050, 5);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(22, 27);
            this.closeBtn.TabIndex = 22;
            this.closeBtn.Text = "X";
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(5, 11);
            this.label1.Name = "label1";
            this.label1.TabIndex = 23;
            this.label1.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(180, 11);
            this.label2.Name = "label2";
            this.label2.TabIndex = 24;
            this.label2.Text = "Pos X:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(290, 11);
            this.label3.Name = "label3";
            this.label3.TabIndex = 25;
            this.label3.Text = "Pos Y:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label4.Location = new System.Drawing.Point(400, 11);
            this.label4.Name = "label4";
            this.label4.TabIndex = 26;
            this.label4.Text = "Width:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label5.Location = new System.Drawing.Point(515, 11);
            this.label5.Name = "label5";
            this.label5.TabIndex = 27;
            this.label5.Text = "Height:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label6.Location = new System.Drawing.Point(630, 11);
            this.label6.Name = "label6";
            this.label6.TabIndex = 28;
            this.label6.Text = "R:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label7.Location = new System.Drawing.Point(695, 11);
            this.label7.Name = "label7";
            this.label7.TabIndex = 29;
            this.label7.Text = "G:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label8.Location = new System.Drawing.Point(760, 11);
            this.label8.Name = "label8";
            this.label8.TabIndex = 30;
            this.label8.Text = "B:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label9.Location = new System.Drawing.Point(825, 11);
            this.label9.Name = "label9";
            this.label9.TabIndex = 31;
            this.label9.Text = "pt:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label10.Location = new System.Drawing.Point(905, 11);
            this.label10.Name = "label10";
            this.label10.TabIndex = 32;
            this.label10.Text = "Render Group:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label11.Location = new System.Drawing.Point(5, 39);
            this.label11.Name = "label11";
            this.label11.TabIndex = 33;
            this.label11.Text = "Crop L/R/T/B:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label12.Location = new System.Drawing.Point(290, 39);
            this.label12.Name = "label12";
            this.label12.TabIndex = 34;
            this.label12.Text = "Soft L/R/T/B:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label13.Location = new System.Drawing.Point(580, 39);
            this.label13.Name = "label13";
            this.label13.TabIndex = 35;
            this.label13.Text = "Wrap:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label14.Location = new System.Drawing.Point(640, 39);
            this.label14.Name = "label14";
            this.label14.TabIndex = 36;
            this.label14.Text = "Wrap Width:";
            // 
            // TextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.posX);
            this.Controls.Add(this.posY);
            this.Controls.Add(this.dimensionX);
            this.Controls.Add(this.dimensionY);
            this.Controls.Add(this.red);
            this.Controls.Add(this.green);
            this.Controls.Add(this.blue);
            this.Controls.Add(this.pt);
            this.Controls.Add(this.renderGroup);
            this.Controls.Add(this.cropLeftNum);
            this.Controls.Add(this.cropRightNum);
            this.Controls.Add(this.cropTopNum);
            this.Controls.Add(this.cropBottomNum);
            this.Controls.Add(this.softLeftNum);
            this.Controls.Add(this.softRightNum);
            this.Controls.Add(this.softTopNum);
            this.Controls.Add(this.softBottomNum);
            this.Controls.Add(this.wrapWidth);
            this.Controls.Add(this.wrap);
            this.Controls.Add(this.bmFader1);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Name = "TextControl";
            this.Size = new System.Drawing.Size(1080, 70);
            ((System.ComponentModel.ISupportInitialize)(this.posX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropLeftNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropRightNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropTopNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cropBottomNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.softLeftNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.softRightNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.softTopNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.softBottomNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wrapWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DravoRia.Controls._00Generic.BMTextBox textBox1;
        public DravoRia.Controls._00Generic.BMNumericUpDown posX;
        public DravoRia.Controls._00Generic.BMNumericUpDown posY;
        public DravoRia.Controls._00Generic.BMNumericUpDown dimensionX;
        public DravoRia.Controls._00Generic.BMNumericUpDown dimensionY;
        public DravoRia.Controls._00Generic.BMNumericUpDown red;
        public DravoRia.Controls._00Generic.BMNumericUpDown green;
        public DravoRia.Controls._00Generic.BMNumericUpDown blue;
        public DravoRia.Controls._00Generic.BMNumericUpDown pt;
        public DravoRia.Controls._00Generic.BMNumericUpDown renderGroup;
        public DravoRia.Controls._00Generic.BMNumericUpDown cropLeftNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown cropRightNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown cropTopNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown cropBottomNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown softLeftNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown softRightNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown softTopNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown softBottomNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown wrapWidth;
        public System.Windows.Forms.CheckBox wrap;
        public DravoRia.Controls._00Generic.BMFader bmFader1;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
    }
}
