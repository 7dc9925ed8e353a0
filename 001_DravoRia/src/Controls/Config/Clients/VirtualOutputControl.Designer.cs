namespace DravoRia.Controls.Config.Clients
{
    partial class VirtualOutputControl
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
            this.bmPanel1 = new DravoRia.Controls._00Generic.BMPanel();
            this.numWidth = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.numHeigth = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.numX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.numY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.destX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.destY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.destW = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.destH = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvW = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.uvH = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.bmPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeigth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvH)).BeginInit();
            this.SuspendLayout();
            // 
            // bmPanel1
            // 
            this.bmPanel1.BorderColor = System.Drawing.Color.Orange;
            this.bmPanel1.BorderWidth = 1F;
            this.bmPanel1.Controls.Add(this.uvH);
            this.bmPanel1.Controls.Add(this.uvW);
            this.bmPanel1.Controls.Add(this.uvY);
            this.bmPanel1.Controls.Add(this.uvX);
            this.bmPanel1.Controls.Add(this.destH);
            this.bmPanel1.Controls.Add(this.destW);
            this.bmPanel1.Controls.Add(this.destY);
            this.bmPanel1.Controls.Add(this.destX);
            this.bmPanel1.Controls.Add(this.numY);
            this.bmPanel1.Controls.Add(this.numX);
            this.bmPanel1.Controls.Add(this.numHeigth);
            this.bmPanel1.Controls.Add(this.numWidth);
            this.bmPanel1.Controls.Add(this.label4);
            this.bmPanel1.Controls.Add(this.label3);
            this.bmPanel1.Controls.Add(this.label2);
            this.bmPanel1.Controls.Add(this.label1);
            this.bmPanel1.Controls.Add(this.closeBtn);
            this.bmPanel1.Location = new System.Drawing.Point(3, 3);
            this.bmPanel1.Name = "bmPanel1";
            this.bmPanel1.Size = new System.Drawing.Size(324, 118);
            this.bmPanel1.TabIndex = 0;
            // 
            // numWidth
            // 
            this.numWidth.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.numWidth.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numWidth.BorderWidth = 1F;
            this.numWidth.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numWidth.Location = new System.Drawing.Point(40, 6);
            this.numWidth.Maximum = new decimal(new int[] { 16000, 0, 0, 0 });
            this.numWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWidth.Name = "numWidth";
            this.numWidth.Size = new System.Drawing.Size(58, 20);
            this.numWidth.TabIndex = 0;
            this.numWidth.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            this.numWidth.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // numHeigth
            // 
            this.numHeigth.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.numHeigth.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numHeigth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numHeigth.BorderWidth = 1F;
            this.numHeigth.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numHeigth.Location = new System.Drawing.Point(102, 6);
            this.numHeigth.Maximum = new decimal(new int[] { 16000, 0, 0, 0 });
            this.numHeigth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeigth.Name = "numHeigth";
            this.numHeigth.Size = new System.Drawing.Size(58, 20);
            this.numHeigth.TabIndex = 1;
            this.numHeigth.Value = new decimal(new int[] { 1080, 0, 0, 0 });
            this.numHeigth.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // numX
            // 
            this.numX.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.numX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numX.BorderWidth = 1F;
            this.numX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numX.Location = new System.Drawing.Point(40, 32);
            this.numX.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.numX.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(58, 20);
            this.numX.TabIndex = 2;
            this.numX.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // numY
            // 
            this.numY.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.numY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numY.BorderWidth = 1F;
            this.numY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.numY.Location = new System.Drawing.Point(102, 32);
            this.numY.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.numY.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(58, 20);
            this.numY.TabIndex = 3;
            this.numY.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // destX
            // 
            this.destX.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.destX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.destX.BorderWidth = 1F;
            this.destX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destX.Location = new System.Drawing.Point(40, 58);
            this.destX.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.destX.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.destX.Name = "destX";
            this.destX.Size = new System.Drawing.Size(58, 20);
            this.destX.TabIndex = 4;
            this.destX.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // destY
            // 
            this.destY.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.destY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.destY.BorderWidth = 1F;
            this.destY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destY.Location = new System.Drawing.Point(102, 58);
            this.destY.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.destY.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.destY.Name = "destY";
            this.destY.Size = new System.Drawing.Size(58, 20);
            this.destY.TabIndex = 5;
            this.destY.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // destW
            // 
            this.destW.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.destW.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.destW.BorderWidth = 1F;
            this.destW.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destW.Location = new System.Drawing.Point(164, 58);
            this.destW.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.destW.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.destW.Name = "destW";
            this.destW.Size = new System.Drawing.Size(58, 20);
            this.destW.TabIndex = 6;
            this.destW.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // destH
            // 
            this.destH.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.destH.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.destH.BorderWidth = 1F;
            this.destH.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.destH.Location = new System.Drawing.Point(226, 58);
            this.destH.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.destH.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.destH.Name = "destH";
            this.destH.Size = new System.Drawing.Size(58, 20);
            this.destH.TabIndex = 7;
            this.destH.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // uvX
            // 
            this.uvX.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.uvX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uvX.BorderWidth = 1F;
            this.uvX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvX.Location = new System.Drawing.Point(40, 84);
            this.uvX.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.uvX.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.uvX.Name = "uvX";
            this.uvX.Size = new System.Drawing.Size(58, 20);
            this.uvX.TabIndex = 8;
            this.uvX.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // uvY
            // 
            this.uvY.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.uvY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uvY.BorderWidth = 1F;
            this.uvY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvY.Location = new System.Drawing.Point(102, 84);
            this.uvY.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.uvY.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.uvY.Name = "uvY";
            this.uvY.Size = new System.Drawing.Size(58, 20);
            this.uvY.TabIndex = 9;
            this.uvY.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // uvW
            // 
            this.uvW.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.uvW.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uvW.BorderWidth = 1F;
            this.uvW.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvW.Location = new System.Drawing.Point(164, 84);
            this.uvW.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.uvW.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.uvW.Name = "uvW";
            this.uvW.Size = new System.Drawing.Size(58, 20);
            this.uvW.TabIndex = 10;
            this.uvW.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // uvH
            // 
            this.uvH.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.uvH.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uvH.BorderWidth = 1F;
            this.uvH.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.uvH.Location = new System.Drawing.Point(226, 84);
            this.uvH.Maximum = new decimal(new int[] { 8000, 0, 0, 0 });
            this.uvH.Minimum = new decimal(new int[] { 8000, 0, 0, -2147483648 });
            this.uvH.Name = "uvH";
            this.uvH.Size = new System.Drawing.Size(58, 20);
            this.uvH.TabIndex = 11;
            this.uvH.ValueChanged += new System.EventHandler(this.values_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(6, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(6, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Pos:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(6, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Dest:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label4.Location = new System.Drawing.Point(6, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "UV:";
            // 
            // closeBtn
            // 
            this.closeBtn.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.closeBtn.BackgroundImageClick = null;
            this.closeBtn.BackgroundImageHover = null;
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
            this.closeBtn.Location = new System.Drawing.Point(295, 3);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(26, 26);
            this.closeBtn.TabIndex = 16;
            this.closeBtn.Text = "X";
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // VirtualOutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.bmPanel1);
            this.Name = "VirtualOutputControl";
            this.Size = new System.Drawing.Size(330, 124);
            this.bmPanel1.ResumeLayout(false);
            this.bmPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeigth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvH)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DravoRia.Controls._00Generic.BMPanel bmPanel1;
        public DravoRia.Controls._00Generic.BMNumericUpDown numWidth;
        public DravoRia.Controls._00Generic.BMNumericUpDown numHeigth;
        public DravoRia.Controls._00Generic.BMNumericUpDown numX;
        public DravoRia.Controls._00Generic.BMNumericUpDown numY;
        public DravoRia.Controls._00Generic.BMNumericUpDown destX;
        public DravoRia.Controls._00Generic.BMNumericUpDown destY;
        public DravoRia.Controls._00Generic.BMNumericUpDown destW;
        public DravoRia.Controls._00Generic.BMNumericUpDown destH;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvX;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvY;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvW;
        public DravoRia.Controls._00Generic.BMNumericUpDown uvH;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
    }
}
