namespace DravoRia
{
    partial class OverlayControl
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
            this.fileBox = new DravoRia.Controls._00Generic.BMTextBox();
            this.renderGroup = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.bmFader1 = new DravoRia.Controls._00Generic.BMFader();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.textBox1.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.BorderWidth = 2F;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.textBox1.Location = new System.Drawing.Point(45, 14);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 13);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // fileBox
            // 
            this.fileBox.AllowDrop = true;
            this.fileBox.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.fileBox.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.fileBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fileBox.BorderWidth = 2F;
            this.fileBox.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.fileBox.Location = new System.Drawing.Point(210, 14);
            this.fileBox.Name = "fileBox";
            this.fileBox.ReadOnly = true;
            this.fileBox.Size = new System.Drawing.Size(400, 13);
            this.fileBox.TabIndex = 2;
            this.fileBox.TextChanged += new System.EventHandler(this.fileBox_TextChanged);
            this.fileBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.fileBox_DragDrop);
            this.fileBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.fileBox_DragEnter);
            // 
            // renderGroup
            // 
            this.renderGroup.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.renderGroup.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.renderGroup.BorderWidth = 2F;
            this.renderGroup.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.renderGroup.Location = new System.Drawing.Point(710, 13);
            this.renderGroup.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.renderGroup.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.renderGroup.Name = "renderGroup";
            this.renderGroup.Size = new System.Drawing.Size(31, 16);
            this.renderGroup.TabIndex = 3;
            this.renderGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // bmFader1
            // 
            this.bmFader1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.bmFader1.FaderBackColor = System.Drawing.Color.Gray;
            this.bmFader1.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.bmFader1.FaderBorderWidth = 2;
            this.bmFader1.FaderHeight = 6;
            this.bmFader1.Location = new System.Drawing.Point(1025, 3);
            this.bmFader1.Maximum = 100;
            this.bmFader1.MinColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.bmFader1.Minimum = 0;
            this.bmFader1.Name = "bmFader1";
            this.bmFader1.Size = new System.Drawing.Size(20, 36);
            this.bmFader1.TabIndex = 4;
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
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "X";
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(5, 14);
            this.label1.Name = "label1";
            this.label1.TabIndex = 6;
            this.label1.Text = "Name:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(180, 14);
            this.label2.Name = "label2";
            this.label2.TabIndex = 7;
            this.label2.Text = "File:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(630, 14);
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "Render Group:";
            // 
            // OverlayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.fileBox);
            this.Controls.Add(this.renderGroup);
            this.Controls.Add(this.bmFader1);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Name = "OverlayControl";
            this.Size = new System.Drawing.Size(1080, 45);
            ((System.ComponentModel.ISupportInitialize)(this.renderGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DravoRia.Controls._00Generic.BMTextBox textBox1;
        public DravoRia.Controls._00Generic.BMTextBox fileBox;
        public DravoRia.Controls._00Generic.BMNumericUpDown renderGroup;
        public DravoRia.Controls._00Generic.BMFader bmFader1;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
