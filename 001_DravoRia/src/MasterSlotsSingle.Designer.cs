namespace DravoRia
{
    partial class MasterSlotsSingle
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
            this.slotName = new System.Windows.Forms.Label();
            this.bmFader1 = new DravoRia.Controls._00Generic.BMFader();
            this.SuspendLayout();
            // 
            // slotName
            // 
            this.slotName.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.slotName.Location = new System.Drawing.Point(0, 3);
            this.slotName.Name = "slotName";
            this.slotName.Size = new System.Drawing.Size(60, 13);
            this.slotName.TabIndex = 0;
            this.slotName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bmFader1
            // 
            this.bmFader1.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.bmFader1.FaderBackColor = System.Drawing.Color.Gray;
            this.bmFader1.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.bmFader1.FaderBorderWidth = 2;
            this.bmFader1.FaderHeight = 6;
            this.bmFader1.Location = new System.Drawing.Point(13, 20);
            this.bmFader1.Maximum = 100;
            this.bmFader1.MinColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.bmFader1.Minimum = 0;
            this.bmFader1.Name = "bmFader1";
            this.bmFader1.Size = new System.Drawing.Size(34, 200);
            this.bmFader1.TabIndex = 1;
            this.bmFader1.Value = 100;
            this.bmFader1.ValueChanged += new System.EventHandler(this.bmFader1_ValueChanged);
            // 
            // MasterSlotsSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.slotName);
            this.Controls.Add(this.bmFader1);
            this.Name = "MasterSlotsSingle";
            this.Size = new System.Drawing.Size(60, 226);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label slotName;
        public DravoRia.Controls._00Generic.BMFader bmFader1;
    }
}
