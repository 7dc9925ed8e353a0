namespace DravoRia
{
    partial class SlotsElementSub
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
            this.dimensionX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.dimensionY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.posX = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.posY = new DravoRia.Controls._00Generic.BMNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Size:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(200, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Pos:";
            // 
            // dimensionX
            // 
            this.dimensionX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionX.BorderWidth = 2F;
            this.dimensionX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionX.Location = new System.Drawing.Point(40, 6);
            this.dimensionX.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionX.Name = "dimensionX";
            this.dimensionX.Size = new System.Drawing.Size(72, 16);
            this.dimensionX.TabIndex = 0;
            this.dimensionX.Value = new decimal(new int[] { 1920, 0, 0, 0 });
            // 
            // dimensionY
            // 
            this.dimensionY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.dimensionY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dimensionY.BorderWidth = 2F;
            this.dimensionY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.dimensionY.Location = new System.Drawing.Point(118, 6);
            this.dimensionY.Maximum = new decimal(new int[] { 32000, 0, 0, 0 });
            this.dimensionY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dimensionY.Name = "dimensionY";
            this.dimensionY.Size = new System.Drawing.Size(72, 16);
            this.dimensionY.TabIndex = 1;
            this.dimensionY.Value = new decimal(new int[] { 1080, 0, 0, 0 });
            // 
            // posX
            // 
            this.posX.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posX.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posX.BorderWidth = 2F;
            this.posX.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posX.Location = new System.Drawing.Point(236, 6);
            this.posX.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.posX.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.posX.Name = "posX";
            this.posX.Size = new System.Drawing.Size(72, 16);
            this.posX.TabIndex = 2;
            // 
            // posY
            // 
            this.posY.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.posY.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.posY.BorderWidth = 2F;
            this.posY.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.posY.Location = new System.Drawing.Point(314, 6);
            this.posY.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.posY.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.posY.Name = "posY";
            this.posY.Size = new System.Drawing.Size(72, 16);
            this.posY.TabIndex = 3;
            // 
            // SlotsElementSub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.posY);
            this.Controls.Add(this.posX);
            this.Controls.Add(this.dimensionY);
            this.Controls.Add(this.dimensionX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SlotsElementSub";
            this.Size = new System.Drawing.Size(392, 28);
            ((System.ComponentModel.ISupportInitialize)(this.dimensionX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DravoRia.Controls._00Generic.BMNumericUpDown dimensionX;
        private DravoRia.Controls._00Generic.BMNumericUpDown dimensionY;
        private DravoRia.Controls._00Generic.BMNumericUpDown posX;
        private DravoRia.Controls._00Generic.BMNumericUpDown posY;
    }
}
