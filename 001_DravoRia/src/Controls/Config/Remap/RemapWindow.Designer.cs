namespace DravoRia.Controls.Config.Remap
{
    partial class RemapWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.addBtn = new DravoRia.Controls._00Generic.BMButton();
            this.loadBtn = new DravoRia.Controls._00Generic.BMButton();
            this.remapFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // addBtn
            // 
            this.addBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addBtn.BackgroundImageClick = null;
            this.addBtn.BackgroundImageHover = null;
            this.addBtn.BackgroundImageToggle = null;
            this.addBtn.BackgroundImageToggleClick = null;
            this.addBtn.BackgroundImageToggleHover = null;
            this.addBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.addBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.addBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.addBtn.HoverTextColor = System.Drawing.Color.White;
            this.addBtn.Info = null;
            this.addBtn.Location = new System.Drawing.Point(3, 3);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(26, 26);
            this.addBtn.TabIndex = 0;
            this.addBtn.Text = "+";
            this.addBtn.Toggle = false;
            this.addBtn.UseVisualStyleBackColor = false;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // loadBtn
            // 
            this.loadBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.loadBtn.BackgroundImageClick = null;
            this.loadBtn.BackgroundImageHover = null;
            this.loadBtn.BackgroundImageToggle = null;
            this.loadBtn.BackgroundImageToggleClick = null;
            this.loadBtn.BackgroundImageToggleHover = null;
            this.loadBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.loadBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.loadBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.loadBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.loadBtn.HoverTextColor = System.Drawing.Color.White;
            this.loadBtn.Info = null;
            this.loadBtn.Location = new System.Drawing.Point(35, 3);
            this.loadBtn.Name = "loadBtn";
            this.loadBtn.Size = new System.Drawing.Size(60, 26);
            this.loadBtn.TabIndex = 1;
            this.loadBtn.Text = "Load";
            this.loadBtn.Toggle = false;
            this.loadBtn.UseVisualStyleBackColor = false;
            this.loadBtn.Click += new System.EventHandler(this.loadBtn_Click);
            // 
            // remapFlow
            // 
            this.remapFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.remapFlow.AutoScroll = true;
            this.remapFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.remapFlow.Location = new System.Drawing.Point(3, 35);
            this.remapFlow.Name = "remapFlow";
            this.remapFlow.Size = new System.Drawing.Size(714, 522);
            this.remapFlow.TabIndex = 3;
            this.remapFlow.WrapContents = false;
            // 
            // RemapWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.ClientSize = new System.Drawing.Size(720, 560);
            this.Controls.Add(this.remapFlow);
            this.Controls.Add(this.loadBtn);
            this.Controls.Add(this.addBtn);
            this.Name = "RemapWindow";
            this.Text = "Remap";
            this.ResumeLayout(false);
        }

        #endregion

        private DravoRia.Controls._00Generic.BMButton addBtn;
        private DravoRia.Controls._00Generic.BMButton loadBtn;
        private System.Windows.Forms.FlowLayoutPanel remapFlow;
    }
}
