namespace DravoRia.Controls.Config.Matrix
{
    partial class MatrixControl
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
            this.nameLbl = new DravoRia.Controls._00Generic.BMTextBox();
            this.sendBtn = new DravoRia.Controls._00Generic.BMButton();
            this.closeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.matrixCommand = new DravoRia.Controls._00Generic.BMTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "NAME";
            // 
            // nameLbl
            // 
            this.nameLbl.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.nameLbl.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.nameLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameLbl.BorderWidth = 1F;
            this.nameLbl.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.nameLbl.Location = new System.Drawing.Point(47, 9);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(180, 13);
            this.nameLbl.TabIndex = 1;
            this.nameLbl.TextChanged += new System.EventHandler(this.nameLbl_TextChanged);
            // 
            // sendBtn
            // 
            this.sendBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.sendBtn.BackgroundImageClick = null;
            this.sendBtn.BackgroundImageHover = null;
            this.sendBtn.BackgroundImageToggle = null;
            this.sendBtn.BackgroundImageToggleClick = null;
            this.sendBtn.BackgroundImageToggleHover = null;
            this.sendBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.sendBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.sendBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.sendBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sendBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.sendBtn.HoverTextColor = System.Drawing.Color.White;
            this.sendBtn.Info = null;
            this.sendBtn.Location = new System.Drawing.Point(233, 3);
            this.sendBtn.Name = "sendBtn";
            this.sendBtn.Size = new System.Drawing.Size(80, 26);
            this.sendBtn.TabIndex = 2;
            this.sendBtn.Toggle = false;
            this.sendBtn.UseVisualStyleBackColor = false;
            this.sendBtn.Click += new System.EventHandler(this.sendBtn_Click);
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
            this.closeBtn.Location = new System.Drawing.Point(316, 3);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(26, 26);
            this.closeBtn.TabIndex = 3;
            this.closeBtn.Text = "X";
            this.closeBtn.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.closeBtn.Toggle = false;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // matrixCommand
            // 
            this.matrixCommand.AcceptsReturn = true;
            this.matrixCommand.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.matrixCommand.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrixCommand.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.matrixCommand.BorderWidth = 1F;
            this.matrixCommand.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.matrixCommand.Location = new System.Drawing.Point(6, 35);
            this.matrixCommand.Multiline = true;
            this.matrixCommand.Name = "matrixCommand";
            this.matrixCommand.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.matrixCommand.Size = new System.Drawing.Size(333, 80);
            this.matrixCommand.TabIndex = 4;
            // 
            // MatrixControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.matrixCommand);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.sendBtn);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.label1);
            this.Name = "MatrixControl";
            this.Size = new System.Drawing.Size(345, 121);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public DravoRia.Controls._00Generic.BMTextBox nameLbl;
        private DravoRia.Controls._00Generic.BMButton sendBtn;
        private DravoRia.Controls._00Generic.BMButton closeBtn;
        public DravoRia.Controls._00Generic.BMTextBox matrixCommand;
    }
}
